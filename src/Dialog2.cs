/*
 * All combinations input: a match count and a cap on high numbers per set, each captioned, with OK
 * and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog2 : Dialog_form
	{
		public TextBox Matches = new TextBox(), Limit = new TextBox();

		public Dialog2() : base("All combinations")
		{
			add(captioned("Match: no more than 1 to 3 numbers matching between sets", Matches), captioned("Limit: no more than 1 or 2 high numbers in a set", Limit));
			buttons(true);
		}
	}
}
