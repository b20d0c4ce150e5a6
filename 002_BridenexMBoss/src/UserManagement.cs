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

        public string UserName => IsUserRecorded ? Application.Current.Properties["UserName"].ToString() : string.Empty;

        public string UserGuid => Application.Current.Properties.ContainsKey("UserGuid") ? Application.Current.Properties["UserGuid"].ToString() : string.Empty;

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
