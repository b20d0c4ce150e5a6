// Stand-in for Xamarin.Forms.PancakeView (UI package, not served): a plain ContentView, so the
// cards that wrap their content in it lay out and bind as they do on the phone, without the
// rounded corners and shadows the real view draws.
namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
    }
}
