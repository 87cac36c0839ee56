/*
 * Last draw display: a label, then boxes for the draw count, the last date and a 300-wide last
 * numbers box, with OK only.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog14_dates : Dialog_form
	{
		public Label label1 = new Label();
		public TextBox textBox1 = new TextBox(), textBox2 = new TextBox(), textBox167 = new TextBox() { Width = 300 };

		public Dialog14_dates() : base("Last draw")
		{
			add(label1, captioned("Draws", textBox1), captioned("Last date", textBox2), captioned("Last numbers", textBox167));
			buttons(false);
		}
	}
}
