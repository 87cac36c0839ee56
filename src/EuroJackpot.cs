using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
namespace Lottery_C_Sharp
{
	/// <summary>
	/// Every table in the class is 1-based: row and column 0 stay unused, which is why each size
	/// below carries + 1.
	/// </summary>
	class EuroJackpot : System.Dynamic.DynamicObject
	{
		/// <summary>
		/// Replaced on every displayMemory call; it reads the Available MBytes counter of the
		/// Memory category.
		/// </summary>
		private PerformanceCounter ramCounter;
		/// <summary>
		/// One entry of the probability ranking: num is a main number and prob the percentage that
		/// probability computes for it.
		/// </summary>
		public struct prob_struct
		{
			public int num;
			public double prob;
		}

		/// <summary>
		/// Only rows 1 to NUMLIMIT are filled, and probability sorts them highest first.
		/// </summary>
		private prob_struct[] prob_array = new prob_struct[NUMLIMIT + 1];

		public const double VERSION = 1.0;

		/// <summary>
		/// Highest main number, and also how many there are, so loops over 1..NUMLIMIT visit each
		/// number once and sortnums has exactly NUMLIMIT ranked rows.
		/// </summary>
		public const int NUMLIMIT = 50;
		/// <summary>
		/// Highest extra-ball value; check_matches range-checks the entered balls against it, while
		/// sort, analysisxball and the readnums range test write the same bound as the literal 10.
		/// </summary>
		public const int XLIMIT = 10;

		/// <summary>
		/// Group size for the rolling reports, which sort the last 10, 20, 30 ... draws. It also
		/// sizes the swap buffers in the matches sorts, which copy up to 9 columns, so it must stay
		/// at least 9.
		/// </summary>
		public const int NUMSSORTRANGE = 10;
		public const int XBALLSORTRANGE = 10;

		/// <summary>
		/// Capacity of the per-draw arrays. readnums and update write row draws of arrays sized
		/// DRAWS_LIMIT + 1, so the history may hold at most DRAWS_LIMIT draws.
		/// </summary>
		public const int DRAWS_LIMIT = 4000;
		public const int NUMS_FILTER = 50;
		public const int XBALL_FILTER = 10;

		/// <summary>
		/// Window of most recent draws whose ranks combos_find3 sums, and the row count of the
		/// rank-difference tables.
		/// </summary>
		public const int RANKROWSTOAVG = 80;

		/// <summary>
		/// Row capacities of matches_2 to matches_5. matches_output walks rows up to
		/// MATCHES_3_LIMIT, the largest, and stops as soon as every table has run out.
		/// </summary>
		public const int MATCHES_2_LIMIT = 2500;
		public const int MATCHES_3_LIMIT = 80000;
		public const int MATCHES_4_LIMIT = 2000;
		public const int MATCHES_5_LIMIT = 500;

		/// <summary>
		/// Row capacities for the 5-plus-one-ball and 5-plus-two-balls tables; matches_6 and
		/// matches_7 are sized with the literal 100 and matches_find2 clears them with the same
		/// literal.
		/// </summary>
		public const int MATCHES_6_LIMIT = 100;
		public const int MATCHES_7_LIMIT = 100;

		/// <summary>
		/// Row capacity of best_combos. The rank-window generators make at most 9^5 = 59,049 rows
		/// and the random ones at most 100,000, so both fit.
		/// </summary>
		public const int BEST_COMBOS_LIMIT = 200000;
		public const int COMBOS_LIMIT = 20;
		/// <summary>
		/// Batch size when every five-number set is written to disk: C(50,5) = 2,118,760 sets
		/// become 10 files of 200,000 rows and one of 118,760.
		/// </summary>
		public const int ALL_COMBOS_SIZE = 200000;
		public const int ALL_COMBOS_LIMIT = 50;
		/// <summary>
		/// Row capacity of all_combos_nums. In combos_trim3 it holds the rows kept so far plus the
		/// next file of up to 200,000 rows, so no more than 150,000 kept rows may be present before
		/// a file is appended.
		/// </summary>
		public const int ALL_COMBOS_LIMIT_NUMS = 350000;

		/// <summary>
		/// Milliseconds the UI thread sleeps between message pumps while it polls a running Task.
		/// </summary>
		public const int TASK_SLEEP = 50;
		/// <summary>
		/// Static field initializers run in textual order, so appPath must stay above outputFolder,
		/// which is built from it.
		/// </summary>
		public static string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert American";
		/// <summary>
		/// Root for the all-combinations work; its numbers subfolder holds the generated batch
		/// files and their index file.
		/// </summary>
		public string appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Numbers All";
		public static string outputFolder = appPath + "\\Results Files\\";
		public Form form1;

		/// <summary>
		/// Running rank offset: combos_random_output numbers its rows from combos_total_all + 1,
		/// and combos_random advances it after each batch.
		/// </summary>
		public int combos_total_all;
		/// <summary>
		/// First the number of rows across all batch files, then the number left in all_combos_nums
		/// after combos_trim3; combos_output_all_nums2 writes that many rows.
		/// </summary>
		public int all_combos_total;
		/// <summary>
		/// Next rank to print in a batch file. combos_output_all_nums advances it by each batch
		/// size, so the second file starts at 200,001. Being static, every instance shares it.
		/// </summary>
		private static int all_nums_count;
		/// <summary>
		/// Count of used combos_files entries, which start at index 1.
		/// </summary>
		private int combos_files_total;

		public string inputFolder = appPath + "\\Input Files";
		public string outputFolderGame = outputFolder + "EuroJackpot\\";

		/// <summary>
		/// Factor in probability: each number's score multiplies P to the power of its draw count
		/// by 0.98 to the power of the remaining draws.
		/// </summary>
		public const double P = 0.02;
		/// <summary>
		/// Used-row counts of matches_2 to matches_7, reset to 0 and filled by matches_find2 and
		/// read by the sorts and matches_output.
		/// </summary>
		public int matches_2_draws;

		public int matches_3_draws;

		public int matches_4_draws;

		public int matches_5_draws;

		public int matches_6_draws;

		public int matches_7_draws;

		/// <summary>
		/// Number of live rows in best_combos. Every generator, reader and trim step sets it, and
		/// every match and output step reads it.
		/// </summary>
		public int combos_total;
		/// <summary>
		/// do_combos_2 to do_combos_5 record which generator ran, so combos_output can pick its
		/// file name and header; combos_output clears all four.
		/// </summary>
		public bool do_combos_2;

		public bool do_combos_3;

		public bool do_combos_4;

		public bool do_combos_5;

		/// <summary>
		/// Read only by combos_find4, where it silences the count message. Once combos_all_mod or
		/// combos_random sets it, it stays set for the life of the instance.
		/// </summary>
		public bool do_combos_6;

		/// <summary>
		/// Trim level passed to the trim calls; -1 means the user cancelled the trim dialog, and
		/// combos_trim then does nothing.
		/// </summary>
		public int combos_condition_output;

		/// <summary>
		/// Filled by combos_all_input: the match level lies between 1 and 3 whenever combos_all_OK
		/// is true. The limit and sort-size inputs are only reset to -1 there.
		/// </summary>
		public int combos_all_matches_input;
		public int combos_all_limit_input;
		public int combos_all_sortsize_input;
		public bool combos_all_OK;

		/// <summary>
		/// Filled by random_analyze_input: the match level is 1 to 3, or -1 when the Match box was
		/// left blank, and the sort size is 1000 to 100000.
		/// </summary>
		public int combos_matches_input;
		public int combos_sortsize_input;
		public bool combos_OK;
		/// <summary>
		/// Whether combos_2 to combos_5 go on to score the rows; only cleared when the user
		/// declines after cancelling the trim.
		/// </summary>
		public bool combos_find_matches;
		/// <summary>
		/// Non-numeric lines from the first 20 lines of a file read by combos_readnums_mod, which
		/// combos_output_mod writes back unchanged above the rows.
		/// </summary>
		public string combos_headers;


		/// <summary>
		/// Row capacity of nums_rng, and the run size after which random_generator_output appends
		/// its summary.
		/// </summary>
		public const int RNG_LIMIT = 1000000;
		/// <summary>
		/// Tallies from random_generator. Numbers up to 25 and numbers above 25 are counted, and
		/// each count is also split by whether the number came in the first or second half of the
		/// generated stream.
		/// </summary>
		public int rng_less_than_half;
		public int rng_greater_than_half;
		public int rng_bottom_half_LT;
		public int rng_top_half_LT;
		public int rng_bottom_half_GT;
		public int rng_top_half_GT;
		/// <summary>
		/// Expected count per number, rng_count / NUMLIMIT with integer division.
		/// </summary>
		public int rng_avg;
		public int rng_count;

		/// <summary>
		/// Number of draws loaded. Rows 1..draws of nums, xball, xball2 and drawdate are valid and
		/// follow file order.
		/// </summary>
		public int draws;
		/// <summary>
		/// analysisnumsrank avg sets it to draws when it records combosrankavg; combos_find2 and
		/// combos_find5 pass it to sort.
		/// </summary>
		public static int combos_drawstosort;
		/// <summary>
		/// False once readnums finds no source file or an out-of-range value; update refuses manual
		/// entry while it is false.
		/// </summary>
		public bool inputfilefound;

		public string input_file = "eurojackpotnumbers.txt";
		public string files_prefix = "\\EJ_";

		public string combosAllZip = "CombosAll-Amer.zip";
		public string remoteSite = "http://numbers.example/numbers/";


		/// <summary>
		/// Columns 1..2 hold the shared numbers, 3 the total and 4 the flag that stops further
		/// counting. matches_3 to matches_5 follow the same pattern, each with one more number
		/// column.
		/// </summary>
		public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 4 + 1];
		public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 5 + 1];
		public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 6 + 1];
		public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 7 + 1];
		/// <summary>
		/// Columns 1..5 hold the numbers, 6 the matched extra ball, 7 the total and 8 the flag.
		/// matches_7 has a second ball in column 7, the total in 8 and the flag in 9.
		/// </summary>
		public int[,] matches_6 = new int[100 + 1, 8 + 1];
		public int[,] matches_7 = new int[100 + 1, 9 + 1];
		/// <summary>
		/// Columns 1..5 hold a candidate set, column 6 its highest match level against the history
		/// and column 7 how many draws reached that level.
		/// </summary>
		public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 7 + 1];

		/// <summary>
		/// Buffer for one batch of enumerated sets, written to disk and reused each time it fills.
		/// </summary>
		public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 5 + 1];
		/// <summary>
		/// Sets read back from the batch files. combos_output_all_nums2 prints columns 6 and 7 as
		/// match level and count.
		/// </summary>
		public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS + 1, 7 + 1];
		/// <summary>
		/// Batch file names from index 1; a full enumeration uses 11 of the 230 slots.
		/// </summary>
		public string[] combos_files = new string[230];
		/// <summary>
		/// Random sets from random_generator, one set of five distinct numbers per row.
		/// </summary>
		public int[,] nums_rng = new int[RNG_LIMIT + 1, 5 + 1];
		public int[] rng_range = new int[7 + 1];
		/// <summary>
		/// Per-draw summary text from check_matches_history. Index 1 is never set, because draw 1
		/// has nothing before it.
		/// </summary>
		public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];
		public string[] drawdate = new string[DRAWS_LIMIT + 1];
		/// <summary>
		/// Main numbers per draw, columns 1..5 in file order.
		/// </summary>
		public int[,] nums = new int[DRAWS_LIMIT + 1, 5 + 1];
		/// <summary>
		/// The two extra balls per draw, both range-checked to 1..10 by readnums.
		/// </summary>
		public int[] xball = new int[DRAWS_LIMIT + 1];
		public int[] xball2 = new int[DRAWS_LIMIT + 1];
		/// <summary>
		/// Scratch counts indexed by number value, rebuilt by each sort or rank pass.
		/// </summary>
		public int[] numstotal = new int[NUMLIMIT + 1];
		public int[] xballtotal = new int[XLIMIT + 1];
		/// <summary>
		/// After sort, column 1 holds the number and column 2 its count, with rows ascending by
		/// count, so row 1 is the least drawn number. sortxball has the same layout for the balls.
		/// </summary>
		public int[,] sortnums = new int[NUMLIMIT + 1, 2 + 1];
		public int[,] sortxball = new int[XLIMIT + 1, 2 + 1];
		/// <summary>
		/// Points per number. In each rolling pass of analysisnums a number gains one point when it
		/// ranks among the 5, 10 or 20 least drawn; bestpicks_output then reorders these rows by
		/// points, highest first.
		/// </summary>
		public int[,] bestpicksnums5 = new int[NUMLIMIT + 1, 2 + 1];
		public int[,] bestpicksnums10 = new int[NUMLIMIT + 1, 2 + 1];

		public int[,] bestpicksnums20 = new int[NUMLIMIT + 1, 2 + 1];
		public int[,] bestpicksxball5 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksxball10 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksxball15 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksnumslast75 = new int[NUMLIMIT + 1, 2 + 1];
		/// <summary>
		/// For each draw from 2 on, the positions of its five numbers in the least-drawn order of
		/// all earlier draws, sorted ascending within the row.
		/// </summary>
		public int[,] numsrank = new int[DRAWS_LIMIT + 1, 5 + 1];
		/// <summary>
		/// Per-position rank sums and their integer averages, reused by analysisnumsrankavg and
		/// combos_find3.
		/// </summary>
		public int[] numsranktot = new int[5 + 1];
		public int[] numsrankavg = new int[5 + 1];
		/// <summary>
		/// Average ranks over the last 80 draws, copied by analysisnumsrankavg and used by
		/// combos_find2 and combos_find5 as the centres of their rank windows.
		/// </summary>
		public int[] combosrankavg = new int[5 + 1];
		/// <summary>
		/// Two signed tables printed by lastrankrowdiff_output, RANKROWSTOAVG rows by five
		/// positions.
		/// </summary>
		private int[,] lastrankrowdiff = new int[RANKROWSTOAVG + 1, 5 + 1];
		private int[,] lastrankrowdifftot = new int[RANKROWSTOAVG + 1, 5 + 1];
		private BackgroundWorker backgroundWorker1;
		/// <summary>
		/// Progress dialog shown while the batch files are generated; only
		/// InitializeBackgroundWorker and the ProgressChanged handler touch it.
		/// </summary>
		private Dialog4_progress d1;


		/// <summary>
		/// Keeps the owning form for the Refresh calls, and loads the history at once, so every
		/// later analysis finds either filled arrays or inputfilefound set to false.
		/// </summary>
		public EuroJackpot(Form form_1)
		{
			form1 = form_1;
			readnums();
		}

		/// <summary>
		/// Shows the free physical memory reported by the performance counter next to the total
		/// virtual memory from ComputerInfo. The byte count is divided by 1048576 (1024 × 1024) to
		/// get megabytes.
		/// </summary>
		private void displayMemory()
		{
			// The third argument opens the counter read-only.
			ramCounter = new PerformanceCounter("Memory", "Available MBytes", true);
			string availmem = Convert.ToInt32(ramCounter.NextValue()) + " Mb";
			Microsoft.VisualBasic.Devices.ComputerInfo CI = new Microsoft.VisualBasic.Devices.ComputerInfo();

			string virtualmem = (ulong.Parse(CI.TotalVirtualMemory.ToString()) / 1048576).ToString() + " MB";
			MessageBox.Show("This application can take 70 Mb of memory. You have currently available " + availmem + " of memory out of " + virtualmem + " total virtual memory available for this 32 bit application." + "\r\n\r\n" + "If you get an out of memory error it means you don't have enough available memory to run this program. Try running this application with all other applications closed. " + "Or if it is running way too slow close all other applications so this application will run from physical memory instead of virtual memory.");
		}

		/// <summary>
		/// Shows a progress dialog, runs combos_find_all_nums on a BackgroundWorker and does not
		/// return until the worker has finished, closing the dialog at the end. Callers such as
		/// combos_all_mod rely on that blocking, because they read all_combos_total and
		/// combos_files right after.
		/// </summary>
		private void InitializeBackgroundWorker()
		{
			backgroundWorker1 = new BackgroundWorker();

			IList<BackgroundWorker> workersWithData = new List<BackgroundWorker>();
			d1 = new Dialog4_progress();
			d1.pBar1.Minimum = 0;
			// Eleven steps, one for each batch that combos_find_all_nums reports: ten full batches
			// of 200,000 and the final 118,760.
			d1.pBar1.Maximum = 11;
			d1.pBar1.Value = 0;
			d1.pBar1.Step = 1;


			d1.Show();



			backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
			backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);

			backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);

			// Must be true before RunWorkerAsync, or ReportProgress throws
			// InvalidOperationException.
			backgroundWorker1.WorkerReportsProgress = true;
			backgroundWorker1.WorkerSupportsCancellation = true;


			workersWithData.Add(backgroundWorker1);
			// Started from the UI thread, the worker raises ProgressChanged and RunWorkerCompleted
			// on the UI thread. Those handlers only run when the message loop is pumped, which
			// CheckAllThreadsHaveFinishedWorking does while it waits.
			backgroundWorker1.RunWorkerAsync();
			CheckAllThreadsHaveFinishedWorking(workersWithData);

			d1.Close();
		}

		/// <summary>
		/// Blocks the caller until no worker in the list is busy. Each round checks IsBusy, pumps
		/// pending messages with DoEvents so the progress dialog can repaint and the worker's
		/// events can run, and sleeps one second. The list is emptied afterwards.
		/// </summary>
		private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
		{
			bool allFinishedWorking = false;
			while (!allFinishedWorking)
			{
				allFinishedWorking = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;

				Application.DoEvents();

				Thread.Sleep(1000);
			}
			m_WorkersWithData.Clear();
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException if the worker is still busy.
		/// </summary>
		private void startAsyncButton_Click(object sender, EventArgs e)
		{
			this.backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// CancelAsync only sets CancellationPending, and it throws unless
		/// WorkerSupportsCancellation is true, which InitializeBackgroundWorker sets.
		/// </summary>
		private void cancelAsyncButton_Click(object sender, EventArgs e)
		{
			this.backgroundWorker1.CancelAsync();
		}

		/// <summary>
		/// BackgroundWorker catches any exception thrown in DoWork and hands it over as e.Error, so
		/// a failure during generation ends up in this message box rather than crashing the worker
		/// thread.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if ((e.Error != null))
			{
				MessageBox.Show(e.Error.Message);
			}
			else if (e.Cancelled)
			{
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. The sender is the worker, and it is passed on so the
		/// enumeration can report progress.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker work = sender as BackgroundWorker;
			combos_find_all_nums(work, e);

		}

		/// <summary>
		/// Each report advances the bar one step; the percentage value is not used.
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			d1.pBar1.PerformStep();
		}


		/// <summary>
		/// Downloads a one-line version file into a Documents subfolder and compares the number in
		/// it with VERSION, offering to open the web site in the default browser when it is higher.
		/// </summary>
		public void check_for_updates()
		{
			string docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			docPath = docPath + "\\Lottery Analyzer Expert CS";
			Directory.CreateDirectory(docPath);
			docPath = docPath + "\\LAECS_version.txt";

			string msg = "Please give this a little while to complete.";
			MessageBox.Show(msg);


			string address = "http://updates.example/LAECS_version.txt";
			string localDestination = docPath;

			try
			{
				WebClient webClient = new WebClient();
				// Any exception during the download, of whatever type, ends the check with a
				// message.
				webClient.DownloadFile(address, localDestination);
			}
			catch (Exception)
            {
                MessageBox.Show("The version check cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@updates.example.");
                return;
            }


			// Only the first line is read; an empty file gives null.
			StreamReader srread = new StreamReader(docPath);
			msg = srread.ReadLine();
			srread.Close();

			// The text is accepted only when it is 1 to 5 characters long; null, empty and longer
			// text each end the check with the same message.
			if (msg == null)
			{
				MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@updates.example.");
				return;
			}
			else if (msg.Length > 5 || msg == "")
			{
				MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@updates.example.");
				return;

			}
			else
			{
				// InvariantCulture makes '.' the decimal separator on every regional setting, so
				// "1.1" always parses as 1.1.
				double latest_version = Convert.ToDouble(msg, System.Globalization.CultureInfo.InvariantCulture);

				if (latest_version == 0.0)
				{

					MessageBox.Show("New version check not complete. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@updates.example.");
					return;
				}

				if (latest_version > VERSION)
				{
					DialogResult result = MessageBox.Show("A new version is available. Would you like to visit the website?", "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (result == DialogResult.Yes)
					{
						Process.Start("http://updates.example");
					}
				}
				else
				{
					msg = "You have the latest version.";
					MessageBox.Show(msg);
				}
			}
		}

		/// <summary>
		/// Explains the precomputed combination files, offers to download and extract them, then
		/// loops over a file dialog: each chosen EJ file is re-scored against the history,
		/// re-sorted by numbers, or just opened.
		/// </summary>
		public void combos_all()
		{
			string outputPath, type, results_file;
			string msg = "These combinations were generated from the the total possible for the \r\n5 pick numbers for the EuroJackpot game.\r\n\r\n";
			msg += "They were filtered by match number to get these results:\r\n\r\n";
			msg += "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n";
			msg += "The match number is to reduce the total set of numbers to a\r\nmanageable and desirable number of sets of numbers.\r\n\r\n";
			msg += "The sorted by matches on the right are each set of numbers showing\r\nmatches against the numbers history.\r\n\r\n";
			msg += "A lower number there means a possibly better chance of those\r\nnumbers being good to use.\r\n\r\n";
			msg += "Use your File Manager and navigate to the folder\r\n\"Lottery Analyzer Expert International/CombosAll\"\r\nto find those numbers";
			MessageBox.Show(msg);

			getZipFile();
			string path = inputFolder + "\\CombosAll";
			OpenFileDialog ofd1 = new OpenFileDialog();
			ofd1.InitialDirectory = path;
			ofd1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
			ofd1.FilterIndex = 2;
			ofd1.RestoreDirectory = true;


			bool loop = true;
			while (loop)
			{
				if (ofd1.ShowDialog() == DialogResult.OK)
				{
					string filename = Path.GetFileName(ofd1.FileName);
					string filepath = Path.GetDirectoryName(ofd1.FileName);
					filepath = filepath + "\\" + filename;

					// Only names beginning with EJ are processed; any other name sends the user
					// straight back to the file dialog without the "open another" question.
					if (filename[0] != 'E' || filename[1] != 'J')
					{
						MessageBox.Show("Please make sure you are choosing files that begin with 'EJ...'");
						continue;
					}
					DialogResult result = MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\nPress NO to just view the file.", "Choose your operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (result == DialogResult.Yes)
					{
						DialogResult result2 = MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\nThis will give you current matches against\r\nthe current history of drawn numbers.\r\n\r\nPress NO to sort an existing file by numbers.\r\n\r\nThis will just sort by numbers without\r\nupdating the matches.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						if (result2 == DialogResult.Yes)
						{
							MessageBox.Show("For large files this could take a minute or two.");
							combos_sort_by_matches(filepath);
						}
						else
						{
							MessageBox.Show("For large files this could take a minute or two.");
							combos_sort_by_numbers(filepath);
						}
					}
					else
					{
						Process.Start("Notepad.exe", filepath);
					}
				}
				else
				{
					break;
				}

				DialogResult result_another = MessageBox.Show("Would you like to open another EuroJackpot file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result_another != DialogResult.Yes)
				{
					loop = false;
				}

			}
		}

		/// <summary>
		/// Asks first; on Yes it makes sure the CombosAll folder exists, downloads the archive on a
		/// task and extracts it.
		/// </summary>
		public void getZipFile()
		{
			string msg = "Would you like to download and unzip the files\r\ncontaining all the combinations?\r\n\r\nThis must be done at least once for this option.\r\n\r\nIt will take a short while.";
			DialogResult result = MessageBox.Show(msg, "Download and unzip files?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				string path = inputFolder + "\\CombosAll";
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				// Wait blocks the UI thread until downloadFile returns, including the message box
				// it shows.
				Task.Factory.StartNew(() => downloadFile(combosAllZip, path)).Wait();
				CombosAll_unzip(path);

			}

		}

		/// <summary>
		/// Extracts the archive into path by running 7za.exe from the application folder, hidden,
		/// and waits for the process to exit.
		/// </summary>
		public void CombosAll_unzip(string path)
		{
			string zipPath = path + "\\" + combosAllZip;
			string sargs = path;
			if (!Directory.Exists(sargs))
			{
				Directory.CreateDirectory(sargs);
			}

			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = Application.StartupPath + @"\7za.exe";
			string quote = "\"";
			// The -o switch and folder are quoted as one argument, so a folder with spaces stays
			// whole; x extracts, -y answers yes to any overwrite prompt.
			string outDir = quote + "-o" + sargs + quote;
			startInfo.Arguments = "x -y " + quote + zipPath + quote + " " + outDir;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			Process process = new Process() {StartInfo = startInfo};

			process.Start();
			process.WaitForExit();

			Thread.Sleep(1000);
		}

		/// <summary>
		/// Shows the latest loaded draw, with its index, date, five numbers and both extra balls,
		/// when the input file loaded.
		/// </summary>
		public void dates()
		{
			if (inputfilefound)
			{

				Dialog14_dates drawdates = new Dialog14_dates();
				drawdates.label1.Text = "EuroJackpot";
				drawdates.textBox1.Text = draws.ToString();
				drawdates.textBox2.Text = drawdate[draws];
				string line = nums[draws, 1] + "  " + nums[draws, 2] + "  " + nums[draws, 3] + "  " + nums[draws, 4] + "  " + nums[draws, 5] + "        " + xball[draws] + "      " + xball2[draws];
				drawdates.textBox167.Text = line;
				if (drawdates.ShowDialog() == DialogResult.OK)
				{
					drawdates.Close();
				}
			}
		}


		public void open_input_file()
		{
			string eu = inputFolder + "\\" + input_file;
			Process.Start("Notepad.exe", eu);
		}

		/// <summary>
		/// Makes sure the working and results folders exist and copies the bundled input file into
		/// the working folder when it is missing or empty. It then parses every draw into the
		/// arrays, range-checks them and finally writes numberstest.txt through printnums.
		/// </summary>
		public void readnums()
		{
			inputfilefound = true;
			string fpath = inputFolder;
			string source = Application.StartupPath + "\\" + input_file;
			if (!Directory.Exists(fpath))
			{
				Directory.CreateDirectory(fpath);
			}
			if (!Directory.Exists(outputFolderGame))
			{
				Directory.CreateDirectory(outputFolderGame);
			}
			fpath = fpath + "\\" + input_file;

			// copyFile sets inputfilefound to false when the bundled source is missing as well.
			if (!File.Exists(fpath))
			{
				copyFile(source, fpath);

			}
			else
			{
				FileInfo f = new FileInfo(fpath);
				long s1 = f.Length;
				if (s1 == 0)
				{
					MessageBox.Show("The EuroJackpot input file in the working folder" + "\r\n\r\n" + "'Documents\\Lottery Analyzer Expert CS European'" + "is reading empty." + "\r\n\r\n" + "Now copying the initial input file from the application path.");
					copyFile(source, fpath);

				}
			}
			if (inputfilefound)
			{
				// Create an instance of StreamReader to read from a file.
				// The using statement also closes the StreamReader.
				string s;
				// The size does not matter, because each Split returns a new array that replaces
				// this one.
				string[] substring = new string[COMBOS_LIMIT + 1];
				char[] splitter = {' ' };
				using (StreamReader sr = new StreamReader(fpath))
				{
					// draws counts from 1 and goes up after each stored row, so after the loop it
					// is one past the last row until the decrement below.
					draws = 1;
					while ((s = sr.ReadLine()) != null)
					{
						// Splitting on single spaces gives empty tokens for runs of spaces. The
						// loop packs the non-empty tokens to the front, so "7  <date>   3  14"
						// yields "7", "<date>", "3", "14" in slots 0 to 3; slots past the packed
						// count keep their old values.
						substring = s.Split(splitter);
						int b = -1;
						for (int i = 0; i < substring.Length; i++)
						{
							if (substring[i] != "")
							{
								b++;
								substring[b] = substring[i];
							}
						}
						// Skips blank lines, lines made only of spaces and the header line whose
						// first token is Draw. Kept lines are read as token 0 the draw index
						// (ignored), 1 the date, 2 to 6 the main numbers and 7 and 8 the extra
						// balls; "12 <date> 3 14 22 37 49 2 9" stores (3,14,22,37,49) with balls 2
						// and 9.
						if (s != "" && substring[0] != "" && substring[0] != "Draw")
						{
							drawdate[draws] = substring[1];
							int k = 2;
							for (int j = 1; j <= 5; j++)
							{
								nums[draws, j] = Convert.ToInt32(substring[k]);
								k++;
							}
							xball[draws] = Convert.ToInt32(substring[7]);
							xball2[draws] = Convert.ToInt32(substring[8]);
							draws++;
						}
					}
					draws -= 1;
					// Every loaded draw is range-checked so that later code can index count arrays
					// by number and ball value.
					fpath = outputFolderGame + "numbersrangetest.txt";
					StreamWriter sw = new StreamWriter(fpath);
					for (int i = 1; i <= draws; i++)
					{
						bool el = false;
						s = drawdate[i];
						string s2 = drawdate[i];
						for (int k = 1; k <= 5; k++)
						{
							if (nums[i, k] < 1 || nums[i, k] > NUMLIMIT)
							{
								el = true;
							}
							if (nums[i, k] < 10)
							{
								s += " ";
							}
							s += "  " + nums[i, k].ToString();
						}
						if (xball[i] < 10)
						{
							s += " ";
						}
						s += "  " + xball[i].ToString();
						// Balls must be 1 to 10, the size of xballtotal and sortxball in sort.
						if (xball[i] < 1 || xball[i] > 10 || xball2[i] < 1 || xball2[i] > 10)
						{
							el = true;
						}
						// Writes the first bad draw to numbersrangetest.txt, sets inputfilefound
						// to false and returns before printnums; draws still counts every parsed
						// row.
						if (el)
						{
							sw.WriteLine(s);
							inputfilefound = false;
							s = "Input file for EuroJackpot has out of range numbers" + "\r\n" + "for date " + s2;
							MessageBox.Show(s);
							sw.Close();
							return;
						}
					}
					sw.Close();
				}

			}
			printnums();
		}
		/// <summary>
		/// Writes every loaded draw to numberstest.txt in fixed columns under a header, so the
		/// parsed values can be compared with the input file.
		/// </summary>
		public void printnums()
		{
			string str;
			int i, j;
			string fpath = outputFolderGame + "numberstest.txt";
			StreamWriter sw = new StreamWriter(fpath);
			str = "Draw  Date         1   2   3   4   5  S1  S2" + "\r\n";
			sw.WriteLine(str);

			// Pads the draw index so the date starts in the same column for up to 4 digits: 7 gets
			// two spaces plus three more, while 1234 gets only the two.
			for (i = 1; i <= draws; i++)
			{
				str = i.ToString() + "  ";
				if (i < 10)
				{
					str += " ";
				}
				if (i < 100)
				{
					str += " ";
				}
				if (i < 1000)
				{
					str += " ";
				}

				str += drawdate[i];
				for (j = 1; j <= 5; j++)
				{

					// Each value takes a 4-character field: one leading space when it is below 10,
					// then two spaces and the digits, so 5 becomes "   5" and 37 becomes "  37".
					if (nums[i, j] < 10)
					{
						str += " ";
					}
					str += "  " + nums[i, j].ToString();

				}

				if (xball[i] < 10)
				{
					str += " ";
				}
				str += "  " + xball[i].ToString();

				if (xball2[i] < 10)
				{
					str += " ";
				}
				str += "  " + xball2[i].ToString();

				sw.WriteLine(str);
			}
			sw.Close();
		}

		/// <summary>
		/// Rewrites the whole input file from the arrays, starting with a header that readnums
		/// skips because its first token is Draw.
		/// </summary>
		public void updatenums()
		{
			string str;
			int i, j;

			StreamWriter sw2 = new StreamWriter(inputFolder + "\\eurojackpotnumbers.txt");
			str = "Draw  Date         1   2   3   4   5  EB1  EB2" + "\r\n";
			sw2.WriteLine(str);

			for (i = 1; i <= draws; i++)
			{
				str = i.ToString() + "  ";
				if (i < 10)
				{
					str += " ";
				}
				if (i < 100)
				{
					str += " ";
				}
				if (i < 1000)
				{
					str += " ";
				}

				str += drawdate[i];
				for (j = 1; j <= 5; j++)
				{

					if (nums[i, j] < 10)
					{
						str += " ";
					}
					str += "  " + nums[i, j].ToString();

				}

				// The extra space before each ball only widens the gap; readnums skips any run of
				// spaces, so the file still parses.
				str += " ";
				if (xball[i] < 10)
				{
					str += " ";
				}
				str += "  " + xball[i].ToString();

				str += " ";
				if (xball2[i] < 10)
				{
					str += " ";
				}
				str += "  " + xball2[i].ToString();

				sw2.WriteLine(str);
			}
			sw2.Close();
		}
		/// <summary>
		/// Copies src to dest line by line. When src is missing it sets inputfilefound to false and
		/// shows a message instead.
		/// </summary>
		public void copyFile(string src, string dest)
		{
			if (File.Exists(src) == false)
			{
				inputfilefound = false;
				MessageBox.Show("Input file for Powerball Not Found");
			}
			else
			{
				string str;
				StreamReader sr = new StreamReader(src);
				StreamWriter sw = new StreamWriter(dest);
				while ((str = sr.ReadLine()) != null)
				{
					sw.WriteLine(str);
				}
				sr.Close();
				sw.Close();
			}
		}

		/// <summary>
		/// Fetches remoteSite + inputFile and saves it under path with the same name. Returns true
		/// on success and false, after a message, on a WebException.
		/// </summary>
		public bool downloadFile(string inputFile, string path)
		{
			string remoteUri = remoteSite + inputFile;
			string fileName = path + "\\" + inputFile;
			WebClient myWebClient = new WebClient();
			try
			{
				// DownloadData reads the whole file into memory first, so a failed download never
				// reaches WriteAllBytes and leaves any existing local copy as it was.
				File.WriteAllBytes(fileName, myWebClient.DownloadData(remoteUri));
			}
			catch (WebException)
			{
				MessageBox.Show("The download cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later.");
				return false;
			}

			MessageBox.Show("Download finished.");
			return true;
		}

		/// <summary>
		/// Adds the newest draw to the input file. Yes downloads the whole file and reloads it; No
		/// collects one draw from the dialog, appends it to the file and to the arrays in memory.
		/// </summary>
		public void update()
		{
			string mth, dt, yr, a, b, c, ex, p1, p2, p3, p4, p5;
			Dialog7_ej_update p7 =  new Dialog7_ej_update();
			ex = inputFolder + "\\eurojackpotnumbers.txt";
			string msg = "Select Yes to update the EuroJackpot input file from the web.\r\n\r\nIf so, give it a minute to complete.\r\n\r\nSelect No to update manually.";

			DialogResult result = MessageBox.Show(msg, "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				if (!downloadFile(input_file, inputFolder))
				{
					return;
				}
				FileInfo f = new FileInfo(ex);
				long s1 = f.Length;
				// An empty download is still handed to readnums, which then copies the bundled
				// file over it.
				if (s1 == 0)
				{
					MessageBox.Show("Your file did not download correctly. It is showing empty.");
					readnums();
					return;
				}
				else
				{

					readnums();
					MessageBox.Show("Your file should be updated now.");
					return;
				}

			}

			if (inputfilefound)
			{
				bool loop = true;
				while (loop)
				{


					if (p7.ShowDialog() == DialogResult.OK)
					{


						bool no_errors = true;
						// From the assignments below, listBox13, listBox14 and listBox15 to
						// listBox17 give main numbers 1 to 5, listBox18 the first extra ball and
						// listBox1 the second; so p4 and p5 hold the balls, not main numbers.
						mth = p7.listBox2.Text;
						dt = p7.listBox4.Text;
						yr = p7.listBox6.Text;
						b = p7.listBox13.Text;
						c = p7.listBox14.Text;
						p1 = p7.listBox15.Text;
						p2 = p7.listBox16.Text;
						p3 = p7.listBox17.Text;
						p4 = p7.listBox18.Text;
						p5 = p7.listBox1.Text;
						if (mth == "" || dt == "" || yr == "" || b == "" || c == "" || p1 == "" || p2 == "" || p3 == "" || p4 == "" || p5 == "")
						{
							no_errors = false;
							MessageBox.Show("You must select a month, day, year and numbers");
						}
						else if (no_errors)
						{
							// Opens the input file in append mode so the new draw goes after the
							// existing rows, and keeps the arrays in step by storing it in row
							// draws + 1.
							StreamWriter sw = new StreamWriter(ex, true);
							draws++;
							nums[draws, 1] = Convert.ToInt32(b);
							nums[draws, 2] = Convert.ToInt32(c);
							nums[draws, 3] = Convert.ToInt32(p1);
							nums[draws, 4] = Convert.ToInt32(p2);
							nums[draws, 5] = Convert.ToInt32(p3);
							xball[draws] = Convert.ToInt32(p4);
							xball2[draws] = Convert.ToInt32(p5);

							// The date is stored as month/day/year, taken from the three list
							// boxes.
							a = mth + "/";
							a = a + dt + "/";
							a += yr;
							drawdate[draws] = a;
							a = draws.ToString();
							if (draws < 10)
							{
								a += " ";
							}
							if (draws < 100)
							{
								a += " ";
							}
							if (draws < 1000)
							{
								a += " ";
							}
							a = a + "  " + drawdate[draws];
							for (int i = 1; i <= 5; i++)
							{
								if (nums[draws, i] < 10)
								{
									a += " ";
								}
								a = a + "  " + nums[draws, i].ToString();
							}
							if (xball[draws] < 10)
							{
								a += " ";
							}
							a = a + "   " + xball[draws].ToString();
							if (xball2[draws] < 10)
							{
								a += " ";
							}
							a = a + "   " + xball2[draws].ToString();
							sw.WriteLine(a);
							sw.Close();
							MessageBox.Show("Your EuroJackpot input file should be updated now.");
							loop = false;
						}
					}
					else
					{
						p7.Close();
						loop = false;
					}
				}
			}
			else
			{
				MessageBox.Show("The EuroJackpot input file was not found or there is\r\nsome bad data in it.\r\n\r\nCheck EJ_numbersrangetest.txt");
				return;
			}
		}
		/// <summary>
		/// Finds every set of numbers shared between pairs of draws, then sorts and writes the
		/// tables either by totals or by numbers, opening the report in Notepad.
		/// </summary>
		public void matches()
		{
			string mtm = outputFolderGame + "matchestotals.txt";
			string mnum = outputFolderGame + "matchesnumbers.txt";
			MessageBox.Show("Give this a minute to complete.\r\nIt depends on the processing speed of your computer.");
			matches_find2();
			DialogResult result = MessageBox.Show("Press YES to sort the results by totals.\r\n\r\nPress NO to sort the results by numbers.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				matches_sort_totals();
				matches_output(mtm);

			}
			else
			{
				matches_sort_nums();
				matches_output(mnum);
			}
		}


		/// <summary>
		/// Compares the extra balls of draws i and j. It returns 0 when no ball of i equals a ball
		/// of j, 1 when only xball[i] hits, 2 when only xball2[i] hits, and 3 when both hit as a
		/// pair in either order, so (3,5) against (5,3) gives 3. It returns -1 only when both of
		/// draw i's balls hit without forming a pair, which requires draw i to hold the same value
		/// twice; matches_find2 records no five-number row in that case.
		/// </summary>
		public int check_xballs(int i, int j)
		{
			int status = -1;
			if ((xball[i] != xball[j]) && (xball[i] != xball2[j]) && (xball2[i] != xball[j]) && xball2[i] != xball2[j])
			{
				status = 0;
			}
			else if ((xball[i] == xball[j] || xball[i] == xball2[j]) && (xball2[i] != xball[j] && xball2[i] != xball2[j]))
			{
				status = 1; //one euro ball exact matched
			}
			else if ((xball[i] != xball[j] && xball[i] != xball2[j]) && (xball2[i] == xball[j] || xball2[i] == xball2[j]))
			{
				status = 2; //one euro ball exact matched
			}
			else if ((xball[i] == xball[j] && xball2[i] == xball2[j]) || (xball[i] == xball2[j] && xball2[i] == xball[j]))
			{
				status = 3; //both euro balls match
			}
			return status;
		}


		/// <summary>
		/// Compares every pair of draws i &lt; j and records each shared set of 2 to 5 main numbers
		/// (with matched extra balls for the 6 and 7 tables) in matches_2 to matches_7, adding to a
		/// set's total each time it recurs. The tables and their counts are cleared first, and a
		/// summary of the counts is shown at the end.
		/// </summary>
		public void matches_find2()
		{
			int i, j, k, l, m, n;
			int[] matches = new int[6];
			bool already_found = false;

			for (i = 1; i <= MATCHES_2_LIMIT; i++)
			{
				for (j = 1; j <= 4; j++)
				{
					matches_2[i, j] = 0;
				}
			}
			for (i = 1; i <= MATCHES_3_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					matches_3[i, j] = 0;
				}
			}
			for (i = 1; i <= MATCHES_4_LIMIT; i++)
			{
				for (j = 1; j <= 6; j++)
				{
					matches_4[i, j] = 0;
				}
			}
			for (i = 1; i <= MATCHES_5_LIMIT; i++)
			{
				for (j = 1; j <= 7; j++)
				{
					matches_5[i, j] = 0;
				}
			}
			for (i = 1; i <= 100; i++)
			{
				for (j = 1; j <= 8; j++)
				{
					matches_6[i, j] = 0;
				}
			}
			for (i = 1; i <= 100; i++)
			{
				for (j = 1; j <= 9; j++)
				{
					matches_7[i, j] = 0;
				}
			}

			matches_2_draws = 0;
			matches_3_draws = 0;
			matches_4_draws = 0;
			matches_5_draws = 0;
			matches_6_draws = 0;
			matches_7_draws = 0;

			// For draw i, the inner loop covers only later draws, so each pair is compared once.
			for (i = 1; i <= draws; i++)
			{

				already_found = false;
				for (j = i + 1; j <= draws; j++)
				{
					int xballstatus = -1;

					if (j == draws)
					{
						already_found = true;
					}

					for (k = 1; k <= 5; k++)
					{
						matches[k] = 0;
					}

					n = 0;
					m = 0;
					for (k = 1; k <= 5; k++)
					{
						for (l = 1; l <= 5; l++)
						{
							// Counts equal pairs across the two rows. A draw's five numbers
							// differ, so n is the size of the shared set, and matches[1..n] holds
							// the shared numbers in draw i's order; (3,14,22,37,49) against
							// (3,9,22,40,45) gives n = 2 and matches 3, 22.
							if (nums[i, k] == nums[j, l])
							{
								m += 1;
								n++;
								matches[m] = nums[i, k];
							}
						}
					}

					xballstatus = check_xballs(i, j);

					// Two to four shared numbers go to matches_2 to matches_4 with status -1, so
					// extra balls are ignored there. Five are split by ball status: no ball to
					// table 5, one ball counted as 6 matches, both as 7. The last three arguments
					// name the table's last number column, its total column and its flag column.
					if (n == 2)
					{
						matches_2_draws = matches_find2_matches_count(n, -1, xball[i], xball2[i], matches, matches_2_draws, matches_2, 2, 3, 4);
					}
					else if (n == 3)
					{
						matches_3_draws = matches_find2_matches_count(n, -1, xball[i], xball2[i], matches, matches_3_draws, matches_3, 3, 4, 5);
					}
					else if (n == 4)
					{
						matches_4_draws = matches_find2_matches_count(n, -1, xball[i], xball2[i], matches, matches_4_draws, matches_4, 4, 5, 6);

					}
					else if (n == 5 && xballstatus == 0)
					{
						matches_5_draws = matches_find2_matches_count(n, xballstatus, xball[i], xball2[i], matches, matches_5_draws, matches_5, 5, 6, 7);

					}
					else if (n == 5 && xballstatus == 1)
					{
						n = 6;
						matches_6_draws = matches_find2_matches_count(n, xballstatus, xball[i], xball2[i], matches, matches_6_draws, matches_6, 5, 7, 8);
					}
					else if (n == 5 && xballstatus == 2)
					{
						n = 6;
						matches_6_draws = matches_find2_matches_count(n, xballstatus, xball[i], xball2[i], matches, matches_6_draws, matches_6, 5, 7, 8);
					}
					else if (n == 5 && xballstatus == 3)
					{
						n = 7;
						matches_7_draws = matches_find2_matches_count(n, xballstatus, xball[i], xball2[i], matches, matches_7_draws, matches_7, 5, 8, 9);
					}

					// After the pair with the last draw, every row recorded so far is flagged.
					// From the next outer draw on, matches_find2_matches_count no longer adds to
					// those rows, so a row's total counts only the pairs found during the outer
					// pass that first added it.
					if (already_found)
					{
						for (k = 1; k <= matches_2_draws; k++)
						{
							matches_2[k, 4] = 1;
						}
						for (k = 1; k <= matches_3_draws; k++)
						{
							matches_3[k, 5] = 1;
						}
						for (k = 1; k <= matches_4_draws; k++)
						{
							matches_4[k, 6] = 1;
						}
						for (k = 1; k <= matches_5_draws; k++)
						{
							matches_5[k, 7] = 1;
						}
						for (k = 1; k <= matches_6_draws; k++)
						{
							matches_6[k, 8] = 1;
						}
						for (k = 1; k <= matches_7_draws; k++)
						{
							matches_7[k, 9] = 1;
						}
					}
				}
			}
			MessageBox.Show("Matches 2 = " + matches_2_draws + "\r\n\r\nMatches 3 = " + matches_3_draws + "\r\n\r\nMatches 4 = " + matches_4_draws + "\r\n\r\nMatches 5 = " + matches_5_draws + "\r\n\r\nMatches 6 = " + matches_6_draws + "\r\n\r\nMatches 7 = " + matches_7_draws);
		}


		/// <summary>
		/// Looks for a row already holding the same shared set, and for the 6 and 7 tables the same
		/// balls; it adds one to that row's total unless the row is flagged, and otherwise appends
		/// a new row with total 1. It returns the possibly grown row count.
		/// </summary>
		public int matches_find2_matches_count(int matches_count, int xball_status, int xball_j, int xball2_j, int[] matches, int matches_draws, int[ , ] matches_array, int columns, int totals, int already_totaled)
		{
			int i, j, k, l, m, xb, yb, already_found;
			already_found = 1;
			xb = 0;
			yb = 0;
			// yb counts equal pairs between a row's first columns values and matches, so it equals
			// matches_count exactly when the sets are the same, whatever their order. With an
			// empty table yb stays 0, so the first set is always appended.
			for (m = 1; m <= matches_draws; m++)
			{

				yb = 0;
				for (i = 1; i <= columns; i++)
				{

					for (j = 1; j <= columns; j++)
					{

						if (matches_array[m, i] == matches[j])
						{
							yb += 1;
						}
					}
				}

				// For one matched ball a row gets +1 when the ball equals either of the two
				// columns after the numbers; for both balls it gets +2 only when they equal those
				// columns in order. This lifts yb from 5 to 6 or 7 only for rows whose numbers
				// already match in full.
				if (xball_status == 1)
				{
					if (xball_j == matches_array[m, columns + 1] && yb == 5)
					{
						yb += 1;
					}
					else if (xball_j == matches_array[m, columns + 2] && yb == 5)
					{
						yb += 1;
					}
				}
				else if (xball_status == 2)
				{
					if (xball2_j == matches_array[m, columns + 1] && yb == 5)
					{
						yb += 1;
					}
					else if (xball2_j == matches_array[m, columns + 2] && yb == 5)
					{
						yb += 1;
					}
				}
				else if (xball_status == 3)
				{
					if (xball_j == matches_array[m, columns + 1] && xball2_j == matches_array[m, columns + 2] && yb == 5)
					{
						yb += 2;
					}
				}

				if (yb == matches_count)
				{
					already_found = m;
					break;
				}
			}
			// After a break yb belongs to the matching row; when the loop runs out, yb belongs to
			// the last row examined and cannot equal matches_count, or the loop would have broken
			// there.
			if (yb == matches_count)
			{
				if (matches_array[already_found, already_totaled] == 0)
				{
					matches_array[already_found, totals]++;
				}
			}
			else
			{
				// A new row stores the set, then for the 6 table the ball that matched (xball for
				// status 1, xball2 for status 2), and for the 7 table both balls.
				matches_draws++;
				for (j = 1; j <= columns; j++)
				{
					matches_array[matches_draws, j] = matches[j];
				}

				if (xball_status == 1)
				{
					matches_array[matches_draws, columns + 1] = xball_j;
				}
				else if (xball_status == 2)
				{
					matches_array[matches_draws, columns + 1] = xball2_j;
				}
				if (xball_status == 3)
				{
					matches_array[matches_draws, columns + 1] = xball_j;
					matches_array[matches_draws, columns + 2] = xball2_j;
				}

				// Rows were zeroed by matches_find2, so a new row starts at total 1.
				matches_array[matches_draws, totals]++;
			}
			return matches_draws;
		}

		/// <summary>
		/// Orders each table by total, highest first, then by the number columns among rows with
		/// equal totals. For tables 6 and 7 the column counts include the ball columns, so those
		/// rows are ordered by ball as well.
		/// </summary>
		public void matches_sort_totals()
		{
			matches_sort_totals_matches(matches_2_draws, matches_2, 3);
			matches_sort_totals_matches(matches_3_draws, matches_3, 4);
			matches_sort_totals_matches(matches_4_draws, matches_4, 5);
			matches_sort_totals_matches(matches_5_draws, matches_5, 6);

			matches_sort_totals_matches(matches_6_draws, matches_6, 7);
			matches_sort_totals_matches(matches_7_draws, matches_7, 8);
			matches_sort_totals_columns(matches_2_draws, matches_2, 2, 3);

			matches_sort_totals_columns(matches_3_draws, matches_3, 3, 4);
			matches_sort_totals_columns(matches_4_draws, matches_4, 4, 5);
			matches_sort_totals_columns(matches_5_draws, matches_5, 5, 6);

			matches_sort_totals_columns(matches_6_draws, matches_6, 6, 7);
			matches_sort_totals_columns(matches_7_draws, matches_7, 7, 8);
		}

		/// <summary>
		/// Exchange sort: each row is compared with every later row and swapped whenever the later
		/// total is larger, which leaves the totals descending. Columns up to the total move
		/// together; the flag column past it stays where it is.
		/// </summary>
		public void matches_sort_totals_matches(int matches_draws, int[ , ] matches_array, int totals)
		{
			int i, j;

			int[] t = new int[NUMSSORTRANGE + 1];
			for (i = 1; i <= matches_draws; i++)
			{
				for (j = i + 1; j <= matches_draws; j++)
				{
					if (matches_array[i, totals] < matches_array[j, totals])
					{
						for (int k = 1; k <= totals; k++)
						{
							t[k] = matches_array[i, k];
							matches_array[i, k] = matches_array[j, k];
							matches_array[j, k] = t[k];
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs one exchange-sort pass per number column. In the pass for column i, two rows are
		/// swapped only when they agree on every earlier column and on the total, and the earlier
		/// row's column i is larger.
		/// </summary>
		public void matches_sort_totals_columns(int matches_draws, int[ , ] matches_array, int columns, int totals)
		{

			int[] t = new int[NUMSSORTRANGE + 1];
			{
				int i, j, k;
				for (i = 1; i <= columns; i++)
				{
					for (j = 1; j <= matches_draws; j++)
					{
						for (k = j + 1; k <= matches_draws; k++)
						{

							int l;
							bool isEqual = true;
							// Rows (22, 40) and (5, 30) with equal totals are ordered by their
							// first number in the first pass; the second pass then only reorders
							// rows that share the first number.
							for (l = 2; l <= i; l++)
							{
								if (matches_array[j, l - 1] != matches_array[k, l - 1])
								{
									isEqual = false;

								}
							}
							if (matches_array[j, totals] != matches_array[k, totals])
							{
								isEqual = false;

							}

							if (isEqual && matches_array[j, i] > matches_array[k, i])
							{
								for (l = 1; l <= totals; l++)
								{
									t[l] = matches_array[j, l];
									matches_array[j, l] = matches_array[k, l];
									matches_array[k, l] = t[l];
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Orders each table by its number columns alone, ignoring totals; tables 6 and 7 include
		/// their ball columns.
		/// </summary>
		public void matches_sort_nums()
		{
			matches_sort_nums_columns(matches_2_draws, matches_2, 2, 3);
			matches_sort_nums_columns(matches_3_draws, matches_3, 3, 4);
			matches_sort_nums_columns(matches_4_draws, matches_4, 4, 5);
			matches_sort_nums_columns(matches_5_draws, matches_5, 5, 6);
			matches_sort_nums_columns(matches_6_draws, matches_6, 6, 7);
			matches_sort_nums_columns(matches_7_draws, matches_7, 7, 8);
		}


		/// <summary>
		/// Same pass-per-column exchange sort as matches_sort_totals_columns, except that the total
		/// does not have to match before rows are compared.
		/// </summary>
		public void matches_sort_nums_columns(int matches_draws, int[ , ] matches_array, int columns, int totals)
		{

			int[] t = new int[NUMSSORTRANGE + 1];
			{
				int i, j, k;
				for (i = 1; i <= columns; i++)
				{
					for (j = 1; j <= matches_draws; j++)
					{
						for (k = j + 1; k <= matches_draws; k++)
						{

							int l;
							bool isEqual = true;
							for (l = 2; l <= i; l++)
							{
								if (matches_array[j, l - 1] != matches_array[k, l - 1])
								{
									isEqual = false;

								}
							}

							if (isEqual && matches_array[j, i] > matches_array[k, i])
							{
								for (l = 1; l <= totals; l++)
								{
									t[l] = matches_array[j, l];
									matches_array[j, l] = matches_array[k, l];
									matches_array[k, l] = t[l];
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes matches_2 to matches_7 side by side, one rank per line, under an explanatory
		/// header and a heading row, then opens the file in Notepad.
		/// </summary>
		public void matches_output(string path)
		{
			string output;
			int i, j;
			StreamWriter sw = new StreamWriter(path);

			output = "This is the result of finding the combinations of numbers that have won.\r\n";
			output += "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6 or 7 numbers have occurred on different drawings.\r\n";
			output += "Matches 1 - 4 were found without checking for matching euro balls. Matches 5 means 5 numbers matched with no euro ball matches.\r\n";
			output += "Matches 6 means 5 and just 1 euro ball match. Matches 7 means all 5 numbers matched plus both euro balls matched.\r\n";
			output += "The more matches that are found decreases the odds of those numbers showing up again, especially for 4, 5, 6 and 7 number matches.\r\n\r\n";

			sw.WriteLine(output);
			output = "          2                    3                        4                            5                              6                                  7" ;
			sw.WriteLine(output);
			output = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals         Matches                 Totals" + "\r\n\r\n";
			sw.WriteLine(output);

			// Walks rows up to the largest table capacity but leaves the loop once the rank has
			// reached every table's row count.
			for (i = 1; i <= MATCHES_3_LIMIT; i++)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				output += "   ";

				if (i <= matches_2_draws)
				{
					for (j = 1; j <= 2; j++)
					{

						if (matches_2[i, j] < 10)
						{
							output += " ";
						}
						output += matches_2[i, j].ToString();
						output += "  ";
					}
					output += "   ";
					output += matches_2[i, 3].ToString();

					if (matches_2[i, 3] < 10)
					{
						output += " ";
					}
					if (matches_2[i, 3] < 100)
					{
						output += " ";
					}
					output += "     ";

				}
				else
				{
					// When a table has no row at this rank, blanks of about its width keep the
					// later columns in place.
					output += "                   ";
				}


				if (i <= matches_3_draws)
				{
					for (j = 1; j <= 3; j++)
					{

						if (matches_3[i, j] < 10)
						{
							output += " ";
						}
						output += matches_3[i, j].ToString();
						output += "  ";
					}
					output += "   ";
					output += matches_3[i, 4].ToString();

					if (matches_3[i, 4] < 10)
					{
						output += " ";
					}
					if (matches_3[i, 4] < 100)
					{
						output += " ";
					}
					output += "     ";

				}


				if (i <= matches_4_draws)
				{
					for (j = 1; j <= 4; j++)
					{

						if (matches_4[i, j] < 10)
						{
							output += " ";
						}
						output += matches_4[i, j].ToString();
						output += "  ";
					}
					output += "   ";
					output += matches_4[i, 5].ToString();

					if (matches_4[i, 5] < 10)
					{
						output += " ";
					}
					if (matches_4[i, 5] < 100)
					{
						output += " ";
					}
					output += "     ";

				}
				else
				{
					output += "                           ";
				}

				if (i <= matches_5_draws)
				{
					for (j = 1; j <= 5; j++)
					{

						if (matches_5[i, j] < 10)
						{
							output += " ";
						}
						output += matches_5[i, j].ToString();
						output += "  ";
					}
					output += "   ";
					output += matches_5[i, 6].ToString();

					if (matches_5[i, 6] < 10)
					{
						output += " ";
					}
					if (matches_5[i, 6] < 100)
					{
						output += " ";
					}
					output += "     ";

				}
				else
				{
					output += "                               ";
				}




				if (i <= matches_6_draws)
				{
					for (j = 1; j <= 6; j++)
					{

						if (matches_6[i, j] < 10)
						{
							output += " ";
						}
						output += matches_6[i, j].ToString();
						output += "  ";
					}
					output += "   ";
					output += matches_6[i, 7].ToString();

					if (matches_6[i, 7] < 10)
					{
						output += " ";
					}
					if (matches_6[i, 7] < 100)
					{
						output += " ";
					}
					output += "     ";

				}
				else
				{
					output += "                                   ";
				}



				if (i <= matches_7_draws)
				{
					for (j = 1; j <= 7; j++)
					{

						if (matches_7[i, j] < 10)
						{
							output += " ";
						}
						output += matches_7[i, j].ToString();
						output += "  ";
					}
					output += "   ";
					output += matches_7[i, 8].ToString();

				}

				sw.WriteLine(output);

				if (i >= matches_2_draws && i >= matches_3_draws && i >= matches_4_draws && i >= matches_5_draws && i >= matches_6_draws && i >= matches_7_draws)
				{
					break;
				}
			}
			sw.Close();
			Process.Start("Notepad.exe", path);
		}



		/// <summary>
		/// Fills best_combos with every five-number set built from the top 20 rows of
		/// bestpicksnums20, which analysisnums leaves ordered by how often each number ranked among
		/// the 20 least drawn.
		/// </summary>
		public void combos_find()
		{
			analysisnums();
			int k;
			int i, j, n, l, o;
			for (k = 1; k <= BEST_COMBOS_LIMIT; k++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[k, j] = 0;
				}
			}
			k = 0;
			combos_total = 0;
			// The loop variables are gaps: n1 = i + 1 and each later index is the one before plus
			// its gap plus 1, so the indices strictly increase. The bounds n1 ≤ 16 up to n5 ≤ 20
			// let each increasing five-index tuple from 1..20 through once, C(20,5) = 15,504 rows;
			// all gaps 0 give indices 1, 2, 3, 4, 5.
			for (i = 0; i <= 15; i++)
			{
				for (j = 0; j <= 15; j++)
				{
					for (n = 0; n <= 15; n++)
					{
						for (l = 0; l <= 15; l++)
						{
							for (o = 0; o <= 15; o++)
							{
								int n1 = i + 1;
								int n2 = j + 1 + n1;
								int n3 = n + 1 + n2;
								int n4 = l + 1 + n3;
								int n5 = o + 1 + n4;
								if (k <= BEST_COMBOS_LIMIT)
								{
									if (n1 <= 16 && n2 <= 17 && n3 <= 18 && n4 <= 19 && n5 <= COMBOS_LIMIT)
									{
										k++;
										combos_total++;
										best_combos[k, 1] = bestpicksnums20[n1, 1];
										best_combos[k, 2] = bestpicksnums20[n2, 1];
										best_combos[k, 3] = bestpicksnums20[n3, 1];
										best_combos[k, 4] = bestpicksnums20[n4, 1];
										best_combos[k, 5] = bestpicksnums20[n5, 1];
									}

								}
								else
								{
									MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Plese wait while the program trims those numbers to where no more than your entered number match for all combination.");
									return;
								}
							}
						}
					}
				}
			}
			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Plese wait while the program trims those numbers to where no more than your entered number match for all combination.");
		}

		public void test2()
		{

		}



		/// <summary>
		/// Either shows the precomputed combination files or rebuilds the results. Rebuilding reads
		/// a match level, generates or reuses the batch files of every five-number set, trims and
		/// scores them, and writes one dated result file.
		/// </summary>
		public void combos_all_mod()
		{
			do_combos_6 = true;
			string msg = "This method generates the total possible combinations for the 5 pick numbers 1-50." + "\r\n\r\n" + "Then those combinations are trimmed so that no more than 1-3 numbers match between each set of numbers. " + "Then those sets of numbers are sorted by matches against the total drawn numbers." + "\r\n\r\n" + "The speed of this operation can depends on your computer.";
			MessageBox.Show(msg);

			DialogResult result = MessageBox.Show("The results of the different combinations of matches" + "\r\n" + "and limits have already been calculated and stored" + "\r\n" + "with the application." + "\r\n\r\n" + "Select Yes to see these." + "\r\n\r\n" + "Select NO to run the operations again.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				combos_all();
			}
			else
			{
				combos_all_input();
				// When combos_all_OK is true, combos_all_matches_input is between 1 and 3, so the
				// -1 check below always passes.
				if (combos_all_OK)
				{
					MessageBox.Show("Your results file will open when the command prompt has finished operations.\r\n\r\nIt will be located in the 'Documents\\Lottery Numbers All' folder.");
					string filepath, filename;
					// The hyphens and the dot in this format keep '/' and ':' out of the file
					// name, since Windows does not allow those characters in names.
					string dt = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");

					filename = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString() + "_" + dt + "_.txt";
					filepath = appPathAll + filename;
					// The index file written at the end of a full enumeration is what marks the
					// batch files as already generated.
					if (!File.Exists(appPathAll + "\\numbers\\combosall_files_ej.txt"))
					{
						MessageBox.Show("The numbers must be generated because either this is the first time this option was chosen, or some of the files were deleted.");
						this.InitializeBackgroundWorker();
					}
					else
					{
						MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");
						combos_files_read("combosall_files_ej.txt");
					}

					MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found." + "\r\n\r\n" + "The main application will be unresponsive while control goes to the command prompt window." + "\r\n\r\n" + "The output can now be seen in the command prompt window." +"\r\n\r\n"+ "There will be 9 'Sort By Match' iterations in the command prompt window." + "\r\n\r\n" + "Quit the operation by \"X\"ing out of the command prompt window");
					combos_condition_output = combos_all_matches_input;
					if (combos_condition_output != -1)
					{
						Dialog13_progress_trim_info prg = new Dialog13_progress_trim_info();
						prg.Show();
						Application.DoEvents();
						// Wait blocks the UI thread until every batch has been read and trimmed,
						// and combos_matches2 then scores the rows left in all_combos_nums.
						Task.Factory.StartNew(() => combos_trim3(combos_condition_output)).Wait();
						combos_matches2();
						prg.Close();
						combos_output_all_nums2(filepath);
						MessageBox.Show("Finished." + "\r\n\r\n" + "Your result file will now open." + "\r\n\r\n" + "It is located in the 'Documents\\Lottery Numbers All' folder.");
						Process.Start("Notepad.exe", filepath);

					}
				}

			}
		}

		/// <summary>
		/// Concatenates ten result files, with sizes 200,000 to 2,000,000 in steps of 200,000, into
		/// one file, writing a short heading before each part.
		/// </summary>
		public void combos_combine_files()
		{
			string msg;
			string filepath = appPathAll + "\\PB_combos_output_all_nums_modular_sorted_all2.txt";
			StreamWriter swx = new StreamWriter(filepath);

			msg = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
			msg += "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";
			swx.WriteLine(msg);
			swx.Close();

			string filename = "\\PB_combos_ouput all_nums_modular2_sorted_";
			for (int i = ALL_COMBOS_SIZE; i <= 2000000; i += ALL_COMBOS_SIZE)
			{
				// The writer is reopened in append mode for each part, so the heading written
				// first is kept.
				swx = new StreamWriter(filepath, true);

				string filepath2 = appPathAll + filename + i.ToString() + ".txt";
				StreamReader str1 = new StreamReader(filepath2);
				msg = "\r\n\r\n" + "The following sets of numbers were generated in batches of " + i.ToString() + "\r\n\r\n" + "\r\n";
				swx.WriteLine(msg);

				while ((msg = str1.ReadLine()) != null)
				{
					swx.WriteLine(msg);
				}
				str1.Close();
				swx.Close();
			}
		}

		/// <summary>
		/// Reads a saved EJ results file into best_combos, scores the rows against the history on a
		/// task while keeping the progress dialog responsive, and then saves the result.
		/// </summary>
		public void combos_sort_by_matches(string path)
		{
			if (combos_readnums_mod(path))
			{
				MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");
				Application.EnableVisualStyles();
				Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
				f.Show();
				Application.DoEvents();
				// The UI thread polls the task, refreshing the bar and pumping messages every
				// TASK_SLEEP milliseconds, so the window keeps repainting during the long call.
				var x = Task.Factory.StartNew(() => combos_matches());
				while (!x.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
				combos_output_mod();

			}
		}

		/// <summary>
		/// Same flow as combos_sort_by_matches, except that the rows are only sorted and their
		/// match columns are kept as read.
		/// </summary>
		public void combos_sort_by_numbers(string path)
		{
			if (combos_readnums_mod(path))
			{
				MessageBox.Show("Please wait while the numbers are sorted ...");
				Application.EnableVisualStyles();
				Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
				f.Show();
				Application.DoEvents();
				var x = Task.Factory.StartNew(() => combos_sort());
				while (!x.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
				combos_output_mod();
			}
		}


		/// <summary>
		/// Reads a results file into best_combos and combos_headers. With an empty path it asks for
		/// the file first, and it returns false when that dialog is cancelled.
		/// </summary>
		public bool combos_readnums_mod(string path2)
		{
			int j, i;
			bool success;
			string input, filepath;
			string[] substring = new string[COMBOS_LIMIT];
			char[] splitter = {' ' };
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string filename = "";
			string filepath2 = "";
			if (path2 == "")
			{
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					filename = Path.GetFileName(openFileDialog1.FileName);
					filepath2 = Path.GetDirectoryName(openFileDialog1.FileName);
					filepath2 = filepath2 + "\\" + filename;
					success = true;
				}
				else
					success = false;
			}
			else
			{
				filepath2 = path2;
				success = true;
			}



			if (success)
			{
				// Create an instance of StreamReader to read from a file.
				// The using statement also closes the StreamReader.
				using (StreamReader sr = new StreamReader(filepath2))
				{
					combos_total = 0;
					int q = 0;
					combos_headers = "";
					while ((input = sr.ReadLine()) != null)
					{
						q++;
						substring = input.Split(splitter);
						int b = -1;
						for (i = 0; i < substring.Length; i++)
						{
							if (substring[i] != "")
							{
								b++;
								substring[b] = substring[i];
							}
						}

						// A line whose first token is not an integer is treated as text: it is
						// kept as a header if it lies within the first 20 lines and is otherwise
						// dropped.
						try
						{
							Convert.ToInt32(substring[0]);
						}
						catch
						{
							if (q <= COMBOS_LIMIT)
							{
								combos_headers = combos_headers + input + "\r\n";
							}


							continue;
						}

						combos_total++;
						int k = 1;
						for (j = 1; j <= 5; j++)
						{
							best_combos[combos_total, j] = Convert.ToInt32(substring[k]);
							k++;
						}
						input = "";
						// The row format is "rank n1 n2 n3 n4 n5 Matches X numbers Y numbers of
						// times", so after the five numbers token 7 (the second of the seven read)
						// is X, the match level, and token 9 (the fourth) is Y, the count.
						for (j = 1; j <= 7; j++)
						{
							if (j == 2)
							{
								best_combos[combos_total, 6] = Convert.ToInt32(substring[k]);
							}
							if (j == 4)
							{
								best_combos[combos_total, 7] = Convert.ToInt32(substring[k]);
							}
							input = input + substring[k] + " ";
							k++;

						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Asks for a save location, writes the headers and every best_combos row with its match
		/// level and count, then optionally runs combos_check before opening the file in Notepad.
		/// </summary>
		public void combos_output_mod()
		{
			int j, i;
			string output = "Make sure you save the results in a '.txt' file that begins\r\nwith 'EJ' to view the file later with this option";
			MessageBox.Show(output);
			SaveFileDialog dialog1 = new SaveFileDialog();
			dialog1.Filter = "Text Files | *.txt";
			dialog1.DefaultExt = "txt";
			if (dialog1.ShowDialog() == DialogResult.OK)
			{
				// OpenFile opens the chosen file for writing; the StreamWriter takes the stream
				// and closes it.
				StreamWriter sw = new StreamWriter(dialog1.OpenFile());
				string filepath = dialog1.FileName;

				output = combos_headers;

				sw.WriteLine(output);
				// Pads the rank to a 6-character field for up to 6 digits, then adds five more
				// spaces.
				for (int k = 1; k <= combos_total; k++)
				{
					output = k.ToString();
					if (k < 10)
					{
						output += " ";
					}
					if (k < 100)
					{
						output += " ";
					}
					if (k < 1000)
					{
						output += " ";
					}
					if (k < 10000)
					{
						output += " ";
					}
					if (k < 100000)
					{
						output += " ";
					}

					output += "     ";

					for (i = 1; i <= 5; i++)
					{
						if (best_combos[k, i] < 10)
						{
							output += " ";
						}
						output += "  ";
						output += best_combos[k, i].ToString();
					}
					output = output + "    Matches " + best_combos[k, 6] + " numbers " + best_combos[k, 7] + " numbers of times";
					sw.WriteLine(output);
				}
				sw.Close();

				output = "Press YES to check the current winning numbers\r\nagainst the results of this operation.\r\n\r\n" + "Press NO to just view the file.";
				DialogResult result = MessageBox.Show(output, "Check results against current winning numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					combos_check();
				}
				Process.Start("Notepad.exe", filepath);
			}
		}

		/// <summary>
		/// Reads sets from a file under appPathAll into best_combos, skipping the first four lines
		/// and a blank fifth line and stopping at the first blank line after the sixth. Each row
		/// uses tokens 1 to 5, token 0 being the rank.
		/// </summary>
		public void combos_readnums(string path, bool matches)
		{
			int j, i, k;
			string input;
			string[] substring = new string[COMBOS_LIMIT];
			char[] splitter = {' ' };
			path = appPathAll + path;
			// Create an instance of StreamReader to read from a file.
			// The using statement also closes the StreamReader.
			using (StreamReader sr = new StreamReader(path))
			{
				combos_total = 0;
				int q = 0;
				while ((input = sr.ReadLine()) != null)
				{
					q++;
					if (q < 5)
					{
						continue;
					}
					else if (input == "" && q < 6)
					{
						continue;
					}
					else
					{
						if (input == "" && q > 6)
						{
							break;
						}
					}
					substring = input.Split(splitter);
					int b = -1;
					for (i = 0; i < substring.Length; i++)
					{
						if (substring[i] != "")
						{
							b++;
							substring[b] = substring[i];
						}
					}

					combos_total++;
					k = 1;
					for (j = 1; j <= 5; j++)
					{
						best_combos[combos_total, j] = Convert.ToInt32(substring[k]);
						k++;
					}
					if (matches)
					{
						input = "";
						for (j = 1; j <= 7; j++)
						{
							input = input + substring[k] + " ";
							k++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks for the match level, repeating until a whole number from 1 to 3 is entered.
		/// combos_all_OK ends true with a valid value, or false when the dialog is cancelled.
		/// </summary>
		public void combos_all_input()
		{
			Dialog9_lfl_combos_all_input f = new Dialog9_lfl_combos_all_input();
			string output;
			combos_all_matches_input = -1;
			combos_all_limit_input = -1;
			combos_all_sortsize_input = -1;

			bool loop = true;
			while (loop)
			{
				combos_all_OK = true;
				if (f.ShowDialog() == DialogResult.OK)
				{
					output = f.Matches.Text;

					if (output == "")
					{
						MessageBox.Show("You must enter a numbers in the box.");
					}
					else
					{
						try
						{
							combos_all_matches_input = int.Parse(output);
						}
						catch
						{
							MessageBox.Show("Please enter a valid number.");
							continue;
						}

						combos_all_matches_input = Convert.ToInt32(output);
						if (combos_all_matches_input < 1 || combos_all_matches_input > 3)
						{
							MessageBox.Show("Please enter a number between 1 and 3 in the box.");
						}
						else
						{
							loop = false;
							f.Close();
						}
					}
				}
				else
				{
					combos_all_OK = false;
					break;
				}
			}
			f.Close();
		}


		/// <summary>
		/// Enumerates every five-number set from 1 to 50 in increasing order. Each batch of 200,000
		/// rows goes to its own numbered file in the numbers folder, one progress step is reported
		/// per file, and the totals and file list are saved to an index file at the end.
		/// </summary>
		public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
		{
			int i, j, k, l, m, n1, n2, n3, n4, n5;
			string filepath;
			string filename = files_prefix + "combosall_nums_";
			for (i = 1; i <= ALL_COMBOS_SIZE; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					all_combos[i, j] = 0;
				}
			}
			for (i = 1; i <= ALL_COMBOS_LIMIT_NUMS; i++)
			{
				for (j = 1; j <= 7; j++)
				{
					all_combos_nums[i, j] = 0;
				}
			}
			k = 0;
			i = 1;


			// These locals hide the fields of the same names: within this method nums is the count
			// 50 and draws is 5 picks per set, not the draw history.
			int nums = 50;

			int draws = 5;

			int textFile = 0;
			combos_total = 0;
			combos_total_all = 0;
			all_combos_total = 0;
			all_nums_count = 1;
			combos_files_total = 1;

			if (!Directory.Exists(appPathAll))
			{
				Directory.CreateDirectory(appPathAll);
			}
			if (!Directory.Exists(appPathAll + "\\numbers"))
			{
				Directory.CreateDirectory(appPathAll + "\\numbers");
			}
			int progresscount = 0;


			// As in combos_find, the loop variables are gaps between increasing numbers, starting
			// from i = 1. The bounds n2 ≤ 46 up to n6 ≤ 50 produce each of the C(50,5) = 2,118,760
			// sets once, from (1,2,3,4,5) to (46,47,48,49,50).
			for (j = 0; j <= nums - draws; j++)
			{
				for (k = 0; k <= nums - draws; k++)
				{
					for (l = 0; l <= nums - draws; l++)
					{
						for (m = 0; m <= nums - draws; m++)
						{
							for (n1 = 0; n1 <= nums - draws; n1++)
							{
								n2 = i + j;
								n3 = n2 + 1 + k;
								n4 = n3 + 1 + l;
								n5 = n4 + 1 + m;
								int n6 = n5 + 1 + n1;
								if (combos_total < ALL_COMBOS_SIZE)
								{
									if (n2 <= nums - draws + 1 && n3 <= nums - draws + 2 && n4 <= nums - draws + 3 && n5 <= nums - draws + 4 && n6 <= nums - draws + 5)
									{
										combos_total++;
										all_combos[combos_total, 1] = n2;
										all_combos[combos_total, 2] = n3;
										all_combos[combos_total, 3] = n4;
										all_combos[combos_total, 4] = n5;
										all_combos[combos_total, 5] = n6;
									}
								}
								else
								{
									// Once the buffer is full, the current gap is stepped back so
									// that the candidate that found it full is tried again after
									// the flush; without this, one set per batch would be lost.
									n1 -= 1;
									textFile++;
									filename = files_prefix + "combosall_nums_" + textFile.ToString() + ".txt";
									filepath = appPathAll + "\\numbers" + filename;
									all_combos_total += combos_total;

									// Existing batch files are kept, so a run after a partial one
									// writes only the missing files. The rank counter still
									// advances only when a file is written.
									if (!File.Exists(filepath))
									{
										combos_output_all_nums(filepath);
									}

									Application.DoEvents();
									worker.ReportProgress(progresscount++);
									combos_files[combos_files_total] = filename;
									combos_files_total++;
									combos_total = 0;
								}
							}
						}
					}
				}
			}
			// The last batch (118,760 rows for a full run) is flushed after the loops. It is
			// stored without advancing combos_files_total, so the count then equals the number of
			// files.
			textFile++;
			filename = files_prefix + "combosall_nums_" + textFile.ToString() + ".txt";
			filepath = appPathAll + "\\numbers\\" + filename;
			all_combos_total += combos_total;

			if (!File.Exists(filepath))
			{
				combos_output_all_nums(filepath);
			}

			Application.DoEvents();
			worker.ReportProgress(progresscount++);
			combos_files[combos_files_total] = filename;
			combos_files_print("combosall_files_ej.txt", all_combos_total);





		}


		/// <summary>
		/// Writes the index file: the total row count on the first line, then one batch file name
		/// per line from index 1.
		/// </summary>
		private void combos_files_print(string filename, int total)
		{
			StreamWriter sw = new StreamWriter(appPathAll + "\\numbers\\" + filename);

			sw.WriteLine(total.ToString());
			for (int i = 1; i <= combos_files_total; i++)
			{
				sw.WriteLine(combos_files[i]);
			}
			sw.Close();

		}

		/// <summary>
		/// Reads the index file back into all_combos_total and combos_files, leaving
		/// combos_files_total equal to the number of names read.
		/// </summary>
		private void combos_files_read(string filename)
		{
			string line;
			StreamReader sr = new StreamReader(appPathAll + "\\numbers\\" + filename);
			line = sr.ReadLine();

			all_combos_total = Convert.ToInt32(line);

			combos_files_total = 1;

			while ((line = sr.ReadLine()) != null && line != "")
			{
				combos_files[combos_files_total++] = line;
			}
			// The post-increment in the loop leaves the count one past the last name; this
			// decrement puts it back.
			combos_files_total--;
			sr.Close();
		}

		/// <summary>
		/// Appends the sets in one batch file to all_combos_nums starting at row start, skipping
		/// lines whose first token is not an integer and stopping at the first blank line. Returns
		/// the number of rows read.
		/// </summary>
		private int combos_all_readnums(int start, string filename)
		{
			int j, i, k;
			string input;
			string[] substring = new string[COMBOS_LIMIT];
			char[] splitter = {' ' };
			var sr = new StreamReader(appPathAll + "\\numbers\\" + filename);
			int t = 0;
			while ((input = sr.ReadLine()) != null && input != "")
			{

				substring = input.Split(splitter);
				int b = -1;
				for (i = 0; i < substring.Length; i++)
				{
					if (substring[i] != "")
					{
						b++;
						substring[b] = substring[i];
					}
				}
				try
				{
					Convert.ToInt32(substring[0]);
				}
				catch
				{
					continue;
				}

				t++;
				k = 1;
				for (j = 1; j <= 5; j++)
				{
					all_combos_nums[start, j] = Convert.ToInt32(substring[k]);
					k++;
				}
				start++;
			}

			sr.Close();
			return t;
		}

		/// <summary>
		/// Writes the current all_combos batch, numbering its rows from combos_total_all + 1.
		/// </summary>
		public void combos_output_all(string path)
		{
			int i, j, k;
			string output;
			StreamWriter sw = new StreamWriter(path);
			output = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
			output += "Rank          Numbers 1-5\r\n\r\n";
			sw.WriteLine(output);

			for (i = 1; i <= combos_total; i++)
			{
				k = i + combos_total_all;
				output = k.ToString();
				if (k < 10)
				{
					output += " ";
				}
				if (k < 100)
				{
					output += " ";
				}
				if (k < 1000)
				{
					output += " ";
				}
				if (k < 10000)
				{
					output += " ";
				}
				if (k < 100000)
				{
					output += " ";
				}

				// RNG_LIMIT equals 1,000,000 here, so this is the seven-digit padding step.
				if (k < RNG_LIMIT)
				{
					output += " ";
				}
				if (k < 10000000)
				{
					output += " ";
				}



				output += "   ";


				for (j = 1; j <= 5; j++)
				{
					if (all_combos[i, j] < 10)
					{
						output += " ";
					}
					output += "  ";
					output += all_combos[i, j].ToString();
				}



				sw.WriteLine(output);
			}
			sw.Close();
		}

		/// <summary>
		/// Writes the current all_combos batch to path, numbering rows from all_nums_count, and
		/// then advances all_nums_count past them.
		/// </summary>
		public void combos_output_all_nums(string path)
		{
			int i, j, k;
			string output;
			StreamWriter sw = new StreamWriter(path);
			i = all_nums_count;
			k = 1;
			// The rank is padded to 8 characters for up to 8 digits: 5 gets seven spaces and 12345
			// three.
			while (i <= all_nums_count + combos_total - 1)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				if (i < 10000)
				{
					output += " ";
				}
				if (i < 100000)
				{
					output += " ";
				}

				if (i < RNG_LIMIT)
				{
					output += " ";
				}
				if (i < 10000000)
				{
					output += " ";
				}



				output += "   ";

				for (j = 1; j <= 5; j++)
				{
					if (all_combos[k, j] < 10)
					{
						output += " ";
					}
					output += "  ";
					output += all_combos[k, j].ToString();
				}
				i++;
				k++;

				sw.WriteLine(output);
			}
			all_nums_count += combos_total;
			sw.Close();
		}

		/// <summary>
		/// Writes every row left in all_combos_nums with its match level and count under a header,
		/// then a timestamp.
		/// </summary>
		public void combos_output_all_nums2(string path)
		{
			int j;
			string output;
			long i;
			StreamWriter sw = new StreamWriter(path);
			output = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
			output += "Rank          Numbers 1-5\r\n\r\n";
			sw.WriteLine(output);
			for (i = 1; i <= all_combos_total; i++)
			{
				long i2 = i;
				output = i2.ToString();
				if (i2 < 10)
				{
					output += " ";
				}
				if (i2 < 100)
				{
					output += " ";
				}
				if (i2 < 1000)
				{
					output += " ";
				}
				if (i2 < 10000)
				{
					output += " ";
				}
				if (i2 < 100000)
				{
					output += " ";
				}

				if (i2 < 1000000)
				{
					output += " ";
				}
				if (i2 < 10000000)
				{
					output += " ";
				}



				output += "   ";
				for (j = 1; j <= 5; j++)
				{
					if (all_combos_nums[i2, j] < 10)
					{
						output += " ";
					}
					output += "  ";
					output += all_combos_nums[i2, j].ToString();
				}
				output = output + "    Matches " + all_combos_nums[i2, 6].ToString() + " numbers " + all_combos_nums[i2, 7].ToString() + " numbers of times";

				sw.WriteLine(output);
			}
			// The backslashes make '/' and ':' literal, so the timestamp uses them whatever the
			// culture's date and time separators are.
			string dt = DateTime.Now.ToString("MM\\/dd\\/yyyy h\\:mm tt");
			sw.WriteLine("\r\n" + dt + "\r\n");
			sw.Close();
		}



		/// <summary>
		/// Builds candidate sets from windows around the average ranks, asks for a trim level,
		/// trims and scores them on tasks behind a progress dialog, writes combos_averages.txt and
		/// optionally checks a winning set against the rows.
		/// </summary>
		public void combos_2()
		{
			do_combos_2 = true;
			MessageBox.Show("The program will now find the best combinations to pick from the numbers\r\nrank averages (for numbers 1-50) with each set of numbers matching no\r\nmore than 3 numbers between sets of numbers. Fianlly, the results are\r\nmatched and sorted against the history of drawn numbers." + "\r\n\r\n" + "The speed of this operation depends on the speed of your computer.");

			string msg = "Give this a minute to complete." + "\r\n" + "It depends on the processing speed of your computer." + "\r\n\r\n" + "You'll be notified when it is done.";


			combos_find2();

			combos_condition_output = combos_trim_input(3);
			form1.Refresh();
			Application.EnableVisualStyles();
			Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
			f.Show();
			Application.DoEvents();
			var x = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!x.IsCompleted)
			{
				f.progressBar1.Refresh();
				Application.DoEvents();
				Thread.Sleep(TASK_SLEEP);
			}

			combos_find_matches = true;
			// A cancelled trim leaves every untrimmed row, so the user may stop here rather than
			// score them all.
			if (combos_condition_output == -1)
			{
				DialogResult result = MessageBox.Show("Press YES to continue to find and sort the matches for the\r\ntotal untrimmed results. That could take a few minutes." + "\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					combos_find_matches = false;
				}
			}

			if (combos_find_matches)
			{


				MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
				f.Activate();


				var y = Task.Factory.StartNew(() => combos_matches());
				while (!y.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
				MessageBox.Show("Finished");
				combos_output();
				DialogResult result2 = MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result2 == DialogResult.Yes)
				{
					combos_check();
				}
			}
			else
			{
				f.Close();
			}

		}



		/// <summary>
		/// For each of the five positions it takes the 9 ranks within 4 of the recorded average
		/// rank and builds every combination with five different ranks, up to 9^5 = 59,049 rows,
		/// storing the number at each rank in the current least-drawn order. With averages
		/// (8,17,26,34,43) the windows are 4..12, 13..21, 22..30, 30..38 and 39..47, so tuples
		/// using rank 30 twice are skipped.
		/// </summary>
		public void combos_find2()
		{
			int i, j, k, l, m, n, o;
			int[] t = new int[6];
			// combosrankavg and combos_drawstosort come from this call, and sort then orders the
			// numbers over the whole history.
			analysisnumsrankavg();
			sort(combos_drawstosort);
			for (i = 1; i <= 5; i++)
			{
				t[i] = combosrankavg[i];
			}

			combos_total = 0;

			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[i, j] = 0;

				}
			}


			int? mid = 4;
			for (i = t[1] - mid.Value; i <= t[1] + mid.Value; i++)
			{
				for (j = t[2] - mid.Value; j <= t[2] + mid.Value; j++)
				{
					for (k = t[3] - mid.Value; k <= t[3] + mid.Value; k++)
					{
						for (l = t[4] - mid.Value; l <= t[4] + mid.Value; l++)
						{
							for (m = t[5] - mid.Value; m <= t[5] + mid.Value; m++)
							{
								// Any repeated rank index would repeat a number in the set, so
								// such tuples are dropped.
								if (new[] { i, j, k, l, m }.Distinct().Count() < 5)
								{
									continue;
								}
								combos_total++;

								best_combos[combos_total, 1] = sortnums[i, 1];
								best_combos[combos_total, 2] = sortnums[j, 1];

								best_combos[combos_total, 3] = sortnums[k, 1];
								best_combos[combos_total, 4] = sortnums[l, 1];
								best_combos[combos_total, 5] = sortnums[m, 1];

							}
						}
					}
				}
			}

			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\n" + "than your entered number match between sets of numbers.");
		}


		/// <summary>
		/// Same trim, score and output flow as combos_2, but with candidates from combos_find3's
		/// predicted ranks, written to combos_predict.txt.
		/// </summary>
		public void combos_3()
		{
			do_combos_3 = true;
			string msg = "This method attempts to predict the next ranks of the sorted numbers 1-50." + "\r\n\r\n" + "Then the best combinations are picked from the sorted numbers of the predicted ranks." + "\r\n\r\n" + "The results are trimmed according to your input, then matched and sorted" + "\r\n" + "against the total history of drawn numbers." + "\r\n\r\n" + "The speed of this operation depends on the speed of your computer.";
			MessageBox.Show(msg);
			combos_find3();

			combos_condition_output = combos_trim_input(3);
			form1.Refresh();
			Application.EnableVisualStyles();
			Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
			f.Show();
			Application.DoEvents();
			var x = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!x.IsCompleted)
			{
				f.progressBar1.Refresh();
				Application.DoEvents();
				Thread.Sleep(TASK_SLEEP);
			}
			combos_find_matches = true;
			if (combos_condition_output == -1)
			{
				DialogResult result = MessageBox.Show("Press YES to continue to find and sort the matches for the total results." + "\r\n" + "That could take a few minutes." + "\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					combos_find_matches = false;
				}
			}

			if (combos_find_matches)
			{
				f.Activate();
				var y = Task.Factory.StartNew(() => combos_matches());
				while (!y.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
				MessageBox.Show("Finished");
				combos_output();
				DialogResult result2 = MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (result2 == DialogResult.Yes)
				{
					combos_check();
				}
			}
			else
			{
				f.Close();
			}
		}

		/// <summary>
		/// Predicts one rank per position from recent draw ranks, spreads and caps those ranks, and
		/// builds every combination of distinct ranks within 4 of each prediction, as combos_find2
		/// does.
		/// </summary>
		public void combos_find3()
		{
			int[] t = new int[6];
			int i, j, k, l, m, n, win;
			int[] top = new int[6];
			int[] last = new int[6];
			int[] t2 = new int[6];
			float[] t3 = new float[6];
			int[] t4 = new int[6];
			bool printresults = false;
			analysisnumsrank(printresults);
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[i, j] = 0;
				}
			}
			for (i = 1; i <= 5; i++)
			{
				numsranktot[i] = 0;
				last[i] = 0;
			}
			// Sums the ranks over the newest 80 draws into numsranktot and over the newest 79 into
			// last. Their difference, top, is the rank row of the oldest draw in the window, draws
			// − 79; with at least 81 draws that row lies within the rows analysisnumsrank fills.
			for (i = draws; i > draws - RANKROWSTOAVG; i--)
			{
				for (j = 1; j <= 5; j++)
				{
					numsranktot[j] += numsrank[i, j];
					if (i > draws - RANKROWSTOAVG + 1)
					{
						last[j] += numsrank[i, j];
					}
				}
			}
			for (i = 1; i <= 5; i++)
			{
				top[i] = numsranktot[i] - last[i];
				if (top[i] < 5)
				{
					top[i] = 5;
				}
			}

			j = 1;
			// Sorts the five predicted ranks ascending by pairwise exchange.
			for (i = 1; i <= 5; i++)
			{
				for (j = i + 1; j <= 5; j++)
				{
					if (top[i] > top[j])
					{
						l = top[i];
						top[i] = top[j];
						top[j] = l;
					}
				}
			}

			// Spaces the ranks at least 5 apart and caps each at 46. Starting ranks (2,9,11,30,48)
			// are first raised to at least 5, giving (5,9,11,30,48), then become (5,10,15,30,46).
			for (i = 1; i <= 5; i++)
			{
				if (i < 5 && top[i + 1] - top[i] < 5)
				{
					top[i + 1] = top[i] + 5;
				}

				if (top[i] > NUMLIMIT - 4)
				{
					top[i] = NUMLIMIT - 4;
				}
			}

			win = 1;

			// Caps again from the top down at 47, 43, 39, 35 and 31. The 46 cap above already
			// holds position 5 lower, so only the lower positions can change here.
			for (i = 5; i >= 1; i--)
			{
				if (top[i] > NUMLIMIT - ((win * 4) - 1))
				{
					top[i] = NUMLIMIT - ((win * 4) - 1);
				}
				win++;
			}

			// Orders numbers over the whole history, so the predicted ranks are read against the
			// current least-drawn order.
			sort(draws);

			m = 1;
			k = 1;
			string linenum = "The predicted ranks =   ";
			for (i = 1; i <= 5; i++)
			{

				t[i] = top[i];
				linenum = linenum + i.ToString() + " = " + top[i].ToString() + "    ";

			}
			combos_total = 0;
			int? mid = 4;
			for (i = t[1] - mid.Value; i <= t[1] + mid.Value; i++)
			{
				for (j = (t[2] - mid.Value); j <= t[2] + mid.Value; j++)
				{
					for (l = (t[3] - mid.Value); l <= t[3] + mid.Value; l++)
					{
						for (k = (t[4] - mid.Value); k <= t[4] + mid.Value; k++)
						{
							for (m = (t[5] - mid.Value); m <= t[5] + mid.Value; m++)
							{
								if (new[] { i, j, l, k, m }.Distinct().Count() == 5)
								{
									combos_total++;
									best_combos[combos_total, 1] = sortnums[i, 1];
									best_combos[combos_total, 2] = sortnums[j, 1];
									best_combos[combos_total, 3] = sortnums[l, 1];
									best_combos[combos_total, 4] = sortnums[k, 1];
									best_combos[combos_total, 5] = sortnums[m, 1];

								}
							}
						}
					}
				}
			}

			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\n" + "than your entered number match between sets of numbers.");



		}

		/// <summary>
		/// Same trim, score and output flow as combos_2, but with 100,000 random sets from
		/// combos_find4, written to combos_random.txt.
		/// </summary>
		public void combos_4()
		{
			do_combos_4 = true;
			string msg = "This method generates 100,000 random sets of numbers for the" + "\r\n" + "5 pick numbers 1-50." + "\r\n\r\n" + "Then those numbers are trimmed according to your input." + "\r\n\r\n" + "Then those sets of numbers are sorted by matches against" + "\r\n" + "the total drawn numbers." + "\r\n\r\n" + "This method may be better than just doing quick picks" + "\r\n" + "because it sorts by matches" + "\r\n" + "to give you the lowest matches." + "\r\n\r\n" + "This method takes a little longer than the other" + "\r\n" + "Best Combinations methods, so please wait." + "\r\n\r\n" + "The speed of this operation depends on the speed of" + "\r\n" + "your computer";
			MessageBox.Show(msg);
			combos_find4();


			combos_condition_output = combos_trim_input(3);
			form1.Refresh();
			Application.EnableVisualStyles();
			Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
			f.Show();
			Application.DoEvents();
			var x = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!x.IsCompleted)
			{
				f.progressBar1.Refresh();
				Application.DoEvents();
				Thread.Sleep(TASK_SLEEP);
			}
			combos_find_matches = true;
			if (combos_condition_output == -1)
			{
				DialogResult result = MessageBox.Show("Press YES to continue to find and sort the matches for the total results." + "\r\n" + "That could take a few minutes." + "\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					combos_find_matches = false;
				}
			}

			if (combos_find_matches)
			{
				f.Activate();
				var y = Task.Factory.StartNew(() => combos_matches());
				while (!y.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
				MessageBox.Show("Finished");
				combos_output();
				DialogResult result2 = MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (result2 == DialogResult.Yes)
				{
					combos_check();
				}
			}
			else
			{
				f.Close();
			}
		}

		/// <summary>
		/// Fills best_combos with 100,000 random sets of five different numbers from 1 to 50, in
		/// draw order rather than sorted.
		/// </summary>
		public void combos_find4()
		{
			combos_total = 0;
			int i, j, k;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[i, j] = 0;

				}
			}
			Random r = new Random();
			for (i = 1; i <= 100000; i++)
			{
				combos_total++;
				for (j = 1; j <= 5; j++)
				{
					best_combos[combos_total, j] = r.Next(1, NUMLIMIT + 1);
					// After every redraw the scan restarts from the nearest earlier column, so the
					// final value differs from all of them; Next(1, NUMLIMIT + 1) yields 1 to 50.
					for (k = j - 1; k >= 1; k--)
					{
						while (best_combos[combos_total, j] == best_combos[combos_total, k])
						{
							best_combos[combos_total, j] = r.Next(1, NUMLIMIT + 1);
							k = j - 1;
						}
					}
				}
			}
			if (!do_combos_6)
			{
				MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\n" + "than your entered number match between sets of numbers.");
			}
		}

		/// <summary>
		/// Same trim, score and output flow as combos_2, but with windows shifted toward lower
		/// ranks by combos_find5, written to combos_offset.txt.
		/// </summary>
		public void combos_5()
		{
			do_combos_5 = true;
			string msg = "The program will now find the best combinations to pick from the numbers rank" + "\r\n" + "averages minus an offset for each rank (for numbers 1-50)." + "\r\n\r\n" + "This represents a use of the average ranks tending toward the lower sorted totals." + "\r\n\r\n" + "The results are trimmed according to yout input, then matched and sorted against" + "\r\n" + "the total history of drawn numbers." + "\r\n\r\n" + "The speed of this operation depends on the speed of your computer.";

			MessageBox.Show(msg);
			combos_find5();

			combos_condition_output = combos_trim_input(3);
			form1.Refresh();
			Application.EnableVisualStyles();
			Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
			f.Show();
			Application.DoEvents();
			var x = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!x.IsCompleted)
			{
				f.progressBar1.Refresh();
				Application.DoEvents();
				Thread.Sleep(TASK_SLEEP);
			}
			combos_find_matches = true;
			if (combos_condition_output == -1)
			{
				DialogResult result = MessageBox.Show("Press YES to continue to find and sort the matches for the total results." + "\r\n" + "That could take a few minutes." + "\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					combos_find_matches = false;
				}
			}

			if (combos_find_matches)
			{
				f.Activate();
				var y = Task.Factory.StartNew(() => combos_matches());
				while (!y.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
				MessageBox.Show("Finished");
				combos_output();
				DialogResult result2 = MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (result2 == DialogResult.Yes)
				{
					combos_check();
				}
			}
			else
			{
				f.Close();
			}
		}
		/// <summary>
		/// Like combos_find2, except that each window centre is the average rank minus 3, clamped
		/// to 5..46 so the ±4 window stays within ranks 1 to 50.
		/// </summary>
		public void combos_find5()
		{
			int[] t = new int[6];
			int i, j, k, l, m, n, o;
			analysisnumsrankavg();
			sort(combos_drawstosort);
			for (i = 1; i <= 5; i++)
			{
				// An average of 6 gives centre 5 and window 1..9, an average of 30 gives centre 27
				// and window 23..31, and an average of 52 would be clamped to 46, giving 42..50.
				t[i] = Math.Min(Math.Max(combosrankavg[i] - 3, 5), NUMLIMIT - 4);
			}

			combos_total = 0;

			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[i, j] = 0;

				}
			}



			int? mid = 4;

			for (i = t[1] - mid.Value; i <= t[1] + mid.Value; i++)
			{
				for (j = t[2] - mid.Value; j <= t[2] + mid.Value; j++)
				{
					for (k = t[3] - mid.Value; k <= t[3] + mid.Value; k++)
					{
						for (l = t[4] - mid.Value; l <= t[4] + mid.Value; l++)
						{
							for (m = t[5] - mid.Value; m <= t[5] + mid.Value; m++)
							{
								if (new[] { i, j, k, l, m }.Distinct().Count() < 5)
								{
									continue;
								}
								combos_total++;

								best_combos[combos_total, 1] = sortnums[i, 1];
								best_combos[combos_total, 2] = sortnums[j, 1];

								best_combos[combos_total, 3] = sortnums[k, 1];
								best_combos[combos_total, 4] = sortnums[l, 1];
								best_combos[combos_total, 5] = sortnums[m, 1];

							}
						}
					}
				}
			}

			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\n" + "than your entered number match between sets of numbers.");
		}

		/// <summary>
		/// Generates the requested number of random sets, optionally trims them, has
		/// dll_imports.rand_check_5 fill per-draw match figures, and writes the report through
		/// random_analyze_output2, all on tasks behind one progress dialog.
		/// </summary>
		public void random_analyze2()
		{
			string msg = "This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-50." + "\r\n\r\n" + "It checks for matches against the drawn numbers history and produces results that are displayed in a text file." + "\r\n\r\n" + " It offers the options to trim the generated random numbers to produce different results for comparison analysis." + "\r\n\r\n";
			MessageBox.Show(msg);

			random_analyze_input();
			Dialog12_progress_trim_info f = new Dialog12_progress_trim_info();
			if (combos_OK)
			{
				random_analyze_generator(combos_sortsize_input);
				form1.Refresh();  //refresh the main interface components.

				if (combos_matches_input != -1)
				{
					MessageBox.Show("Please wait while the numbers are trimmed according to the input" + "\r\n\r\n" + "A number 3 input with 100,000 numbers can take a little while.");
					Application.EnableVisualStyles();
					f.Show();
					Application.DoEvents();
					var x = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));
					while (!x.IsCompleted)
					{
						f.progressBar1.Refresh();
						Application.DoEvents();
						Thread.Sleep(TASK_SLEEP);
					}
				}
				else
				{
					DialogResult result1 = MessageBox.Show("The Match input was left blank." + "\r\n\r\n" + "Press YES if you want to re-run this option again and fill in the input." + "\r\n\r\n" + "Press NO to continue if you meant to not fill in the Match input." + "This will give results of the total untrimmed (no match input) random sets of numbers.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result1 == DialogResult.Yes)
					{
						return;
					}
				}

				// Sized for rows 1..draws. random_analyze_output2 reads columns 1 and 2 of
				// max_nums, and columns 1 to 7 of pcts as the average followed by the percentages
				// for 0 to 5 matches.
				int[,] max_nums = new int[draws + 1, 3];
				float[,] pcts = new float[draws + 1, 8];
				var x1 = Task.Factory.StartNew(() => dll_imports.rand_check_5(best_combos, combos_total, nums, draws, max_nums, pcts));
				while (!x1.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				var x2 = Task.Factory.StartNew(() => random_analyze_output2(ref max_nums, ref pcts));
				while (!x2.IsCompleted)
				{
					f.progressBar1.Refresh();
					Application.DoEvents();
					Thread.Sleep(TASK_SLEEP);
				}
				f.Close();
			}

		}
		/// <summary>
		/// Wraps random_analyze_check with the same arguments, in a form that can run as a task.
		/// </summary>
		public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
		{
			random_analyze_check(test_nums, ref test_results);
		}


		/// <summary>
		/// Asks for the number of random sets (1000 to 100000) and an optional match level (1 to 3,
		/// or -1 when blank). combos_OK ends false only when the dialog is cancelled.
		/// </summary>
		public void random_analyze_input()
		{
			string output;
			bool loop;
			Dialog10_lfl_random_analyze f = new Dialog10_lfl_random_analyze();
			loop = true;
			combos_OK = true;


			while (loop)
			{
				if (f.ShowDialog() == DialogResult.OK)
				{
					output = f.RandomNumbers.Text;

					if (output == "")
					{
						MessageBox.Show("You must enter a number of random sets of numbers to generate. Please try again.");
					}
					else
					{
						try
						{
							int.Parse(output);
						}
						catch
						{
							MessageBox.Show("Please enter a valid number between 1000 and 100,000");
							continue;
						}


						combos_sortsize_input = Convert.ToInt32(output);
						if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
						{
							MessageBox.Show("Please enter a number between 1000 and 100,000");
						}
						else
						{
							output = f.Match.Text;

							if (output == "")
							{
								combos_matches_input = -1;

							}
							else
							{
								try
								{
									int.Parse(output);
								}
								catch
								{
									MessageBox.Show("Please enter a valid number between 1 and 3");
									continue;
								}

								combos_matches_input = Convert.ToInt32(output);
								if (combos_matches_input < 1 || combos_matches_input > 3)
								{
									MessageBox.Show("Please enter a number between 1 and 3");
									continue;
								}

							}
							loop = false;
							f.Close();
						}
					}
				}
				else
				{
					combos_OK = false;
					break;
				}
			}
			f.Close();
		}



		/// <summary>
		/// Fills best_combos with rng_max random sets of five different numbers from 1 to 50, using
		/// the same redraw-and-rescan rule as combos_find4.
		/// </summary>
		public void random_analyze_generator(int rng_max)
		{

			combos_total = 0;
			int i, j, k;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[i, j] = 0;

				}
			}

			Random r = new Random();
			for (i = 1; i <= rng_max; i++)
			{

				combos_total++;
				for (j = 1; j <= 5; j++)
				{
					best_combos[combos_total, j] = r.Next(1, NUMLIMIT + 1);
					for (k = j - 1; k >= 1; k--)
					{
						while (best_combos[combos_total, j] == best_combos[combos_total, k])
						{
							best_combos[combos_total, j] = r.Next(1, NUMLIMIT + 1);
							k = j - 1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts how many numbers each best_combos row shares with check_nums[1..5], builds a
		/// histogram j[0..5], and fills result with a text line naming the highest level reached,
		/// the average match and the percentage at each level.
		/// </summary>
		public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
		{
			int q, m, n;
			int[] j = new int[6];
			bool q_found, one_found, two_found, three_found, four_found, five_found;
			q_found = false;
			one_found = false;
			two_found = false;
			three_found = false;
			four_found = false;
			five_found = false;

			for (q = 0; q <= 5; q++)
			{
				j[q] = 0;
			}
			for (q = 1; q <= combos_total; q++)
			{

				int found = 0;
				for (m = 1; m <= 5; m++)
				{
					for (n = 1; n <= 5; n++)
					{
						if (best_combos[q, m] == check_nums[n])
						{
							found++;
						}
					}
				}
				if (found == 0)
				{
					q_found = true;
					j[0]++;
				}
				else if (found == 1)
				{
					one_found = true;
					j[1]++;
				}
				else if (found == 2)
				{
					two_found = true;
					j[2]++;
				}
				else if (found == 3)
				{
					three_found = true;
					j[3]++;
				}
				else if (found == 4)
				{
					four_found = true;
					j[4]++;
				}
				else if (found == 5)
				{
					five_found = true;
					j[5]++;
				}

			}
			// Only the highest level with a nonzero count keeps its flag, so the text reports the
			// best match found.
			if (j[5] > 0)
			{
				two_found = false;
				three_found = false;
				four_found = false;
				one_found = false;
				q_found = false;

			}
			else if (j[4] > 0)
			{
				two_found = false;
				three_found = false;
				five_found = false;
				one_found = false;
				q_found = false;

			}
			else if (j[3] > 0)
			{
				two_found = false;
				four_found = false;
				five_found = false;
				one_found = false;
				q_found = false;

			}
			else if (j[2] > 0)
			{
				three_found = false;
				four_found = false;
				five_found = false;
				one_found = false;
				q_found = false;

			}
			else if (j[1] > 0)
			{
				three_found = false;
				four_found = false;
				five_found = false;
				two_found = false;
				q_found = false;

			}
			else if (j[0] > 0)
			{
				one_found = false;
				three_found = false;
				four_found = false;
				five_found = false;
				two_found = false;

			}

			if (q_found)
			{
				result.line1 = " Numbers " + 0 + " found ";
				if (j[0] < 10)
				{
					result.line1 += " ";
				}
				if (j[0] < 100)
				{
					result.line1 += " ";
				}
				result.line1 = result.line1 + j[0].ToString() + " number of times    average match = ";
			}
			else if (one_found)
			{
				result.line1 = " Numbers " + 1 + " found ";
				if (j[1] < 10)
				{
					result.line1 += " ";
				}
				if (j[1] < 100)
				{
					result.line1 += " ";
				}
				result.line1 = result.line1 + j[1].ToString() + " number of times    average match = ";
			}
			else if (two_found)
			{
				result.line1 = " Numbers " + 2 + " found ";
				if (j[2] < 10)
				{
					result.line1 += " ";
				}
				if (j[2] < 100)
				{
					result.line1 += " ";
				}
				result.line1 = result.line1 + j[2].ToString() + " number of times    average match = ";
			}
			else if (three_found)
			{
				result.line1 = " Numbers " + 3 + " found ";
				if (j[3] < 10)
				{
					result.line1 += " ";
				}
				if (j[3] < 100)
				{
					result.line1 += " ";
				}
				result.line1 = result.line1 + j[3].ToString() + " number of times    average match = ";
			}
			else if (four_found)
			{
				result.line1 = " Numbers " + 4 + " found ";
				if (j[4] < 10)
				{
					result.line1 += " ";
				}
				if (j[4] < 100)
				{
					result.line1 += " ";
				}
				result.line1 = result.line1 + j[4].ToString() + " number of times    average match = ";
			}
			else if (five_found)
			{
				result.line1 = " Numbers " + 5 + " found ";
				if (j[5] < 10)
				{
					result.line1 += " ";
				}
				if (j[5] < 100)
				{
					result.line1 += " ";
				}
				result.line1 = result.line1 + j[5].ToString() + " number of times    average match = ";
			}

			// With j = (700, 250, 40, 10, 0, 0) over 1000 rows, the weighted sum is 250 + 80 + 30
			// = 360 and the average 0.36; the percentages come out as 70.00, 25.00, 4.00 and 1.00.
			// With no rows both divisions are 0/0 and give NaN.
			int matchtotal = j[0] * 0 + j[1] * 1 + j[2] * 2 + j[3] * 3 + j[4] * 4 + j[5] * 5;
			int matchcount = j[0] + j[1] + j[2] + j[3] + j[4] + j[5];
			result.avg = (float)matchtotal / (float)matchcount;
			result.line1 += result.avg.ToString("F");
			result.line1 += "  Matches:  ";
			for (q = 0; q <= 5; q++)
			{
				result.percent[q] = ((float)j[q] / (float)combos_total) * 100.0f;
				result.line1 += q + " = " + result.percent[q].ToString("F") + "%   ";
			}
		}

		/// <summary>
		/// Writes one line per draw from the arrays filled by rand_check_5, then the averages over
		/// all draws of the average match and of each match percentage, and opens the file.
		/// </summary>
		public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
		{
			string output, path;
			path = outputFolderGame + "randomanalyze.txt";
			StreamWriter sw = new StreamWriter(path);

			float match_avg, OutTot;
			float[] OutTotArr = new float[8];


			output = "This is the result of the random analysis.\r\n\r\n";
			output += "When you run this operation with different options \r\n";
			output += "for the Match and and Sort size inputs, you can compare the results.\r\n\r\n";
			output += "As you can see, most of the matches are for 0 matches (around 67%).\r\n\r\n";
			output += "This means on average in the games, when numbers are drawn, they will match \r\n";
			output += "previously drawn numbers (1-5 matches) no more than 33% of the time.\r\n\r\n\r\n";
			output += "Draws    Maximum matches found                                        Percentages of matches." + "\r\n\r\n";
			sw.WriteLine(output);



			match_avg = 0.0f;


			for (int i = 0; i <= 7; i++)
			{
				OutTotArr[i] = 0.0f;
			}
			for (int i = 1; i <= draws; i++)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				if (i < 10000)
				{
					output += " ";
				}
				output = output + "    Numbers  " + max_nums[i, 1].ToString() + " found ";
				if (max_nums[i, 2] < 10)
				{
					output += " ";
				}
				if (max_nums[i, 2] < 100)
				{
					output += " ";
				}
				output = output + max_nums[i, 2].ToString() + " numbers of times  ";

				output = output + "average match = " + pcts[i, 1].ToString("F");
				match_avg += pcts[i, 1];
				output += "  Matches:  ";
				for (int x = 2; x <= 7; x++)
				{
					output = output + (x - 2) + " = " + pcts[i, x].ToString("F") + "%   ";

				}

				for (int x = 2; x <= 7; x++)
				{
					OutTotArr[x] += pcts[i, x];
				}


				sw.WriteLine(output);

			}
			// Averages are taken over draws rows, and the column sums run over pcts columns 2 to
			// 7, which are printed as match levels 0 to 5.
			match_avg /= draws;
			output = "\r\nMatch number average = " + match_avg.ToString("F") + "  Matches averages =  ";
			for (int i = 2; i <= 7; i++)
			{
				OutTotArr[i] /= draws;
				output += (i - 2) + " = " + OutTotArr[i].ToString("F") + "%  ";
			}

			sw.WriteLine(output);

			sw.Close();
			Process.Start("Notepad.exe", path);
		}

		/// <summary>
		/// Writes the per-draw lines and averages from an array of random_analyze_check results
		/// indexed 1..draws to a file in appPath, then opens it.
		/// </summary>
		public void random_analyze_output(ref Combos_check_analyze_results[] result)
		{
			string output, path;
			path = appPath;
			path += "\\powerballrandomanalyze.txt";
			StreamWriter sw = new StreamWriter(path);

			float match_avg, OutTot;
			float[] OutTotArr = new float[6];
			output = "This is the result of the random analysis.\r\n\r\n";
			output += "When you run this operation with different options \r\n";
			output += "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
			output += "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
			output += "This means on average in the games, when numbers are drawn, they will match \r\n";
			output += "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
			output += "Draws    Maximum matches found                                        Percentages of matches." + "\r\n\r\n";
			sw.WriteLine(output);



			match_avg = 0.0f;


			for (int i = 0; i <= 5; i++)
			{
				OutTotArr[i] = 0.0f;
			}
			for (int i = 1; i <= draws; i++)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				if (i < 10000)
				{
					output += " ";
				}
				output = output + "   " + result[i].line1;
				match_avg += result[i].avg;




				for (int x = 0; x <= 5; x++)
				{
					OutTotArr[x] += result[i].percent[x];
				}

				sw.WriteLine(output);
			}
			match_avg /= draws;
			output = "\r\nMatch number average = " + match_avg.ToString("F") + "  Matches averages =  ";
			for (int i = 0; i <= 5; i++)
			{
				OutTotArr[i] /= draws;
				output += i + " = " + OutTotArr[i].ToString("F") + "%  ";
			}

			sw.WriteLine(output);

			sw.Close();
			Process.Start("Notepad.exe", path);
		}


		/// <summary>
		/// Fills nums_rng with rng_max random sets of five different numbers and tallies how many
		/// values are at most 25 or above it, split between the first and second halves of the
		/// generated stream.
		/// </summary>
		public void random_generator(int rng_max)
		{
			rng_less_than_half = 0;
			rng_greater_than_half = 0;
			rng_bottom_half_LT = 0;
			rng_top_half_LT = 0;
			rng_bottom_half_GT = 0;
			rng_top_half_GT = 0;
			long count = 0;
			// With rng_max = 2000, rng_count is 10,000 and rng_avg 200, and the first 5000 numbers
			// generated fall in the first-half tallies.
			rng_count = rng_max * 5;
			rng_avg = rng_count / NUMLIMIT;


			Random r = new Random();
			for (long j = 1; j <= rng_max; j++)
			{
				for (int i = 1; i <= 5; i++)
				{
					nums_rng[j, i] = r.Next(1, NUMLIMIT + 1);
					for (int k = i - 1; k >= 1; k--)
					{
						while (nums_rng[j, i] == nums_rng[j, k])
						{
							nums_rng[j, i] = r.Next(1, NUMLIMIT + 1);
							k = i - 1;

						}
					}
					count++;
					if (count <= rng_count / 2)
					{
						if (nums_rng[j, i] > 25)
						{
							rng_greater_than_half++;
							rng_bottom_half_GT++;
						}
						else
						{
							rng_less_than_half++;
							rng_bottom_half_LT++;
						}
					}
					else
					{
						if (nums_rng[j, i] > 25)
						{
							rng_greater_than_half++;
							rng_top_half_GT++;
						}
						else
						{
							rng_less_than_half++;
							rng_top_half_LT++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts every value in nums_rng and leaves sortnums ascending by count, as sort does for
		/// real draws.
		/// </summary>
		public void random_generator_sort(int rng_max)
		{
			long i;
			for (i = 1; i <= NUMLIMIT; i++)
			{
				numstotal[i] = 0;
			}
			for (i = 1; i <= rng_max; i++)
			{
				long j;
				for (j = 1; j <= 5; j++)
				{
					numstotal[nums_rng[i, j]]++;
				}
			}
			for (i = 1; i <= NUMLIMIT; i++)
			{
				sortnums[i, 1] = (int)i;
				sortnums[i, 2] = numstotal[i];
			}
			for (i = 1; i <= NUMLIMIT; i++)
			{
				long j;
				for (j = i + 1; j <= NUMLIMIT; j++)
				{
					long l = 2;
					if (sortnums[i, l] > sortnums[j, l])
					{
						long temp = sortnums[i, 1];
						long temp2 = sortnums[i, 2];
						sortnums[i, 1] = sortnums[j, 1];
						sortnums[i, 2] = sortnums[j, 2];
						sortnums[j, 1] = (int)temp;
						sortnums[j, 2] = (int)temp2;
					}
				}
			}
		}

		/// <summary>
		/// Appends one run's ranking and half-range statistics to randomnumbers.txt. A heading line
		/// is added when rng_max is 2000, and a summary when it reaches RNG_LIMIT.
		/// </summary>
		public void random_generator_output(int rng_max)
		{
			long i, k;
			string output;
			float diff1, diff2;
			StreamWriter sw = new StreamWriter(outputFolderGame + "randomnumbers.txt", true);

			if (rng_max == 2000)
			{
				output = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";

				sw.WriteLine(output);
			}

			output = "This is the result of generating " + rng_max.ToString() + " sets of random numbers in the range of 1 through 50, for the 5 pick numbers.\r\n\r\n";
			sw.WriteLine(output);
			output = "Rank     ";
			for (i = 1; i <= NUMLIMIT; i++)
			{

				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				if (i < 10000)
				{
					output += " ";
				}
				if (i < 100000)
				{
					output += " ";
				}
				long m = i;
				string k2 = m.ToString();
				output = output + "  " + k2;
			}
			sw.WriteLine("\r\n" + output);
			output = "Numbers  ";
			for (i = 1; i <= NUMLIMIT; i++)
			{


				if (sortnums[i, 1] < 10)
				{
					output += " ";
				}
				if (sortnums[i, 1] < 100)
				{
					output += " ";
				}
				if (sortnums[i, 1] < 1000)
				{
					output += " ";
				}
				if (sortnums[i, 1] < 10000)
				{
					output += " ";
				}
				if (sortnums[i, 1] < 100000)
				{
					output += " ";
				}
				long m = sortnums[i, 1];
				string k2 = m.ToString();
				output = output + "  " + k2;
			}
			sw.WriteLine("\r\n" + output);
			output = "Totals   ";
			for (i = 1; i <= NUMLIMIT; i++)
			{

				if (sortnums[i, 2] < 10)
				{
					output += " ";
				}
				if (sortnums[i, 2] < 100)
				{
					output += " ";
				}
				if (sortnums[i, 2] < 1000)
				{
					output += " ";
				}
				if (sortnums[i, 2] < 10000)
				{
					output += " ";
				}
				if (sortnums[i, 2] < 100000)
				{
					output += " ";
				}
				long l = sortnums[i, 2];
				k = l;
				string k2 = k.ToString();
				output = output + "  " + k2;
			}
			sw.WriteLine("\r\n" + output + "\r\n");
			sw.WriteLine("\r\n\r\n");
			long half_of_range = 25;
			float half_of_total = (float)(rng_max * 5f) / 2.0f;
			// Percent difference from an even split: with rng_max = 2000, half_of_total is 5000,
			// and 4900 values at most 25 give (5000 − 4900) / 5000 × 100 = 2.
			diff1 = (half_of_total - rng_less_than_half) / half_of_total * 100.0f;
			diff2 = (half_of_total - rng_greater_than_half) / half_of_total * 100.0f;
			output = "Half of number range (50 / 2) = " + half_of_range.ToString() + "\r\n\r\n";
			output = output + "Less than or equal to " + half_of_range.ToString() + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
			output = output + "- percent from half of total = " + diff1.ToString() + "\r\n\r\n";
			output = output + "Greater than " + half_of_range.ToString() + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
			output = output + "- percent from half of total = " + diff2.ToString() + "\r\n\r\n";
			output = output + "First half of numbers less than or equal to " + half_of_range.ToString() + " = " + rng_bottom_half_LT.ToString() + "\r\n\r\n";
			output = output + "First half of numbers greater than " + half_of_range.ToString() + " = " + rng_bottom_half_GT.ToString() + "\r\n\r\n";
			output = output + "Second half of numbers less than or equal to " + half_of_range.ToString() + " = " + rng_top_half_LT.ToString() + "\r\n\r\n";
			output = output + "Second half of numbers greater than " + half_of_range.ToString() + " = " + rng_top_half_GT.ToString() + "\r\n";
			sw.WriteLine(output);
			sw.WriteLine("\r\n");
			sw.WriteLine("Total = " + rng_count.ToString() + " numbers generated\r\n");
			sw.WriteLine("The average of the totals should be = " + rng_avg.ToString() + "\r\n");
			// The lowest and highest totals sit in rows 1 and NUMLIMIT of the sorted list. With
			// rng_avg 200, totals of 170 and 230 both give 15 percent.
			diff1 = ((float)rng_avg - (float)sortnums[1, 2]) / (float)rng_avg * 100.0f;
			diff2 = ((float)sortnums[NUMLIMIT, 2] - (float)rng_avg) / (float)rng_avg * 100.0f;
			sw.WriteLine("- The actual percent difference of the lowest total from the average = " + diff1.ToString() + "\r\n");
			sw.WriteLine("- The actual percent difference of the highest total from the average = " + diff2.ToString());
			sw.WriteLine("\r\n\r\n");

			if (rng_max == RNG_LIMIT)
			{
				sw.WriteLine("Summary\r\n");
				sw.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
				sw.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n");
				sw.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
				sw.WriteLine("\r\n");
			}

			sw.Close();
		}

		/// <summary>
		/// Writes lastrankrowdiff and lastrankrowdifftot as two tables of RANKROWSTOAVG rows by
		/// five positions, to a file in appPath.
		/// </summary>
		public void lastrankrowdiff_output()
		{
			int i, j;
			string output;
			StreamWriter sw = new StreamWriter(appPath + "\\powerballdiiftest.txt");
			string path = appPath + "\\powerballdiiftest.txt";
			sw.WriteLine("Row     1     2     3     4     5\r\n");
			for (i = 1; i <= RANKROWSTOAVG; i++)
			{
				output = i.ToString() + "  ";
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				for (j = 1; j <= 5; j++)
				{
					// Pads by absolute value and adds one more space for non-negative values, so
					// -7 prints as "  -7" and 7 as "   7", aligning the digits.
					if (Math.Abs(lastrankrowdiff[i, j]) < 10)
					{
						output += " ";
					}
					if (Math.Abs(lastrankrowdiff[i, j]) < 100)
					{
						output += " ";
					}
					if (lastrankrowdiff[i, j] > -1)
					{
						output += " ";
					}

					output = output + lastrankrowdiff[i, j].ToString() + "  ";
				}
				sw.WriteLine(output);
			}
			sw.WriteLine("");
			sw.WriteLine("");
			sw.WriteLine("Row    1     2     3     4     5\r\n");
			for (i = 1; i <= RANKROWSTOAVG; i++)
			{
				output = i.ToString() + "  ";
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				for (j = 1; j <= 5; j++)
				{
					if (Math.Abs(lastrankrowdifftot[i, j]) < 10)
					{
						output += " ";
					}
					if (Math.Abs(lastrankrowdifftot[i, j]) < 100)
					{
						output += " ";
					}
					if (lastrankrowdifftot[i, j] > -1)
					{
						output += " ";
					}

					output = output + lastrankrowdifftot[i, j].ToString() + "  ";
				}
				sw.WriteLine(output);
			}
			sw.Close();
		}

		/// <summary>
		/// Asks for a trim level from 0 to condition until a valid value is entered. Cancel ends
		/// the loop and returns trim_condition as it stands, which is -1 unless an earlier entry
		/// was parsed.
		/// </summary>
		public int combos_trim_input(int condition)
		{
			string output;
			int trim_condition;
			bool loop;
			Dialog1 f1 = new Dialog1();

			trim_condition = -1;
			loop = true;
			while (loop)
			{
				f1.label1.Text = "Enter your number to trim the combinations by.";
				f1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
				f1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
				f1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\nfor the total un-trimmed results. If so, that could take a few minutes.";
				f1.label5.Text = "";
				f1.label6.Text = "Enter a number between 0 and " + condition.ToString();

				if (f1.ShowDialog() == DialogResult.OK)
				{
					output = f1.textBox1.Text;

					if (output == "")
					{
						MessageBox.Show("You must enter a number. Please try again.");
					}
					else
					{
						try
						{
							int.Parse(output);
						}
						catch
						{
							MessageBox.Show("Please enter a valid number between 0 and " + condition.ToString());
							continue;
						}


						trim_condition = Convert.ToInt32(output);
						if (trim_condition < 0 || trim_condition > condition)
						{
							MessageBox.Show("Please enter a number between 0 and " + condition.ToString());
						}
						else
						{
							loop = false;
							f1.Close();
							return trim_condition;
						}

					}

				}
				else
				{
					break;
				}

			}
			f1.Close();
			return trim_condition;
		}

		/// <summary>
		/// Skips the trim for -1; otherwise passes best_combos with its row count to
		/// dll_imports.trim_combos_5 and keeps the returned count as combos_total.
		/// </summary>
		public void combos_trim(int combo_condition)
		{
			if (combo_condition != -1)
			{
				combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
			}
		}
		/// <summary>
		/// Same call as combos_trim; combos_random runs this one on a task.
		/// </summary>
		public void combos_trim2(int combo_condition)
		{
			if (combo_condition != -1)
			{
				combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
			}
		}

		/// <summary>
		/// Reads the batch files one after another, appending each to the rows kept so far, trims
		/// the whole array through dll_imports after every file, and starts the next file right
		/// after the returned count. The last file is handled separately with 1 instead of 0 as the
		/// final argument.
		/// </summary>
		public void combos_trim3(int combo_condition)
		{
			int start = 1;
			int start2=0;
			for (int i = 1; i < combos_files_total; i++)
			{
				int t = combos_all_readnums(start, combos_files[i]);
				all_combos_total = (start + t - 1);
				all_combos_total = dll_imports.trim_combos_5_all_no_limit(all_combos_nums, all_combos_total, combo_condition, start2);
				start = all_combos_total + 1;
			}
			start2 = 1;
			int t2 = combos_all_readnums(start, combos_files[combos_files_total]);
			all_combos_total = (start + t2 - 1);
			all_combos_total = dll_imports.trim_combos_5_all_no_limit(all_combos_nums, all_combos_total, combo_condition, start2);
		}

		/// <summary>
		/// Trims best_combos without a -1 guard; random_analyze2 calls it only when a match level
		/// was entered.
		/// </summary>
		public void combos_trim4(int combo_condition)
		{
			combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
		}

		/// <summary>
		/// Hands best_combos and its row count to dll_imports.sort_combos_5; combos_total is
		/// unchanged.
		/// </summary>
		public void combos_sort()
		{
			dll_imports.sort_combos_5(best_combos, combos_total);
		}

		/// <summary>
		/// Managed trim that deletes every later row sharing more than combo_condition numbers with
		/// an earlier kept row. With condition 2, (1,2,3,4,5) removes (1,2,3,9,10), which shares
		/// three numbers.
		/// </summary>
		public void combos_trim5(int combo_condition)
		{
			int match_count;
			for (int i = 1; i <= combos_total; i++)
			{
				for (int j = i + 1; j <= combos_total; j++)
				{
					match_count = 0;
					for (int k = 1; k <= 5; k++)
					{
						for (int l = 1; l <= 5; l++)
						{
							if (best_combos[i, k] == best_combos[j, l])
							{
								match_count += 1;
							}
						}
					}
					if (match_count > combo_condition)
					{
						for (int p = j; p <= combos_total - 1; p++)
						{
							for (int q = 1; q <= 5; q++)
							{
								best_combos[p, q] = best_combos[p + 1, q];
							}
						}
						// Removing a row shifts the rows below it up by one, so j steps back to
						// test the row that moved into its place, and combos_total shrinks. Only
						// columns 1 to 5 are shifted.
						j -= 1;
						combos_total -= 1;
					}
				}
			}
		}



		/// <summary>
		/// Scores best_combos against the draw history through dll_imports.
		/// </summary>
		public void combos_matches()
		{

			dll_imports.matches_combos_5(best_combos, combos_total, draws, nums);
		}

		/// <summary>
		/// Scores all_combos_nums against the draw history through dll_imports.
		/// </summary>
		public void combos_matches2()
		{
			dll_imports.matches_combos_5_all(all_combos_nums, all_combos_total, draws, nums);
		}

		/// <summary>
		/// Managed scoring: for each row it counts the draws sharing 2, 3, 4 or 5 numbers, then
		/// stores the highest level reached in column 6 and the number of draws at that level in
		/// column 7. A row hitting three draws with 2 and one with 4 gets 4 and 1; a row with no
		/// level of 2 or more keeps its old columns.
		/// </summary>
		public void combos_matches3()
		{
			MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws." + "\r\n\r\n" + "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.");

			for (int i = 1; i <= combos_total; i++)
			{
				int j, k, l;
				bool two_found = false;
				bool three_found = false;
				bool four_found = false;
				bool five_found = false;
				int two_count = 0;
				int three_count = 0;
				int four_count = 0;
				int five_count = 0;
				for (j = 1; j <= draws; j++)
				{
					int found = 0;
					for (k = 1; k <= 5; k++)
					{
						for (l = 1; l <= 5; l++)
						{
							if (best_combos[i, k] == nums[j, l])
							{
								found += 1;
							}
						}
					}
					if (found == 2)
					{
						two_found = true;
						two_count += 1;
					}
					else if (found == 3)
					{
						three_found = true;
						three_count += 1;
					}
					else if (found == 4)
					{
						four_found = true;
						four_count += 1;
					}
					else if (found == 5)
					{
						five_found = true;
						five_count += 1;
					}
				}
				if (five_count > 0)
				{
					two_found = false;
					three_found = false;
					four_found = false;

				}
				else if (four_count > 0)
				{
					two_found = false;
					three_found = false;
					five_found = false;

				}
				else if (three_count > 0)
				{
					two_found = false;
					four_found = false;
					five_found = false;

				}
				else if (two_count > 0)
				{
					three_found = false;
					four_found = false;
					five_found = false;

				}
				if (two_found)
				{
					best_combos[i, 6] = 2;
					best_combos[i, 7] = two_count;
				}
				else if (three_found)
				{
					best_combos[i, 6] = 3;
					best_combos[i, 7] = three_count;
				}
				else if (four_found)
				{
					best_combos[i, 6] = 4;
					best_combos[i, 7] = four_count;
				}
				else if (five_found)
				{
					best_combos[i, 6] = 5;
					best_combos[i, 7] = five_count;
				}

			}
		}

		/// <summary>
		/// Orders best_combos by match level ascending, then by count ascending among rows with
		/// equal levels, swapping all seven columns.
		/// </summary>
		public void combos_matches_sort()
		{
			bool swap;
			int i, j, k, l, m;
			int[] t = new int[8];
			MessageBox.Show("The application will now sort the matches. Please wait ...");
			form1.Refresh();


			// The second pass only swaps rows whose levels already match, so it refines the order
			// left by the first pass without undoing it.
			for (m = 1; m <= 2; m++)
			{
				for (i = 1; i <= combos_total; i++)
				{
					for (j = i + 1; j <= combos_total; j++)
					{
						k = 5 + m;

						swap = false;
						if (m == 1)
						{
							if (best_combos[i, k] > best_combos[j, k])
							{
								swap = true;
							}
						}
						else if (best_combos[i, k] > best_combos[j, k] && best_combos[i, k - 1] == best_combos[j, k - 1])
						{
							swap = true;

						}

						if (swap)
						{
							for (l = 1; l <= 7; l++)
							{
								t[l] = best_combos[i, l];
								best_combos[i, l] = best_combos[j, l];
								best_combos[j, l] = t[l];
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks for five different numbers from 1 to 50 and reports the highest level, 2 to 5, at
		/// which they match any best_combos row. It also gives the first row found at that level
		/// and that row's 1-based index.
		/// </summary>
		public void combos_check()
		{
			string output, input;
			int n, m, k;
			string[] number_matches = new string[COMBOS_LIMIT];
			char[] splitter = {' '};
			int[] check_nums = new int[7];
			int[] results = new int[6];
			int current_line = 1;
			bool two_found, three_found, four_found, five_found;
			int two_count = 0, three_count = 0, four_count = 0, five_count = 0, row = 0;
			bool loop;
			Dialog1 f1 = new Dialog1();
			loop = true;

			while (loop)
			{
				f1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
				f1.label2.Text = "Make sure there are spaces between the numbers.";
				f1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
				f1.label5.Text = "It will find if the entered numbers have 2, 3, 4, or 5 numbers matching the predicted numbers.\r\nFor example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\nand enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\nto see if the last drawn numbers match any of the predicted numbers.";
				f1.label4.Text = "The last stored date is " + drawdate[draws];
				f1.label6.Text = "Enter 5 numbers in the range of 1 to 50.";

				if (f1.ShowDialog() == DialogResult.OK)
				{
					input = f1.textBox1.Text;

					if (input == "")
					{
						output = "You must enter the numbers. Please try again.";
						MessageBox.Show(output);
					}
					else
					{
						number_matches = input.Split(splitter);
						int b = -1;
						for (k = 0; k < number_matches.Length; k++)
						{
							if (number_matches[k] != "")
							{
								b++;
								number_matches[b] = number_matches[k];
							}

						}
						// After packing, b is the index of the last non-empty token, so 4 means
						// exactly five values.
						if (b != 4)
						{
							output = "You must enter exactly 5 numbers. Please try again.";
							MessageBox.Show(output);
						}
						else
						{
							row = 0;
							bool isInt = false;
							for (k = 0; k <= 4; k++)
							{
								try
								{
									int.Parse(number_matches[row]);
								}
								catch
								{
									isInt = true;
									break;
								}
								row++;
							}
							if (isInt)
							{
								output = "Please enter a valid number. Please try again.";
								MessageBox.Show(output);
							}
							else
							{
								row = 0;
								for (k = 1; k <= 5; k++)
								{
									check_nums[k] = Convert.ToInt32(number_matches[row]);
									row++;
								}

								isInt = false;
								for (k = 1; k <= 5; k++)
								{
									if (check_nums[k] < 1 || check_nums[k] > NUMLIMIT)
									{
										isInt = true;
									}
								}

								if (isInt)
								{
									output = "The entered numbers were out of range. Please try again.";
									MessageBox.Show(output);
								}
								else
								{
									isInt = false;
									for (k = 1; k <= 5; k++)
									{
										for (m = k + 1; m <= 5; m++)
										{
											if (check_nums[k] == check_nums[m])
											{
												isInt = true;
											}
										}
									}
									if (isInt)
									{
										output = "Some of the 5 pick numbers were equal. Please try again.";
										MessageBox.Show(output);
									}
									else
									{
										loop = false;
										two_found = false;
										three_found = false;
										four_found = false;
										five_found = false;
										two_count = 0;
										three_count = 0;
										four_count = 0;
										five_count = 0;
										int found_max = 0;

										// found_max is a running maximum, and a row is counted
										// only when its match count equals the maximum reached so
										// far. For rows matching 2, 4, 3 and 4, rows 1, 2 and 4
										// are counted, and row 2 is reported as the first at level
										// 4.
										for (k = 1; k <= combos_total; k++)
										{
											int found = 0;
											for (n = 1; n <= 5; n++)
											{
												for (m = 1; m <= 5; m++)
												{
													if (best_combos[k, n] == check_nums[m])
													{
														found++;
													}
												}
											}
											if (found > found_max)
											{
												found_max = found;
											}
											if (found == 2 && found >= found_max)
											{
												two_found = true;
												two_count += 1;
												if (two_count == 1)
												{
													current_line = k;
													for (m = 1; m <= 5; m++)
														results[m] = best_combos[k, m];
												}
											}
											else if (found == 3 && found >= found_max)
											{
												three_found = true;
												three_count += 1;
												if (three_count == 1)
												{
													current_line = k;
													for (m = 1; m <= 5; m++)
														results[m] = best_combos[k, m];
												}
											}
											else if (found == 4 && found >= found_max)
											{
												four_found = true;
												four_count += 1;
												if (four_count == 1)
												{
													current_line = k;
													for (m = 1; m <= 5; m++)
														results[m] = best_combos[k, m];
												}
											}
											else if (found == 5 && found >= found_max)
											{
												five_found = true;
												five_count += 1;
												if (five_count == 1)
												{
													current_line = k;
													for (m = 1; m <= 5; m++)
														results[m] = best_combos[k, m];
												}
											}

										}

										// Clears every flag below the highest level that was
										// counted, so the chain below prints only that level.
										if (five_count > 0)
										{
											two_found = false;
											three_found = false;
											four_found = false;
										}
										else if (four_count > 0)
										{
											two_found = false;
											three_found = false;
											five_found = false;
										}
										else if (three_count > 0)
										{
											two_found = false;
											four_found = false;
											five_found = false;
										}
										else if (two_count > 0)
										{
											three_found = false;
											four_found = false;
											five_found = false;
										}
										if (two_found)
										{
											output = "Numbers 2 found:  " + results[1] + "  " + results[2] + "  " + results[3] + "  " + results[4] + "  " + results[5] + "  line " + current_line;
										}
										else if (three_found)
										{
											output = "Numbers 3 found:  " + results[1] + "  " + results[2] + "  " + results[3] + "  " + results[4] + "  " + results[5] + "  line " + current_line;
										}
										else if (four_found)
										{
											output = "Numbers 4 found:  " + results[1] + "  " + results[2] + "  " + results[3] + "  " + results[4] + "  " + results[5] + "  line " + current_line;
										}
										else if (five_found)
										{
											output = "Numbers 5 found:  " + results[1] + "  " + results[2] + "  " + results[3] + "  " + results[4] + "  " + results[5] + "  line " + current_line;
										}

										else
										{
											output = "Your numbers did not have any matches or there was only 1 number matching.";
										}
										MessageBox.Show(output);
									}
								}
							}
						}
					}
				}
				else
				{
					break;
				}
			}
		}

		/// <summary>
		/// Writes best_combos with match level and count to a file whose name and header depend on
		/// which one of the do_combos flags is set. With none set, it writes to the appPathAll file
		/// with the first header.
		/// </summary>
		public void combos_output()
		{
			int i, j;
			string path = appPath;
			string output = "";
			if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
			{
				path = appPathAll + "\\combos_output_all_nums_non_modular_sorted_by_nums.txt";
				output = "These combinations were picked from the top 20 of the leat played numbers of 1-69.\r\n";
				output += "100,000 combinations were generated from those top 20 numbers.\r\n";
				output += "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
				output += "Set       Numbers 1-5                    Matches\r\n\r\n";
			}
			else if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
			{
				path = outputFolderGame + "combos_averages.txt";
				output = "These combinations were picked from the numbers average ranks for numbers 1-50.\r\n\r\n";
				output += "About 59,000 combinations were generated from those numbers.\r\n\r\n";
				output += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
				output += "which more than your entered number matched between sets.\r\n\r\n";
				output += "Set        Numbers 1-5           Matches\r\n\r\n";
			}
			else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
			{
				path = outputFolderGame + "combos_predict.txt";
				output = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-50.\r\n\r\n";
				output += "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
				output += "The total depends on the predicted ranks.\r\n\r\n";
				output += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
				output += "which more than your entered number matched between sets.\r\n\r\n";
				output += "Set        Numbers 1-5           Matches\r\n\r\n";
			}
			else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
			{
				path = outputFolderGame + "combos_random.txt";
				output = "These combinations were picked by generating random numbers for the 5 pick numbers of 1-50.\r\n\r\n";
				output += "100,000 combinations were generated.\r\n\r\n";
				output += "The generated numbers were trimmed down by removing the sets of numbers for which more \r\n";
				output += "than your entered number matched for all sets of numbers.\r\n\r\n";
				output += "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
				output += "Set        Numbers 1-5           Matches\r\n\r\n";
			}
			else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
			{
				path = outputFolderGame + "combos_offset.txt";
				output = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-50.\r\n\r\n";
				output += "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
				output += "About 59,000 combinations were generated from those numbers.\r\n\r\n";
				output += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
				output += "which more than your entered number matched between sets.\r\n\r\n";
				output += "Set        Numbers 1-5           Matches\r\n\r\n";
			}
			// Clears all four flags before writing, so the next generator starts from a clean
			// state.
			do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
			StreamWriter sw = new StreamWriter(path);
			sw.WriteLine(output);
			for (i = 1; i <= combos_total; i++)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				if (i < 10000)
				{
					output += " ";
				}
				if (i < 100000)
				{
					output += " ";
				}

				output += "   ";

				for (j = 1; j <= 5; j++)
				{
					if (best_combos[i, j] < 10)
					{
						output += " ";
					}
					output += "  ";
					output += best_combos[i, j].ToString();
				}
				output = output + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
				sw.WriteLine(output);
			}
			sw.Close();
		}

		/// <summary>
		/// Runs five rounds of 100,000 random sets, each trimmed at level 2, scored and appended to
		/// one file with running ranks. It then reads all kept sets back, trims and scores them
		/// again together, and writes the combined file.
		/// </summary>
		public void combos_random()
		{
			do_combos_6 = true;
			// Writing a single empty line truncates the file left by any earlier run before the
			// rounds append to it.
			StreamWriter sw = new StreamWriter(appPath + "\\powerballcombosrandom.txt");
			sw.WriteLine("");
			sw.Close();

			string msg = "This method generates 100,000 random sets of numbers for the 5 pick numbers 1-69." + "\r\n\r\n" + "Then those combinations are trimmed so that no more than 1 number above 59 is in each set of numbers. " + "That is because the low occurrence of those numbers above 59 in the drawn numbers distorts the sort by matches. " + "That way the results of this method more reflect an even distribution of numbers sorted by matches." + "\r\n\r\n" + "Then those sets of numbers are sorted by matches against the total drawn numbers." + "\r\n\r\n" + "This method may be better than just doing quick picks because it sorts by matches to give you the lowest matches." + "\r\n\r\n" + "This method takes a little longer than the other Find Best Combinations methods, so please wait." + "\r\n\r\n" + "The speed of this operation depends on the speed of your computer";
			MessageBox.Show(msg);

			combos_total_all = 0;
			for (int p = 1; p <= 5; p++)
			{
				combos_find4();
				combos_condition_output = 2;
				if (combos_condition_output != -1)
				{
					Task.Factory.StartNew(() => combos_trim2(combos_condition_output)).Wait();
					combos_matches();
					combos_random_output(combos_total_all);
					combos_total_all += combos_total;
				}
			}
			// The re-read rows have no match columns yet, so the final trim and score run on the
			// combined set.
			combos_random_input();
			combos_trim(combos_condition_output);
			combos_matches();
			combos_random_output_all();
		}

		/// <summary>
		/// Reloads best_combos from the appended rounds file. Every row is zeroed first, blank
		/// lines are skipped, and each row takes tokens 1 to 5, token 0 being the running rank.
		/// </summary>
		public void combos_random_input()
		{

			int j;
			string input;
			string[] substring = new string[COMBOS_LIMIT];
			char[] splitter = {' ' };
			StreamReader sr = new StreamReader(appPath + "\\powerballcombosrandom.txt");

			for (int i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 7; j++)
				{
					best_combos[i, j] = 0;
				}


			}
			combos_total = 0;
			while ((input = sr.ReadLine()) != null)
			{
				if (input != "")
				{
					substring = input.Split(splitter);
					int b = -1;
					for (int i = 0; i < substring.Length; i++)
					{
						if (substring[i] != "")
						{
							b++;
							substring[b] = substring[i];
						}
					}
					combos_total++;
					int k = 1;
					for (j = 1; j <= 5; j++)
					{
						best_combos[combos_total, j] = Convert.ToInt32(substring[k]);
						k++;
					}
				}
			}
			sr.Close();

		}

		/// <summary>
		/// Appends the current batch, numbering rows from combos_total_all + 1 so that ranks
		/// continue across the rounds; the total argument is not read.
		/// </summary>
		public void combos_random_output(int total)
		{
			int i, j;
			string output;
			StreamWriter sw = new StreamWriter(appPath + "\\powerballcombosrandom.txt", true);

			for (i = 1; i <= combos_total; i++)
			{
				j = i + combos_total_all;
				output = j.ToString();
				if (j < 10)
				{
					output += " ";
				}
				if (j < 100)
				{
					output += " ";
				}
				if (j < 1000)
				{
					output += " ";
				}
				if (j < 10000)
				{
					output += " ";
				}

				output += "  ";

				for (j = 1; j <= 5; j++)
				{
					if (best_combos[i, j] < 10)
					{
						output += " ";
					}
					output += "  ";
					output += best_combos[i, j].ToString();
				}
				sw.WriteLine(output);
			}
			sw.Close();
		}
		/// <summary>
		/// Writes the final combined rows with match level and count to a separate file in appPath.
		/// </summary>
		public void combos_random_output_all()
		{
			int i, j;
			string output;
			StreamWriter sw = new StreamWriter(appPath + "\\powerballcombosrandomall.txt");


			for (i = 1; i <= combos_total; i++)
			{

				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}
				if (i < 10000)
				{
					output += " ";
				}

				output += "  ";

				for (j = 1; j <= 5; j++)
				{
					if (best_combos[i, j] < 10)
					{
						output += " ";
					}
					output += "  ";
					output += best_combos[i, j].ToString();
				}
				output = output + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
				sw.WriteLine(output);
			}
			sw.Close();
		}

		/// <summary>
		/// Gives each main number a percentage from its draw count k over n = draws + 1 and sorts
		/// prob_array highest first. Each percentage multiplies the factor d2 by P^k, by 0.98^(n −
		/// k) and by 100.
		/// </summary>
		public void probability()
		{
			int i, j, k, l, p, q, m;
			double[] t = new double[NUMLIMIT + 1];
			double d1, d2, d3, d4, d5, b, mod;


			sort(draws);


			int[,] outtot = new int[NUMLIMIT + 1, 2 + 1];

			// n is one more than the number of loaded draws.
			double probnum = draws + 1;

			for (i = 1; i <= NUMLIMIT; i++)
			{
				outtot[i, 1] = sortnums[i, 1];
				outtot[i, 2] = sortnums[i, 2];
			}


			for (i = 1; i <= NUMLIMIT; i++)
			{
				prob_array[i].num = outtot[i, 1];
				d3 = probnum;
				d4 = outtot[i, 2];
				d5 = d3 - d4;
				// d2 multiplies in the falling d3 and divides by the falling d4 and d5, each
				// floored at 1, so it builds n!/(k!(n−k)!) one factor at a time. For n = 10 and k
				// = 2 it reaches 45; with 0.02² = 0.0004 and 0.98⁸ ≈ 0.8508 the result is about
				// 1.53 percent.
				d2 = d3 / (d4 * d5);
				while (d3 >= 2)
				{
					d3--;
					d4--;
					d5--;
					if (d4 < 1.0)
					{
						d4 = 1.0;
					}
					if (d5 < 1.0)
					{
						d5 = 1.0;
					}
					d2 = d2 * d3 / (d4 * d5);
					// For rows 48 to 50 of the sorted list, the three most drawn numbers, extra
					// falling factors of d3 are multiplied in whenever d3 is a multiple of 100 and
					// d2 has dropped below 0.00001; those d3 values are then skipped by the main
					// loop.
					if (i > 47)
					{
						if (d3 % 100 == 0)
						{
							while (d2 < 0.00001 && d3 >= 2)
							{
								d3--;
								d2 = d2 * d3;
							}
						}
					}

					// When d3 reaches 1 while a denominator is still above 1, d3 is reset to 2 so
					// the loop keeps dividing.
					if (d3 == 1)
					{
						if (d4 > 1 || d5 > 1)
						{
							d3 = 2;
						}
					}
				}

				// A count large enough to underflow P^k to zero is replaced by the smallest
				// positive double, so the product stays above zero.
				d1 = Math.Pow(P, outtot[i, 2]);

				if (d1 == 0.0)
				{
					d1 = double.Epsilon;
				}

				d4 = Math.Pow(0.98, probnum - outtot[i, 2]);
				prob_array[i].prob = d2 * d1 * d4;

				prob_array[i].prob = prob_array[i].prob * 100.0;

			}

			// Exchange sort on the percentage, highest first, moving num along with it.
			for (i = 1; i <= NUMLIMIT; i++)
			{
				for (j = i + 1; j <= NUMLIMIT; j++)
				{
					if (prob_array[i].prob < prob_array[j].prob)
					{
						k = prob_array[i].num;
						b = prob_array[i].prob;
						prob_array[i].num = prob_array[j].num;
						prob_array[i].prob = prob_array[j].prob;
						prob_array[j].num = k;
						prob_array[j].prob = b;
					}
				}
			}
		}


		/// <summary>
		/// Writes the ranked prob_array rows as rank, number and percentage to a file in appPath.
		/// </summary>
		public void probability_output()
		{
			int i;
			string output;
			StreamWriter sw = new StreamWriter(appPath + "\\powerballprobability.txt");
			output = "Probabilities" + "\r\n\r\n";
			sw.WriteLine(output);
			for (i = 1; i <= NUMLIMIT; i++)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				output += "   ";
				output = output + prob_array[i].num.ToString();
				if (prob_array[i].num < 10)
				{
					output += " ";
				}
				output = output + "    " + prob_array[i].prob.ToString() + " %";
				sw.WriteLine(output);
			}
			sw.Close();
		}

		/// <summary>
		/// Returns the product of 2 up to x, which is 1 for any x below 2.
		/// </summary>
		public double factorial(double x)
		{
			double fac_total = 1.0;
			for (int i = 2; i <= x; i++)
			{
				fac_total *= i;
			}
			return fac_total;

		}
		/// <summary>
		/// Asks for five different main numbers and two different extra balls, compares them with
		/// every draw in the history and reports the highest match level found, from 2 up to 7,
		/// with its count. One matched ball counts as 6 and both as 7.
		/// </summary>
		public void check_matches()
		{
			string output, input;
			int m, l, j;
			string[] matches = new string[COMBOS_LIMIT];
			char[] splitter = {' ' };
			int[] check_nums = new int[10];
			bool two_found, three_found, four_found, five_found;
			bool isInt;
			int two_count, three_count, four_count, five_count, six_count, seven_count;
			int found;
			bool loop;
			Dialog1 f1 = new Dialog1();

			loop = true;
			while (loop)
			{
				f1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
				f1.label2.Text = "Make sure there are spaces between the numbers.";
				f1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
				f1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 number matches from the\r\nprevious drawings.";
				f1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 4, 5, 6 and 7 number matches .";
				f1.label6.Text = "Enter 5 numbers in the range of 1 to 50, followed by the 2 euro balls in the range of 1 to 10.";

				if (f1.ShowDialog() == DialogResult.OK)
				{
					input = f1.textBox1.Text;

					if (input == "")
					{
						output = "You must enter the numbers. Please try again.";
						MessageBox.Show(output);
					}
					else
					{
						matches = input.Split(splitter);
						int b = -1;
						for (j = 0; j < matches.Length; j++)
						{
							if (matches[j] != "")
							{
								b++;
								matches[b] = matches[j];
							}

						}
						// After packing, b = 6 means exactly seven values were entered.
						if (b != 6)
						{
							output = "You must enter exactly 7 numbers. Please try again.";
							MessageBox.Show(output);
						}
						else
						{
							b = 0;
							isInt = false;
							for (j = 0; j <= 6; j++)
							{
								try
								{
									int.Parse(matches[b]);
								}
								catch
								{
									isInt = true;
									break;
								}
								b++;
							}
							if (isInt)
							{
								output = "Please enter valid numbers. Please try again.";
								MessageBox.Show(output);
							}
							else
							{
								b = 0;
								for (j = 1; j <= 7; j++)
								{
									check_nums[j] = Convert.ToInt32(matches[b]);
									b++;
								}

								isInt = false;
								for (j = 1; j <= 5; j++)
								{
									if (check_nums[j] < 1 || check_nums[j] > NUMLIMIT)
									{
										isInt = true;
									}
								}
								// Balls are checked against 1..XLIMIT, main numbers against
								// 1..NUMLIMIT.
								if (check_nums[6] < 1 || check_nums[6] > XLIMIT || check_nums[7] < 1 || check_nums[7] > XLIMIT)
								{
									isInt = true;
								}
								if (isInt)
								{
									output = "The entered numbers were out of range. Please try again.";
									MessageBox.Show(output);
								}
								else
								{
									isInt = false;
									for (j = 1; j <= 5; j++)
									{
										for (m = j + 1; m <= 5; m++)
										{
											if (check_nums[j] == check_nums[m])
											{
												isInt = true;
											}
										}
									}
									if (isInt)
									{
										output = "Some of the 5 pick numbers were equal. Please try again.";
										MessageBox.Show(output);
									}
									else
									{

										if (check_nums[6] == check_nums[7])
										{
											isInt = true;
										}
										if (isInt)
										{
											output = "The 2 lucky stars were equal. Please try again.";
											MessageBox.Show(output);
										}
										else
										{
											loop = false;
											two_found = false;
											three_found = false;
											four_found = false;
											five_found = false;
											two_count = 0;
											three_count = 0;
											four_count = 0;
											five_count = 0;
											six_count = 0;
											seven_count = 0;
											for (j = 1; j <= draws; j++)
											{
												found = 0;
												for (int k = 1; k <= 5; k++)
												{
													for (l = 1; l <= 5; l++)
													{
														if (nums[j, k] == check_nums[l])
														{
															found += 1;
														}
													}
												}
												// Status 1 is counted as a six-number match and
												// status 2 as seven; the -1 status falls through
												// every branch uncounted.
												int xballstatus = check_matches_xball(j, check_nums);
												if (found == 2)
												{
													two_found = true;
													two_count += 1;
												}
												else if (found == 3)
												{
													three_found = true;
													three_count += 1;
												}
												else if (found == 4)
												{
													four_found = true;
													four_count += 1;
												}
												else if (found == 5 && xballstatus == 0)
												{
													five_found = true;
													five_count += 1;
												}
												else if (found == 5 && xballstatus == 1)
												{
													six_count += 1;
												}
												else if (found == 5 && xballstatus == 2)
												{
													seven_count += 1;
												}

											}
											// Keeps only the highest level reached and zeroes the
											// counts of the others, so the message chain below
											// reports that level.
											if (seven_count > 0)
											{
												two_found = false;
												three_found = false;
												four_found = false;
												five_found = false;
												six_count = 0;
											}
											else if (six_count > 0)
											{
												two_found = false;
												three_found = false;
												four_found = false;
												five_found = false;
												seven_count = 0;
											}
											else if (five_count > 0)
											{
												two_found = false;
												three_found = false;
												four_found = false;
												six_count = 0;
												seven_count = 0;
											}
											else if (four_count > 0)
											{
												two_found = false;
												three_found = false;
												five_found = false;
												six_count = 0;
												seven_count = 0;
											}
											else if (three_count > 0)
											{
												two_found = false;
												four_found = false;
												five_found = false;
												six_count = 0;
												seven_count = 0;
											}
											else if (two_count > 0)
											{
												three_found = false;
												four_found = false;
												five_found = false;
												six_count = 0;
												seven_count = 0;
											}
											if (two_found)
											{
												output = "Your numbers found only the matches of 2 numbers " + two_count + " number of times.";
											}
											else if (three_found)
											{
												output = "Your numbers found only the matches of 3 numbers " + three_count + " number of times.";
											}
											else if (four_found)
											{
												output = "Your numbers found only the matches of 4 numbers " + four_count + " number of times.";
											}
											else if (five_found)
											{
												output = "Your numbers found only the matches of 5 numbers " + five_count + " number of times.";
											}
											else if (six_count > 0)
											{
												output = "Your numbers found the matches of 6 numbers " + six_count + " number of times.";
											}
											else if (seven_count > 0)
											{
												output = "Your numbers found the matches of 7 numbers " + seven_count + " number of times.";
											}
											else
											{
												output = "Your numbers did not have any matches or there was only 1 number matching.";
											}
											MessageBox.Show(output);
										}
									}
								}
							}
						}
					}
				}
				else
				{
					break;
				}
			}



		}

		/// <summary>
		/// Compares one draw's balls with the entered pair in check_nums[6] and [7]. It returns 0
		/// when neither hits, 1 when exactly one of the draw's balls is among them and 2 when both
		/// are, in either order. It returns -1 only when the draw holds one value twice and that
		/// value was entered.
		/// </summary>
		public int check_matches_xball(int i, int[] check_nums)
		{
			int status = -1;
			if ((xball[i] != check_nums[6]) && (xball[i] != check_nums[7]) && (xball2[i] != check_nums[6]) && xball2[i] != check_nums[7])
			{
				status = 0;
			}
			else if ((xball[i] == check_nums[6] || xball[i] == check_nums[7]) && (xball2[i] != check_nums[6] && xball2[i] != check_nums[7]))
			{
				status = 1; //euro ball matched
			}
			else if ((xball[i] != check_nums[6] && xball[i] != check_nums[7]) && (xball2[i] == check_nums[6] || xball2[i] == check_nums[7]))
			{
				status = 1;
			}
			else if ((xball[i] == check_nums[6] && xball2[i] == check_nums[7]) || (xball[i] == check_nums[7] && xball2[i] == check_nums[6]))
			{
				status = 2;
			}
			return status;
		}


		/// <summary>
		/// For each draw from 2 on, compares it with every earlier draw and stores in
		/// check_matches_hist a message naming the highest match level reached and how many earlier
		/// draws reached it.
		/// </summary>
		public void check_matches_history()
		{
			int i, j, k, l;
			bool two_found, three_found, four_found, five_found, six_found, seven_found;
			int two_count, three_count, four_count, five_count, six_count, seven_count;
			int found;
			string output;
			int xballstatus = -1;
			MessageBox.Show("This operation checks each draw date numbers for the number of matches for previous draws." + "\r\n\r\n" + "Please wait while the application does this. The speed will depend on the speed of your computer.");
			for (i = 2; i <= draws; i++)
			{
				two_found = false;
				three_found = false;
				four_found = false;
				five_found = false;
				six_found = false;
				seven_found = false;
				two_count = 0;
				three_count = 0;
				four_count = 0;

				five_count = 0;
				six_count = 0;
				seven_count = 0;
				for (j = 1; j <= i - 1; j++)
				{
					found = 0;
					for (k = 1; k <= 5; k++)
					{
						for (l = 1; l <= 5; l++)
						{

							if (nums[i, k] == nums[j, l])
							{
								found += 1;
							}
						}
					}
					xballstatus = check_xballs(i, j);
					if (found == 2)
					{
						two_found = true;

						two_count += 1;
					}
					else if (found == 3)
					{
						three_found = true;

						three_count += 1;
					}
					else if (found == 4)
					{
						four_found = true;

						four_count += 1;
					}
					else if (found == 5 && xballstatus == 0)
					{
						five_found = true;

						five_count += 1;
					}
					else if (found == 5 && (xballstatus == 1 || xballstatus == 2))
					{
						six_found = true;

						six_count += 1;
					}
					else if (found == 5 && xballstatus == 3)
					{
						seven_found = true;

						seven_count += 1;
					}

				}
				if (seven_count > 0)
				{
					two_found = false;
					three_found = false;
					four_found = false;
					five_found = false;
					six_found = false;
				}
				else if (six_count > 0)
				{
					two_found = false;
					three_found = false;
					four_found = false;
					five_found = false;
					seven_found = false;
				}
				else if (five_count > 0)
				{
					two_found = false;
					three_found = false;
					four_found = false;
					six_found = false;
					seven_found = false;
				}
				else if (four_count > 0)
				{
					two_found = false;
					three_found = false;
					five_found = false;
					six_found = false;
					seven_found = false;
				}
				else if (three_count > 0)
				{
					two_found = false;
					four_found = false;
					five_found = false;
					six_found = false;
					seven_found = false;
				}
				else if (two_count > 0)
				{
					three_found = false;
					four_found = false;
					five_found = false;
					six_found = false;
					seven_found = false;
				}
				if (two_found)
				{
					output = "Matches 2 numbers " + two_count + " number of times.";

				}
				else if (three_found)
				{
					output = "Matches 3 numbers " + three_count + " number of times.";

				}
				else if (four_found)
				{
					output = "Matches 4 numbers " + four_count + " number of times.";

				}
				else if (five_found)
				{
					output = "Matches 5 numbers " + five_count + " number of times.";

				}
				else if (six_found)
				{
					output = "Matches 6 numbers " + six_count + " number of times.";

				}
				else if (seven_found)
				{
					output = "Matches 7 numbers " + seven_count + " number of times.";

				}
				else
				{
					output = "The numbers did not have any matches or there was only 1 number matching.";
				}

				// Draw 1 is never visited, so its entry stays null and prints as nothing when
				// concatenated.
				check_matches_hist[i] = output;

			}
		}

		/// <summary>
		/// Writes every draw with its numbers, balls and stored history message to
		/// checkmatcheshistory.txt.
		/// </summary>
		public void check_matches_history_output()
		{
			string output;
			int i, j;
			StreamWriter sw = new StreamWriter(outputFolderGame + "checkmatcheshistory.txt");
			output = "Draw  Date        Numbers 1 thru 5    S1  S2    Check matches for all the EuroJackpot draws prior to the listed date" + "\r\n\r\n";
			sw.WriteLine(output);
			for (i = 1; i <= draws; i++)
			{
				output = i.ToString() + "  ";
				if (i < 10)
				{
					output += " ";
				}
				if (i < 100)
				{
					output += " ";
				}
				if (i < 1000)
				{
					output += " ";
				}


				output += drawdate[i];

				for (j = 1; j <= 5; j++)
				{
					if (nums[i, j] < 10)
					{
						output += " ";
					}
					output = output + "  " + nums[i, j].ToString();
				}

				if (xball[i] < 10)
				{
					output += " ";
				}
				output = output + "  " + xball[i].ToString();

				if (xball2[i] < 10)
				{
					output += " ";
				}
				output = output + "  " + xball2[i].ToString();


				output = output + "    " + check_matches_hist[i];

				sw.WriteLine(output);


			}
			sw.Close();
		}

		/// <summary>
		/// Asks how many recent draws to sort and repeats until the answer is 1 to draws. Cancel
		/// returns -1, because outval is reset at the start of each round.
		/// </summary>
		public int sort_input_validate()
		{
			int outval;
			string output;
			Dialog5_sort_input f5 = new Dialog5_sort_input();
			outval = -1;
			bool loop = true;

			while (loop)
			{
				f5.textBox1.Text = draws.ToString();
				f5.label2.Text = "EuroJackpot";
				outval = -1;
				if (f5.ShowDialog() == DialogResult.OK)
				{
					output = f5.textBox5.Text;

					if (output == "")
					{
						MessageBox.Show("Please enter the number of draws to sort");
					}
					else
					{
						try
						{
							int.Parse(output);
						}
						catch
						{
							output = "Please enter a number between 1 and " + draws.ToString();
							MessageBox.Show(output);
							continue;
						}
						outval = Convert.ToInt32(output);
						if (outval < 1 || outval > draws)
						{
							output = "Please enter a number between 1 and " + draws.ToString();
							MessageBox.Show(output);
						}
						else
						{
							loop = false;

						}

					}
				}
				else
				{
					loop = false;
				}

			}
			f5.Close();
			return outval;
		}

		/// <summary>
		/// Counts numbers and balls over the last sortdraws draws, rows draws down to draws −
		/// sortdraws + 1, then fills sortnums and sortxball ascending by count. sortdraws must be
		/// between 1 and draws; with 500 draws and sortdraws 10 only rows 491 to 500 are counted.
		/// </summary>
		public void sort(int sortdraws)
		{
			int i, j, k, l, t;
			for (i = 1; i <= NUMLIMIT; i++)
			{
				numstotal[i] = 0;
			}
			for (i = 1; i <= 10; i++)
			{
				xballtotal[i] = 0;
			}

			for (i = draws; i >= draws - sortdraws + 1; i--)
			{
				for (j = 1; j <= 5; j++)
				{
					numstotal[nums[i, j]] += 1;
				}
				// Indexing by ball value relies on readnums having kept every ball within 1..10.
				xballtotal[xball[i]] += 1;
				xballtotal[xball2[i]] += 1;
			}





			for (i = 1; i <= 10; i++)
			{
				sortxball[i, 1] = i;
				sortxball[i, 2] = xballtotal[i];
			}
			for (i = 1; i <= NUMLIMIT; i++)
			{
				sortnums[i, 1] = i;
				sortnums[i, 2] = numstotal[i];
			}



			// Exchange sort: a row is swapped with any later row that has a smaller count, leaving
			// the counts ascending. Equal counts are never swapped with each other directly, but
			// other swaps can still change their order.
			for (i = 1; i <= 10; i++)
			{
				for (j = i + 1; j <= 10; j++)
				{
					k = 2;
					if (sortxball[i, k] > sortxball[j, k])
					{
						t = sortxball[i, 1];
						l = sortxball[i, 2];
						sortxball[i, 1] = sortxball[j, 1];
						sortxball[i, 2] = sortxball[j, 2];
						sortxball[j, 1] = t;
						sortxball[j, 2] = l;
					}
				}
			}

			for (i = 1; i <= NUMLIMIT; i++)
			{
				for (j = i + 1; j <= NUMLIMIT; j++)
				{
					k = 2;
					if (sortnums[i, k] > sortnums[j, k])
					{
						t = sortnums[i, 1];
						l = sortnums[i, 2];
						sortnums[i, 1] = sortnums[j, 1];
						sortnums[i, 2] = sortnums[j, 2];
						sortnums[j, 1] = t;
						sortnums[j, 2] = l;
					}
				}
			}



		}

		/// <summary>
		/// Sorts the last 10, 20, 30 ... draws and writes each ranking to numbersanalysis.txt. In
		/// each pass the 5, 10 and 20 least drawn numbers each get a point, and the point tables
		/// are written, ranked, at the end.
		/// </summary>
		public void analysisnums()
		{
			int i, j, k, xdate;
			bool last_time, extra_draws;
			string sortstring, drawsstring;
			StreamWriter sw = new StreamWriter(outputFolderGame + "numbersanalysis.txt");
			sw.WriteLine("These sorted draws are in sets of 10.");
			sw.WriteLine("That is because there are 50 numbers to choose from.");
			sw.WriteLine("And 5 (numbers per draw) times 10 = 50.");
			sw.WriteLine("This gives a good look at how often numbers are showing up." + "\r\n");
			sw.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly." + "\r\n\r\n");
			drawsstring = "             Least Drawn                                                               ";
			drawsstring += "                                                                                    ";
			drawsstring += "                                                                               Most Drawn";
			sw.WriteLine(drawsstring + "\r\n");
			for (i = 1; i <= NUMLIMIT; i++)
			{
				bestpicksnums5[i, 1] = i;
				bestpicksnums5[i, 2] = 0;
			}
			for (i = 1; i <= NUMLIMIT; i++)
			{
				bestpicksnums10[i, 1] = i;
				bestpicksnums10[i, 2] = 0;
			}
			for (i = 1; i <= NUMLIMIT; i++)
			{
				bestpicksnums20[i, 1] = i;
				bestpicksnums20[i, 2] = 0;
			}
			for (i = 1; i <= NUMLIMIT; i++)
			{
				bestpicksnumslast75[i, 1] = i;
				bestpicksnumslast75[i, 2] = 0;
			}


			// With 523 draws grp_max is 52 and extra_draws is true, so the passes cover the last
			// 10 to 520 draws and then one more pass covers all 523.
			int grp_max = draws / NUMSSORTRANGE;
			last_time = false;
			if (grp_max * NUMSSORTRANGE < draws)
			{
				extra_draws = true;
			}
			else
			{
				extra_draws = false;
			}
			for (j = 1; j <= grp_max; j++)
			{
				k = j * NUMSSORTRANGE;
				if (last_time)
				{
					k = draws;
				}




				// Each pass overwrites sortnums, so the points are added right after the sort and
				// before the next pass.
				sort(k);

				xdate = k;
				drawsstring = xdate.ToString();
				if (last_time)
				{
					sortstring = "The Total " + drawsstring + " draws";
				}
				else if (j == grp_max && (!extra_draws))
				{
					sortstring = "The Total " + drawsstring + " draws";
				}
				else
				{
					sortstring = "The last " + drawsstring + " draws";
				}
				sw.WriteLine("\r\n" + sortstring);





				for (i = 1; i <= NUMLIMIT; i++)
				{
					if (i <= 20)
					{
						bestpicksnums20[sortnums[i, 1], 2] += 1;
					}
					if (i <= 10)
					{
						bestpicksnums10[sortnums[i, 1], 2] += 1;
					}
					if (i <= 5)
					{
						bestpicksnums5[sortnums[i, 1], 2] += 1;
					}

				}
				analysis_output(sortnums, NUMLIMIT, sw);
				// On the first visit of the last group with a remainder left, j is stepped back
				// and last_time is set, so the loop repeats once with k = draws and labels it as
				// the total.
				if (j == grp_max && (!last_time) & extra_draws)
				{
					j -= 1;
					last_time = true;
				}


			}


			bestpicks_output(bestpicksnums20, NUMLIMIT, 20, sw);
			bestpicks_output(bestpicksnums10, NUMLIMIT, 10, sw);
			bestpicks_output(bestpicksnums5, NUMLIMIT, 5, sw);
			sw.Close();
		}

		/// <summary>
		/// Writes three aligned rows, rank, value and count, for array rows 1..limit; each field is
		/// 5 characters wide for values up to three digits.
		/// </summary>
		public void analysis_output(int[,] array, int limit, StreamWriter outFile)
		{
			int j;
			int k;
			string outtext;
			outtext = "Rank     ";
			for (j = 1; j <= limit; j++)
			{

				if (j < 10)
				{
					outtext += " ";
				}
				if (j < 100)
				{
					outtext += " ";
				}
				k = j;
				string t = k.ToString();
				outtext = outtext + "  " + t;
			}
			outFile.WriteLine("\r\n" + outtext);
			outtext = "Numbers  ";
			for (j = 1; j <= limit; j++)
			{


				if (array[j, 1] < 10)
				{
					outtext += " ";
				}
				if (array[j, 1] < 100)
				{
					outtext += " ";
				}
				k = array[j, 1];
				string t = k.ToString();
				outtext = outtext + "  " + t;
			}
			outFile.WriteLine("\r\n" + outtext);
			outtext = "Totals   ";
			for (j = 1; j <= limit; j++)
			{


				if (array[j, 2] < 10)
				{
					outtext += " ";
				}
				if (array[j, 2] < 100)
				{
					outtext += " ";
				}
				k = array[j, 2];
				string t = k.ToString();
				outtext = outtext + "  " + t;
			}
			outFile.WriteLine("\r\n" + outtext + "\r\n");
		}

		/// <summary>
		/// Sorts array in place by column 2, highest first, and writes rank, number and occurrence
		/// rows. The caller's array stays reordered afterwards.
		/// </summary>
		public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
		{
			int i, j, l, k, x;
			for (i = 1; i <= limit; i++)
			{
				for (j = i + 1; j <= limit; j++)
				{
					l = 2;
					if (array[i, l] < array[j, l])
					{
						k = array[i, 1];
						x = array[i, 2];
						array[i, 1] = array[j, 1];
						array[i, 2] = array[j, 2];
						array[j, 1] = k;
						array[j, 2] = x;
					}
				}
			}
			string outtext = "The following is number of occurences in the top least " + picks + " drawn from the above data";
			outFile.WriteLine("\r\n\r\n" + outtext + "\r\n");
			outtext = "Rank        ";
			for (j = 1; j <= limit; j++)
			{
				if (j < 10)
				{
					outtext += " ";
				}
				if (j < 100)
				{
					outtext += " ";
				}
				k = j;
				string t = k.ToString();
				outtext = outtext + "  " + t;
			}
			outFile.WriteLine("\r\n" + outtext + "\r\n");
			outtext = "Numbers     ";
			for (j = 1; j <= limit; j++)
			{
				if (array[j, 1] < 10)
				{
					outtext += " ";
				}
				if (array[j, 1] < 100)
				{
					outtext += " ";
				}
				k = array[j, 1];
				string t = k.ToString();
				outtext = outtext + "  " + t;
			}
			outFile.WriteLine(outtext + "\r\n");
			outtext = "Occurences  ";
			for (j = 1; j <= limit; j++)
			{
				if (array[j, 2] < 10)
				{
					outtext += " ";
				}
				if (array[j, 2] < 100)
				{
					outtext += " ";
				}
				k = array[j, 2];
				string t = k.ToString();
				outtext = outtext + "  " + t;
			}
			outFile.WriteLine(outtext + "\r\n");
		}

		/// <summary>
		/// For each draw from the newest down to draw 2, recounts all earlier draws, orders the
		/// numbers by count ascending, stores the position of each of the draw's five numbers and
		/// sorts those positions. It optionally writes numbersranks.txt.
		/// </summary>
		public void analysisnumsrank(bool printresults)
		{
			int i, j, k, l, t;
			for (i = draws; i >= 2; i--)
			{
				for (j = 1; j <= NUMLIMIT; j++)
				{
					numstotal[j] = 0;
				}
				for (j = i - 1; j >= 1; j--)
				{
					for (k = 1; k <= 5; k++)
					{
						numstotal[nums[j, k]] += 1;
					}
				}
				for (j = 1; j <= NUMLIMIT; j++)
				{
					sortnums[j, 1] = j;
					sortnums[j, 2] = numstotal[j];
				}
				for (j = 1; j <= NUMLIMIT; j++)
				{
					for (k = j + 1; k <= NUMLIMIT; k++)
					{
						l = 2;
						if (sortnums[j, l] > sortnums[k, l])
						{
							t = sortnums[j, 1];
							int t2 = sortnums[j, 2];
							sortnums[j, 1] = sortnums[k, 1];
							sortnums[j, 2] = sortnums[k, 2];
							sortnums[k, 1] = t;
							sortnums[k, 2] = t2;
						}
					}
				}
				for (j = 1; j <= 5; j++)
				{
					for (k = 1; k <= NUMLIMIT; k++)
					{
						// If number 7 had the smallest count before draw i, it sits in row 1, so 7
						// appearing in draw i gets rank 1.
						if (nums[i, j] == sortnums[k, 1])
						{
							numsrank[i, j] = k;
						}
					}
				}
				for (j = 1; j <= 5; j++)
				{
					for (k = j + 1; k <= 5; k++)
					{
						if (numsrank[i, j] > numsrank[i, k])
						{
							t = numsrank[i, j];
							numsrank[i, j] = numsrank[i, k];
							numsrank[i, k] = t;
						}
					}
				}
			}
			if (printresults)
			{
				string output, rank;
				StreamWriter sw = new StreamWriter(outputFolderGame + "numbersranks.txt");
				sw.WriteLine("These are the ranks of the draws from the sorted draws.");
				sw.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
				sw.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
				sw.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
				sw.WriteLine("                     1st          2nd          3rd          4th          5th");
				sw.WriteLine("                  Position     Position     Position     Position     Position\r\n");
				for (i = 2; i <= draws; i++)
				{
					output = drawdate[i];
					for (j = 1; j <= 5; j++)
					{
						if (numsrank[i, j] < 10)
						{
							output += " ";
						}
						t = numsrank[i, j];
						rank = t.ToString();
						output = output + "           " + rank;
					}
					sw.WriteLine(output);
				}
				sw.Close();
			}
		}

		/// <summary>
		/// Averages numsrank per position over the last 10, 20, 30 ... draws and writes each set to
		/// numbersranksaverages.txt. The averages from the eighth group are kept in combosrankavg.
		/// </summary>
		public void analysisnumsrankavg()
		{
			int i, j, k, t, grp_max;
			string sortstring, drawsstring;
			int sortdraws;
			bool last_time, extra_draws;
			bool printresults = false;
			analysisnumsrank(printresults);
			StreamWriter sw = new StreamWriter(outputFolderGame + "numbersranksaverages.txt");
			sw.WriteLine("These are the average ranks from the numbers ranks.\r\n");
			sw.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
			grp_max = draws / NUMSSORTRANGE;
			last_time = false;
			if (grp_max * NUMSSORTRANGE < draws)
			{
				extra_draws = true;
			}
			else
			{
				extra_draws = false;
			}
			for (j = 1; j <= grp_max; j++)
			{
				for (i = 1; i <= 5; i++)
				{
					numsranktot[i] = 0;
				}
				sortdraws = j * NUMSSORTRANGE;
				if (last_time)
				{
					// The total pass uses draws − 1 rows, so it stops at row 2, the first row
					// analysisnumsrank fills.
					sortdraws = draws - 1;
				}
				for (i = draws; i >= draws - sortdraws + 1; i--)
				{
					for (k = 1; k <= 5; k++)
					{
						numsranktot[k] += numsrank[i, k];
					}
				}
				for (i = 1; i <= 5; i++)
				{
					// Integer division: rank sums of 641 over 80 draws give an average of 8.
					numsrankavg[i] = numsranktot[i] / sortdraws;
				}
				// Reached only when there are at least 80 draws. With exactly 8 groups and a
				// remainder, as with 85 draws, the repeated eighth pass overwrites the 80-draw
				// averages with those over 84 draws.
				if (j == 8)
				{
					for (i = 1; i <= 5; i++)
					{
						combosrankavg[i] = numsrankavg[i];
					}
					combos_drawstosort = draws;
				}
				t = sortdraws;
				drawsstring = t.ToString();
				if (last_time)
				{
					sortstring = "The Total " + drawsstring + " draws";
				}
				else if (j == grp_max && (!extra_draws))
				{
					sortstring = "The Total " + drawsstring + " draws";
				}
				else
				{
					sortstring = "The Last " + drawsstring + " draws";
				}
				sw.WriteLine(sortstring + "\r\n");
				sw.WriteLine("                     1st          2nd          3rd          4th          5th");
				sw.WriteLine("                  Position     Position     Position     Position     Position\r\n");
				sortstring = "          ";
				for (i = 1; i <= 5; i++)
				{
					if (numsrankavg[i] < 10)
					{
						sortstring += " ";
					}
					t = numsrankavg[i];
					drawsstring = t.ToString();
					sortstring = sortstring + "           " + drawsstring;
				}
				sw.WriteLine(sortstring + "\r\n");
				if (j == grp_max && (!last_time) & extra_draws)
				{
					j -= 1;
					last_time = true;
				}
			}
			sw.Close();
		}

		/// <summary>
		/// Ball counterpart of analysisnums: it sorts the last 10, 20 ... draws, gives the 5 least
		/// drawn balls a point in each pass and writes the rankings and points to
		/// gameballanalysis.txt.
		/// </summary>
		public void analysisxball()
		{
			int i, j, k, xdate, grp_max;
			bool last_time, extra_draws;
			string sortstring, drawsstring;
			StreamWriter sw = new StreamWriter(outputFolderGame + "gameballanalysis.txt");
			sw.WriteLine("These sorted draws are in sets of 10.");
			sw.WriteLine("That is because there are 10 numbers to choose from.");
			sw.WriteLine("This gives a good look at how often numbers are showing up." + "\r\n");
			sw.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly." + "\r\n\r\n");
			drawsstring = "             Least Drawn                         Most Drawn";
			sw.WriteLine(drawsstring + "\r\n");
			for (i = 1; i <= 10; i++)
			{
				bestpicksxball5[i, 1] = i;
				bestpicksxball5[i, 2] = 0;
			}
			for (i = 1; i <= 10; i++)
			{
				bestpicksxball10[i, 1] = i;
				bestpicksxball10[i, 2] = 0;
			}
			for (i = 1; i <= 10; i++)
			{
				bestpicksxball15[i, 1] = i;
				bestpicksxball15[i, 2] = 0;
			}
			grp_max = draws / XBALLSORTRANGE;
			last_time = false;
			if (grp_max * XBALLSORTRANGE < draws)
			{
				extra_draws = true;
			}
			else
			{
				extra_draws = false;
			}
			for (j = 1; j <= grp_max; j++)
			{
				k = j * XBALLSORTRANGE;
				if (last_time)
				{
					k = draws;
				}
				sort(k);
				xdate = k;
				drawsstring = xdate.ToString();
				if (last_time)
				{
					sortstring = "The Total " + drawsstring + " draws";
				}
				else if (j == grp_max && (!extra_draws))
				{
					sortstring = "The Total " + drawsstring + " draws";
				}
				else
				{
					sortstring = "The last " + drawsstring + " draws";
				}
				sw.WriteLine("\r\n" + sortstring);
				for (i = 1; i <= 10; i++)
				{
					if (i <= 5)
					{
						bestpicksxball5[sortxball[i, 1], 2] += 1;
					}
				}
				analysis_output(sortxball, 10, sw);
				if (j == grp_max && (!last_time) & extra_draws)
				{
					j -= 1;
					last_time = true;
				}
			}
			bestpicks_output(bestpicksxball5, XLIMIT, 5, sw);
			sw.Close();
		}

		/// <summary>
		/// Writes whatever the last sort call left in sortnums, with the ten sortxball rows beside
		/// the first ten numbers, to sortnums.txt and opens it.
		/// </summary>
		public void outputsort()
		{
			int i;
			string output = "";
			String sortfile = outputFolderGame + "sortnums.txt";

			output = "These are the EuroJackpot sorted numbers for the\r\nrange chosen from the least drawn to the most drawn.\r\n\r\n";
			output += "Rank     Numbers 1-5   Totals      Euro ball   Totals\r\n\r\n";

			StreamWriter sw = new StreamWriter(sortfile);
			sw.WriteLine(output);
			for (i = 1; i <= NUMLIMIT; i++)
			{
				output = i.ToString();
				if (i < 10)
				{
					output += " ";
				}
				output += "                ";
				if (sortnums[i, 1] < 10)
				{
					output += " ";
				}
				output += sortnums[i, 1].ToString();
				output += "      ";
				if (sortnums[i, 2] < 10)
				{
					output += " ";
				}
				if (sortnums[i, 2] < 100)
				{
					output += " ";
				}
				output += sortnums[i, 2].ToString();
				// Only the first ten ranks have a ball column, because there are ten ball values.
				if (i <= 10)
				{
					output += "             ";
					if (sortxball[i, 1] < 10)
					{
						output += " ";
					}
					output += sortxball[i, 1].ToString();
					output += "      ";
					if (sortxball[i, 2] < 10)
					{
						output += " ";
					}
					if (sortxball[i, 2] < 100)
					{
						output += " ";
					}
					output += sortxball[i, 2].ToString();
				}
				sw.WriteLine(output);
			}
			sw.Close();
			Process.Start("Notepad.exe", sortfile);

		}
	}


}
