/*
 * Starts the app with visual styles and runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
