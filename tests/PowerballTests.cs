/*
 * Runs the Game_tests jobs and the update-check and probability jobs on the Powerball menu, a game
 * of five main numbers up to 69. All combinations and Random analysis get a Limit of 2, and a
 * Random combinations check is added.
 */
using System.IO;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class PowerballTests : Game_with_updates_tests
	{
		protected override string Menu { get { return "Powerball"; } }
		protected override string Results_folder { get { return "USA Powerball"; } }
		protected override string Input_file { get { return "powerballnumbers.txt"; } }
		protected override string Prefix { get { return "PB"; } }
		protected override string Index_file { get { return "combosall_files_pb.txt"; } }
		/// <summary>
		/// The pattern names both the match and the limit given in All_combinations_input.
		/// </summary>
		protected override string All_combinations_result { get { return "PB_combos_all_Matches_1_Limit_2_*"; } }
		protected override string[] All_combinations_input { get { return new[] { "Matches", "1", "Limit", "2" }; } }
		protected override string[] Random_analysis_input { get { return new[] { "RandomNumbers", "1000", "Match", "1", "Limit", "2" }; } }
		protected override int Numbers { get { return 5; } }
		protected override int Highest_number { get { return 69; } }
		/// <summary>
		/// In the Sort numbers test, numbers 60 to 69 are ranked apart from the rest.
		/// </summary>
		protected override int Ranked_apart_above { get { return 59; } }
		protected override string[] Update_choices { get { return new[] { "listBox1", "04", "listBox3", "21", "listBox5", "2025", "listBox7", "3", "listBox8", "11", "listBox9", "22", "listBox10", "33", "listBox11", "69", "listBox12", "26" }; } }
		protected override string Appended_line { get { return "121   04/21/2025   3  11  22  33  69  26"; } }
		protected override string Host { get { return "analyzer-updates.example"; } }
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 6 numbers 1 number of times."; } }
		protected override string Version { get { return "1.2"; } }
		protected override string Version_file { get { return "analyzer-updates.example/versions/LAE_Amer_version.txt"; } }
		protected override string Probability_file { get { return Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "PB_probability.txt"); } }

		[Fact]
		public void Random_combinations_writes_the_sets_trimmed_and_matched()
		{
			// The sets in combosrandomall.txt may share up to two numbers, and their matches must
			// agree with the seed draws.
			Random_combinations_are_trimmed_and_matched(Path.Combine(Folder, "combosrandomall.txt"));
		}
	}
}
