/*
 * Runs the Game_tests jobs on the Oz Lotto menu, where a draw line has seven main numbers up to 45
 * and then two more. It adds a check of how Numbers analysis ranks those two extra numbers.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class OzLottoTests : Game_tests
	{
		protected override string Menu { get { return "Oz Lotto"; } }
		protected override string Results_folder { get { return "Australian Oz Lotto"; } }
		protected override string Input_file { get { return "ozlottoallnumbers.txt"; } }
		protected override string Prefix { get { return "OZ"; } }
		protected override string Index_file { get { return "combosall_files_oz.txt"; } }
		protected override int Numbers { get { return 7; } }
		protected override int Highest_number { get { return 45; } }
		/// <summary>
		/// Seven rather than the nine numbers on a line, so the two extra numbers stay out of Check
		/// my numbers.
		/// </summary>
		protected override int Numbers_checked { get { return 7; } }
		/// <summary>
		/// After the empty choice the job stops, so the test fills the draw in a second run.
		/// </summary>
		protected override bool Asks_again { get { return false; } }
		protected override string[] Update_choices { get { return new[] { "listBox2", "04", "listBox4", "22", "listBox6", "2025", "listBox13", "3", "listBox14", "11", "listBox15", "22", "listBox16", "33", "listBox17", "40", "listBox18", "41", "listBox20", "45", "listBox1", "5", "listBox3", "12" }; } }
		protected override string Appended_line { get { return "121   04/22/2025   3  11  22  33  40  41  45   5  12"; } }
		protected override string Host { get { return "lottery-numbers.example"; } }
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 7 numbers 1 number of times."; } }

		[Fact]
		public void Numbers_analysis_ranks_the_supplementaries_of_all_draws()
		{
			Ui.Run(Menu, "Numbers analysis");
			// Starts from the block that covers all the draws.
			string[] report = File.ReadAllLines(Path.Combine(Folder, "gameballanalysis.txt")).SkipWhile(l => l != "The Total " + Draws + " draws").ToArray();
			int[] numbers = report.First(l => l.StartsWith("Numbers")).Split(' ').Skip(1).Where(w => w != "").Select(int.Parse).ToArray();
			int[] totals = report.First(l => l.StartsWith("Totals")).Split(' ').Skip(1).Where(w => w != "").Select(int.Parse).ToArray();
			// Each number from 1 to 45 must be ranked once.
			Assert.Equal(Enumerable.Range(1, 45), numbers.OrderBy(n => n));
			// Two extra numbers a draw make the totals sum to 2 * Draws, e.g. 240 for 120 draws.
			Assert.Equal(2 * Draws, totals.Sum());
		}
	}
}
