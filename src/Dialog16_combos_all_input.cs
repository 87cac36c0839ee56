/*
 * Asks for the most numbers two sets may share, in one captioned box, with OK and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog16_combos_all_input : Dialog_form
	{
		public TextBox Matches = new TextBox();

		public Dialog16_combos_all_input() : base("All combinations")
		{
			add(captioned("Match: no more than this many numbers matching between sets", Matches));
			buttons(true);
		}
	}
}
