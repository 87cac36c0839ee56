/*
 * Update dialog: date lists, then one row of seven lists of 1 to 45 and two supplementary lists,
 * also 1 to 45, with OK and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog7_oz_update : Dialog_form
	{
		/// <summary>
		/// listBox2, 4 and 6 hold month, day and year; listBox1 and listBox3 hold the two
		/// supplementary numbers, after the seven main ones.
		/// </summary>
		public ListBox listBox2, listBox4, listBox6, listBox13, listBox14, listBox15, listBox16, listBox17, listBox18, listBox20, listBox1, listBox3;

		public Dialog7_oz_update() : base("Update Oz Lotto numbers")
		{
			add(date_row(out listBox2, out listBox4, out listBox6));
			add(row(captioned("1", listBox13 = list(1, 45, false)), captioned("2", listBox14 = list(1, 45, false)), captioned("3", listBox15 = list(1, 45, false)), captioned("4", listBox16 = list(1, 45, false)), captioned("5", listBox17 = list(1, 45, false)), captioned("6", listBox18 = list(1, 45, false)), captioned("7", listBox20 = list(1, 45, false)), captioned("Supp 1", listBox1 = list(1, 45, false)), captioned("Supp 2", listBox3 = list(1, 45, false))));
			buttons(true);
		}
	}
}
