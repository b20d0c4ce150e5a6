using System;
using Bridenex.MBoss.ViewModels;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    /// <summary>
    /// Play and stop controls of a music question; its BindingContext is the QuestionFull, whose
    /// ID is the song id.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MusicButtonView : ContentView
    {
        public MusicButtonView()
        {
            InitializeComponent();
        }

        private async void OnPlayTapped(object sender, EventArgs e)
        {
            var question = (QuestionFull)BindingContext;
            var audio = DependencyService.Get<IAudio>();
            audio.Stop();
            try
            {
                var track = await new Deezer.Api.DeezerRuntime("MusicBoss", "YOUR_DEEZER_API_KEY").GetTrack(Convert.ToInt32(question.ID));
                if (track.Preview != null && RemoteFileExists.FileExist(track.Preview))
                {
                    audio.PlayStream(track.Preview);
                    return;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            // The song is not named: it is the answer to the question.
            await Application.Current.MainPage.DisplayAlert(Application.Current.Properties["RulesWarning"].ToString(),
                Application.Current.Properties["QuestionPageNotAvailable"].ToString(), "Ok");
        }

        private void OnStopTapped(object sender, EventArgs e)
        {
            DependencyService.Get<IAudio>().Stop();
        }
    }
}
