/*
 * Sets up the app's Shell and a shared table of localized text. It shows the login flyout entry
 * only when no user is recorded, registers the named routes that Shell navigation uses to reach
 * each page, and sets the flyout titles. It then copies strings from AppResources into
 * Application.Current.Properties under string keys, so any code reading that dictionary must use
 * these exact keys. The single click handler sends the user to the login page.
 */
using Xamarin.Forms;
using Bridenex.MBoss.Views;
using Xamarin.Essentials;
using System;

namespace Bridenex.MBoss
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            // Builds the XAML tree and assigns named elements such as LoginFO and OtherFlyOut, so
            // every line below that touches them must come after this call.
            InitializeComponent();
            // A fresh UserManagement is created only to read IsUserRecorded; both branches set
            // IsEnabled and IsVisible to the same value, so the login entry is either fully usable
            // or fully hidden.
            if(!new UserManagement().IsUserRecorded)
            {
                LoginFO.IsEnabled = true;
                LoginFO.IsVisible = true;

            }
            else
            {
                LoginFO.IsEnabled = false;
                LoginFO.IsVisible = false;

            }

            // Each string is the name passed to Shell.Current.GoToAsync to open the matching page
            // type; a name spelled differently here and at the call site makes that navigation
            // fail at runtime.
            Routing.RegisterRoute("LoginPage",typeof(LoginPage));
            Routing.RegisterRoute("HomePage", typeof(HomePage));
            Routing.RegisterRoute("QuestionTextPage", typeof(QuestionTextPage));
            Routing.RegisterRoute("QuestionMusicPage", typeof(QuestionMusicPage));
            Routing.RegisterRoute("FinalMusicPage", typeof(FinalMusicPage));
            Routing.RegisterRoute("FinalTextPage", typeof(FinalTextPage));
            Routing.RegisterRoute("OtherPage", typeof(OtherPage));
            Routing.RegisterRoute("AboutPage", typeof(AboutPage));
            Routing.RegisterRoute("RulePage", typeof(RulePage));
            Routing.RegisterRoute("ScorePage", typeof(ScorePage));

            OtherFlyOut.Title = AppResources.ParametreOtherApp;
            AboutFlyout.Title = AppResources.ParametreAbout;
            HomeFlyout.Title = AppResources.FinalAppBarHome;

            // Properties is one string-keyed dictionary for the whole app; each assignment
            // overwrites any value already under that key, so repeated keys below, such as
            // FinalAppBarHome and RulesWarning, just store the same resource again.
            Application.Current.Properties["AboutTitle"] = AppResources.AboutTitle;
            Application.Current.Properties["ApplicationTitle"] = AppResources.ApplicationTitle;

            Application.Current.Properties["ParametreMessageXamarin"] = AppResources.ParametreMessageXamarin;
            // Build comes first and version second in parentheses; for example, build "12" and
            // version "1.3" give "Version: 12 (1.3)".
            Application.Current.Properties["AppVersion"] = "Version: " + VersionTracking.CurrentBuild + " (" + VersionTracking.CurrentVersion + ")";

            Application.Current.Properties["Disclaimer00"] = AppResources.IconDisclaimer00;
            Application.Current.Properties["Disclaimer01"] = AppResources.IconDisclaimer01;
            Application.Current.Properties["Disclaimer02"] = AppResources.IconDisclaimer02;
            Application.Current.Properties["Disclaimer03"] = AppResources.IconDisclaimer03;

            Application.Current.Properties["OtherMBAfro"] = AppResources.OtherMBAfro;

            Application.Current.Properties["OtherMBPop"] = AppResources.OtherMBPop;
            Application.Current.Properties["OtherMBRapFr"] = AppResources.OtherMBRapFr;
            Application.Current.Properties["OtherMBRapUs"] = AppResources.OtherMBRapUs;
            Application.Current.Properties["OtherMBRB"] = AppResources.OtherMBRB;
            Application.Current.Properties["OtherMBVariet"] = AppResources.OtherMBVariet;

            Application.Current.Properties["OtherPLBooba"] = AppResources.OtherPLBooba;

            Application.Current.Properties["OtherPlMJJ"] = AppResources.OtherPlMJJ;

            Application.Current.Properties["ParametreOtherApp"] = AppResources.ParametreOtherApp;

            Application.Current.Properties["RulesTitre"] = AppResources.RulesTitre;
            Application.Current.Properties["RulesRules"] = AppResources.RulesRules;
            Application.Current.Properties["RulesWarning"] = AppResources.RulesWarning;
            Application.Current.Properties["RulesWarningText"] = AppResources.RulesWarningText;

            Application.Current.Properties["FinalAppBarHome"] = AppResources.FinalAppBarHome;
            Application.Current.Properties["FinalAppBarHome"] = AppResources.FinalAppBarHome;

            Application.Current.Properties["TypeOfGameMusic"] = AppResources.TypeOfGameMusic;
            Application.Current.Properties["TypeOfGameText"] = AppResources.TypeOfGameText;

            Application.Current.Properties["AppBarScore"] = AppResources.AppBarScore;
            Application.Current.Properties["ScorePlayerName"] = AppResources.ScorePlayerName;
            Application.Current.Properties["ScoreQuestionName"] = AppResources.ScoreQuestionName;
            Application.Current.Properties["ScoreTotal"] = AppResources.ScoreTotal;


            // Unlike its neighbours, AppName is a fixed literal rather than a localized resource.
            Application.Current.Properties["AppName"] = "plbooba";
            Application.Current.Properties["RulesWarning"] = AppResources.RulesWarning;

            Application.Current.Properties["InternetMessage"] = AppResources.InternetMessage;
            Application.Current.Properties["QuestionPageNotAvailable"] = AppResources.QuestionPageNotAvailable;


            Application.Current.Properties["MainMenuInputTitle"] = AppResources.MainMenuInputTitle;
            Application.Current.Properties["FinalAppBarHome"] = AppResources.FinalAppBarHome;

            // The generic FinalPage keys are filled from the Booba-specific resources, so anything
            // reading FinalPageTop, FinalPageGood or FinalPageBad gets that variant's text.
            Application.Current.Properties["FinalPageTop"] = AppResources.FinalPageTopBooba;
            Application.Current.Properties["FinalPageGood"] = AppResources.FinalPageGoodBooba;
            Application.Current.Properties["FinalPageBad"] = AppResources.FinalPageBadBooba;
            Application.Current.Properties["FinalPageYourScore"] = AppResources.FinalPageYourScore;

            Application.Current.Properties["QuestionPageQuestionWord"] = AppResources.QuestionPageQuestionWord;
            Application.Current.Properties["QuestionPageTypeOFQ1"] = AppResources.QuestionPageTypeOFQ1;
            Application.Current.Properties["QuestionPageTypeOFQ2"] = AppResources.QuestionPageTypeOFQ2;
            Application.Current.Properties["QuestionPageTypeOFQ3"] = AppResources.QuestionPageTypeOFQ3;
        }

        /// <summary>
        /// Declared async void because it is an event handler, so exceptions from GoToAsync cannot
        /// be awaited by a caller; the leading "//" makes the route absolute from the Shell root
        /// instead of pushing a page onto the current stack.
        /// </summary>
        private async void OnMenuItemClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("//LoginPage");
        }
    }


}
