/*
 * Progress window holding one 300-wide progress bar and no buttons.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog4_progress : Dialog_form
	{
		public ProgressBar pBar1 = new ProgressBar() { Width = 300 };

		public Dialog4_progress() : base("Progress")
		{
			add(pBar1);
		}
	}
}
