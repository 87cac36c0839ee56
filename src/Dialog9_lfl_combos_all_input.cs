/*
 * Asks how many numbers sets may share, 1 to 3 by its caption, with OK and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog9_lfl_combos_all_input : Dialog_form
	{
		public TextBox Matches = new TextBox();

		public Dialog9_lfl_combos_all_input() : base("All combinations")
		{
			add(captioned("Match: no more than 1 to 3 numbers matching between sets", Matches));
			buttons(true);
		}
	}
}
