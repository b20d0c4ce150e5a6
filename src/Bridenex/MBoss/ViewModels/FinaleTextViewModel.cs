/*
 * Holds the text game's final answers for binding and a command that navigates to the absolute
 * HomePage route without touching audio.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Bridenex.MBoss.Service;

namespace Bridenex.MBoss.ViewModels
{
    public class FinaleTextViewModel : BaseViewModel
    {
        public ICommand GoToHome { get; set; }

        private List<FinalAnswer> _answer;
        public List<FinalAnswer> Answer
        {
            get => _answer;
            set
            {
                // Only a new list instance raises PropertyChanged; changing items inside the
                // current list does not.
                if (value == _answer)
                    return;
                _answer = value;
                OnPropertyChanged(nameof(Answer));
            }

        }
        public FinaleTextViewModel()
        {
            _answer = new List<FinalAnswer>();
            GoToHome = new Command(async () => await Shell.Current.GoToAsync("//HomePage"));
        }
    }
}
