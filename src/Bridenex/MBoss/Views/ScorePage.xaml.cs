/*
 * Score page that logs an analytics event when created and, each time it appears, either warns
 * when offline or calls vm.GetData().
 */
using System;
using Microsoft.AppCenter.Analytics;
using Bridenex.MBoss.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScorePage : ContentPage
    {
        public ScorePage()
        {
            InitializeComponent();
            Analytics.TrackEvent("Score");
            Title = "Score";
        }


        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Any state other than full Internet access, such as ConstrainedInternet or Local,
            // shows the alert instead of loading.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                // Both keys must already be in Application.Current.Properties, or the indexer
                // throws.
                string rules = Application.Current.Properties["RulesWarning"].ToString();

                string internet = Application.Current.Properties["InternetMessage"].ToString();

                await DisplayAlert(rules, internet, "Ok");
            }
            else
            {
                vm.GetData();
            }
        }
    }
}
