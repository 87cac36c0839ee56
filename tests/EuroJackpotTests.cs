using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class EuroJackpotTests
	{
		private static readonly string Folder = Ui.Game("EuroJackpot");

		[Fact]
		public void Last_draw_shows_the_last_seed_draw()
		{
			Dialog14_dates shown = null;
			Ui.Run("EuroJackpot", "Last draw", (System.Action<Form>)(f => { shown = (Dialog14_dates)f; f.DialogResult = DialogResult.OK; }));
			Assert.Equal("120", shown.textBox1.Text);
			Assert.Equal("04/18/2025", shown.textBox2.Text);
			Assert.Equal("16  18  21  28  49        2      4", shown.textBox167.Text);
		}
	}
}
