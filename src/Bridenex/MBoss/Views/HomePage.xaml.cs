/*
 * Code-behind for the home page: it builds the XAML layout, then sets the page title from the app
 * resources.
 */
using Bridenex.MBoss.Models;
using Bridenex.MBoss.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            InitializeComponent();

            Title = AppResources.FinalAppBarHome;
        }
    }
}
