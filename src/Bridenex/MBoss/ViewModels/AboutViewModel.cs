/*
 * Gathers the text and links for the about screen. Every string except the fixed social handle is
 * read once, in the constructor, from Application.Current.Properties. Four commands each open a
 * fixed web address in the system browser through Xamarin.Essentials.
 */
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Bridenex.MBoss.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string Twitter { get; set; }
        public string Message { get; set; }
        public string Disclaimer00 { get; set; }
        public string Disclaimer01 { get; set; }
        public string Disclaimer02 { get; set; }
        public string Disclaimer03 { get; set; }
        public ICommand OpenWebCommand { get; }
        public ICommand BloggerWebCommand { get; }
        public ICommand FreepikWebCommand { get; }
        public ICommand FlaticonWebCommand { get; }

        public string HelpMessage { get; set; }
        /// <summary>
        /// Each Properties key read here must already be stored before this view model is built. A
        /// missing key makes the indexer throw KeyNotFoundException, and a null value makes
        /// ToString throw, so construction fails.
        /// </summary>
        public AboutViewModel()
        {
            Title = Xamarin.Forms.Application.Current.Properties["AboutTitle"].ToString();
            AppName = Xamarin.Forms.Application.Current.Properties["ApplicationTitle"].ToString();
            Message = Xamarin.Forms.Application.Current.Properties["ParametreMessageXamarin"].ToString();
            Twitter = "@SampleAuthor";
            AppVersion = Xamarin.Forms.Application.Current.Properties["AppVersion"].ToString();
            Disclaimer00 = Xamarin.Forms.Application.Current.Properties["Disclaimer00"].ToString();
            Disclaimer01 = Xamarin.Forms.Application.Current.Properties["Disclaimer01"].ToString();
            Disclaimer02 = Xamarin.Forms.Application.Current.Properties["Disclaimer02"].ToString();
            Disclaimer03 = Xamarin.Forms.Application.Current.Properties["Disclaimer03"].ToString();
            // The async lambdas run as fire-and-forget actions, so Execute returns before the
            // browser has opened.
            OpenWebCommand = new Command(async () => await Browser.OpenAsync("http://www.author-site.example/"));
            BloggerWebCommand = new Command(async () => await Browser.OpenAsync("http://author-blog.example/"));
            FreepikWebCommand = new Command(async () => await Browser.OpenAsync("https://www.freepik.com"));
            FlaticonWebCommand = new Command(async () => await Browser.OpenAsync("https://www.flaticon.com/"));
        }
    }
}
