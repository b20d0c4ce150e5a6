using System.Windows.Input;

namespace Bridenex.MBoss.Models
{
    /// <summary>
    /// One card of the home page; GoToQuestion opens its quiz.
    /// </summary>
    public class HomeCard
    {
        public string Title { get; set; }
        public GameType TypeOfGame { get; set; }
        public ICommand GoToQuestion { get; set; }
        public string SubTitle { get; set; }
        public string Details { get; set; }
        public string ImageUrl { get; set; }
    }
}
