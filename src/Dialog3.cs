/*
 * Random analysis input with three captioned boxes, for random set count, match and limit, then OK
 * and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog3 : Dialog_form
	{
		public TextBox RandomNumbers = new TextBox(), Match = new TextBox(), Limit = new TextBox();

		public Dialog3() : base("Random analysis")
		{
			add(captioned("Random sets of numbers", RandomNumbers), captioned("Match", Match), captioned("Limit", Limit));
			buttons(true);
		}
	}
}
