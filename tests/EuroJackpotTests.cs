/*
 * Runs the inherited game tests with EuroJackpot's values, and adds tests for the random
 * combinations report, a draw with an out-of-range number and the offset job on a low-rank numbers
 * file.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class EuroJackpotTests : Game_with_updates_tests
	{
		protected override string Menu { get { return "EuroJackpot"; } }
		protected override string Results_folder { get { return "EuroJackpot"; } }
		protected override string Input_file { get { return "eurojackpotnumbers.txt"; } }
		protected override string Prefix { get { return "EJ"; } }
		protected override string Index_file { get { return "combosall_files_ej.txt"; } }
		protected override int Numbers { get { return 5; } }
		protected override int Highest_number { get { return 50; } }
		/// <summary>
		/// Pairs of list name and item to pick, matching the update dialog: month, day, year, five
		/// numbers, then listBox18 and listBox1; numbers are unpadded as their lists show them,
		/// month and day two digits.
		/// </summary>
		protected override string[] Update_choices { get { return new[] { "listBox2", "04", "listBox4", "25", "listBox6", "2025", "listBox13", "3", "listBox14", "11", "listBox15", "22", "listBox16", "33", "listBox17", "44", "listBox18", "5", "listBox1", "10" }; } }
		/// <summary>
		/// The line these picks should add: draw 121, date 04/25/2025 built from 04, 25 and 2025,
		/// the five numbers, then 5 and 10.
		/// </summary>
		protected override string Appended_line { get { return "121   04/25/2025   3  11  22  33  44    5   10"; } }
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 7 numbers 1 number of times."; } }
		protected override string Version { get { return "1.0"; } }
		protected override string Version_file { get { return "updates.example/LAECS_version.txt"; } }
		protected override string Probability_file { get { return Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "powerballprobability.txt"); } }

		[Fact]
		public void Random_combinations_writes_the_sets_trimmed_and_matched()
		{
			Random_combinations_are_trimmed_and_matched(Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "powerballcombosrandomall.txt"));
		}

		[Fact]
		public void A_numbers_file_with_a_number_out_of_range_is_refused()
		{
			// 51 is one above Highest_number, so the appended draw must be refused with its date
			// named.
			File.WriteAllText(Ui.Input(Input_file), File.ReadAllText(Seed) + "121   04/25/2025   1   2   3   4  51    1    2\n");
			Ui.Run(Menu, "Last draw");
			Assert.Equal("Input file for EuroJackpot has out of range numbers\r\nfor date 04/25/2025", Ui.Messages[0]);
			File.Delete(Ui.Input(Input_file));
		}

		// A 1st-position rank average of 6 puts the centre of the offset scan 3 ranks from the lowest.
		[Fact]
		public void Averages_less_offset_keeps_its_scan_within_the_ranks_on_low_rank_averages()
		{
			string served = Path.Combine(Ui.Web, Host, "numbers", Input_file);
			Directory.CreateDirectory(Path.GetDirectoryName(served));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eurojackpot_low_ranks.txt"), served, true);
			Ui.Run(Menu, "Update numbers", "Yes");
			// Removing the old report first means the assertion reads only what this run writes.
			File.Delete(Path.Combine(Folder, "combos_offset.txt"));
			Ui.Run(Menu, "Best combinations: averages less offset", Ui.Fill("textBox1", "1"), "No");
			// Skip(1) drops each row's first field and Take(Numbers) keeps five numbers, each of
			// which must lie in 1..50.
			Assert.All(Ui.Rows(Path.Combine(Folder, "combos_offset.txt")).SelectMany(r => r.Skip(1).Take(Numbers)), n => Assert.InRange(n, 1, Highest_number));
			File.Delete(Ui.Input(Input_file));
		}
	}
}
