/*
 * Sort input: a label, then captioned boxes for the draws in the input file and the draws to sort,
 * with OK and Cancel.
 */
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	public class Dialog5_sort_input : Dialog_form
	{
		public TextBox textBox1 = new TextBox(), textBox5 = new TextBox();
		public Label label2 = new Label();

		public Dialog5_sort_input() : base("Sort numbers")
		{
			add(label2, captioned("Draws in the input file", textBox1), captioned("Number of draws to sort", textBox5));
			buttons(true);
		}
	}
}
