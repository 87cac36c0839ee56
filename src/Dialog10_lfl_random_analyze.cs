/*
 * Random analysis input: captioned boxes for how many random sets and for the match value, then OK
 * and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog10_lfl_random_analyze : Dialog_form
	{
		public TextBox RandomNumbers = new TextBox(), Match = new TextBox();

		public Dialog10_lfl_random_analyze() : base("Random analysis")
		{
			add(captioned("Random sets of numbers", RandomNumbers), captioned("Match", Match));
			buttons(true);
		}
	}
}
