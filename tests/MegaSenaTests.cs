/*
 * Runs the Game_tests jobs and the update-check and probability jobs on the Mega Sena menu. A draw
 * has six numbers up to 60, and the appended line writes its date year first.
 */
using System.IO;

namespace Lottery_C_Sharp.Tests
{
	public class MegaSenaTests : Game_with_updates_tests
	{
		protected override string Menu { get { return "Mega Sena"; } }
		protected override string Results_folder { get { return "Mega Sena"; } }
		protected override string Input_file { get { return "megasenanumbers.txt"; } }
		protected override string Prefix { get { return "MS"; } }
		protected override string Index_file { get { return "combosall_files_ms.txt"; } }
		/// <summary>
		/// An exact name rather than a pattern, so All combinations must write just this file for
		/// the match input 1.
		/// </summary>
		protected override string All_combinations_result { get { return "MS_combos_all_Matches_1.txt"; } }
		protected override int Numbers { get { return 6; } }
		protected override int Highest_number { get { return 60; } }
		protected override string[] Update_choices { get { return new[] { "listBox1", "04", "listBox3", "23", "listBox5", "2025", "listBox7", "3", "listBox8", "11", "listBox9", "22", "listBox10", "33", "listBox11", "44", "listBox19", "60" }; } }
		protected override string Appended_line { get { return "121   2025/04/23   3  11  22  33  44  60"; } }
		protected override string Host { get { return "downloads.example"; } }
		/// <summary>
		/// Numbers analysis is checked for three reports here, without gameballanalysis.txt.
		/// </summary>
		protected override string[] Reports { get { return new[] { "numbersanalysis.txt", "numbersranks.txt", "numbersranksaverages.txt" }; } }
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 6 numbers 1 number of times."; } }
		protected override string Version { get { return "4.8"; } }
		protected override string Version_file { get { return "updates.example/LAECS_Aus_version.txt"; } }
		protected override string Probability_file { get { return Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "PB_probability.txt"); } }
	}
}
