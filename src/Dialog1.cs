/*
 * Input dialog with six labels and a text box stacked top to bottom, then OK and Cancel side by
 * side.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog1 : Dialog_form
	{
		public Label label1 = new Label(), label2 = new Label(), label3 = new Label(), label4 = new Label(), label5 = new Label(), label6 = new Label();
		public TextBox textBox1 = new TextBox();

		public Dialog1() : base("Input")
		{
			add(label1, label2, label3, label4, label5, label6, textBox1);
			buttons(true);
		}
	}
}
