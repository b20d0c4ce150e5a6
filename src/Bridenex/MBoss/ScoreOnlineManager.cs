using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bridenex.MBoss.Business;
using Microsoft.WindowsAzure.MobileServices;

namespace Bridenex.MBoss
{
    /// <summary>
    /// The online "Score" table: one row per player and app.
    /// </summary>
    public class ScoreOnlineManager
    {
        private readonly IMobileServiceTable<Score> _table = new MobileServiceClient(AppConstant.Online_Url).GetTable<Score>();

        /// <summary>
        /// Updates this player's row for the app, or inserts it the first time.
        /// </summary>
        public async Task UpdateOnlineData(int score, int total, string os, string appName)
        {
            UserManagement user = new UserManagement();
            var rows = await _table.Where(x => x.UserGuid == user.UserGuid && x.AppId == appName).ToListAsync();
            Score row = rows.FirstOrDefault() ?? new Score { UserGuid = user.UserGuid, AppId = appName };
            row.UserName = user.UserName;
            row.ScoreValue = score;
            row.TotalQuestion = total;
            row.Os = os;

            if (row.Id == null)
                await _table.InsertAsync(row);
            else
                await _table.UpdateAsync(row);
        }

        /// <summary>
        /// The app's rows, best score first.
        /// </summary>
        public Task<List<Score>> GetScores(string appName)
        {
            return _table.Where(x => x.AppId == appName).OrderByDescending(x => x.ScoreValue).ToListAsync();
        }
    }
}
