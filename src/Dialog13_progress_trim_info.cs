/*
 * Wait notice holding only a label, with no progress bar and no buttons.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog13_progress_trim_info : Dialog_form
	{
		public Dialog13_progress_trim_info() : base("Please wait")
		{
			add(new Label() { Text = "Please wait while all the combinations are trimmed and matched." });
		}
	}
}
