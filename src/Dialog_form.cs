using System.Drawing;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	// What the dialogs share: their controls laid out top to bottom, each under its caption.
	public class Dialog_form : Form
	{
		private FlowLayoutPanel flow = new FlowLayoutPanel();

		public Dialog_form(string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			flow.Padding = new Padding(8);
			Controls.Add(panel(flow, FlowDirection.TopDown));
		}

		// The window fits its controls, with the texts the game code has written into them.
		protected override void OnLoad(System.EventArgs e)
		{
			ClientSize = flow.GetPreferredSize(Size.Empty);
			base.OnLoad(e);
		}

		private static FlowLayoutPanel panel(FlowLayoutPanel p, FlowDirection direction)
		{
			p.FlowDirection = direction;
			p.WrapContents = false;
			p.AutoSize = true;
			p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			return p;
		}

		protected void add(params Control[] controls)
		{
			foreach (Control c in controls)
			{
				if (c is Label)
				{
					c.AutoSize = true;
					c.MaximumSize = new Size(640, 0);
				}
				flow.Controls.Add(c);
			}
		}

		// The control with its caption above it.
		protected Control captioned(string caption, Control c)
		{
			FlowLayoutPanel p = panel(new FlowLayoutPanel(), FlowDirection.TopDown);
			p.Controls.Add(new Label() { Text = caption, AutoSize = true });
			p.Controls.Add(c);
			return p;
		}

		// The controls side by side.
		protected Control row(params Control[] controls)
		{
			FlowLayoutPanel p = panel(new FlowLayoutPanel(), FlowDirection.LeftToRight);
			p.Controls.AddRange(controls);
			return p;
		}

		// The month, day and year lists of an update dialog, side by side.
		protected Control date_row(out ListBox month, out ListBox day, out ListBox year)
		{
			return row(captioned("Month", month = list(1, 12, true)), captioned("Day", day = list(1, 31, true)), captioned("Year", year = list(1990, System.DateTime.Now.Year, false)));
		}

		// A list of the numbers from..to, two digits wide where pad is set.
		protected ListBox list(int from, int to, bool pad)
		{
			ListBox box = new ListBox() { Width = 52, Height = 120 };
			for (int i = from; i <= to; i++)
			{
				box.Items.Add(pad ? i.ToString("00") : i.ToString());
			}
			return box;
		}

		protected void buttons(bool cancel)
		{
			Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
			AcceptButton = ok;
			if (cancel)
			{
				Button cancel_button = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
				CancelButton = cancel_button;
				add(row(ok, cancel_button));
			}
			else
			{
				add(ok);
			}
		}
	}
}
