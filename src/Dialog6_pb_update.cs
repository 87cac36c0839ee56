/*
 * Update dialog: date lists, then one row of five lists of 1 to 69 and a Powerball list of 1 to
 * 26, with OK and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog6_pb_update : Dialog_form
	{
		/// <summary>
		/// listBox1, 3 and 5 hold month, day and year; listBox12 holds the Powerball.
		/// </summary>
		public ListBox listBox1, listBox3, listBox5, listBox7, listBox8, listBox9, listBox10, listBox11, listBox12;

		public Dialog6_pb_update() : base("Update Powerball numbers")
		{
			add(date_row(out listBox1, out listBox3, out listBox5));
			add(row(captioned("1", listBox7 = list(1, 69, false)), captioned("2", listBox8 = list(1, 69, false)), captioned("3", listBox9 = list(1, 69, false)), captioned("4", listBox10 = list(1, 69, false)), captioned("5", listBox11 = list(1, 69, false)), captioned("Powerball", listBox12 = list(1, 26, false))));
			buttons(true);
		}
	}
}
