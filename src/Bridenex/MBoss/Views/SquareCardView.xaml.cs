/*
 * Plays a short audio preview of a song when the card is tapped: the binding context supplies the
 * song id, a Deezer track lookup supplies the preview URL, and a platform audio service plays it.
 * No connectivity, a missing or unreachable preview, and exceptions each end in an alert built
 * from strings in the application's Properties, with analytics or crash reporting added for the
 * last two.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Device = Xamarin.Forms.Device;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SquareCardView : ContentView
	{
		public SquareCardView()
		{
			InitializeComponent();
		}

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var data = BindingContext as FinalMusicAnswer;

            var deezerRuntime = new Deezer.Api.DeezerRuntime("MusicBoss", "YOUR_DEEZER_API_KEY");
            Deezer.Api.Track track;
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                var titre = Application.Current.Properties["RulesWarning"].ToString();
                var message = Application.Current.Properties["InternetMessage"].ToString();
                await Application.Current.MainPage.DisplayAlert(titre, message, "Ok");
                return;
            }
            // The spinner starts only after the connectivity check, so the early return above
            // leaves it untouched.
            Indicator.IsRunning = true;
            // Stopping first makes a new tap replace any preview still playing.
            DependencyService.Get<IAudio>().Stop();
            try
            {
                // Convert.ToInt32 throws on a non-numeric id, and that exception lands in the
                // catch below.
                track = await deezerRuntime.GetTrack(Convert.ToInt32(data.SongId));
                // Playback needs both a preview URL and a positive remote existence check;
                // otherwise the user is told the song is unavailable.
                if (track.Preview != null && RemoteFileExists.FileExist(track.Preview.ToString()))
                    DependencyService.Get<IAudio>().PlayStream(track.Preview.ToString());
                else
                {
                    var titre = Application.Current.Properties["RulesWarning"].ToString();
                    var message = Application.Current.Properties["QuestionPageNotAvailable"].ToString();
                    await Application.Current.MainPage.DisplayAlert(titre, message + " " + data.DisplayArtist + " " + data.SongName, "Ok");

                    Analytics.TrackEvent("No sound - Artist " + data.DisplayArtist + " - Song " + data.SongName);
                }
            }
            catch (Exception ex)
            {
                // Stops any stream that may have started before the failure.
                DependencyService.Get<IAudio>().Stop();
                var titre = Application.Current.Properties["RulesWarning"].ToString();
                var message = Application.Current.Properties["QuestionPageNotAvailable"].ToString();
                await Application.Current.MainPage.DisplayAlert(titre, message + " " + data.DisplayArtist + " " + data.SongName, "Ok");
                var properties = new Dictionary<string, string>
                {
                    { "PlayMsuic", Application.Current.Properties["AppName"].ToString() + ": probleme lors du chargement des données" }
                };
                // The exception is reported with the app name attached as a property.
                Crashes.TrackError(ex, properties);

            }

            // Reached after both the success path and the catch path, so the spinner stops once
            // the lookup is finished.
            Indicator.IsRunning = false;
        }

    
    }
}
