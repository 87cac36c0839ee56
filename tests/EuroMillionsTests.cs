/*
 * Runs the inherited game tests with EuroMillions' values, and adds tests for random combinations,
 * star order in Check my numbers, and both file conversions under Tools.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class EuroMillionsTests : Game_with_updates_tests
	{
		protected override string Menu { get { return "EuroMillions"; } }
		protected override string Results_folder { get { return "EuroMillions"; } }
		protected override string Input_file { get { return "euromillionsnumbers.txt"; } }
		protected override string Prefix { get { return "EM"; } }
		protected override string Index_file { get { return "combosall_files_em.txt"; } }
		protected override int Numbers { get { return 5; } }
		protected override int Highest_number { get { return 50; } }
		/// <summary>
		/// Month, day and year go to listBox1, 3 and 5, the five numbers to listBox7 to 11, and the
		/// stars to listBox12 and listBox2, as in the update dialog.
		/// </summary>
		protected override string[] Update_choices { get { return new[] { "listBox1", "04", "listBox3", "22", "listBox5", "2025", "listBox7", "3", "listBox8", "11", "listBox9", "22", "listBox10", "33", "listBox11", "44", "listBox12", "5", "listBox2", "12" }; } }
		protected override string Appended_line { get { return "121   04/22/2025   3  11  22  33  44    5   12"; } }
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 7 numbers 1 number of times."; } }
		protected override string Version { get { return "1.60"; } }
		protected override string Version_file { get { return "software.example/LAECS_Euro_version.txt"; } }
		protected override string Probability_file { get { return Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "powerballprobability.txt"); } }

		[Fact]
		public void Random_combinations_writes_the_sets_trimmed_and_matched()
		{
			Random_combinations_are_trimmed_and_matched(Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "powerballcombosrandomall.txt"));
		}

		[Fact]
		public void Check_my_numbers_finds_the_last_draw_with_its_lucky_stars_in_reverse_order()
		{
			// Skip(2) drops the first two fields, index and date in this layout; the stars are
			// then swapped, e.g. '3 11 22 33 44 5 12' becomes '3 11 22 33 44 12 5', and the
			// seven-number match must still be found.
			string[] draw = Last_seed_draw.Skip(2).ToArray();
			Ui.Run(Menu, "Check my numbers", Ui.Fill("textBox1", string.Join(" ", draw.Take(5).Concat(new[] { draw[6], draw[5] }))));
			Assert.Equal(Matches_of_the_last_draw, Ui.Messages.Last());
		}

		[Fact]
		public void Convert_EuroJackpot_results_file_writes_each_draw_in_the_numbers_layout()
		{
			string results = Path.Combine(Ui.Home, "ej results.txt"), converted = Path.Combine(Ui.Home, "ej converted.txt");
			File.WriteAllText(results, "1 01/06/2023 5 9 17 37 49 2\n2 01/13/2023 25 29 31 42 49 4\n");
			Ui.Run("Tools", "Convert EuroJackpot results file", Ui.File_name(results), Ui.File_name(converted), "No");
			// The converted file starts with an empty line; each index is left-aligned in six
			// characters and each number right-aligned in four, e.g. '1' plus five spaces, then '
			// 5'.
			Assert.Equal(new[] { "", "1     01/06/2023   5   9  17  37  49   2", "2     01/13/2023  25  29  31  42  49   4" }, File.ReadAllLines(converted));
		}

		[Fact]
		public void Convert_EuroMillions_results_file_writes_each_draw_and_leaves_the_working_folder()
		{
			string results = Path.Combine(Ui.Home, "em results.txt"), converted = Path.Combine(Ui.Home, "em converted.txt");
			// The header line is dropped, and draw 7 comes out numbered 1.
			File.WriteAllText(results, "Draws Date 1 2 3 4 5 S1 S2\n7 01/03/2023 1 12 20 33 45 3 11\n");
			Ui.Run("Tools", "Convert EuroMillions results file", Ui.File_name(results), Ui.File_name(converted), "No");
			Assert.Equal(new[] { "1     01/03/2023   1  12  20  33  45   3  11" }, File.ReadAllLines(converted));
			// Open input file must then recreate the deleted input file at its usual path.
			File.Delete(Ui.Input(Input_file));
			Ui.Run(Menu, "Open input file");
			Assert.True(File.Exists(Ui.Input(Input_file)));
		}
	}
}
