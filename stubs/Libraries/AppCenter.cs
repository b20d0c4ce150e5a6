// Stand-in for Microsoft.AppCenter, Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes
// (analytics service, not served): every event and error is written to standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    /// <summary>
    /// Writes each start, event and error to standard error instead of sending it; Start ignores
    /// its app secret, unlike the real SDK.
    /// </summary>
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Console.Error.WriteLine("appcenter: started " + string.Join(", ", services.Select(s => s.Name)));
        }

        internal static string Format(IDictionary<string, string> properties)
        {
            return properties == null ? string.Empty : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name)
        {
            Console.Error.WriteLine("analytics: " + name);
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("crashes: " + exception.GetType().Name + ": " + exception.Message + AppCenter.Format(properties));
        }
    }
}
