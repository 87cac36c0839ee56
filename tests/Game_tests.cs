/*
 * Drives each menu job of one game through the main window with Ui.Run, then checks the files and
 * messages the job leaves behind. Derived classes give the game's menu, files and number ranges
 * through the abstract and virtual properties. The tests take the seed numbers file beside the
 * test assembly as the expected data. Files to be downloaded are written under Ui.Web, which the
 * web server started by Ui serves. Each Run gets its answers in the order the job shows its
 * message boxes and dialogs. The tests share the input and results folders and run one at a time,
 * so several delete the file they check first or remove an input file they changed.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	// The jobs every game's menu has, run through the main window on the game's seed numbers file.
	public abstract class Game_tests
	{
		/// <summary>
		/// Compared word for word with the messages Ui records, so it has to match the
		/// application's text exactly.
		/// </summary>
		private const string Download_failed = "The download cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later.";

		/// <summary>
		/// Ui.Run matches Menu exactly against a top menu item's text. Prefix starts the names of
		/// the combination files, and Index_file names the list of those files that is written for
		/// All combinations.
		/// </summary>
		protected abstract string Menu { get; }
		protected abstract string Results_folder { get; }
		protected abstract string Input_file { get; }
		protected abstract string Prefix { get; }
		protected abstract string Index_file { get; }
		/// <summary>
		/// Numbers counts a draw's main numbers, the ones after the index and date that Ui.Draws
		/// takes. Highest_number plus one is the value the tests use to get a number refused as out
		/// of range.
		/// </summary>
		protected abstract int Numbers { get; }
		protected abstract int Highest_number { get; }
		// The update dialog's list boxes with a draw, and the line update() appends for it.
		protected abstract string[] Update_choices { get; }
		/// <summary>
		/// The exact last line of the input file after a hand update. The download test also serves
		/// it after the seed's lines.
		/// </summary>
		protected abstract string Appended_line { get; }
		/// <summary>
		/// The last message Check my numbers must show when it is given the last seed draw.
		/// </summary>
		protected abstract string Matches_of_the_last_draw { get; }

		// The numbers above this are ranked after the others (Mega Millions, Powerball).
		protected virtual int Ranked_apart_above
		{
			// By default no number is above it, so the second group in the Sort numbers test is
			// empty and only one ordering is checked.
			get { return Highest_number; }
		}

		// How many numbers Check my numbers takes: all of a draw's but for Oz Lotto's supplementaries.
		protected virtual int Numbers_checked
		{
			// A seed line splits into index, date and numbers, so Length - 2 counts every number
			// on it. A line with six numbers has eight fields and gives 6.
			get { return Last_seed_draw.Length - 2; }
		}

		// Whether update() asks again after an empty choice in its dialog (Oz Lotto stops).
		protected virtual bool Asks_again
		{
			// When true, the hand-update test queues the full draw as a third answer in the same
			// run. When false, it fills the draw in a second run.
			get { return true; }
		}

		// The web host of the numbers files and the stored combinations.
		protected virtual string Host
		{
			// Served files for the game go under Ui.Web in a folder of this name.
			get { return "numbers.example"; }
		}

		/// <summary>
		/// Numbers analysis must leave each of these files non-empty in Folder.
		/// </summary>
		protected virtual string[] Reports
		{
			get { return new[] { "numbersanalysis.txt", "numbersranks.txt", "numbersranksaverages.txt", "gameballanalysis.txt" }; }
		}

		protected string Folder
		{
			get { return Ui.Game(Results_folder); }
		}

		/// <summary>
		/// The tests only read this file, so it stays the reference for the input file in every
		/// test.
		/// </summary>
		protected string Seed
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Input_file); }
		}

		protected string[] Last_seed_draw
		{
			// Reads the file again on each use. Field 1 is the date and the numbers start at field
			// 2.
			get { return File.ReadLines(Seed).Last().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }
		}

		protected int Draws
		{
			// The first line is not a draw, as Ui.Draws also skips it; a file of 121 lines gives
			// 120.
			get { return File.ReadLines(Seed).Count() - 1; }
		}

		[Fact]
		public void Update_numbers_downloads_the_input_file()
		{
			// Mirrors the web root layout: the host folder, then numbers, then the file.
			string served = Path.Combine(Ui.Web, Host, "numbers", Input_file);
			Directory.CreateDirectory(Path.GetDirectoryName(served));
			// The served file is the seed plus one draw, so a match shows the download was taken
			// rather than a copy of the seed.
			File.WriteAllText(served, File.ReadAllText(Seed) + Appended_line + "\n");
			// Yes takes the download; the hand-update test answers No to the same question.
			Ui.Run(Menu, "Update numbers", "Yes");
			Assert.Equal(File.ReadAllText(served), File.ReadAllText(Ui.Input(Input_file)));
			// Removes the input file with the extra draw so it does not reach the tests that read
			// it.
			File.Delete(Ui.Input(Input_file));
		}

		[Fact]
		public void Update_numbers_keeps_the_input_file_when_the_download_fails_and_reads_the_downloaded_file()
		{
			string served = Path.Combine(Ui.Web, Host, "numbers", Input_file);
			Directory.CreateDirectory(Path.GetDirectoryName(served));
			// With neither a served file nor an input file the download fails, and the input file
			// must still come out equal to the seed.
			File.Delete(served);
			File.Delete(Ui.Input(Input_file));
			Ui.Run(Menu, "Update numbers", "Yes");
			Assert.Equal(Download_failed, Ui.Messages.Last());
			Assert.Equal(File.ReadAllLines(Seed), File.ReadAllLines(Ui.Input(Input_file)));
			// An empty served file must be reported and must not count as an update.
			File.WriteAllText(served, "");
			Ui.Run(Menu, "Update numbers", "Yes");
			Assert.Contains("Your file did not download correctly. It is showing empty.", Ui.Messages);
			Assert.DoesNotContain("Your file should be updated now.", Ui.Messages);
			// The fields are index, date, then numbers. The first number becomes Highest_number +
			// 1, e.g. 49 for a top of 48, and the date in field 1 is what the message names.
			string[] draw = Appended_line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			draw[2] = (Highest_number + 1).ToString();
			File.WriteAllText(served, File.ReadAllText(Seed) + string.Join("  ", draw) + "\n");
			Ui.Run(Menu, "Update numbers", "Yes");
			// The message has a CR LF before the date, so the check uses EndsWith on that exact
			// text.
			Assert.Contains(Ui.Messages, m => m.EndsWith(" has out of range numbers\r\nfor date " + draw[1]));
			File.Delete(Ui.Input(Input_file));
		}

		[Fact]
		public void Update_numbers_by_hand_appends_a_draw_and_asks_again_for_an_empty_choice()
		{
			// Two entries make one list box and its choice, so empty selects only the first list
			// box and leaves the rest blank.
			Action<Form> empty = Ui.Fill(Update_choices.Take(2).ToArray()), draw = Ui.Fill(Update_choices);
			Ui.Run(Menu, "Update numbers", Asks_again ? new object[] { "No", empty, draw } : new object[] { "No", empty });
			// Messages holds every modal form in order: 0 is the question, 1 is the dialog's type
			// name, and 2 is the refusal.
			Assert.Equal("You must select a month, day, year and numbers", Ui.Messages[2]);
			if (!Asks_again)
			{
				Ui.Run(Menu, "Update numbers", "No", draw);
			}
			Assert.Equal(Appended_line, File.ReadLines(Ui.Input(Input_file)).Last());
			File.Delete(Ui.Input(Input_file));
		}

		[Fact]
		public void Open_input_file_copies_the_seed_file_to_the_input_folder()
		{
			// Deleting the file first makes the job create it, so the comparison shows a copy of
			// the seed.
			File.Delete(Ui.Input(Input_file));
			Ui.Run(Menu, "Open input file");
			Assert.Equal(File.ReadAllLines(Seed), File.ReadAllLines(Ui.Input(Input_file)));
		}

		[Fact]
		public void Last_draw_shows_the_last_seed_draw()
		{
			Dialog14_dates shown = null;
			// The answer keeps the dialog so its boxes can be read after the run, and closes it
			// with OK.
			Ui.Run(Menu, "Last draw", (Action<Form>)(f => { shown = (Dialog14_dates)f; f.DialogResult = DialogResult.OK; }));
			// textBox1 holds the draw count, textBox2 the date and textBox167 the numbers of the
			// last draw.
			Assert.Equal(Draws.ToString(), shown.textBox1.Text);
			Assert.Equal(Last_seed_draw[1], shown.textBox2.Text);
			Assert.Equal(Last_seed_draw.Skip(2), shown.textBox167.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
		}

		[Fact]
		public void Sort_numbers_ranks_every_number_of_the_draws_asked_for()
		{
			// The first answer asks for one draw more than the file has and is refused. The dialog
			// then comes back and takes 10.
			Ui.Run(Menu, "Sort numbers", Ui.Fill("textBox1", (Draws + 1).ToString(), "textBox5", (Draws + 1).ToString()), Ui.Fill("textBox1", "10", "textBox5", "10"));
			// Messages[0] is the dialog's type name, so the refusal is at 1.
			Assert.Equal("Please enter a number between 1 and " + Draws, Ui.Messages[1]);
			// Each row is an index, a number and the times it came out in the draws asked for.
			int[][] rows = Ui.Rows(Path.Combine(Folder, "sortnums.txt"));
			// Exactly Highest_number different numbers must be listed.
			Assert.Equal(Highest_number, rows.Select(r => r[1]).Distinct().Count());
			// Ten draws of Numbers numbers each give 10 * Numbers, e.g. 50 for five numbers a
			// draw.
			Assert.Equal(10 * Numbers, rows.Sum(r => r[2]));
			// Numbers up to Ranked_apart_above and the numbers above it are ranked separately, so
			// each group on its own must have its times in ascending order.
			foreach (int[][] group in new[] { rows.Where(r => r[1] <= Ranked_apart_above).ToArray(), rows.Where(r => r[1] > Ranked_apart_above).ToArray() })
			{
				Assert.True(group.Select(r => r[2]).SequenceEqual(group.Select(r => r[2]).OrderBy(t => t)));
			}
		}

		[Fact]
		public void Matches_writes_the_matches_sorted_by_totals()
		{
			// Deleted first so that the non-empty check proves this run wrote the file.
			File.Delete(Path.Combine(Folder, "matchestotals.txt"));
			Ui.Run(Menu, "Matches", "Yes");
			Assert.NotEmpty(File.ReadAllText(Path.Combine(Folder, "matchestotals.txt")));
		}

		[Fact]
		public void Check_my_numbers_refuses_numbers_out_of_range_and_finds_the_last_draw()
		{
			// The first Numbers_checked numbers of the last seed draw form a set that fully
			// matches that draw.
			string[] numbers = Last_seed_draw.Skip(2).Take(Numbers_checked).ToArray();
			// The first number is swapped for Highest_number + 1, e.g. 46 for a top of 45, so the
			// dialog must refuse the entry and open again.
			string out_of_range = (Highest_number + 1) + " " + string.Join(" ", numbers.Skip(1));
			Ui.Run(Menu, "Check my numbers", Ui.Fill("textBox1", out_of_range), Ui.Fill("textBox1", string.Join(" ", numbers)));
			// The dialog is recorded by its type name, once for the refused entry and once for the
			// accepted one.
			Assert.Equal(new[] { "Dialog1", "Dialog1" }, Ui.Messages.Where(m => m == "Dialog1"));
			Assert.Equal(Matches_of_the_last_draw, Ui.Messages.Last());
		}

		[Fact]
		public void Check_matches_history_writes_a_line_a_draw()
		{
			Ui.Run(Menu, "Check matches history");
			// The last seed draw's date must appear, so the history reaches the last draw.
			Assert.Contains(Last_seed_draw[1], File.ReadAllText(Path.Combine(Folder, "checkmatcheshistory.txt")));
		}

		[Fact]
		public void Numbers_analysis_writes_its_reports()
		{
			// Old reports are deleted so each non-empty check below proves this run wrote them.
			foreach (string report in Reports)
			{
				File.Delete(Path.Combine(Folder, report));
			}
			Ui.Run(Menu, "Numbers analysis");
			foreach (string report in Reports)
			{
				Assert.NotEmpty(File.ReadAllText(Path.Combine(Folder, report)));
			}
		}

		[Theory]
		[InlineData("Best combinations: rank averages", "combos_averages.txt")]
		[InlineData("Best combinations: predicted ranks", "combos_predict.txt")]
		[InlineData("Best combinations: random sets", "combos_random.txt")]
		[InlineData("Best combinations: averages less offset", "combos_offset.txt")]
		public void Best_combinations_are_trimmed_to_one_shared_number_and_sorted_by_matches(string item, string file)
		{
			File.Delete(Path.Combine(Folder, file));
			// The dialog gets 1 in textBox1, and the question after it is answered No.
			Ui.Run(Menu, item, Ui.Fill("textBox1", "1"), "No");
			// Sets may share at most one number with each other, and their match columns must
			// agree with the seed draws.
			Ui.Trimmed_and_sorted(Ui.Rows(Path.Combine(Folder, file)), Numbers, 1, Ui.Draws(Seed, Numbers));
		}

		// Random combinations (EuroJackpot, EuroMillions, Powerball): the sets are trimmed to two shared numbers and matched.
		protected void Random_combinations_are_trimmed_and_matched(string file)
		{
			File.Delete(file);
			Ui.Run(Menu, "Random combinations");
			// Here sets may share up to two numbers.
			Ui.Trimmed_and_sorted(Ui.Rows(file), Numbers, 2, Ui.Draws(Seed, Numbers));
		}

		// What All combinations and Random analysis are given: a match of 1, and for some games a limit.
		protected virtual string[] All_combinations_input
		{
			// Field name and value pairs for Ui.Fill.
			get { return new[] { "Matches", "1" }; }
		}

		protected virtual string[] Random_analysis_input
		{
			get { return new[] { "RandomNumbers", "1000", "Match", "1" }; }
		}

		// The file All combinations writes for the match input 1.
		protected virtual string All_combinations_result
		{
			// A file pattern for Directory.GetFiles; the * takes whatever the job adds after the
			// match input.
			get { return Prefix + "_combos_all_Matches_1_*"; }
		}

		// Sets of numbers: the first row of each, and the rows from 'from' on, joined by spaces.
		private string Set(int first, int second, int third, int from)
		{
			// The nonzero first, second and third numbers lead the set, and numbers counting up
			// from 'from' fill it to Numbers. With Numbers 5, Set(1, 6, 7, 16) is "1 6 7 16 17"
			// and Set(0, 0, 0, 1) is "1 2 3 4 5".
			return string.Join(" ", new[] { first, second, third }.Where(n => n > 0).Concat(Enumerable.Range(from, Numbers - new[] { first, second, third }.Count(n => n > 0))));
		}

		[Fact]
		public void All_combinations_trims_and_matches_the_generated_files()
		{
			int n = Numbers;
			// Three sets with no number in common, which a trim to one shared number must keep;
			// with n = 5 they are 1-5, 6-10 and 11-15.
			string kept1 = Set(0, 0, 0, 1), kept2 = Set(0, 0, 0, n + 1), kept3 = Set(0, 0, 0, 2 * n + 1);
			string numbers = Path.Combine(Ui.Home, "Lottery Numbers All", "numbers");
			Directory.CreateDirectory(numbers);
			// Set 2 shares 1 and 2 with kept1, so the trim drops it; with n = 5 it is 1 2 16 17
			// 18.
			File.WriteAllText(Path.Combine(numbers, Prefix + "_combosall_nums_1.txt"), "1  " + kept1 + "\n2  " + Set(1, 2, 0, 3 * n + 1) + "\n3  " + kept2 + "\n");
			// Set 4 shares n + 1 and n + 2 with kept2, so it goes too; with n = 5 it is 1 6 7 20
			// 21.
			File.WriteAllText(Path.Combine(numbers, Prefix + "_combosall_nums_2.txt"), "4  " + Set(1, n + 1, n + 2, 4 * n) + "\n5  " + kept3 + "\n");
			// The index begins with 5, the number of sets the two files hold, then lists each file
			// name after a backslash.
			File.WriteAllText(Path.Combine(numbers, Index_file), "5\n\\" + Prefix + "_combosall_nums_1.txt\n\\" + Prefix + "_combosall_nums_2.txt\n");
			// Old results are removed so that the Single call below finds only this run's file.
			foreach (string old in Directory.GetFiles(Path.Combine(Ui.Home, "Lottery Numbers All"), All_combinations_result))
			{
				File.Delete(old);
			}
			// No answers the first question, then the dialog gets the match input, plus a Limit
			// for games that override it.
			Ui.Run(Menu, "All combinations", "No", Ui.Fill(All_combinations_input));
			string result = Directory.GetFiles(Path.Combine(Ui.Home, "Lottery Numbers All"), All_combinations_result).Single();
			int[][] rows = Ui.Rows(result);
			// Compared as sorted text, so only which sets survive matters, not their order.
			Assert.Equal(new[] { kept1, kept2, kept3 }.OrderBy(s => s), rows.Select(r => string.Join(" ", r.Skip(1).Take(n))).OrderBy(s => s));
			Ui.Trimmed_and_sorted(rows, n, 1, Ui.Draws(Seed, n));
		}

		[Fact]
		public void All_combinations_downloads_unzips_and_sorts_a_stored_file()
		{
			string stored = Path.Combine(Ui.Home, "zip");
			Directory.CreateDirectory(stored);
			// After a header line, each set carries its match and times in words. Rows keeps only
			// the whole numbers, so the second set reads as match 2, 3 times.
			File.WriteAllText(Path.Combine(stored, Prefix + "_combos_stored.txt"), "Stored sets\n1      " + Set(0, 0, 0, 30) + "    Matches 1 numbers 9 numbers of times\n2      " + Set(0, 0, 0, 1) + "    Matches 2 numbers 3 numbers of times\n");
			string zip = Path.Combine(Ui.Web, Host, "numbers", "CombosAll-Amer.zip");
			Directory.CreateDirectory(Path.GetDirectoryName(zip));
			// With no zip served, the first run's download must fail.
			File.Delete(zip);
			Ui.Run(Menu, "All combinations", "Yes", "Yes", "Cancel");
			Assert.Contains(Download_failed, Ui.Messages);
			// The stored folder is zipped and served, so the second run downloads it and unpacks
			// it into CombosAll under the input folder.
			ZipFile.CreateFromDirectory(stored, zip);
			string sorted = Path.Combine(Ui.Home, Prefix + "_sorted.txt");
			// These answers open the unpacked file and save the sorted result in the home folder.
			Ui.Run(Menu, "All combinations", "Yes", "Yes", Ui.File_name(Ui.Input("CombosAll/" + Prefix + "_combos_stored.txt")), "Yes", "No", Ui.File_name(sorted), "No", "No");
			// The set with match 2 comes first and is renumbered 1. With Numbers 5 the rows read 1
			// 1 2 3 4 5 2 3 and 2 30 31 32 33 34 1 9.
			Assert.Equal(new[] { "1 " + Set(0, 0, 0, 1) + " 2 3", "2 " + Set(0, 0, 0, 30) + " 1 9" }, Ui.Rows(sorted).Select(r => string.Join(" ", r)));
		}

		[Fact]
		public void Random_analysis_writes_the_matches_of_each_draw()
		{
			File.Delete(Path.Combine(Folder, "randomanalyze.txt"));
			Ui.Run(Menu, "Random analysis", Ui.Fill(Random_analysis_input));
			// One row per draw, so the count equals Draws.
			Assert.Equal(Draws, Ui.Rows(Path.Combine(Folder, "randomanalyze.txt")).Length);
		}

		[Fact]
		public void Random_numbers_study_writes_four_runs_and_the_summary()
		{
			Ui.Run(Menu, "Random numbers study");
			string text = File.ReadAllText(Path.Combine(Folder, "randomnumbers.txt"));
			// Splitting on the heading gives one piece more than the number of headings, so four
			// runs give five pieces.
			Assert.Equal(4, text.Split(new[] { "This is the result of generating" }, StringSplitOptions.None).Length - 1);
			Assert.Contains("Summary", text);
		}
	}

	// The jobs of the games whose menu also has Check for updates and Probability.
	public abstract class Game_with_updates_tests : Game_tests
	{
		/// <summary>
		/// Version must equal the served version to count as the latest. Version_file is the served
		/// path under Ui.Web, host first, and Probability_file is where the Probability job writes.
		/// </summary>
		protected abstract string Version_file { get; }
		protected abstract string Version { get; }
		protected abstract string Probability_file { get; }

		[Fact]
		public void Check_for_updates_compares_the_served_version()
		{
			string version = Path.Combine(Ui.Web, Version_file);
			Directory.CreateDirectory(Path.GetDirectoryName(version));
			// Serving the test's own version must give the up-to-date message.
			File.WriteAllText(version, Version + "\n");
			Ui.Run(Menu, "Check for updates");
			Assert.Equal("You have the latest version.", Ui.Messages.Last());
			// A higher version brings the offer to visit the website, and No declines it.
			File.WriteAllText(version, "99\n");
			Ui.Run(Menu, "Check for updates", "No");
			Assert.Equal("A new version is available. Would you like to visit the website?", Ui.Messages.Last());
			// A comma-decimal culture reads the dotted version as the same number.
			File.WriteAllText(version, Version + "\n");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The finally block restores the thread's culture even if Run throws, so later tests
			// keep the original culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Ui.Run(Menu, "Check for updates");
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
			Assert.Equal("You have the latest version.", Ui.Messages.Last());
		}

		[Fact]
		public void Probability_writes_a_line_a_number()
		{
			File.Delete(Probability_file);
			Ui.Run(Menu, "Probability");
			// More lines than Highest_number: at least one line per number, plus at least one
			// more.
			Assert.True(File.ReadLines(Probability_file).Count() > Highest_number);
		}

	}
}
