/*
 * A header view whose tap handler records an analytics event, then asks the platform to open a
 * mail link.
 */
using Microsoft.AppCenter.Analytics;
using Bridenex.MBoss.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlyoutHeader : ContentView
    {
        public FlyoutHeader()
        {
            InitializeComponent();
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Tracking comes before the launch, so the event is recorded even when opening the
            // mail app fails.
            Analytics.TrackEvent("Send Email");
            await Launcher.OpenAsync(new Uri("mailto:support@app.example"));
        }
    }
}
