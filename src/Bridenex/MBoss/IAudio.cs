namespace Bridenex.MBoss
{
    /// <summary>
    /// The phone's audio player, resolved through DependencyService.
    /// </summary>
    public interface IAudio
    {
        void PlayStream(string url);
        void Stop();
    }
}
