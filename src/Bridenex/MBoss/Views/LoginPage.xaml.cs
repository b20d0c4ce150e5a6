/*
 * Backs a page whose layout comes from compiled XAML; its constructor only loads that layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bridenex.MBoss.ViewModels;

namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
        }
    }
}
