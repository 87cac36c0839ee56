/*
 * Loads a lottery draw history (five main numbers from 1 to 75 plus one extra ball) into shared
 * one-based arrays and runs frequency, rank, match and combination analyses on it, writing each
 * result as a text report. The constructor calls readnums, which fills drawdate, nums and xball
 * and sets draws; every later analysis reads those arrays, so they must be loaded before anything
 * else runs. Combination methods follow a fixed order: a generator fills best_combos (or, for the
 * exhaustive method, block files read into all_combos_nums), then a trim step, then matching
 * against the history, then output. sort and the analysis methods rebuild sortnums, sortxball and
 * the rank tables that several generators read. Long steps run on a Task or a BackgroundWorker
 * while the UI thread pumps messages with Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.IO;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Microsoft.CSharp;
using System.Security.Policy;
using System.Text.RegularExpressions;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// All state lives in public fields that the methods share. The loops here index rows and
    /// columns from 1, which is why every dimension is declared one larger than its limit; nums,
    /// for example, is DRAWS_LIMIT + 1 by 5 + 1. Because methods pass data through these fields
    /// rather than through parameters, call order matters: sort or analysisnums must run before
    /// anything reads sortnums, and a generator must fill best_combos and combos_total before
    /// trimming, matching or output.
    /// </summary>
    class Megamillions : DynamicObject
    {
        /// <summary>
        /// Highest main number, so valid picks are 1..NUMLIMIT. Arrays indexed by number
        /// (numstotal, sortnums, the bestpicks tables) have NUMLIMIT + 1 rows, so a number can be
        /// used directly as its own row index.
        /// </summary>
        public const int NUMLIMIT = 75;
        /// <summary>
        /// Size bound for the extra-ball arrays. readnums accepts an extra ball from 1 to XLIMIT
        /// for early draws, but rejects anything above 15 for draws after LAST_CHANGE_DRAW_NUMBER.
        /// </summary>
        public const int XLIMIT = 52;
        /// <summary>
        /// Window step for the frequency tables: analysisnums and analysisnumsrankavg work on the
        /// last 15, 30, 45, ... draws. With 100 draws that gives six windows (15..90) plus a final
        /// pass over all 100.
        /// </summary>
        public const int NUMSSORTRANGE = 15;
        /// <summary>
        /// Same step for the extra-ball analysis; outputsort also uses it as the number of
        /// extra-ball rows it prints.
        /// </summary>
        public const int XBALLSORTRANGE = 15;
        /// <summary>
        /// Capacity of the per-draw arrays. An input file with more draw lines than this would
        /// index past nums and drawdate and throw.
        /// </summary>
        public const int DRAWS_LIMIT = 4000;
        /// <summary>
        /// readnums compares a draw's position in the file (counted from 1) with this value, not
        /// its date; draws after it get the tighter extra-ball limit.
        /// </summary>
        public const int LAST_CHANGE_DRAW_NUMBER = 1711;
        /// <summary>
        /// In sort and analysisnumsrank, numbers above this value are moved behind every number at
        /// or below it, so ranks 1..56 always hold the numbers 1..56. The value is also passed as
        /// the number limit to the trim calls in combos_all_mod and combos_trim4.
        /// </summary>
        public const int NUMS_FILTER = 56;
        /// <summary>
        /// Same role as NUMS_FILTER for the extra ball: sort moves balls above 15 behind balls
        /// 1..15.
        /// </summary>
        public const int XBALL_FILTER = 15;
        /// <summary>
        /// Number of most recent draws whose ranks combos_find3 sums.
        /// </summary>
        public const int RANKROWSTOAVG = 90;
        /// <summary>
        /// Row capacities of matches_2 to matches_6. matches_find2 appends one row per distinct
        /// shared set, so more distinct sets than the limit would index past the table.
        /// </summary>
        public const int MATCHES_2_LIMIT = 20000;
        public const int MATCHES_3_LIMIT = 20000;
        public const int MATCHES_4_LIMIT = 2000;
        public const int MATCHES_5_LIMIT = 500;
        public const int MATCHES_6_LIMIT = 100;
        /// <summary>
        /// Row capacity of best_combos, the working table for every generator except the exhaustive
        /// one.
        /// </summary>
        public const int BEST_COMBOS_LIMIT = 200000;
        /// <summary>
        /// Reused as a small general bound: the initial size of token arrays (Split later replaces
        /// them), the "20 least drawn" cut in analysisnums, and how many leading lines
        /// combos_readnums_mod keeps as header text.
        /// </summary>
        public const int COMBOS_LIMIT = 20;
        /// <summary>
        /// Block size for the exhaustive generator. all_combos holds one block and is flushed to a
        /// file each time it fills. C(75,5) = 17,259,390 combinations gives 86 full blocks plus a
        /// last block of 59,390, 87 files in all.
        /// </summary>
        public const int ALL_COMBOS_SIZE = 200000;
        public const int ALL_COMBOS_LIMIT = 75;
        /// <summary>
        /// Capacity of all_combos_nums, which must hold the rows kept so far plus the next whole
        /// block read by combos_trim3. Subtracting one 200,000-row block leaves room for 150,000
        /// kept rows before a load would overflow.
        /// </summary>
        public const int ALL_COMBOS_LIMIT_NUMS = 350000;
        /// <summary>
        /// Milliseconds the UI thread sleeps between message-pumping passes while a Task runs.
        /// </summary>
        public const int TASK_SLEEP = 50;
        public Form form1;

        /// <summary>
        /// Sum of the block sizes already written by combos_find_all_nums_print. combos_output_all
        /// adds it to the row index so ranks continue across blocks.
        /// </summary>
        public int combos_total_all;
        /// <summary>
        /// Count of combinations across all blocks after generation. During and after combos_trim3
        /// it is instead the number of rows still held in all_combos_nums.
        /// </summary>
        public int all_combos_total;
        PerformanceCounter ramCounter;
        /// <summary>
        /// Number at which the next row written by combos_output_all_nums starts. Each call
        /// advances it by combos_total, so numbering runs on from file to file. It is static, so
        /// every instance shares it.
        /// </summary>
        private static int all_nums_count;
        /// <summary>
        /// Working folder under the user's Documents folder; inputFolder and outputFolder are built
        /// from it when the fields initialise.
        /// </summary>
        public static string appPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert American";

        public static string outputFolder = appPath + "\\Results Files\\";
        /// <summary>
        /// Folder for the exhaustive combination files and for the results files named in
        /// combos_all_mod.
        /// </summary>
        public string appPathAll = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Lottery Numbers All";
        public string inputFolder = appPath + "\\Input Files";
        /// <summary>
        /// Per-game results folder. readnums creates it, and most reports are written here.
        /// </summary>
        public string outputFolderGame = outputFolder + "USA Mega Millions\\";
        public string input_file = "megamillionsnumbers.txt";
        /// <summary>
        /// Starts with a backslash so it can be appended directly to a folder path, as in
        /// appPathAll + files_prefix.
        /// </summary>
        public string files_prefix = "\\MM_";
        public string combosAllZip = "CombosAll-Amer.zip";
        
        /// <summary>
        /// File names of the exhaustive blocks, counted from 1. combos_files_total gives how many
        /// entries are valid after generation or after combos_files_read; 230 slots cover the 87
        /// blocks.
        /// </summary>
        public string[] combos_files = new string[230];
        private int combos_files_total;

        /// <summary>
        /// One block of generated combinations; columns 1..5 hold the numbers in ascending order.
        /// </summary>
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 5 + 1];
        /// <summary>
        /// Combinations read back from the block files for trimming and matching. Columns 1..5 are
        /// the numbers; columns 6 and 7 are read by combos_output_all_nums2 as the match level and
        /// the number of times it was reached.
        /// </summary>
        public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS + 1, 7 + 1];
        
        /// <summary>
        /// Base location for downloads; downloadFile appends the requested file name to it.
        /// </summary>
        public string remoteSite = "http://numbers-host.example/numbers/";

        /// <summary>
        /// Number of valid rows in best_combos. Generators set it, trim calls replace it with their
        /// returned count, and matching, sorting, checking and output all read rows
        /// 1..combos_total.
        /// </summary>
        public int combos_total;

        /// <summary>
        /// Each combos_N entry point sets its own flag so combos_output can choose the report file
        /// and header. combos_output clears all four after choosing.
        /// </summary>
        public bool do_combos_2 = false;
        public bool do_combos_3 = false;
        public bool do_combos_4 = false;
        public bool do_combos_5 = false;
        public bool do_combos_6;

        /// <summary>
        /// Trim threshold entered by the user, or -1 when the trim dialog was cancelled; -1 skips
        /// trimming.
        /// </summary>
        public int combos_condition_output;

        /// <summary>
        /// Values from combos_all_input: matches 1..3 and limit 1..2, both -1 until valid entries
        /// are given. combos_all_OK is false when the dialog was cancelled.
        /// </summary>
        public int combos_all_matches_input;
        public int combos_all_limit_input;
        public int combos_all_sortsize_input;
        public bool combos_all_OK;

        /// <summary>
        /// Values from random_analyze_input: sort size 1000..100,000, and match and limit 1..3, or
        /// -1 when left blank. combos_OK is false on cancel.
        /// </summary>
        public int combos_matches_input;
        public int combos_limit_input;
        public int combos_sortsize_input;
        public bool combos_OK;
        
        /// <summary>
        /// Cleared when the user declines to match an untrimmed set after cancelling the trim
        /// dialog.
        /// </summary>
        public bool combos_find_matches;
        
        /// <summary>
        /// Leading non-numeric lines of a file read by combos_readnums_mod, joined with CRLF.
        /// combos_output_mod writes them back as the header.
        /// </summary>
        public string combos_headers;
        
        /// <summary>
        /// Row layout of matches_2 to matches_5 (N shared numbers): columns 1..N hold the numbers,
        /// N + 1 the count of times the set was seen, and N + 2 a flag that stops further counting.
        /// matches_6 uses columns 1..5 for the numbers, 6 for the extra ball, 7 for the count and 8
        /// for the flag.
        /// </summary>
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 2 + 3];
        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 3 + 3];
        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 4 + 3];
        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 5 + 3];
        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 6 + 3];

        /// <summary>
        /// Columns 1..5 hold a combination's five numbers. Columns 6 and 7 hold the highest match
        /// level against the history and how many draws reached it, as combos_matches3 fills them
        /// and combos_output prints them.
        /// </summary>
        public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 7 + 1];
        
        /// <summary>
        /// Capacity of nums_rng; random_generator must not be asked for more sets than this.
        /// </summary>
        public const int RNG_LIMIT = 1000000;
        /// <summary>
        /// Split counts from random_generator: a number counts as "less than half" at 37 or below
        /// and as "greater" above 37. The bottom/top part of each name says whether it came from
        /// the first or second half of all numbers generated.
        /// </summary>
        public int rng_less_than_half;
        public int rng_greater_than_half;
        public int rng_bottom_half_LT;
        public int rng_top_half_LT;
        public int rng_bottom_half_GT;
        public int rng_top_half_GT;

        /// <summary>
        /// Expected count per number: rng_count / NUMLIMIT, using integer division.
        /// </summary>
        public int rng_avg;
        public int rng_count;
        public int[,] nums_rng = new int[RNG_LIMIT + 1, 5 + 1];
        public int[] rng_range = new int[7 + 1];

        public int matches_2_draws;
        public int matches_3_draws;
        public int matches_4_draws;
        public int matches_5_draws;
        public int matches_6_draws = 0;

        /// <summary>
        /// Number of draws loaded. It is also the row of the most recent draw, because rows run
        /// 1..draws in file order.
        /// </summary>
        public int draws;

        /// <summary>
        /// Static. analysisnumsrankavg sets it to draws when it reaches its sixth window;
        /// combos_find2 and combos_find5 pass it to sort.
        /// </summary>
        public static int combos_drawstosort;

        /// <summary>
        /// Per-draw text from check_matches_history; that method never sets row 1.
        /// </summary>
        public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];

        public string[] drawdate = new string[DRAWS_LIMIT + 1];
        /// <summary>
        /// Main numbers of each draw in columns 1..5, in the order they appear in the file.
        /// </summary>
        public int[,] nums = new int[DRAWS_LIMIT + 1, 5 + 1];
        public int[] xball = new int[DRAWS_LIMIT + 1];

        /// <summary>
        /// How often each number occurred in the window last counted; the index is the number
        /// itself.
        /// </summary>
        public int[] numstotal = new int[NUMLIMIT + 1];
        public int[] xballtotal = new int[XLIMIT + 1];

        /// <summary>
        /// Column 1 is a number and column 2 its count. After sort the rows run from least drawn
        /// (row 1, rank 1) upward, so a row index is a rank.
        /// </summary>
        public int[,] sortnums = new int[(NUMLIMIT + 1), 2 + 1];
        public int[,] sortxball = new int[(XLIMIT + 1), 2 + 1];

        /// <summary>
        /// For each number, how many frequency windows placed it among the first 5, 10 or 20 ranks.
        /// bestpicks_output reorders these arrays in place.
        /// </summary>
        public int[,] bestpicksnums5 = new int[(NUMLIMIT + 1), 2 + 1];
        public int[,] bestpicksnums10 = new int[(NUMLIMIT + 1), 2 + 1];
        public int[,] bestpicksnums20 = new int[(NUMLIMIT + 1), 2 + 1];

        public int[,] bestpicksxball5 = new int[(XLIMIT + 1), 2 + 1];
        public int[,] bestpicksxball10 = new int[(XLIMIT + 1), 2 + 1];
        public int[,] bestpicksxball15 = new int[(XLIMIT + 1), 2 + 1];

        /// <summary>
        /// For draw i, columns 1..5 hold the ranks its numbers had in the frequency order of all
        /// earlier draws, sorted ascending, so column 1 is its best-ranked (least drawn) number.
        /// </summary>
        public int[,] numsrank = new int[DRAWS_LIMIT + 1, 5 + 1];
        public int[] numsranktot = new int[5 + 1];
        public int[] numsrankavg = new int[5 + 1];
        public int[] combosrankavg = new int[5 + 1];

        /// <summary>
        /// Set true at the start of readnums and cleared when the bundled file is missing or a draw
        /// fails the range check. dates and the manual branch of update check it before working.
        /// </summary>
        public bool inputfilefound;

        /// <summary>
        /// Worker and progress dialog used only by InitializeBackgroundWorker and its handlers.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private Dialog4_progress d1;


        /// <summary>
        /// Construction loads the history at once, so it touches the file system and can show
        /// message boxes before the form uses the object.
        /// </summary>
        public Megamillions(Form form_1)
        {
            form1 = form_1;
            readnums();
        }

        /// <summary>
        /// Shows a message box with free physical memory from the performance counter and total
        /// virtual memory from ComputerInfo.
        /// </summary>
        private void displayMemory()
        {
            ramCounter = new PerformanceCounter("Memory", "Available MBytes", true);
            var AvailMem = Convert.ToInt32(ramCounter.NextValue()).ToString() + " Mb";
            var CI = new Microsoft.VisualBasic.Devices.ComputerInfo();
            // TotalVirtualMemory is in bytes; dividing by 1,048,576 gives whole megabytes, e.g.
            // 4,294,967,296 bytes becomes 4096 MB. Integer division drops any remainder.
            string totalram = string.Concat(((ulong.Parse(CI.TotalVirtualMemory.ToString()) / 1048576)), " MB").ToString();
            MessageBox.Show("This application can take 70 Mb of memory. " +
                "You have currently available " + AvailMem + " of memory out of " + totalram + " total virtual memory available for this 32 bit application.\r\n\r\n" +
                "If you get an out of memory error it means you don't have enough available memory"
                + " to run this program. Try running this application with all other applications closed. Or if it is running"
                + " way too slow close all other applications so this application will run from physical memory instead of"
                + " virtual memory.");
        }

        /// <summary>
        /// Runs combos_find_all_nums on a BackgroundWorker behind a progress dialog and does not
        /// return until the worker has finished. The bar maximum of 87 matches the generator's one
        /// ReportProgress call per written block.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            backgroundWorker1 = new BackgroundWorker();

            // The list exists only so CheckAllThreadsHaveFinishedWorking can poll IsBusy on each
            // worker it holds.
            IList<BackgroundWorker> m_WorkersWithData = new List<BackgroundWorker>();
            d1 = new Dialog4_progress();

            d1.pBar1.Minimum = 0;
            d1.pBar1.Maximum = 87;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            d1.Show();

            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.DoWork +=
backgroundWorker1_DoWork;
            backgroundWorker1.ProgressChanged +=
new ProgressChangedEventHandler(
backgroundWorker1_ProgressChanged);

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            m_WorkersWithData.Add(backgroundWorker1);
            // RunWorkerAsync returns at once; the next call blocks this method until the worker is
            // idle, so the dialog closes only after generation has ended.
            backgroundWorker1.RunWorkerAsync();

            CheckAllThreadsHaveFinishedWorking(m_WorkersWithData);
            d1.Close();
        }

        /// <summary>
        /// Polls once a second until no worker in the list reports IsBusy. Each pass pumps the
        /// message queue, so the ProgressChanged and RunWorkerCompleted handlers, which are raised
        /// on this UI thread, get to run.
        /// </summary>
        void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            bool finishedAllThreads = false;
            while (!finishedAllThreads)
            {
                //use lambda expression here to check if all threads are finished
                finishedAllThreads = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;
                // Without DoEvents the handlers queued to this thread could not run and the
                // progress bar would not move.
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            //clean lists now after everything is finished
            m_WorkersWithData.Clear();
        }

        /// <summary>
        /// Button handler that starts the worker again.
        /// </summary>
        private void startAsyncButton_Click(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Button handler that only sets the worker's cancellation request flag.
        /// </summary>
        private void cancelAsyncButton_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Only errors are reported; a normal completion needs no action because
        /// InitializeBackgroundWorker is already waiting for IsBusy to clear.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(
object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The sender is the worker itself, passed on so the
        /// generator can report progress.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender,
DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender
as BackgroundWorker;
            combos_find_all_nums(worker, e);
        }

        /// <summary>
        /// Each report advances the bar one step whatever percentage was passed, so 87 reports fill
        /// the 0..87 range.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender,
ProgressChangedEventArgs e)
        {
            d1.pBar1.PerformStep();
        }

        /// <summary>
        /// Explains the prepared combination files and offers to download and unpack them. It then
        /// repeatedly lets the user pick a file and either re-sort it (by current matches or by
        /// numbers) or view it. The loop ends when the picker is cancelled or the user declines
        /// another file.
        /// </summary>
        public void combos_all()
        {
            MessageBox.Show("These combinations were generated from the the total possible for the \r\n" +
                "5 pick numbers for the games, and the the total possible for the\r\n5 pick numbers for the Mega Millions game.\r\n\r\n" +
                "They were filtered by match number to get these results:\r\n\r\n" +
                "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n" +
                "Limit: No more than 1-2 numbers above 59 for Powerball and above\r\n56 for Mega Millions appearing.\r\n\r\n" +
                "The match number is to reduce the total set of numbers to a\r\nmanageable and desirable number of sets of numbers.\r\n\r\n" +
                "The limit number is to get results that reflect a more even\r\ndistribution of sets of numbers when sorted by matches.\r\n\r\n" +
                "The sorted by matches on the right are each set of numbers showing\r\nmatches against the numbers history.\r\n\r\n" +
                "A lower number there means a possibly better chance of those\r\nnumbers being good to use.\r\n\r\n" +
                "Use your File Manager and navigate to the folder\r\n\"Lottery Analyzer Expert International/CombosAll\"\r\nto find those numbers");
            // getZipFile asks first and does nothing if declined, so files unpacked on an earlier
            // run are reused.
            getZipFile();
            
            string path = inputFolder + "\\CombosAll";
            
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = path;
            dlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex counts from 1, so 2 selects "All files" and the picker shows every file
            // in the folder by default.
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;

            bool fileOpen = true;
            while (fileOpen)
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string path_file = Path.GetFileName(dlg.FileName);
                    string dir = Path.GetDirectoryName(dlg.FileName);
                    path = dir + "\\" + path_file;
                    // Only the first character of the chosen name is tested, so any name starting
                    // with 'M' is accepted.
                    var firstChar = path_file[0];

                    if (firstChar != 'M')
                    {
                        MessageBox.Show("Please make sure you are choosing files that begin with 'MM...'");
                        // Goes straight back to the picker without asking whether to open another
                        // file.
                        continue;
                    }

                    if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\nPress NO to just view the file.", "Choose your operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\nThis will give you current matches against\r\nthe current history of drawn numbers.\r\n\r\n"
                            + "Press NO to sort an existing file by numbers.\r\n\r\nThis will just sort by numbers without\r\nupdating the matches.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            // Both sort branches read the file into best_combos, process it on a
                            // Task, then ask where to save the result.
                            combos_sort_by_matches(path);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            combos_sort_by_numbers(path);
                        }
                    }
                    else
                    {
                        // Viewing passes the full path so Notepad opens the chosen file directly.
                        Process.Start("Notepad.exe", path);
                    }
                }
                else
                {
                    // Cancelling the picker leaves the method entirely.
                    return;
                }
                

                if (MessageBox.Show("Would you like to open another Mega Millions file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    fileOpen = false;
                }
            }
        }

        /// <summary>
        /// On confirmation, makes sure the CombosAll folder exists, downloads the archive into it
        /// on a pool thread and waits, then unpacks it in place.
        /// </summary>
        public void getZipFile()
        {

            if (MessageBox.Show("Would you like to download and unzip the files\r\ncontaining all the combinations?\r\n\r\nThis must be done at least once for this option.\r\n\r\nIt will take a short while.", "Download and unzip files?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string path = inputFolder + "\\CombosAll";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Wait blocks the UI thread until downloadFile returns. Its boolean result is
                // discarded, so extraction starts whether or not the download succeeded.
                Task.Factory.StartNew(() =>
                {
                    downloadFile(combosAllZip, path);
                }).Wait();
                
                CombosAll_unzip(path);
            }
        }

        /// <summary>
        /// Unpacks the archive with the command-line extractor shipped in the application's startup
        /// folder and blocks until that process exits.
        /// </summary>
        public void CombosAll_unzip(string path)
        {
            // The @ prefix only marks an identifier; this is the same path variable.
            string zipPath = @path + "\\" + combosAllZip;
            string extractPath = path;
            if (!Directory.Exists(extractPath))
            {
                Directory.CreateDirectory(extractPath);
            }

            ProcessStartInfo pInfo = new ProcessStartInfo();
            pInfo.FileName = Application.StartupPath + "\\7za.exe";
            string q = "\"";
            // The output switch and the archive path are each wrapped in double quotes so folders
            // containing spaces stay a single argument; a folder ending in CombosAll becomes
            // "-o…\CombosAll".
            extractPath = q + "-o" + extractPath + q;
            pInfo.Arguments = "x -y " + q + zipPath + q + " " + extractPath;
            // Hidden window: the user sees no console while extraction runs, only the wait.
            pInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process p = new Process();
            p.StartInfo = pInfo;
            p.Start();
            p.WaitForExit();
            // An extra one-second pause after the process exits, before callers read the unpacked
            // files.
            Thread.Sleep(1000);
        }
        
        /// <summary>
        /// Shows the last draw's index, date, numbers and extra ball in a dialog; nothing happens
        /// when the input file failed to load.
        /// </summary>
        public void dates()
        {
            string date;
            Dialog14_dates d1 = new Dialog14_dates();

            if (inputfilefound)
            {
                d1.label1.Text = "USA Mega Millions";
                d1.textBox1.Text = draws.ToString();
                d1.textBox2.Text = drawdate[draws];
                // Two spaces between main numbers and six before the extra ball, for display only.
                date = nums[draws, 1].ToString() + "  " + nums[draws, 2].ToString() + "  " + nums[draws, 3].ToString() + "  " + nums[draws, 4].ToString() + "  " + nums[draws, 5].ToString()
                        + "      " + xball[draws].ToString();
                d1.textBox167.Text = date;
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    d1.Close();
                }
            }
        }

        /// <summary>
        /// Opens the working copy of the input file for manual editing; edits take effect only
        /// after readnums runs again.
        /// </summary>
        public void open_input_file()
        {
            string path = inputFolder + "\\" + input_file;
            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Loads the draw history into drawdate, nums and xball and sets draws. It first makes sure
        /// the folders exist and replaces a missing or empty working file with the copy bundled
        /// next to the executable. After reading, every draw is range-checked; the first bad draw
        /// is written to numbersrangetest.txt, inputfilefound is cleared, and the method returns
        /// without writing numberstest.txt.
        /// </summary>
        public void readnums()
        {
            int i, j;
            bool rangepass;
            string line;
            string[] array = new string[COMBOS_LIMIT];
            char[] charSeparators = new char[] { ' ' };

            string inputfolder = inputFolder;
            // Bundled copy in the application folder, used as the source whenever the working file
            // has to be recreated.
            string path2 = Application.StartupPath + "\\" + input_file;

            // Reset on every load, so a later successful load clears an earlier failure.
            inputfilefound = true;
            if (!Directory.Exists(inputfolder))
            {
                Directory.CreateDirectory(inputfolder);
            }

            if (!Directory.Exists(outputFolderGame))
            {
                Directory.CreateDirectory(outputFolderGame);
            }

            inputfolder = inputfolder + "\\" + input_file;

            if (!File.Exists(inputfolder))
            {
                // copyFile clears inputfilefound when the bundled copy is missing too, which skips
                // all the parsing below.
                copyFile(path2, inputfolder);
            }
            else
            {
                FileInfo fileInfo = new FileInfo(inputfolder);
                // A zero-length working file is treated like a missing one and replaced. This is
                // also how update recovers from an empty download.
                if (fileInfo.Length == 0)
                {
                    MessageBox.Show("The Mega Millions input file in the working folder\r\n\r\n" +
                        "'Documents\\Lottery Analyzer Expert CS'is reading empty." +
                        "\r\n\r\nNow copying the initial input file from the application path.");
                    copyFile(path2, inputfolder);
                }
            }

            if (inputfilefound)
            {
                StreamReader infile = new StreamReader(inputfolder);

                // While reading, draws is the next free row; when the loop ends it is one past the
                // last draw, which the decrement after the loop corrects.
                draws = 1;
                StreamWriter outFile_test;
                while ((line = infile.ReadLine()) != null)
                {
                    // Splitting on single spaces leaves empty strings wherever spaces repeat; the
                    // loop below packs the non-empty tokens to the front. The tail of the array
                    // keeps stale tokens, so only indexes 0..k hold current values.
                    array = line.Split(charSeparators);

                    int k = -1;
                    for (i = 0; i < array.Length; i++)
                    {
                        if (array[i] != "")
                        {
                            k++;
                            array[k] = array[i];
                        }
                    }

                    // Skips blank lines, lines of spaces only, and the "Draw" header line that
                    // printnums writes.
                    if (line == "" || array[0] == "" || array[0] == "Draw")
                        continue;

                    // Token layout: 0 is the draw number (ignored, because rows are numbered by
                    // file order), 1 the date, 2..6 the five numbers, 7 the extra ball. For
                    // example, "12  DATE   5  14  22  40  61   9" gives date DATE, numbers 5 14 22
                    // 40 61 and extra ball 9.
                    drawdate[draws] = array[1];
                    j = 2;
                    for (i = 1; i <= 5; i++)
                    {
                        // A token that is not an integer throws FormatException, and a line with
                        // fewer than eight tokens throws IndexOutOfRangeException. Neither is
                        // caught here, so the exception leaves readnums.
                        nums[draws, i] = Convert.ToInt32(array[j]);
                        j++;
                    }

                    xball[draws] = Convert.ToInt32(array[7]);

                    draws++;
                }

                infile.Close();

                // After the decrement, draws is the number of loaded draws; a file holding only
                // header lines gives 0.
                draws--;
                path2 = outputFolderGame + "numbersrangetest.txt";
                // Overwrites the range-test file on every load; the file stays empty when all
                // draws pass.
                outFile_test = new StreamWriter(path2);
                for (i = 1; i <= draws; i++)
                {
                    rangepass = false;
                    line = drawdate[i];
                    string date = drawdate[i];
                    for (j = 1; j <= 5; j++)
                    {
                        // Any main number outside 1..NUMLIMIT marks the draw as bad. The line is
                        // still built in full, so the whole offending row gets written.
                        if ((nums[i, j] < 1) || (nums[i, j] > NUMLIMIT))
                        {
                            rangepass = true;
                        }

                        //Make the numbers line up

                        if (nums[i, j] < 10)
                        {
                            // Numbers below 10 get one extra leading space so columns line up.
                            line = line + " ";
                        }

                        line = line + "  " + nums[i, j].ToString();
                    }

                    if (xball[i] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  " + xball[i].ToString();

                    // The extra ball must be in 1..XLIMIT for every draw, and at most 15 for draws
                    // after LAST_CHANGE_DRAW_NUMBER. Ball 20 therefore passes on draw 1000 but
                    // fails on draw 1800.
                    if ((xball[i] < 1) || (xball[i] > XLIMIT))
                    {
                        rangepass = true;
                    }
                    else if (i > LAST_CHANGE_DRAW_NUMBER)
                    {
                        if(xball[i] > 15)
                        {
                            rangepass = true;
                        }
                    }

                    // Only the first bad draw is reported. The arrays keep every draw that was
                    // read, but inputfilefound is now false, so callers that check it stop.
                    if (rangepass)
                    {
                        outFile_test.WriteLine(line);
                        inputfilefound = false;

                        line = "Input file for Mega Millions has out of range numbers\r\nfor date " + date;
                        MessageBox.Show(line);
                        outFile_test.Close();
                        return;
                    }
                }
                outFile_test.Close();
            }

            // Reached when every draw passed, or when no file could be found; in the second case
            // draws keeps whatever value it had before.
            printnums();
        }

        /// <summary>
        /// Writes the loaded history back out as numberstest.txt in the same column layout that
        /// readnums parses, with a "Draw" header line that readnums skips.
        /// </summary>
        public void printnums()
        {
            string line;
            int i, j;
            string path = outputFolderGame + "numberstest.txt";
            StreamWriter outFile_test = new StreamWriter(path);

            //print the header
            line = "Draw   Date         1   2   3   4   5  MB";
            outFile_test.WriteLine(line + "\r\n");

            for (i = 1; i <= draws; i++)
            {
                // After the draw number, one space is added for each threshold (10, 100, 1000) it
                // is below: 5 gets three extra spaces, 42 two, 999 one and 1500 none. This keeps
                // the dates aligned for draw numbers up to four digits.
                line = i.ToString() + "  ";

                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                if (i < 1000)
                {
                    line = line + " ";
                }

                line = line + drawdate[i];

                for (j = 1; j <= 5; j++)
                {
                    // Numbers below 10 get one leading space so every number takes the same width.
                    if (nums[i, j] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  " + nums[i, j].ToString();
                }

                if (xball[i] < 10)
                {
                    line = line + " ";
                }

                line = line + "  " + xball[i].ToString();

                outFile_test.WriteLine(line);
            }

            outFile_test.Close();
        }

        /// <summary>
        /// Copies a text file line by line, creating or overwriting dest. If src is missing,
        /// inputfilefound is cleared and dest is left untouched. WriteLine ends every copied line
        /// with the platform newline.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            if (!File.Exists(src))
            {
                inputfilefound = false;
                MessageBox.Show("Input file for Mega Millions Not Found");
                return;
            }

            string s;
            StreamReader infile = new StreamReader(src);
            StreamWriter outFile = new StreamWriter(dest);
            while ((s = infile.ReadLine()) != null)
            {
                outFile.WriteLine(s);
            }

            infile.Close();
            outFile.Close();

        }

        /// <summary>
        /// Fetches remoteSite + inputFile into path\inputFile and reports the outcome in a message
        /// box. It returns false only on WebException; other exceptions, such as a failed file
        /// write, propagate to the caller.
        /// </summary>
        public bool downloadFile(string inputFile, string path)
        {
            string remote_file = remoteSite + inputFile;
            string inputfolder = path + "\\" + inputFile;

            WebClient webClient = new System.Net.WebClient();
            try
            {
                // The whole file is downloaded into memory before WriteAllBytes runs, so a failed
                // download leaves any existing local file untouched.
                File.WriteAllBytes(inputfolder, webClient.DownloadData(remote_file));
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
        /// Updates the input file either by downloading it again (then reloading with readnums) or
        /// by appending one manually entered draw. The manual branch needs a successfully loaded
        /// history, because the new line is numbered from draws.
        /// </summary>
        public void update()
        {
            string year;
            string month;
            string date;
            string num1;
            string num2;
            string num3;
            string num4;
            string num5;
            string num6;
            int i;
            bool entriescorrect;
            string path;

            Dialog7_mm_update d7 = new Dialog7_mm_update();

            // Same working file that readnums reads.
            path = inputFolder + "\\" + input_file;

            string date_title = "Select Yes to update the Mega Millions input file from the web.\r\n\r\n" +
                    "If so, give it a minute to complete.\r\n\r\n" +
                    "Select No to update manually.";

            if (MessageBox.Show(date_title, "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The download writes straight over the working input file. On failure the old
                // file and the loaded arrays stay as they were.
                if (!downloadFile(input_file, inputFolder))
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo.Length == 0)
                {
                    MessageBox.Show("Your file did not download correctly. It is showing empty.");
                    // readnums finds the zero-length file, tells the user and copies the bundled
                    // file back, so the history returns to its bundled state.
                    readnums();
                    return;
                }

                readnums();
                MessageBox.Show("Your file should be updated now.");
                return;
            }

            if (inputfilefound)
            {
                bool fileOpen = true;
                while (fileOpen)
                {
                    if (d7.ShowDialog() == DialogResult.OK)
                    {
                        entriescorrect = true;
                        // Each value is the text of the selected list-box item. Only emptiness is
                        // checked here; readnums range-checks the values on the next load.
                        month = d7.listBox2.Text;
                        date = d7.listBox4.Text;
                        year = d7.listBox6.Text;
                        num1 = d7.listBox13.Text;
                        num2 = d7.listBox14.Text;
                        num3 = d7.listBox15.Text;
                        num4 = d7.listBox16.Text;
                        num5 = d7.listBox17.Text;
                        num6 = d7.listBox18.Text;

                        if (month == "" || date == "" || year == "" || num1 == "" || num2 == "" || num3 == "" || num4 == "" || num5 == "" || num6 == "")
                        {
                            entriescorrect = false;
                            MessageBox.Show("You must select a month, day, year and numbers");

                        }
                        else
                        {
                            if (entriescorrect)
                            {
                                // Opened in append mode, so earlier draws in the file are
                                // untouched.
                                StreamWriter outfile = new StreamWriter(path, true);
                                // The in-memory arrays get the new draw too, so other analyses see
                                // it without a reload.
                                draws++;
                                nums[draws, 1] = Convert.ToInt32(num1);
                                nums[draws, 2] = Convert.ToInt32(num2);
                                nums[draws, 3] = Convert.ToInt32(num3);
                                nums[draws, 4] = Convert.ToInt32(num4);
                                nums[draws, 5] = Convert.ToInt32(num5);
                                xball[draws] = Convert.ToInt32(num6);
                                date_title = month + "/";
                                date_title = date_title + date + "/";
                                date_title = date_title + year;
                                // The date is stored as month/day/year, built from the three list
                                // boxes.
                                drawdate[draws] = date_title;
                                // The appended line follows the printnums layout (draw number,
                                // padding, date, numbers, extra ball), so readnums reads it back
                                // with the same token positions. For example, draw 1750 with 3, 7,
                                // 21, 44, 60 and ball 9 becomes "1750  DATE   3   7  21  44  60
                                // 9".
                                date = draws.ToString();
                                if (draws < 10)
                                {
                                    date = date + " ";
                                }
                                if (draws < 100)
                                {
                                    date = date + " ";
                                }
                                if (draws < 1000)
                                {
                                    date = date + " ";
                                }
                                date = date + "  " + drawdate[draws];
                                for (i = 1; i <= 5; i++)
                                {
                                    if (nums[draws, i] < 10)
                                    {
                                        date = date + " ";
                                    }
                                    date = date + "  " + nums[draws, i].ToString();
                                }
                                if (xball[draws] < 10)
                                {
                                    date = date + " ";
                                }
                                date = date + "  " + xball[draws].ToString();

                                outfile.WriteLine(date);

                                outfile.Close();

                                MessageBox.Show("Your Mega Millions input file should be updated now.");
                                // One successful entry ends the dialog loop.
                                fileOpen = false;

                            }
                            
                        }
                    }
                    else
                    {
                        d7.Close();
                        fileOpen = false;
                    }
                }
                return;
            }

            // Reached only when the last load failed, so manual entry is not offered.
            MessageBox.Show("The Mega Millions input file was not found or there is\r\n" +
                "some bad data in it.\r\n\r\nCheck MM_numbersrangetest.txt");
        }

        /// <summary>
        /// Finds every number set shared by two draws, then sorts by count or by numbers and writes
        /// the matching report file.
        /// </summary>
        public void matches()
        {
            string path = outputFolderGame + "matchestotals.txt";
            string path2 = outputFolderGame + "matchesnumbers.txt";
            MessageBox.Show("Give this a minute to complete.\r\nIt depends on the processing speed of your computer.");
            matches_find2();
            if (MessageBox.Show("Press YES to sort the results by totals.\r\n\r\nPress NO to sort the results by numbers.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                matches_sort_totals();
                matches_output(path);
            }
            else
            {
                matches_sort_nums();
                matches_output(path2);
            }
            MessageBox.Show("Finished");
        }

        /// <summary>
        /// Compares every pair of draws i &lt; j and records each set of shared numbers in the
        /// table for its size: 2, 3 or 4 shared numbers, 5 with different extra balls, or 5 plus
        /// the same extra ball (the "6" table). Each table row is a distinct set with a count. The
        /// row totals stay in the matches_N_draws fields for the sort and output methods.
        /// </summary>
        public void matches_find2()
        {
            int i, j, k, c;
            int sortindex;
            int[] matchtest = new int[5 + 1];

            // Clears the number, count and flag columns of every row; otherwise rows from an
            // earlier run would be found and counted again.
            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 2 + 2; j++)
                {
                    matches_2[i, j] = 0;
                }
            }

            for (i = 1; i <= MATCHES_3_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 3 + 2; j++)
                {
                    matches_3[i, j] = 0;
                }
            }

            for (i = 1; i <= MATCHES_4_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 4 + 2; j++)
                {
                    matches_4[i, j] = 0;
                }
            }

            for (i = 1; i <= MATCHES_5_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 5 + 2; j++)
                {
                    matches_5[i, j] = 0;
                }
            }

            for (i = 1; i <= MATCHES_6_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 6 + 2; j++)
                {
                    matches_6[i, j] = 0;
                }
            }

            // Row counts start from zero, so each table is rebuilt from scratch.
            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;

            // Each pair is visited once, (1,2), (1,3) ... (1,draws), (2,3) and so on, so the work
            // grows with the square of draws.
            for (i = 1; i <= draws; i++)
            {
                bool lastdraw = false;

                for (j = i + 1; j <= draws; j++)
                {
                    // lastdraw becomes true on the final pair of each outer draw i, that is, when
                    // j reaches the newest draw.
                    if (j == draws)
                    {
                        lastdraw = true;
                    }
                    for (k = 1; k <= 5; k++)
                    {
                        matchtest[k] = 0;
                    }

                    sortindex = 0;
                    c = 0;
                    // Counts equal pairs across the two draws. The five numbers of one draw are
                    // distinct, so this is the size of their intersection. matchtest collects the
                    // shared numbers in draw i's column order; draws (3,9,17,40,52) and
                    // (9,11,40,55,60) give sortindex 2 and matchtest 9, 40.
                    for (int ii = 1; ii <= 5; ii++)
                    {
                        for (int jj = 1; jj <= 5; jj++)
                        {
                            if (nums[i, ii] == nums[j, jj])
                            {
                                c++;
                                sortindex++;
                                matchtest[c] = nums[i, ii];
                            }
                        }
                    }
                    // Only 2 to 5 shared numbers are recorded; 0 or 1 leave the tables unchanged.
                    if (sortindex == 2)
                    {
                        matches_2_draws = matches_find2_matches_count(sortindex, 0, xball[j], matchtest, matches_2_draws, matches_2, 2, 2 + 1, 2 + 2);
                    }
                    else if (sortindex == 3)
                    {
                        matches_3_draws = matches_find2_matches_count(sortindex, 0, xball[j], matchtest, matches_3_draws, matches_3, 3, 3 + 1, 3 + 2);
                    }
                    else if (sortindex == 4)
                    {
                        matches_4_draws = matches_find2_matches_count(sortindex, 0, xball[j], matchtest, matches_4_draws, matches_4, 4, 4 + 1, 4 + 2);
                    }
                    else if ((sortindex == 5) && (xball[i] != xball[j]))
                    {
                        matches_5_draws = matches_find2_matches_count(sortindex, 0, xball[j], matchtest, matches_5_draws, matches_5, 5, 5 + 1, 5 + 2);
                    }
                    else if ((sortindex == 5) && (xball[i] == xball[j]))
                    {
                        sortindex = 6;
                        matches_6_draws = matches_find2_matches_count(sortindex, 1, xball[j], matchtest, matches_6_draws, matches_6, 5, 5 + 2, 5 + 3);
                    }

                    // After the last pair of outer draw i, every row that exists so far gets its
                    // flag set. matches_find2_matches_count increments only unflagged rows, so a
                    // set's count grows only while the outer draw that first produced it is being
                    // compared. Later pairs that share the same set find the row but leave it
                    // unchanged.
                    if (lastdraw)
                    {
                        for (k = 1; k <= matches_2_draws; k++)
                        {
                            matches_2[k, 2 + 2] = 1;
                        }
                        for (k = 1; k <= matches_3_draws; k++)
                        {
                            matches_3[k, 3 + 2] = 1;
                        }
                        for (k = 1; k <= matches_4_draws; k++)
                        {
                            matches_4[k, 4 + 2] = 1;
                        }
                        for (k = 1; k <= matches_5_draws; k++)
                        {
                            matches_5[k, 5 + 2] = 1;
                        }
                        for (k = 1; k <= matches_6_draws; k++)
                        {
                            matches_6[k, 5 + 3] = 1;
                        }
                    }
                }
            }
            // Shows how many distinct sets each table holds, not how many pairs matched.
            System.Windows.Forms.MessageBox.Show("Matches 2 = " + matches_2_draws.ToString() + "\r\n\r\n" +
                                                "Matches 3 = " + matches_3_draws.ToString() + "\r\n\r\n" +
                                                "Matches 4 = " + matches_4_draws.ToString() + "\r\n\r\n" +
                                                "Matches 5 = " + matches_5_draws.ToString() + "\r\n\r\n" +
                                                "Matches 6 = " + matches_6_draws.ToString());

        }

        /// <summary>
        /// Looks up a shared set in one matches table and either increments that row's count or
        /// appends a new row with count 1. columns is the number of stored numbers, totals the
        /// count column and already_totaled the flag column. For the 6 table set_xball is 1 and the
        /// extra ball sits in column columns + 1. Returns the new row count.
        /// </summary>
        public int matches_find2_matches_count(int matches_count, int set_xball, int xball_j, int[] matches, int matches_draws, int[,] matches_array, int columns, int totals, int already_totaled)
        {
            int sortindex;
            int i, j, recordedrow;

            recordedrow = 1;
            sortindex = 0;
            // Rows are compared as sets: every stored number is checked against every new one, so
            // (9,40) matches a row holding (40,9). The first row whose equal-count reaches
            // matches_count is taken.
            for (j = 1; j <= matches_draws; j++)
            {
                sortindex = 0;
                for (i = 1; i <= columns; i++)
                {
                    for (int k = 1; k <= columns; k++)
                    {
                        if (matches_array[j, i] == matches[k])
                        {
                            sortindex++;
                        }
                    }
                }
                
                //add the xball for 5 / xball matching
                if ((set_xball == 1) && (xball_j == matches_array[j, columns + 1]) && (sortindex == 5))
                {
                    sortindex++;
                }

                if (sortindex == matches_count)
                {   //The resulting draw and sort by counts
                    recordedrow = j;
                    break;
                }
            }

            // When no row matched, sortindex holds the last row's score, which cannot equal
            // matches_count, so the append branch runs. With an empty table the loop never runs
            // and sortindex 0 also leads to an append.
            if (sortindex == matches_count)
            {
                // A flagged row is found but not counted again.
                if (matches_array[recordedrow, already_totaled] == 0)
                {
                    matches_array[recordedrow, totals]++;
                }
            }
            else
            {
                // The new row goes one past the current count; the caller stores the returned
                // count back into its matches_N_draws field.
                matches_draws++;
                for (i = 1; i <= columns; i++)
                {
                    matches_array[matches_draws, i] = matches[i];
                }
                if (set_xball == 1)
                {
                    matches_array[matches_draws, columns + 1] = xball_j;
                }
                // matches_find2 cleared the count column, so a new row starts at 1.
                matches_array[matches_draws, totals]++;
            }

            return matches_draws;
        }

        /// <summary>
        /// Sorts each table by count, highest first, then orders rows with equal counts by their
        /// numbers. matches_6 passes 6 columns, so its extra ball is part of that ordering.
        /// </summary>
        public void matches_sort_totals()
        {
            matches_sort_totals_matches(matches_2_draws, matches_2, 2 + 1);
            matches_sort_totals_matches(matches_3_draws, matches_3, 3 + 1);
            matches_sort_totals_matches(matches_4_draws, matches_4, 4 + 1);
            matches_sort_totals_matches(matches_5_draws, matches_5, 5 + 1);
            matches_sort_totals_matches(matches_6_draws, matches_6, 5 + 2);

            matches_sort_totals_columns(matches_2_draws, matches_2, 2, 2 + 1);
            matches_sort_totals_columns(matches_3_draws, matches_3, 3, 3 + 1);
            matches_sort_totals_columns(matches_4_draws, matches_4, 4, 4 + 1);
            matches_sort_totals_columns(matches_5_draws, matches_5, 5, 5 + 1);
            matches_sort_totals_columns(matches_6_draws, matches_6, 6, 5 + 2);
        }

        /// <summary>
        /// Exchange sort, descending on the count column. Each swap moves columns 1..totals, which
        /// covers the numbers, the extra ball for the 6 table, and the count. The flag column
        /// beyond totals is not moved; only matches_find2_matches_count reads it.
        /// </summary>
        public void matches_sort_totals_matches(int matches_draws, int[,] matches_array, int totals)
        {
            int[] arow = new int[7 + 1];
            for (int i = 1; i <= matches_draws; i++)
            {
                for (int j = i + 1; j <= matches_draws; j++)
                {
                    if (matches_array[i, totals] < matches_array[j, totals])
                    {
                        for (int k = 1; k <= totals; k++)
                        {
                            arow[k] = matches_array[i, k];
                            matches_array[i, k] = matches_array[j, k];
                            matches_array[j, k] = arow[k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each column in turn, swaps two rows whose values in that column are out of ascending
        /// order, but only if they agree on every earlier column and have the same count. With
        /// equal counts, rows (17,40) and (9,52) swap on column 1; rows (9,52) and (9,40) agree on
        /// column 1 and swap on column 2.
        /// </summary>
        public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int[] arow = new int[7 + 1];
            for (int i_c = 1; i_c <= columns; i_c++)
            {
                for (int i = 1; i <= matches_draws; i++)
                {
                    for (int j = i + 1; j <= matches_draws; j++)
                    {
                        int sortmatch = 2;
                        bool sortbegins = true;
                        while (sortmatch <= i_c)
                        {
                            if (matches_array[i, sortmatch - 1] != matches_array[j, sortmatch - 1])
                            {
                                sortbegins = false;
                            }
                            sortmatch++;
                        }

                        int matches_totali = matches_array[i, totals];
                        int matches_totalj = matches_array[j, totals];
                        if (matches_totali != matches_totalj)
                        {
                            sortbegins = false;
                        }

                        if (sortbegins && matches_array[i, i_c] > matches_array[j, i_c])
                        {
                            for (int k = 1; k <= totals; k++)
                            {
                                arow[k] = matches_array[i, k];
                                matches_array[i, k] = matches_array[j, k];
                                matches_array[j, k] = arow[k];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same column-by-column ordering, but without the equal-count condition, so rows end up
        /// ordered by their numbers alone.
        /// </summary>
        public void matches_sort_nums()
        {
            matches_sort_nums_columns(matches_2_draws, matches_2, 2, 2 + 1);
            matches_sort_nums_columns(matches_3_draws, matches_3, 3, 3 + 1);
            matches_sort_nums_columns(matches_4_draws, matches_4, 4, 4 + 1);
            matches_sort_nums_columns(matches_5_draws, matches_5, 5, 5 + 1);
            matches_sort_nums_columns(matches_6_draws, matches_6, 6, 5 + 2);
        }

        public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int[] arow = new int[7 + 1];
            for (int i_c = 1; i_c <= columns; i_c++)
            {
                for (int i = 1; i <= matches_draws; i++)
                {
                    for (int j = i + 1; j <= matches_draws; j++)
                    {
                        int sortmatch = 2;
                        bool sortbegins = true;
                        while (sortmatch <= i_c)
                        {
                            if (matches_array[i, sortmatch - 1] != matches_array[j, sortmatch - 1])
                            {
                                sortbegins = false;
                            }
                            sortmatch++;
                        }

                        if (sortbegins && matches_array[i, i_c] > matches_array[j, i_c])
                        {
                            for (int k = 1; k <= totals; k++)
                            {
                                arow[k] = matches_array[i, k];
                                matches_array[i, k] = matches_array[j, k];
                                matches_array[j, k] = arow[k];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the five tables side by side, one rank per line. Each line holds row i of every
        /// table that still has a row i; writing stops after the line whose rank reaches the
        /// largest table size. The file is then opened in Notepad.
        /// </summary>
        public void matches_output(string path)
        {
            string line;
            int i, j;

            StreamWriter outFile;

            outFile = new StreamWriter(path);
            line = "This is the result of finding the combinations of numbers that have won.\r\n";
            line += "The winning numbers were analyzed to find how many only 2 numbers, 3 numbers,\r\n" +
                "4 numbers, 5 numbers and 6 numbers have occurred on different drawings.\r\n";
            line += "The more matches that are found decreases the odds of those numbers showing up again,\r\n" +
                "especially for 4, 5 and 6 number matches.\r\n\r\n";
            outFile.WriteLine(line);
            line = "          2                    3                        4                            5                              6";
            outFile.WriteLine(line);
            line = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals\r\n\r\n";
            outFile.WriteLine(line);

            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                // After the rank, one space is added for each of 10, 100 and 1000 it is below,
                // then three more.
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                if (i < 1000)
                {
                    line = line + " ";
                }

                line = line + "   ";

                // The fixed runs of spaces after the 2 and 5 tables keep later columns in place
                // once those tables run out; the 3, 4 and 6 tables write nothing when exhausted.
                if (i <= matches_2_draws)
                {
                    for (j = 1; j <= 2; j++)
                    {
                        if (matches_2[i, j] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + matches_2[i, j].ToString();
                        line = line + "  ";
                    }


                    line = line + "   ";

                    // The count column sits right after the numbers: index N + 1 for N shared
                    // numbers.
                    line = line + matches_2[i, 2 + 1].ToString();
                    if (matches_2[i, 2 + 1] < 10)
                    {
                        line = line + " ";
                    }

                    if (matches_2[i, 2 + 1] < 100)
                    {
                        line = line + " ";
                    }

                    line = line + "     ";
                }
                else
                {
                    line = line + "                   ";
                }

                if (i <= matches_3_draws)
                {
                    for (j = 1; j <= 3; j++)
                    {
                        if (matches_3[i, j] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + matches_3[i, j].ToString();
                        line = line + "  ";
                    }

                    line = line + "   ";

                    line = line + matches_3[i, 3 + 1].ToString();
                    if (matches_3[i, 3 + 1] < 10)
                    {
                        line = line + " ";
                    }

                    if (matches_3[i, 3 + 1] < 100)
                    {
                        line = line + " ";
                    }

                    line = line + "     ";
                }


                if (i <= matches_4_draws)
                {
                    for (j = 1; j <= 4; j++)
                    {
                        if (matches_4[i, j] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + matches_4[i, j].ToString();
                        line = line + "  ";
                    }

                    line = line + "   ";

                    line = line + matches_4[i, 4 + 1].ToString();
                    if (matches_4[i, 4 + 1] < 10)
                    {
                        line = line + " ";
                    }

                    if (matches_4[i, 4 + 1] < 100)
                    {
                        line = line + " ";
                    }

                    line = line + "     ";
                }

                if (i <= matches_5_draws)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        if (matches_5[i, j] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + matches_5[i, j].ToString();
                        line = line + "  ";
                    }

                    line = line + "   ";

                    line = line + matches_5[i, 5 + 1].ToString();
                    if (matches_5[i, 5 + 1] < 10)
                    {
                        line = line + " ";
                    }

                    if (matches_5[i, 5 + 1] < 100)
                    {
                        line = line + " ";
                    }

                    line = line + "     ";
                }
                else
                {
                    line = line + "                               ";
                }

                if (i <= matches_6_draws)
                {
                    for (j = 1; j <= 6; j++)
                    {
                        if (matches_6[i, j] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + matches_6[i, j].ToString();
                        line = line + "  ";
                    }

                    line = line + "   ";

                    // For the 6 table the count is column 7, because column 6 holds the extra
                    // ball, which the loop above prints as a sixth value.
                    line = line + matches_6[i, 5 + 2].ToString();
                    if (matches_6[i, 5 + 2] < 10)
                    {
                        line = line + " ";
                    }

                    if (matches_6[i, 5 + 2] < 100)
                    {
                        line = line + " ";
                    }

                    line = line + "     ";
                }
                
                outFile.WriteLine(line);
                // The line for the largest table is written, then the loop stops. With every table
                // empty, one line holding only the rank and padding is written.
                if ((i >= matches_2_draws) && (i >= matches_3_draws) && (i >= matches_4_draws) && (i >= matches_5_draws) && (i >= matches_6_draws))
                {
                    break;
                }
            }
            outFile.Close();

            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Builds best_combos from the 20 numbers that analysisnums ranked highest by how often
        /// they were among the 20 least drawn, taking every choice of 5 of those 20 positions:
        /// C(20,5) = 15,504 combinations.
        /// </summary>
        public void combos_find()
        {
            int i, j;
            int index1_i, index2_i, index3_i, index4_i, index5_i;
            int i1, i2, i3, i4, i5;

            // analysisnums leaves bestpicksnums20 sorted by its count column, highest first,
            // because bestpicks_output sorts the array it is given; row 1 is the number most often
            // among the 20 least drawn.
            analysisnums();

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            i = 0;
            combos_total = 0;
            // The five offsets each run 0..15 and build strictly increasing positions i1 < i2 <
            // ... < i5. The bounds test keeps only those ending at 20 or below, so each choice of
            // 5 positions appears exactly once; all offsets 0 give positions 1, 2, 3, 4, 5.
            for (index1_i = 0; index1_i <= 20-5; index1_i++)
            {
                for (index2_i = 0; index2_i <= 20-5; index2_i++)
                {
                    for (index3_i = 0; index3_i <= 20-5; index3_i++)
                    {
                        for (index4_i = 0; index4_i <= 20-5; index4_i++)
                        {
                            for (index5_i = 0; index5_i <= 20-5; index5_i++)
                            {
                                i1 = 1 + index1_i;
                                i2 = (i1 + 1) + index2_i;
                                i3 = (i2 + 1) + index3_i;
                                i4 = (i3 + 1) + index4_i;
                                i5 = (i4 + 1) + index5_i;

                                //number length is set to 20 ... this can be increased
                                if (i <= BEST_COMBOS_LIMIT)
                                {
                                    if ((i1 <= (20 - 4)) && (i2 <= (20 - 3)) && (i3 <= (20 - 2)) && (i4 <= (20 - 1)) && (i5 <= 20))
                                    {
                                        i++;
                                        combos_total++;
                                        best_combos[i, 1] = bestpicksnums20[i1, 1];
                                        best_combos[i, 2] = bestpicksnums20[i2, 1];
                                        best_combos[i, 3] = bestpicksnums20[i3, 1];
                                        best_combos[i, 4] = bestpicksnums20[i4, 1];
                                        best_combos[i, 5] = bestpicksnums20[i5, 1];
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" +
                                        "Plese wait while the program trims those numbers to where no more than your entered number match for all combination.");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" +
                "Plese wait while the program trims those numbers to where no more than your entered number match for all combination.");
        }

        /// <summary>
        /// Entry point for the exhaustive method. It can show the prepared files instead. Otherwise
        /// it asks for match and limit values, and generates all block files on first use or loads
        /// their index. It then trims the blocks into all_combos_nums, matches the kept rows
        /// against the history, and writes and opens a results file under appPathAll.
        /// </summary>
        public void combos_all_mod()
        {
            do_combos_6 = true;
            MessageBox.Show("This method generates the total possible combinations for the 5 pick numbers 1-75.\r\n\r\n" +
                "Then those combinations are trimmed so that no more than 1-2 numbers above 56 is in each set of numbers. " +
                "That is because the low occurrence of those numbers above 56 in the drawn numbers distorts the sort by matches. " +
                "That way the results of this method more reflect an even distribution of numbers sorted by matches.\r\n\r\n" +
                "Then those combinations are trimmed so that no more than 1-3 numbers match between each set of numbers. " +
                "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\nThe speed of this operation can depends on your computer.");

            if (MessageBox.Show("The results of the different combinations of matches\r\nand limits have already been calculated and stored\r\n" +
                "with the application.\r\n\r\nSelect Yes to see these.\r\n\r\nSelect NO to run the operations again.", "Choose operation", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                combos_all();
                return;
            }

            combos_all_input();
            if (combos_all_OK)
            {
                MessageBox.Show("Your results file will open when the command prompt has finished operations." + "\r\n\r\n" +
                    "It will be located in the 'Documents\\Lottery Numbers All' folder.");

                string path;
                // Hyphens and a dot replace slashes and the colon so the timestamp is valid in a
                // file name.
                string date = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");
                string path_file = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString() + "_Limit_" + combos_all_limit_input.ToString() + "_" + date + "_.txt";

                path = appPathAll + path_file;
                // The index file written at the end of generation marks the blocks as present;
                // deleting it forces a full regeneration.
                if (!File.Exists(appPathAll + "\\numbers\\combosall_files_mm.txt"))
                {
                    MessageBox.Show("The numbers must be generated because either this is the first time this option was chosen, or some of the files were deleted.");
                    // Blocks until all block files and the index exist; generation walks roughly
                    // 1.8 billion offset tuples.
                    InitializeBackgroundWorker();
                }
                else
                {
                    MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");
                    // Reads back the block names and the total count recorded by an earlier
                    // generation.
                    combos_files_read("combosall_files_mm.txt");
                }

                MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found.\r\n\r\n" +
                        "The main application will be unresponsive while control goes to the command prompt window.\r\n\r\n" +
                        "The output can now be seen in the command prompt window.\r\n\r\n" +
                        "There will be 87 'Sort By Match' iterations in the command prompt window.\r\n\r\n" +
                        "Quit the operation by \"X\"ing out of the command prompt window");
                combos_condition_output = combos_all_matches_input;
                int limit = NUMS_FILTER;
                int count = combos_all_limit_input;
                if (combos_condition_output != -1)
                {
                    Dialog13_progress_trim_info d1 = new Dialog13_progress_trim_info();
                    d1.Show();
                    Application.DoEvents();
                    // This is the part that does things concurrently
                    Task.Factory.StartNew(() => {
                        // Arguments: the chosen match value, NUMS_FILTER as the number limit, and
                        // the user's count of 1..2.
                        combos_trim3(combos_condition_output, limit, count);
                    }).Wait();
                    // Must run after trimming, because it matches only the rows left in
                    // all_combos_nums (1..all_combos_total).
                    combos_matches2();

                    d1.Close();

                    // Rows are written in their order after matching, with columns 6 and 7 as the
                    // match figures.
                    combos_output_all_nums2(path);
                    MessageBox.Show("Finished.\r\n\r\n" +
                        "Your result file will now open.\r\n\r\nIt is located in the 'Documents\\Lottery Numbers All' folder.");
                    Process.Start("Notepad.exe", path);
                }
            }
        }

        /// <summary>
        /// Reloads a saved results file into best_combos and recomputes each row's match columns
        /// against the current history on a Task. The user then picks where to save the result.
        /// </summary>
        public void combos_sort_by_matches(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");
                Application.EnableVisualStyles();
                Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
                d1.Show();
                Application.DoEvents();
                // The Task does the matching off the UI thread; the loop keeps the window
                // responsive by refreshing the bar and pumping messages every TASK_SLEEP ms until
                // it completes.
                var t = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!t.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();

                combos_output_mod();
            }
        }

        /// <summary>
        /// Same flow as combos_sort_by_matches, but rows are only reordered and the match columns
        /// read from the file are kept.
        /// </summary>
        public void combos_sort_by_numbers(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while the numbers are sorted ...");
                Application.EnableVisualStyles();
                Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
                d1.Show();
                Application.DoEvents();
                var t = Task.Factory.StartNew(() =>
                {
                    combos_sort();
                });
                while (!t.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();

                combos_output_mod();
            }
        }



        /// <summary>
        /// Reads a results file into best_combos and sets combos_total, keeping the leading header
        /// lines in combos_headers. With an empty path2 the user picks the file. Returns false only
        /// when that picker is cancelled. The local inputfilefound hides the field, so the class
        /// field is not changed.
        /// </summary>
        public bool combos_readnums_mod(string path2)
        {
            int i, j;
            bool inputfilefound;
            string line;
            string[] array = new string[80];
            char[] charSeparators = new char[] { ' ' };

            OpenFileDialog dlg = new OpenFileDialog();
            string fileName = "";
            string file_path = "";
            if (path2 == "")
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    fileName = Path.GetFileName(dlg.FileName);
                    file_path = Path.GetDirectoryName(dlg.FileName);

                    file_path = file_path + "\\" + fileName;

                    inputfilefound = true;
                }
                else
                {
                    inputfilefound = false;
                }
            }
            else
            {
                file_path = path2;
                inputfilefound = true;
            }
            if (inputfilefound)
            {
                StreamReader infile = new StreamReader(file_path);

                combos_total = 0;
                int lines = 0;
                combos_headers = "";
                while ((line = infile.ReadLine()) != null)
                {
                    lines++;
                    // Same token packing as readnums: after the loop only indexes 0..k hold
                    // current tokens.
                    array = line.Split(charSeparators);

                    int k = -1;
                    for (i = 0; i < array.Length; i++)
                    {
                        if (array[i] != "")
                        {
                            k++;
                            array[k] = array[i];
                        }
                    }

                    // A line whose first token is not an integer, an empty line included, counts
                    // as text. Only such lines among the first COMBOS_LIMIT lines are kept as
                    // header; later ones are dropped.
                    try
                    {
                        Convert.ToInt32(array[0]);
                    }
                    catch (Exception e)
                    {
                        if (lines <= COMBOS_LIMIT)
                        {
                            combos_headers = combos_headers + line + "\r\n";
                        }
                        continue;
                    }

                    // More data lines than BEST_COMBOS_LIMIT would index past best_combos.
                    combos_total++;
                    // Token layout of a data line as combos_output_mod writes it: 0 rank, 1..5
                    // numbers, 6 "Matches", 7 match level, 8 "numbers", 9 times, 10..12 "numbers
                    // of times". The second loop steps j from 6 to 12 and stores j = 7 (i = 2) in
                    // column 6 and j = 9 (i = 4) in column 7.
                    j = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(array[j]);
                        j++;
                    }
                    line = "";
                    for (i = 1; i <= 7; i++)
                    {
                        if (i == 2)
                        {
                            best_combos[combos_total, 6] = Convert.ToInt32(array[j]);
                        }
                        if (i == 4)
                        {
                            best_combos[combos_total, 7] = Convert.ToInt32(array[j]);
                        }
                        line = line + array[j] + " ";
                        j++;
                    }
                }

                infile.Close();
            }
            return inputfilefound;
        }

        /// <summary>
        /// Saves best_combos with the stored header to a file the user names, offers combos_check
        /// against entered numbers, then opens the file. Cancelling the save dialog writes nothing.
        /// </summary>
        public void combos_output_mod()
        {
            int i, j;
            string line = "Make sure you save the results in a '.txt' file that begins\r\nwith 'MM' to view the file later with this option";
            MessageBox.Show(line);
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Text Files | *.txt";
            save.DefaultExt = "txt";
            if (save.ShowDialog() == DialogResult.OK)
            {
                // Writes through the stream from save.OpenFile, which creates or truncates the
                // chosen file.
                StreamWriter outFile = new StreamWriter(save.OpenFile());
                string path = save.FileName;
                line = combos_headers;
                outFile.WriteLine(line);

                for (i = 1; i <= combos_total; i++)
                {
                    // The rank gets one space for each of 10, 100, 1000, 10,000 and 100,000 it is
                    // below, then five more, so ranks up to six digits line up.
                    line = i.ToString();
                    if (i < 10)
                    {
                        line = line + " ";
                    }
                    if (i < 100)
                    {
                        line = line + " ";
                    }
                    if (i < 1000)
                    {
                        line = line + " ";
                    }
                    if (i < 10000)
                    {
                        line = line + " ";
                    }
                    if (i < 100000)
                    {
                        line = line + " ";
                    }
                    line = line + "     ";

                    for (j = 1; j <= 5; j++)
                    {
                        if (best_combos[i, j] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + "  ";
                        line = line + best_combos[i, j].ToString();
                    }

                    // Columns 6 and 7 are written as "Matches <level> numbers <times> numbers of
                    // times", the exact token order combos_readnums_mod expects when the file is
                    // read back.
                    line = line + "    Matches " + best_combos[i, 2 + 4] + " numbers " + best_combos[i, 2 + 5] + " numbers of times";
                    outFile.WriteLine(line);
                }
                outFile.Close();

                line = "Press YES to check the current winning numbers\r\nagainst the results of this operation.\r\n\r\nPress NO to just view the file.";
                if (MessageBox.Show(line, "Check results against current winning numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }

                Process.Start("Notepad.exe", path);
            }
        }

        /// <summary>
        /// Reloads the fixed non-modular combination file from appPathAll, recomputes its matches
        /// and rewrites it with combos_output. With no do_combos flag set, combos_output writes a
        /// file of the same name under appPath.
        /// </summary>
        public void combos_all_fix_non_mod()
        {
            combos_readnums();
            combos_matches();
            combos_output();
        }

        public void combos_readnums()
        {
            int i, j;
            string line;
            string[] array = new string[COMBOS_LIMIT];
            char[] charSeparators = new char[] { ' ' };

            inputfilefound = true;

            StreamReader infile = new StreamReader(appPathAll + "\\MM_combos_output_all_nums_non_modular2_1.txt");

            combos_total = 0;
            int lines = 0;
            while ((line = infile.ReadLine()) != null)
            {
                lines++;
                if (lines >= 5)
                {
                    if ((line != "") || (lines >= 6))
                    {
                        if ((line == "") && (lines > 6))
                        {
                            break;
                        }
                        array = line.Split(charSeparators);

                        int k = -1;
                        for (i = 0; i < array.Length; i++)
                        {
                            if (array[i] != "")
                            {
                                k++;
                                array[k] = array[i];
                            }
                        }

                        combos_total++;
                        j = 1;
                        for (i = 1; i <= 5; i++)
                        {
                            best_combos[combos_total, i] = Convert.ToInt32(array[j]);
                            j++;
                        }
                        line = "";
                        for (i = 1; i <= 7; i++)
                        {
                            line = line + array[j] + " ";
                            j++;
                        }
                    }
                }
            }

            infile.Close();
        }


        /// <summary>
        /// Shows the dialog until both values are valid (matches 1..3, limit 1..2) or the user
        /// cancels, which sets combos_all_OK false. Out-of-range or unparsable entries show a
        /// message and reopen the dialog.
        /// </summary>
        public void combos_all_input()
        {
            string match;
            string limit;
            bool fileOpen;

            Dialog2 d2 = new Dialog2();

            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;
            fileOpen = true;
            while (fileOpen)
            {
                // Reset on each pass, so only a cancel on the final showing leaves it false.
                combos_all_OK = true;
                if (d2.ShowDialog() == DialogResult.OK)
                {
                    match = d2.Matches.Text;
                    limit = d2.Limit.Text;

                    if (match == "" || limit == "")
                    {
                        MessageBox.Show("You must enter numbers in the first 2 boxes.");
                    }
                    else
                    {
                        try
                        {
                            combos_all_matches_input = int.Parse(match);
                            combos_all_limit_input = int.Parse(limit);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Please enter valid numbers.");
                            continue;
                        }

                        // The values were already parsed above; parsing them again gives the same
                        // numbers.
                        combos_all_matches_input = Convert.ToInt32(match);
                        combos_all_limit_input = Convert.ToInt32(limit);

                        if (combos_all_matches_input < 1 || combos_all_matches_input > 3)
                        {
                            MessageBox.Show("Please enter a number between 1 and 3 in the first box.");
                        }

                        else if (combos_all_limit_input < 1 || combos_all_limit_input > 2)
                        {
                            MessageBox.Show("Please enter a number between 1 and 2 in the second box.");
                        }
                        else
                        {
                            fileOpen = false;
                            d2.Close();
                        }
                    }
                }
                else
                {
                    combos_all_OK = false;
                    break;
                }
            }
            d2.Close();
        }

        /// <summary>
        /// Generates every increasing combination of 5 numbers from 1..NUMLIMIT (17,259,390 of
        /// them) in blocks of ALL_COMBOS_SIZE. Each block is written to its own file under
        /// appPathAll\numbers unless that file already exists, with one progress report per block.
        /// At the end the index file is written with the total and the block file names.
        /// </summary>
        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i, j, i1, i2, i3, i4, i5, index1_i, index2_i, index3_i, index4_i, index5_i;
            string path;
            string file_prefix = files_prefix + "combosall_nums_";

            // Clearing all_combos and all_combos_nums (350,001 by 8 ints) costs time but leaves no
            // rows from an earlier run.
            for (i = 1; i <= ALL_COMBOS_SIZE; i++)
            {   //Initialize
                for (j = 1; j <= 5; j++)
                {
                    all_combos[i, j] = 0;
                }
            }
            for (i = 1; i <= ALL_COMBOS_LIMIT_NUMS; i++)
            {   //Initialize
                for (j = 1; j <= 7; j++)
                {
                    all_combos_nums[i, j] = 0;
                }
            }
            i = 0;
            int first = 1;
            string file_name;
            int filecount = 0;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            // Row numbering in the block files starts at 1; combos_output_all_nums advances it
            // after each block.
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

            // Five nested offsets each run 0..70 and build strictly increasing numbers; the bounds
            // test keeps tuples that end at 75 or below. Each combination therefore appears once,
            // in ascending order: offsets 0,0,0,0,0 give 1 2 3 4 5 and 70,0,0,0,0 give 71 72 73 74
            // 75. The loops make about 71^5, roughly 1.8 billion, passes, most of them rejected by
            // the test.
            for (index1_i = 0; index1_i <= NUMLIMIT - 5; index1_i++)
            {
                for (index2_i = 0; index2_i <= NUMLIMIT - 5; index2_i++)
                {
                    for (index3_i = 0; index3_i <= NUMLIMIT - 5; index3_i++)
                    {
                        for (index4_i = 0; index4_i <= NUMLIMIT - 5; index4_i++)
                        {
                            for (index5_i = 0; index5_i <= NUMLIMIT - 5; index5_i++)
                            {
                                i1 = first + index1_i;
                                i2 = (i1 + 1) + index2_i;
                                i3 = (i2 + 1) + index3_i;
                                i4 = (i3 + 1) + index4_i;
                                i5 = (i4 + 1) + index5_i;

                                // A block is full once i reaches ALL_COMBOS_SIZE; the next pass
                                // takes the else branch instead of storing.
                                if (i < ALL_COMBOS_SIZE)
                                {
                                    if ((i1 <= (NUMLIMIT - 4)) && (i2 <= (NUMLIMIT - 3)) && (i3 <= (NUMLIMIT - 2)) && (i4 <= (NUMLIMIT - 1)) && (i5 <= NUMLIMIT))
                                    {
                                        i++;
                                        combos_total++;
                                        all_combos[i, 1] = i1;
                                        all_combos[i, 2] = i2;
                                        all_combos[i, 3] = i3;
                                        all_combos[i, 4] = i4;
                                        all_combos[i, 5] = i5;
                                    }
                                }
                                else
                                {
                                    // the current combination still has to be stored in the next block
                                    index5_i--;
                                    // Row 1 of the emptied block receives the combination retried
                                    // after the flush.
                                    i = 0;
                                    filecount++;
                                    // Block files are numbered from 1, one per flush.
                                    file_name = file_prefix + filecount.ToString() + ".txt";
                                    path = appPathAll + "\\numbers" + file_name;
                                    all_combos_total += combos_total;
                                    // An existing block file is kept as it is. Writing a file is
                                    // also what advances all_nums_count, so a skipped write leaves
                                    // the numbering unchanged.
                                    if (!File.Exists(path))
                                    {
                                        combos_output_all_nums(path);
                                    }
                                    Application.DoEvents();
                                    // One report per block, 87 in total, matching the progress bar
                                    // maximum.
                                    worker.ReportProgress(progress++);
                                    // combos_files_total starts at 1 and is incremented after each
                                    // stored name, so after the 86 full blocks it is 87, the slot
                                    // the last name takes below.
                                    combos_files[combos_files_total] = file_name;
                                    combos_files_total++;
                                    combos_total = 0;
                                }
                            }
                        }
                    }
                }
            }

            // The final partial block (59,390 rows for 75 numbers) is written after the loops end.
            filecount++;
            file_name = file_prefix + filecount.ToString() + ".txt";
            path = appPathAll + "\\numbers\\" + file_name;
            all_combos_total += combos_total;
            if (!File.Exists(path))
            {
                combos_output_all_nums(path);
            }
            Application.DoEvents();
            worker.ReportProgress(progress++);
            combos_files[combos_files_total] = file_name;
            // The last name is stored without incrementing combos_files_total, so the counter
            // equals the number of files that combos_files_print lists.
            combos_files_print("combosall_files_mm.txt", all_combos_total);
        }

        /// <summary>
        /// Index file format: the first line is the total combination count, followed by one block
        /// file name per line for entries 1..combos_files_total.
        /// </summary>
        private void combos_files_print(string filename, int total)
        {
            StreamWriter outFile = new StreamWriter(appPathAll + "\\numbers\\" + filename);
            outFile.WriteLine(total.ToString());
            for (int i = 1; i <= combos_files_total; i++)
            {
                outFile.WriteLine(combos_files[i]);
            }
            outFile.Close();
        }

        /// <summary>
        /// Reads the index file written by combos_files_print: the first line sets
        /// all_combos_total, and each following non-empty line gives one block name. The counter
        /// starts at 1 and is decremented after the loop, so it ends equal to the number of names,
        /// e.g. 87.
        /// </summary>
        private void combos_files_read(string filename)
        {
            string line;
            StreamReader infile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            line = infile.ReadLine();
            all_combos_total = Convert.ToInt32(line);
            combos_files_total = 1;
            while ((line = infile.ReadLine()) != null && line != "")
            {
                combos_files[combos_files_total] = line;
                combos_files_total++;
            }
            combos_files_total--;
            infile.Close();
        }

        /// <summary>
        /// Appends the combinations of one block file to all_combos_nums starting at row start, and
        /// returns how many were read. Lines whose first token is not an integer are skipped, and
        /// the first empty line ends reading. Only columns 1..5 are written.
        /// </summary>
        private int combos_all_readnums(int start, string filename)
        {
            string line;
            string[] array = new string[80];
            char[] charSeparators = new char[] { ' ' };
            StreamReader infile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            int count = 0;
            while ((line = infile.ReadLine()) != null && line != "")
            {
                array = line.Split(charSeparators);
                int k = -1;
                for (int i = 0; i < array.Length; i++)
                {
                    if (array[i] != "")
                    {
                        k++;
                        array[k] = array[i];
                    }
                }

                try
                {
                    Convert.ToInt32(array[0]);
                }
                catch (Exception)
                {
                    continue;
                }

                // Token 0 is the running row number from the file; tokens 1..5 are the numbers.
                count++;
                int j = 1;
                for (int i = 1; i <= 5; i++)
                {
                    all_combos_nums[start, i] = Convert.ToInt32(array[j]);
                    j++;
                }
                start++;
            }
            infile.Close();
            return count;
        }

        /// <summary>
        /// Same exhaustive generation as combos_find_all_nums, but every block is written straight
        /// into appPathAll under a different prefix, overwriting any existing file. Each block is
        /// also copied into rows 1..combos_total of all_combos_nums. It first runs analysisnums,
        /// which rewrites numbersanalysis.txt.
        /// </summary>
        public void combos_find_all_nums_print()
        {
            int i, j, i1, i2, i3, i4, i5, index1_i, index2_i, index3_i, index4_i, index5_i;
            string path;
            string file_prefix = files_prefix + "_combosall_nums2_";

            analysisnums();

            for (i = 1; i <= ALL_COMBOS_SIZE; i++)
            {   //Initialize
                for (j = 1; j <= 5; j++)
                {
                    all_combos[i, j] = 0;
                }
            }
            for (i = 1; i <= ALL_COMBOS_LIMIT_NUMS; i++)
            {   //Initialize
                for (j = 1; j <= 7; j++)
                {
                    all_combos_nums[i, j] = 0;
                }
            }
            i = 0;
            int first = 1;
            int filecount = 0;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            all_nums_count = 1;

            for (index1_i = 0; index1_i <= NUMLIMIT - 5; index1_i++)
            {
                for (index2_i = 0; index2_i <= NUMLIMIT - 5; index2_i++)
                {
                    for (index3_i = 0; index3_i <= NUMLIMIT - 5; index3_i++)
                    {
                        for (index4_i = 0; index4_i <= NUMLIMIT - 5; index4_i++)
                        {
                            for (index5_i = 0; index5_i <= NUMLIMIT - 5; index5_i++)
                            {
                                i1 = first + index1_i;
                                i2 = (i1 + 1) + index2_i;
                                i3 = (i2 + 1) + index3_i;
                                i4 = (i3 + 1) + index4_i;
                                i5 = (i4 + 1) + index5_i;

                                if (i < ALL_COMBOS_SIZE)
                                {
                                    if ((i1 <= (NUMLIMIT - 4)) && (i2 <= (NUMLIMIT - 3)) && (i3 <= (NUMLIMIT - 2)) && (i4 <= (NUMLIMIT - 1)) && (i5 <= NUMLIMIT))
                                    {
                                        i++;
                                        combos_total++;
                                        all_combos[i, 1] = i1;
                                        all_combos[i, 2] = i2;
                                        all_combos[i, 3] = i3;
                                        all_combos[i, 4] = i4;
                                        all_combos[i, 5] = i5;
                                    }
                                }
                                else
                                {
                                    index5_i--;
                                    i = 0;
                                    filecount++;
                                    if (!Directory.Exists(appPathAll))
                                    {
                                        Directory.CreateDirectory(appPathAll);
                                    }
                                    // Block files go directly into appPathAll, not into the
                                    // numbers subfolder.
                                    path = appPathAll + file_prefix + filecount.ToString() + ".txt";
                                    // Each block overwrites rows 1..combos_total of
                                    // all_combos_nums, so at the end they hold only the last
                                    // block.
                                    for (long m = 1; m <= combos_total; m++)
                                    {
                                        all_combos_total++;
                                        for (int n = 1; n <= 5; n++)
                                        {
                                            all_combos_nums[m, n] = all_combos[m, n];
                                        }
                                    }
                                    combos_output_all_nums(path);
                                    combos_total_all += combos_total;
                                    combos_total = 0;
                                }
                            }
                        }
                    }
                }
            }

            filecount++;
            path = appPathAll + file_prefix + filecount.ToString() + ".txt";
            for (long m = 1; m <= combos_total; m++)
            {
                all_combos_total++;
                for (int n = 1; n <= 5; n++)
                {
                    all_combos_nums[m, n] = all_combos[m, n];
                }
            }
            combos_output_all_nums(path);
            combos_total_all += combos_total;
            // Both totals come to the full combination count: one sums block sizes, the other
            // counts copied rows.
            MessageBox.Show(combos_total_all.ToString() + " total combinations were found \r\n" + all_combos_total.ToString());
        }
        
        /// <summary>
        /// Concatenates ten earlier result files into one file in appPathAll, each preceded by a
        /// banner line. Their names are built from path2 plus the batch sizes 200,000 to 2,000,000
        /// in steps of 200,000. A missing input file makes StreamReader throw, keeping only what
        /// was written before it.
        /// </summary>
        public void combos_combine_files()
        {
            string line;
            string path = appPathAll + "\\MM_combos_output_all_nums_modular_all2.txt";
            StreamWriter outFile = new StreamWriter(path);
            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line += "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";
            outFile.WriteLine(line);
            outFile.Close();
            string path2 = "\\MM_combos_ouput all_nums_modular2_";
            for (int i = 200000; i <= 2000000; i+= 200000)
            {
                // The output is reopened in append mode on each pass, so the header and the
                // earlier batches are kept.
                outFile = new StreamWriter(path, true);
                StreamReader infile = new StreamReader(appPathAll + path2 + i.ToString() + ".txt");
                line = "\r\n\r\nThe following sets of numbers were generated in batches of " + i.ToString() + "\r\n\r\n\r\n";
                outFile.WriteLine(line);
                while ((line = infile.ReadLine()) != null)
                {
                    outFile.WriteLine(line);
                }
                infile.Close();
                outFile.Close();
            }
        }

        /// <summary>
        /// Writes all_combos rows 1..combos_total with ranks offset by combos_total_all, so
        /// consecutive blocks continue the numbering.
        /// </summary>
        public void combos_output_all(string path)
        {
            int i, j, rank;
            string line;

            StreamWriter outFile = new StreamWriter(path);
            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line += "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(line);

            for (i = 1; i <= combos_total; i++)
            {
                // With 200,000 rows already written, row 1 of this block is printed as rank
                // 200,001.
                rank = i + combos_total_all;
                line = rank.ToString();
                // Seven thresholds each add one space, so ranks up to eight digits line up before
                // the numbers.
                if (rank < 10)
                {
                    line = line + " ";
                }
                if (rank < 100)
                {
                    line = line + " ";
                }
                if (rank < 1000)
                {
                    line = line + " ";
                }
                if (rank < 10000)
                {
                    line = line + " ";
                }
                if (rank < 100000)
                {
                    line = line + " ";
                }
                if (rank < 1000000)
                {
                    line = line + " ";
                }
                if (rank < 10000000)
                {
                    line = line + " ";
                }
                line = line + "   ";

                for (j = 1; j <= 5; j++)
                {
                    if (all_combos[i, j] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  ";
                    line = line + all_combos[i, j].ToString();
                }
                outFile.WriteLine(line);
            }
            outFile.Close();
        }

        /// <summary>
        /// Writes one block with no header, one line per row: a running number starting at
        /// all_nums_count, padding, then the five numbers. This is the layout combos_all_readnums
        /// reads back.
        /// </summary>
        public void combos_output_all_nums(string path)
        {
            int i, j;
            string line;

            StreamWriter outFile = new StreamWriter(path);
            
            i = all_nums_count;
            j = 1;
            // With all_nums_count 200,001 and combos_total 200,000, lines are numbered
            // 200,001..400,000 while j walks all_combos rows 1..200,000.
            while (i <= (all_nums_count + combos_total - 1))
            {
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }
                if (i < 100000)
                {
                    line = line + " ";
                }
                if (i < 1000000)
                {
                    line = line + " ";
                }
                if (i < 10000000)
                {
                    line = line + " ";
                }
                line = line + "   ";

                for (int k = 1; k <= 5; k++)
                {
                    if (all_combos[j, k] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  ";
                    line = line + all_combos[j, k].ToString();
                }
                outFile.WriteLine(line);
                i++;
                j++;
            }
            all_nums_count = all_nums_count + combos_total;
            outFile.Close();
        }

        /// <summary>
        /// Writes every kept row of all_combos_nums with its match columns, followed by a timestamp
        /// line.
        /// </summary>
        public void combos_output_all_nums2(string path)
        {
            string line;

            StreamWriter outFile = new StreamWriter(path);
            
            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line += "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(line);

            for (long i = 1; i <= all_combos_total; i++)
            {
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }
                if (i < 100000)
                {
                    line = line + " ";
                }
                if (i < 1000000)
                {
                    line = line + " ";
                }
                if (i < 10000000)
                {
                    line = line + " ";
                }
                line = line + "   ";

                for (int k = 1; k <= 5; k++)
                {
                    if (all_combos_nums[i, k] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  ";
                    line = line + all_combos_nums[i, k].ToString();
                }

                // Columns 6 and 7 carry the match level and times, written with the same wording
                // combos_readnums_mod parses.
                line = line + "    Matches " + all_combos_nums[i, 2 + 4] + " numbers " + all_combos_nums[i, 2 + 5] + " numbers of times";
                outFile.WriteLine(line);
            }
            // The backslashes make the slashes and the colon literal; unescaped, the format would
            // use the current culture's date and time separators.
            string dt = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
            outFile.WriteLine("\r\n" + dt + "\r\n");
            outFile.Close();
        }

        /// <summary>
        /// Method 2: builds candidates around each position's average rank, trims them as the user
        /// chooses, matches them against the history on background Tasks, writes
        /// combos_averages.txt, and optionally checks them against entered numbers.
        /// </summary>
        public void combos_2()
        {
            do_combos_2 = true;
            
            MessageBox.Show("The program will now find the best combinations to pick from the numbers\r\n" +
                "average ranks (for numbers 1-75) with each set of numbers matching no more\r\n" +
                "than 3 numbers between sets of numbers.");
            MessageBox.Show("Give this a minute to complete.\r\n" +
                "It depends on the processing speed of your computer.\r\n\r\n" +
                "You'll be notified when it is done.");

            combos_find2();
            // The dialog accepts 0..3. -1 means it was cancelled, in which case combos_trim keeps
            // every candidate.
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            // Runs on the thread pool; the loop below pumps UI messages every TASK_SLEEP ms until
            // it finishes.
            var t = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });
            while (!t.IsCompleted)
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            // The user is asked only when the trim was cancelled, since matching an untrimmed set
            // can take several minutes; a valid trim value goes straight on.
            if ((combos_condition_output == -1) && (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                // The same progress dialog serves the matching phase and is closed on both
                // branches.
                d1.Activate();
                var t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!t2.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                // combos_output picks the report file from do_combos_2, set at the top of this
                // method.
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                d1.Close();
            }
        }

        /// <summary>
        /// Builds candidates around the average rank of each sorted position over the last 90
        /// draws. Each of the five ranks varies by ±4, giving 9^5 = 59,049 rank tuples, minus those
        /// that repeat a rank. Each rank is then turned into a number through sortnums over all
        /// draws.
        /// </summary>
        public void combos_find2()
        {
            int[] bestranks = new int[5 + 1];

            // analysisnumsrankavg sets combosrankavg and combos_drawstosort only when it reaches a
            // sixth window, that is, with at least 90 draws. With fewer, both keep earlier values
            // (zero before any run), and sort(0) counts no draws, leaving sortnums in number
            // order.
            analysisnumsrankavg();
            sort(combos_drawstosort);
            int i = 1;
            for (; i <= 5; i++)
            {
                bestranks[i] = combosrankavg[i];
            }
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {   //Initialize
                for (int j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            int k = 1;
            int l = 1;
            int m = 1;
            int n = 1;
            int offset = 4;
            // The lookups need each average to lie between 5 and 71 so that k through o stay
            // within rows 1..75 of sortnums; combos_find5 clamps to exactly that range.
            for (k = bestranks[1]-offset; k <= (bestranks[1] + offset); k++)
            {
                for (l = bestranks[2]-offset; l <= (bestranks[2] + offset); l++)
                {
                    for (m = bestranks[3]-offset; m <= (bestranks[3] + offset); m++)
                    {
                        for (n = bestranks[4]-offset; n <= (bestranks[4] + offset); n++)
                        {
                            for (int o = bestranks[5]-offset; o <= (bestranks[5] + offset); o++)
                            {
                                // Distinct rank indices guarantee five different numbers, since
                                // each rank row holds a different number. Overlapping windows can
                                // still produce the same five numbers in different orders.
                                if (new[] { k, l, m, n, o }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;
                                best_combos[combos_total, 1] = sortnums[k, 1];
                                best_combos[combos_total, 2] = sortnums[l, 1];
                                best_combos[combos_total, 3] = sortnums[m, 1];
                                best_combos[combos_total, 4] = sortnums[n, 1];
                                best_combos[combos_total, 5] = sortnums[o, 1];
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");

        }

        /// <summary>
        /// Method 3: same pipeline as combos_2, but the candidates come from combos_find3 and the
        /// report goes to combos_predict.txt.
        /// </summary>
        public void combos_3()
        {
            do_combos_3 = true;
            MessageBox.Show("This method attempts to predict the next ranks of the sorted numbers 1-75.\r\n\r\n" +
                "Then the best combinations are picked from the sorted numbers of the predicted ranks.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer");
            combos_find3();


            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            var t = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });
            while (!t.IsCompleted)
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            if ((combos_condition_output == -1) && (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                d1.Activate();
                var t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!t2.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                d1.Close();
            }
        }

        /// <summary>
        /// Derives one predicted rank per position from the rank history, spreads and clamps those
        /// ranks, then builds candidates within ±4 ranks of each, as combos_find2 does, using
        /// frequency ranks over all draws.
        /// </summary>
        public void combos_find3()
        {
            //method 3
            int[] nextranks = new int[6];
            int index_i, index_j, index_k, index_l, index_m;
            int i, j;

            int[] gaps = new int[5 + 1];
            int expectavg;

            int gap_iterate;
            bool printresults = false;
            // analysisnumsrank fills numsrank for draws 2..draws. The sums below reach row draws −
            // 89, so with fewer than 89 draws that index is negative and the loop throws.
            analysisnumsrank(printresults);

            int[] ranktotal_less2 = new int[5 + 1];

            for (i = 1; i <= 5; i++)
            {   //Initialize
                numsranktot[i] = 0;
                ranktotal_less2[i] = 0;
            }

            // numsranktot sums the last 90 rows, and ranktotal_less2 sums the same rows except the
            // oldest, so gaps[j] below equals the rank stored for draw draws − 89 at position j.
            // With 1800 draws that is row 1711.
            for (i = draws; i > (draws - RANKROWSTOAVG); i--)
            {
                for (j = 1; j <= 5; j++)
                {
                    numsranktot[j] = numsranktot[j] + numsrank[i, j];
                    if (i > ((draws - RANKROWSTOAVG) + 1))
                    {
                        ranktotal_less2[j] = ranktotal_less2[j] + numsrank[i, j];
                    }
                }
            }

            for (i = 1; i <= 5; i++)
            {
                gaps[i] = numsranktot[i] - ranktotal_less2[i];
                // Ranks below 5 are raised to 5 so the −4 end of the window cannot fall below rank
                // 1.
                if (gaps[i] < 5)
                {
                    gaps[i] = 5;
                }
            }

            // Sort gaps array from least to greatest
            for (i = 1; i <= 5; i++)
            {
                for (j = (i + 1); j <= 5; j++)
                {
                    if (gaps[i] > gaps[j])
                    {
                        gap_iterate = gaps[i];
                        gaps[i] = gaps[j];
                        gaps[j] = gap_iterate;
                    }
                }
            }

            // Walks up the sorted values, forcing each to be at least 5 above the one before, then
            // caps the current one at 71 so the +4 end of its window stays at or below rank 75.
            // For example, 5, 6, 30, 31, 70 becomes 5, 10, 30, 35, 70.
            for (i = 1; i <= 5; i++)
            {
                if (i < 5)
                {   //don't let the difference be less than 5 between larger numbers
                    if ((gaps[i + 1] - gaps[i]) < 5)
                    {
                        gaps[i + 1] = gaps[i] + 5;
                    }
                }

                //trim gaps up at 71 from max 75

                if (gaps[i] > 71)
                {
                    gaps[i] = 71;
                }


            }

            String str;
            int gapIterator = 1;

            // Further ceilings counted from the top: position 5 at most 72, 4 at most 68, 3 at
            // most 64, 2 at most 60 and 1 at most 56. Each is 75 − (4n − 1) for n = 1..5 counted
            // from the top. Every value is already at most 71, so only positions 1..4 can be
            // lowered here.
            for (i = 5; i >= 1; i--)
            {
                if (gaps[i] > (NUMLIMIT - ((gapIterator * 4) - 1)))
                {
                    gaps[i] = (NUMLIMIT - ((gapIterator * 4) - 1));
                }

                gapIterator++;
            }

            // Ranks are looked up in the frequency order of the whole history.
            sort(draws);

            str = "The predicted ranks =   ";

            for (i = 1; i <= 5; i++)
            {
                nextranks[i] = gaps[i];
                str = str + i.ToString() + " = " + gaps[i].ToString() + "    ";
            }

            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            expectavg = 4;
            index_i = nextranks[1] - expectavg;
            for (; index_i <= (nextranks[1] + expectavg); index_i++)
            {
                index_j = nextranks[2] - expectavg;
                for (; index_j <= (nextranks[2] + expectavg); index_j++)
                {
                    index_k = nextranks[3] - expectavg;
                    for (; index_k <= (nextranks[3] + expectavg); index_k++)
                    {
                        index_l = nextranks[4] - expectavg;
                        for (; index_l <= (nextranks[4] + expectavg); index_l++)
                        {
                            index_m = nextranks[5] - expectavg;
                            for (; index_m <= (nextranks[5] + expectavg); index_m++)
                            {
                                // As in combos_find2, only tuples with five different ranks are
                                // kept, so every candidate has five different numbers.
                                if (new[] { index_i, index_j, index_k, index_l, index_m }.Distinct().Count() == 5)
                                {
                                    combos_total++;

                                    best_combos[combos_total, 1] = sortnums[index_i, 1];
                                    best_combos[combos_total, 2] = sortnums[index_j, 1];
                                    best_combos[combos_total, 3] = sortnums[index_k, 1];
                                    best_combos[combos_total, 4] = sortnums[index_l, 1];
                                    best_combos[combos_total, 5] = sortnums[index_m, 1];
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");

        }

        /// <summary>
        /// Method 4: 100,000 random sets, trimmed through combos_trim2, then matched and reported
        /// in combos_random.txt.
        /// </summary>
        public void combos_4()
        {
            do_combos_4 = true;
            MessageBox.Show("This method generates 100,000 random sets of numbers for the\r\n5 pick numbers 1-75.\r\n\r\n" +
                "Then those combinations are trimmed so that no more than\r\n1 number above 51 is in each set of numbers.\r\n\r\n" +
                "That is because the low occurrence of those numbers above\r\n51 in the drawn numbers distorts the sort by matches.\r\n" +
                "That way the results of this method more reflect an even\r\ndistribution of numbers sorted by matches.\r\n\r\n" +
                "Then those sets of numbers are sorted by matches against\r\nthe total drawn numbers.\r\n\r\n" +
                "This method may be better than just doing quick picks\r\nbecause it sorts by matches\r\nto give you the lowest matches.\r\n\r\n" +
                "This method takes a little longer than the other\r\nBest Combinations methods, so please wait.\r\n\r\n" +
                "The speed of this operation depends on the speed of\r\nyour computer");
            combos_find4();
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            var t = Task.Factory.StartNew(() =>
            {
                // combos_trim2 passes the fixed values 51 and 1 as its extra limit arguments.
                combos_trim2(combos_condition_output);
            });
            while (!t.IsCompleted)
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }
            
            combos_find_matches = true;
            if ((combos_condition_output == -1) && (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                d1.Activate();
                var t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!t2.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                d1.Close();
            }
        }

        /// <summary>
        /// Fills best_combos with 100,000 random sets of five different numbers from 1..NUMLIMIT.
        /// Numbers within a set are not sorted, and sets may repeat.
        /// </summary>
        public void combos_find4()
        {
            int i, j, k;
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            Random rng = new Random();
            for (i = 1; i <= 100000; i++)
            {
                combos_total++;
                for (j = 1; j <= 5; j++)
                {
                    // Next(1, NUMLIMIT + 1) excludes its upper bound, so values run 1..75.
                    best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);

                    // Each new number is compared with the earlier ones, from j − 1 down. On a
                    // clash it is redrawn and k is reset, so the new value is compared with all
                    // earlier numbers again. If 12 and 40 are taken and 12 comes up for the third
                    // slot, it is redrawn until it differs from both.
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
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");
        }

        /// <summary>
        /// Method 5: like combos_2, but starting from average ranks lowered by 3; the report goes
        /// to combos_offset.txt.
        /// </summary>
        public void combos_5()
        {
            do_combos_5 = true;
            MessageBox.Show("The program will now find the best combinations to pick from the numbers rank\r\naverages minus an offset for each rank (for numbers 1-75).\r\n\r\n" +
                "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n" +
                "The results are trimmed according to yout input, then matched and sorted against\r\n" +
                "the total history of drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer.");
            combos_find5();
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            var t = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });
            while (!t.IsCompleted)
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if ((combos_condition_output == -1) && (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                combos_find_matches = false;
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                d1.Activate();
                var t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!t2.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                d1.Close();
            }
        }

        public void combos_find5()
        {
            int[] bestranks = new int[5 + 1];
            analysisnumsrankavg();
            sort(combos_drawstosort);

            int i = 1;
            for (; i <= 5; i++)
            {
                // Lowers each average rank by 3 and clamps it to 5..71 so the ±4 window stays
                // within ranks 1..75. An average of 20 gives 17 and window 13..21; an average of 6
                // gives 3, which is raised to 5, window 1..9.
                bestranks[i] = Math.Min(Math.Max(combosrankavg[i] - 3, 5), NUMLIMIT - 4);
            }
            
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {   //Initialize
                for (int j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            int k = 1;
            int l = 1;
            int m = 1;
            int n = 1;
            int offset = 4;
            for (k = bestranks[1]-offset; k <= (bestranks[1] + offset); k++)
            {
                for (l = bestranks[2]-offset; l <= (bestranks[2] + offset); l++)
                {
                    for (m = bestranks[3]-offset; m <= (bestranks[3] + offset); m++)
                    {
                        for (n = bestranks[4]-offset; n <= (bestranks[4] + offset); n++)
                        {
                            for (int o = bestranks[5]-offset; o <= (bestranks[5] + offset); o++)
                            {
                                if (new[] { k, l, m, n, o }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;
                                best_combos[combos_total, 1] = sortnums[k, 1];
                                best_combos[combos_total, 2] = sortnums[l, 1];
                                best_combos[combos_total, 3] = sortnums[m, 1];
                                best_combos[combos_total, 4] = sortnums[n, 1];
                                best_combos[combos_total, 5] = sortnums[o, 1];
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");
        }

        /// <summary>
        /// Random analysis through dll_imports.rand_check_5. Generates the requested number of
        /// random sets and optionally trims them. It then takes per-draw maximum matches and
        /// percentages from that call and writes randomanalyze.txt.
        /// </summary>
        public void random_analyze2()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-75.\r\n\r\n" +
                "It checks for matches against the drawn numbers history and produces results that are displayed in " +
                "a text file.\r\n\r\n" +
                " It offers the options to trim the generated random numbers to produce different results " +
                "for comparison analysis.\r\n\r\n");

            random_analyze_input();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();

            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();

                
                // Trimming needs both values. If either is blank the user can stop and rerun, or
                // continue with the untrimmed sets.
                if (combos_matches_input != -1 && combos_limit_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                        "Number 3 inputs with 100,000 numbers can take a little while.");
                    Application.EnableVisualStyles();
                    d1.Show();
                    Application.DoEvents();
                    var t = Task.Factory.StartNew(() =>
                    {
                        combos_trim4(combos_matches_input, combos_limit_input);
                    });
                    while (!t.IsCompleted)
                    {
                        d1.progressBar1.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(TASK_SLEEP);
                    }
                }
                else
                {
                    if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\nPress YES if you want to re-run this option again and fill in both blanks.\r\n\r\nPress NO to continue if you meant to not fill in either the Match and Limit inputs.\r\n\r\n" +
                        ".This will give results of the total untrimmed (no match or limit inputs) random sets of numbers.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }

                // Read by random_analyze_output2: for draw i, max_nums[i,1] is the highest match
                // level and [i,2] how often it occurred. pcts[i,1] is the average match, and
                // pcts[i,2..7] the percentages for 0..5 matches.
                int[,] max_nums = new int[draws + 1, 2 + 1];
                float[,] pcts = new float[draws + 1, 7 + 1];

                var t2 = Task.Factory.StartNew(() =>
                {
                    // best_combos and combos_total are read here while the UI thread only pumps
                    // messages, so nothing else changes them in the meantime.
                    dll_imports.rand_check_5(best_combos, combos_total, nums, draws, max_nums, pcts);

                });
                while (!t2.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                var t3 = Task.Factory.StartNew(() =>
                {
                    random_analyze_output2(ref max_nums, ref pcts);
                });
                while (!t3.IsCompleted)
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
            }
        }

        /// <summary>
        /// Managed version of the random analysis: one Task per draw compares that draw's five
        /// numbers with every random set and fills a result object. The results are then written in
        /// draw order.
        /// </summary>
        public void random_analyze()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-75.\r\n\r\n" +
                "It checks for matches against the drawn numbers history and produces results that are displayed in " +
                "a text file.\r\n\r\n" +
                " It offers the options to trim the generated random numbers to produce different results " +
                "for comparison analysis.\r\n\r\n");

            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();

                if (combos_matches_input != -1 && combos_limit_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                        "Number 3 inputs with 100,000 numbers can take a little while.");
                    Task.Factory.StartNew(() =>
                    {
                        combos_trim4(combos_matches_input, combos_limit_input);
                    }).Wait();
                }
                else
                {
                    if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\nPress YES if you want to re-run this option again and fill in both blanks.\r\n\r\nPress NO to continue if you didn't fill in both the Match and Limit inputs.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }

                int count_results = 0;
                Combos_check_analyze_results[] res = new Combos_check_analyze_results[draws + 1];

                // Tasks are indexed from 0 but results are stored from 1, so res[i + 1] belongs to
                // tasks[i].
                Task[] tasks = new Task[draws];
                for (int i = 0; i < tasks.Length; i++)
                {
                    count_results++;
                    // test_nums and res2 are declared inside the loop body, so each lambda
                    // captures its own copies rather than the last iteration's values.
                    int[] test_nums = new int[1 + 5];
                    for (int j = 1; j <= 5; j++)
                    {
                        test_nums[j] = nums[count_results, j];
                    }
                    res[count_results] = new Combos_check_analyze_results();
                    Combos_check_analyze_results res2 = res[count_results];
                    tasks[i] = Task.Factory.StartNew((obj) =>
                    {
                        random_analyze_task(test_nums, ref res2);
                    }, i);
                }

                // Each task only reads best_combos and its own numbers and writes its own result,
                // so they can run in parallel; WaitAll blocks until every draw is done.
                Task.WaitAll(tasks);

                random_analyze_output(ref res);
            }
        }

        /// <summary>
        /// Thin wrapper that gives the task body a named method to call.
        /// </summary>
        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {
            random_analyze_check(test_nums, ref test_results);
        }

        /// <summary>
        /// Shows the dialog until the sort size is 1000..100,000 and the optional match and limit
        /// are either blank (stored as -1) or 1..3; cancelling sets combos_OK false. Any invalid
        /// field shows a message and reopens the dialog.
        /// </summary>
        public void random_analyze_input()
        {
            string combos_sortsize;
            string match;
            string limit;
            bool fileOpen;

            Dialog3 d3 = new Dialog3();

            fileOpen = true;
            combos_OK = true;
            while (fileOpen)
            {
                if (d3.ShowDialog() == DialogResult.OK)
                {
                    combos_sortsize = d3.RandomNumbers.Text;
                    if (combos_sortsize == "")
                    {
                        MessageBox.Show("You must enter a number of random sets of numbers to generate. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(combos_sortsize);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Please enter a valid number between 1000 and 100,000");
                            continue;
                        }

                        combos_sortsize_input = Convert.ToInt32(combos_sortsize);

                        if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                        {
                            MessageBox.Show("Please enter a number between 1000 and 100,000");
                        }
                        else
                        {
                            match = d3.Match.Text;
                            if (match == "")
                            {
                                combos_matches_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    int.Parse(match);
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }

                                combos_matches_input = Convert.ToInt32(match);
                                if (combos_matches_input < 1 || combos_matches_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }

                            limit = d3.Limit.Text;

                            if (limit == "")
                            {
                                combos_limit_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    int.Parse(limit);
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }

                                combos_limit_input = Convert.ToInt32(limit);
                                if (combos_limit_input < 1 || combos_limit_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }
                            

                            fileOpen = false;
                            d3.Close();
                        }
                    }
                }
                else
                {
                    combos_OK = false;
                    break;
                }
            }
            d3.Close();
        }

        /// <summary>
        /// Fills best_combos rows 1..rng_max with random sets of five different numbers, using the
        /// same redraw rule as combos_find4, and sets combos_total to rng_max.
        /// </summary>
        public void random_analyze_generator(int rng_max)
        {
            int i, j, k;
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {   //Initialize
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            Random rng = new Random();
            for (i = 1; i <= rng_max; i++)
            {
                combos_total++;
                for (j = 1; j <= 5; j++)
                {
                    best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);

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
        /// Counts how many of the combos_total random sets share 0..5 numbers with one drawn set,
        /// and fills result. line1 names the highest level reached and its count, avg is the mean
        /// number shared, and percent[m] is the share of sets with m matches.
        /// </summary>
        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i, j;
            int[] p = new int[5 + 1];
            bool p0_found = false;
            bool p1_found = false;
            bool p2_found = false;
            bool p3_found = false;
            bool p4_found = false;
            bool p5_found = false;

            for (i = 0; i <= 5; i++)
            {
                p[i] = 0;
            }

            int match;

            for (i = 1; i <= combos_total; i++)
            {
                match = 0;
                // Every pair of positions is compared; because numbers within a set are distinct,
                // match is the size of the overlap.
                for (j = 1; j <= 5; j++)
                {
                    for (int k = 1; k <= 5; k++)
                    {
                        if (best_combos[i, j] == check_nums[k])
                        {
                            match++;
                        }
                    }
                }

                if (match == 0)
                {
                    p0_found = true;
                    p[0]++;
                }
                else if (match == 1)
                {
                    p1_found = true;
                    p[1]++;
                }
                else if (match == 2)
                {
                    p2_found = true;
                    p[2]++;
                }
                else if (match == 3)
                {
                    p3_found = true;
                    p[3]++;
                }
                else if (match == 4)
                {
                    p4_found = true;
                    p[4]++;
                }
                else if (match == 5)
                {
                    p5_found = true;
                    p[5]++;
                }
            }

            //only the highest match found is reported
            if (p[5] > 0)
            {
                p4_found = false;
                p3_found = false;
                p2_found = false;
                p1_found = false;
                p0_found = false;
            }
            else if(p[4] > 0)
            {
                p3_found = false;
                p2_found = false;
                p1_found = false;
                p0_found = false;
                p5_found = false;
            }
            else if (p[3] > 0)
            {
                p2_found = false;
                p1_found = false;
                p0_found = false;
                p5_found = false;
                p4_found = false;
            }
            else if (p[2] > 0)
            {
                p1_found = false;
                p0_found = false;
                p5_found = false;
                p4_found = false;
                p3_found = false;
            }
            else if (p[1] > 0)
            {
                p0_found = false;
                p5_found = false;
                p4_found = false;
                p3_found = false;
                p2_found = false;
            }
            else if (p[0] > 0)
            {
                p1_found = false;
                p5_found = false;
                p4_found = false;
                p3_found = false;
                p2_found = false;
            }

            if (p0_found)
            {
                result.line1 = " Numbers " + 0.ToString() + " found "; 
                // The count gets one space if below 10 and another if below 100, so counts up to
                // 999 line up.
                if (p[0] < 10)
                {
                    result.line1 = result.line1 + " ";
                }

                if (p[0] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + p[0].ToString() + " number of times    average match = ";
            }
            else if(p1_found)
            {
                result.line1 = " Numbers " + 1.ToString() + " found ";
                if (p[1] < 10)
                {
                    result.line1 = result.line1 + " ";
                }

                if (p[1] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + p[1].ToString() + " number of times    average match = ";
            }

            else if (p2_found)
            {
                result.line1 = " Numbers " + 2.ToString() + " found ";
                if (p[2] < 10)
                {
                    result.line1 = result.line1 + " ";
                }

                if (p[2] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + p[2].ToString() + " number of times    average match = ";
            }

            else if (p3_found)
            {
                result.line1 = " Numbers " + 3.ToString() + " found ";
                if (p[3] < 10)
                {
                    result.line1 = result.line1 + " ";
                }

                if (p[3] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + p[3].ToString() + " number of times    average match = ";
            }

            else if (p4_found)
            {
                result.line1 = " Numbers " + 4.ToString() + " found ";
                if (p[4] < 10)
                {
                    result.line1 = result.line1 + " ";
                }

                if (p[4] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + p[4].ToString() + " number of times    average match = ";
            }

            else if (p5_found)
            {
                result.line1 = " Numbers " + 5.ToString() + " found ";
                if (p[5] < 10)
                {
                    result.line1 = result.line1 + " ";
                }

                if (p[5] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + p[5].ToString() + " number of times    average match = ";
            }

            // Example: 1000 sets with p = 700, 250, 45, 5, 0, 0 give p1 = 250 + 90 + 15 = 355 and
            // avg 0.355. percent becomes 70, 25, 4.5, 0.5, 0, 0, and line1 reports level 3 found 5
            // times. With combos_total 0 both divisions are float 0/0, which gives NaN rather than
            // an exception.
            int p1 = p[1] + (p[2] * 2) + (p[3] * 3) + (p[4] * 4) + (p[5] * 5);
            int p2 = p[0] + p[1] + p[2] + p[3] + p[4] + p[5];
            result.avg = (float)p1 / ((float)p2);


            // "F" formats with the culture's default number of decimal places, usually two.
            result.line1 = result.line1 + result.avg.ToString("F");
            
            result.line1 = result.line1 + "  Matches:  ";

            for(i = 0; i <= 5; i++)
            {
                result.percent[i] = (float)p[i] / (float)combos_total * 100.0f;
                result.line1 = result.line1 + i.ToString() + " = " + result.percent[i].ToString("F") + "%  ";
            }
        }

        /// <summary>
        /// Writes one line per draw from the arrays filled by rand_check_5, then the averages over
        /// all draws, and opens the file. With draws at 0 the averages would be NaN.
        /// </summary>
        public void random_analyze_output2(ref int[,] max_nums, ref float [,] pcts)
        {
            string path;
            string line;
            float avg_all_matches = 0.0f;
            float[] avg_matches = new float[5 + 2 + 1];
            path = outputFolderGame + "randomanalyze.txt";
            StreamWriter outFile = new StreamWriter(path);
            line = "This is the result of the random analysis.\r\n\r\n";
            line = line + "When you run this operation with different options \r\nfor the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            
            line = line + "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            line = line + "This means on average in the games, when numbers are drawn, they will match \r\n";
            line = line + "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            line = line + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile.WriteLine(line);
            
            avg_all_matches = 0.0f;

            for (int i = 0; i <= 5 + 2; i++)
            {
                avg_matches[i] = 0.0f;
            }

            for (int i = 1; i <= draws; i++)
            {
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                if (i < 1000)
                {
                    line = line + " ";
                }

                if (i < 10000)
                {
                    line = line + " ";
                }
                // Column 1 of max_nums is the level and column 2 its count.
                line = line + "    " + "Numbers  " + max_nums[i, 1].ToString() + " found ";
                if (max_nums[i, 2] < 10)
                {
                    line = line + " ";
                }

                if (max_nums[i, 2] < 100)
                {
                    line = line + " ";
                }

                line = line + max_nums[i, 2].ToString() + " numbers of times  ";

                line = line + "average match = " + pcts[i, 1].ToString("F");

                avg_all_matches = avg_all_matches + pcts[i, 1];

                line = line + "  Matches:  ";
                // pcts columns 2..7 hold the 0..5 match percentages, so j − 2 is the level
                // printed.
                for (int j = 2; j <= 7; j++)
                {
                    line = line + (j - 2).ToString() + " = " + pcts[i, j].ToString("F") + "%   ";
                }

                for (int j = 2; j <= 7; j++)
                {
                    avg_matches[j] = avg_matches[j] + pcts[i, j];
                }


                outFile.WriteLine(line);
            }

            // Plain means across draws of the per-draw values.
            avg_all_matches = avg_all_matches / draws;
            avg_matches[2] = avg_matches[2] / draws;
            avg_matches[3] = avg_matches[3] / draws;
            avg_matches[4] = avg_matches[4] / draws;
            avg_matches[5] = avg_matches[5] / draws;
            avg_matches[6] = avg_matches[6] / draws;
            avg_matches[7] = avg_matches[7] / draws;

            line = "\r\nMatch number average = " + avg_all_matches.ToString("F") +
                "  Matches averages =  " + "0 = " + avg_matches[2].ToString("F") +
                "%  1 = " + avg_matches[3].ToString("F") + "%  2 = " + avg_matches[4].ToString("F") +
                "%  3 = " + avg_matches[5].ToString("F") + "%  4 = " + avg_matches[6].ToString("F") +
                "%  5 = " + avg_matches[7].ToString("F") + "%  ";

            outFile.WriteLine(line);
            outFile.Close();
            Process.Start("Notepad.exe", path);
            
        }

        /// <summary>
        /// Same report as random_analyze_output2, built from the result objects of random_analyze;
        /// rows 1..draws must all be filled.
        /// </summary>
        public void random_analyze_output(ref Combos_check_analyze_results[] result)
        {
            string path;
            string line;
            float avg_all_matches = 0.0f;
            float[] avg_matches = new float[5 + 1];
            path = outputFolderGame + "randomanalyze.txt";
            StreamWriter outFile = new StreamWriter(path);
            line = "This is the result of the random analysis.\r\n\r\n";
            line = line + "When you run this operation with different options \r\nfor the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            
            line = line + "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            line = line + "This means on average in the games, when numbers are drawn, they will match \r\n";
            line = line + "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            line = line + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile.WriteLine(line);
            
            avg_all_matches = 0.0f;

            for(int i = 0; i <= 5; i++)
            {
                avg_matches[i] = 0.0f;
            }
            for (int i = 1; i <= draws; i++)
            {
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                if (i < 1000)
                {
                    line = line + " ";
                }

                if (i < 10000)
                {
                    line = line + " ";
                }
                line = line + "   " + result[i].line1;

                avg_all_matches = avg_all_matches + result[i].avg;

                for (int j = 0; j <= 5; j++)
                {
                    avg_matches[j] = avg_matches[j] + result[i].percent[j];
                }


                outFile.WriteLine(line);
            }

            avg_all_matches = avg_all_matches / draws;
            avg_matches[0] = avg_matches[0] / draws;
            avg_matches[1] = avg_matches[1] / draws;
            avg_matches[2] = avg_matches[2] / draws;
            avg_matches[3] = avg_matches[3] / draws;
            avg_matches[4] = avg_matches[4] / draws;
            avg_matches[5] = avg_matches[5] / draws;

            line = "\r\nMatch number average = " + avg_all_matches.ToString("F") + 
                "  Matches averages =  " + "0 = " + avg_matches[0].ToString("F") +
                "%  1 = " + avg_matches[1].ToString("F") + "%  2 = " + avg_matches[2].ToString("F") +
                "%  3 = " + avg_matches[3].ToString("F") + "%  4 = " + avg_matches[4].ToString("F") +
                "%  5 = " + avg_matches[5].ToString("F") + "%  ";

            outFile.WriteLine(line);
            outFile.Close();
            Process.Start("Notepad.exe", path);
            
        }

        /// <summary>
        /// Generates rng_max random sets of five different numbers into nums_rng. It counts how
        /// many numbers fall at or below 37 versus above, split by whether they came in the first
        /// or second half of all rng_max × 5 numbers generated.
        /// </summary>
        public void random_generator(int rng_max)
        {
            rng_less_than_half = 0;
            rng_greater_than_half = 0;
            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;

            long rng_iterations = 0;

            // With rng_max 2000, rng_count is 10,000 and rng_avg is 10,000 / 75 = 133 after
            // integer division.
            rng_count = rng_max * 5;
            rng_avg = rng_count / NUMLIMIT;
            Random rng = new Random();
            for (long i = 1; i <= rng_max; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    nums_rng[i, j] = rng.Next(1, NUMLIMIT + 1);

                    for (int k = (j - 1); k >= 1; k--)
                    {
                        while (nums_rng[i, j] == nums_rng[i, k])
                        {
                            nums_rng[i, j] = rng.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                    }
                    rng_iterations++;
                    // The first rng_count / 2 numbers generated count as the first half; for 2000
                    // sets that is numbers 1..5000.
                    if (rng_iterations <= (rng_count / 2))
                    {
                        if (nums_rng[i, j] > 37)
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
                        if (nums_rng[i, j] > 37)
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
        /// Counts how often each number occurs in nums_rng rows 1..rng_max and sorts sortnums
        /// ascending by count, so rank 1 is the least generated. Unlike sort there is no
        /// NUMS_FILTER pass. This overwrites the frequency table the draw analyses use.
        /// </summary>
        public void random_generator_sort(int rng_max)
        {
            for (long i = 1; i <= NUMLIMIT; i++)
            {
                numstotal[i] = 0;
            }

            for (long i = 1; i <= rng_max; i++)
            {
                for (long j = 1; j <= 5; j++)
                {
                    numstotal[nums_rng[i, j]]++;
                }

            }

            for (long i = 1; i <= NUMLIMIT; i++)
            {
                sortnums[i, 1] = (int)i;
                sortnums[i, 2] = numstotal[i];
            }

            // sort the numbers by totals
            for (long i = 1; i <= NUMLIMIT; i++)
            {
                for (long j = (i + 1); j <= NUMLIMIT; j++)
                {
                    if (sortnums[i, 2] > sortnums[j, 2])
                    {
                        long tempnums = sortnums[i, 1];
                        long tempnumstotal = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = (int)tempnums;
                        sortnums[j, 2] = (int)tempnumstotal;
                    }

                }
            }
        }

        /// <summary>
        /// Appends one generator run to randomnumbers.txt: rank, number and count rows, then a
        /// half-range summary. The file is opened for append, so earlier runs stay above the new
        /// one. Only a 2000-set run writes the opening note, and only a RNG_LIMIT run writes the
        /// closing summary.
        /// </summary>
        public void random_generator_output(int rng_max)
        {
            long i, num;
            string line, temp;
            float percent1, percent2;
            StreamWriter outFile = new StreamWriter(outputFolderGame + "randomnumbers.txt", true);
            if (rng_max == 2000)
            {
                line = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                outFile.WriteLine(line);
            }


            line = "This is the result of generating " + rng_max + " sets of random numbers in the range of 1 through 75, for the 5 pick numbers.\r\n\r\n";
            outFile.WriteLine(line);

            //print the header

            line = "Rank     ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                if (i < 1000)
                {
                    line = line + " ";
                }

                if (i < 10000)
                {
                    line = line + " ";
                }
                num = i;
                temp = num.ToString();
                line = line + "  " + temp;
            }
            outFile.WriteLine("\r\n" + line);

            //print numbers
            line = "Numbers  ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if ((sortnums[i, 1]) < 10)
                {
                    line = line + " ";
                }

                if ((sortnums[i, 1]) < 100)
                {
                    line = line + " ";
                }

                if ((sortnums[i, 1]) < 1000)
                {
                    line = line + " ";
                }

                if ((sortnums[i, 1]) < 10000)
                {
                    line = line + " ";
                }

                num = (sortnums[i, 1]);
                temp = num.ToString();
                line = line + "  " + temp;
            }
            outFile.WriteLine("\r\n" + line);

            //print totals

            line = "Totals   ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if ((sortnums[i, 2]) < 10)
                {
                    line = line + " ";
                }

                if ((sortnums[i, 2]) < 100)
                {
                    line = line + " ";
                }

                if ((sortnums[i, 2]) < 1000)
                {
                    line = line + " ";
                }

                if ((sortnums[i, 2]) < 10000)
                {
                    line = line + " ";
                }
                num = (sortnums[i, 2]);
                temp = num.ToString();
                line = line + "  " + temp;
            }

            outFile.WriteLine("\r\n" + line + "\r\n");

            outFile.WriteLine("\r\n\r\n");

            long half_nums = NUMLIMIT / 2;

            float half_count = ((float)rng_max * 5) / 2.0f;

            // Deviation of each half's count from an even split. With rng_max 2000, half_count is
            // 5000; 4900 numbers at or below 37 give (5000 − 4900) / 5000 × 100 = 2.
            percent1 = (float)(half_count - rng_less_than_half) / half_count * 100.0f;
            percent2 = (float)(half_count - rng_greater_than_half) / half_count * 100.0f;

            line = "Half of number range (75 / 2) = " + half_nums.ToString() + "\r\n\r\n";
            line = line + "Less than or equal to " + half_nums.ToString() + " = " + rng_less_than_half + "\r\n\r\n";
            line = line + "- percent from half of total = " + percent1 + "\r\n\r\n";
            line = line + "Greater than " + half_nums.ToString() + " = " + rng_greater_than_half + "\r\n\r\n";
            line = line + "- percent from half of total = " + percent2 + "\r\n\r\n";
            line = line + "First half of numbers less than or equal to " + half_nums.ToString() + " = " + rng_bottom_half_LT + "\r\n\r\n";
            line = line + "First half of numbers greater than " + half_nums.ToString() + " = " + rng_bottom_half_GT + "\r\n\r\n";
            line = line + "Second half of numbers less than or equal to " + half_nums.ToString() + " = " + rng_top_half_LT + "\r\n\r\n";
            line = line + "Second half of numbers greater than " + half_nums.ToString() + " = " + rng_top_half_GT + "\r\n";
            outFile.WriteLine(line);

            outFile.WriteLine("\r\n");
            outFile.WriteLine("Total = " + rng_count.ToString() + " numbers generated" + "\r\n");

            outFile.WriteLine("The average of the totals should be = " + rng_avg + "\r\n");

            // Distance of the lowest and highest counts from rng_avg, in percent. sortnums must
            // still be sorted by random_generator_sort so that row 1 holds the lowest count and
            // row 75 the highest. An average of 133 and a lowest count of 110 give about 17.29.
            percent1 = ((float)rng_avg - (float)(sortnums[1, 2])) / (float)rng_avg * 100.0f;
            percent2 = (((float)(sortnums[NUMLIMIT, 2]) - (float)rng_avg) / (float)rng_avg * 100.0f);

            outFile.WriteLine("- The actual percent difference of the lowest total from the average = " + percent1 + "\r\n");
            outFile.WriteLine("- The actual percent difference of the highest total from the average = " + percent2);

            outFile.WriteLine("\r\n\r\n");

            if (rng_max == RNG_LIMIT)
            {
                outFile.WriteLine("Summary\r\n");
                outFile.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
                outFile.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n");
                outFile.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
                outFile.WriteLine("\r\n");

            }
            outFile.Close();
        }

        /// <summary>
        /// Asks for a trim threshold in 0..condition and returns it, or -1 on cancel. Invalid
        /// entries reopen the dialog with the same labels.
        /// </summary>
        public int combos_trim_input(int condition)
        {
            string condition_input;
            int condition_input_return = -1;
            bool fileOpen;

            Dialog1 d1 = new Dialog1();
            
            fileOpen = true;
            while (fileOpen)
            {
                d1.label1.Text = "Enter your number to trim the combinations by.";
                d1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
                d1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
                d1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\nfor the total un-trimmed results. If so, that could take a few minutes.";
                d1.label5.Text = "";
                d1.label6.Text = "Enter a number between 0 and " + condition.ToString();
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    condition_input = d1.textBox1.Text;


                    if (condition_input == "")
                    {
                        MessageBox.Show("You must enter a number. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(condition_input);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Please enter a valid number between 0 and " + condition.ToString());
                            continue;
                        }

                        condition_input_return = Convert.ToInt32(condition_input);

                        if (condition_input_return < 0 || condition_input_return > condition)
                        {
                            MessageBox.Show("Please enter a number between 0 and " + condition.ToString());
                        }

                        else
                        {
                            fileOpen = false;
                            d1.Close();
                            return condition_input_return;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            d1.Close();
            return condition_input_return;
        }

        /// <summary>
        /// Passes the table to dll_imports.trim_combos_5 and takes its return value as the new row
        /// count, so later steps see only rows 1..combos_total. A condition of -1 leaves the table
        /// unchanged.
        /// </summary>
        public void combos_trim(int combo_condition)
        {
            if (combo_condition != -1)
            {
                combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
            }
        }
        /// <summary>
        /// Same as combos_trim, but calls trim_combos_5_limit with the fixed values 51 and 1.
        /// </summary>
        public void combos_trim2(int combo_condition)
        {
            if ((combo_condition != -1))
            {
                combos_total = dll_imports.trim_combos_5_limit(best_combos, combos_total, combo_condition, 51, 1);
            }
        }

        /// <summary>
        /// Trims the exhaustive set one block file at a time. Each block is read in directly after
        /// the rows kept so far, the combined rows go to trim_combos_5_all_limit, and its return
        /// value becomes the kept count. The last block is passed with pass set to 1, all earlier
        /// ones with 0.
        /// </summary>
        public void combos_trim3(int combo_condition, int limit, int count)
        {
            int temp_total;
            // Next free row of all_combos_nums. Block 1 is read into rows 1..200,000; if the call
            // keeps 1,500 rows, prev_total becomes 1,501 and block 2 is read from row 1,501.
            int prev_total = 1;
            int pass = 0;
            for (int i = 1; i < combos_files_total; i++)
            {
                temp_total = combos_all_readnums(prev_total, combos_files[i]);
                // Rows held before trimming: the previously kept rows plus this block.
                all_combos_total = temp_total + prev_total - 1;

                all_combos_total = dll_imports.trim_combos_5_all_limit(all_combos_nums, all_combos_total, combo_condition, limit, count, pass);

                prev_total = all_combos_total + 1;

            }
            pass = 1;
            temp_total = combos_all_readnums(prev_total, combos_files[combos_files_total]);
            all_combos_total = temp_total + prev_total - 1;
            all_combos_total = dll_imports.trim_combos_5_all_limit(all_combos_nums, all_combos_total, combo_condition, limit, count, pass);
        }

        /// <summary>
        /// Trim used by the random analysis: the user's match value, with NUMS_FILTER and the
        /// user's count as limits.
        /// </summary>
        public void combos_trim4(int combo_condition, int count)
        {
            combos_total = dll_imports.trim_combos_5_limit(best_combos, combos_total, combo_condition, NUMS_FILTER, count);
        }

        /// <summary>
        /// Passes rows 1..combos_total to dll_imports.sort_combos_5; the row count is unchanged.
        /// </summary>
        public void combos_sort()
        {
            dll_imports.sort_combos_5(best_combos, combos_total);
        }

        /// <summary>
        /// Managed pairwise trim. For every pair of rows i &lt; j that share more than
        /// combo_condition numbers, row j is removed by shifting all later rows up by one. Earlier
        /// rows are always kept, so the result depends on row order. With condition 2, (1,2,3,4,5)
        /// is kept and (1,2,3,9,10), which shares 3, is removed.
        /// </summary>
        public void combos_trim5(int combo_condition)
        {
            int combos_total_matches;
            for (int i = 1; i <= combos_total; i++)
            {
                for (int j = (i + 1); j <= combos_total; j++)
                {
                    combos_total_matches = 0;
                    for (int k = 1; k <= 5; k++)
                    {
                        for (int l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == best_combos[j, l])
                            {
                                combos_total_matches++;
                            }
                        }
                    }



                    if (combos_total_matches > combo_condition)
                    {
                        // Only columns 1..5 are shifted; columns 6 and 7 of the moved rows stay
                        // where they were.
                        for (int l = j; l <= (combos_total - 1); l++)
                        {
                            for (int k = 1; k <= 5; k++)
                            {
                                best_combos[l, k] = best_combos[l + 1, k];
                            }
                        }

                        // j steps back so the row that moved into position j is also compared with
                        // row i.
                        j -= 1;
                        combos_total -= 1;
                    }
                }
            }
        }

        /// <summary>
        /// Passes best_combos rows 1..combos_total and draws 1..draws to
        /// dll_imports.matches_combos_5.
        /// </summary>
        public void combos_matches()
        {
            dll_imports.matches_combos_5(best_combos, combos_total, draws, nums);
        }

        /// <summary>
        /// Same call for the exhaustive set held in all_combos_nums.
        /// </summary>
        public void combos_matches2()
        {
            dll_imports.matches_combos_5_all(all_combos_nums, all_combos_total, draws, nums);
        }

        /// <summary>
        /// Managed matching: for each combination, counts per draw how many numbers it shares.
        /// Columns 6 and 7 get the highest level from 2 to 5 that any draw reached and how many
        /// draws reached it.
        /// </summary>
        public void combos_matches3()
        {
            bool matchnum2 = false;
            bool matchnum3 = false;
            bool matchnum4 = false;
            bool matchnum5 = false;
            int matches2 = 0;
            int matches3 = 0;
            int matches4 = 0;
            int matches5 = 0;
            int matchescount;

            MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws.\r\n\r\n" +
                "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.");
            
            for (int i = 1; i <= combos_total; i++)
            {
                matchnum2 = false;
                matchnum3 = false;
                matchnum4 = false;
                matchnum5 = false;
                matches2 = 0;
                matches3 = 0;
                matches4 = 0;
                matches5 = 0;

                for (int j = 1; j <= draws; j++)
                {
                    matchescount = 0;
                    for (int k = 1; k <= 5; k++)
                    {
                        for (int l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == nums[j, l])
                            {
                                matchescount++;
                            }
                        }
                    }

                    if (matchescount == 2)
                    {
                        matchnum2 = true;
                        matches2++;
                    }
                    else if (matchescount == 3)
                    {
                        matchnum3 = true;
                        matches3++;
                    }
                    else if (matchescount == 4)
                    {
                        matchnum4 = true;
                        matches4++;
                    }
                    else if (matchescount == 5)
                    {
                        matchnum5= true;
                        matches5++;
                    }
                }

                // Keeps only the highest level with a nonzero count. A combination sharing 2
                // numbers with 40 draws and 3 with 6 draws gets column 6 = 3 and column 7 = 6.
                // When no draw shares 2 or more, columns 6 and 7 keep their previous values.
                if (matches5 > 0)
                {
                    matchnum4 = false;
                    matchnum3 = false;
                    matchnum2 = false;
                }
                else if (matches4 > 0)
                {
                    matchnum5 = false;
                    matchnum2 = false;
                    matchnum3 = false;
                }
                else if (matches3 > 0)
                {
                    matchnum2 = false;
                    matchnum5 = false;
                    matchnum4 = false;
                }
                else if (matches2 > 0)
                {
                    matchnum3 = false;
                    matchnum5 = false;
                    matchnum4 = false;
                }


                if (matchnum2)
                {
                    best_combos[i, 6] = 2;
                    best_combos[i, 7] = matches2;
                }
                else if (matchnum3)
                {
                    best_combos[i, 6] = 3;
                    best_combos[i, 7] = matches3;
                }
                else if (matchnum4)
                {
                    best_combos[i, 6] = 4;
                    best_combos[i, 7] = matches4;
                }
                else if (matchnum5)
                {
                    best_combos[i, 6] = 5;
                    best_combos[i, 7] = matches5;
                }
            }
        }

        /// <summary>
        /// Sorts best_combos ascending by match level, then by times within equal levels, then by
        /// the numbers column by column within equal level and times.
        /// </summary>
        public void combos_matches_sort()
        {
            bool sort = false;
            int i, j, k, l, column;
            int[] arow = new int[7 + 1];

            System.Windows.Forms.MessageBox.Show("The application will now sort the matches. Please wait ...");
            form1.Refresh();

            // sort by the matches column, then by the times column for equal matches
            for (l = 1; l <= 2; l++)
            {
                // The first pass (l = 1) is a plain exchange sort on column 6. The second (l = 2)
                // swaps only rows with equal column 6, ordering them by column 7.
                for (i = 1; i <= combos_total; i++)
                {
                    for (j = (i + 1); j <= combos_total; j++)
                    {
                        column = l + 5;
                        sort = false;
                        if (l == 1)
                        {
                            if (best_combos[i, column] > best_combos[j, column])
                            {
                                sort = true;
                            }
                        }
                        else if ((best_combos[i, column] > best_combos[j, column]) && (best_combos[i, column - 1] == best_combos[j, column - 1]))
                        {
                            sort = true;
                        }

                        if (sort)
                        {
                            for (k = 1; k <= 7; k++)
                            {
                                arow[k] = best_combos[i, k];
                                best_combos[i, k] = best_combos[j, k];
                                best_combos[j, k] = arow[k];
                            }
                        }
                    }
                }
            }

            // sort the numbers within equal matches and times
            for (l = 1; l <= 5; l++)
            {
                for (i = 1; i <= combos_total; i++)
                {
                    // Read once per i; the swaps below happen only between rows with equal level
                    // and times, so these values remain true for row i after a swap.
                    int matches = best_combos[i, 6];
                    int times = best_combos[i, 7];

                    for (j = (i + 1); j <= combos_total; j++)
                    {
                        int matches2 = best_combos[j, 6];
                        int times2 = best_combos[j, 7];

                        sort = true;
                        for (column = 2; column <= l; column++)
                        {
                            if (best_combos[i, column - 1] != best_combos[j, column - 1])
                            {
                                sort = false;
                            }
                        }

                        if ((matches != matches2) || (times != times2))
                        {
                            sort = false;
                        }

                        if (sort && best_combos[i, l] > best_combos[j, l])
                        {
                            for (k = 1; k <= 7; k++)
                            {
                                arow[k] = best_combos[i, k];
                                best_combos[i, k] = best_combos[j, k];
                                best_combos[j, k] = arow[k];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for five numbers and finds the highest count of shared numbers (2..5) that any
        /// best_combos row reaches. It shows the first row reaching that count together with its
        /// line number. Invalid input reopens the dialog; one completed check ends the method.
        /// </summary>
        public void combos_check()
        {
            bool numstrue = false;
            string errmsg;
            string input;
            string[] array = new string[COMBOS_LIMIT];
            char[] charSeparators = new char[] { ' ' };
            int i, j, k, l, c = 0;
            int[] checktest = new int[6 + 1];
            int[] matchnums = new int[5 + 1];
            int matchnums2 = 1;
            bool fileOpen;
            bool chk2 = false;
            bool chk3 = false;
            bool chk4 = false;
            bool chk5 = false;
            int chk2_c = 0;
            int chk3_c = 0;
            int chk4_c = 0;
            int chk5_c = 0;
            int matches;


            Dialog1 d1 = new Dialog1();

            fileOpen = true;
            while (fileOpen)
            {
                d1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                d1.label2.Text = "Make sure there are spaces between the numbers.";
                d1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                d1.label5.Text = "It will find if the entered numbers have 2, 3, 4, or 5 numbers matching the predicted numbers.\r\n" + 
                    "For example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\n" +
                    "and enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\n" +
                    "to see if the last drawn numbers match any of the predicted numbers.";
                d1.label4.Text = "The last stored date is " + drawdate[draws];
                d1.label6.Text = "Enter 5 numbers in the range of 1 to 75.";
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    input = d1.textBox1.Text;
                    if (input == "")
                    {
                        errmsg = "You must enter the numbers. Please try again.";
                        System.Windows.Forms.MessageBox.Show(errmsg);
                        continue;
                    }

                    // Split on single spaces, then packed as in readnums so repeated spaces are
                    // tolerated.
                    array = input.Split(charSeparators);

                    int kk = -1;
                    for (i = 0; i < array.Length; i++)
                    {
                        if (array[i] != "")
                        {
                            kk++;
                            array[kk] = array[i];
                        }
                    }

                    // kk is the last packed index, so 4 means exactly five tokens.
                    if (kk != 4)
                    {
                        errmsg = "You must enter exactly 5 numbers. Please try again.";
                        System.Windows.Forms.MessageBox.Show(errmsg);
                        continue;
                    }

                    int index = 0;
                    numstrue = false;
                    for (i = 0; i <= 4; i++)
                    {
                        try
                        {
                            int.Parse(array[index]);
                        }
                        catch (Exception)
                        {
                            numstrue = true;
                            break;
                        }
                        index++;
                    }

                    if (numstrue)
                    {
                        errmsg = "Please enter a valid number. Please try again.";
                        System.Windows.Forms.MessageBox.Show(errmsg);
                        continue;
                    }
                    else
                    {
                        index = 0;
                        for (i = 1; i <= 5; i++)
                        {
                            checktest[i] = Convert.ToInt32(array[index]);
                            index++;
                        }

                        numstrue = false;
                        for (i = 1; i <= 5; i++)
                        {
                            if ((checktest[i] < 1) || (checktest[i] > NUMLIMIT))
                            {
                                numstrue = true;
                            }
                        }


                        if (numstrue)
                        {
                            errmsg = "The entered numbers were out of range. Please try again.";
                            System.Windows.Forms.MessageBox.Show(errmsg);
                            continue;
                        }

                        numstrue = false;
                        for (i = 1; i <= 5; i++)
                        {
                            for (j = (i + 1); j <= 5; j++)
                            {
                                if (checktest[i] == checktest[j])
                                {
                                    numstrue = true;
                                }
                            }
                        }

                        if (numstrue == true)
                        {
                            errmsg = "Some of the 5 pick numbers were equal. Please try again.";
                            System.Windows.Forms.MessageBox.Show(errmsg);
                            continue;
                        }

                        chk2 = false;
                        c = 0;
                        k = 1;

                        for (; k <= combos_total; k++)
                        {
                            matches = 0;
                            l = 1;
                            for(; l <= 5; l++)
                            {
                                for (j = 1; j <= 5; j++)
                                {
                                    if(best_combos[k, l] == checktest[j])
                                    {
                                        matches++;
                                    }
                                }
                            }

                            // c is the best level so far. A row counts at its level only if that
                            // level is at least c, so once a higher level has been seen, lower
                            // ones are ignored. matchnums therefore ends up holding the first row
                            // that reached the final highest level. Rows sharing 2, 3, 2, 3
                            // numbers store row 1, then row 2; rows 3 and 4 are not stored.
                            if(matches > c)
                            {
                                c = matches;
                            }

                            if ((matches == 2) && (matches >= c))
                            {
                                chk2 = true;
                                chk2_c++;
                                if (chk2_c == 1)
                                {
                                    // matchnums2 is the row number k, which is the rank shown in
                                    // the saved results files.
                                    matchnums2 = k;
                                    l = 1;
                                    for(; l <= 5; l++)
                                    {
                                        matchnums[l] = best_combos[k, l];
                                    }
                                }
                            }
                            else if ((matches == 3) && (matches >= c))
                            {
                                chk3 = true;
                                chk3_c++;
                                if (chk3_c == 1)
                                {
                                    matchnums2 = k;
                                    l = 1;
                                    for(; l <= 5; l++)
                                    {
                                        matchnums[l] = best_combos[k, l];
                                    }
                                }
                            }
                            else if ((matches == 4) && (matches >= c))
                            {
                                chk4 = true;
                                chk4_c++;
                                if (chk4_c == 1)
                                {
                                    matchnums2 = k;
                                    l = 1;
                                    for(; l <= 5; l++)
                                    {
                                        matchnums[l] = best_combos[k, l];
                                    }
                                }
                            }
                            else if ((matches == 5) && (matches >= c))
                            {
                                chk5 = true;
                                chk5_c++;
                                if (chk5_c == 1)
                                {
                                    matchnums2 = k;
                                    l = 1;
                                    for(; l <= 5; l++)
                                    {
                                        matchnums[l] = best_combos[k, l];
                                    }
                                }
                            }
                        }

                        // Keeps only the highest level's flag, so the message reports a single
                        // level.
                        if (chk5)
                        {
                            chk2 = false;
                            chk3 = false;
                            chk4 = false;
                        }
                        else if (chk4)
                        {
                            chk2 = false;
                            chk3 = false;
                            chk5 = false;
                        }
                        else if (chk3)
                        {
                            chk2 = false;
                            chk4 = false;
                            chk5 = false;
                        }
                        else if (chk2)
                        {
                            chk3 = false;
                            chk4 = false;
                            chk5 = false;
                        }

                        if (chk2)
                        {
                            errmsg = "Numbers 2 found:  " + matchnums[1] + "  " + matchnums[2] + "  " + matchnums[3] + "  " + matchnums[4] + "  " + matchnums[5] + "  line " + matchnums2;
                            System.Windows.Forms.MessageBox.Show(errmsg);
                        }
                        else if (chk3)
                        {
                            errmsg = "Numbers 3 found:  " + matchnums[1] + "  " + matchnums[2] + "  " + matchnums[3] + "  " + matchnums[4] + "  " + matchnums[5] + "  line " + matchnums2;
                            System.Windows.Forms.MessageBox.Show(errmsg);
                        }
                        else if (chk4)
                        {
                            errmsg = "Numbers 4 found:  " + matchnums[1] + "  " + matchnums[2] + "  " + matchnums[3] + "  " + matchnums[4] + "  " + matchnums[5] + "  line " + matchnums2;
                            System.Windows.Forms.MessageBox.Show(errmsg);
                        }
                        else if (chk5)
                        {
                            errmsg = "Numbers 5 found:  " + matchnums[1] + "  " + matchnums[2] + "  " + matchnums[3] + "  " + matchnums[4] + "  " + matchnums[5] + "  line " + matchnums2;
                            System.Windows.Forms.MessageBox.Show(errmsg);
                        }
                        else
                        {
                            errmsg = "Your numbers did not have any matches or there was only 1 number matching.";
                            System.Windows.Forms.MessageBox.Show(errmsg);
                        }
                        fileOpen = false;
                    }
                }
                else
                {
                    fileOpen = false;
                }
            }
        }

        /// <summary>
        /// Writes best_combos rows and their match columns to the report named by the do_combos
        /// flag that the calling entry point set, then clears the flags. With no flag set, the
        /// fixed non-modular file under appPath is written.
        /// </summary>
        public void combos_output()
        {
            int i, j;
            string line = "";

            string path = appPath;

            if ((do_combos_2 == false) && (do_combos_3 == false) && (do_combos_4 == false) && (do_combos_5 == false))
            {
                path = path + "\\MM_combos_output_all_nums_non_modular2_1.txt";
                line = "These combinations were picked from the top 20 of the leat played numbers of 1-56.\r\n";
                line = line + "For the best combinations for numbers above 56 see the option for Tools > Complete Analysis > Mega Millions> Numbers.\r\n";
                line = line + "About 16,800 combinations were generated from those top 20 numbers.\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
                line = line + "Set       Numbers 1-5                    Matches\r\n\r\n";
            }
            else if (do_combos_2 == true && do_combos_3 == false && do_combos_4 == false && do_combos_5 == false)
            {
                path = outputFolderGame + "combos_averages.txt";
                line = "These combinations were picked from the numbers ranks averages for numbers of 1-75.\r\n\r\n";
                line = line + "About 59,000 combinations were generated from those numbers.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                line = line + "which more than your entered number matched between sets.\r\n\r\n";
                line = line + "Set        Numbers 1-5           Matches\r\n\r\n";

            }
            else if (do_combos_2 == false && do_combos_3 == true && do_combos_4 == false && do_combos_5 == false)
            {
                path = outputFolderGame + "combos_predict.txt";
                line = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-75.\r\n\r\n";
                line = line + "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
                line = line + "The total depends on the predicted ranks.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                line = line + "which more than your entered number matched between sets.\r\n\r\n";
                line = line + "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (do_combos_2 == false && do_combos_3 == false && do_combos_4 == true && do_combos_5 == false)
            {
                path = outputFolderGame + "combos_random.txt";
                line = "These combinations were picked by generating random numbers for the 5 pick numbers of 1-75.\r\n\r\n";
                line = line + "100,000 combinations were generated.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for which more \r\n";
                line = line + "than your enetered number matched for all sets of numbers, and having more than 1 number above 51.\r\n\r\n";
                line = line + "The low occurrence of numbers above 51 in the numbers history distorts the results when sorted by matches.\r\n\r\n";
                line = line + "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
                line = line + "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (do_combos_2 == false && do_combos_3 == false && do_combos_4 == false && do_combos_5 == true)
            {
                path = outputFolderGame + "combos_offset.txt";
                line = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-75.\r\n\r\n";
                line = line + "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
                line = line + "About 59,0800 combinations were generated from those numbers.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                line = line + "which more than your entered number matched between sets.\r\n\r\n";
                line = line + "Set        Numbers 1-5           Matches\r\n\r\n";
            }

            // Cleared before writing, so the next run starts with no flag set.
            do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
            StreamWriter outFile = new StreamWriter(path);
            outFile.WriteLine(line);

            for (i = 1; i <= combos_total; i++)
            {
                // The set number gets one space for each of 10, 100, 1000, 10,000 and 100,000 it
                // is below, then three spaces, so numbers up to six digits line up.
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }
                if (i < 100000)
                {
                    line = line + " ";
                }
                line = line + "   ";

                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  ";
                    line = line + best_combos[i, j].ToString();
                }

                // Columns 6 and 7 are written in the "Matches ... numbers of times" wording that
                // combos_readnums_mod reads back.
                line = line + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
                outFile.WriteLine(line);
            }

            outFile.Close();
        }

        /// <summary>
        /// Checks five entered numbers plus an extra ball against every draw in the history. It
        /// reports the highest level reached (2..5 shared numbers, or 6 when all five and the extra
        /// ball agree) and how many draws reached it.
        /// </summary>
        public void check_matches()
        {
            bool numstrue = false;
            string errmsg;
            string input;
            string[] array = new string[COMBOS_LIMIT];
            char[] charSeparators = new char[] { ' ' };
            int i, j, k;
            int[] checktest = new int[6 + 1];
            bool match2, match3, match4, match5, match6;
            int matches2, matches3, matches4, matches5, matches6;
            int matchescount;
            bool fileOpen;

            Dialog1 d1 = new Dialog1();

            fileOpen = true;
            while (fileOpen)
            {
                d1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                d1.label2.Text = "Make sure there are spaces between the numbers.";
                d1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                d1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5 or 6 number matches from the\r\nprevious drawings.";
                d1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 4, 5 and 6 number matches .";
                d1.label6.Text = "Enter 5 numbers in the range of 1 to 75, followed by the Mega ball in the range of 1 to 15.";
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    input = d1.textBox1.Text;
                    if (input == "")
                    {
                        errmsg = "You must enter the numbers. Please try again.";
                        System.Windows.Forms.MessageBox.Show(errmsg);
                        continue;
                    }

                    array = input.Split(charSeparators);

                    int kk = -1;
                    for (i = 0; i < array.Length; i++)
                    {
                        if (array[i] != "")
                        {
                            kk++;
                            array[kk] = array[i];
                        }
                    }

                    // kk of 5 means exactly six tokens: five numbers and the extra ball.
                    if (kk != 5)
                    {
                        errmsg = "You must enter exactly 6 numbers. Please try again.";
                        System.Windows.Forms.MessageBox.Show(errmsg);
                        continue;
                    }

                    int index = 0;
                    numstrue = false;
                    for (i = 0; i <= 5; i++)
                    {
                        try
                        {
                            int.Parse(array[index]);
                        }
                        catch (Exception)
                        {
                            numstrue = true;
                            break;
                        }
                        index++;
                    }

                    if (numstrue)
                    {
                        errmsg = "Please enter a valid number. Please try again.";
                        System.Windows.Forms.MessageBox.Show(errmsg);
                        continue;
                    }
                    else
                    {
                        index = 0;
                        for (i = 1; i <= 6; i++)
                        {
                            checktest[i] = Convert.ToInt32(array[index]);
                            index++;
                        }

                        numstrue = false;
                        for (i = 1; i <= 5; i++)
                        {
                            if ((checktest[i] < 1) || (checktest[i] > NUMLIMIT))
                            {
                                numstrue = true;
                            }
                        }

                        // The extra ball must be 1..15 here, the same later range readnums
                        // applies, even though early draws in the file may hold balls up to
                        // XLIMIT.
                        if((checktest[6] < 1) || (checktest[6] > 15)){
                            numstrue = true;
                        }


                        if (numstrue)
                        {
                            errmsg = "The entered numbers were out of range. Please try again.";
                            System.Windows.Forms.MessageBox.Show(errmsg);
                            continue;
                        }

                        numstrue = false;
                        for (i = 1; i <= 5; i++)
                        {
                            for (j = (i + 1); j <= 5; j++)
                            {
                                if (checktest[i] == checktest[j])
                                {
                                    numstrue = true;
                                }
                            }
                        }

                        if (numstrue == true)
                        {
                            errmsg = "Some of the 5 pick numbers were equal. Please try again.";
                            System.Windows.Forms.MessageBox.Show(errmsg);
                            continue;
                        }

                        // Valid input ends the dialog loop after this one check.
                        fileOpen = false;
                        match2 = false;
                        match3 = false;
                        match4 = false;
                        match5 = false;
                        match6 = false;
                        matches2 = 0;
                        matches3 = 0;
                        matches4 = 0;
                        matches5 = 0;
                        matches6 = 0;
                        for (i = 1; i <= draws; i++)
                        {
                            matchescount = 0;
                            for (j = 1; j <= 5; j++)
                            {
                                for (k = 1; k <= 5; k++)
                                {
                                    if (nums[i, j] == checktest[k])
                                    {
                                        matchescount++;
                                    }
                                }
                            }

                            if (matchescount == 2)
                            {
                                match2 = true;
                                matches2++;
                            }
                            else if (matchescount == 3)
                            {
                                match3 = true;
                                matches3++;
                            }
                            else if (matchescount == 4)
                            {
                                match4 = true;
                                matches4++;
                            }
                            else if (matchescount == 5)
                            {
                                match5 = true;
                                matches5++;
                            }

                            // A draw matching all five numbers and the extra ball is counted both
                            // as a 5 and as a 6; the 6 takes precedence below.
                            if ((xball[i] == checktest[6]) && (matchescount == 5))
                            {
                                match6 = true;
                                matches6++;
                            }
                        }

                        if (matches6 > 0)
                        {
                            match2 = false;
                            match3 = false;
                            match4 = false;
                            match5 = false;
                        }
                        else if (matches5 > 0)
                        {
                            match2 = false;
                            match3 = false;
                            match4 = false;
                            match6 = false;
                        }
                        else if (matches4 > 0)
                        {
                            match2 = false;
                            match3 = false;
                            match6 = false;
                            match5 = false;
                        }
                        else if (matches3 > 0)
                        {
                            match2 = false;
                            match6 = false;
                            match4 = false;
                            match5 = false;
                        }
                        else if (matches2 > 0)
                        {
                            match6 = false;
                            match3 = false;
                            match4 = false;
                            match5 = false;
                        }

                        if (match2)
                        {
                            errmsg = "Your numbers found only the matches of 2 numbers " + matches2 + " number of times.";
                        }
                        else if (match3)
                        {
                            errmsg = "Your numbers found only the matches of 3 numbers " + matches3 + " number of times.";
                        }
                        else if (match4)
                        {
                            errmsg = "Your numbers found only the matches of 4 numbers " + matches4 + " number of times.";
                        }
                        else if (match5)
                        {
                            errmsg = "Your numbers found only the matches of 5 numbers " + matches5 + " number of times.";
                        }
                        else if (match6)
                        {
                            errmsg = "Your numbers found the matches of 6 numbers " + matches6 + " number of times.";
                        }
                        else
                        {
                            errmsg = "Your numbers did not have any matches or there was only 1 number matching.";
                        }

                        System.Windows.Forms.MessageBox.Show(errmsg);
                    }
                }
                else
                {
                    fileOpen = false;
                }
            }
        }

        /// <summary>
        /// For each draw from the second onward, compares its numbers with every earlier draw.
        /// check_matches_hist gets the highest level reached, using the same levels as
        /// check_matches, and how many earlier draws reached it. Draw 1 gets no entry.
        /// </summary>
        public void check_matches_history()
        {
            System.Windows.Forms.MessageBox.Show("This operation checks each draw date numbers for the number of matches for previous draws.\r\n\r\n" +
                "Please wait while the application does this. The speed will depend on the speed of your computer.");
            for (int i = 2; i <= draws; i++)
            {
                bool match2 = false;
                bool match3 = false;
                bool match4 = false;
                bool match5 = false;
                bool match6 = false;

                int matches2 = 0;
                int matches3 = 0;
                int matches4 = 0;
                int matches5 = 0;
                int matches6 = 0;
                // Only earlier draws are compared, so each message reflects the history as it
                // stood at that draw.
                for (int j = 1; j < i; j++)
                {
                    int matchescount = 0;
                    for (int k = 1; k <= 5; k++)
                    {
                        for (int l = 1; l <= 5; l++)
                        {
                            if (nums[i, k] == nums[j, l])
                            {
                                matchescount++;
                            }
                        }
                    }

                    if (matchescount == 2)
                    {
                        match2 = true;
                        matches2++;
                    }
                    else if (matchescount == 3)
                    {
                        match3 = true;
                        matches3++;
                    }
                    else if (matchescount == 4)
                    {
                        match4 = true;
                        matches4++;
                    }
                    else if (matchescount == 5)
                    {
                        match5 = true;
                        matches5++;
                    }

                    if ((xball[i] == xball[j]) && (matchescount == 5))
                    {
                        match6 = true;
                        matches6++;
                    }
                }

                if (matches6 > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match5 = false;
                }
                else if (matches5 > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match6 = false;
                }
                else if (matches4 > 0)
                {
                    match2 = false;
                    match3 = false;
                    match5 = false;
                    match6 = false;
                }
                else if (matches3 > 0)
                {
                    match2 = false;
                    match4 = false;
                    match5 = false;
                    match6 = false;
                }
                else if (matches2 > 0)
                {
                    match3 = false;
                    match4 = false;
                    match5 = false;
                    match6 = false;
                }

                string errmsg;
                if (match2)
                {
                    errmsg = "Matches 2 numbers " + matches2 + " number of times.";
                }
                else if (match3)
                {
                    errmsg = "Matches 3 numbers " + matches3 + " number of times.";
                }
                else if (match4)
                {
                    errmsg = "Matches 4 numbers " + matches4 + " number of times.";
                }
                else if (match5)
                {
                    errmsg = "Matches 5 numbers " + matches5 + " number of times.";
                }
                else if(match6)
                {
                    errmsg = "Matches 6 numbers " + matches6 + " number of times.";
                }
                else
                {
                    errmsg = "The numbers did not have any matches or there was only 1 number matching.";
                }
                // Read by check_matches_history_output, which must run after this method to show
                // these messages.
                check_matches_hist[i] = errmsg;
            }
        }

        /// <summary>
        /// Writes each draw in the printnums layout followed by its stored message. The first
        /// draw's entry is null, which string concatenation turns into nothing.
        /// </summary>
        public void check_matches_history_output()
        {
            string line;
            int i, j;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "checkmatcheshistory.txt");
            line = "Draw  Date        Numbers 1 thru 5    MB    Check matches for all the Mega Millions draws prior to the listed date\r\n\r\n";
            outFile.WriteLine(line);

            for (i = 1; i <= draws; i++)
            {
                line = i.ToString() + "  ";

                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                if (i < 1000)
                {
                    line = line + " ";
                }

                line = line + drawdate[i];

                for (j = 1; j <= 5; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + "  " + nums[i, j].ToString();
                }

                if (xball[i] < 10)
                {
                    line = line + " ";
                }

                line = line + "  " + xball[i].ToString();

                line = line + "    " + check_matches_hist[i];
                outFile.WriteLine(line);
            }

            outFile.Close();
        }

        /// <summary>
        /// Asks how many recent draws to sort, with the current total prefilled, and returns a
        /// value in 1..draws, or -1 on cancel.
        /// </summary>
        public int sort_input_validate()
        {
            int parameter;
            string sortdraws;
            bool fileOpen;
            Dialog5_sort_input d5 = new Dialog5_sort_input();

            parameter = -1;
            fileOpen = true;
            while (fileOpen)
            {
                d5.textBox1.Text = draws.ToString();
                d5.label2.Text = "USA Mega Millions";
                parameter = -1;
                if (d5.ShowDialog() == DialogResult.OK)
                {
                    sortdraws = d5.textBox5.Text;

                    if (sortdraws == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                        continue;
                    }

                    try
                    {
                        int.Parse(sortdraws);
                    }
                    catch (Exception e)
                    {
                        sortdraws = "Please enter a number between 1 and " + draws.ToString();
                        MessageBox.Show(sortdraws);
                        continue;
                    }

                    parameter = Convert.ToInt32(sortdraws);

                    if ((parameter < 1) || (parameter > draws))
                    {
                        sortdraws = "Please enter a number between 1 and " + draws.ToString();
                        MessageBox.Show(sortdraws);
                    }
                    else
                    {
                        fileOpen = false;
                    }
                }
                else
                {
                    fileOpen = false;
                }
            }
            d5.Close();
            return parameter;
        }
        /// <summary>
        /// Counts number and extra-ball frequencies over the last sortdraws draws and fills
        /// sortnums and sortxball sorted ascending by count, so row 1 holds the least drawn.
        /// Numbers above NUMS_FILTER and balls above XBALL_FILTER are then moved behind the rest.
        /// sortdraws must not exceed draws; 0 counts nothing.
        /// </summary>
        public void sort(int sortdraws)
        {
            int i, j, k;
            int t;

            for (i = 1; i <= NUMLIMIT; i++)
            {
                numstotal[i] = 0;
            }

            for (i = 1; i <= XLIMIT; i++)
            {
                xballtotal[i] = 0;
            }

            // With 1800 draws and sortdraws 15, rows 1786..1800 are counted.
            for (i = draws; i >= ((draws - sortdraws) + 1); i--)
            {
                for (j = 1; j <= 5; j++)
                {
                    numstotal[nums[i, j]]++;
                }
                xballtotal[xball[i]]++;
            }

            for (i = 1; i <= XLIMIT; i++)
            {
                sortxball[i, 1] = i;
                sortxball[i, 2] = xballtotal[i];
            }
            for (i = 1; i <= NUMLIMIT; i++)
            {
                sortnums[i, 1] = i;
                sortnums[i, 2] = numstotal[i];
            }

            // Exchange sort using a strict > comparison; t is set back to 2 before each comparison
            // because the swap uses it as a temporary.
            for (i = 1; i <= XLIMIT; i++)
            {
                for (j = (i + 1); j <= XLIMIT; j++)
                {
                    t = 2;
                    if (sortxball[i, t] > sortxball[j, t])
                    {
                        k = sortxball[i, 1];
                        t = sortxball[i, 2];
                        sortxball[i, 1] = sortxball[j, 1];
                        sortxball[i, 2] = sortxball[j, 2];
                        sortxball[j, 1] = k;
                        sortxball[j, 2] = t;
                    }
                }
            }

            // For each position holding a ball above XBALL_FILTER, swaps it with the next ball at
            // or below the filter. Balls 1..15 move forward while keeping their sorted order, so
            // the first 15 rows hold balls 1..15 ranked by count.
            for (i = 1; i <= XLIMIT; i++)
            {
                t = 1;
                if (sortxball[i, t] > XBALL_FILTER)
                {
                    for (j = (i + 1); j <= XLIMIT; j++)
                    {
                        if (sortxball[j, t] <= XBALL_FILTER)
                        {
                            k = sortxball[i, 1];
                            t = sortxball[i, 2];
                            sortxball[i, 1] = sortxball[j, 1];
                            sortxball[i, 2] = sortxball[j, 2];
                            sortxball[j, 1] = k;
                            sortxball[j, 2] = t;
                            break;
                        }
                    }
                }
            }

            for (i = 1; i <= XLIMIT; i++)
            {
                t = 1;
                if (sortxball[i, t] > XBALL_FILTER)
                {
                    for (j = (i + 1); j <= XLIMIT; j++)
                    {
                        if ((sortxball[j, t] > XBALL_FILTER) && (sortxball[i, t + 1] > sortxball[j, t + 1]))
                        {
                            k = sortxball[i, 1];
                            t = sortxball[i, 2];
                            sortxball[i, 1] = sortxball[j, 1];
                            sortxball[i, 2] = sortxball[j, 2];
                            sortxball[j, 1] = k;
                            sortxball[j, 2] = t;
                        }
                    }
                }
            }
            // The same ascending exchange sort for the main numbers.
            for (i = 1; i <= NUMLIMIT; i++)
            {
                for (j = (i + 1); j <= NUMLIMIT; j++)
                {
                    t = 2;
                    if (sortnums[i, t] > sortnums[j, t])
                    {
                        k = sortnums[i, 1];
                        t = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = k;
                        sortnums[j, 2] = t;
                    }
                }
            }

            // Each number above NUMS_FILTER is swapped with the next number at or below it.
            // Numbers 1..56 move forward while keeping their ascending-count order, so ranks 1..56
            // end up holding exactly those numbers. The numbers above the filter lose their order,
            // which the next pass restores.
            for (i = 1; i <= NUMLIMIT; i++)
            {
                t = 1;
                if (sortnums[i, t] > NUMS_FILTER)
                {
                    for (j = (i + 1); j <= NUMLIMIT; j++)
                    {
                        if (sortnums[j, t] <= NUMS_FILTER)
                        {
                            k = sortnums[i, 1];
                            t = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = k;
                            sortnums[j, 2] = t;
                            break;
                        }
                    }
                }
            }

            // Re-sorts the numbers above NUMS_FILTER among themselves by count; t is set back to 1
            // after each swap because the swap used it as a temporary. Result: ranks 57..75 hold
            // numbers 57..75, least drawn first.
            for (i = 1; i <= NUMLIMIT; i++)
            {
                t = 1;
                if (sortnums[i, t] > NUMS_FILTER)
                {
                    for (j = (i + 1); j <= NUMLIMIT; j++)
                    {
                        if ((sortnums[j, t] > NUMS_FILTER) && (sortnums[i, t + 1] > sortnums[j, t + 1]))
                        {
                            k = sortnums[i, 1];
                            t = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = k;
                            sortnums[j, 2] = t;
                            t = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes numbersanalysis.txt: frequency tables for the last 15, 30, 45, ... draws and a
        /// final one for all draws, then how often each number fell in the 20, 10 and 5 least-drawn
        /// ranks across those tables. With at least 15 draws it leaves sortnums holding the
        /// all-draws ranking, and bestpicksnums20, 10 and 5 sorted by those counts.
        /// </summary>
        public void analysisnums()
        {
            int j, x;
            int i;
            bool range_true, iterate_again;
            string dates;
            System.IO.StreamWriter write_analysis = new System.IO.StreamWriter(outputFolderGame + "numbersanalysis.txt");

            write_analysis.WriteLine("These sorted draws are in sets of 15.");
            write_analysis.WriteLine("That is because there are 75 numbers to choose from.");
            write_analysis.WriteLine("And 5 (numbers per draw) times 15 = 75.");
            write_analysis.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            write_analysis.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");


            dates = "             Least Drawn                                                               ";
            dates = dates + "                                                                                    ";
            dates = dates + "                                                                                    ";
            dates = dates + "                                                                                                                      Most Drawn";

            write_analysis.WriteLine(dates + "\r\n");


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

            // 100 draws give i = 6 windows (15..90); since 90 < 100, iterate_again adds a seventh
            // pass over all 100 draws. With exactly 90 draws the sixth window already covers
            // everything and is labelled as the total. With fewer than 15 draws i is 0, no window
            // is written, and the best-pick counts stay zero.
            i = draws / NUMSSORTRANGE;
            range_true = false;
            if ((i * NUMSSORTRANGE) < draws)
            {
                iterate_again = true;
            }
            else
            {
                iterate_again = false;
            }
            for (int k = 1; k <= i; k++)
            {
                x = k * NUMSSORTRANGE;
                if (range_true == true)
                {
                    x = draws;
                }
                // sort rewrites sortnums for this window, and the counts and output below read it.
                sort(x);
                j = x;

                dates = (j).ToString();
                if (range_true == true)
                {
                    dates = "The Total " + dates + " draws";
                }
                else if ((k == i) && (iterate_again == false))
                {
                    dates = "The Total " + dates + " draws";
                }
                else
                {
                    dates = "The last " + dates + " draws";
                }
                write_analysis.WriteLine("\r\n" + dates);

                for (j = 1; j <= NUMLIMIT; j++)
                {
                    
                    // Being in ranks 1..20, 1..10 or 1..5 of the current window adds one to that
                    // number's count in the matching table.
                    if (j <= COMBOS_LIMIT)
                    {
                        bestpicksnums20[sortnums[j, 1], 2]++;
                    }
                    
                    if (j <= 10)
                    {
                        bestpicksnums10[sortnums[j, 1], 2]++;
                    }

                    if (j <= 5)
                    {
                        bestpicksnums5[sortnums[j, 1], 2]++;
                    }
                }

                analysis_output(sortnums, NUMLIMIT, write_analysis);
                // Decrementing k makes the loop run k = i once more with range_true set, which
                // switches x to draws for the final pass.
                if (k == i && range_true == false && iterate_again == true)
                {
                    k--;
                    range_true = true;
                }
            }

            bestpicks_output(bestpicksnums20, NUMLIMIT, COMBOS_LIMIT, write_analysis);

            bestpicks_output(bestpicksnums10, NUMLIMIT, 10, write_analysis);

            bestpicks_output(bestpicksnums5, NUMLIMIT, 5, write_analysis);
            write_analysis.Close();
        }

        /// <summary>
        /// Prints three aligned rows (rank, number and count) for the first limit entries of a rank
        /// table. Each field is padded to width 5 for values under 1000.
        /// </summary>
        public void analysis_output(int[,] array, int limit, System.IO.StreamWriter outFile)
        {
            int i;
            string line, temp;

            //print the header

            line = "Rank     ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)
                {
                    line = line + " ";
                }

                if (i < 100)
                {
                    line = line + " ";
                }

                temp = i.ToString();
                line = line + "  " + temp;
            }
            outFile.WriteLine("\r\n" + line);

            //print numbers
            line = "Numbers  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)
                {
                    line = line + " ";
                }

                if (array[i, 1] < 100)
                {
                    line = line + " ";
                }

                temp = array[i, 1].ToString();
                line = line + "  " + temp;
            }
            outFile.WriteLine("\r\n" + line);

            //print totals

            line = "Totals   ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)
                {
                    line = line + " ";
                }

                if (array[i, 2] < 100)
                {
                    line = line + " ";
                }
                temp = array[i, 2].ToString();
                line = line + "  " + temp;
            }

            outFile.WriteLine("\r\n" + line + "\r\n");
        }
        /// <summary>
        /// Sorts array descending by its count column in place, which reorders the caller's array.
        /// It then prints rank, number and occurrence rows for the first limit entries; picks only
        /// changes the heading text.
        /// </summary>
        public void bestpicks_output(int[,] array, int limit, int picks, System.IO.StreamWriter outFile)
        {
            int i = 1, j, k;
            int l;

            for (i = 1; i <= limit; i++)	// sort the numbers by best picks
            {
                for (j = (i + 1); j <= limit; j++)
                {
                    l = 2;
                    if (array[i, l] < array[j, l])
                    {
                        k = array[i, 1];
                        l = array[i, 2];
                        array[i, 1] = array[j, 1];
                        array[i, 2] = array[j, 2];
                        array[j, 1] = k;
                        array[j, 2] = l;
                    }
                }
            }

            string line = "The following is number of occurences in the top least " + picks.ToString() + " drawn from the above data";
            string temp;

            outFile.WriteLine("\r\n\r\n" + line + "\r\n");

            //print the header

            line = "Rank        ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }

                k = i;
                temp = k.ToString();
                line = line + "  " + temp;
            }
            outFile.WriteLine("\r\n" + line + "\r\n");

            //print numbers
            line = "Numbers     ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)
                {
                    line = line + " ";
                }
                if (array[i, 1] < 100)
                {
                    line = line + " ";
                }

                temp = array[i, 1].ToString();
                line = line + "  " + temp;
            }
            outFile.WriteLine(line + "\r\n");

            //print totals

            line = "Occurences  ";

            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)
                {
                    line = line + " ";
                }
                if (array[i, 2] < 100)
                {
                    line = line + " ";
                }

                temp = array[i, 2].ToString();
                line = line + "  " + temp;
            }

            outFile.WriteLine(line + "\r\n");
        }
        /// <summary>
        /// For each draw i from the newest down to 2, ranks all numbers by frequency in draws 1..i
        /// − 1, with the same NUMS_FILTER ordering as sort. The ranks of draw i's five numbers are
        /// stored, sorted ascending, in numsrank[i]. Row 1 is never filled because no draw comes
        /// before it. Optionally writes numbersranks.txt. Overwrites numstotal and sortnums.
        /// </summary>
        public void analysisnumsrank(bool printresults)
        {
            int i, j, k, l;

            // Every draw recounts all earlier draws, so the cost grows with the square of the
            // history length.
            for (i = draws; i >= 2; i--)
            {
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    numstotal[j] = 0;
                }

                // add up the numbers
                for (j = (i - 1); j >= 1; j--)
                {
                    for (k = 1; k <= 5; k++)
                    {
                        numstotal[nums[j, k]]++;
                    }
                }

                for (j = 1; j <= NUMLIMIT; j++)
                {
                    sortnums[j, 1] = j;
                    sortnums[j, 2] = numstotal[j];
                }

                for (j = 1; j <= NUMLIMIT; j++)
                {
                    for (k = (j + 1); k <= NUMLIMIT; k++)
                    {
                        l = 2;
                        if (sortnums[j, l] > sortnums[k, l])
                        {
                            l = sortnums[j, 1];
                            int t = sortnums[j, 2];
                            sortnums[j, 1] = sortnums[k, 1];
                            sortnums[j, 2] = sortnums[k, 2];
                            sortnums[k, 1] = l;
                            sortnums[k, 2] = t;
                        }
                    }
                }

                // Same two filter passes as in sort, so ranks here mean the same thing as the
                // ranks sort produces.
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    l = 1;
                    if (sortnums[j, l] > NUMS_FILTER)
                    {
                        for (k = (j + 1); k <= NUMLIMIT; k++)
                        {
                            if (sortnums[k, l] <= NUMS_FILTER)
                            {
                                l = sortnums[j, 1];
                                int t = sortnums[j, 2];
                                sortnums[j, 1] = sortnums[k, 1];
                                sortnums[j, 2] = sortnums[k, 2];
                                sortnums[k, 1] = l;
                                sortnums[k, 2] = t;
                                break;
                            }
                        }
                    }
                }

                for (j = 1; j <= NUMLIMIT; j++)
                {
                    l = 1;
                    if (sortnums[j, l] > NUMS_FILTER)
                    {
                        for (k = (j + 1); k <= NUMLIMIT; k++)
                        {
                            if ((sortnums[k, l] > NUMS_FILTER) && (sortnums[j, l + 1] > sortnums[k, l + 1]))
                            {
                                l = sortnums[j, 1];
                                int t = sortnums[j, 2];
                                sortnums[j, 1] = sortnums[k, 1];
                                sortnums[j, 2] = sortnums[k, 2];
                                sortnums[k, 1] = l;
                                sortnums[k, 2] = t;
                                l = 1;
                            }
                        }
                    }
                }

                for (j = 1; j <= 5; j++)
                {
                    for (k = 1; k <= NUMLIMIT; k++)
                    {
                        // There is no break, but each number occupies exactly one row of sortnums,
                        // so exactly one rank is found per number.
                        if (nums[i, j] == sortnums[k, 1])
                        {
                            numsrank[i, j] = k;
                        }
                    }
                }

                // Sorting the five ranks makes column 1 the draw's best (lowest) rank, so
                // column-by-column averages compare like with like.
                for (j = 1; j <= 5; j++)
                {
                    for (k = (j + 1); k <= 5; k++)
                    {
                        if (numsrank[i, j] > numsrank[i, k])
                        {
                            l = numsrank[i, j];
                            numsrank[i, j] = numsrank[i, k];
                            numsrank[i, k] = l;
                        }
                    }
                }
            }

            if (printresults)
            {
                string temp;
                string dates;
                System.IO.StreamWriter write_numsrank = new System.IO.StreamWriter(outputFolderGame + "numbersranks.txt");
                write_numsrank.WriteLine("These are the ranks of the draws from the sorted draws.");
                write_numsrank.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                write_numsrank.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
                write_numsrank.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

                write_numsrank.WriteLine("                     1st          2nd          3rd          4th          5th");
                write_numsrank.WriteLine("                  Position     Position     Position     Position     Position\r\n");
                for (i = 2; i <= draws; i++)
                {
                    dates = drawdate[i];
                    for (j = 1; j <= 5; j++)
                    {              
                        if (numsrank[i, j] < 10)
                        {
                            dates = dates + " ";
                        }
                        k = numsrank[i, j];
                        temp = k.ToString();
                        dates = dates + "           " + temp;
                    }

                    write_numsrank.WriteLine(dates);
                }

                write_numsrank.Close();
            }
        }
        /// <summary>
        /// Averages numsrank column by column over the last 15, 30, 45, ... draws and over all
        /// ranked draws, and writes numbersranksaverages.txt. The sixth window's averages (the last
        /// 90 draws) are recorded in combosrankavg for the combination methods.
        /// </summary>
        public void analysisnumsrankavg()
        {
            int i, j, k, l;
            string temp;
            string dates;
            bool range_true;
            int range;
            bool more;
            bool printresults = false;
            analysisnumsrank(printresults);

            System.IO.StreamWriter write_numsranksavgs = new System.IO.StreamWriter(outputFolderGame + "numbersranksaverages.txt");
            write_numsranksavgs.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            write_numsranksavgs.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

            range = draws / NUMSSORTRANGE;
            range_true = false;
            if ((range * NUMSSORTRANGE) < draws)
            {
                more = true;
            }
            else
            {
                more = false;
            }
            for (i = 1; i <= range; i++)
            {
                //Initialize
                for (j = 1; j <= 5; j++)
                {
                    numsranktot[j] = 0;
                }

                k = i * NUMSSORTRANGE;
                if (range_true == true)
                {
                    // The total pass uses draws − 1 rows because row 1 has no rank; the sum then
                    // runs from row draws down to row 2.
                    k = draws - 1;
                }
                for (j = draws; j >= ((draws - k) + 1); j--)
                {
                    for (l = 1; l <= 5; l++)
                    {
                        numsranktot[l] = numsranktot[l] + numsrank[j, l];
                    }
                }

                for (j = 1; j <= 5; j++)
                {
                    // Integer division truncates: a rank sum of 1,234 over 90 draws gives 13.
                    numsrankavg[j] = numsranktot[j] / k;
                }

                // Reached only with at least six windows, that is, 90 or more draws.
                if (i == 6)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        combosrankavg[j] = numsrankavg[j];
                    }
                    combos_drawstosort = draws;
                }

                dates = (k).ToString();
                if (range_true == true)
                {
                    dates = "The Total " + dates + " draws";
                }
                else if ((i == range) && (more == false))
                {
                    dates = "The Total " + dates + " draws";
                }
                else
                {
                    dates = "The Last " + dates + " draws";
                }
                write_numsranksavgs.WriteLine(dates + "\r\n");


                write_numsranksavgs.WriteLine("                     1st          2nd          3rd          4th          5th");
                write_numsranksavgs.WriteLine("                  Position     Position     Position     Position     Position\r\n");

                dates = "          ";
                for (j = 1; j <= 5; j++)
                {
                    if (numsrankavg[j] < 10)
                    {
                        dates = dates + " ";
                    }

                    // k is reused here only for printing; the next iteration recomputes it.
                    k = numsrankavg[j];
                    temp = k.ToString();
                    dates = dates + "           " + temp;
                }
                write_numsranksavgs.WriteLine(dates + "\r\n");

                // Same one-extra-pass rule as in analysisnums: the last window is repeated once as
                // the total over all ranked draws.
                if ((i == range) && (range_true == false) && (more == true))
                {
                    i--;
                    range_true = true;
                }
            }

            write_numsranksavgs.Close();
        }

        /// <summary>
        /// Writes gameballanalysis.txt with extra-ball frequency tables for the last 15, 30, ...
        /// draws and for all draws, then how often each ball fell in the 10 and 5 least-drawn
        /// ranks. Each table shows the first 15 ranks.
        /// </summary>
        public void analysisxball()
        {

            int j, x;
            int i;
            bool range_true, iterate_again;
            string dates;
            System.IO.StreamWriter write_analysis = new System.IO.StreamWriter(outputFolderGame + "gameballanalysis.txt");
            write_analysis.WriteLine("These sorted draws are in sets of 15.");
            write_analysis.WriteLine("That is because there are 15 numbers to choose from.");
            write_analysis.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            write_analysis.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

            dates = "             Least Drawn                                                 Most Drawn               ";

            write_analysis.WriteLine(dates + "\r\n");


            for (i = 1; i <= XLIMIT; i++)
            {
                bestpicksxball5[i, 1] = i;
                bestpicksxball5[i, 2] = 0;
            }

            for (i = 1; i <= XLIMIT; i++)
            {
                bestpicksxball10[i, 1] = i;
                bestpicksxball10[i, 2] = 0;
            }

            for (i = 1; i <= XLIMIT; i++)
            {
                bestpicksxball15[i, 1] = i;
                bestpicksxball15[i, 2] = 0;
            }

            i = draws / XBALLSORTRANGE;
            range_true = false;
            if ((i * XBALLSORTRANGE) < draws)
            {
                iterate_again = true;
            }
            else
            {
                iterate_again = false;
            }
            for (int k = 1; k <= i; k++)
            {

                // Windows step by 15 draws, the same value as XBALLSORTRANGE used for the window
                // count above.
                x = k * 15;
                if (range_true == true)
                {
                    x = draws;
                }
                sort(x);
                j = x;

                dates = (j).ToString();
                if (range_true == true)
                {
                    dates = "The Total " + dates + " draws";
                }
                else if ((k == i) && (iterate_again == false))
                {
                    dates = "The Total " + dates + " draws";
                }
                else
                {
                    dates = "The last " + dates + " draws";
                }
                write_analysis.WriteLine("\r\n" + dates);

                for (j = 1; j <= 15; j++)
                {
                    if (j <= 10)
                    {
                        bestpicksxball10[sortxball[j, 1], 2]++;
                    }
                    if (j <= 5)
                    {
                        bestpicksxball5[sortxball[j, 1], 2]++;
                    }
                    
                }
                // Only the first 15 entries of sortxball are printed.
                analysis_output(sortxball, 15, write_analysis);
                if ((k == i) && (range_true == false) && (iterate_again == true))
                {
                    k--;
                    range_true = true;
                }
            }
            bestpicks_output(bestpicksxball10, 15, 10, write_analysis);
            bestpicks_output(bestpicksxball5, 15, 5, write_analysis);
            write_analysis.Close();
        }

        /// <summary>
        /// Writes the current sortnums ranking for all 75 numbers and, beside the first 15 ranks,
        /// the sortxball ranking, then opens the file. It shows whichever window the last call to
        /// sort used.
        /// </summary>
        public void outputsort()
        {
            int i;
            string line = "";
            string path = outputFolderGame + "sortnums.txt";
            line = "These are the Mega Millions sorted numbers for the range chosen from the least drawn to the most drawn.\r\n\r\n";
            line = line + "Rank     Numbers 1-5   Totals       Mega ball   Totals\r\n\r\n";
            StreamWriter outFile = new StreamWriter(path);
            outFile.WriteLine(line);

            for (i = 1; i <= NUMLIMIT; i++)
            {
                line = i.ToString();
                if (i < 10)
                {
                    line = line + " ";
                }

                line = line + "                ";
                if (sortnums[i, 1] < 10)
                {
                    line = line + " ";
                }

                line = line + sortnums[i, 1].ToString();

                line = line + "      ";
                if (sortnums[i, 2] < 10)
                {
                    line = line + " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    line = line + " ";
                }
                line = line + sortnums[i, 2].ToString();

                // Extra-ball columns are added only for ranks 1..XBALLSORTRANGE; later lines hold
                // numbers only.
                if (i <= XBALLSORTRANGE)
                {
                    line = line + "             ";
                    if (sortxball[i, 1] < 10)
                    {
                        line = line + " ";
                    }

                    line = line + sortxball[i, 1].ToString();

                    line = line + "      ";
                    if (sortxball[i, 2] < 10)
                    {
                        line = line + " ";
                    }
                    if (sortxball[i, 2] < 100)
                    {
                        line = line + " ";
                    }
                    line = line + sortxball[i, 2].ToString();
                }

                outFile.WriteLine(line);
            }

            outFile.Close();

            System.Diagnostics.Process.Start("Notepad.exe", path);
        }
    }
}
