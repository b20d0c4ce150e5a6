/*
 * Sets up the Xamarin.Forms app: it registers two CSV-backed data stores with the dependency
 * service, makes the shell the root page, and starts App Center analytics and crash reporting on
 * launch.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Bridenex.MBoss.Service;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // The stores are registered before the shell is created, so they can be resolved while
            // its pages are built.
            DependencyService.Register<CSVPunchlineDataStore>();
            DependencyService.Register<CSVMusicBossDataStore>();
            MainPage = new AppShell();
            
        }

        protected override void OnStart()
        {
            // Keys are given per platform in one string, and the two service types enable
            // analytics and crash reporting.
            AppCenter.Start("android={Your Android App secret here};" +
                  "uwp={Your UWP App secret here};" +
                  "ios={Your iOS App secret here};",
                  typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
