using System;
using System.Collections.Generic;
using Bridenex.MBoss.Business;
using Microsoft.AppCenter.Crashes;

namespace Bridenex.MBoss.ViewModels
{
    /// <summary>
    /// Score page: the player's saved totals and the app's online table, best score first.
    /// </summary>
    public class ScoreViewModel : BaseViewModel
    {
        public string PlayerName => Xamarin.Forms.Application.Current.Properties["ScorePlayerName"].ToString();

        public string ScoreTotal => Xamarin.Forms.Application.Current.Properties["ScoreTotal"].ToString();

        /// <summary>
        /// The recorded user's name with the "Score"/"TotalQuestion" totals saved by the result pages.
        /// </summary>
        public string PlayerScore
        {
            get
            {
                var properties = Xamarin.Forms.Application.Current.Properties;
                string score = properties.ContainsKey("Score") ? properties["Score"].ToString() : "0";
                string total = properties.ContainsKey("TotalQuestion") ? properties["TotalQuestion"].ToString() : "0";
                return $"{new UserManagement().UserName} {score}/{total}";
            }
        }

        private bool _isLoadingVisible;
        public bool IsLoadingVisible
        {
            get => _isLoadingVisible;
            set
            {
                _isLoadingVisible = value;
                OnPropertyChanged();
            }
        }

        private List<Score> _totalScoreList = new List<Score>();
        public List<Score> TotalScoreList
        {
            get => _totalScoreList;
            set
            {
                _totalScoreList = value;
                OnPropertyChanged();
            }
        }

        public async void GetData()
        {
            // The page is kept once built, so the totals are read again on each load.
            OnPropertyChanged(nameof(PlayerScore));
            IsLoadingVisible = true;
            try
            {
                TotalScoreList = await new ScoreOnlineManager().GetScores(AppConstant.Online_appId);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsLoadingVisible = false;
        }
    }
}
