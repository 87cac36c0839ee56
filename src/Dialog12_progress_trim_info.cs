/*
 * Wait notice with a marquee progress bar, 300 wide, under its label; no OK or Cancel buttons are
 * added.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog12_progress_trim_info : Dialog_form
	{
		public ProgressBar progressBar1 = new ProgressBar() { Width = 300, Style = ProgressBarStyle.Marquee };

		public Dialog12_progress_trim_info() : base("Please wait")
		{
			add(new Label() { Text = "Please wait while the combinations are trimmed and matched." }, progressBar1);
		}
	}
}
