/*
 * Compile-time settings for this app build: its name and online app id, the embedded logo resource
 * path, page background image file names, the scoring file name and the online score service
 * address.
 */
namespace Bridenex.MBoss.Business
{
    public class AppConstant : AppConstantBase
    {
        public const string appName = "plbooba";
        public enum MusicSelection { Booba };
        public const string LogoImage = "Bridenex.MBoss.Images.PlBooba.png";
        public const string ImageStartPageBackground = "bg06.jpg";
        public const string ImageFinalPageBackground = "bg04.jpg";
        public const string ImageTextPageBackground = "bg03.jpg";
        public const string ImageMusicPageBackground = "bg01.jpg";
        public const string Scoring = "scoringPop.xml";
        public const string Online_appId = "plbooba";
        public const string Online_Url = "https://score.app.example";
    }
}
