/*
 * Sets the home screen title and builds its two cards, each holding a command that navigates
 * through Shell to a question page.
 */
using Bridenex.MBoss.Models;
using Bridenex.MBoss.Views;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Bridenex.MBoss.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        public HomeViewModel()
        {
            Title = AppResources.FinalAppBarHome;

            // Routes are the page type names, so they must match the registered Shell routes. Only
            // the music card adds a query value, under the key GameData.
            Cards = new ObservableCollection<HomeCard> {
                 new HomeCard { Title = AppResources.TypeOfGameMusic, TypeOfGame = GameType.Music, GoToQuestion = new Command(async () => await  Shell.Current.GoToAsync($"{nameof(QuestionMusicPage)}?{nameof(QuestionMusicPage.GameData)}=plbooba-true-0")), SubTitle = "playbuttonWhite200.png", Details = AppResources.MainMenuMusicDetail, ImageUrl="pompeii.jpg" },
                 new HomeCard { Title = AppResources.TypeOfGameText,  TypeOfGame = GameType.Text, GoToQuestion = new Command(async () => await Shell.Current.GoToAsync($"{nameof(QuestionTextPage)}")), SubTitle = "playbuttonWhite200.png", Details = AppResources.MainMenuTextDetail, ImageUrl="boobatext.jpg" },
            };
        }

        public ObservableCollection<HomeCard> Cards { get; }
    }
}
