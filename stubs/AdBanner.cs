using Xamarin.Forms;

namespace Bridenex.MBoss
{
    /// <summary>
    /// Stand-in for the ad network's banner, which is not rebuilt: an empty view that keeps the
    /// banner's place in the page layout.
    /// </summary>
    public class AdBanner : View
    {
    }
}
