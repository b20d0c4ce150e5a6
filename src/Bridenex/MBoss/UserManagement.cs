using System;
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    /// <summary>
    /// The player, kept in Application.Current.Properties under "UserName" and "UserGuid".
    /// </summary>
    public class UserManagement
    {
        public bool IsUserRecorded => Application.Current.Properties.ContainsKey("UserName");

        public string UserName => Application.Current.Properties.TryGetValue("UserName", out var name) ? $"{name}" : string.Empty;

        public string UserGuid => Application.Current.Properties.TryGetValue("UserGuid", out var guid) ? $"{guid}" : string.Empty;

        /// <summary>
        /// Records the name with a new user id and saves the properties.
        /// </summary>
        public string GetUserText(string name)
        {
            Application.Current.Properties["UserName"] = name;
            Application.Current.Properties["UserGuid"] = Guid.NewGuid().ToString();
            Application.Current.SavePropertiesAsync();
            return name;
        }
    }
}
