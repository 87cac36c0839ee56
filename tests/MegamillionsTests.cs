/*
 * Runs the Game_tests jobs on the Mega Millions menu, with five main numbers and a top of 75. All
 * combinations and Random analysis are given a Limit of 2 besides the match of 1.
 */
namespace Lottery_C_Sharp.Tests
{
	public class MegamillionsTests : Game_tests
	{
		protected override string Menu { get { return "Mega Millions"; } }
		protected override string Results_folder { get { return "USA Mega Millions"; } }
		protected override string Input_file { get { return "megamillionsnumbers.txt"; } }
		protected override string Prefix { get { return "MM"; } }
		protected override string Index_file { get { return "combosall_files_mm.txt"; } }
		/// <summary>
		/// The pattern carries the limit, so the file found must be the one written for both
		/// inputs.
		/// </summary>
		protected override string All_combinations_result { get { return "MM_combos_all_Matches_1_Limit_2_*"; } }
		protected override string[] All_combinations_input { get { return new[] { "Matches", "1", "Limit", "2" }; } }
		protected override string[] Random_analysis_input { get { return new[] { "RandomNumbers", "1000", "Match", "1", "Limit", "2" }; } }
		protected override int Numbers { get { return 5; } }
		protected override int Highest_number { get { return 75; } }
		/// <summary>
		/// In the Sort numbers test, numbers 57 to 75 are ranked apart from 1 to 56.
		/// </summary>
		protected override int Ranked_apart_above { get { return 56; } }
		protected override string[] Update_choices { get { return new[] { "listBox2", "04", "listBox4", "22", "listBox6", "2025", "listBox13", "3", "listBox14", "11", "listBox15", "22", "listBox16", "33", "listBox17", "74", "listBox18", "15" }; } }
		protected override string Appended_line { get { return "121   04/22/2025   3  11  22  33  74  15"; } }
		protected override string Host { get { return "numbers-host.example"; } }
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 6 numbers 1 number of times."; } }
	}
}
