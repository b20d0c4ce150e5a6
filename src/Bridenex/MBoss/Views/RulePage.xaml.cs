/*
 * Fills a rules page's title and three labels from text stored in the application's Properties
 * dictionary; each of the four keys must be present, since the dictionary indexer throws on a
 * missing key.
 */
using System;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RulePage : ContentPage
	{
		public RulePage()
		{
			InitializeComponent();
			Title = Application.Current.Properties["RulesTitre"].ToString();
			// Splits on the two characters backslash and n, not on a real newline, so a stored
			// "A\nB" becomes two lines.
			string[] rules = Application.Current.Properties["RulesRules"].ToString().Split(new[] { "\\n" }, StringSplitOptions.None);
			StringBuilder stringBuilder = new StringBuilder();
			// Puts a blank line before the first rule.
			stringBuilder.AppendLine();
			foreach (string value in rules)
			{
				stringBuilder.AppendLine(value);
			}
			TxtWarning.Text = Application.Current.Properties["RulesWarning"].ToString();
			TxtRules.Text = stringBuilder.ToString();
			TxtWarningText.Text = "\n" + Application.Current.Properties["RulesWarningText"].ToString();
		}
	}
}
