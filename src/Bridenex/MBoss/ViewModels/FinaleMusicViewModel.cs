/*
 * Backs the music final screen: a bindable list of final answers and a command that calls Stop on
 * the IAudio service and then goes to the absolute HomePage route.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Bridenex.MBoss.Service;
using Xamarin.Forms;

namespace Bridenex.MBoss.ViewModels
{
    public class FinaleMusicViewModel : BaseViewModel
    {
        public ICommand GoToHome { get; set; }

        private List<FinalMusicAnswer> _questionFull;
        public List<FinalMusicAnswer> QuestionFull
        {
            get => _questionFull;
            set
            {
                // This is a reference comparison, so assigning the same list again raises nothing,
                // and edits made inside the list are not signalled either.
                if (value == _questionFull)
                    return;
                _questionFull = value;
                OnPropertyChanged(nameof(QuestionFull));
            }
        }

        public FinaleMusicViewModel()
        {
            _questionFull = new List<FinalMusicAnswer>();
            GoToHome = new Command(async () => {
                DependencyService.Get<IAudio>().Stop();
                await Shell.Current.GoToAsync("//HomePage");
            });
        }
    }
}
