/*
 * Turns a login tap into a user lookup by the entered name, followed by navigation to the home
 * page.
 */
using Bridenex.MBoss.Service;
using System;
using Xamarin.Forms;

namespace Bridenex.MBoss.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {

        public Command LoginCommand { get; }

        public string LoginName { get; set; }

        public LoginViewModel()
        {
            LoginCommand = new Command(OnLoginClicked);
        }

        private async void OnLoginClicked(object obj)
        {
            UserManagement um = new UserManagement();
            um.GetUserText(LoginName);

            // Go to the main page
            try
            {
                await Shell.Current.GoToAsync("//HomePage");
            }
            catch (System.Exception)
            {
                // Navigation errors are rethrown unchanged, and from this async void handler they
                // do not return to the command's caller.
                throw;
            }
        }

    }
}
