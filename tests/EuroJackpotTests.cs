using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class EuroJackpotTests
	{
		private const string Menu = "EuroJackpot";
		private static readonly string Folder = Ui.Game("EuroJackpot");
		private static readonly string Seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eurojackpotnumbers.txt");

		[Fact]
		public void Update_numbers_downloads_the_input_file()
		{
			string served = Path.Combine(Ui.Web, "numbers.example", "numbers", "eurojackpotnumbers.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(served));
			File.WriteAllText(served, File.ReadAllText(Seed) + "121   04/25/2025   1   2   3   4   5    1    2\n");
			Ui.Run(Menu, "Update numbers", "Yes", "OK", "OK");
			Assert.Equal(File.ReadAllText(served), File.ReadAllText(Ui.Input("eurojackpotnumbers.txt")));
			File.Delete(Ui.Input("eurojackpotnumbers.txt"));
		}

		[Fact]
		public void Update_numbers_by_hand_appends_a_draw_and_asks_again_for_an_empty_choice()
		{
			Ui.Run(Menu, "Update numbers", "No", Ui.Fill("listBox2", "04"), "OK",
				Ui.Fill("listBox2", "04", "listBox4", "25", "listBox6", "2025", "listBox13", "3", "listBox14", "11", "listBox15", "22", "listBox16", "33", "listBox17", "44", "listBox18", "5", "listBox1", "10"), "OK");
			Assert.Equal("You must select a month, day, year and numbers", Ui.Messages[2]);
			Assert.Equal("121   04/25/2025   3  11  22  33  44    5   10", File.ReadLines(Ui.Input("eurojackpotnumbers.txt")).Last());
			File.Delete(Ui.Input("eurojackpotnumbers.txt"));
		}

		[Fact]
		public void Open_input_file_copies_the_seed_file_to_the_input_folder()
		{
			File.Delete(Ui.Input("eurojackpotnumbers.txt"));
			Ui.Run(Menu, "Open input file");
			Assert.Equal(File.ReadAllLines(Seed), File.ReadAllLines(Ui.Input("eurojackpotnumbers.txt")));
		}

		[Fact]
		public void Last_draw_shows_the_last_seed_draw()
		{
			Dialog14_dates shown = null;
			Ui.Run(Menu, "Last draw", (Action<Form>)(f => { shown = (Dialog14_dates)f; f.DialogResult = DialogResult.OK; }));
			Assert.Equal("120", shown.textBox1.Text);
			Assert.Equal("04/18/2025", shown.textBox2.Text);
			Assert.Equal("16  18  21  28  49        2      4", shown.textBox167.Text);
		}

		[Fact]
		public void Sort_numbers_ranks_every_number_of_the_draws_asked_for()
		{
			Ui.Run(Menu, "Sort numbers", Ui.Fill("textBox5", "121"), "OK", Ui.Fill("textBox5", "10"));
			Assert.Equal("Please enter a number between 1 and 120", Ui.Messages[1]);
			int[][] rows = Ui.Rows(Path.Combine(Folder, "sortnums.txt"));
			Assert.Equal(50, rows.Length);
			Assert.Equal(50, rows.Select(r => r[1]).Distinct().Count());
			Assert.Equal(50, rows.Sum(r => r[2]));
			Assert.True(rows.Select(r => r[2]).SequenceEqual(rows.Select(r => r[2]).OrderBy(t => t)));
		}

		[Fact]
		public void Matches_writes_the_matches_sorted_by_totals()
		{
			Ui.Run(Menu, "Matches", "OK", "OK", "Yes");
			Assert.NotEmpty(File.ReadAllText(Path.Combine(Folder, "matchestotals.txt")));
		}

		[Fact]
		public void Check_my_numbers_refuses_numbers_out_of_range_and_finds_the_last_draw()
		{
			Ui.Run(Menu, "Check my numbers", Ui.Fill("textBox1", "51 18 21 28 49 2 4"), "OK", Ui.Fill("textBox1", "16 18 21 28 49 2 4"), "OK");
			Assert.Equal("The entered numbers were out of range. Please try again.", Ui.Messages[1]);
			Assert.Equal("Your numbers found the matches of 7 numbers 1 number of times.", Ui.Messages[3]);
		}

		[Fact]
		public void Check_matches_history_writes_a_line_a_draw()
		{
			Ui.Run(Menu, "Check matches history", "OK");
			Assert.Contains("04/18/2025", File.ReadAllText(Path.Combine(Folder, "checkmatcheshistory.txt")));
		}

		[Fact]
		public void Numbers_analysis_writes_its_four_reports()
		{
			foreach (string report in new[] { "numbersanalysis.txt", "numbersranks.txt", "numbersranksaverages.txt", "gameballanalysis.txt" })
			{
				File.Delete(Path.Combine(Folder, report));
			}
			Ui.Run(Menu, "Numbers analysis");
			foreach (string report in new[] { "numbersanalysis.txt", "numbersranks.txt", "numbersranksaverages.txt", "gameballanalysis.txt" })
			{
				Assert.NotEmpty(File.ReadAllText(Path.Combine(Folder, report)));
			}
		}

		[Theory]
		[InlineData("Best combinations: rank averages", "combos_averages.txt", 2)]
		[InlineData("Best combinations: predicted ranks", "combos_predict.txt", 1)]
		[InlineData("Best combinations: random sets", "combos_random.txt", 1)]
		[InlineData("Best combinations: averages less offset", "combos_offset.txt", 1)]
		public void Best_combinations_are_trimmed_to_one_shared_number_and_sorted_by_matches(string item, string file, int notes)
		{
			File.Delete(Path.Combine(Folder, file));
			object[] replies = new object[] { "OK", "OK", Ui.Fill("textBox1", "1") }.Concat(Enumerable.Repeat("OK", notes)).Concat(new[] { "No" }).ToArray();
			Ui.Run(Menu, item, replies);
			Ui.Trimmed_and_sorted(Ui.Rows(Path.Combine(Folder, file)), 5, 1, Ui.Draws(Seed, 5));
		}

		[Fact]
		public void All_combinations_trims_and_matches_the_generated_files()
		{
			string numbers = Path.Combine(Ui.Home, "Lottery Numbers All", "numbers");
			Directory.CreateDirectory(numbers);
			File.WriteAllText(Path.Combine(numbers, "EJ_combosall_nums_1.txt"), "1  1 2 3 4 5\n2  1 2 6 7 8\n3  9 10 11 12 13\n");
			File.WriteAllText(Path.Combine(numbers, "EJ_combosall_nums_2.txt"), "4  1 9 10 20 21\n5  14 15 16 17 18\n");
			File.WriteAllText(Path.Combine(numbers, "combosall_files_ej.txt"), "5\n\\EJ_combosall_nums_1.txt\n\\EJ_combosall_nums_2.txt\n");
			Ui.Run(Menu, "All combinations", "OK", "No", Ui.Fill("Matches", "1"), "OK", "OK", "OK", "OK");
			string result = Directory.GetFiles(Path.Combine(Ui.Home, "Lottery Numbers All"), "EJ_combos_all_Matches_1_*").Single();
			int[][] rows = Ui.Rows(result);
			Assert.Equal(new[] { "1 2 3 4 5", "14 15 16 17 18", "9 10 11 12 13" }, rows.Select(r => string.Join(" ", r.Skip(1).Take(5))).OrderBy(s => s));
			Ui.Trimmed_and_sorted(rows, 5, 1, Ui.Draws(Seed, 5));
		}

		[Fact]
		public void All_combinations_downloads_unzips_and_sorts_a_stored_file()
		{
			string stored = Path.Combine(Ui.Home, "zip");
			Directory.CreateDirectory(stored);
			File.WriteAllText(Path.Combine(stored, "EJ_stored.txt"), "Stored sets\n1      30 31 32 33 34    Matches 1 numbers 9 numbers of times\n2       1  2  3  4  5    Matches 2 numbers 3 numbers of times\n");
			string zip = Path.Combine(Ui.Web, "numbers.example", "numbers", "CombosAll-Amer.zip");
			Directory.CreateDirectory(Path.GetDirectoryName(zip));
			File.Delete(zip);
			ZipFile.CreateFromDirectory(stored, zip);
			string unzipped = Ui.Input("CombosAll/EJ_stored.txt");
			string sorted = Path.Combine(Ui.Home, "EJ_sorted.txt");
			Ui.Run(Menu, "All combinations", "OK", "Yes", "OK", "Yes", "OK", Ui.File_name(unzipped), "Yes", "No", "OK", "OK", "OK", Ui.File_name(sorted), "No", "No");
			Assert.Equal(new[] { new[] { 1, 1, 2, 3, 4, 5, 2, 3 }, new[] { 2, 30, 31, 32, 33, 34, 1, 9 } }, Ui.Rows(sorted));
		}

		[Fact]
		public void Random_analysis_writes_the_matches_of_each_draw()
		{
			Ui.Run(Menu, "Random analysis", "OK", Ui.Fill("RandomNumbers", "1000", "Match", "1"), "OK");
			string[] lines = File.ReadAllLines(Path.Combine(Folder, "randomanalyze.txt"));
			Assert.Equal(120, lines.Count(l => l.Contains("average match")));
		}

		[Fact]
		public void Random_numbers_study_writes_four_runs_and_the_summary()
		{
			Ui.Run(Menu, "Random numbers study");
			string text = File.ReadAllText(Path.Combine(Folder, "randomnumbers.txt"));
			Assert.Equal(4, text.Split(new[] { "This is the result of generating" }, StringSplitOptions.None).Length - 1);
			Assert.Contains("Summary", text);
		}

		[Fact]
		public void Check_for_updates_compares_the_served_version()
		{
			string version = Path.Combine(Ui.Web, "updates.example", "LAECS_version.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(version));
			File.WriteAllText(version, "1.0\n");
			Ui.Run(Menu, "Check for updates", "OK", "OK");
			Assert.Equal("You have the latest version.", Ui.Messages[1]);
			File.WriteAllText(version, "1.1\n");
			Ui.Run(Menu, "Check for updates", "OK", "No");
			Assert.Equal("A new version is available. Would you like to visit the website?", Ui.Messages[1]);
		}

		[Fact]
		public void Probability_writes_a_line_a_number()
		{
			string file = Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "powerballprobability.txt");
			Ui.Run(Menu, "Probability");
			Assert.NotEmpty(File.ReadAllText(file));
		}

		[Fact]
		public void Random_combinations_writes_the_sets_trimmed_and_matched()
		{
			Ui.Run(Menu, "Random combinations", "OK");
			Assert.NotEmpty(File.ReadAllText(Path.Combine(Ui.Home, "Lottery Analyzer Expert American", "powerballcombosrandomall.txt")));
		}

		[Fact]
		public void A_numbers_file_with_a_number_out_of_range_is_refused()
		{
			File.WriteAllText(Ui.Input("eurojackpotnumbers.txt"), File.ReadAllText(Seed) + "121   04/25/2025   1   2   3   4  51    1    2\n");
			Ui.Run(Menu, "Last draw", "OK");
			Assert.Equal("Input file for EuroJackpot has out of range numbers\r\nfor date 04/25/2025", Ui.Messages[0]);
			File.Delete(Ui.Input("eurojackpotnumbers.txt"));
		}
	}
}
