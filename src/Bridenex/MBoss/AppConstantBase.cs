/*
 * Holds compile-time string constants: an author handle and name, plus the two platform labels
 * Android and IOS.
 */
namespace Bridenex.MBoss
{
    public class AppConstantBase
    {
        public const string TwitterName = "@SampleQuizAuthor";
        public const string AuthorName = "SampleQuizAuthor";

        public const string Online_Os_Android = "Android";
        public const string Online_Os_IOS = "IOS";
    }
}
