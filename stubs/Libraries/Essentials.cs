// Stand-in for the Xamarin.Essentials calls the app makes (the served package's netstandard build
// throws for each of them): Connectivity is a switch that starts on Internet and a test may set,
// Browser and Launcher write the address they open to standard output, and VersionTracking reads
// the entry assembly's version.
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        None,
        Internet
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine("browser opens " + uri);
            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("launcher opens " + uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }

    public static class VersionTracking
    {
        static Version Version => (Assembly.GetEntryAssembly() ?? typeof(VersionTracking).Assembly).GetName().Version;

        public static string CurrentVersion => Version.ToString(3);

        public static string CurrentBuild => Version.Revision.ToString();
    }
}
