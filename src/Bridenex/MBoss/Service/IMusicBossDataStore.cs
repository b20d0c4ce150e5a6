using System.Collections.Generic;
using mbossService.DataObjects;

namespace Bridenex.MBoss.Service
{
    /// <summary>
    /// Source of the songs a music round is drawn from.
    /// </summary>
    public interface IMusicBossDataStore
    {
        List<Songline> PopulateTotalQuestion(string appName);
    }
}
