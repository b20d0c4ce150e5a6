using System.Collections.Generic;
using mbossService.DataObjects;

namespace Bridenex.MBoss.Service
{
    /// <summary>
    /// Source of the lyric lines a text round is drawn from.
    /// </summary>
    public interface IPunchLineDataSource
    {
        List<Textline> PopulateTotalQuestion(string appName);
    }
}
