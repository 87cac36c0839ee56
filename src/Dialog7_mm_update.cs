/*
 * Update dialog: date lists, then one row of five lists of 1 to 75 and a Mega ball list of 1 to
 * 15, with OK and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog7_mm_update : Dialog_form
	{
		/// <summary>
		/// listBox2, 4 and 6 hold month, day and year; listBox18 holds the Mega ball.
		/// </summary>
		public ListBox listBox2, listBox4, listBox6, listBox13, listBox14, listBox15, listBox16, listBox17, listBox18;

		public Dialog7_mm_update() : base("Update Mega Millions numbers")
		{
			add(date_row(out listBox2, out listBox4, out listBox6));
			add(row(captioned("1", listBox13 = list(1, 75, false)), captioned("2", listBox14 = list(1, 75, false)), captioned("3", listBox15 = list(1, 75, false)), captioned("4", listBox16 = list(1, 75, false)), captioned("5", listBox17 = list(1, 75, false)), captioned("Mega ball", listBox18 = list(1, 15, false))));
			buttons(true);
		}
	}
}
