using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Every array in this class is used from index 1: row 0 and column 0 stay unused, which is why
    /// each is declared one larger than its limit and why loops run from 1 to the limit inclusive.
    /// </summary>
    class MegaSena : DynamicObject
    {
        /// <summary>
        /// Compared against the one-line version file downloaded by check_for_updates; only a
        /// strictly greater remote value triggers the new-version prompt.
        /// </summary>
        public const double VERSION = 4.8;
        /// <summary>
        /// Highest ball value. It sizes every per-number table, bounds the validation of typed and
        /// loaded numbers, and appears as NUMLIMIT + 1 in Random.Next calls because that upper
        /// bound is exclusive.
        /// </summary>
        public const int NUMLIMIT = 60;
        /// <summary>
        /// Window step for analysisnums and analysisnumsrankavg: windows cover the last 10, 20, 30
        /// and so on draws, plus one final window over the whole history when draws is not a
        /// multiple of 10.
        /// </summary>
        public const int NUMSSORTRANGE = 10;
        /// <summary>
        /// Row capacity of nums, drawdate, numsrank and check_matches_hist; readnums fills one row
        /// per data line, so the history file must hold no more than this many draws.
        /// </summary>
        public const int DRAWS_LIMIT = 4000;
        public const int LAST_CHANGE_DRAW_NUMBER = 877;
        /// <summary>
        /// Size of prob_array and the denominator of P; probability() treats each number as having
        /// a 1 in 60 chance per draw.
        /// </summary>
        public const int NUMS_FILTER = 60;
        /// <summary>
        /// Number of most recent rank rows combos_find3 sums; it also sizes the two lastrankrowdiff
        /// tables. combos_find3 needs at least this many draws, because it reads rank rows from
        /// draws down to draws - 83.
        /// </summary>
        public const int RANKROWSTOAVG = 84;
        /// <summary>
        /// Row capacities of matches_2 through matches_6; matches_find2 clears exactly these rows
        /// and appends one row per distinct shared set, so the number of distinct sets of each size
        /// must stay within these limits.
        /// </summary>
        public const int MATCHES_2_LIMIT = 2000;
        public const int MATCHES_3_LIMIT = 86000;
        public const int MATCHES_4_LIMIT = 2000;
        public const int MATCHES_5_LIMIT = 500;
        public const int MATCHES_6_LIMIT = 100;
        /// <summary>
        /// Row capacity of best_combos, the shared candidate table; each generator clears rows 1 to
        /// this limit before filling, and combos_find stops enumerating once its row index passes
        /// it.
        /// </summary>
        public const int BEST_COMBOS_LIMIT = 200000;
        /// <summary>
        /// Used for several separate counts: the 20 least-drawn numbers tallied into
        /// bestpicksnums20, the highest rank a combos_find set may use, and the number of leading
        /// lines whose non-numeric text combos_readnums_mod keeps as headers.
        /// </summary>
        public const int COMBOS_LIMIT = 20;
        /// <summary>
        /// Chunk size of the full enumeration: combos_find_all_nums writes all_combos to a new file
        /// every time this many sets are buffered.
        /// </summary>
        public const int ALL_COMBOS_SIZE = 50000;
        public const int ALL_COMBOS_LIMIT = 60;
        /// <summary>
        /// Row capacity of all_combos_nums, which holds reloaded chunk rows plus survivors of
        /// earlier trims during combos_trim3, and every part file together during combos_trim6.
        /// </summary>
        public const int ALL_COMBOS_LIMIT_NUMS = 1000000;
        /// <summary>
        /// Milliseconds the UI thread sleeps between message-pump passes while it waits for a
        /// background task.
        /// </summary>
        public const int TASK_SLEEP = 50;

        /// <summary>
        /// Main window, refreshed, minimised and restored around long operations; several methods
        /// declare a local Dialog1 also named form1 that hides this field inside them.
        /// </summary>
        public Form form1;

        /// <summary>
        /// Current chunk of the full enumeration: columns 1 to 6 hold one ascending set, and rows 1
        /// to ALL_COMBOS_SIZE are refilled for every chunk.
        /// </summary>
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 7];
        /// <summary>
        /// Work table for trimming the full enumeration: columns 1 to 6 hold the numbers and
        /// columns 7 and 8 the two match values that combos_output_all_nums2 prints as 'Matches c7
        /// numbers c8 numbers of times'.
        /// </summary>
        public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS, 9];

        /// <summary>
        /// Offset added to row labels by combos_output_all and combos_random_output;
        /// combos_find_all_nums resets it to zero.
        /// </summary>
        public int combos_total_all;
        /// <summary>
        /// Row count in play for the full enumeration: the grand total while generating, the
        /// index-file total when reloaded, and the row count of all_combos_nums after each trim.
        /// </summary>
        public int all_combos_total;
        /// <summary>
        /// Label of the next row combos_output_all_nums writes; it starts at 1 and advances by
        /// combos_total per written chunk, so labels run on across files, for example 50,001 to
        /// 100,000 in the second file.
        /// </summary>
        static int all_nums_count;
        /// <summary>
        /// Counts names in combos_files; after generation or after combos_files_read it equals the
        /// number of chunk files.
        /// </summary>
        int combos_files_total;
        /// <summary>
        /// Counts names in combos_files_all, the trimmed part files; combos_trim3 and combos_trim6
        /// advance it as parts are written.
        /// </summary>
        int combos_files_total_all;
        /// <summary>
        /// Chunk file names, index 1 upward. The full enumeration has C(60,6) = 50,063,860 sets,
        /// which at 50,000 per file gives 1,001 full files plus one of 13,860, so 1,002 slots are
        /// used.
        /// </summary>
        public string[] combos_files = new string[1005];
        /// <summary>
        /// Part file names for the trimmed output, index 1 upward; combos_trim3 records one name
        /// per part, so this capacity bounds how many parts a run may produce.
        /// </summary>
        public string[] combos_files_all = new string[40];

        /// <summary>
        /// Base folder under the user's Documents folder for the input and result folders below;
        /// static so outputFolder can be built from it in a static initializer.
        /// </summary>
        public static string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                "\\Lottery Analyzer Expert American";
        /// <summary>
        /// Base folder for the full-enumeration pipeline: chunk files go in its numbers subfolder,
        /// trimmed parts and results directly in it.
        /// </summary>
        public string appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                "\\Lottery Numbers All";
        /// <summary>
        /// These output folder strings end with a backslash so file names can be appended directly,
        /// whereas inputFolder has none and its callers add the separator themselves.
        /// </summary>
        public static string outputFolder = appPath + "\\Results Files\\";
        public string inputFolder = appPath + "\\Input Files";
        public string outputFolderGame = outputFolder + "Mega Sena\\";
        /// <summary>
        /// Name of the draw history; readnums looks for it in inputFolder and, when that copy is
        /// missing or empty, copies the file of the same name from the application folder.
        /// </summary>
        public string input_file = "megasenanumbers.txt";
        /// <summary>
        /// Starts with a backslash, so appending it to a folder path yields a file inside that
        /// folder, e.g. appPathAll + files_prefix + "combos_all_Matches_3".
        /// </summary>
        public string files_prefix = "\\MS_";
        /// <summary>
        /// Archive of precomputed combination files; downloadFile appends this name to remoteSite
        /// and stores it in the CombosAll input folder, where CombosAll_unzip extracts it.
        /// </summary>
        public string combosAllZip = "CombosAll-Amer.zip";
        /// <summary>
        /// Base for downloads; downloadFile appends the file name with no separator, so this value
        /// must end with a slash.
        /// </summary>
        public string remoteSite = "http://downloads.example/numbers/";

        /// <summary>
        /// Chance per draw of one specific number as used by probability(): 1/60, about 0.016667.
        /// </summary>
        public const double P = 1.0 / NUMS_FILTER;

        /// <summary>
        /// Keeps a number and its computed percentage together so probability() can sort them as
        /// one unit.
        /// </summary>
        public struct prob_struct
        {
            public int num;
            public double prob;
        }

        /// <summary>
        /// Filled by probability() from the frequency ranking and left sorted from highest to
        /// lowest percentage for probability_output().
        /// </summary>
        prob_struct[] prob_array = new prob_struct[NUMS_FILTER + 1];

        /// <summary>
        /// Row count of best_combos; every generator sets it, trims replace it, and matching,
        /// checking and output loops read rows 1 to this value.
        /// </summary>
        public int combos_total;
        /// <summary>
        /// Each combos_n entry method sets its flag so combos_output can pick the matching file
        /// name and header; combos_output clears flags 2 to 5 after choosing.
        /// </summary>
        public bool do_combos_2;
        public bool do_combos_3;
        public bool do_combos_4;
        public bool do_combos_5;
        /// <summary>
        /// Set by combos_all_mod; it silences the count message in combos_find4 and the notice in
        /// combos_matches2, and combos_output does not clear it along with the other flags.
        /// </summary>
        public bool do_combos_6;
        /// <summary>
        /// Trim limit chosen by the user, or -1 when the trim dialog was cancelled, in which case
        /// combos_trim skips trimming.
        /// </summary>
        public int combos_condition_output;
        /// <summary>
        /// Match limit from Dialog16, validated to 1..4; the limit and sort-size fields beside it
        /// are only reset to -1 by combos_all_input.
        /// </summary>
        public int combos_all_matches_input;
        public int combos_all_limit_input;
        public int combos_all_sortsize_input;
        /// <summary>
        /// False when the user cancels Dialog16, which ends combos_all_mod without further work.
        /// </summary>
        public bool combos_all_OK;
        /// <summary>
        /// Optional trim limit for the random analysis, 1..3, or -1 when the field was left blank.
        /// </summary>
        public int combos_matches_input;
        /// <summary>
        /// Number of random sets to generate for the random analysis, validated to 1,000..100,000.
        /// </summary>
        public int combos_sortsize_input;
        /// <summary>
        /// False when the random analysis dialog is cancelled.
        /// </summary>
        public bool combos_OK;
        /// <summary>
        /// Gates the matching and output steps of combos_2 to combos_5; cleared only when the trim
        /// was cancelled and the user then declines to continue.
        /// </summary>
        public bool combos_find_matches;
        /// <summary>
        /// Header text kept from a reloaded results file and written back above its rows by
        /// combos_output_mod.
        /// </summary>
        public string combos_headers;

        /// <summary>
        /// Shared-number tables: in matches_n, columns 1 to n hold the shared numbers in the order
        /// they appear in the earlier draw, column n+1 the tally and column n+2 a flag that stops
        /// further tallying.
        /// </summary>
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 5];
        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 6];
        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 7];
        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 8];
        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 9];

        /// <summary>
        /// Candidate sets: columns 1 to 6 hold the numbers and columns 7 and 8 the two match values
        /// printed as 'Matches c7 numbers c8 numbers of times'; the five-number helpers use columns
        /// 1 to 5 with results in 6 and 7 instead.
        /// </summary>
        public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 9];

        /// <summary>
        /// Row capacity of nums_rng; random_generator requires rng_max at or below this.
        /// </summary>
        public const int RNG_LIMIT = 1000000;
        public int[,] nums_rng = new int[ RNG_LIMIT + 1, 7];
        public int[] rng_range = new int[8];
        /// <summary>
        /// Tallies filled by random_generator: values above 30 versus 30 and below, over all values
        /// and separately for the first and second half of the generated sequence.
        /// </summary>
        public int rng_less_than_half;
        public int rng_greater_than_half;
        public int rng_bottom_half_LT;
        public int rng_top_half_LT;
        public int rng_bottom_half_GT;
        public int rng_top_half_GT;
        /// <summary>
        /// Expected count per number, rng_count / 60 with integer division; e.g. 2,000 sets give
        /// 12,000 values and an average of 200.
        /// </summary>
        public int rng_avg;
        public int rng_count;

        /// <summary>
        /// One summary sentence per draw from check_matches_history; row 1 is never assigned
        /// because the first draw has no earlier draws to compare with.
        /// </summary>
        public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];

        /// <summary>
        /// Rows in use in matches_2 through matches_6; matches_find2 resets them and every sort and
        /// output loop runs up to them.
        /// </summary>
        public int matches_2_draws;
        public int matches_3_draws;
        public int matches_4_draws;
        public int matches_5_draws;
        public int matches_6_draws;
        /// <summary>
        /// Date text as read, the second field of each history line; sort_input_file and update may
        /// store dates in other layouts.
        /// </summary>
        public string[] drawdate = new string[DRAWS_LIMIT + 1];
        /// <summary>
        /// Draw numbers: row 1 is the first data line of the file and row draws the latest; columns
        /// 1 to 6 hold the numbers in file order, and 0 is treated as a blank number by several
        /// comparisons.
        /// </summary>
        public int[,] nums = new int[DRAWS_LIMIT + 1, 7];
        /// <summary>
        /// Number of loaded draws, which is also the row of the most recent one.
        /// </summary>
        public int draws;
        /// <summary>
        /// Window handed to sort() by combos_find2; only analysisnumsrankavg sets it, to draws, and
        /// only when it reaches its twelfth window.
        /// </summary>
        public static int combos_drawstosort;
        /// <summary>
        /// Scratch frequency table indexed by ball number, rebuilt by every sorting method.
        /// </summary>
        public int[] numstotal = new int[NUMLIMIT + 1];
        /// <summary>
        /// Frequency ranking left by the last sort: column 1 the number, column 2 its count,
        /// ordered by count ascending, so rank 1 is the least drawn number of that window.
        /// </summary>
        public int[,] sortnums = new int[NUMLIMIT + 1, 3];
        /// <summary>
        /// For each number, column 2 counts in how many analysisnums windows it ranked among the 5,
        /// 10 or 20 least drawn; bestpicks_output later reorders these rows by that count.
        /// </summary>
        public int[,] bestpicksnums5 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnums10 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnums20 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnumslast75 = new int[NUMLIMIT + 1, 3];
        /// <summary>
        /// Per draw, the ranks its six numbers held in the frequency ranking of all earlier draws,
        /// stored ascending; row 1 stays unset because no earlier draws exist.
        /// </summary>
        public int[,] numsrank = new int[DRAWS_LIMIT + 1, 7];
        /// <summary>
        /// Column sums, integer averages, and the saved 120-draw averages of the six sorted rank
        /// positions.
        /// </summary>
        public int[] numsranktot = new int[7];
        public int[] numsrankavg = new int[7];
        public int[] combosrankavg = new int[7];
        /// <summary>
        /// True after a successful load; false when the history cannot be found or holds a number
        /// outside 0..60, which blocks dates() and the manual update path.
        /// </summary>
        public bool inputfilefound;
        /// <summary>
        /// Rows 1 to 84, columns 1 to 5, printed by lastrankrowdiff_output.
        /// </summary>
        int[,] lastrankrowdiff = new int[RANKROWSTOAVG + 1, 6];
        int[,] lastrankrowdifftot = new int[RANKROWSTOAVG + 1, 6];
        /// <summary>
        /// Progress dialog and worker for the full enumeration, created together by
        /// InitializeBackgroundWorker.
        /// </summary>
        private Dialog4_progress d1;
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Loading happens here, so building the object already creates the folders, may copy the
        /// initial history, and writes the two check files.
        /// </summary>
        public MegaSena(Form form_1)
        {
            form1 = form_1;

            readnums();
        }

        /// <summary>
        /// Runs one trim of all_combos_nums and then sleeps long enough that the trim takes about
        /// cpuPercentageLimit percent of the elapsed time. With a limit of 5 and a 2-second trim,
        /// the sleep is (100 / 5 - 1) × 2 = 38 seconds, giving 2 of every 40 seconds to work.
        /// Returns the trimmed row count, which is also stored in all_combos_total.
        /// </summary>
        public int ThrottledLoop(int cpuPercentageLimit, int combo_condition, int sort)
        {
            // Throttle a loop that is mostly CPU bound

            // cpuPercentageLimit - a percentage (1 to 100)

            Stopwatch sw = new Stopwatch();
            sw.Reset();
            sw.Start();

            long start = sw.ElapsedTicks;

            // The trim receives the rows in use and returns how many remain, so all_combos_total
            // is replaced by the survivors.
            all_combos_total = dll_imports.trim_combos_6_all(all_combos_nums, all_combos_total, combo_condition, sort);

            long end = sw.ElapsedTicks;

            long RemainingTime = end - start;

            // Sleep time in stopwatch ticks: work time multiplied by (100 / limit - 1); a limit of
            // 100 gives zero, and the following line converts ticks to milliseconds through
            // Stopwatch.Frequency.
            int MaxThrottle = (int)((100.0 / cpuPercentageLimit - 1) * RemainingTime);

            // Ticks per second = Stopwatch.Frequency
            Thread.Sleep((int)((double)MaxThrottle / Stopwatch.Frequency * 1000.0));

            return all_combos_total;
        }

        /// <summary>
        /// Shows the 1,002-step progress dialog, runs combos_find_all_nums on a BackgroundWorker,
        /// and does not return until the worker stops, because CheckAllThreadsHaveFinishedWorking
        /// polls it; only then is the dialog closed.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            IList<BackgroundWorker> threadsWithData = new List<BackgroundWorker>();
            d1 = new Dialog4_progress();
            d1.pBar1.Minimum = 0;
            // One step per chunk file: combos_find_all_nums reports progress once per file, 1,001
            // times inside its loop and once more for the final partial file.
            d1.pBar1.Maximum = 1002;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            d1.Show();
            // Handlers are attached before RunWorkerAsync so the first progress reports and an
            // early failure already find them.
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(
                    backgroundWorker1_ProgressChanged);
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            threadsWithData.Add(backgroundWorker1);
            // Starts the work on a pool thread and then blocks this method in the polling loop, so
            // callers see generation as finished when this returns.
            backgroundWorker1.RunWorkerAsync();
            CheckAllThreadsHaveFinishedWorking(threadsWithData);
            d1.Close();
        }

        /// <summary>
        /// Waits until no worker in the list is busy, checking once a second and pumping the
        /// message queue between checks so ProgressChanged and RunWorkerCompleted, which are
        /// delivered on the UI thread, can run and the dialog repaints. The list is emptied when
        /// all are done.
        /// </summary>
        private void CheckAllThreadsHaveFinishedWorking
        (IList<BackgroundWorker> m_WorkersWithData)
        {
            bool AllDone = false;
            while (!AllDone)
            {
                // A worker stops being busy only after its DoWork handler has returned.
                AllDone = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            m_WorkersWithData.Clear();
        }

        /// <summary>
        /// Starts the worker again; RunWorkerAsync throws InvalidOperationException while the
        /// worker is still busy.
        /// </summary>
        private void startAsyncButton_Click(object sender, EventArgs e)
        {
            // Start the asynchronous operation.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Sets CancellationPending on the worker; the running work decides whether to look at it.
        /// </summary>
        private void cancelAsyncButton_Click(object sender, System.EventArgs e)
        {
            // Cancel the asynchronous operation.
            this.backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Only failure is reported; an exception thrown inside DoWork arrives here as e.Error
        /// instead of ending the worker thread abruptly.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Handle the case where an exception was thrown.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>
        /// Runs on a pool thread; the worker is passed on so the enumeration can report one
        /// progress step per written file.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            combos_find_all_nums( worker, e );
        }

        /// <summary>
        /// Advances the bar by its Step of 1 per report and ignores the percentage carried by the
        /// event.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            // This function fires on the UI thread so it's safe to edit
            // the UI control directly.
            // Update the progressBar1 control to show progress.

            d1.pBar1.PerformStep();
        }

        /// <summary>
        /// Downloads a one-line version file into a folder under Documents, checks it is 1 to 4
        /// characters, parses it as a number with the invariant culture and compares it to VERSION.
        /// A failed download, an empty file, a too long line or a value of zero each show a message
        /// and stop; a higher version offers to open the website, otherwise the user is told the
        /// copy is current.
        /// </summary>
        public void check_for_updates()
        {
            string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            filename += "\\Lottery Analyzer Expert CS Australian";
            Directory.CreateDirectory(filename);
            filename += "\\LAECS_Aus_version.txt";
            string message = "Please give this a little while to complete.";

            // Shown before the download because DownloadFile blocks the UI thread until it
            // finishes.
            MessageBox.Show(message);

            string url = "http://updates.example/LAECS_Aus_version.txt";
            try
            {
                // Any failure while downloading, not only network errors, ends the check with the
                // same message.
                WebClient client = new WebClient();
                client.DownloadFile(url, filename);
            }
            catch (Exception)
            {
                MessageBox.Show("The version check cannot be completed now. There might" +
                        " be a problem with the website. Please check your internet connection," +
                        " or try again later, or send an email to support@updates.example.");
                return;
            }

            // Only the first line is read; ReadLine returns null for an empty file, which the next
            // test handles.
            StreamReader sr = new StreamReader(filename);
            message = sr.ReadLine();
            sr.Close();

            // Short values such as "4.9" or "10.2" pass; a five-character line such as "4.855" is
            // rejected by the length test that follows.
            if (message == null)
            {
                MessageBox.Show("Invalid information returned from the website. There" +
                        " might be a problem with the website. Please check your internet" +
                        " connection, or try again later, or send an email to support@updates.example.");
                return;
            }
            else if (message.Length > 4 || message == "")
            {
                MessageBox.Show("Invalid information returned from the website. There" +
                        " might be a problem with the website. Please check your internet" +
                        " connection, or try again later, or send an email to support@updates.example.");
                return;
            }

            // Invariant culture makes "4.9" parse as four point nine even where the system uses a
            // comma as decimal separator.
            double version = Convert.ToDouble(message, System.Globalization.CultureInfo.InvariantCulture);

            // A zero version is treated as a bad response rather than as an old release.
            if (version == 0)
            {
                MessageBox.Show("New version check not complete. There might" +
                        " be a problem with the website. Please check your internet connection," +
                        " or try again later, or send an email to support@updates.example.");
                return;
            }

            // Equal versions fall through to the latest-version message.
            if (version > VERSION)
            {
                if (MessageBox.Show("A new version is available. Would you like to visit"
                        + " the website?", "Check for updates",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Opens the address with the shell's default handler.
                    Process.Start("http://updates.example");
                }
            }
            else
            {
                message = "You have the latest version.";
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Explains the precomputed results, optionally downloads and extracts them, then loops
        /// over file dialogs: each chosen file whose name starts with MS can be re-matched against
        /// the current history, re-sorted by numbers, or simply opened. Cancelling a dialog or
        /// answering No to the 'open another' question ends the loop.
        /// </summary>
        public void combos_all()
        {
            MessageBox.Show("These combinations were generated from the the total possible for the \r\n" + 
                    "6 pick numbers for the Mega Sena game.\r\n\r\n" +
                     "They were filtered by match number to get these results:\r\n\r\n" +
                     "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n" +
                     "The match number is to reduce the total set of numbers to a\r\n" +
                     "manageable and desirable number of sets of numbers.\r\n\r\n" +
                     "The sorted by matches on the right are each set of numbers showing\r\n" +
                     "matches against the numbers history.\r\n\r\n" +
                     "A lower number there means a possibly better chance of those\r\n" +
                     "numbers being good to use.\r\n\r\n" +
                     "Use your File Manager and navigate to the folder\r\n\"Lottery Analyzer Expert International/CombosAll\"\r\n" +
                     "to find those numbers");
            getZipFile();

            string path = inputFolder + "\\CombosAll";

            OpenFileDialog results_file = new OpenFileDialog();
            results_file.InitialDirectory = path;
            results_file.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // Filter indexes start at 1, so 2 preselects the All files entry.
            results_file.FilterIndex = 2;
            results_file.RestoreDirectory = true;

            bool open_another_results_file = true;

            while (open_another_results_file)
            {
                if (results_file.ShowDialog() == DialogResult.OK)
                {
                    string results_file_name = Path.GetFileName(results_file.FileName);
                    string results_file_path = Path.GetDirectoryName(results_file.FileName);
                    // Rebuilds the full path of the chosen file from its folder and name.
                    results_file_path = results_file_path + "\\" + results_file_name;

                    // Rejects names not starting with an uppercase MS; continue goes straight back
                    // to the file dialog without asking whether to open another.
                    if (results_file_name[0] != 'M' || results_file_name[1] != 'S')
                    {
                        MessageBox.Show("Please make sure you are choosing files that begin with 'MS_ ...'");
                        continue;
                    }

                    if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\n" +
                             "Press NO to just view the file.", "Choose how to sort results",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\n" +
                            "This will give you current matches against\r\n" +
                            "the current history of drawn numbers.\r\n\r\n" +
                            "Press NO to sort an existing file by numbers.\r\n\r\n" +
                            "This will just sort by numbers without\r\n" +
                            "updating the matches.", "Choose how to sort results",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            // Reloads the file into best_combos and recomputes its match columns
                            // from the current history before saving.
                            combos_sort_by_matches(results_file_path);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            // Reloads the file into best_combos and orders its rows by number
                            // without touching the match columns.
                            combos_sort_by_numbers(results_file_path);
                        }
                    }
                    else
                    {
                        // View only: the file is opened unchanged.
                        System.Diagnostics.Process.Start("Notepad.exe", results_file_path);
                    }
                }
                else
                {
                    // Cancelling the dialog leaves the loop immediately.
                    break;
                }

                if (MessageBox.Show("Would you like to open another Mega Sena file?",
                   "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                   DialogResult.Yes)
                {
                    open_another_results_file = false;
                }
            }
        }

        /// <summary>
        /// On Yes, makes sure the CombosAll input folder exists, downloads the archive into it and
        /// extracts it there; on No nothing happens and combos_all continues with whatever files
        /// are already present.
        /// </summary>
        public void getZipFile()
        {
            if (MessageBox.Show("Would you like to download and unzip the files\r\n" +
                     "containing all the combinations?\r\n\r\n" +
                     "This must be done at least once for this option.\r\n\r\n" +
                    "It will take a short while.", "Download and unzip files?",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string path = inputFolder + "\\CombosAll";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The download runs on a task, but Wait blocks the UI thread until it ends, so
                // extraction never starts on a partly written archive.
                Task t = Task.Factory.StartNew(() => { downloadFile(combosAllZip, path); });
                t.Wait();
                CombosAll_unzip(path);
            }
        }

        /// <summary>
        /// Extracts the downloaded archive in place by running the extractor executable shipped in
        /// the application folder, with its window hidden, and waiting for it to exit.
        /// </summary>
        public void CombosAll_unzip(string path)
        {
            String zipPath = path + "\\" + combosAllZip;
            String extractPath = path;

            //create the directory if it doesnt exist already
            if (!Directory.Exists(extractPath))
                Directory.CreateDirectory(extractPath);

            ProcessStartInfo pro = new ProcessStartInfo();
            pro.FileName = Application.StartupPath + "\\7za.exe";

            string strCmdLine;
            string quote = "\"";
            // Builds arguments of the form x -y "<folder>\CombosAll-Amer.zip" "-o<folder>";
            // quoting the whole output switch keeps a folder path containing spaces together as
            // one argument.
            strCmdLine = "-o" + extractPath;
            strCmdLine = quote + strCmdLine + quote;
            pro.Arguments = "x -y " + quote + zipPath + quote + " " + strCmdLine;
            pro.WindowStyle = ProcessWindowStyle.Hidden;
            Process x = new Process();
            x.StartInfo = pro;
            x.Start();
            // Blocks until the extractor process ends, and the method then sleeps one more second
            // before returning.
            x.WaitForExit();
            //wait for a while so the file gets unziped completely
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Shows the latest stored draw, its number, date and six numbers, in a dialog; does
        /// nothing when the history failed to load.
        /// </summary>
        public void dates()
        {
            string s;

            Dialog14_dates form14 = new Dialog14_dates();
            if (inputfilefound)
            {
                form14.label1.Text = @"Mega Sena";
                form14.textBox1.Text = draws.ToString();
                form14.textBox2.Text = drawdate[draws];
                // The six numbers of the newest row, separated by two spaces.
                s = "" + nums[draws, 1] + "  " + nums[draws, 2] + "  " + nums[draws, 3] +
                    "  " + nums[draws, 4] + "  " + nums[draws, 5] + "  " + nums[draws, 6];
                form14.textBox167.Text = s;
                if (form14.ShowDialog() == DialogResult.OK)
                {
                    form14.Close();
                }
            }
        }

        /// <summary>
        /// Opens the working copy of the history in Notepad for manual editing; changes take effect
        /// only after the history is loaded again.
        /// </summary>
        public void open_input_file()
        {
            // Create string varible to hold full pathname

            string pathname = inputFolder + "\\" + input_file;

            // Open txt file in notepad

            Process.Start("Notepad.exe", pathname);
        }

        /// <summary>
        /// Loads the history. It first ensures the input and output folders exist and restores the
        /// working file from the application folder when it is missing or empty. Each data line is
        /// split on spaces: field 0 is the draw label, field 1 the date, fields 2 to 7 the six
        /// numbers; blank lines and lines starting with Draw are skipped. It then checks every
        /// number lies in 0..60 and writes numberstest.txt through printnums, unless a bad row
        /// stops it first.
        /// </summary>
        public void readnums()
        {
            int i, j;
            bool error;
            string s;
            // Only a placeholder; each Split call replaces the array.
            string[] temp = new string[20];
            char[] delimiters = { ' ' };
            // Assumed true until copyFile reports a missing source or the range check finds a bad
            // number.
            inputfilefound = true;

            string folder = inputFolder;
            string sourceFile = Application.StartupPath + "\\" + input_file;

            // Create folder if it doesnt exist
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            if (!Directory.Exists(outputFolderGame))
                Directory.CreateDirectory(outputFolderGame);

            // From here on folder holds the full path of the working history file.
            folder = folder + "\\" + input_file;

            // First run or deleted file: take the initial copy from the application folder.
            if (!File.Exists(folder))
            {
                copyFile(sourceFile, folder);
            }

            else if (new FileInfo(folder).Length == 0)
            {
                // An empty working file is replaced as well, so a zero-length download still
                // leaves usable data after the next load.
                MessageBox.Show("The Mega Sena input file in the working folder\r\n\r\n" +
                        "'Documents\\Lottery Analyzer Expert International'" +
                        "is reading empty.\r\n\r\nNow copying the initial input file from the application path.");
                copyFile(sourceFile, folder);
            }

            if (inputfilefound)
            {
                // Parsing happens only when a file is available; otherwise draws keeps its earlier
                // value and only printnums runs.
                StreamReader inputs = new StreamReader(folder);

                // draws serves as the next free row while parsing, starting at row 1, and is
                // reduced by one afterwards so it names the last filled row.
                draws = 1;

                while ((s = inputs.ReadLine()) != null)
                {
                    // Splitting on single spaces yields empty strings between repeated spaces: "5
                    // DATE  4 18" gives "5", "", "DATE", "", "4", "18". The loop below moves the
                    // non-empty fields to the front in order; entries past the last moved field
                    // keep their old values and are never read.
                    temp = s.Split(delimiters);
                    // Put into 'real' array excluding blank spaces
                    int jj = -1;
                    for (i = 0; i < temp.Length; i++)
                    {
                        if (temp[i] != "")
                        {
                            jj += 1;
                            temp[jj] = temp[i];
                        }
                    }
                    // A line of only spaces has no non-empty field, so temp[0] stays empty and the
                    // line is skipped like a blank one; a heading line starting with Draw is
                    // skipped too.
                    if (s != "" && temp[0] != "" && temp[0] != "Draw")
                    {
                        drawdate[draws] = temp[1];
                        j = 2;
                        for (i = 1; i <= 6; i++)
                        {
                            // Fields 2 to 7 become columns 1 to 6; a field that is not an integer
                            // throws FormatException out of the load.
                            nums[draws, i] = Convert.ToInt32(temp[j]);
                            j += 1;
                        }
                        draws += 1;
                    }
                }
                inputs.Close();
                // Undoes the final increment so draws is the count of loaded rows.
                draws -= 1;

                // Output for testing that input file has valid numbers

                folder = outputFolderGame + "numbersrangetest.txt";
                // Recreated on every load; it stays empty unless a bad row is found.
                StreamWriter outfile2 = new StreamWriter(folder);

                for (i = 1; i <= draws; i++)
                {
                    error = false;
                    s = drawdate[i];
                    string sl = drawdate[i];
                    for (j = 1; j <= 6; j++)
                    {
                        // Zero passes the range check because 0 serves as a blank number
                        // elsewhere; anything below 0 or above 60 stops the load.
                        if (nums[i, j] < 0 || nums[i, j] > NUMLIMIT)
                        {
                            error = true;
                        }
                        // A single-digit value gets one extra space so columns line up: ' 7' and
                        // '42' both take two characters.
                        if (nums[i, j] < 10)
                        {
                            s += " ";  // extra space for single versus double digit numbers
                        }
                        s = s + "  " + nums[i, j];
                    }
                    // Stops at the first bad draw: its line is written to the check file, the load
                    // is marked failed and the method returns before printnums, so numberstest.txt
                    // is not rewritten.
                    if (error)
                    {
                        outfile2.WriteLine(s);
                        inputfilefound = false;
                        s = "Input file for Mega Sena has out of range numbers\r\n" +
                            "for date " + sl;
                        MessageBox.Show(s);
                        outfile2.Close();
                        return;
                    }
                }
                outfile2.Close();
            }
            // Also runs when no file was found, writing the heading and whatever rows are already
            // in memory.
            printnums();
        }

        /// <summary>
        /// Writes every loaded draw to numberstest.txt with its draw number, date and six numbers
        /// in fixed columns, as a readable record of what was parsed.
        /// </summary>
        public void printnums()
        {
            string line;
            int i, j;
            string folder = outputFolderGame + "numberstest.txt";
            StreamWriter outfile2 = new StreamWriter(folder);

            line = "Draw  Date         1" +
                        "   2   3   4   5   6  PB" + "\r\n";
            outfile2.WriteLine(line);
            for (i = 1; i <= draws; i++)
            {
                line = i.ToString() + "  ";
                // These three tests make the label plus its spaces six characters wide: 7 gets
                // three extra spaces, 45 two, 312 one and 1204 none.
                if (i < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                if (i < 1000)   // extra space for triple versus quad digit draw numbers
                {
                    line += " ";
                }
                line += drawdate[i];
                for (j = 1; j <= 6; j++)
                {
                    // Each number is padded to two characters and preceded by two spaces.
                    if (nums[i, j] < 10)  // extra space for single versus double digit balls
                    {
                        line += " ";
                    }
                    line = line + "  " + nums[i, j];
                }
                outfile2.WriteLine(line);
            }
            outfile2.Close();
        }

        /// <summary>
        /// Puts each draw's numbers in ascending order and rewrites its date from yyyymmdd to
        /// mm/dd/yyyy. It expects every date in the eight-digit form, so it must run only once per
        /// load: a date already rewritten would be cut at the wrong places, and one shorter than
        /// eight characters makes Substring throw.
        /// </summary>
        public void sort_input_file()
        {
            int temp, i, j;

            for (i = 1; i <= draws; i++)
            {
                // Exchange sort: each position is compared with every later one and swapped when
                // larger. Pairs involving a zero are skipped, so zeros keep their positions; for
                // example 12, 0, 5 becomes 5, 0, 12.
                for (j = 1; j <= 6; j++) //sort game balls - but not if zero
                {
                    for (int k = j + 1; k <= 6; k++)
                    {
                        if (nums[i, j] > nums[i, k] && nums[i, j] != 0 && nums[i, k] != 0)
                        {
                            temp = nums[i, j];
                            nums[i, j] = nums[i, k];
                            nums[i, k] = temp;
                        }
                    }
                }
                //make dates in month/day/year format
                string stemp = drawdate[i];
                // Characters 0 to 3 are taken as the year, 4 to 5 as the month and 6 to 7 as the
                // day.
                string mm = stemp.Substring(4, 2);
                string dd = stemp.Substring(6, 2);
                string yy = stemp.Substring(0, 4);
                drawdate[i] = mm + "/" + dd + "/" + yy;
            }
        }

        /// <summary>
        /// Copies src to dest line by line, creating or overwriting dest; line endings become those
        /// written by WriteLine. A missing source marks the load failed and leaves dest untouched.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            //file doesnt exsit, could be the first time or
            //user deleted it. Either way we want the initail copy.
            if (!File.Exists(src))
            {
                inputfilefound = false;
                MessageBox.Show("Input file for Mega Sena Not Found");
                return;
            }

            string line;
            StreamReader copyread = new StreamReader(src);
            StreamWriter copywrite = new StreamWriter(dest);

            while ((line = copyread.ReadLine()) != null)
            {
                copywrite.WriteLine(line);
            }
            copyread.Close();
            copywrite.Close();
        }

        /// <summary>
        /// Downloads remoteSite + inputFile fully into memory and writes it to inputFile inside
        /// path, replacing any existing file. Only network errors are caught, reported and returned
        /// as false; success shows a message and returns true.
        /// </summary>
        public bool downloadFile(string inputFile, string path)
        {
            string url;
            url = remoteSite + inputFile;
            WebClient wc = new WebClient();
            string filename = path + "\\" + inputFile;
            try
            {
                // The bytes are written only after the whole download finished, so a network
                // failure leaves the previous file intact.
                File.WriteAllBytes(filename, wc.DownloadData(url));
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
        /// Adds the latest draws to the history in one of two ways. Yes downloads the whole history
        /// file over the working copy and reloads it. No, when the history loaded correctly, shows
        /// a dialog for one draw's date and six numbers and appends that draw to the file and the
        /// arrays. When the history did not load, only a message is shown.
        /// </summary>
        public void update()
        {
            string month, day, year, strTemp, file;
            Dialog15_ms_update form15 = new Dialog15_ms_update();

            // Same file that downloadFile writes and readnums reads: inputFolder plus the history
            // name.
            file = inputFolder + "\\megasenanumbers.txt";
            strTemp = "Select Yes to update the Powerball input file from the web.\r\n\r\n" +
                        "If so, give it a minute to complete.\r\n\r\n" +
                        "Select No to update manually.";
            if (MessageBox.Show(strTemp, "Download from the web?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A failed download has already shown its message, and the working file is
                // untouched.
                if (!downloadFile(input_file, inputFolder))
                {
                    return;
                }
                // A zero-length download would leave nothing to parse; readnums then sees the
                // empty file and copies the initial history back from the application folder.
                if (new FileInfo(file).Length == 0)
                {
                    MessageBox.Show("Your file did not download correctly. It is showing empty.");
                    readnums();
                }
                else
                {
                    readnums();
                    MessageBox.Show("Your file should be updated now.");
                }
            }
            else if (inputfilefound)
            {
                bool show = true;

                // Repeats until a draw is saved or the dialog is cancelled; an incomplete entry
                // shows a message and the dialog opens again.
                while (show)
                {
                    if (form15.ShowDialog() == DialogResult.OK)
                    {
                        Boolean shown;
                        shown = true;
                        month = form15.listBox1.Text;
                        day = form15.listBox3.Text;
                        year = form15.listBox5.Text;
                        string ball1 = form15.listBox7.Text;
                        string ball2 = form15.listBox8.Text;
                        string ball3 = form15.listBox9.Text;
                        string ball4 = form15.listBox10.Text;
                        string ball5 = form15.listBox11.Text;
                        string ball6 = form15.listBox19.Text;
                        if (month == "" || day == "" || year == "" || ball1 == "" || ball2 == "" ||
                            ball3 == "" || ball4 == "" || ball5 == "" || ball6 == "")
                        {
                            shown = false;
                            MessageBox.Show("You must select a month, day, year and numbers");
                        }
                        else
                        {
                            if (shown)
                            {
                                // Opened in append mode so the existing history is kept and the
                                // new draw goes at the end.
                                StreamWriter outs = new StreamWriter(file, true);

                                int i;
                                // The new draw takes the next row, so draws must still be below
                                // DRAWS_LIMIT beforehand.
                                draws += 1;
                                nums[draws, 1] = Convert.ToInt32(ball1);
                                nums[draws, 2] = Convert.ToInt32(ball2);
                                nums[draws, 3] = Convert.ToInt32(ball3);
                                nums[draws, 4] = Convert.ToInt32(ball4);
                                nums[draws, 5] = Convert.ToInt32(ball5);
                                nums[draws, 6] = Convert.ToInt32(ball6);
                                // The date is stored as year/month/day from the three list
                                // selections, which is a different layout from the one
                                // sort_input_file produces.
                                strTemp = year + "/";
                                strTemp = strTemp + month + "/";
                                strTemp += day;
                                drawdate[draws] = strTemp;
                                // Output for updating file
                                strTemp = draws.ToString();
                                // The line layout matches what readnums parses: draw label, date,
                                // then six numbers separated by spaces. These tests pad the label
                                // the same way printnums does; a four-digit draw number gets no
                                // padding.
                                if (draws < 10)
                                {
                                    strTemp += " ";  // extra space for single versus double digit draw numbers
                                }
                                if (draws < 100)  // extra space for double versus triple digit draw numbers
                                {
                                    strTemp += " ";
                                }
                                if (draws < 1000)   // extra space for triple versus quad digit draw numbers
                                {
                                    strTemp += " ";
                                }
                                strTemp = strTemp + "  " + drawdate[draws];
                                for (i = 1; i <= 6; i++)
                                {
                                    if (nums[draws, i] < 10)  // extra space for single versus double digit balls
                                    {
                                        strTemp += " ";
                                    }
                                    strTemp = strTemp + "  " + nums[draws, i];
                                }
                                outs.WriteLine(strTemp);
                                outs.Close();
                                MessageBox.Show("Your Mega Sena input file should be updated now.");
                                show = false;
                            }
                        }
                    }
                    else
                    {
                        form15.Close();
                        show = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("The Mega Sena input file was not found or there is\r\n" +
                "some bad data in it.\r\n\r\n" +
                "Check MS_numbersrangetest.txt");
            }
        }

        /// <summary>
        /// Builds the shared-number tables, lets the user pick ordering by tally or by numbers,
        /// writes the result to the matching file and opens it.
        /// </summary>
        public void matches()
        {
            var path1 = outputFolderGame + "matchestotals.txt";
            var path2 = outputFolderGame + "matchesnumbers.txt";

            MessageBox.Show("Give this a minute to complete.\r\n"  +
                "It depends on the processing speed of your computer.");
            matches_find2();

            if (MessageBox.Show("Press YES to sort the results by totals.\r\n\r\n" +
                "Press NO to sort the results by numbers.", "Choose how to sort results",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                matches_sort_totals();
                matches_output(path1);
            }
            else
            {
                matches_sort_nums();
                matches_output(path2);
            }
        }

        /// <summary>
        /// Compares every pair of draws i &lt; j, collects the numbers they share, ignoring zeros,
        /// and when 2 to 6 are shared records that set in the table for its size. A set gets a new
        /// row the first time it appears; repeats add to its tally only until the sweep of the i
        /// where it first appeared ends, because every row existing at that point is flagged.
        /// Finally shows how many distinct sets each table holds.
        /// </summary>
        public void matches_find2()
        {
            int i, j, k, l, x, y, z;
            int[] temp = new int[8];

            // Clears the numbers, tally and flag columns of every row so an earlier run leaves
            // nothing behind.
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
            for (i = 1; i <= MATCHES_6_LIMIT; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    matches_6[i, j] = 0;
                }
            }
            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;

            for (i = 1; i <= draws; i++)
            {
                bool done = false;
                for (j = i + 1; j <= draws; j++)
                {
                    // The last partner of draw i; after this pair is recorded, every row created
                    // so far is flagged.
                    if (j == draws)
                    {
                        done = true;
                    }
                    for (k = 1; k <= 6; k++)
                    {
                        temp[k] = 0;
                    }
                    z = 0;
                    k = 0;
                    // Collects the shared numbers in the order of draw i's columns: z counts them
                    // and temp[1..z] holds them. Zeros in either draw never count as shared.
                    for (x = 1; x <= 6; x++)
                    {
                        for (y = 1; y <= 6; y++)
                        {
                            if (nums[i, x] == nums[j, y] && nums[i, x] != 0 && nums[j, y] != 0)
                            {
                                k += 1;
                                z += 1;
                                temp[k] = nums[i, x];
                            }
                        }
                    }
                    // Only 2 to 6 shared numbers are recorded; 0 or 1 shared numbers are ignored.
                    if (z == 2) // 2 matches
                    {
                        matches_2_draws = matches_find2_matches_count( z, 0, temp, 
                            matches_2_draws, matches_2, 2, 3, 4);
                    }
                    else if (z == 3) // 3 matches
                    {
                        matches_3_draws = matches_find2_matches_count( z, 0, temp,
                            matches_3_draws, matches_3, 3, 4, 5);
                    }
                    else if (z == 4) // 4 matches
                    {
                        matches_4_draws = matches_find2_matches_count( z, 0, temp,
                            matches_4_draws, matches_4, 4, 5, 6);
                    }
                    else if (z == 5) // 5 matches
                    {
                        matches_5_draws = matches_find2_matches_count( z, 0, temp,
                            matches_5_draws, matches_5, 5, 6, 7);
                    }
                    else if (z == 6) // 6 matches
                    {
                        matches_6_draws = matches_find2_matches_count(z, 0, temp,
                            matches_6_draws, matches_6, 6, 7, 8);
                    }
                    // Example: if draws 3 and 7 each share exactly 4 and 9 with draw 1, the row
                    // for {4, 9} gets a tally of 2 during draw 1's sweep; when that sweep ends it
                    // is flagged, so the later pair 3 and 7, which also shares 4 and 9, does not
                    // add to it.
                    if (done)
                    {
                        for (l = 1; l <= matches_2_draws; l++)
                        {
                            matches_2[l, 4] = 1;
                        }
                        for (l = 1; l <= matches_3_draws; l++)
                        {
                            matches_3[l, 5] = 1;
                        }
                        for (l = 1; l <= matches_4_draws; l++)
                        {
                            matches_4[l, 6] = 1;
                        }
                        for (l = 1; l <= matches_5_draws; l++)
                        {
                            matches_5[l, 7] = 1;
                        }
                        for (l = 1; l <= matches_6_draws; l++)
                        {
                            matches_6[l, 8] = 1;
                        }
                    }
                }
            }
            // Reports the number of distinct rows in each table, not the number of draw pairs.
            MessageBox.Show("Matches 2 = " + matches_2_draws + "\r\n\r\n" +
                            "Matches 3 = " + matches_3_draws + "\r\n\r\n" +
                            "Matches 4 = " + matches_4_draws + "\r\n\r\n" +
                            "Matches 5 = " + matches_5_draws + "\r\n\r\n" +
                            "Matches 6 = " + matches_6_draws);
        }

        /// <summary>
        /// Looks for a row holding the same set as matches[1..columns]. If found, its tally column
        /// is increased unless its flag column already_totaled is set; if not, the set is appended
        /// as a new row with tally 1. Returns the possibly increased row count. Every caller passes
        /// columns equal to matches_count, e.g. 3, 4 and 5 for three shared numbers.
        /// </summary>
        public int matches_find2_matches_count(int matches_count, int set_xball, int[] matches,
            int matches_draws, int[,] matches_array, int columns, int totals, int already_totaled)
        {
            int m, k, x;
            int found_line = 1;

            m = 0;

            // Counts equal pairs between a stored row and the new set; with distinct draw numbers
            // the count reaches matches_count only when both hold the same numbers, in any order.
            for (x = 1; x <= matches_draws; x++)
            {
                m = 0;
                for (k = 1; k <= columns; k++)
                {
                    for (int z = 1; z <= columns; z++)
                    {
                        if (matches_array[x, k] == matches[z])
                        {
                            m += 1;
                        }
                    }
                }
                if (m == matches_count)
                {
                    found_line = x;
                    break;
                }
            }
            // After a full scan m holds the last row's count, which is below matches_count when
            // nothing matched, and 0 when the table was empty.
            if (m == matches_count)
            {
                if (matches_array[found_line, already_totaled] == 0)
                {
                    matches_array[found_line, totals] += 1;
                }
            }
            else
            {
                // New row: copies the set and starts its tally at 1; the flag column is still 0
                // from the clearing in matches_find2.
                matches_draws += 1;
                for (k = 1; k <= columns; k++)
                {
                    matches_array[matches_draws, k] = matches[k];
                }
                matches_array[matches_draws, totals] += 1;
            }

            return matches_draws;
        }

        /// <summary>
        /// Orders each table by tally, highest first, then orders rows with equal tallies by their
        /// numbers; the second pass relies on the first having grouped equal tallies together.
        /// </summary>
        public void matches_sort_totals()
        {
            matches_sort_totals_matches(matches_2_draws, matches_2, 3);  // need balls 2 columns and totals column
            matches_sort_totals_matches(matches_3_draws, matches_3, 4);
            matches_sort_totals_matches(matches_4_draws, matches_4, 5);
            matches_sort_totals_matches(matches_5_draws, matches_5, 6);
            matches_sort_totals_matches(matches_6_draws, matches_6, 7);

            matches_sort_totals_columns(matches_2_draws, matches_2, 2, 3);  // need columns and totals column
            matches_sort_totals_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_totals_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_totals_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_totals_columns(matches_6_draws, matches_6, 6, 7);
        }

        /// <summary>
        /// Exchange sort, descending by the tally column, swapping columns 1 to totals. The flag
        /// column is not moved; after matches_find2 every row's flag is 1, so leaving it in place
        /// changes nothing.
        /// </summary>
        public void matches_sort_totals_matches(int matches_draws, int[,] matches_array,
            int totals)
        {
            int i, j;
            int[] temp = new int[8];
            for (i = 1; i <= matches_draws; i++)
            {
                for (j = i + 1; j <= matches_draws; j++)
                {
                    if (matches_array[i, totals] < matches_array[j, totals])
                    {
                        for (int y = 1; y <= totals; y++)
                        {
                            temp[y] = matches_array[i, y];
                            matches_array[i, y] = matches_array[j, y];
                            matches_array[j, y] = temp[y];

                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each column c from 1 to columns, swaps two rows whose tallies match and whose
        /// columns before c are equal whenever the earlier row is larger in column c. After all
        /// passes, rows of equal tally are ascending by their numbers: (5, 9), (2, 40), (2, 7) with
        /// one tally become (2, 7), (2, 40), (5, 9).
        /// </summary>
        public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns,
                int totals)
        {
            int x, k, l, column_increment;
            int[] temp = new int[8];

            // column_increment is the column compared on this pass; the earlier columns must
            // already agree.
            for (column_increment = 1; column_increment <= columns; column_increment++)
            {
                for (x = 1; x <= matches_draws; x++)
                {
                    for (k = x + 1; k <= matches_draws; k++)
                    {
                        bool columns_equal = true;
                        // Compares columns 1 to c - 1; for c = 1 the loop is empty and every pair
                        // qualifies.
                        for (l = 2; l <= column_increment; l++)
                        {
                            if (matches_array[x, l - 1] != matches_array[k, l - 1])
                            {
                                columns_equal = false;
                            }
                        }
                        int matches_array_x_totals = matches_array[x, totals];
                        int matches_array_k_totals = matches_array[k, totals];
                        if (matches_array_x_totals != matches_array_k_totals)
                        {
                            columns_equal = false;
                        }
                        if (columns_equal && matches_array[x, column_increment] > matches_array[k, column_increment])
                        {
                            for (l = 1; l <= totals; l++)
                            {
                                temp[l] = matches_array[x, l];
                                matches_array[x, l] = matches_array[k, l];
                                matches_array[k, l] = temp[l];

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders each table purely by its numbers, column by column, ignoring tallies.
        /// </summary>
        public void matches_sort_nums()
        {
            matches_sort_nums_columns(matches_2_draws, matches_2, 2, 3);
            matches_sort_nums_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_nums_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_nums_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_nums_columns(matches_6_draws, matches_6, 6, 7);
        }

        /// <summary>
        /// Same column-by-column ordering as matches_sort_totals_columns but without the
        /// equal-tally condition, so the whole table ends ascending by its numbers.
        /// </summary>
        public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns,
                int totals)
        {
            int x, k, l, column_increment;
            int[] temp = new int[8];

            for (column_increment = 1; column_increment <= columns; column_increment++)
            {
                for (x = 1; x <= matches_draws; x++)
                {
                    for (k = x + 1; k <= matches_draws; k++)
                    {
                        bool columns_equal = true;
                        for (l = 2; l <= column_increment; l++)
                        {
                            if (matches_array[x, l - 1] != matches_array[k, l - 1])
                            {
                                columns_equal = false;
                            }
                        }
                        if (columns_equal && matches_array[x, column_increment] > matches_array[k, column_increment])
                        {
                            for (l = 1; l <= totals; l++)
                            {
                                temp[l] = matches_array[x, l];
                                matches_array[x, l] = matches_array[k, l];
                                matches_array[k, l] = temp[l];

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the explanation and column headings, then one line per rank x containing the x-th
        /// row of each table that is long enough, and opens the file in Notepad.
        /// </summary>
        public void matches_output(string path)
        {
            string line;
            int i;

            StreamWriter outfile = new StreamWriter(path);

            line = "This is the result of finding the combinations of numbers that have won.\r\n";
            line += "The winning numbers were analyzed to find how many only 2, 3, 4, 5, and 6 numbers\r\nhave occurred on different drawings.\r\n";
            line += "The more matches that are found decreases the odds of those numbers showing up again,\r\nespecially for 5 and 6 number matches.\r\n\r\n";

            outfile.WriteLine(line);

            line = "          2                    3                        4                            5                              6";
            outfile.WriteLine(line);
            line = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals\r\n";
            outfile.WriteLine(line);

            // The bound is only a ceiling; the loop stops after writing the rank equal to the
            // longest table's row count, and with every table empty it writes rank 1 and stops.
            for (int x = 1; x <= MATCHES_3_LIMIT; x++)
            {
                line = x.ToString();

                if (x < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (x < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                if (x < 1000)   // extra space for triple versus quad digit draw numbers
                {
                    line += " ";
                }
                line += "   ";

                if (x <= matches_2_draws)
                {
                    // Each shared number is padded to two characters and followed by two spaces;
                    // the tally is then left-aligned in three characters.
                    for (i = 1; i <= 2; i++)
                    {
                        if (matches_2[x, i] < 10)  // extra space for single versus double digit draw numbers
                        {
                            line += " ";
                        }
                        line += matches_2[x, i].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_2[x, 3].ToString();
                    if (matches_2[x, 3] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    if (matches_2[x, 3] < 100)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                else
                {
                    line += "                   ";
                }

                if (x <= matches_3_draws)
                {
                    for (i = 1; i <= 3; i++)
                    {
                        if (matches_3[x, i] < 10)  // extra space for single versus double digit draw numbers
                        {
                            line += " ";
                        }
                        line += matches_3[x, i].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_3[x, 4].ToString();
                    if (matches_3[x, 4] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    if (matches_3[x, 4] < 100)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "     ";
                }

                if (x <= matches_4_draws)
                {
                    for (i = 1; i <= 4; i++)
                    {
                        if (matches_4[x, i] < 10)  // extra space for single versus double digit draw numbers
                        {
                            line += " ";
                        }
                        line += matches_4[x, i].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_4[x, 5].ToString();
                    if (matches_4[x, 5] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    if (matches_4[x, 5] < 100)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "     ";
                }

                if (x <= matches_5_draws)
                {
                    for (i = 1; i <= 5; i++)
                    {
                        if (matches_5[x, i] < 10)  // extra space for single versus double digit draw numbers
                        {
                            line += " ";
                        }
                        line += matches_5[x, i].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_5[x, 6].ToString();
                    if (matches_5[x, 6] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    if (matches_5[x, 6] < 100)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                else
                {
                    line += "                               ";
                }

                if (x <= matches_6_draws)
                {
                    for (i = 1; i <= 6; i++)
                    {
                        if (matches_6[x, i] < 10)  // extra space for single versus double digit draw numbers
                        {
                            line += " ";
                        }
                        line += matches_6[x, i].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_6[x, 7].ToString();
                    if (matches_6[x, 7] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    if (matches_6[x, 7] < 100)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "     ";
                }

                outfile.WriteLine(line);
                // Stops once every table has been written through its last row.
                if (x >= matches_2_draws && x >= matches_3_draws && x >= matches_4_draws &&
                    x >= matches_5_draws && x >= matches_6_draws)
                {
                    break;
                }
            }
            outfile.Close();
            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Runs the frequency analysis, which leaves bestpicksnums20 ordered by how often each
        /// number was among the 20 least drawn, then stores every choice of five of its first 20
        /// rows, in increasing rank order, in best_combos columns 1 to 5. That is C(20, 5) = 15,504
        /// sets, well below BEST_COMBOS_LIMIT.
        /// </summary>
        public void combos_find()
        {
            int i, j, k, l, m;
            int a1, a2, a3, a4, a5, a6, a7;
            analysisnums();
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            i = 0;
            j = 1;
            combos_total = 0;

            // Each loop adds a gap of 0 to 15 to the previous rank: a3 = 1 + k, and each later
            // rank is the previous plus 1 plus its gap, so ranks strictly increase; the test below
            // keeps only sets ending at rank 20 or less.
            for (k = 0; k <= 15; k++)
            {
                for (l = 0; l <= 15; l++)
                {
                    for (m = 0; m <= 15; m++)
                    {
                        for (a1 = 0; a1 <= 15; a1++)
                        {
                            for (a2 = 0; a2 <= 15; a2++)
                            {
                                a3 = j + k;
                                a4 = a3 + 1 + l;
                                a5 = a4 + 1 + m;
                                a6 = a5 + 1 + a1;
                                a7 = a6 + 1 + a2;
                                // Capacity guard; should the count ever pass BEST_COMBOS_LIMIT,
                                // the same message is shown and enumeration stops early.
                                if (i <= BEST_COMBOS_LIMIT)
                                {
                                    if (a3 <= 16 && a4 <= 17 && a5 <= 18 && a6 <= 19 && a7 <= COMBOS_LIMIT)
                                    {
                                        i++;
                                        combos_total++;
                                        // Rank a3 of bestpicksnums20, which bestpicks_output
                                        // sorted in place by tally, highest first.
                                        best_combos[i, 1] = bestpicksnums20[a3, 1];
                                        best_combos[i, 2] = bestpicksnums20[a4, 1];
                                        best_combos[i, 3] = bestpicksnums20[a5, 1];
                                        best_combos[i, 4] = bestpicksnums20[a6, 1];
                                        best_combos[i, 5] = bestpicksnums20[a7, 1];
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" +
                                        "Plese wait while the program trims those numbers to where" +
                                        " no more than your entered number match for all combination.");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" +
                "Plese wait while the program trims those numbers to where" +
                " no more than your entered number match for all combination.");
        }

        /// <summary>
        /// Has an empty body; calling it does nothing.
        /// </summary>
        public void test2()
        {
        }

        /// <summary>
        /// Entry for the full-enumeration method. After offering the stored results instead, it
        /// asks for a match limit 1..4, generates the 1,002 chunk files unless the index file from
        /// an earlier run exists, then trims the chunks, computes match values against the history
        /// for the survivors and writes them to numbered result files, opening the first when done.
        /// </summary>
        public void combos_all_mod()
        {
            // Marks this run so combos_find4 and combos_matches2 skip their messages.
            do_combos_6 = true;

            MessageBox.Show("This method generates the total possible combinations for the 6 pick numbers 1-60.\r\n\r\n" + 
                "Then those combinations are trimmed so that no more than 1-4 numbers match between each set of numbers. " +
                "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on your compter.");

            if (MessageBox.Show("The results of the different combinations of matches\r\n" +
                "and limits have already been calculated and stored\r\n" +
                "with the application.\r\n\r\n" +
                "Select Yes to see these.\r\n\r\n" +
                "Select NO to run the operations again.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                combos_all();
                return;
            }

            combos_all_input();

            if (combos_all_OK)
            {
                MessageBox.Show("Your results file will open when the command prompt has finished operations.\r\n\r\n" +
                    "It will be located in the 'Documents\\Lottery Numbers All' folder.");

                string path, file, begin;

                // Start time for the result files; it is only written as text, with a dot between
                // hours and minutes.
                begin = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");
                // Base of every result file name: with limit 3 it is appPathAll +
                // "\MS_combos_all_Matches_3"; the trim steps append "_n" and
                // combos_output_all_nums2 appends ".txt".
                file = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString();

                path = appPathAll + file;

                // combos_find_all_nums writes this index file last, so its presence means all
                // chunk files were written in an earlier run.
                if ( !File.Exists(appPathAll + "\\numbers\\" + "combosall_files_ms.txt") )
                {
                    MessageBox.Show("The numbers must be generated because either this is the first time this" +
                        " option was chosen, or some of the files were deleted.");
                    InitializeBackgroundWorker();
                }
                else
                {
                    MessageBox.Show("The numbers don't have to be generated because this option was chosen" +
                        " before, and none of the files were deleted.");
                    // Restores all_combos_total and the chunk names from the index file instead of
                    // regenerating.
                    combos_files_read( 0, "combosall_files_ms.txt");
                }
                combos_condition_output = combos_all_matches_input;

                MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found.\r\n\r\n" +
                "The main application will be unresponsive while control goes to the command prompt" +
                " window.\r\n\r\n" +
                "The output can now be seen in the command prompt window.\r\n\r\n" +
                "There will be 1002 'Sort By Match' iterations in the command prompt window.\r\n\r\n" +
                "Quit the operation by \"X\"ing out of the command prompt window");

                // Inside this block combos_all_input has accepted a value of 1 to 4, so this test
                // passes.
                if (combos_condition_output != -1)
                {
                    // Created but not shown; it is closed once matching finishes.
                    Dialog13_progress_trim_info trim_info = new Dialog13_progress_trim_info();
                    Application.DoEvents();
                    form1.WindowState = FormWindowState.Minimized;

                    // Trims chunk by chunk and then merges the parts in combos_trim6; afterwards
                    // all_combos_nums holds the final survivors and all_combos_total their count.
                    combos_trim3(combos_condition_output, path, begin);

                    // Hands the survivors and the whole history to
                    // dll_imports.matches_combos_6_all before they are written with their match
                    // columns.
                    combos_matches2();

                    trim_info.Close();

                    begin = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");

                    // Rewrites the survivors, now with match values, to path.txt and any
                    // 100,000-row continuation files, replacing earlier files of those names.
                    combos_output_all_nums2(path, begin);
                    form1.Show();
                    form1.WindowState = FormWindowState.Normal;

                    MessageBox.Show("Finished." + "\r\n\r\n" +
                    "Your result file will now open." + "\r\n\r\n" +
                    "It is located in the 'Documents\\Lottery Numbers All' folder.");
                    // Opens only path.txt; further rows are in the continuation files.
                    Process.Start("Notepad.exe", path);
                }
            }
        }

        /// <summary>
        /// Blocks until the named file exists in the numbers folder, checking continuously without
        /// sleeping or any time limit; returns at once if it already exists.
        /// </summary>
        public void files_written(string filename)
        {
            while ( !File.Exists(appPathAll + "\\numbers\\" + filename))
            {
            }
        }
        
        /// <summary>
        /// Loads the given results file into best_combos, runs the match step on a task while the
        /// UI thread keeps the progress dialog alive, then asks where to save the result.
        /// </summary>
        public void combos_sort_by_matches(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");
                Application.EnableVisualStyles();
                Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
                trim_file.Show();
                Application.DoEvents();

                Task t = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });

                // Polling instead of Wait lets the dialog repaint and the window stay responsive;
                // DoEvents also processes other input, so menu actions can be started while the
                // task still runs.
                while (!t.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                trim_file.Close();
                // The save step runs after matching and reads best_combos and combos_headers.
                combos_output_mod();
            }
        }

        /// <summary>
        /// Same flow as combos_sort_by_matches, but the task only reorders best_combos by numbers,
        /// leaving the match columns as read from the file.
        /// </summary>
        public void combos_sort_by_numbers(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while the numbers are sorted ...");
                Application.EnableVisualStyles();
                Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
                trim_file.Show();
                Application.DoEvents();

                Task t = Task.Factory.StartNew(() =>
                {
                    combos_sort();
                });

                while (!t.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                trim_file.Close();
                combos_output_mod();
            }
        }

        /// <summary>
        /// Reads a results file into best_combos and returns whether a file was used; an empty
        /// path2 asks the user to pick one, and cancelling returns false without touching
        /// best_combos. Lines whose first field is not an integer count as headers; data lines give
        /// a rank, six numbers and the two match values.
        /// </summary>
        public bool combos_readnums_mod(string path2)
        {
            string results_file_name = "", results_file_path = "";
            int i, j;
            bool got_results_file;
            string s;
            string[] temp = new string[80];
            char[] delimiters = { ' ' };

            OpenFileDialog results_file = new OpenFileDialog();

            // An empty argument asks the user to choose the file.
            if (path2 == "")
            {
                if (results_file.ShowDialog() == DialogResult.OK)
                {
                    results_file_name = Path.GetFileName(results_file.FileName);
                    results_file_path = Path.GetDirectoryName(results_file.FileName);
                    results_file_path = results_file_path + "\\" + results_file_name;
                    got_results_file = true;
                }
                else
                {
                    got_results_file = false;
                }
            }
            else
            {                
                results_file_path = path2;
                got_results_file = true;
            }

            if (got_results_file)
            {
                StreamReader inputs = new StreamReader(results_file_path);

                // Rows are overwritten from 1 upward; rows beyond the new count keep older values
                // but lie outside combos_total.
                combos_total = 0;
                int lines_count = 0;
                combos_headers = "";
                while ((s = inputs.ReadLine()) != null)
                {
                    lines_count++;
                    temp = s.Split(delimiters);
                    // Put into 'real' array excluding blank spaces
                    int jj = -1;
                    for (i = 0; i < temp.Length; i++)
                    {
                        if (temp[i] != "")
                        {
                            jj += 1;
                            temp[jj] = temp[i];
                        }
                    }
                    // Used only as a test: a first field that is empty or not an integer throws,
                    // marking the line as header text.
                    try
                    {
                        var n = Convert.ToInt32(temp[0]);
                    }
                    catch
                    {
                        // Header text is kept only from the first 20 lines, so a non-numeric line
                        // further down is dropped.
                        if (lines_count <= COMBOS_LIMIT)
                        {
                            combos_headers = combos_headers + s + "\r\n";
                        }
                        continue;
                    }

                    combos_total += 1;
                    j = 1;
                    // Fields 1 to 6 are the numbers; field 0, the rank, is not stored, because
                    // rows are renumbered on output.
                    for (i = 1; i <= 6; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(temp[j]);
                        j += 1;
                    }
                    s = "";

                    // Walks the seven fields after the numbers. For 'Matches 3 numbers 41 numbers
                    // of times', i = 2 reads 3 into column 7 and i = 4 reads 41 into column 8; the
                    // words in between are skipped.
                    for (i = 1; i <= 7; i++)
                    {
                        if (i == 2)
                        {
                            best_combos[combos_total, 7] = Convert.ToInt32(temp[j]);
                        }
                        if (i == 4)
                        {
                            best_combos[combos_total, 8] = Convert.ToInt32(temp[j]);
                        }
                        s = s + temp[j] + " ";
                        j += 1;
                    }
                }
                inputs.Close();
            }
            return got_results_file;
        }

        /// <summary>
        /// Saves best_combos to a user-chosen file in the same layout combos_readnums_mod reads, so
        /// saved files can be reloaded, then offers combos_check and opens the file.
        /// </summary>
        public void combos_output_mod()
        {
            string line;
            int i, j;

            line = "Make sure you save the results in a '.txt' file that begins\r\n" +
                   "with 'MS' to view the file later with this option";
            MessageBox.Show(line);

            // Show the Save File dialog
            SaveFileDialog dlg = new SaveFileDialog();
            // Only .txt is offered; the dialog does not enforce the MS prefix that combos_all
            // requires, which is why the message above asks for it.
            dlg.Filter = "Text Files | *.txt";
            dlg.DefaultExt = "txt";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The writer wraps the stream returned by the dialog; FileName is kept for opening
                // the file after it is closed.
                StreamWriter outs = new StreamWriter(dlg.OpenFile());
                string fileName = dlg.FileName;

                // Headers kept at load time are written first, so a reloaded file keeps its
                // explanation.
                line = combos_headers;

                outs.WriteLine(line);

                for (j = 1; j <= combos_total; j++)
                {
                    line = j.ToString();
                    // Pads the rank to five characters, e.g. 7 gets four extra spaces and 12345
                    // none, then six more spaces follow.
                    if (j < 10)  // extra space for single versus double digit numbers
                    {
                        line += " ";
                    }
                    if (j < 100)  // extra space for double versus triple digit numbers
                    {
                        line += " ";
                    }
                    if (j < 1000)   // extra space for triple versus quad digit numbers
                    {
                        line += " ";
                    }
                    if (j < 10000)   // extra space for quad versus 5 digit numbers
                    {
                        line += " ";
                    }
                    line += "      ";
                    for (i = 1; i <= 6; i++)
                    {
                        if (best_combos[j, i] < 10)  // extra space for single versus double digit draw numbers
                        {
                            line += " ";
                        }
                        line += "  ";
                        line += best_combos[j, i].ToString();
                    }
                    // Writes the two match values in the word order the reader expects: 'Matches',
                    // column 7, 'numbers', column 8, 'numbers of times'.
                    line = line + "    Matches " + best_combos[j, 7] + " numbers " +
                        best_combos[j, 8] + " numbers of times";

                    outs.WriteLine(line);
                }
                outs.Close();
                line = "Press YES to check the current winning numbers\r\n" +
                "against the results of this operation.\r\n\r\n" +
                "Press NO to just view the file.";

                if (MessageBox.Show(line, "Check results against current winning numbers?",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The check runs against best_combos as just saved.
                    combos_check();
                }

                Process.Start("Notepad.exe", fileName);
            }
        }

        /// <summary>
        /// Shows Dialog16 until a match limit from 1 to 4 is entered or the dialog is cancelled.
        /// Blank, non-integer or out-of-range entries show a message and the dialog opens again;
        /// cancel sets combos_all_OK to false.
        /// </summary>
        public void combos_all_input()
        {
            string temp;
            bool show;

            Dialog16_combos_all_input form16 = new Dialog16_combos_all_input();

            // Reset to -1 so a cancelled dialog does not leave a value from an earlier run.
            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;

            show = true;
            while (show)
            {
                // Reset on every pass, so only a cancel decides a false result.
                combos_all_OK = true;
                if (form16.ShowDialog() == DialogResult.OK)
                {
                    temp = form16.Matches.Text;
                    if (temp == "")
                    {
                        MessageBox.Show("You must enter the number of matches.");
                    }
                    else
                    {
                        try
                        {
                            // The parse only proves the text is an integer; the value is converted
                            // again below.
                            combos_all_matches_input = int.Parse(temp);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number.");
                            continue;
                        }
                        combos_all_matches_input = Convert.ToInt32(temp);
                        if (combos_all_matches_input < 1 || combos_all_matches_input > 4)
                        {
                            MessageBox.Show("Please enter a number between 1 and 4 for the match input.");
                        }
                        else
                        {
                            show = false;
                            form16.Close();
                        }
                    }
                }

                else
                {
                    combos_all_OK = false;
                    break;
                }
            }
            form16.Close();
        }

        /// <summary>
        /// Enumerates every ascending six-number set from 1..60 in lexicographic order, buffering
        /// 50,000 at a time in all_combos. Each full buffer is written to
        /// numbers\MS_combosall_nums_n.txt with running row labels, unless that file already
        /// exists, and reports one progress step. The last partial buffer is written the same way,
        /// and finally an index file lists the grand total and all chunk names; its presence later
        /// means the job completed.
        /// </summary>
        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            string path, filename_num;
            int i, j, x, y, z, a1, a2, a3, a4, a5, a6;
            string file = files_prefix + "combosall_nums_";

            for (i = 1; i <= ALL_COMBOS_SIZE; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    all_combos[i, j] = 0;
                }
            }

            // Clears every row of the work table, including rows left from an earlier trim.
            for (i = 1; i < ALL_COMBOS_LIMIT_NUMS; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    all_combos_nums[i, j] = 0;
                }
            }

            // i counts rows in the current buffer, j is the fixed offset that makes the smallest
            // first number 1, and b numbers the chunk files.
            i = 0;
            j = 1;
            int b = 0;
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
            int progress = 0;

            for (x = 0; x <= 54; x++)
            {
                for (y = 0; y <= 54; y++)
                {
                    for (z = 0; z <= 54; z++)
                    {
                        for (a1 = 0; a1 <= 54; a1++)
                        {
                            for (a2 = 0; a2 <= 54; a2++)
                            {
                                for (a3 = 0; a3 <= 54; a3++)
                                {
                                    // Each value is the previous plus one plus its gap, so the set
                                    // strictly increases: all gaps 0 give 1, 2, 3, 4, 5, 6, and a3
                                    // = 54 with the others 0 gives 1, 2, 3, 4, 5, 60. The
                                    // innermost loop changes the last number, which yields
                                    // lexicographic order.
                                    a4 = j + x;
                                    a5 = a4 + 1 + y;
                                    a6 = a5 + 1 + z;
                                    
                                    int a7 = a6 + 1 + a1;
                                    int a8 = a7 + 1 + a2;
                                    int a9 = a8 + 1 + a3;
                                    // The buffer is flushed on the iteration after it fills,
                                    // whatever tuple that iteration holds.
                                    if (i < ALL_COMBOS_SIZE)
                                    {
                                        // a9 <= 60 alone implies the other limits, because each
                                        // earlier value is at least one less than the next.
                                        if (a4 <= 55 && a5 <= 56 && a6 <= 57 && 
                                            a7 <= 58 && a8 <= 59 && a9 <= 60)
                                        {
                                            i += 1;
                                            combos_total += 1;

                                            all_combos[i, 1] = a4;
                                            all_combos[i, 2] = a5;
                                            all_combos[i, 3] = a6;
                                            all_combos[i, 4] = a7;
                                            all_combos[i, 5] = a8;
                                            all_combos[i, 6] = a9;
                                        }
                                    }
                                    else
                                    {
                                        // The tuple of this iteration was not stored; stepping a3
                                        // back makes the loop revisit it after the flush, so no
                                        // set is lost.
                                        a3 -= 1;
                                        i = 0;
                                        b += 1;
                                        filename_num = file + b.ToString() + ".txt";
                                        path = appPathAll + "\\numbers" + filename_num;

                                        // Adds the flushed chunk to the grand total before
                                        // combos_total is reset below.
                                        all_combos_total += combos_total;
                                        // An existing file is left as it is, so re-running only
                                        // writes missing chunks; only files actually written
                                        // advance the running row label.
                                        if (!File.Exists(path))
                                        {
                                            Task t = Task.Factory.StartNew(() =>
                                            {
                                                combos_output_all_nums(path);
                                            });
                                            t.Wait();
                                        }

                                        Application.DoEvents();
                                        // One step per chunk; the handler ignores the progress
                                        // value itself.
                                        worker.ReportProgress(progress++);

                                        // The name starts with a backslash from files_prefix;
                                        // combos_all_readnums later prepends the folder and
                                        // another separator.
                                        combos_files[combos_files_total] = filename_num;
                                        combos_files_total += 1;
                                        combos_total = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Final flush for the remaining 13,860 sets, numbered as chunk 1,002.
            b += 1;
            filename_num = file + b.ToString() + ".txt";
            path = appPathAll + "\\numbers\\" + filename_num;

            all_combos_total += combos_total;
            if (!File.Exists(path))
            {
                Task t = Task.Factory.StartNew(() =>
                {
                    combos_output_all_nums(path);
                });
                t.Wait();
            }

            Application.DoEvents();
            worker.ReportProgress(progress++);

            // The counter is not advanced here, so combos_files_total equals the number of chunk
            // files, 1,002.
            combos_files[combos_files_total] = filename_num;

            path = appPathAll + "\\numbers\\" + "combosall_files_ms.txt";

            // The index is written last, after every chunk, which combos_all_mod relies on when it
            // finds the file.
            Task t2 = Task.Factory.StartNew(() =>
            {
                combos_files_print(0, path, all_combos_total);
            });

            t2.Wait();
        }

        /// <summary>
        /// Writes an index file. Mode 0 writes the grand total on the first line and then the chunk
        /// names; any other mode writes only the trimmed part names. combos_files_read expects
        /// exactly these two layouts.
        /// </summary>
        private void combos_files_print(int mode, string path, int total)
        {
            string line;

            StreamWriter outs = new StreamWriter(path);

            if (mode == 0)
            {
                line = total.ToString();
                outs.WriteLine(line);
            }

            if (mode == 0)
            {
                for (int i = 1; i <= combos_files_total; i++)
                {
                    outs.WriteLine(combos_files[i]);
                }
            }
            else
            {
                for (int i = 1; i <= combos_files_total_all; i++)
                {
                    outs.WriteLine(combos_files_all[i]);
                }
            }
            outs.Close();
        }

        /// <summary>
        /// Reads an index file back. Mode 0 reads from the numbers subfolder, takes the first line
        /// as all_combos_total and fills combos_files; other modes read from appPathAll and fill
        /// combos_files_all. Reading stops at end of file or the first blank line, and the counter
        /// left behind equals the number of names read; both counters are reset whichever mode is
        /// used.
        /// </summary>
        private void combos_files_read( int mode, string filename)
        {
            string line, path;

            path = appPathAll;
            if (mode == 0)
            {
                path += "\\numbers";
            }

            StreamReader inputs = new StreamReader(path + "\\" + filename);

            if (mode == 0)
            {
                line = inputs.ReadLine();
                all_combos_total = Convert.ToInt32(line);
            }

            combos_files_total = 1;
            combos_files_total_all = 1;

            while ((line = inputs.ReadLine()) != null && line != "")
            {
                if (mode == 0)
                {
                    combos_files[combos_files_total] = line;
                    combos_files_total += 1;
                }
                else
                {
                    combos_files_all[combos_files_total_all] = line;
                    combos_files_total_all += 1;
                }
            }

            if (mode == 0)
            {
                // The counters start at 1 as the next free slot; subtracting one makes them name
                // the last filled slot, which equals the count.
                combos_files_total--;
            }
            else
            {
                combos_files_total_all--;
            }
            inputs.Close();
        }

        /// <summary>
        /// Appends the six numbers of every data line in a chunk or part file to all_combos_nums
        /// from row start on, skipping lines whose first field is not an integer, and returns how
        /// many rows were read. Mode 0 reads from the numbers subfolder, other modes from
        /// appPathAll. Two message boxes, one with the path and one with the count, appear for
        /// every file.
        /// </summary>
        private int combos_all_readnums(int mode, int start, string filename)
        {
            string line;
            string[] temp = new string[80];
            char[] delimiters = { ' ' };
            string path;
            path = appPathAll;
            if (mode == 0)
            {
                path += "\\numbers";
            }
            path = path + "\\" + filename;

            MessageBox.Show("Path = " + path);

            StreamReader inputs = new StreamReader(path);
            int count = 0;
            while ((line = inputs.ReadLine()) != null)
            {
                temp = line.Split(delimiters);
                int str_len = -1;
                for (int i = 0; i < temp.Length; i++)
                {
                    if (temp[i] != "")
                    {
                        str_len += 1;
                        temp[str_len] = temp[i];
                    }
                }

                try
                {
                    var n = Convert.ToInt32(temp[0]);
                }
                catch
                {
                    continue;
                }

                count++;

                int j = 1;
                for (int i = 1; i <= 6; i++)
                {
                    // Only the numbers are loaded; columns 7 and 8 of these rows keep whatever
                    // they held before.
                    all_combos_nums[start, i] = Convert.ToInt32(temp[j]);
                    j += 1;
                }
                start += 1;
            }
            inputs.Close();

            MessageBox.Show("Count = " + count.ToString());

            return count;
        }

        /// <summary>
        /// Writes rows 1 to combos_total of all_combos under a header, labelled from
        /// combos_total_all + 1, with only the first five numbers of each row.
        /// </summary>
        public void combos_output_all(string path)
        {
            string line;
            int i, j;

            StreamWriter outfile = new StreamWriter(path);

            line = "These combinations were generated from the the total possible " +
                           "for the 5 pick numbers for the game specified.\r\n\r\n";
            line = line + "Rank          Numbers 1-5\r\n\r\n";

            outfile.WriteLine(line);

            for (j = 1; j <= combos_total; j++)
            {
                // Example: with combos_total_all = 50,000 the first row of this batch is labelled
                // 50,001.
                int j2 = j + combos_total_all;
                line = j2.ToString();
                // Pads the label to eight characters: each test below adds one space while the
                // label is shorter than the next power of ten.
                if (j2 < 10)  // extra space for single versus double digit numbers
                {
                    line += " ";
                }
                if (j2 < 100)  // extra space for double versus triple digit numbers
                {
                    line += " ";
                }
                if (j2 < 1000)   // extra space for triple versus quad digit numbers
                {
                    line += " ";
                }
                if (j2 < 10000)   // extra space for quad versus 5 digit numbers
                {
                    line += " ";
                }
                if (j2 < 100000)   // extra space for quad versus 6 digit numbers
                {
                    line += " ";
                }
                if (j2 < 1000000)   // extra space for quad versus 7 digit numbers
                {
                    line += " ";
                }
                if (j2 < 10000000)   // extra space for quad versus 8 digit numbers
                {
                    line += " ";
                }
                line += "   ";
                for (i = 1; i <= 5; i++)
                {
                    if (all_combos[j, i] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos[j, i].ToString();
                }
                outfile.WriteLine(line);
            }

            outfile.Close();
        }

        /// <summary>
        /// Writes the current chunk of all_combos, from row j2 = 1 upward, labelled from
        /// all_nums_count, then advances all_nums_count by the chunk size. With chunks of 50,000,
        /// the second file's rows are labelled 50,001 to 100,000.
        /// </summary>
        public void combos_output_all_nums(string path)
        {
            string line;
            int i, j;

            StreamWriter outfile = new StreamWriter(path);

            j = all_nums_count;
            // j is the running label and j2 the row in the buffer; the loop stops when j passes
            // the last label of this chunk.
            for ( int j2 = 1; j <= all_nums_count + combos_total - 1; j++, j2++)
            {
                line = j.ToString();
                if (j < 10)  // extra space for single versus double digit numbers
                {
                    line += " ";
                }
                if (j < 100)  // extra space for double versus triple digit numbers
                {
                    line += " ";
                }
                if (j < 1000)   // extra space for triple versus quad digit numbers
                {
                    line += " ";
                }
                if (j < 10000)   // extra space for quad versus 5 digit numbers
                {
                    line += " ";
                }
                if (j < 100000)   // extra space for quad versus 6 digit numbers
                {
                    line += " ";
                }
                if (j < 1000000)   // extra space for quad versus 7 digit numbers
                {
                    line += " ";
                }
                if (j < 10000000)   // extra space for quad versus 8 digit numbers
                {
                    line += " ";
                }
                line += "   ";
                for (i = 1; i <= 6; i++)
                {
                    if (all_combos[j2, i] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos[j2, i].ToString();
                }
                outfile.WriteLine(line);
            }

            all_nums_count += combos_total;
            outfile.Close();
        }

        /// <summary>
        /// Writes all_combos_nums rows 1 to all_combos_total with their match values to path.txt.
        /// Whenever the row number is a multiple of 100,000, the current file is closed and writing
        /// continues in path + n + "__.txt": with 250,000 rows, path.txt holds rows 1 to 99,999,
        /// path1__.txt rows 100,000 to 199,999 and path2__.txt rows 200,000 to 250,000. The header
        /// appears only in the first file, the times only in the last.
        /// </summary>
        public void combos_output_all_nums2(string path, string begin)
        {
            string line;
            int i;
            long j;
            long file_num = 0;

            // Opened without append, so an earlier file of the same name is replaced.
            StreamWriter outfile = new StreamWriter(path + ".txt");

            line = "These combinations were generated from the the total possible " +
                           "for the 6 pick numbers for the game specified.\r\n\r\n";
            line = line + "Rank          Numbers 1-6\r\n\r\n";

            outfile.WriteLine(line);

            for (j = 1; j <= all_combos_total; j++)
            {
                // The switch happens before the row is written, so each multiple of 100,000 is the
                // first row of its new file.
                if (j % 100000 == 0)
                {
                    file_num++;
                    outfile.Close();
                    outfile = new StreamWriter(path + file_num.ToString() + "__.txt");
                }

                line = j.ToString();
                if (j < 10)  // extra space for single versus double digit numbers
                {
                    line += " ";
                }
                if (j < 100)  // extra space for double versus triple digit numbers
                {
                    line += " ";
                }
                if (j < 1000)   // extra space for triple versus quad digit numbers
                {
                    line += " ";
                }
                if (j < 10000)   // extra space for quad versus 5 digit numbers
                {
                    line += " ";
                }
                if (j < 100000)   // extra space for quad versus 6 digit numbers
                {
                    line += " ";
                }
                if (j < 1000000)   // extra space for quad versus 7 digit numbers
                {
                    line += " ";
                }
                if (j < 10000000)   // extra space for quad versus 8 digit numbers
                {
                    line += " ";
                }
                line += "   ";
                for (i = 1; i <= 6; i++)
                {
                    if (all_combos_nums[j, i] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos_nums[j, i].ToString();
                }

                line = line + "    Matches " + all_combos_nums[j, 7] + " numbers " +
                        all_combos_nums[j, 8] + " numbers of times";

                outfile.WriteLine(line);
            }

            // The escaped slashes and colon are written literally, so the system's date and time
            // separators are not substituted.
            string end_date = DateTime.Now.ToString( "MM\\/dd\\/yyyy h\\:mm tt");
            outfile.WriteLine( "\r\nBegin at " + begin + "\r\n\r\nEnd at " + end_date +"\r\n");
            outfile.Close();
        }

        /// <summary>
        /// Average-rank method: generates candidates from the average ranks, asks for a trim limit
        /// 0..4 and trims on a task while the UI stays responsive. If the trim was cancelled the
        /// user may stop; otherwise the match step runs on a task, the results go to
        /// combos_averages.txt, and an optional check against a winning set follows. combos_3,
        /// combos_4 and combos_5 repeat this flow with other generators.
        /// </summary>
        public void combos_2()
        {
            do_combos_2 = true;

            MessageBox.Show("The program will now find the best combinations to pick from the numbers\r\n" +
                "rank averages (for numbers 1-60) with each set of numbers matching no" + 
                "\r\nmore than 4 numbers between sets of numbers. Fianlly, the results are" +
                "\r\nmatched and sorted against the history of drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer.");

            combos_find2();
            // Returns the entered limit, or -1 when the dialog is cancelled straight away; 4 is
            // the highest value the dialog accepts.
            combos_condition_output = combos_trim_input(4);

            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
            trim_file.Show();
            Application.DoEvents();

            Task t = Task.Factory.StartNew(() =>
            {
                // A limit of -1 leaves best_combos untouched.
                combos_trim(combos_condition_output);
            });

            // The UI thread refreshes the bar and pumps messages every TASK_SLEEP milliseconds
            // until the trim task ends.
            while (!t.IsCompleted)
            {
                trim_file.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;

            // The question is asked only when trimming was cancelled, because && skips the dialog
            // otherwise.
            if (combos_condition_output == -1 &&
              MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
              "That could take a few minutes.\r\n\r\n" +
              "Press NO to stop all operations.", "Choose operation",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                combos_find_matches = false;
            }

            // Matching runs unless the user declined after a cancelled trim.
            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" +
                    "numbers history for the total draws.");
                // Brings the still-open progress dialog back in front after the message box.
                trim_file.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });

                while (! t2.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                trim_file.Close();
                MessageBox.Show("Finished");
                // Writes best_combos with the file name and header chosen by do_combos_2, then
                // clears the flags.
                combos_output();
            
                if ( MessageBox.Show("Would you like to check the following results\r\n" +
                    "for matches against a winning set of numbers?", "Choose operation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Checks the written sets against six numbers the user types.
                    combos_check();
                }
            }
            else
            {
                // On the stop path the dialog stays open until here as well.
                trim_file.Close();
            }
        }

        /// <summary>
        /// Takes the six average rank positions saved by analysisnumsrankavg and ranks numbers with
        /// sort(combos_drawstosort). For each position it tries every rank from the average minus 3
        /// to plus 3, 7^6 = 117,649 tuples, drops tuples that use a rank twice, and stores the
        /// numbers at those ranks. All average ranks must lie between 4 and 57 for every tried rank
        /// to stay within 1..60.
        /// </summary>
        public void combos_find2()
        {
            int[] temp = new int[7];
            int i, j, k, l, m, n;

            analysisnumsrankavg();
            // combos_drawstosort was set to draws, so this ranks frequencies over the whole
            // history.
            sort(combos_drawstosort);
            for (i = 1; i <= 6; i++)
            {
                temp[i] = combosrankavg[i];
            }

            combos_total = 0;

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            // Half-width of each window: every position tries seven ranks.
            int temp_limit = 3;

            for (i = temp[1] - temp_limit; i <= temp[1] + temp_limit; i++)
            {
                for (j = temp[2] - temp_limit; j <= temp[2] + temp_limit; j++)
                {
                    for (k = temp[3] - temp_limit; k <= temp[3] + temp_limit; k++)
                    {
                        for (l = temp[4] - temp_limit; l <= temp[4] + temp_limit; l++)
                        {
                            for (m = temp[5] - temp_limit; m <= temp[5] + temp_limit; m++)
                            {
                                for (n = temp[6] - temp_limit; n <= temp[6] + temp_limit; n++)
                                {
                                    // A rank outside 1..60 only brings up a message box listing
                                    // the tuple; the tuple then goes through the steps below like
                                    // any other.
                                    if (i < 1 || j < 1 || k < 1 || l < 1 || m < 1 || n < 1 ||
                                        i > NUMLIMIT || j > NUMLIMIT || k > NUMLIMIT || l > NUMLIMIT || m > NUMLIMIT || n > NUMLIMIT)
                                    {
                                        MessageBox.Show(i + " " + j + " " + k + " " + l + " " + m + " " + n);
                                    }
                                    // Ranks map one-to-one to numbers, so six distinct ranks give
                                    // six distinct numbers; e.g. average ranks 10 and 12 both
                                    // reach 11, and tuples taking 11 twice are skipped.
                                    if (new[] { i, j, k, l, m, n }.Distinct().Count() < 6)
                                    {
                                        continue;
                                    }
                                    combos_total++;

                                    // Column 1 of sortnums turns a rank into its number, with rank
                                    // 1 the least drawn.
                                    best_combos[combos_total, 1] = sortnums[i, 1];
                                    best_combos[combos_total, 2] = sortnums[j, 1];
                                    best_combos[combos_total, 3] = sortnums[k, 1];
                                    best_combos[combos_total, 4] = sortnums[l, 1];
                                    best_combos[combos_total, 5] = sortnums[m, 1];
                                    best_combos[combos_total, 6] = sortnums[n, 1];
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" +
                "Please wait while the program trims those numbers to where no more\r\n" +
                "than your entered number match between sets of numbers.");
        }

        /// <summary>
        /// Prediction method: same flow as combos_2, using combos_find3 as generator and
        /// combos_predict.txt as output.
        /// </summary>
        public void combos_3()
        {
            do_combos_3 = true;

            MessageBox.Show("This method attempts to predict the next ranks of the sorted numbers" +
                " 1-60.\r\n\r\n"  + "Then the best combinations are picked from the sorted numbers of the" +
                " predicted ranks.\r\n\r\n" +
                "The results are trimmed according to your input, then matched and sorted\r\n" +
                "against the total history of drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer.");
            // Candidates are generated before the trim limit is asked.
            combos_find3();
            combos_condition_output = combos_trim_input(4);

            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
            trim_file.Show();
            Application.DoEvents();

            Task t = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });

            while (!t.IsCompleted)
            {
                trim_file.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;

            if (combos_condition_output == -1 &&
              MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
              "That could take a few minutes.\r\n\r\n" +
              "Press NO to stop all operations.", "Choose operation",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" +
                    "numbers history for the total draws.");
                trim_file.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });

                while (!t2.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                trim_file.Close();
                MessageBox.Show("Finished");
                combos_output();

                if ( MessageBox.Show("Would you like to check the following results\r\n" +
                    "for matches against a winning set of numbers?", "Choose operation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                trim_file.Close();
            }
        }

        /// <summary>
        /// Predicts six ranks from the rank history and then builds candidates around them like
        /// combos_find2. Ranks for every draw come from analysisnumsrank; the prediction is taken
        /// from the last 84 rank rows, raised to at least 4, sorted, spread at least 4 apart and
        /// capped so each ±3 window stays within 1..60. Needs at least 84 draws.
        /// </summary>
        public void combos_find3()
        {
            int[] temp = new int[7];
            int i, j, k, l, m, n;
            int[] predict = new int[7];
            int[] numsranktot3 = new int[7];
            bool within_range = false;
            analysisnumsrank(within_range);
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            for (i = 1; i <= 6; i++)
            {
                numsranktot[i] = 0;
                numsranktot3[i] = 0;
            }
            // Sums the last 84 rank rows, and separately all of them except the oldest; the
            // difference is therefore exactly the rank row of draw draws - 83.
            for (i = draws; i > draws - RANKROWSTOAVG; i--)
            {
                for (j = 1; j <= 6; j++)
                {
                    numsranktot[j] += numsrank[i, j];
                    if (i > (draws - RANKROWSTOAVG + 1))
                    {
                        numsranktot3[j] += numsrank[i, j];
                    }
                }
            }
            for (i = 1; i <= 6; i++)
            {
                predict[i] = numsranktot[i] - numsranktot3[i];
                // A floor of 4 keeps rank - 3 at 1 or above.
                if (predict[i] < 4)
                {
                    predict[i] = 4;
                }
            }
            j = 1;
            for (i = 1; i <= 6; i++)
            {
                // Exchange sort of the six predicted ranks into ascending order.
                for (k = (i + 1); k <= 6; k++)
                {
                    if (predict[i] > predict[k])
                    {
                        m = predict[i];
                        predict[i] = predict[k];
                        predict[k] = m;
                    }
                }
            }
            // Spreads the ranks at least 4 apart and caps each at 57. Example: 4, 5, 20, 22, 40,
            // 59 becomes 4, 8, 20, 24, 40, 57: the second is pushed to 8, the fourth to 24, and
            // the last is capped.
            for (i = 1; i <= 6; i++)
            {
                if (i <= 5)
                {
                    if ((predict[i + 1] - predict[i]) < 4)
                    {
                        predict[i + 1] = predict[i] + 4;
                    }
                }
                if (predict[i] > 57)
                {
                    predict[i] = 57;
                }
            }
            string strTemp = "Next rank row = ";
            k = 1;
            // Caps from the top down: the sixth rank at 57, the fifth at 53, then 49, 45, 41 and
            // 37, i.e. 60 - (4k - 1) for the k-th from the top.
            for (i = 6; i >= 1; i--)
            {
                if (predict[i] > NUMLIMIT - ((k * 4) - 1))
                {
                    predict[i] = NUMLIMIT - ((k * 4) - 1);
                }
                k++;
                strTemp = strTemp + i + " = " + predict[i] + "  ";
            }
            // Ranks numbers by frequency over the whole history so the predicted ranks can be
            // turned into numbers.
            sort(draws);
            strTemp = "The predicted ranks =   ";

            for (i = 1; i <= 6; i++)
            {
                temp[i] = predict[i];
                strTemp = strTemp + i + " = " + predict[i] + "    ";
            }
            combos_total = 0;

            int temp_limit = 3;
            for (i = temp[1] - temp_limit; i <= temp[1] + temp_limit; i++)
            {
                for (j = temp[2] - temp_limit; j <= temp[2] + temp_limit; j++)
                {
                    for (k = temp[3] - temp_limit; k <= temp[3] + temp_limit; k++)
                    {
                        for (l = temp[4] - temp_limit; l <= temp[4] + temp_limit; l++)
                        {
                            for (m = temp[5] - temp_limit; m <= temp[5] + temp_limit; m++)
                            {
                                for (n = temp[6] - temp_limit; n <= temp[6] + temp_limit; n++)
                                {
                                    // Only tuples of six different ranks are stored; neighbouring
                                    // windows overlap when ranks are exactly 4 apart.
                                    if (new[] { i, j, k, l, m, n }.Distinct().Count() == 6)
                                    {
                                        combos_total++;
                                        best_combos[combos_total, 1] = sortnums[i, 1];
                                        best_combos[combos_total, 2] = sortnums[j, 1];
                                        best_combos[combos_total, 3] = sortnums[k, 1];
                                        best_combos[combos_total, 4] = sortnums[l, 1];
                                        best_combos[combos_total, 5] = sortnums[m, 1];
                                        best_combos[combos_total, 6] = sortnums[n, 1];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" +
                "Please wait while the program trims those numbers to where no more\r\n" +
                "than your entered number match between sets of numbers.");
        }

        /// <summary>
        /// Random method: same flow as combos_2 with combos_find4 as generator and
        /// combos_random.txt as output.
        /// </summary>
        public void combos_4()
        {
            do_combos_4 = true;

            MessageBox.Show("This method generates 100,000 random sets of numbers for the\r\n" +
                "6 pick numbers 1-60.\r\n\r\n" +
                "The results are trimmed according to your input, then matched\r\n" +
                "and sorted against the total history of drawn numbers.\r\n\r\n" +
                "This method may be better than just doing quick picks\r\n" +
                "because it sorts by matches to give you the lowest\r\n" +
                "matches.\r\n\r\n" +
                "This method takes a little longer than the other\r\n" +
                "Best Combinations methods, so please wait.\r\n\r\n" +
                "The speed of this operation depends on the speed of\r\n" +
                "your computer");

            // Random candidates need no history analysis, so generation starts immediately.
            combos_find4();
            combos_condition_output = combos_trim_input(4);

            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
            trim_file.Show();
            Application.DoEvents();

            Task t = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });

            while (!t.IsCompleted)
            {
                trim_file.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;

            if (combos_condition_output == -1 &&
                MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
                "That could take a few minutes.\r\n\r\n" +
                "Press NO to stop all operations.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" +
                    "numbers history for the total draws.");
                trim_file.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });

                while (!t2.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                trim_file.Close();
                MessageBox.Show("Finished");
                combos_output();

                if ( MessageBox.Show("Would you like to check the following results\r\n" +
                    "for matches against a winning set of numbers?", "Choose operation",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                trim_file.Close();
            }
        }

        /// <summary>
        /// Fills best_combos with 100,000 random sets of six distinct numbers from 1 to 60; the
        /// history is not used.
        /// </summary>
        public void combos_find4()
        {
            int i, j;
            combos_total = 0;
            Random rng = new System.Random();

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            for (i = 0; i < 100000; i++)
            {
                combos_total += 1;
                for (int y = 1; y <= 6; y++)
                {
                    // Random.Next's upper bound is exclusive, so NUMLIMIT + 1 gives values 1 to
                    // 60.
                    best_combos[combos_total, y] = rng.Next(1, NUMLIMIT + 1);
                    // Checks the new number against every earlier one, scanning downward. On a
                    // clash it draws again and resets j to y - 1, so the scan restarts from the
                    // nearest earlier number and the final value differs from all of them.
                    for (j = (y - 1); j >= 1; j--)
                    {
                        while (best_combos[combos_total, y] == best_combos[combos_total, j])
                        {
                            best_combos[combos_total, y] = rng.Next(1, NUMLIMIT + 1);
                            j = y - 1;
                        }
                    }
                }
            }
            if (!do_combos_6)
            {
                MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" +
                    "Please wait while the program trims those numbers to where no more\r\n" +
                    "than your entered number match between sets of numbers.");
            }
        }

        /// <summary>
        /// Offset method: same flow as combos_2 with combos_find5 as generator and
        /// combos_offset.txt as output.
        /// </summary>
        public void combos_5()
        {
            do_combos_5 = true;
            MessageBox.Show("The program will now find the best combinations to pick from the numbers rank\r\n" +
                "averages minus an offset for each rank (for numbers 1-60).\r\n\r\n" +
                "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n" +
                "The results are trimmed according to your input, then matched and sorted\r\n" +
                "against the total history of drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer.");

            combos_find5();

            combos_condition_output = combos_trim_input(4);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
            trim_file.Show();
            Application.DoEvents();

            Task t = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });

            while (!t.IsCompleted)
            {
                trim_file.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;

            if (combos_condition_output == -1 &&
              MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
              "That could take a few minutes.\r\n\r\n" +
              "Press NO to stop all operations.", "Choose operation",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" +
                    "numbers history for the total draws.");
                trim_file.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });

                while (!t2.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                trim_file.Close();
                MessageBox.Show("Finished");
                combos_output();

                if ( MessageBox.Show("Would you like to check the following results\r\n" +
                    "for matches against a winning set of numbers?", "Choose operation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                trim_file.Close();
            }
        }

        /// <summary>
        /// Like combos_find2, but each average rank is lowered by one and clamped to 4..57, and
        /// frequencies are ranked over the whole history; every ±3 window therefore stays within
        /// 1..60.
        /// </summary>
        public void combos_find5()
        {
            int[] temp = new int[7];
            int i, j, k, l, m, n;

            analysisnumsrankavg();
            sort(draws);
            for (i = 1; i <= 6; i++)
            {
                // Example: an average of 2 becomes max(1, 4) = 4, window 1 to 7; an average of 60
                // becomes 59, clamped to 57, window 54 to 60.
                temp[i] = Math.Min(Math.Max(combosrankavg[i] - 1, 4), NUMLIMIT - 3);
            }
            combos_total = 0;

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            int temp_limit2 = 3;
            for (i = temp[1] - temp_limit2; i <= temp[1] + temp_limit2; i++)
            {
                for (j = temp[2] - temp_limit2; j <= temp[2] + temp_limit2; j++)
                {
                    for (k = temp[3] - temp_limit2; k <= temp[3] + temp_limit2; k++)
                    {
                        for (l = temp[4] - temp_limit2; l <= temp[4] + temp_limit2; l++)
                        {
                            for (m = temp[5] - temp_limit2; m <= temp[5] + temp_limit2; m++)
                            {
                                for (n = temp[6] - temp_limit2; n <= temp[6] + temp_limit2; n++)
                                {
                                    if (new[] { i, j, k, l, m, n }.Distinct().Count() < 6)
                                    {
                                        continue;
                                    }
                                    combos_total++;

                                    best_combos[combos_total, 1] = sortnums[i, 1];
                                    best_combos[combos_total, 2] = sortnums[j, 1];
                                    best_combos[combos_total, 3] = sortnums[k, 1];
                                    best_combos[combos_total, 4] = sortnums[l, 1];
                                    best_combos[combos_total, 5] = sortnums[m, 1];
                                    best_combos[combos_total, 6] = sortnums[n, 1];
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" +
                "Please wait while the program trims those numbers to where no more\r\n" +
                "than your entered number match between sets of numbers.");
        }

        /// <summary>
        /// Random analysis: after the input dialog, generates the requested number of random sets,
        /// optionally trims them with the entered limit, then hands them with the history to
        /// dll_imports.rand_check_6, which fills the per-draw arrays that random_analyze_output2
        /// writes to randomanalyze.txt. Leaving the limit blank asks whether to return and fill it
        /// in.
        /// </summary>
        public void random_analyze2()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 6 pick" +
                " numbers 1-60.\r\n\r\n" + "It checks for matches against the drawn numbers history and produces results that" +
                " are displayed in a text file.\r\n\r\n" +
                " It offers the options to trim the generated random numbers to produce different results" +
                " for comparison analysis." + "\r\n\r\n");

            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();
                Application.EnableVisualStyles();
                Dialog12_progress_trim_info trim_file = new Dialog12_progress_trim_info();
                // The progress dialog is shown only when trimming; otherwise the later refresh
                // loops run on a dialog that was never shown.
                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                        "Number 3 inputs with 100,000 numbers can take a little while.");
                    trim_file.Show();

                    Task trim = Task.Factory.StartNew(() =>
                    {
                        // Trims best_combos and combos_total through dll_imports.trim_combos_6
                        // with the entered limit.
                        combos_trim4(combos_matches_input);
                    });

                    while (!trim.IsCompleted)
                    {
                        trim_file.progressBar1.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(TASK_SLEEP);
                    }
                }
                else
                {
                    // A blank limit offers a way out: Yes returns without any analysis, No goes on
                    // with the untrimmed sets.
                    if (MessageBox.Show("The Match input was left blank. Press YES if you want to re-run" +
                        " this option again and fill in the blank.\r\n\r\n" +
                        "Press NO to continue if you meant to not fill in the Match input.This will" +
                        " give results of the total untrimmed (no match input) random sets of numbers.",
                        "At least one input was left blank", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }

                // One row per draw, index 1 upward: max_nums holds two values per draw and pcts
                // eight, printed as the highest match level and its count, the average match, and
                // the percentages for 0 to 6 matches.
                int[,] max_nums = new int[draws + 1, 3];
                float[,] pcts = new float[draws + 1, 9];

                Task t1 = Task.Factory.StartNew(() =>
                {
                    // Passes the sets, their count, the history and both result arrays to
                    // dll_imports.rand_check_6; the report below reads only those two arrays.
                    dll_imports.rand_check_6(best_combos, combos_total,
                            nums, draws, max_nums, pcts);
                });

                while (!t1.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                Task t2 = Task.Factory.StartNew(() =>
                {
                    // Writing the report runs on a task too, so the UI keeps pumping while the
                    // file is built.
                    random_analyze_output2(ref max_nums, ref pcts);
                });

                while (!t2.IsCompleted)
                {
                    trim_file.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                trim_file.Close();
            }
        }

        /// <summary>
        /// Random analysis comparing five numbers: generates and optionally trims sets like
        /// random_analyze2, then runs one task per draw that compares the first five numbers of
        /// that draw with every set, waits for all of them, and writes randomanalyze.txt.
        /// </summary>
        public void random_analyze()
        {
            int i;
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick" +
                " numbers 1-69.\r\n\r\n" + "It checks for matches against the drawn numbers history and produces results that" +
                " are displayed in a text file.\r\n\r\n" +
                " It offers the options to trim the generated random numbers to produce different results" +
                " for comparison analysis." + "\r\n\r\n");

            random_analyze_input();

            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();

                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                        "Number 3 inputs with 100,000 numbers can take a little while.");
                    Task.Factory.StartNew(() =>
                    {
                        combos_trim4(combos_matches_input);
                    }).Wait();
                }
                else
                {
                    if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank." +
                        " If you fill in one you must fill in the other.\r\n\r\n" + "Press" +
                        " YES if you want to re-run this option again and fill in both blanks.\r\n\r\n" +
                        "Press NO to continue if you didn't fill in both the Match and Limit inputs.",
                        "At least one input was left blank", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }
                int j = 0;
                Combos_check_analyze_results[] result = new Combos_check_analyze_results[draws + 1];
                Task[] tasks = new Task[draws];

                // j follows i + 1, so task i handles draw i + 1.
                for (i = 0; i < tasks.Length; i++)
                {
                    j += 1;
                    // Declared inside the loop so each task captures its own array and result;
                    // only positions 1 to 5 are filled, matching the five-number comparison in
                    // random_analyze_check.
                    int[] test_nums = new int[6];
                    for (int y = 1; y <= 5; y++)
                    {
                        test_nums[y] = nums[j, y];
                    }
                    result[j] = new Combos_check_analyze_results();
                    var res = result[j];
                    // The per-iteration locals test_nums and res carry each task's data.
                    tasks[i] = Task.Factory.StartNew((obj) => { random_analyze_task(test_nums, ref res); }, i);
                }

                // Output waits until every draw's task has finished.
                Task.WaitAll(tasks);
                random_analyze_output(ref result);
            }
        }

        /// <summary>
        /// Task body: forwards the draw's numbers and its result holder.
        /// </summary>
        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {
            random_analyze_check(test_nums, ref test_results);
        }

        /// <summary>
        /// Shows Dialog10 until the set count is 1,000 to 100,000 and the optional limit is blank
        /// or 1 to 3; invalid entries show a message and reopen it. Cancel sets combos_OK to false,
        /// and a blank limit stores -1.
        /// </summary>
        public void random_analyze_input()
        {
            string temp;
            bool show;

            Dialog10_lfl_random_analyze form10 = new Dialog10_lfl_random_analyze();
            show = true;
            combos_OK = true;
            while (show)
            {
                if (form10.ShowDialog() == DialogResult.OK)
                {
                    temp = form10.RandomNumbers.Text;
                    if (temp == "")
                    {
                        MessageBox.Show("You must enter a number for the random sets of numbers to generate." +
                            " Please try again.");
                    }
                    else
                    {
                        try
                        {
                            var n = int.Parse(temp);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 1000 and 100,000");
                            continue;
                        }
                        combos_sortsize_input = Convert.ToInt32(temp);
                        if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                        {
                            MessageBox.Show("Please enter a number between 1000 and 100,000");
                        }
                        else
                        {
                            temp = form10.Match.Text;
                            if (temp == "")
                            {
                                combos_matches_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    var n = int.Parse(temp);
                                }
                                catch
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }
                                combos_matches_input = Convert.ToInt32(temp);
                                if (combos_matches_input < 1 || combos_matches_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }
                            show = false;
                            form10.Close();
                        }
                    }
                }
                else
                {
                    combos_OK = false;
                    break;
                }
            }
            form10.Close();
        }

        /// <summary>
        /// Fills rows 1 to rng_max of best_combos with random sets of six distinct numbers from 1
        /// to 60, in the same way as combos_find4, and sets combos_total to rng_max.
        /// </summary>
        public void random_analyze_generator(int rng_max)
        {
            int i, j, k;
            combos_total = 0;

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            Random rng = new System.Random();

            for (i = 1; i <= rng_max; i++)
            {
                combos_total += 1;
                for (j = 1; j <= 6; j++)
                {
                    best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);
                    // On a clash the number is redrawn and k reset to j - 1, restarting the
                    // downward check so the final value differs from every earlier one.
                    for (k = (j - 1); k >= 1; k--)
                    {
                        while (best_combos[combos_total, j] == best_combos[combos_total, k])
                        {
                            best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts, for every set in best_combos, how many of its first five numbers appear among
        /// check_nums[1..5], builds a histogram of 0 to 5 matches, then reports only the highest
        /// level reached with its count, plus the average and the share of each level. Example:
        /// 1,000 sets with 700, 250, 45 and 5 at 0 to 3 matches give 'Numbers 3 found 5', an
        /// average of (250 + 90 + 15) / 1000 = 0.355, and 70, 25, 4.5 and 0.5 percent.
        /// </summary>
        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i, j, k;
            int[] total_array = new int[6];
            bool found_0 = false, found_1 = false, found_2 = false;
            bool found_3 = false, found_4 = false, found_5 = false;

            for (i = 0; i <= 5; i++)
            {
                total_array[i] = 0;
            }
            for (i = 1; i <= combos_total; i++)
            {
                int total = 0;

                for (j = 1; j <= 5; j++)
                {
                    for (k = 1; k <= 5; k++)
                    {
                        if (best_combos[i, j] == check_nums[k])
                        {
                            total += 1;
                        }
                    }
                }
                if (total == 0)
                {
                    found_0 = true;
                    total_array[0]++;
                }
                else if (total == 1)
                {
                    found_1 = true;
                    total_array[1]++;
                }
                else if (total == 2)
                {
                    found_2 = true;
                    total_array[2]++;
                }
                else if (total == 3)
                {
                    found_3 = true;
                    total_array[3]++;
                }
                else if (total == 4)
                {
                    found_4 = true;
                    total_array[4]++;
                }
                else if (total == 5)
                {
                    found_5 = true;
                    total_array[5]++;
                }
            }
            // Keeps only the flag of the highest level with at least one set, so the chain below
            // picks that level whatever its order.
            if (total_array[5] > 0)
            {
                found_4 = false;
                found_3 = false;
                found_2 = false;
                found_1 = false;
                found_0 = false;
            }
            else if (total_array[4] > 0)
            {
                found_5 = false;
                found_3 = false;
                found_2 = false;
                found_1 = false;
                found_0 = false;
            }
            else if (total_array[3] > 0)
            {
                found_5 = false;
                found_4 = false;
                found_2 = false;
                found_1 = false;
                found_0 = false;
            }
            else if (total_array[2] > 0)
            {
                found_5 = false;
                found_4 = false;
                found_3 = false;
                found_1 = false;
                found_0 = false;
            }
            else if (total_array[1] > 0)
            {
                found_5 = false;
                found_4 = false;
                found_3 = false;
                found_2 = false;
                found_0 = false;
            }
            else if (total_array[0] > 0)
            {
                found_5 = false;
                found_4 = false;
                found_3 = false;
                found_2 = false;
                found_1 = false;
            }
            if (found_0)
            {
                result.line1 = (" Numbers " + 0) + " found ";
                // Right-aligns the count in three characters: one extra space below 10 and another
                // below 100.
                if (total_array[0] < 10)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                if (total_array[0] < 100)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                result.line1 = result.line1 + total_array[0] + " number of times    average match = ";
            }
            else if (found_1)
            {
                result.line1 = (" Numbers " + 1) + " found ";
                if (total_array[1] < 10)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                if (total_array[1] < 100)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                result.line1 = result.line1 + total_array[1] + " number of times    average match = ";
            }
            else if (found_2)
            {
                result.line1 = (" Numbers " + 2) + " found ";
                if (total_array[2] < 10)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                if (total_array[2] < 100)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                result.line1 = result.line1 + total_array[2] + " number of times    average match = ";
            }
            else if (found_3)
            {
                result.line1 = (" Numbers " + 3) + " found ";
                if (total_array[3] < 10)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                if (total_array[3] < 100)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                result.line1 = result.line1 + total_array[3] + " number of times    average match = ";
            }
            else if (found_4)
            {
                result.line1 = (" Numbers " + 4) + " found ";
                if (total_array[4] < 10)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                if (total_array[4] < 100)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                result.line1 = result.line1 + total_array[4] + " number of times    average match = ";
            }
            else if (found_5)
            {
                result.line1 = (" Numbers " + 5) + " found ";
                if (total_array[5] < 10)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                if (total_array[5] < 100)
                {
                    result.line1 += " ";  // extra space for single versus double digit draw numbers
                }
                result.line1 = result.line1 + total_array[5] + " number of times    average match = ";
            }
            // Weighted sum of matches: each level times its number of sets.
            k = total_array[1] + (2 * total_array[2]) + (3 * total_array[3]) +
                    (4 * total_array[4]) + (5 * total_array[5]);
            // Equals combos_total, since every set lands in exactly one of the six buckets.
            int total4 = total_array[0] + total_array[1] + total_array[2] +
                total_array[3] + total_array[4] + total_array[5];

            result.avg = ((float)k / (float)total4);
            // "F" formats with two decimals and the current culture's decimal separator.
            result.line1 += result.avg.ToString( "F");
            result.line1 += "  Matches:  ";
            for (i = 0; i <= 5; i++)
            {
                result.percent[i] = (float)total_array[i] / (float)combos_total * 100.00f;
                result.line1 = result.line1 + i + " = " + result.percent[i].ToString( "F") + "%   ";
            }
        }

        /// <summary>
        /// Writes the per-draw results of rand_check_6 to randomanalyze.txt: the highest match
        /// level and its count from max_nums, the average match and seven percentages from pcts,
        /// then the averages of these over all draws, and opens the file.
        /// </summary>
        public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
        {
            string file, line;
            float pct;
            float[] pct2 = new float[9];

            file = outputFolderGame + "randomanalyze.txt";
            StreamWriter outfile = new StreamWriter(file);

            line = "This is the result of the random analysis.\r\n\r\n";
            line += "When you run this operation with different options \r\n";
            line += "for the Match and and Sort size inputs, you can compare the results.\r\n\r\n";
            line += "As you can see, most of the matches are for 0 matches (around 50%).\r\n\r\n";
            line += "This means on average in the games, when numbers are drawn, they will match \r\n" +
                "previously drawn numbers (1-6 matches) no more than 50% of the time.\r\n\r\n\r\n";
            line += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outfile.WriteLine(line);
            pct = 0.0f;

            for (int i = 0; i <= 8; i++)
            {
                pct2[i] = 0.0f;
            }

            for (int d = 1; d <= draws; d++)
            {
                line = d.ToString();
                if (d < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (d < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                if (d < 1000)   // extra space for triple versus quad digit draw numbers
                {
                    line += " ";
                }
                if (d < 10000)   // extra space for quad versus 5 digit draw numbers
                {
                    line += " ";
                }
                line = line + "    Numbers  " + max_nums[d, 1] + " found ";
                if (max_nums[d, 2] < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (max_nums[d, 2] < 100)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                line = line + max_nums[d, 2] + " numbers of times  ";
                line = line + "average match = " + pcts[d, 1].ToString( "F");
                pct += pcts[d, 1];
                line += "  Matches:  ";
                for (int i = 2; i <= 8; i++)
                {
                    // Right-aligns each percentage in five characters with two decimals; the #
                    // digits are optional, so 0.5 prints as '  .50' and 12.5 as '12.50'.
                    line = line + (i-2) + " = " + String.Format("{0,5:##.00}", pcts[d, i]) + "%   ";
                }
                for (int i = 2; i <= 8; i++)
                {
                    pct2[i] += pcts[d, i];
                }
                outfile.WriteLine(line);
            }
            // Average of the per-draw averages.
            pct /= draws;

            line = "\r\nMatch number average = " + pct.ToString( "F") + "  Matches averages =  ";
            for (int i = 2; i <= 8; i++)
            {
                pct2[i] /= draws;
                line = line + (i - 2) + " = " + pct2[i].ToString( "F") + "%  ";
            }
            outfile.WriteLine(line);

            outfile.Close();
            Process.Start("Notepad.exe", file);
        }

        public void random_analyze_output( ref Combos_check_analyze_results[] result)
        {
            string file, line;
            float pct;
            float[] pct2 = new float[6];

            file = outputFolderGame + "randomanalyze.txt";
            StreamWriter outfile = new StreamWriter(file);

            line = "This is the result of the random analysis.\r\n\r\n";
            line += "When you run this operation with different options \r\n";
            line += "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            line += "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            line += "This means on average in the games, when numbers are drawn, they will match \r\n" +
                "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            line += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outfile.WriteLine(line);
            pct = 0.0f;

            for (int i = 0; i <= 5; i++)
            {
                pct2[i] = 0.0f;
            }

            for (int d = 1; d <= draws; d++)
            {
                line = d.ToString();
                if (d < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (d < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                if (d < 1000)   // extra space for triple versus quad digit draw numbers
                {
                    line += " ";
                }
                if (d < 10000)   // extra space for quad versus 5 digit draw numbers
                {
                    line += " ";
                }
                line = line + "   " + result[d].line1;
                pct += result[d].avg;
                for (int i = 0; i <= 5; i++)
                {
                    pct2[i] += result[d].percent[i];
                }
                outfile.WriteLine(line);
            }
            pct /= draws;

            line = "\r\nMatch number average = " + pct.ToString( "F") + "  Matches averages =  ";
            for (int i = 0; i <= 5; i++)
            {
                pct2[i] /= draws;
                line = line + i + " = " + pct2[i].ToString( "F") + "%  ";
            }
            outfile.WriteLine(line);

            outfile.Close();
            Process.Start("Notepad.exe", file);
        }

        public void random_generator(int rng_max)
        {
            long i;
            int j, k;
            long n;

            rng_less_than_half = 0;
            rng_greater_than_half = 0;
            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;
            n = 0;
            rng_count = rng_max * 6;
            rng_avg = rng_count / NUMLIMIT;
            Random rng = new System.Random();
            for (i = 1; i <= rng_max; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    nums_rng[i, j] = rng.Next(1, NUMLIMIT + 1);
                    for (k = (j - 1); k >= 1; k--)
                    {
                        while (nums_rng[i, j] == nums_rng[i, k])
                        {
                            nums_rng[i, j] = rng.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                    }
                    n += 1;
                    if (n <= (rng_count/2))
                    {
                        if (nums_rng[i, j] > 30)
                        {
                            rng_greater_than_half += 1;
                            rng_bottom_half_GT += 1;
                        }
                        else
                        {
                            rng_less_than_half += 1;
                            rng_bottom_half_LT += 1;
                        }
                    }
                    else
                    {
                        if (nums_rng[i, j] > 30)
                        {
                            rng_greater_than_half += 1;
                            rng_top_half_GT += 1;
                        }
                        else
                        {
                            rng_less_than_half += 1;
                            rng_top_half_LT += 1;
                        }
                    }
                }
            }
        }

        public void random_generator_sort(int rng_max)
        {
            long i, j;
            long temp, temp2;

            for (i = 1; i <= NUMLIMIT; i++)
            {
                numstotal[i] = 0;
            }

            for (i = 1; i <= rng_max; i++)
            {
                for (j = 1; j <= 6; j++)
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
                for (j = i + 1; j <= NUMLIMIT; j++)
                {
                    int k = 2;
                    if (sortnums[i, k] > sortnums[j, k])
                    {
                        temp = sortnums[i, 1];
                        temp2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = (int)temp;
                        sortnums[j, 2] = (int)temp2;
                    }
                }
            }
        }

        public void random_generator_output(int rng_max)
        {
            long i;
            string line;
            long num;
            float percent, percent2;

            StreamWriter outfile = new StreamWriter(outputFolderGame + "randomnumbers.txt", true);
            if (rng_max == 2000)
            {
                line = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                outfile.WriteLine(line);
            }
            line = "This is the result of generating " + rng_max + " sets of " +
                "random numbers in the range of 1 through 60, for the 6 pick numbers." + "\r\n\r\n";
            outfile.WriteLine(line);
            line = "Rank     ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (i < 10)
                {
                    line += " ";
                }
                if (i < 100)
                {
                    line += " ";
                }
                if (i < 1000)
                {
                    line += " ";
                }
                if (i < 10000)
                {
                    line += " ";
                }
                if (i < 100000)
                {
                    line += " ";
                }
                num = i;
                string strTemp = num.ToString();
                line = line + "  " + strTemp;
            }
            outfile.WriteLine("\r\n" + line);

            line = "Numbers  ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (sortnums[i, 1] < 10)
                {
                    line += " ";
                }
                if (sortnums[i, 1] < 100)
                {
                    line += " ";
                }
                if (sortnums[i, 1] < 1000)
                {
                    line += " ";
                }
                if (sortnums[i, 1] < 10000)
                {
                    line += " ";
                }
                if (sortnums[i, 1] < 100000)
                {
                    line += " ";
                }
                num = sortnums[i, 1];
                string strTemp = num.ToString();
                line = line + "  " + strTemp;
            }
            outfile.WriteLine("\r\n" + line);

            line = "Totals   ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (sortnums[i, 2] < 10)
                {
                    line += " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    line += " ";
                }
                if (sortnums[i, 2] < 1000)
                {
                    line += " ";
                }
                if (sortnums[i, 2] < 10000)
                {
                    line += " ";
                }
                if (sortnums[i, 2] < 100000)
                {
                    line += " ";
                }
                num = sortnums[i, 2];
                string strTemp = num.ToString();
                line = line + "  " + strTemp;
            }
            outfile.WriteLine("\r\n" + line + "\r\n");
            outfile.WriteLine("\r\n\r\n");
            long half = NUMLIMIT / 2;
            float half_count = (rng_max * 6 / 2);
            float percent5 = ((half_count - rng_less_than_half) / half_count) * 100;
            float percent6 = ((half_count - rng_greater_than_half) / half_count) * 100;
            line = "Half of number range (60 / 2) = " + half + "\r\n\r\n";
            line = line + "Less than or equal to " + half + " = " + rng_less_than_half
                    + "\r\n\r\n";
            line = line + "- percent from half of total = " + percent5 + "\r\n\r\n";
            line = line + "Greater than " + half + " = " + rng_greater_than_half
                    + "\r\n\r\n";
            line = line + "- percent from half of total = " + percent6 + "\r\n\r\n";
            line = line + "First half of numbers less than or equal to " + half + " = "
                    + rng_bottom_half_LT + "\r\n\r\n";
            line = line + "First half of numbers greater than " + half + " = "
                    + rng_bottom_half_GT + "\r\n\r\n";
            line = line + "Second half of numbers less than or equal to " + half
                    + " = " + rng_top_half_LT + "\r\n\r\n";
            line = line + "Second half of numbers greater than " + half + " = "
                    + rng_top_half_GT + "\r\n";
            outfile.WriteLine(line);
            outfile.WriteLine("\r\n");
            outfile.WriteLine("Total = " + rng_count + " numbers generated\r\n");
            outfile.WriteLine("The average of the totals should be = "
                    + rng_avg + "\r\n");
            percent = (float)((float)rng_avg - (float)sortnums[1, 2]) / (float)rng_avg * 100;
            percent2 = (((float)sortnums[NUMLIMIT, 2] - (float)rng_avg) / (float)rng_avg) * 100;
            outfile.WriteLine("- The actual percent difference of the lowest total from the average = "
                    + percent + "\r\n");
            outfile.WriteLine("- The actual percent difference of the highest total from the average = "
                    + percent2);
            outfile.WriteLine("\r\n\r\n");
            if (rng_max == RNG_LIMIT)
            {
                outfile.WriteLine("Summary\r\n");
                outfile.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
                outfile.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n");
                outfile.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
                outfile.WriteLine("\r\n");
            }
            outfile.Close();
        }

        public void lastrankrowdiff_output()
        {
            string line;
            int i, j;
            StreamWriter outfile = new StreamWriter(appPath + "\\PB_diiftest.txt");
            outfile.WriteLine("Row     1     2     3     4     5\r\n");
            for (i = 1; i <= RANKROWSTOAVG; i++)
            {
                line = i.ToString() + "  ";
                if (i < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                for (j = 1; j <= 5; j++)
                {
                    if (Math.Abs(lastrankrowdiff[i, j]) < 10)
                    {
                        line += " ";
                    }
                    if (Math.Abs(lastrankrowdiff[i, j]) < 100)
                    {
                        line += " ";
                    }
                    if (lastrankrowdiff[i, j] > -1)
                    {
                        line += " ";
                    }
                    line = line + lastrankrowdiff[i, j] + "  ";
                }
                outfile.WriteLine(line);
            }
            outfile.WriteLine("");
            outfile.WriteLine("");
            outfile.WriteLine("Row    1     2     3     4     5\r\n");
            for (i = 1; i <= RANKROWSTOAVG; i++)
            {
                line = i.ToString() + "  ";
                if (i < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                for (j = 1; j <= 5; j++)
                {
                    if (Math.Abs(lastrankrowdifftot[i, j]) < 10)
                    {
                        line += " ";
                    }
                    if (Math.Abs(lastrankrowdifftot[i, j]) < 100)
                    {
                        line += " ";
                    }
                    if (lastrankrowdifftot[i, j] > -1)
                    {
                        line += " ";
                    }
                    line = line + lastrankrowdifftot[i, j] + "  ";
                }
                outfile.WriteLine(line);
            }
            outfile.Close();
        }

        public int combos_trim_input(int condition)
        {
            string s;
            int combos_trim;
            bool show;

            Dialog1 form1 = new Dialog1();

            combos_trim = -1;
            show = true;
            while (show)
            {
                form1.label1.Text = "Enter your number to trim the combinations by.";
                form1.label2.Text = "If you enter 2, then all the resulting combinations" +
                " will have no more than 2 numbers matching.";
                form1.label3.Text = "A higher number gives more results, but with more" +
                " matches between sets of numbers.";
                form1.label4.Text = "If you choose Cancel, you will be given the option to" +
                " continue to find and sort the matches\r\nfor the total un-trimmed results. If" +
                " so, that could take a few minutes.";
                form1.label5.Text = "";
                form1.label6.Text = "Enter a number between 0 and " + condition.ToString();
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    s = form1.textBox1.Text;
                    if (s == "")
                    {
                        MessageBox.Show("You must enter a number. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            var n = int.Parse(s);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 0 and " +
                            condition.ToString());
                            continue;
                        }
                        combos_trim = Convert.ToInt32(s);
                        if (combos_trim < 0 || combos_trim > condition)
                        {
                            MessageBox.Show("Please enter a number between 0 and " +
                            condition.ToString());
                        }
                        else
                        {
                            show = false;
                            form1.Close();
                            return combos_trim;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            form1.Close();
            return combos_trim;
        }

        public void combos_trim(int combo_condition)
        {
            if (combo_condition != -1)
            {
                combos_total = dll_imports.trim_combos_6(best_combos, combos_total, combo_condition);
            }
        }

        public void combos_trim3(int combo_condition, string path, string begin)
        {
            int j;
            int count = 1;
            int sort = 0;
            string output_path;
            string file = files_prefix + "combos_all_Matches_" +
                    combo_condition + "_";
            combos_files_total_all = 1;
            int b = 1;

            for (int i = 1; i < combos_files_total; i++)
            {
                j = combos_all_readnums(0, count, combos_files[i]);
                all_combos_total = count + j - 1;
                all_combos_total = ThrottledLoop(5, combo_condition, sort);
                b++;
                if (all_combos_total >= 25000)
                {
                    output_path = path + "_" + combos_files_total_all.ToString();
                    combos_output_all_nums2(output_path, begin);
                    combos_files_all[combos_files_total_all] = file + combos_files_total_all + ".txt";
                    combos_files_total_all++;
                    count = 1;
                }
                else
                {
                    count = all_combos_total + 1;
                }
            }
            sort = 0;
            j = combos_all_readnums(0, count, combos_files[combos_files_total]);
            all_combos_total = count + j - 1;
            all_combos_total = dll_imports.trim_combos_6_all(all_combos_nums, all_combos_total, combo_condition, sort);
            output_path = path + "_" + combos_files_total_all.ToString();
            combos_output_all_nums2(output_path, begin);
            combos_files_all[combos_files_total_all] = file + combos_files_total_all + ".txt";

            string path2;
            path2 = appPathAll + "\\combosall_files_ms.txt";
            combos_files_print( 1, path2, all_combos_total);
            combos_trim6(path, combo_condition, begin);
        }

        public void combos_trim6(string path, int combo_condition, string begin)
        {
            int j;
            int count = 1;
            int sort = 1;

            combos_files_read( 1, "combosall_files_ms.txt");

            for (int i = 1; i <= combos_files_total_all; i++)
            {
                j = combos_all_readnums(1, count, combos_files_all[i]);
                all_combos_total = count + j - 1;
                count = all_combos_total + 1;
            }
            combos_files_total_all++;
            all_combos_total = dll_imports.trim_combos_6_all(all_combos_nums, all_combos_total, combo_condition, sort);
            string path2;
            path2 = path + "_" + combos_files_total_all.ToString();
            combos_output_all_nums2(path2, begin);
            combos_files_all[combos_files_total_all] = path2;
        }

        public void combos_trim4(int combo_condition)
        {
            combos_total = dll_imports.trim_combos_6(best_combos, combos_total, combo_condition);
        }

        public void combos_sort()
        {
            dll_imports.sort_combos_6(best_combos, combos_total);
        }

        public void combos_trim5(int combo_condition)
        {
            int i, j, k, l, temp;

            for (i = 1; i <= combos_total; i++)
            {
                for (j = i + 1; j <= combos_total; j++)
                {
                    temp = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == best_combos[j, l])
                            {
                                temp += 1;
                            }
                        }
                    }
                    if (temp > combo_condition)
                    {
                        for (k = j; k <= (combos_total - 1); k++)
                        {
                            for (l = 1; l <= 5; l++)
                            {
                                best_combos[k, l] = best_combos[k + 1, l];
                            }
                        }
                        j -= 1;
                        combos_total -= 1;
                    }
                }
            }
        }

        public void combos_matches()
        {
            dll_imports.matches_combos_6(best_combos, combos_total, draws, nums);
        }

        public void combos_matches2()
        {
            if (!do_combos_6)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the " +
                    "numbers history for the total draws.\r\n\r\n" +
                    "Please wait while the application does this. The speed will depend on your trim" +
                    " options chosen previuosly.");
            }
            dll_imports.matches_combos_6_all(all_combos_nums, all_combos_total, draws, nums);
        }

        public void combos_matches3()
        {
            int i, j, k, l;

            MessageBox.Show("The resulting combinations will now be checked for matches against the " +
                "numbers history for the total draws.\r\n\r\n" +
                "Please wait while the application does this. The speed will depend on your trim" +
                " options chosen previuosly.");

            for (i = 1; i <= combos_total; i++)
            {
                bool two_matches = false, three_matches = false, four_matches = false, five_matches = false;
                int two_total = 0, three_total = 0, four_total = 0, five_total = 0;
                for (j = 1; j <= draws; j++)
                {
                    int total = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == nums[j, l])
                            {
                                total += 1;
                            }
                        }
                    }
                    if (total == 2)
                    {
                        two_matches = true;
                        two_total++;
                    }
                    else if (total == 3)
                    {
                        three_matches = true;
                        three_total++;
                    }
                    else if (total == 4)
                    {
                        four_matches = true;
                        four_total++;
                    }
                    else if (total == 5)
                    {
                        five_matches = true;
                        five_total++;
                    }
                }
                if (five_total > 0)
                {
                    two_matches = false;
                    three_matches = false;
                    four_matches = false;
                }
                else if (four_total > 0)
                {
                    two_matches = false;
                    three_matches = false;
                    five_matches = false;
                }
                else if (three_total > 0)
                {
                    two_matches = false;
                    four_matches = false;
                    five_matches = false;
                }
                else if (two_total > 0)
                {
                    three_matches = false;
                    four_matches = false;
                    five_matches = false;
                }
                if (two_matches)
                {
                    best_combos[i, 6] = 2;
                    best_combos[i, 7] = two_total;
                }
                else if (three_matches)
                {
                    best_combos[i, 6] = 3;
                    best_combos[i, 7] = three_total;
                }
                else if (four_matches)
                {
                    best_combos[i, 6] = 4;
                    best_combos[i, 7] = four_total;
                }
                else if (five_matches)
                {
                    best_combos[i, 6] = 5;
                    best_combos[i, 7] = five_total;
                }
            }
        }

        public void combos_matches_sort()
        {
            bool temp3 = false;
            int i, j, k, l;
            int[] temp = new int[8];

            MessageBox.Show("The application will now sort the matches. Please wait ...");
            form1.Refresh();
            for (l = 1; l <= 2; l++)
            {
                for (i = 1; i <= combos_total; i++)
                {
                    for (j = i + 1; j <= combos_total; j++)
                    {
                        k = l + 5;
                        temp3 = false;
                        if (l == 1)
                        {
                            if (best_combos[i, k] > best_combos[j, k])
                            {
                                temp3 = true;
                            }
                        }
                        else
                        {
                            if (best_combos[i, k] > best_combos[j, k] && best_combos[i, (k - 1)] == best_combos[j, (k - 1)])
                            {
                                temp3 = true;
                            }
                        }
                        if (temp3)
                        {
                            for (k = 1; k <= 7; k++)
                            {
                                temp[k] = best_combos[i, k];
                                best_combos[i, k] = best_combos[j, k];
                                best_combos[j, k] = temp[k];
                            }
                        }
                    }
                }
            }
        }

        public void combos_check()
        {
            string line, s;
            string[] temp = new string[COMBOS_LIMIT];
            char[] delimiters = { ' ' };
            int i, j, k, l;
            int[] found_nums = new int[7];
            int[] temp2 = new int[7];
            bool found = false, found2 = false, found3 = false, found4 = false, found9 = false;
            bool temp_bool;
            int check_line = 1;

            Dialog1 form1 = new Dialog1();
            bool show = true;
            while (show)
            {
                form1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                form1.label2.Text = "Make sure there are spaces between the numbers.";
                form1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                form1.label5.Text = "It will find if the entered numbers have 2, 3, 4, 5, or 6 numbers matching the predicted numbers.\r\n" +
                                    "For example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\n" +
                                    "and enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\n" +
                                    "to see if the last drawn numbers match any of the predicted numbers.";
                form1.label4.Text = "The last stored date is " + drawdate[draws];
                form1.label6.Text = "Enter 6 numbers in the range of 1 to 60.";
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    s = form1.textBox1.Text;
                    if (s == "")
                    {
                        line = "You must enter the numbers. Please try again.";
                        MessageBox.Show(line);
                    }
                    else
                    {
                        temp = s.Split(delimiters);
                        // Put into 'real' array excluding blank spaces
                        int jj = -1;
                        for (i = 0; i < temp.Length; i++)
                        {
                            if (temp[i] != "")
                            {
                                jj += 1;
                                temp[jj] = temp[i];
                            }
                        }
                        if (jj != 6 - 1)
                        {
                            line = "You must enter exactly 6 numbers. Please try again.";
                            MessageBox.Show(line);
                        }
                        else
                        {
                            j = 0;

                            temp_bool = false;
                            for (i = 0; i <= 5; i++)
                            {
                                try
                                {
                                    var n = int.Parse(temp[j]);
                                }
                                catch
                                {
                                    temp_bool = true;
                                    break;
                                }
                                j += 1;
                            }
                            if (temp_bool)
                            {
                                line = "Please enter a valid number. Please try again.";
                                MessageBox.Show(line);
                            }
                            else
                            {
                                {
                                    j = 0;
                                    for (i = 1; i <= 6; i++)
                                    {
                                        temp2[i] = Convert.ToInt32(temp[j]);
                                        j += 1;
                                    }
                                    temp_bool = false;
                                    for (i = 1; i <= 6; i++)
                                    {
                                        if (temp2[i] < 1 || temp2[i] > NUMLIMIT)
                                        {
                                            temp_bool = true;
                                        }
                                    }
                                    if (temp_bool)
                                    {
                                        line = "The entered numbers were out of range. Please try again.";
                                        MessageBox.Show(line);
                                    }
                                    else
                                    {
                                        temp_bool = false;
                                        for (i = 1; i <= 6; i++)
                                        {
                                            j = i + 1;
                                            for (; j <= 6; j++)
                                            {
                                                if (temp2[i] == temp2[j])
                                                {
                                                    temp_bool = true;
                                                }
                                            }
                                        }
                                        if (temp_bool)
                                        {
                                            line = "Some of the 6 pick numbers were equal. Please try again.";
                                            MessageBox.Show(line);
                                        }
                                        else
                                        {
                                            show = false;
                                            found = false;
                                            found2 = false;
                                            found3 = false;
                                            found4 = false;
                                            found9 = false;
                                            int count2 = 0, count3 = 0, count4 = 0, count5 = 0, count6 = 0;
                                            int match_count = 0;
                                            for (i = 1; i <= combos_total; i++)
                                            {
                                                int count = 0;
                                                for (k = 1; k <= 6; k++)
                                                {
                                                    for (l = 1; l <= 6; l++)
                                                    {
                                                        if (best_combos[i, k] == temp2[l])
                                                        {
                                                            count++;
                                                        }
                                                    }
                                                }
                                                if (count > match_count)
                                                {
                                                    match_count = count;
                                                }
                                                if (count == 2 && count2 == 0 && count >= match_count)
                                                {
                                                    found = true;
                                                    count2++;
                                                    if (count2 == 1)
                                                    {
                                                        check_line = i;
                                                        for (j = 1; j <= 6; j++)
                                                        {
                                                            found_nums[j] = best_combos[i, j];
                                                        }
                                                    }
                                                }
                                                else if (count == 3 && count3 == 0 && count >= match_count)
                                                {
                                                    found2 = true;
                                                    count3++;
                                                    if (count3 == 1)
                                                    {
                                                        check_line = i;
                                                        for (j = 1; j <= 6; j++)
                                                        {
                                                            found_nums[j] = best_combos[i, j];
                                                        }
                                                    }
                                                }
                                                else if (count == 4 && count4 == 0 && count >= match_count)
                                                {
                                                    found3 = true;
                                                    count4++;
                                                    if (count4 == 1)
                                                    {
                                                        check_line = i;
                                                        for (j = 1; j <= 6; j++)
                                                        {
                                                            found_nums[j] = best_combos[i, j];
                                                        }
                                                    }
                                                }
                                                else if (count == 5 && count5 == 0 && count >= match_count)
                                                {
                                                    found4 = true;
                                                    count5++;
                                                    if (count5 == 1)
                                                    {
                                                        check_line = i;
                                                        for (j = 1; j <= 6; j++)
                                                        {
                                                            found_nums[j] = best_combos[i, j];
                                                        }
                                                    }
                                                }
                                                else if (count == 6 && count6 == 0 && count >= match_count)
                                                {
                                                    found9 = true;
                                                    count6++;
                                                    if (count6 == 1)
                                                    {
                                                        check_line = i;
                                                        for (j = 1; j <= 6; j++)
                                                        {
                                                            found_nums[j] = best_combos[i, j];
                                                        }
                                                    }
                                                }
                                            }
                                            if (count6 > 0)
                                            {
                                                found = false;
                                                found2 = false;
                                                found4 = false;
                                                found3 = false;
                                            }
                                            else if (count5 > 0)
                                            {
                                                found = false;
                                                found2 = false;
                                                found3 = false;
                                                found9 = false;
                                            }
                                            else if (count4 > 0)
                                            {
                                                found = false;
                                                found2 = false;
                                                found9 = false;
                                                found4 = false;
                                            }
                                            else if (count3 > 0)
                                            {
                                                found = false;
                                                found9 = false;
                                                found3 = false;
                                                found4 = false;
                                            }
                                            else if (count2 > 0)
                                            {
                                                found9 = false;
                                                found2 = false;
                                                found3 = false;
                                                found4 = false;
                                            }
                                            k = 0;
                                            if (found)
                                            {
                                                k = 2;
                                                line = "Numbers " + k + " found:  " + found_nums[1] + "  " +
                                                    found_nums[2] + "  " + found_nums[3] + "  " + found_nums[4] + "  " +
                                                    found_nums[5] + "  " + found_nums[6] + "  line " + check_line;
                                            }
                                            else if (found2)
                                            {
                                                k = 3;
                                                line = "Numbers " + k + " found:  " + found_nums[1] + "  " +
                                                    found_nums[2] + "  " + found_nums[3] + "  " + found_nums[4] + "  " +
                                                    found_nums[5] + "  " + found_nums[6] + "  line " + check_line;
                                            }
                                            else if (found3)
                                            {
                                                k = 4;
                                                line = "Numbers " + k + " found:  " + found_nums[1] + "  " +
                                                    found_nums[2] + "  " + found_nums[3] + "  " + found_nums[4] + "  " +
                                                    found_nums[5] + "  " + found_nums[6] + "  line " + check_line;
                                            }
                                            else if (found4)
                                            {
                                                k = 5;
                                                line = "Numbers " + k + " found:  " + found_nums[1] + "  " +
                                                    found_nums[2] + "  " + found_nums[3] + "  " + found_nums[4] + "  " +
                                                    found_nums[5] + "  " + found_nums[6] + "  line " + check_line;
                                            }
                                            else if (found9)
                                            {
                                                k = 6;
                                                line = "Numbers " + k + " found:  " + found_nums[1] + "  " +
                                                    found_nums[2] + "  " + found_nums[3] + "  " + found_nums[4] + "  " +
                                                    found_nums[5] + "  " + found_nums[6] + "  line " + check_line;
                                            }
                                            else
                                            {
                                                line = "Your numbers did not have any matches or there was only 1 number matching.";
                                            }
                                            MessageBox.Show(line);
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

        public void combos_output()
        {
            string line = "";
            int i, j;

            string path = appPath;

            if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = appPathAll + "\\combos_output_all_nums_non_modular_sorted_by_nums.txt";
                line = "These combinations were picked from the top 20 of the leat played numbers of 1-69.\r\n";
                line += "100,000 combinations were generated from those top 20 numbers.\r\n";
                line += "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
                line += "Set       Numbers 1-5                    Matches\r\n\r\n";
            }
            else if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = outputFolderGame + "combos_averages.txt";
                line = "These combinations were picked from the numbers average ranks for numbers 1-60.\r\n\r\n";
                line += "About 118,000 combinations were generated from those numbers.\r\n\r\n";
                line += "The generated numbers were trimmed down by removing the sets of numbers for \r\n" +
                    "which more than your entered number matched between sets.\r\n\r\n";
                line += "Set        Numbers 1-6               Matches\r\n\r\n";
            }
            else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = outputFolderGame + "combos_predict.txt";
                line = "These combinations were picked by predicting the next ranks of the sorted" +
                    " numbers of 1-60.\r\n\r\n";
                line += "Thousands of combinations were generated from those predicted ranks of" +
                    " sorted numbers.\r\n" + "The total depends on the predicted ranks.\r\n\r\n";
                line += "The generated numbers were trimmed down by removing the sets of numbers for \r\n" +
                    "which more than your entered number matched between sets.\r\n\r\n";
                line += "Set        Numbers 1-6               Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
            {
                path = outputFolderGame + "combos_random.txt";
                line = "These combinations were picked by generating random numbers for the 6 pick" +
                    " numbers of 1-60.\r\n\r\n";
                line += "100,000 combinations were generated.\r\n\r\n";
                line += "The generated numbers were trimmed down by removing the sets of numbers for" +
                    " which more \r\n" + "than your entered numbers matched for all sets of numbers.\r\n\r\n";
                line += "Those sets of numbers were sorted by matches against the total drawn" +
                    " numbers.\r\n\r\n";
                line += "Set        Numbers 1-6               Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
            {
                path = outputFolderGame + "combos_offset.txt";
                line = "These combinations were picked from the numbers average ranks minus an offset" +
                    " for each rank for numbers 1-60.\r\n\r\n";
                line += "This represents a use of the average ranks tending more toward the" +
                    " lower sorted totals.\r\n\r\n";
                line += "About 118,000 combinations were generated from those numbers.\r\n\r\n";
                line += "The generated numbers were trimmed down by removing the sets of numbers for \r\n" +
                    "which more than your entered number matched between sets.\r\n\r\n";
                line += "Set        Numbers 1-6               Matches\r\n\r\n";
            }

            do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
            StreamWriter outfile = new StreamWriter(path);
            outfile.WriteLine(line);

            for (j = 1; j <= combos_total; j++)
            {
                line = j.ToString();
                if (j < 10)  // extra space for single versus double digit numbers
                {
                    line += " ";
                }
                if (j < 100)  // extra space for double versus triple digit numbers
                {
                    line += " ";
                }
                if (j < 1000)   // extra space for triple versus quad digit numbers
                {
                    line += " ";
                }
                if (j < 10000)   // extra space for quad versus 5 digit numbers
                {
                    line += " ";
                }
                if (j < 100000)   // extra space for quad versus 6 digit numbers
                {
                    line += " ";
                }
                line += "   ";
                for (i = 1; i <= 6; i++)
                {
                    if (best_combos[j, i] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += best_combos[j, i].ToString();
                }
                line = line + "    Matches " + best_combos[j, 7] + " numbers " +
                        best_combos[j, 8] + " numbers of times";

                outfile.WriteLine(line);
            }
            outfile.Close();
        }

        public void combos_random_input()
        {
            int i, j;
            string s;
            string[] temp = new string[COMBOS_LIMIT];
            char[] delimiters = { ' ' };

            StreamReader inputs = new StreamReader(outputFolderGame + "combosrandom.txt");

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            combos_total = 0;

            while ((s = inputs.ReadLine()) != null)
            {
                if (s != "")
                {
                    temp = s.Split(delimiters);
                    // Put into 'real' array excluding blank spaces
                    int jj = -1;
                    for (i = 0; i < temp.Length; i++)
                    {
                        if (temp[i] != "")
                        {
                            jj += 1;
                            temp[jj] = temp[i];
                        }
                    }
                    combos_total += 1;
                    j = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(temp[j]);
                        j += 1;
                    }
                }
            }
            inputs.Close();
        }

        public void combos_random_output(int total)
        {
            string line;
            int i, j;

            StreamWriter outfile = new StreamWriter(outputFolderGame + "combosrandom.txt", true);
            for (i = 1; i <= combos_total; i++)
            {
                int i2 = i + combos_total_all;
                line = i2.ToString();
                if (i2 < 10)  // extra space for single versus double digit numbers
                {
                    line += " ";
                }
                if (i2 < 100)  // extra space for double versus triple digit numbers
                {
                    line += " ";
                }
                if (i2 < 1000)   // extra space for triple versus quad digit numbers
                {
                    line += " ";
                }
                if (i2 < 10000)   // extra space for quad versus 5 digit numbers
                {
                    line += " ";
                }
                line += "  ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += best_combos[i, j].ToString();
                }
                outfile.WriteLine(line);
            }
            outfile.Close();
        }

        public void combos_random_output_all()
        {
            string line;
            int i, j;

            StreamWriter outfile = new StreamWriter(outputFolderGame + "combosrandomall.txt");
            for (i = 1; i <= combos_total; i++)
            {
                line = i.ToString();
                if (i < 10)  // extra space for single versus double digit numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit numbers
                {
                    line += " ";
                }
                if (i < 1000)   // extra space for triple versus quad digit numbers
                {
                    line += " ";
                }
                if (i < 10000)   // extra space for quad versus 5 digit numbers
                {
                    line += " ";
                }
                line += "  ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += best_combos[i, j].ToString();
                }
                line = line + "    Matches " + best_combos[i, 6] + " numbers " +
                        best_combos[i, 7] + " numbers of times";

                outfile.WriteLine(line);
            }
            outfile.Close();
        }

        public void probability()
        {
            int i, j, temp;
            double temp2;
            double n, x, y, z, nf, pr;
            int[,] s_array = new int[NUMS_FILTER + 1, 3];

            sort(draws);

            double value = draws + 1;

            for (i = 1; i <= NUMLIMIT; i++)
            {
                s_array[i, 1] = sortnums[i, 1];
                s_array[i, 2] = sortnums[i, 2];
            }
            for (i = 1; i <= NUMLIMIT; i++)
            {
                prob_array[i].num = s_array[i, 1];
                x = value;
                z = s_array[i, 2];
                y = x - z;
                nf = (x / (z * y));

                while (x >= 2)
                {
                    x--;
                    z--;
                    y--;
                    if (z < 1)
                    {
                        z = 1;
                    }
                    if (y < 1)
                    {
                        y = 1;
                    }
                    nf *= (x / (z * y));
                    if (i > 47 && (x / 100.0) == Math.Floor(x / 100.0))
                    {
                        while (nf < 0.00001 && x >= 2)
                        {
                            x--;
                            nf *= x;
                        }
                    }
                    if (x == 1)
                    {
                        if (z > 1 || y > 1)
                        {
                            x = 2;
                        }
                    }
                }

                pr = Math.Pow(P, s_array[i, 2]);
                if (pr == 0)
                {
                    pr = Double.Epsilon;
                }
                n = Math.Pow(((NUMS_FILTER - 1.0) / NUMS_FILTER), (value - s_array[i, 2]));

                prob_array[i].prob = nf * pr * n;
                prob_array[i].prob *= 100.0;
            }
            for (i = 1; i <= NUMLIMIT; i++)
            {
                for (j = (i + 1); j <= NUMLIMIT; j++)
                {
                    if (prob_array[i].prob < prob_array[j].prob)
                    {
                        temp = prob_array[i].num;
                        temp2 = prob_array[i].prob;
                        prob_array[i].num = prob_array[j].num;
                        prob_array[i].prob = prob_array[j].prob;
                        prob_array[j].num = temp;
                        prob_array[j].prob = temp2;
                    }
                }
            }
        }

        public void probability_output()
        {
            int i;
            string line;

            StreamWriter outfile = new StreamWriter(appPath + "\\PB_probability.txt");
            line = "Probabilities" + "\r\n\r\n";
            outfile.WriteLine(line);

            for (i = 1; i <= NUMLIMIT; i++)
            {
                line = i.ToString();
                if (i < 10)
                {
                    line += " ";
                }
                line += "   ";
                line += prob_array[i].num;
                if (prob_array[i].num < 10)
                {
                    line += " ";
                }
                line = line + "    " + prob_array[i].prob + " %";

                outfile.WriteLine(line);
            }
            outfile.Close();
        }

        public double factorial(double x)
        {
            double y = 1.0;
            for (int i = 2; i <= x; i++)
            {
                y *= i;
            }
            return y;
        }

        public void check_matches()
        {
            string line, s;
            string[] temp = new string[COMBOS_LIMIT];
            char[] delimiters = { ' ' };
            int i, j, k, l;
            int[] temp2 = new int[8];
            bool found = false, found2 = false, found3 = false, found4 = false, found5 = false;
            bool found6 = false;

            Dialog1 form1 = new Dialog1();
            bool show = true;
            while (show)
            {
                form1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                form1.label2.Text = "Make sure there are spaces between the numbers.";
                form1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                form1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5, or 6 number matches from the\r\nprevious drawings.";
                form1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 5 and 6 number matches .";
                form1.label6.Text = "Enter 6 numbers in the range of 1 to 60.";
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    found6 = false;
                    s = form1.textBox1.Text;
                    if (s == "")
                    {
                        line = "You must enter the numbers. Please try again.";
                        MessageBox.Show(line);
                    }
                    else
                    {
                        temp = s.Split(delimiters);
                        // Put into 'real' array excluding blank spaces
                        int jj = -1;
                        for (i = 0; i < temp.Length; i++)
                        {
                            if (temp[i] != "")
                            {
                                jj += 1;
                                temp[jj] = temp[i];
                            }
                        }
                        if (jj != 6 - 1)
                        {
                            line = "You must enter exactly 6 numbers. Please try again.";
                            MessageBox.Show(line);
                        }
                        else
                        {
                            j = 0;
                            found6 = false;
                            for (i = 0; i <= 5; i++)
                            {
                                try
                                {
                                    var n = int.Parse(temp[j]);
                                }
                                catch
                                {
                                    found6 = true;
                                    break;
                                }
                                j += 1;
                            }
                            if (found6)
                            {
                                line = "Please enter valid numbers. Please try again.";
                                MessageBox.Show(line);
                            }
                            else
                            {
                                {
                                    j = 0;
                                    for (i = 1; i <= 6; i++)
                                    {
                                        temp2[i] = Convert.ToInt32(temp[j]);
                                        j += 1;
                                    }
                                    found6 = false;
                                    for (i = 1; i <= 6; i++)
                                    {
                                        if (temp2[i] < 1 || temp2[i] > NUMLIMIT)
                                        {
                                            found6 = true;
                                        }
                                    }
                                    if (found6)
                                    {
                                        line = "The entered numbers were out of range. Please try again.";
                                        MessageBox.Show(line);
                                    }
                                    else
                                    {
                                        found6 = false;
                                        for (i = 1; i <= 6; i++)
                                        {
                                            j = i + 1;
                                            for (; j <= 6; j++)
                                            {
                                                if (temp2[i] == temp2[j])
                                                {
                                                    found6 = true;
                                                }
                                            }
                                        }
                                        if (found6)
                                        {
                                            line = "Some of the 6 pick numbers were equal. Please try again.";
                                            MessageBox.Show(line);
                                        }
                                        else
                                        {
                                            show = false;
                                            found = false;
                                            found2 = false;
                                            found3 = false;
                                            found4 = false;
                                            found5 = false;
                                            int two_total = 0;
                                            int three_total = 0;
                                            int four_total = 0;
                                            int five_total = 0;
                                            int six_total = 0;
                                            for (i = 1; i <= draws; i++)
                                            {
                                                int total = 0;
                                                for (k = 1; k <= 6; k++)
                                                {
                                                    for (l = 1; l <= 6; l++)
                                                    {
                                                        if (nums[i, k] == temp2[l])
                                                        {
                                                            total++;
                                                        }
                                                    }
                                                }
                                                if (total == 2)
                                                {
                                                    found = true;
                                                    two_total += 1;
                                                }
                                                else if (total == 3)
                                                {
                                                    found2 = true;
                                                    three_total++;
                                                }
                                                else if (total == 4)
                                                {
                                                    found3 = true;
                                                    four_total++;
                                                }
                                                else if (total == 5)
                                                {
                                                    found4 = true;
                                                    five_total++;
                                                }
                                                else if (total == 6)
                                                {
                                                    found5 = true;
                                                    six_total++;
                                                }
                                            }
                                            if (six_total > 0)
                                            {
                                                found = false;
                                                found2 = false;
                                                found3 = false;
                                                found4 = false;
                                            }
                                            else if (five_total > 0)
                                            {
                                                found = false;
                                                found2 = false;
                                                found3 = false;
                                                found5 = false;
                                            }
                                            else if (four_total > 0)
                                            {
                                                found = false;
                                                found2 = false;
                                                found5 = false;
                                                found4 = false;
                                            }
                                            else if (three_total > 0)
                                            {
                                                found = false;
                                                found5 = false;
                                                found3 = false;
                                                found4 = false;
                                            }
                                            else if (two_total > 0)
                                            {
                                                found5 = false;
                                                found2 = false;
                                                found3 = false;
                                                found4 = false;
                                            }
                                            if (found)
                                            {
                                                line = "Your numbers found only the matches of 2 numbers " +
                                                two_total + " number of times.";
                                            }
                                            else if (found2)
                                            {
                                                line = "Your numbers found only the matches of 3 numbers " +
                                                three_total + " number of times.";
                                            }
                                            else if (found3)
                                            {
                                                line = "Your numbers found only the matches of 4 numbers " +
                                                four_total + " number of times.";
                                            }
                                            else if (found4)
                                            {
                                                line = "Your numbers found only the matches of 5 numbers " +
                                                five_total + " number of times.";
                                            }
                                            else if (found5)
                                            {
                                                line = "Your numbers found the matches of 6 numbers " +
                                                six_total + " number of times.";
                                            }
                                            else
                                            {
                                                line = "Your numbers did not have any matches or there was only 1 number matching.";
                                            }
                                            MessageBox.Show(line);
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

        public void check_matches_history()
        {
            int i, j, k, l;
            string line;

            MessageBox.Show("This operation checks each draw date numbers for the number of matches" +
                " for previous draws.\r\n\r\n" + "Please wait while the application does this. The" +
                " speed will depend on the speed of your computer.");

            for (i = 2; i <= draws; i++)
            {
                bool two_matches = false, three_matches = false, four_matches = false, five_matches = false,
                    six_matches = false;
                int two_total = 0, three_total = 0, four_total = 0, five_total = 0, six_total = 0;
                for (j = 1; j < i; j++)
                {
                    int total = 0;
                    for (k = 1; k <= 6; k++)
                    {
                        for (l = 1; l <= 6; l++)
                        {
                            if (nums[j, l] != 0 && nums[i, k] == nums[j, l])
                            {
                                total++;
                            }
                        }
                    }
                    if (total == 2)
                    {
                        two_matches = true;
                        two_total++;
                    }
                    else if (total == 3)
                    {
                        three_matches = true;
                        three_total++;
                    }
                    else if (total == 4)
                    {
                        four_matches = true;
                        four_total++;
                    }
                    else if (total == 5)
                    {
                        five_matches = true;
                        five_total++;
                    }
                    else if (total == 6)
                    {
                        six_matches = true;
                        six_total++;
                    }
                }
                if (six_total > 0)
                {
                    two_matches = false;
                    three_matches = false;
                    four_matches = false;
                    five_matches = false;
                }
                else if (five_total > 0)
                {
                    two_matches = false;
                    three_matches = false;
                    four_matches = false;
                    six_matches = false;
                }
                else if (four_total > 0)
                {
                    two_matches = false;
                    three_matches = false;
                    five_matches = false;
                    six_matches = false;
                }
                else if (three_total > 0)
                {
                    two_matches = false;
                    four_matches = false;
                    five_matches = false;
                    six_matches = false;
                }
                else if (two_total > 0)
                {
                    six_matches = false;
                    three_matches = false;
                    four_matches = false;
                    five_matches = false;
                }
                if (two_matches)
                {
                    line = "Matches 2 numbers " + two_total + " number of times.";
                }
                else if (three_matches)
                {
                    line = "Matches 3 numbers " + three_total + " number of times.";
                }
                else if (four_matches)
                {
                    line = "Matches 4 numbers " + four_total + " number of times.";
                }
                else if (five_matches)
                {
                    line = "Matches 5 numbers " + five_total + " number of times.";
                }
                else if (six_matches)
                {
                    line = "Matches 6 numbers " + six_total + " number of times.";
                }
                else
                {
                    line = "The numbers did not have any matches or there was only 1 number matching.";
                }
                check_matches_hist[i] = line;
            }
        }

        public void check_matches_history_output()
        {
            string line;
            int i, j;

            StreamWriter outfile = new StreamWriter(outputFolderGame + "checkmatcheshistory.txt");

            line = "Draw  Date        Numbers 1 thru 6            Check matches for all the Mega Sena" +
                " draws prior to the listed date\r\n\r\n";
            outfile.WriteLine(line);
            for (i = 1; i <= draws; i++)
            {
                line = i.ToString() + "  ";
                if (i < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                if (i < 1000)   // extra space for triple versus quad digit draw numbers
                {
                    line += " ";
                }

                line += drawdate[i];
                for (j = 1; j <= 6; j++)
                {
                    if (nums[i, j] < 10)  // extra space for single versus double digit draw numbers
                    {
                        line += " ";
                    }
                    line = line + "  " + nums[i, j];
                }

                line = line + "    " + check_matches_hist[i];
                outfile.WriteLine(line);
            }
            outfile.Close();
        }

        public int sort_input_validate()
        {
            string temp;
            int validate;
            bool show;

            Dialog5_sort_input form5 = new Dialog5_sort_input();
            validate = -1;

            show = true;
            while (show)
            {
                form5.textBox1.Text = draws.ToString();
                form5.label2.Text = "Mega Sena";
                validate = -1;
                if (form5.ShowDialog() == DialogResult.OK)
                {
                    temp = form5.textBox1.Text;
                    if (temp == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                    }
                    else
                    {
                        try
                        {
                            var n = int.Parse(temp);
                        }
                        catch
                        {
                            temp = "Please enter a number between 1 and " + draws;
                            MessageBox.Show(temp);
                            continue;
                        }
                        validate = Convert.ToInt32(temp);
                        if (validate < 1 || validate > draws)
                        {
                            temp = "Please enter a number between 1 and " + draws;
                            MessageBox.Show(temp);
                        }
                        else
                        {
                            show = false;
                        }
                    }
                }
                else
                {
                    show = false;
                }
            }
            form5.Close();
            return validate;
        }

        public void sort(int sortdraws)
        {
            int i, j;

            for (i = 1; i <= NUMLIMIT; i++)
            {
                numstotal[i] = 0;
            }

            for (i = draws; i >= (draws - sortdraws + 1); i--)
            {
                for (j = 1; j <= 6; j++)
                {
                    numstotal[nums[i, j]]++;
                }
            }

            for (i = 1; i <= NUMLIMIT; i++)
            {
                sortnums[i, 1] = i;
                sortnums[i, 2] = numstotal[i];
            }

            int temp, temp2;
            for (i = 1; i <= NUMLIMIT; i++)
            {
                for (j = i + 1; j <= NUMLIMIT; j++)
                {
                    int k = 2;
                    if (sortnums[i, k] > sortnums[j, k])
                    {
                        temp = sortnums[i, 1];
                        temp2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = temp;
                        sortnums[j, 2] = temp2;
                    }
                }
            }
        }

        public void analysisnums()
        {
            int i;
            int x, y;
            bool lastloop = false, remainder = false;
            string temp_str, s_str;
            StreamWriter analysisnumtestfile = new StreamWriter(outputFolderGame + "numbersanalysis.txt");
            analysisnumtestfile.WriteLine("These sorted draws are in sets of 10.");
            analysisnumtestfile.WriteLine("That is because there are 60 numbers to choose from.");
            analysisnumtestfile.WriteLine("And 6 (numbers per draw) times 10 = 60.");
            analysisnumtestfile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            analysisnumtestfile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            temp_str = "             Least Drawn                                                               ";
            temp_str += "                                                                                    ";
            temp_str += "                        Most Drawn ";
            analysisnumtestfile.WriteLine(temp_str + "\r\n");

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

            i = draws / NUMSSORTRANGE;
            lastloop = false;
            if (i * NUMSSORTRANGE < draws)
            {
                remainder = true;
            }
            else
            {
                remainder = false;
            }
            for (int z = 1; z <= i; z++)
            {
                x = z * NUMSSORTRANGE;
                if (lastloop)
                {
                    x = draws;
                }
                sort(x);
                y = x;
                temp_str = y.ToString();
                if (lastloop)
                {
                    s_str = "The Total " + temp_str + " draws";
                }
                else if (z == i && !remainder)
                {
                    s_str = "The Total " + temp_str + " draws";
                }
                else
                {
                    s_str = "The last " + temp_str + " draws";
                }
                analysisnumtestfile.WriteLine("\r\n" + s_str);
                for (int n1 = 1; n1 <= NUMLIMIT; n1++)
                {
                    if (n1 <= COMBOS_LIMIT)
                    {
                        bestpicksnums20[sortnums[n1, 1], 2]++;
                    }
                    if (n1 <= 10)
                    {
                        bestpicksnums10[sortnums[n1, 1], 2]++;
                    }
                    if (n1 <= 5)
                    {
                        bestpicksnums5[sortnums[n1, 1], 2]++;
                    }
                }
                analysis_output(sortnums, NUMLIMIT, analysisnumtestfile);
                if (z == i && !lastloop && remainder)
                {
                    z -= 1;
                    lastloop = true;
                }
            }

            bestpicks_output(bestpicksnums20, NUMLIMIT, COMBOS_LIMIT, analysisnumtestfile);
            bestpicks_output(bestpicksnums10, NUMLIMIT, 10, analysisnumtestfile);
            bestpicks_output(bestpicksnums5, NUMLIMIT, 5, analysisnumtestfile);
            analysisnumtestfile.Close();
        }

        public void analysis_output(int[,] array, int limit, StreamWriter outFile)
        {
            int i;
            long num;
            string line = "Rank     ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                num = i;
                string strTemp = num.ToString();
                line = line + "  " + strTemp;
            }
            outFile.WriteLine("\r\n" + line);

            line = "Numbers  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (array[i, 1] < 100)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                num = array[i, 1];
                string strTemp = num.ToString();
                line = line + "  " + strTemp;
            }
            outFile.WriteLine("\r\n" + line);

            line = "Totals   ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (array[i, 2] < 100)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                num = array[i, 2];
                string strTemp = num.ToString();
                line = line + "  " + strTemp;
            }
            outFile.WriteLine("\r\n" + line + "\r\n");
        }

        public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
        {
            int i = 1, j, temp, temp2;
            string line;
            int z;
            for (i = 1; i <= limit; i++)
            {
                for (j = i + 1; j <= limit; j++)
                {
                    z = 2;
                    if (array[i, z] < array[j, z])
                    {
                        temp = array[i, 1];
                        temp2 = array[i, 2];
                        array[i, 1] = array[j, 1];
                        array[i, 2] = array[j, 2];
                        array[j, 1] = temp;
                        array[j, 2] = temp2;
                    }
                }
            }
            string s = "The following is number of occurences in the top least " + picks +
                        " drawn from the above data";

            outFile.WriteLine("\r\n\r\n" + s + "\r\n");

            line = "Rank        ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (i < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                temp = i;
                s = temp.ToString();
                line = line + "  " + s;
            }
            outFile.WriteLine("\r\n" + line + "\r\n");

            line = "Numbers     ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (array[i, 1] < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                temp = array[i, 1];
                s = temp.ToString();
                line = line + "  " + s;
            }
            outFile.WriteLine(line + "\r\n");

            line = "Occurences  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)  // extra space for single versus double digit draw numbers
                {
                    line += " ";
                }
                if (array[i, 2] < 100)  // extra space for double versus triple digit draw numbers
                {
                    line += " ";
                }
                temp = array[i, 2];
                s = temp.ToString();
                line = line + "  " + s;
            }
            outFile.WriteLine(line + "\r\n");
        }

        public void analysisnumsrank(bool printresults)
        {
            int i;

            int z = draws;                  //rank draws all before each draw
            for (; z >= 2; z--)
            {
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    numstotal[i] = 0;
                }
                for (i = (z - 1); i >= 1; i--)
                {
                    for (int j = 1; j <= 6; j++)
                    {
                        if (nums[i, j] == 0)
                        {
                            nums[i, j] = 37;
                        }
                        numstotal[nums[i, j]]++;
                    }
                }
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    sortnums[i, 1] = i;
                    sortnums[i, 2] = numstotal[i];            //put totals under sortnums[z, 2]
                }
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    for (int j = i + 1; j <= NUMLIMIT; j++)
                    {
                        int k = 2;
                        if (sortnums[i, k] > sortnums[j, k])
                        {
                            int temp = sortnums[i, 1];
                            int temp2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = temp;
                            sortnums[j, 2] = temp2;
                        }
                    }
                }
                for (i = 1; i <= 6; i++)
                {
                    for (int j = 1; j <= NUMLIMIT; j++)
                    {
                        if (nums[z, i] == sortnums[j, 1])  // if the draw's number equals the sorted number of totals of all the draws  assign rank (index number j) to
                                                            // pos of nums under numsrank
                        {
                            numsrank[z, i] = j;
                        }
                    }
                }
                for (i = 1; i <= 6; i++)
                {
                    int j = i + 1;
                    for (; j <= 6; j++)
                    {
                        if (numsrank[z, i] > numsrank[z, j])
                        {
                            int temp = numsrank[z, i];
                            numsrank[z, i] = numsrank[z, j];
                            numsrank[z, j] = temp;
                        }
                    }
                }
            }
            if (printresults)
            {
                string temp, printline;
                StreamWriter analysisnumranktestfile = new StreamWriter(outputFolderGame + "numbersranks.txt");
                analysisnumranktestfile.WriteLine("These are the ranks of the draws from the sorted draws.");
                analysisnumranktestfile.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                analysisnumranktestfile.WriteLine("Then the rank of each date's drawn numbers in the sorted"
                        + " draws is found for each date from the sorted draws.\r\n ");
                analysisnumranktestfile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
                analysisnumranktestfile.WriteLine("                     1st          2nd          3rd          4th          5th          6th");
                analysisnumranktestfile.WriteLine("                  Position     Position     Position     Position     Position     Position\r\n");
                for (z = 2; z <= draws; z++)
                {
                    printline = drawdate[z];
                    for (i = 1; i <= 6; i++)
                    {
                        if (numsrank[z, i] < 10)  // extra space for single versus double digit numbers
                        {
                            printline += " ";
                        }
                        int temp2 = numsrank[z, i];
                        temp = temp2.ToString();
                        printline = printline + "           " + temp;
                    }
                    analysisnumranktestfile.WriteLine(printline);
                }
                analysisnumranktestfile.Close();
            }
        }

        public void analysisnumsrankavg()
        {
            int i, j, x;
            string temp, s;
            int y;
            bool lastloop = false, remainder = false;
            bool printresults = false;

            analysisnumsrank(printresults);

            StreamWriter analysisnumrankavgtestfile = new StreamWriter(outputFolderGame + "numbersranksaverages.txt");
            analysisnumrankavgtestfile.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            analysisnumrankavgtestfile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

            x = draws / NUMSSORTRANGE;
            lastloop = false;
            if (x * NUMSSORTRANGE < draws)
            {
                remainder = true;
            }
            else
            {
                remainder = false;
            }
            for (i = 1; i <= x; i++)
            {
                for (int z = 1; z <= 6; z++)
                {
                    numsranktot[z] = 0;
                }
                y = i * NUMSSORTRANGE;
                if (lastloop)
                {
                    y = draws - 1;
                }

                for (int z = draws; z >= (draws - y + 1); z--)       // summed each rank's total out of the previous draws for each draw
                {
                    for (j = 1; j <= 6; j++)
                    {
                        numsranktot[j] += numsrank[z, j];
                    }
                }

                for (int z = 1; z <= 6; z++)
                {
                    numsrankavg[z] = numsranktot[z] / y;

                }
                if (i == 12)
                {
                    for (int z = 1; z <= 6; z++)
                    {
                        combosrankavg[z] = numsrankavg[z];
                    }
                    combos_drawstosort = draws;
                }
                temp = y.ToString();
                if (lastloop)
                {
                    s = "The Total " + temp + " draws";
                }
                else if (i == x && !remainder)
                {
                    s = "The Total " + temp + " draws";
                }
                else
                {
                    s = "The Last " + temp + " draws";
                }
                analysisnumrankavgtestfile.WriteLine(s + "\r\n");
                analysisnumrankavgtestfile.WriteLine("                     1st          2nd          3rd          4th          5th          6th");
                analysisnumrankavgtestfile.WriteLine("                  Position     Position     Position     Position     Position     Position\r\n");
                s = "          ";
                for (int z = 1; z <= 6; z++)
                {
                    if (numsrankavg[z] < 10)  // extra space for single versus double digit draw numbers
                    {
                        s += " ";
                    }
                    int temp2 = numsrankavg[z];
                    temp = temp2.ToString();
                    s = s + "           " + temp;
                }

                analysisnumrankavgtestfile.WriteLine(s + "\r\n");
                if (i == x && !lastloop && remainder)
                {
                    i -= 1;
                    lastloop = true;
                }
            }
            analysisnumrankavgtestfile.Close();
        }

        public void outputsort()
        {
            int i;
            string temp = "";

            string dir = outputFolderGame + "sortnums.txt";
            temp = "These are the Mega Sena sorted totals for the range chosen " +
                    "from the least drawn to the most drawn.\r\n\r\n";
            temp += "Rank     Numbers 1-6   Totals      \r\n\r\n";

            StreamWriter sort1 = new StreamWriter(dir);
                sort1.WriteLine(temp);
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    temp = i.ToString();
                    if (i < 10) temp += " ";
                    temp += "                ";
                    if (sortnums[i, 1] < 10) temp += " ";
                    temp += sortnums[i, 1].ToString();
                    temp += "      ";
                    if (sortnums[i, 2] < 10) temp += " ";
                    if (sortnums[i, 2] < 100) temp += " ";
                        temp += sortnums[i, 2].ToString();
                    sort1.WriteLine(temp);
                }
                sort1.Close();
                Process.Start("Notepad.exe", dir);
        }
    }
}
