/*
 * Derived page models call OnPropertyChanged from their own setters; the compiler fills in the
 * caller's member name, so each binding on that property reads it again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bridenex.MBoss.ViewModels
{
    /// <summary>
    /// Base of the page models: a Title and change notification for bindings.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        private string _title = string.Empty;
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                // Raised on every set, even when the value is unchanged.
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscriber attached, nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
