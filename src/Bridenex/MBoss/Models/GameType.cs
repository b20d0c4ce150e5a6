/*
 * Kind of quiz a HomeCard opens: a song round or a lyric round.
 */
namespace Bridenex.MBoss.Models
{
    public enum GameType
    {
        Music,
        Text
    }
}
