/*
 * Lists other apps from values kept in Application.Current.Properties and opens a tapped item's
 * link. The constructor reads the title and eight stored strings, hands them to
 * MyAppContentXamProcess, and binds its RealAppList to the list view.
 */
using Microsoft.AppCenter.Analytics;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherPage : ContentPage
    {
        public OtherPage()
        {
           InitializeComponent();

		    // Reading a missing key throws KeyNotFoundException, so every key used here must be
		    // stored before the page is built.
		    Title = Application.Current.Properties["ParametreOtherApp"].ToString();

            MyAppContentXamProcess otherApps = new MyAppContentXamProcess(Application.Current.Properties["OtherMBAfro"].ToString(), Application.Current.Properties["OtherMBPop"].ToString(), Application.Current.Properties["OtherMBRapFr"].ToString(),
                Application.Current.Properties["OtherMBRapUs"].ToString(), Application.Current.Properties["OtherMBRB"].ToString(), Application.Current.Properties["OtherMBVariet"].ToString(),
                Application.Current.Properties["OtherPLBooba"].ToString(), Application.Current.Properties["OtherPlMJJ"].ToString());

            AppListView.ItemsSource = otherApps.RealAppList;


        }  

        private async void OnItemSelected(object sender, System.EventArgs e)
        {
            // ItemSelected also fires when the selection is cleared, so SelectedItem can be null.
            // The selection is cleared below, so tapping the same row again raises a new event.
            MyAppContentXamExtended NewListAp = AppListView.SelectedItem as MyAppContentXamExtended;

            if (NewListAp != null)
            {
                string MyLink = NewListAp.AppUrl;

                // Tracked for every non-null selection, even when the item has no link.
                Analytics.TrackEvent("OtherAPP");

                if (!string.IsNullOrEmpty(MyLink))
                {
                    // The Uri constructor throws on a string that is not an absolute URI; the
                    // selection is cleared only after this await completes.
                    await Launcher.OpenAsync(new Uri(MyLink));
                }
                AppListView.SelectedItem = null;
            }
        }
    }
}
