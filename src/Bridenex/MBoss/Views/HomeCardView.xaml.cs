/*
 * Backs a content view whose layout is built from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeCardView : ContentView
    {
        public HomeCardView()
        {
            InitializeComponent();
        }
    }
}
