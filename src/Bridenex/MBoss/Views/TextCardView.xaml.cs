using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    /// <summary>
    /// Result card of a lyric answer; its BindingContext is a FinalAnswer.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextCardView : ContentView
    {
        public TextCardView()
        {
            InitializeComponent();
        }
    }
}
