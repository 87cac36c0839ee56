/*
 * Runs every Game_tests job on the Lucky For Life menu, a game of five main numbers up to 48. The
 * hand update picks its draw in list boxes 1 to 12, and the line it appends ends with a sixth
 * number.
 */
namespace Lottery_C_Sharp.Tests
{
	public class LuckyForLifeTests : Game_tests
	{
		protected override string Menu { get { return "Lucky For Life"; } }
		protected override string Results_folder { get { return "USA Lucky For Life"; } }
		protected override string Input_file { get { return "luckyforlifenumbers.txt"; } }
		protected override string Prefix { get { return "LL"; } }
		protected override string Index_file { get { return "combosall_files_ll.txt"; } }
		protected override int Numbers { get { return 5; } }
		protected override int Highest_number { get { return 48; } }
		protected override string[] Update_choices { get { return new[] { "listBox1", "04", "listBox3", "21", "listBox5", "2025", "listBox7", "3", "listBox8", "11", "listBox9", "22", "listBox10", "33", "listBox11", "44", "listBox12", "5" }; } }
		protected override string Appended_line { get { return "121   04/21/2025   3  11  22  33  44   5"; } }
		protected override string Host { get { return "downloads.example"; } }
		/// <summary>
		/// Six numbers, because the default Numbers_checked takes every number on the seed's last
		/// line.
		/// </summary>
		protected override string Matches_of_the_last_draw { get { return "Your numbers found the matches of 6 numbers 1 number of times."; } }
	}
}
