/*
 * Loads the Lucky For Life draw history from a text file under the user's Documents folder into
 * one-based parallel arrays: nums, xball and drawdate, with draws as the count. Every analysis and
 * combination tool then works from that shared state through message boxes, dialogs and text
 * reports opened in Notepad. The constructor runs readnums at once, so later methods assume the
 * arrays are loaded, and inputfilefound tells whether loading worked. Combination tools fill
 * best_combos, or all_combos and all_combos_nums for the full 1-48 set, hand them to dll_imports
 * routines and write results that combos_readnums_mod can read back. Shared buffers such as
 * sortnums, numstotal and combos_total are overwritten by each tool, so a tool that reads them
 * must first run the method that fills them, for example sort before outputsort.
 */
using System;
using Microsoft.VisualBasic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Dynamic;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Methods mostly work on the fields below rather than on parameters, so call order matters:
    /// readnums must have filled the draw arrays, sort or analysisnumsrank must have filled
    /// sortnums, and a generator must have filled best_combos before it is trimmed, scored or
    /// written. Arrays are indexed from 1 throughout, so each is declared one element longer than
    /// its limit.
    /// </summary>
    class LuckyForLife : DynamicObject
    {
        /// <summary>
        /// Root for the full 1-48 combination runs. Batch files and their index go in a numbers
        /// subfolder, and the final results file is appended to this path with files_prefix
        /// supplying the separator. It has no trailing backslash.
        /// </summary>
        public String appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Numbers All";
        /// <summary>
        /// Static so the static outputFolder initializer below can build on it; static field
        /// initializers run in textual order, so appPath is already set when outputFolder is
        /// computed.
        /// </summary>
        public static String appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert American";
        /// <summary>
        /// Ends with a backslash, so outputFolderGame can append a folder name straight after it.
        /// </summary>
        public static String outputFolder = appPath + "\\Results Files\\";
        /// <summary>
        /// Has no trailing backslash, so every caller inserts one before a file or folder name.
        /// </summary>
        public String inputFolder = appPath + "\\Input Files";
        /// <summary>
        /// Folder for every report of this game. It ends with a backslash, so report file names are
        /// appended with no separator. readnums creates it if it does not exist.
        /// </summary>
        public String outputFolderGame = outputFolder + "USA Lucky For Life\\";
        // These are for the update from the web option
        public String input_file = "luckyforlifenumbers.txt";
        /// <summary>
        /// Starts with a backslash so it can be appended directly to a folder path that has none.
        /// </summary>
        public String files_prefix = "\\LL_";
        /// <summary>
        /// Archive that getZipFile downloads into inputFolder\CombosAll and that CombosAll_unzip
        /// then extracts in the same folder.
        /// </summary>
        public String combosAllZip = "CombosAll-Amer.zip";
        /// <summary>
        /// Base address that downloadFile joins with a file name by plain concatenation, so it has
        /// to end with a slash.
        /// </summary>
        public String remoteSite = "http://downloads.example/numbers/";
        // This is for the computer memory check
        private System.Diagnostics.PerformanceCounter ramCounter;
        /// <summary>
        /// Highest main number. readnums rejects draws outside 1..NUMLIMIT, the random generators
        /// draw from that range, and numstotal, sortnums and the bestpicksnums tables hold one row
        /// per number.
        /// </summary>
        public const int NUMLIMIT = 48;
        /// <summary>
        /// Highest lucky ball value readnums accepts for any draw, and the size of the xball
        /// tallies. The full enumeration also uses it as the bound of each gap loop: a gap of up to
        /// 43 is what the first number needs to reach 44, so every five-number set from 1 to 48 is
        /// reached.
        /// </summary>
        public const int XLIMIT = 43;
        /// <summary>
        /// Block size for analysisnums and analysisnumsrankavg, which report on the newest 10, 20,
        /// 30 and so on draws; combos_output also prints twice this value in one header.
        /// </summary>
        public const int NUMSSORTRANGE = 10;
        /// <summary>
        /// Lucky ball range for draws after LAST_CHANGE_DRAW_NUMBER and for check_matches input.
        /// analysisxball uses it as its block size and as the number of ranks reported, and sort
        /// moves every ball above it behind the balls within it.
        /// </summary>
        public const int XBALLSORTRANGE = 18;
        /// <summary>
        /// Capacity of the per-draw arrays. Nothing compares draws with it, so the history file may
        /// hold at most this many draws.
        /// </summary>
        public const int DRAWS_LIMIT = 4000;
        /// <summary>
        /// Draws with an index above this must have a lucky ball no larger than XBALLSORTRANGE;
        /// earlier draws may use values up to XLIMIT.
        /// </summary>
        public const int LAST_CHANGE_DRAW_NUMBER = 300;
        /// <summary>
        /// Largest number in the full enumeration: the five positions are capped at NUMS_FILTER - 4
        /// through NUMS_FILTER, so with 48 the first number ends at 44 and the last at 48.
        /// </summary>
        public const int NUMS_FILTER = 48;
        public const int XBALL_FILTER = 18;
        /// <summary>
        /// How many of the newest numsrank rows combos_find3 adds up.
        /// </summary>
        public const int RANKROWSTOAVG = 90;
        /// <summary>
        /// Row capacities of the five matches tables. matches_find2_matches_count appends without a
        /// bound check, so more distinct matching groups than the limit would index past the end of
        /// a table.
        /// </summary>
        public const int MATCHES_2_LIMIT = 20000;
        public const int MATCHES_3_LIMIT = 20000;
        public const int MATCHES_4_LIMIT = 2000;
        public const int MATCHES_5_LIMIT = 500;
        public const int MATCHES_6_LIMIT = 100;
        /// <summary>
        /// Row capacity of best_combos. The generators produce 15,504 rows (combos_find), at most
        /// 59,049 (the rank windows) or up to 100,000 (the random ones); combos_readnums_mod reads
        /// a file's rows into it with no bound check.
        /// </summary>
        public const int BEST_COMBOS_LIMIT = 200000;
        /// <summary>
        /// Serves several separate counts: the top-20 pool in analysisnums, the largest index
        /// combos_find allows, how many leading lines of a reopened file can be kept as headers,
        /// and the initial size of split arrays that Split then replaces.
        /// </summary>
        public const int COMBOS_LIMIT = 20;
        /// <summary>
        /// Batch size: all_combos is written to a numbered file each time it holds this many sets.
        /// </summary>
        public const int ALL_COMBOS_SIZE = 200000;
        public const int ALL_COMBOS_LIMIT = 48;
        /// <summary>
        /// Row capacity of all_combos_nums. combos_trim3 loads each batch file after the rows kept
        /// so far, so kept rows plus one full 200,000-row batch must stay within 223,000; at most
        /// 23,000 rows may be carried into the next load.
        /// </summary>
        public const int ALL_COMBOS_LIMIT_NUMS = 223000;
        /// <summary>
        /// Milliseconds the UI thread sleeps between polls while a task runs; each poll also pumps
        /// messages so the progress dialog keeps painting.
        /// </summary>
        public const int TASK_SLEEP = 50;
        /// <summary>
        /// Main window passed in by the caller; several methods refresh it. combos_trim_input,
        /// combos_check and check_matches declare a local Dialog1 also named form1, which hides
        /// this field inside those methods.
        /// </summary>
        public Form form1;
        /// <summary>
        /// Sum of batch sizes in combos_find_all_nums_print, and the rank offset combos_output_all
        /// adds so ranks keep counting across batches.
        /// </summary>
        public int combos_total_all;
        /// <summary>
        /// After generation, the total number of sets over all batch files; combos_files_read
        /// restores it from the index file. During combos_trim3 it is the index of the last loaded
        /// or kept row in all_combos_nums.
        /// </summary>
        public int all_combos_total;
        /// <summary>
        /// Rank printed for the next row by combos_output_all_nums; each written batch advances it
        /// so numbering continues from file to file.
        /// </summary>
        private static int all_nums_count;
        /// <summary>
        /// Number of batch file names stored in combos_files, counted from index 1.
        /// </summary>
        int combos_files_total;
        /// <summary>
        /// Holds one batch of generated sets, columns 1..5, until it is written out.
        /// </summary>
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 5 + 1];
        /// <summary>
        /// Trimming and scoring buffer for the full run: columns 1..5 hold a set, and
        /// combos_output_all_nums2 prints columns 6 and 7 as the match level and how many times.
        /// </summary>
        public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS + 1, 7 + 1];
        /// <summary>
        /// Batch file names from index 1; the full 1-48 run lists nine.
        /// </summary>
        public string[] combos_files = new string[230];
        /// <summary>
        /// Number of filled rows in best_combos. Each generator and file reader resets and recounts
        /// it, and the trim calls replace it with the count they return, so rows beyond it are
        /// stale.
        /// </summary>
        public int combos_total;
        /// <summary>
        /// Mode flags that tell combos_output which file and header to use. Each combos_N entry
        /// point sets its own flag, and combos_output clears 2 through 5 after choosing.
        /// </summary>
        public bool do_combos_2 = false;
        public bool do_combos_3 = false;
        public bool do_combos_4 = false;
        public bool do_combos_5 = false;
        public bool do_combos_6 = false;
        /// <summary>
        /// Trim level chosen by the user; -1 stands for no trimming.
        /// </summary>
        public int combos_condition_output;
        /// <summary>
        /// Largest number of shared numbers allowed by the full-run trim, 1..3 once entered, -1
        /// before input.
        /// </summary>
        public int combos_all_matches_input;
        public int combos_all_limit_input;
        public int combos_all_sortsize_input;
        /// <summary>
        /// False when the full-run input dialog was cancelled.
        /// </summary>
        public bool combos_all_OK;
        /// <summary>
        /// Trim level for the random analysis, 1..3, or -1 when the box was left blank.
        /// </summary>
        public int combos_matches_input;
        /// <summary>
        /// Number of random sets requested for the random analysis, 1000..100000.
        /// </summary>
        public int combos_sortsize_input;
        /// <summary>
        /// False when the random analysis dialog was cancelled.
        /// </summary>
        public bool combos_OK;
        /// <summary>
        /// Whether combos_2 to combos_5 go on to scoring after trimming; it becomes false only when
        /// the user declines to score an untrimmed set.
        /// </summary>
        public bool combos_find_matches;
        /// <summary>
        /// Non-numeric lines from the first COMBOS_LIMIT lines of a reopened results file, written
        /// back as the header by combos_output_mod.
        /// </summary>
        public string combos_headers;
        /// <summary>
        /// Capacity of nums_rng, and also the one-million step in the rank padding of the
        /// combination writers.
        /// </summary>
        public const int RNG_LIMIT = 1000000;
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 1 + 3 + 1];
        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 1 + 4 + 1];
        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 1 + 5 + 1];
        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 1 + 6 + 1];
        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 1 + 7 + 1];
        public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 7 + 1];
        public int[,] nums_rng = new int[RNG_LIMIT + 1, 5 + 1];
        public int rng_less_than_half;
        public int rng_greater_than_half;
        public int rng_bottom_half_LT;
        public int rng_top_half_LT;
        public int rng_bottom_half_GT;
        public int rng_top_half_GT;
        public int rng_avg;
        public int rng_count;
        public int[] rng_range = new int[7 + 1];
        public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];
        public string[] drawdate = new string[DRAWS_LIMIT + 1];
        public int[,] nums = new int[DRAWS_LIMIT + 1, 5 + 1];
        public int[] xball = new int[DRAWS_LIMIT + 1];
        public int[] numstotal = new int[NUMLIMIT + 1];
        public int[] xballtotal = new int[XLIMIT + 1];
        public int matches_2_draws;
        public int matches_3_draws;
        public int matches_4_draws;
        public int matches_5_draws;
        public int matches_6_draws;
        public int[,] sortnums = new int[NUMLIMIT + 1, 2 + 1];
        public int[,] sortxball = new int[XLIMIT + 1, 2 + 1];
        public int[,] bestpicksnums5 = new int[NUMLIMIT + 1, 2 + 1];
        public int[,] bestpicksnums10 = new int[NUMLIMIT + 1, 2 + 1];
        public int[,] bestpicksnums20 = new int[NUMLIMIT + 1, 2 + 1];
        public int[,] bestpicksxball5 = new int[XLIMIT + 1, 2 + 1];
        public int[,] bestpicksxball10 = new int[XLIMIT + 1, 2 + 1];
        public int[,] bestpicksxball15 = new int[XLIMIT + 1, 2 + 1];
        public int draws;
        public static int combos_drawstosort;
        public int[,] numsrank = new int[DRAWS_LIMIT + 1, 5 + 1];
        public int[] numsranktot = new int[5 + 1];
        public int[] numsrankavg = new int[5 + 1];
        public int[] combosrankavg = new int[5 + 1];
        public bool inputfilefound;

        public LuckyForLife(Form form_1)
        {
            form1 = form_1;
            readnums();
        }

        private void displayMemory()
        {
            ramCounter = new PerformanceCounter("Memory", "Available MBytes", true);
            String output1 = (Convert.ToInt32(ramCounter.NextValue()).ToString() + " Mb");
            Microsoft.VisualBasic.Devices.ComputerInfo ComputerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
            String output2 = ((ulong.Parse(ComputerInfo.TotalVirtualMemory.ToString()) / 1048576).ToString()) + " MB";
            MessageBox.Show("This application can take 70 Mb of memory. You have currently available " + output1 + " of memory out of " + output2 + " total virtual memory available for this 32 bit application.\r\n\r\nIf you get an out of memory error it means you don't have enough available memory to run this program. Try running this application with all other applications closed. Or if it is running way too slow close all other applications so this application will run from physical memory instead of virtual memory.");
        }

        // This is for the background worker
        private BackgroundWorker backgroundWorker1;
        private Dialog4_progress d1;

        private void InitializeBackgroundWorker()
        {
            backgroundWorker1 = new BackgroundWorker();

            // progress bar
            IList<BackgroundWorker> m_WorkersWithData = new List<BackgroundWorker>();
            d1 = new Dialog4_progress();
            d1.pBar1.Minimum = 0;
            d1.pBar1.Maximum = 9;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            d1.Show();

            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.DoWork +=
                new DoWorkEventHandler(backgroundWorker1_DoWork);

            // Runs on main thread when background thread calls ReportProgress()
            backgroundWorker1.ProgressChanged +=
                new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            m_WorkersWithData.Add(backgroundWorker1);
            backgroundWorker1.RunWorkerAsync();

            CheckAllThreadsHaveFinishedWorking(m_WorkersWithData);
            d1.Close();
        }
        private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            bool finished = false;
            while (!finished)
            {
                finished = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            m_WorkersWithData.Clear();
        }
        private void startAsyncButton_Click(System.Object sender, System.EventArgs e)
        {
            // Start the asynchronous operation.
            backgroundWorker1.RunWorkerAsync();
        }
        private void cancelAsyncButton_Click(System.Object sender, System.EventArgs e)
        {
            // Cancel the asynchronous operation.
            this.backgroundWorker1.CancelAsync();
        }

        // This event handler deals with the results of the background operation.
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        // This event handler is where the time-consuming work is done.
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            combos_find_all_nums(worker, e);
        }

        // Runs on main thread when background thread calls ReportProgress()
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            d1.pBar1.PerformStep();
        }

        public void combos_all()
        {
            MessageBox.Show("These combinations were generated from the the total possible for the \r\n5 pick numbers for the games, and the the total possible for the\r\n5 pick numbers for the Lucky For Life game.\r\n\r\n" + "They were filtered by match number to get these results:\r\n\r\n" + "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n" + "The match number is to reduce the total set of numbers to a\r\nmanageable and desirable number of sets of numbers.\r\n\r\n" + "The sorted by matches on the right are each set of numbers showing\r\nmatches against the numbers history.\r\n\r\n" + "A lower number there means a possibly better chance of those\r\nnumbers being good to use.\r\n\r\n" + "Use your File Manager and navigate to the folder\r\n\"Lottery Analyzer Expert International/CombosAll\"\r\nto find those numbers");

            getZipFile();
            string inputPath = inputFolder + "\\CombosAll";
            var openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = inputPath;
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            bool openFile = true;
            while (openFile)
            {
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = Path.GetFileName(openFileDialog1.FileName);
                    string path2 = Path.GetDirectoryName(openFileDialog1.FileName);
                    path2 = path2 + "\\" + fileName;

                    if (fileName[0] != 'L')
                    {
                        MessageBox.Show("Please make sure you are choosing files that begin with 'LL...'");
                        continue;
                    }

                    if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\nPress NO to just view the file.", "Choose your operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\nThis will give you current matches against\r\nthe current history of drawn numbers.\r\n\r\nPress NO to sort an existing file by numbers.\r\n\r\nThis will just sort by numbers without\r\nupdating the matches.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            combos_sort_by_matches(path2);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            combos_sort_by_numbers(path2);
                        }
                    }
                    else
                        Process.Start("Notepad.exe", path2);
                }
                else
                {
                    return;
                }

                if (MessageBox.Show("Would you like to open another Lucky For Life file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    openFile = false;
            }
        }

        public void getZipFile()
        {
            if (MessageBox.Show("Would you like to download and unzip the files\r\ncontaining all the combinations?\r\n\r\nThis must be done at least once for this option.\r\n\r\nIt will take a short while.", "Download and unzip files?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string pathCombosAll = inputFolder + "\\CombosAll";
                if (!Directory.Exists(pathCombosAll))
                {
                    System.IO.Directory.CreateDirectory(pathCombosAll);
                }
                Task.Factory.StartNew(() => downloadFile(combosAllZip, pathCombosAll)).Wait();
                CombosAll_unzip(pathCombosAll);
            }
        }

        public void CombosAll_unzip(string path)
        {
            string zipPath = path + "\\" + combosAllZip;
            string extractPath = path;
            if (!Directory.Exists(extractPath))
            {
                System.IO.Directory.CreateDirectory(extractPath);
            }

            var p = new ProcessStartInfo();
            p.FileName = Application.StartupPath + "\\7za.exe";
            string quote = @""""; // "
            extractPath = quote + "-o" + extractPath + quote;
            p.Arguments = @"x -y " + quote + zipPath + quote + " " + extractPath;
            p.WindowStyle = ProcessWindowStyle.Hidden;
            var x = new Process() { StartInfo = p };
            x.Start();
            x.WaitForExit();

            System.Threading.Thread.Sleep(1000);
        }
        public void dates()
        {
            string nums_out;
            Dialog14_dates form14 = new Dialog14_dates();

            if (inputfilefound)
            {
                form14.label1.Text = "USA Lucky For Life";
                form14.textBox1.Text = draws.ToString();
                form14.textBox2.Text = drawdate[draws];
                nums_out = nums[draws, 1].ToString() + "  " + nums[draws, 2].ToString() + "  " + nums[draws, 3].ToString() + "  " + nums[draws, 4].ToString() + "  " + nums[draws, 5].ToString() + "      " + xball[draws].ToString();
                form14.textBox167.Text = nums_out;

                if (form14.ShowDialog() == DialogResult.OK)
                    form14.Close();
            }
        }

        public void open_input_file()
        {
            string path = inputFolder + "\\" + input_file;
            Process.Start("Notepad.exe", path);
        }

        public void readnums()
        {
            int i, j;
            bool stop_check;
            string line, s;
            string[] split = new string[COMBOS_LIMIT];
            char[] delimit = new char[] { ' ' };

            inputfilefound = true;
            String input_path = inputFolder;
            String input_path_app = Application.StartupPath + "\\" + input_file;

            if (!Directory.Exists(input_path))
            {
                System.IO.Directory.CreateDirectory(input_path);
            }
            if (!Directory.Exists(outputFolderGame))
            {
                System.IO.Directory.CreateDirectory(outputFolderGame);
            }

            // this is for the user's folder
            input_path = input_path + "\\" + input_file;
            if (!File.Exists(input_path))
            {//if file doesn't exist
                copyFile(input_path_app, input_path);
            }
            else
            {// if file exists
                FileInfo fr = new FileInfo(input_path);
                if (fr.Length == 0)
                {
                    MessageBox.Show("The Lucky For Life input file in the working folder\r\n\r\n'Documents\\Lottery Analyzer Expert CS'is reading empty.\r\n\r\nNow copying the initial input file from the application path.");
                    copyFile(input_path_app, input_path);
                }
            }

            if (inputfilefound)
            {
                System.IO.StreamReader inFile = new System.IO.StreamReader(input_path);
                draws = 1;
                while ((line = inFile.ReadLine()) != null)
                {
                    split = line.Split(delimit);

                    // shifting the non-empty values to the front of the array
                    int q = -1;
                    for (i = 0; i < split.Length; i++)
                    {
                        if (split[i] != "")
                        {
                            q++;
                            split[q] = split[i];
                        }
                    }

                    if (line != "" && (split[0] != "" && split[0] != "Draw"))
                    {
                        drawdate[draws] = split[1];
                        j = 2;
                        for (i = 1; i <= 5; i++)
                        {
                            nums[draws, i] = Convert.ToInt32(split[j]);
                            j++;
                        }
                        xball[draws] = Convert.ToInt32(split[7]);
                        draws++;
                    }
                }
                inFile.Close();
                draws = draws - 1;
                input_path = outputFolderGame + "numbersrangetest.txt";
                StreamWriter outFile = new System.IO.StreamWriter(input_path);
                for (i = 1; i <= draws; i++)
                {
                    stop_check = false;
                    line = drawdate[i];
                    s = drawdate[i];
                    for (j = 1; j <= 5; j++)
                    {
                        if (nums[i, j] < 1 || nums[i, j] > NUMLIMIT)
                        {
                            stop_check = true;
                        }
                        if (nums[i, j] < 10)
                        {
                            line += " ";
                        }
                        line = line + "  " + nums[i, j].ToString();
                    }
                    if (xball[i] < 10)
                    {
                        line += " ";
                    }
                    line = line + "  " + xball[i].ToString();

                    // xball contains both the numbers for the first part of the date range,
                    // and then the second part of the date range
                    if (xball[i] < 1 || xball[i] > XLIMIT)
                    {
                        stop_check = true;
                    }
                    else if (i > LAST_CHANGE_DRAW_NUMBER && xball[i] > XBALLSORTRANGE)
                    {
                        stop_check = true;
                    }

                    // This is to print out a file of the input file reading errors that are written below
                    if (stop_check)
                    {
                        outFile.WriteLine(line);
                        inputfilefound = false;
                        line = "Input file for Lucky For Life has out of range numbers\r\nfor date " + s;
                        MessageBox.Show(line);
                        outFile.Close();
                        return;
                    }
                }
                outFile.Close();
            }
            printnums();
        }

        public void printnums()
        {
            // This subroutine is for the conversion, to save the numbers in the old style format

            string line;
            int i, j;
            StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "numberstest.txt");
            line = "Draw  Date         1   2   3   4   5  LB\r\n";
            outFile1.WriteLine(line);

            for (i = 1; i <= draws; i++)
            {
                line = i.ToString() + "  ";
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
                line += drawdate[i];
                for (j = 1; j <= 5; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        line += " ";
                    }
                    line = line + "  " + nums[i, j].ToString();
                }
                if (xball[i] < 10)
                {
                    line += " ";
                }
                line = line + "  " + xball[i].ToString();
                outFile1.WriteLine(line);
            }
            outFile1.Close();
        }
        
        public void copyFile(String src, String dest)
        {
            String str;
            if (!File.Exists(src))
            {
                inputfilefound = false;
                MessageBox.Show("Input file for Lucky For Life Not Found");
                return;
            }
            StreamReader inFile = new StreamReader(src);
            StreamWriter outFile = new StreamWriter(dest);
            while ((str = inFile.ReadLine()) != null)
            {
                outFile.WriteLine(str);
            }
            inFile.Close();
            outFile.Close();
        }
        public bool downloadFile(String inputFile, String path)
        {
            string remote = remoteSite + inputFile;
            string local = path + "\\" + inputFile;
            WebClient client = new WebClient();
            try
            {
                File.WriteAllBytes(local, client.DownloadData(remote));
            }
            catch (WebException)
            {
                MessageBox.Show("The download cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later.");
                return false;
            }
            MessageBox.Show("Download finished.");
            return true;
        }

        public void update()
        {
            string monthC, dayC, yearC, n1, n2, n3, n4, n5, n6;
            int j;
            bool check;
            Dialog8_lfl_update form8 = new Dialog8_lfl_update();
            string file_path1 = inputFolder + "\\luckyforlifenumbers.txt";

            string updateString = "Select Yes to update the Lucky For Life input file from the web.\r\n\r\nIf so, give it a minute to complete.\r\n\r\nSelect No to update manually.";
            if (MessageBox.Show(updateString, "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!downloadFile(input_file, inputFolder))
                {
                    return;
                }

                if (new FileInfo(file_path1).Length == 0)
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

            else
            {
                if (inputfilefound)
                {
                    bool loopAgain = true;
                    while (loopAgain)
                    {
                        if (form8.ShowDialog() == DialogResult.OK)
                        {
                            check = true;
                            monthC = form8.listBox1.Text;
                            dayC = form8.listBox3.Text;
                            yearC = form8.listBox5.Text;
                            n1 = form8.listBox7.Text;
                            n2 = form8.listBox8.Text;
                            n3 = form8.listBox9.Text;
                            n4 = form8.listBox10.Text;
                            n5 = form8.listBox11.Text;
                            n6 = form8.listBox12.Text;
                            if (monthC == "" || dayC == "" || yearC == "" || n1 == "" || n2 == "" || n3 == "" || n4 == "" || n5 == "" || n6 == "")
                            {
                                check = false;
                                MessageBox.Show("You must select a month, day, year and numbers");
                            }
                            else
                            {
                                if (check)
                                {
                                    StreamWriter outFile = new System.IO.StreamWriter(file_path1, true);

                                    draws = draws + 1;
                                    nums[draws, 1] = Convert.ToInt32(n1);
                                    nums[draws, 2] = Convert.ToInt32(n2);
                                    nums[draws, 3] = Convert.ToInt32(n3);
                                    nums[draws, 4] = Convert.ToInt32(n4);
                                    nums[draws, 5] = Convert.ToInt32(n5);
                                    xball[draws] = Convert.ToInt32(n6);
                                    monthC = monthC + "/";
                                    monthC = monthC + dayC + "/";
                                    monthC = monthC + yearC;
                                    drawdate[draws] = monthC;
                                    monthC = String.Format("{0:##0}", draws);
                                    if (draws < 10)
                                    {
                                        monthC += " ";
                                    }
                                    if (draws < 100)
                                    {
                                        monthC += " ";
                                    }
                                    if (draws < 1000)
                                    {
                                        monthC += " ";
                                    }
                                    monthC = monthC + "  " + drawdate[draws];
                                    for (j = 1; j <= 5; j++)
                                    {
                                        if (nums[draws, j] < 10)
                                        {
                                            monthC += " ";
                                        }
                                        monthC = monthC + "  " + nums[draws, j].ToString();
                                    }

                                    if (xball[draws] < 10)
                                    {
                                        monthC += " ";
                                    }
                                    monthC = monthC + "  " + xball[draws].ToString();
                                    outFile.WriteLine(monthC);
                                    outFile.Close();
                                    MessageBox.Show("Your Lucky For Life input file should be updated now.");
                                    loopAgain = false;
                                }

                            }
                        }
                        else
                        {
                            form8.Close();
                            loopAgain = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("The Lucky For Life input file was not found or there is\r\nsome bad data in it.\r\n\r\nCheck LL_numbersrangetest.txt");
                }
            }
        }

        public void matches()
        {
            string file_path1 = outputFolderGame + "matchestotals.txt";
            string file_path2 = outputFolderGame + "matchesnumbers.txt";
            MessageBox.Show("Give this a minute to complete.\r\nIt depends on the processing speed of your computer.");
            matches_find2();
            if (MessageBox.Show("Press YES to sort the results by totals.\r\n\r\nPress NO to sort the results by numbers.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                matches_sort_totals();
                matches_output(file_path1);
            }
            else
            {
                matches_sort_nums();
                matches_output(file_path2);
            }
        }

        public void matches_find2()
        {
            int i, j, k, l, m, matches_count, temp;
            int[] matches = new int[5 + 1];
            int x;

            // init arrays to 0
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

            // start the matches
            for (i = 1; i <= draws; i++)
            {
                bool check_draw = false;
                for (j = i + 1; j <= draws; j++)
                {
                    if (j == draws)
                    {
                        check_draw = true;
                    }
                    for (k = 1; k <= 5; k++)
                    {
                        matches[k] = 0;
                    }
                    matches_count = 0;
                    x = 0;
                    for (l = 1; l <= 5; l++)//5 draw numbers
                    {
                        for (m = 1; m <= 5; m++)
                        {
                            if (nums[i, l] == nums[j, m])
                            {
                                x++;
                                matches_count++;
                                matches[x] = nums[i, l];
                            }
                        }
                    }

                    if (matches_count == 2)
                    {
                        matches_2_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches, matches_2_draws, matches_2, 2, 3, 4);
                    }
                    else if (matches_count == 3)
                    {
                        matches_3_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches, matches_3_draws, matches_3, 3, 4, 5);
                    }
                    else if (matches_count == 4)
                    {
                        matches_4_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches, matches_4_draws, matches_4, 4, 5, 6);
                    }
                    else if (matches_count == 5 && xball[i] != xball[j])
                    {
                        matches_5_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches, matches_5_draws, matches_5, 5, 6, 7);
                    }
                    else if (matches_count == 5 && xball[i] == xball[j])
                    {
                        matches_count = 6;
                        matches_6_draws = matches_find2_matches_count(matches_count, 1, xball[j], matches, matches_6_draws, matches_6, 5, 7, 8);
                    }
                    if (check_draw)
                    {
                        for (temp = 1; temp <= matches_2_draws; temp++)
                        {
                            matches_2[temp, 4] = 1;
                        }
                        for (temp = 1; temp <= matches_3_draws; temp++)
                        {
                            matches_3[temp, 5] = 1;
                        }
                        for (temp = 1; temp <= matches_4_draws; temp++)
                        {
                            matches_4[temp, 6] = 1;
                        }
                        for (temp = 1; temp <= matches_5_draws; temp++)
                        {
                            matches_5[temp, 7] = 1;
                        }
                        for (temp = 1; temp <= matches_6_draws; temp++)
                        {
                            matches_6[temp, 8] = 1;
                        }
                    }
                }
            }
            MessageBox.Show("Matches 2 = " + matches_2_draws.ToString() + "\r\n\r\nMatches 3 = " + matches_3_draws.ToString() + "\r\n\r\nMatches 4 = " + matches_4_draws.ToString() + "\r\n\r\nMatches 5 = " + matches_5_draws.ToString() + "\r\n\r\nMatches 6 = " + matches_6_draws.ToString());
        }

        public int matches_find2_matches_count(int matches_count, int set_xball, int xball_j, int[] matches, int matches_draws, int[,] matches_array, int columns, int totals, int already_totaled)
        {
            int k;
            int temp;
            int temp2;
            int found = 1;
            int variable = 0;

            for (temp = 1; temp <= matches_draws; temp++)
            {
                variable = 0;
                for (k = 1; k <= columns; k++)
                {
                    for (temp2 = 1; temp2 <= columns; temp2++)
                    {
                        if (matches_array[temp, k] == matches[temp2])
                        {
                            variable++;
                        }
                    }
                }
                if (set_xball == 1 && xball_j == matches_array[temp, columns + 1] && variable == 5)
                {
                    variable++;
                }
                if (variable == matches_count)
                {
                    found = temp;
                    break;
                }
            }
            if (variable == matches_count)
            {
                if (matches_array[found, already_totaled] == 0)
                {
                    matches_array[found, totals]++;
                }
            }
            else
            {
                matches_draws++;
                for (k = 1; k <= columns; k++)
                {
                    matches_array[matches_draws, k] = matches[k];
                }
                if (set_xball == 1)
                {
                    matches_array[matches_draws, columns + 1] = xball_j;
                }
                matches_array[matches_draws, totals]++;
            }
            return matches_draws;
        }

        public void matches_sort_totals()
        {
            matches_sort_totals_matches(matches_2_draws, matches_2, 3);
            matches_sort_totals_matches(matches_3_draws, matches_3, 4);
            matches_sort_totals_matches(matches_4_draws, matches_4, 5);
            matches_sort_totals_matches(matches_5_draws, matches_5, 6);
            matches_sort_totals_matches(matches_6_draws, matches_6, 7);

            matches_sort_totals_columns(matches_2_draws, matches_2, 2, 3);
            matches_sort_totals_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_totals_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_totals_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_totals_columns(matches_6_draws, matches_6, 6, 7);
        }

        public void matches_sort_totals_matches(int matches_draws, int[,] matches_array, int totals)
        {
            int temp;
            int temp2;
            int j;
            int[] split = new int[7 + 1];
            for (j = 1; j <= matches_draws; j++)
            {
                for (temp = j + 1; temp <= matches_draws; temp++)
                {
                    if (matches_array[j, totals] < matches_array[temp, totals])
                    {
                        for (temp2 = 1; temp2 <= totals; temp2++)
                        {
                            split[temp2] = matches_array[j, temp2];
                            matches_array[j, temp2] = matches_array[temp, temp2];
                            matches_array[temp, temp2] = split[temp2];
                        }
                    }
                }
            }
        }
        public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int temp, j, temp2;
            int temp3, temp4;
            bool check;
            int[] split = new int[7 + 1];
            for (temp4 = 1; temp4 <= columns; temp4++)
            {
                for (j = 1; j <= matches_draws; j++)
                {
                    for (temp = j + 1; temp <= matches_draws; temp++)
                    {
                        check = true;
                        for (temp3 = 2; temp3 <= temp4; temp3++)//check other columns except totals
                        {
                            if (matches_array[j, temp3 - 1] != matches_array[temp, temp3 - 1])
                            {
                                check = false;
                            }
                        }
                        temp2 = matches_array[j, totals];
                        int temp5 = matches_array[temp, totals];
                        if (temp2 != temp5)
                        {
                            check = false;
                        }
                        if (check)//check this totals column
                        {
                            if (matches_array[j, temp4] > matches_array[temp, temp4])
                            {
                                for (temp2 = 1; temp2 <= totals; temp2++)
                                {
                                    split[temp2] = matches_array[j, temp2];
                                    matches_array[j, temp2] = matches_array[temp, temp2];
                                    matches_array[temp, temp2] = split[temp2];
                                }
                            }
                        }
                    }
                }
            }
        }

        public void matches_sort_nums()
        {
            matches_sort_nums_columns(matches_2_draws, matches_2, 2, 3);
            matches_sort_nums_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_nums_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_nums_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_nums_columns(matches_6_draws, matches_6, 6, 7);
        }

        public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int temp, j, temp2, temp3, temp4;
            bool check;
            int[] split = new int[7 + 1];

            for (temp4 = 1; temp4 <= columns; temp4++)
            {
                for (j = 1; j <= matches_draws; j++)
                {
                    for (temp = j + 1; temp <= matches_draws; temp++)
                    {
                        check = true;
                        for (temp3 = 2; temp3 <= temp4; temp3++)//check other columns except totals
                        {
                            if (matches_array[j, temp3 - 1] != matches_array[temp, temp3 - 1])
                            {
                                check = false;
                            }
                        }
                        if (check)//check this column
                        {
                            if (matches_array[j, temp4] > matches_array[temp, temp4])
                            {
                                for (temp2 = 1; temp2 <= totals; temp2++)
                                {
                                    split[temp2] = matches_array[j, temp2];
                                    matches_array[j, temp2] = matches_array[temp, temp2];
                                    matches_array[temp, temp2] = split[temp2];
                                }
                            }
                        }
                    }
                }
            }
        }

        public void matches_output(string path)
        {
            string line;
            int j;
            StreamWriter outFile1 = new System.IO.StreamWriter(path);
            line = "This is the result of finding the combinations of numbers that have won.\r\n";
            line += "The winning numbers were analyzed to find how many only 2 numbers, 3 numbers,\r\n4 numbers, 5 numbers and 6 numbers have occurred on different drawings.\r\n";
            line += "The more matches that are found decreases the odds of those numbers showing up again,\r\nespecially for 4, 5 and 6 number matches.\r\n\r\n";
            outFile1.WriteLine(line);

            line = "          2                    3                        4                            5                              6";
            outFile1.WriteLine(line);

            line = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals\r\n\r\n";
            outFile1.WriteLine(line);

            for (int i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                line = i.ToString();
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
                line += "   ";
                // 2 numbers match
                if (i <= matches_2_draws)
                {
                    for (j = 1; j <= 2; j++)
                    {
                        if (matches_2[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += matches_2[i, j].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_2[i, 3].ToString();
                    if (matches_2[i, 3] < 10)
                    {
                        line += " ";
                    }
                    if (matches_2[i, 3] < 100)
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                else
                {
                    line += "                   ";
                }
                // 3 numbers match
                if (i <= matches_3_draws)//match 3 column
                {
                    for (j = 1; j <= 3; j++)
                    {
                        if (matches_3[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += matches_3[i, j].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_3[i, 4].ToString();
                    if (matches_3[i, 4] < 10)
                    {
                        line += " ";
                    }
                    if (matches_3[i, 4] < 100)
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                else
                {
                    line += "                       ";
                }
                // end of 3 numbers match
                // 4 numbers match
                if (i <= matches_4_draws)
                {
                    for (j = 1; j <= 4; j++)
                    {
                        if (matches_4[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += matches_4[i, j].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_4[i, 5].ToString();
                    if (matches_4[i, 5] < 10)
                    {
                        line += " ";
                    }
                    if (matches_4[i, 5] < 100)
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                else
                {
                    line += "                           ";
                }
                // 5 numbers match
                if (i <= matches_5_draws)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        if (matches_5[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += matches_5[i, j].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_5[i, 6].ToString();
                    if (matches_5[i, 6] < 10)
                    {
                        line += " ";
                    }
                    if (matches_5[i, 6] < 100)
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                else
                {
                    line += "                               ";
                }
                // 6 numbers match
                if (i <= matches_6_draws)
                {
                    for (j = 1; j <= 6; j++)
                    {
                        if (matches_6[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += matches_6[i, j].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_6[i, 7].ToString();
                    if (matches_6[i, 7] < 10)
                    {
                        line += " ";
                    }
                    if (matches_6[i, 7] < 100)
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                outFile1.WriteLine(line);
                if (i >= matches_2_draws && i >= matches_3_draws && i >= matches_4_draws && i >= matches_5_draws && i >= matches_6_draws)
                {
                    break;
                }
            }
            outFile1.Close();
            Process.Start("Notepad.exe", path);
        }

        public void combos_find()
        {
            analysisnums();
            int num1, num2, num3, num4, num5, temp_g, temp_j, temp_x, temp_t, temp_a, temp_s;
            int countsin;
            for (countsin = 1; countsin <= BEST_COMBOS_LIMIT; countsin++)
            {
                for (temp_x = 1; temp_x <= 5; temp_x++)
                {
                    best_combos[countsin, temp_x] = 0;
                }
            }
            countsin = 0;
            temp_g = 1;
            combos_total = 0;
            for (num1 = 0; num1 <= 15; num1++)
            {
                for (num2 = 0; num2 <= 15; num2++)
                {
                    for (num3 = 0; num3 <= 15; num3++)
                    {
                        for (num4 = 0; num4 <= 15; num4++)
                        {
                            for (num5 = 0; num5 <= 15; num5++)
                            {
                                temp_j = temp_g + num1;
                                temp_x = temp_j + 1 + num2;
                                temp_t = temp_x + 1 + num3;
                                temp_a = temp_t + 1 + num4;
                                temp_s = temp_a + 1 + num5;
                                if (countsin <= BEST_COMBOS_LIMIT)
                                {
                                    if (temp_j <= 16 && temp_x <= 17 && temp_t <= 18 && temp_a <= 19 && temp_s <= COMBOS_LIMIT)
                                    {
                                        countsin++;
                                        combos_total++;
                                        best_combos[countsin, 1] = bestpicksnums20[temp_j, 1];
                                        best_combos[countsin, 2] = bestpicksnums20[temp_x, 1];
                                        best_combos[countsin, 3] = bestpicksnums20[temp_t, 1];
                                        best_combos[countsin, 4] = bestpicksnums20[temp_a, 1];
                                        best_combos[countsin, 5] = bestpicksnums20[temp_s, 1];
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\nPlese wait while the program trims those numbers to where no more than your entered number match for all combination.");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\nPlese wait while the program trims those numbers to where no more than your entered number match for all combination.");
        }

        public void combos_all_mod()
        {
            do_combos_6 = true;
            MessageBox.Show("This method generates the total possible combinations for the 5 pick numbers 1-48.\r\n\r\n" + "Then those combinations are trimmed so that no more than 1-3 numbers match between each set of numbers. " + "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n" + "The speed of this operation can depends on your computer.");
            if (MessageBox.Show("The results of the different combinations of matches\r\nand limits have already been calculated and stored\r\nwith the application.\r\n\r\nSelect Yes to see these.\r\n\r\nSelect NO to run the operations again.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                combos_all();
            }
            else
            {
                combos_all_input();
                if (combos_all_OK)
                {
                    MessageBox.Show("Your results file will open when the command prompt has finished operations.\r\n\r\nIt will be located in the 'Documents\\Lottery Numbers All' folder.");

                    string path4, filename_ouput;
                    string temp2 = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");
                    filename_ouput = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString() + "_" + temp2 + "_.txt";
                    path4 = appPathAll + filename_ouput;

                    if (!File.Exists(appPathAll + "\\numbers\\combosall_files_ll.txt"))
                    {
                        MessageBox.Show("The numbers must be generated because either this is the first time this option was chosen, or some of the files were deleted.");
                        InitializeBackgroundWorker();
                    }
                    else
                    {
                        MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");
                        combos_files_read("combosall_files_ll.txt");
                    }

                    MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found.\r\n\r\nThe main application will be unresponsive while control goes to the command prompt window.\r\n\r\nThe output can now be seen in the command prompt window.\r\n\r\nThere will be 9 'Sort By Match' iterations in the command prompt window.\r\n\r\nQuit the operation by \"X\"ing out of the command prompt window");
                    combos_condition_output = combos_all_matches_input;
                    if (combos_condition_output != -1)
                    {
                        Dialog13_progress_trim_info form13 = new Dialog13_progress_trim_info();
                        form13.Show();
                        Application.DoEvents();
                        Task t0 = Task.Factory.StartNew(() => combos_trim3(combos_condition_output));
                        t0.Wait();

                        combos_matches2();

                        form13.Close();
                        combos_output_all_nums2(path4);
                        MessageBox.Show("Finished.\r\n\r\n" + "Your result file will now open.\r\n\r\nIt is located in the 'Documents\\Lottery Numbers All' folder.");
                        Process.Start("Notepad.exe", path4);
                    }
                }
            }
        }
        public void combos_sort_by_matches(string path)
        {
            bool openFile = combos_readnums_mod(path);
            if (openFile)
            {
                MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");

                Application.EnableVisualStyles();

                Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();
                form12.Show();
                Application.DoEvents();
                Task t0 = Task.Factory.StartNew(() => combos_matches());
                while (!t0.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();
                combos_output_mod();
            }
        }
        public void combos_sort_by_numbers(string path)
        {
            bool openFile = combos_readnums_mod(path);
            if (openFile)
            {
                MessageBox.Show("Please wait while the numbers are sorted ...");

                Application.EnableVisualStyles();
                Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();
                form12.Show();
                Application.DoEvents();
                Task t0 = Task.Factory.StartNew(() => combos_sort());
                while (!t0.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();

                combos_output_mod();
            }
        }
        public bool combos_readnums_mod(string path2)
        {
            int i, j;
            bool openFile;
            string line;
            string[] split = new string[80];
            char[] delimit = new char[] { ' ' };
            OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            String fileName, path;
            fileName = "";
            path = "";
            if (path2 == "")
            {
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    fileName = Path.GetFileName(openFileDialog1.FileName);
                    path = Path.GetDirectoryName(openFileDialog1.FileName);
                    path = path + "\\" + fileName;
                    openFile = true;
                }
                else
                {
                    openFile = false;
                }
            }
            else
            {
                path = path2;
                openFile = true;
            }
            if (openFile)
            {
                System.IO.StreamReader inFile = new System.IO.StreamReader(path);

                combos_total = 0;
                int countsins = 0;
                combos_headers = "";
                while ((line = inFile.ReadLine()) != null)
                {
                    countsins++;
                    split = line.Split(delimit);

                    // shifting the non-empty values to the front of the array
                    int q = -1;
                    for (i = 0; i < split.Length; i++)
                    {
                        if (split[i] != "")
                        {
                            q++;
                            split[q] = split[i];
                        }
                    }

                    try
                    {
                        Convert.ToInt32(split[0]);
                    }
                    catch
                    {
                        if (countsins <= COMBOS_LIMIT)
                        {
                            combos_headers = combos_headers + line + "\r\n";
                        }
                        continue;
                    }
                    combos_total++;
                    j = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(split[j]);
                        j++;
                    }
                    line = "";
                    for (i = 1; i <= 7; i++)
                    {
                        if (i == 2)
                        {
                            best_combos[combos_total, 6] = Convert.ToInt32(split[j]);
                        }
                        if (i == 4)
                        {
                            best_combos[combos_total, 7] = Convert.ToInt32(split[j]);
                        }
                        line = line + split[j] + " ";
                        j++;
                    }
                }
                inFile.Close();
            }
            return openFile;
        }
        public void combos_output_mod()
        {
            int i, j;
            string line;
            line = "Make sure you save the results in a '.txt' file that begins\r\nwith 'LL' to view the file later with this option";
            MessageBox.Show(line);
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text Files | *.txt";
            saveFileDialog1.DefaultExt = "txt";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.StreamWriter outFile1 = new System.IO.StreamWriter(saveFileDialog1.OpenFile());
                string path = saveFileDialog1.FileName;
                line = combos_headers;//adding the misc. headers
                outFile1.WriteLine(line);
                for (i = 1; i <= combos_total; i++)
                {
                    line = i.ToString();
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
                    line += "     ";
                    for (j = 1; j <= 5; j++)
                    {
                        if (best_combos[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += "  ";
                        line += best_combos[i, j].ToString();
                    }
                    line = line + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
                    outFile1.WriteLine(line);
                }
                outFile1.Close();
                line = "Press YES to check the current winning numbers\r\nagainst the results of this operation.\r\n\r\nPress NO to just view the file.";
                if (MessageBox.Show(line, "Check results against current winning numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
                Process.Start("Notepad.exe", path);
            }
        }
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
            string[] split = new string[COMBOS_LIMIT];
            char[] delimit = new char[] { ' ' };
            inputfilefound = true;
            System.IO.StreamReader inFile = new System.IO.StreamReader(appPathAll + "\\MM_combos_output_all_nums_non_modular2_1.txt");
            combos_total = 0;
            int countsins = 0;
            while ((line = inFile.ReadLine()) != null)
            {
                countsins++;
                if (countsins >= 5)
                {
                    if (line != "" || countsins >= 6)
                    {
                        if (line == "" && countsins > 6)
                        {
                            break;
                        }
                        split = line.Split(delimit);

                        // shifting the non-empty values to the front of the array
                        int q = -1;
                        for (i = 0; i < split.Length; i++)
                        {
                            if (split[i] != "")
                            {
                                q++;
                                split[q] = split[i];
                            }
                        }
                        combos_total++;
                        j = 1;
                        for (i = 1; i <= 5; i++)
                        {
                            best_combos[combos_total, i] = Convert.ToInt32(split[j]);
                            j++;
                        }
                        line = "";
                        for (i = 1; i <= 7; i++)
                        {
                            line = line + split[j] + " ";
                            j++;
                        }
                    }
                }
            }
            inFile.Close();
        }
        public void combos_all_input()
        {
            string var;
            bool inputOK;
            Dialog9_lfl_combos_all_input form9 = new Dialog9_lfl_combos_all_input();
            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;
            inputOK = true;
            while (inputOK)
            {
                combos_all_OK = true;
                if (form9.ShowDialog() == DialogResult.OK)
                {
                    var = form9.Matches.Text;
                    if (var == "")
                    {
                        MessageBox.Show("You must enter a numbers in the box.");
                    }
                    else
                    {
                        try
                        {
                            combos_all_matches_input = Int32.Parse(var);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number.");
                            continue;
                        }
                        combos_all_matches_input = Convert.ToInt32(var);
                        if (combos_all_matches_input < 1 || combos_all_matches_input > 3)
                        {
                            MessageBox.Show("Please enter a number between 1 and 3 in the box.");
                        }
                        else
                        {
                            inputOK = false;
                            form9.Close();
                        }
                    }
                }
                else
                {
                    combos_all_OK = false;
                    break;
                }
            }
            form9.Close();
        }
        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i, j, m, n, p, k, l, temp_i, temp_j, temp_k, temp_l, temp_m;
            string filename_ouput, path4, filename_tail;
            filename_tail = files_prefix + "combosall_nums_";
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
            int countsin = 0;
            int temp_g = 1;
            int countoutfiles = 0;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            all_nums_count = 1;
            combos_files_total = 1;
            if (!Directory.Exists(appPathAll))
            {
                System.IO.Directory.CreateDirectory(appPathAll);
            }
            if (!Directory.Exists(appPathAll + "\\numbers"))
            {
                System.IO.Directory.CreateDirectory(appPathAll + "\\numbers");
            }
            int temp_report = 0;
            for (m = 0; m <= XLIMIT; m++)
            {
                for (n = 0; n <= XLIMIT; n++)
                {
                    for (p = 0; p <= XLIMIT; p++)
                    {
                        for (k = 0; k <= XLIMIT; k++)
                        {
                            for (l = 0; l <= XLIMIT; l++)
                            {
                                temp_i = temp_g + m;
                                temp_j = temp_i + 1 + n;
                                temp_k = temp_j + 1 + p;
                                temp_l = temp_k + 1 + k;
                                temp_m = temp_l + 1 + l;
                                if (countsin < ALL_COMBOS_SIZE)
                                {
                                    if (temp_i <= NUMS_FILTER - 4 & temp_j <= NUMS_FILTER - 3 & temp_k <= NUMS_FILTER - 2 & temp_l <= NUMS_FILTER - 1 & temp_m <= NUMS_FILTER)
                                    {
                                        countsin++;
                                        combos_total++;
                                        all_combos[countsin, 1] = temp_i;
                                        all_combos[countsin, 2] = temp_j;
                                        all_combos[countsin, 3] = temp_k;
                                        all_combos[countsin, 4] = temp_l;
                                        all_combos[countsin, 5] = temp_m;
                                    }
                                }
                                else
                                {
                                    l--;
                                    countsin = 0;
                                    countoutfiles++;
                                    String outfilenumber = countoutfiles.ToString();
                                    filename_ouput = filename_tail + outfilenumber + ".txt";
                                    path4 = appPathAll + "\\numbers\\" + filename_ouput;
                                    all_combos_total = all_combos_total + combos_total;
                                    if (!File.Exists(path4))
                                    {
                                        combos_output_all_nums(path4);
                                    }
                                    Application.DoEvents();
                                    worker.ReportProgress(temp_report++);
                                    combos_files[combos_files_total] = filename_ouput;
                                    combos_files_total += 1;
                                    combos_total = 0;
                                }
                            }
                        }
                    }
                }
            }
            // this is for total of all nums altogether which have not been hit in the for loops
            countoutfiles++;
            String outfilenumber2 = countoutfiles.ToString();
            filename_ouput = filename_tail + outfilenumber2 + ".txt";
            path4 = appPathAll + "\\numbers\\" + filename_ouput;
            all_combos_total = all_combos_total + combos_total;
            if (!File.Exists(path4))
            {
                combos_output_all_nums(path4);
            }
            Application.DoEvents();
            worker.ReportProgress(temp_report++);
            combos_files[combos_files_total] = filename_ouput;
            combos_files_print("combosall_files_ll.txt", all_combos_total);
        }

        private void combos_files_print(string filename, int total)
        {
            StreamWriter outFile1 = new System.IO.StreamWriter(appPathAll + "\\numbers\\" + filename);
            String temp_s = total.ToString();
            outFile1.WriteLine(temp_s);
            for (int temp_i = 1; temp_i <= combos_files_total; temp_i++)
                outFile1.WriteLine(combos_files[temp_i]);
            outFile1.Close();
        }

        private void combos_files_read(string filename)
        {
            string line;
            System.IO.StreamReader inFile1 = new System.IO.StreamReader(appPathAll + "\\numbers\\" + filename);
            line = inFile1.ReadLine();
            all_combos_total = System.Convert.ToInt32(line);
            combos_files_total = 1;
            while ((line = inFile1.ReadLine()) != null && line != "")
            {
                combos_files[combos_files_total] = line;
                combos_files_total++;
            }
            combos_files_total--;
            inFile1.Close();
        }

        private int combos_all_readnums(int start, string filename)
        {
            int i, j, linesRead = 0;
            string line;
            string[] split = new string[80];
            char[] delimit = new char[] { ' ' };
            System.IO.StreamReader inFile1 = new System.IO.StreamReader(appPathAll + "\\numbers\\" + filename);
            while ((line = inFile1.ReadLine()) != null && line != "")
            {
                split = line.Split(delimit);

                // shifting the non-empty values to the front of the array
                int q = -1;
                for (i = 0; i < split.Length; i++)
                {
                    if (split[i] != "")
                    {
                        q++;
                        split[q] = split[i];
                    }
                }
                try
                {
                    Convert.ToInt32(split[0]);
                }
                catch
                {
                    continue;
                }
                linesRead++;
                j = 1;
                for (i = 1; i <= 5; i++)
                {
                    all_combos_nums[start, i] = Convert.ToInt32(split[j]);
                    j++;
                }
                start++;
            }
            inFile1.Close();
            return linesRead;
        }

        public void combos_find_all_nums_print()
        {
            int i, j, k, l, m, n, p, temp_i, temp_j, temp_k, temp_l, temp_m;
            string filename_ouput; String filename_head;
            filename_head = "\\MM_combosall_nums2_";
            analysisnums();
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
            int countsin = 0;
            int temp_g = 1;
            int countoutfiles = 0;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            all_nums_count = 1;
            for (m = 0; m <= XLIMIT; m++)
            {
                for (n = 0; n <= XLIMIT; n++)
                {
                    for (k = 0; k <= XLIMIT; k++)
                    {
                        for (l = 0; l <= XLIMIT; l++)
                        {
                            for (p = 0; p <= XLIMIT; p++)
                            {
                                temp_i = temp_g + m;
                                temp_j = temp_i + 1 + n;
                                temp_k = temp_j + 1 + k;
                                temp_l = temp_k + 1 + l;
                                temp_m = temp_l + 1 + p;
                                if (countsin < ALL_COMBOS_SIZE)
                                {
                                    if (temp_i <= NUMS_FILTER - 4 & temp_j <= NUMS_FILTER - 3 & temp_k <= NUMS_FILTER - 2 & temp_l <= NUMS_FILTER - 1 & temp_m <= NUMS_FILTER)
                                    {
                                        countsin++;
                                        combos_total++;
                                        all_combos[countsin, 1] = temp_i;
                                        all_combos[countsin, 2] = temp_j;
                                        all_combos[countsin, 3] = temp_k;
                                        all_combos[countsin, 4] = temp_l;
                                        all_combos[countsin, 5] = temp_m;
                                    }
                                }
                                else
                                {
                                    p--;
                                    countsin = 0;
                                    countoutfiles++;
                                    if (!Directory.Exists(appPathAll))
                                    {
                                        System.IO.Directory.CreateDirectory(appPathAll);
                                    }
                                    filename_ouput = appPathAll + filename_head + countoutfiles.ToString() + ".txt";
                                    for (long temp_i2 = 1; temp_i2 <= combos_total; temp_i2++)
                                    {
                                        all_combos_total++;
                                        for (int temp_j2 = 1; temp_j2 <= 5; temp_j2++)
                                        {
                                            all_combos_nums[all_combos_total, temp_j2] = all_combos[temp_i2, temp_j2];
                                        }
                                    }
                                    combos_output_all_nums(filename_ouput);
                                    combos_total_all = combos_total_all + combos_total;
                                    combos_total = 0;
                                }
                            }
                        }
                    }
                }
            }
            // this is for total of all nums altogether which have not been hit in the for loops
            countoutfiles++;
            filename_ouput = appPathAll + filename_head + countoutfiles.ToString() + ".txt";
            for (long temp_i2 = 1; temp_i2 <= combos_total; temp_i2++)
            {
                all_combos_total++;
                for (int temp_j2 = 1; temp_j2 <= 5; temp_j2++)
                {
                    all_combos_nums[all_combos_total, temp_j2] = all_combos[temp_i2, temp_j2];
                }
            }
            combos_output_all_nums(filename_ouput);
            combos_total_all = combos_total_all + combos_total;
            MessageBox.Show(combos_total_all.ToString() + " total combinations were found " + "\r\n" + all_combos_total.ToString());
        }
        public void combos_combine_files()
        {
            string headerLine; string filename_output;
            int j;
            filename_output = appPathAll + "\\MM_combos_output_all_nums_modular_all2.txt";
            StreamWriter outFile = new System.IO.StreamWriter(filename_output);
            headerLine = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            headerLine += "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";
            outFile.WriteLine(headerLine);
            outFile.Close();
            String filenames_in = "\\MM_combos_ouput all_nums_modular2_";
            for (j = 200000; j <= 2000000; j += 200000)
            {
                outFile = new System.IO.StreamWriter(filename_output, true);
                System.IO.StreamReader inFile = new System.IO.StreamReader(appPathAll + filenames_in + j.ToString() + ".txt");
                headerLine = "\r\n\r\nThe following sets of numbers were generated in batches of " + j.ToString() + "\r\n\r\n\r\n";
                outFile.WriteLine(headerLine);
                while ((headerLine = inFile.ReadLine()) != null)
                {
                    outFile.WriteLine(headerLine);
                }
                inFile.Close();
                outFile.Close();
            }
        }
        public void combos_output_all(string path)
        {
            string line;
            int j, countsins;
            StreamWriter outFile = new System.IO.StreamWriter(path);
            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line += "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(line);

            for (int i = 1; i <= combos_total; i++)
            {
                countsins = i + combos_total_all;
                line = countsins.ToString();
                if (countsins < 10)
                {
                    line += " ";
                }
                if (countsins < 100)
                {
                    line += " ";
                }
                if (countsins < 1000)
                {
                    line += " ";
                }
                if (countsins < 10000)
                {
                    line += " ";
                }
                if (countsins < 100000)
                {
                    line += " ";
                }
                if (countsins < RNG_LIMIT)
                {
                    line += " ";
                }
                if (countsins < 10000000)
                {
                    line += " ";
                }
                line += "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (all_combos[i, j] < 10)
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos[i, j].ToString();
                }
                outFile.WriteLine(line);
            }
            outFile.Close();
        }
        public void combos_output_all_nums(string path)
        {
            string line;
            int j, count;
            StreamWriter outFile = new System.IO.StreamWriter(path);
            long temp_count = all_nums_count;
            count = 1;
            while (temp_count <= all_nums_count + combos_total - 1)
            {
                line = temp_count.ToString();
                if (temp_count < 10)
                {
                    line += " ";
                }
                if (temp_count < 100)
                {
                    line += " ";
                }
                if (temp_count < 1000)
                {
                    line += " ";
                }
                if (temp_count < 10000)
                {
                    line += " ";
                }
                if (temp_count < 100000)
                {
                    line += " ";
                }
                if (temp_count < RNG_LIMIT)
                {
                    line += " ";
                }
                if (temp_count < 10000000)
                {
                    line += " ";
                }
                line += "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (all_combos[count, j] < 10)
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos[count, j].ToString();
                }
                outFile.WriteLine(line);
                temp_count += 1;
                count++;
            }
            all_nums_count = all_nums_count + combos_total;
            outFile.Close();
        }
        public void combos_output_all_nums2(string path)
        {
            int j;
            string line;
            StreamWriter outFile = new System.IO.StreamWriter(path);
            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line += "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(line);
            for (long temp_count = 1; temp_count <= all_combos_total; temp_count++)
            {
                long temp_count2 = temp_count;
                line = temp_count2.ToString();
                if (temp_count2 < 10)
                {
                    line += " ";
                }
                if (temp_count2 < 100)
                {
                    line += " ";
                }
                if (temp_count2 < 1000)
                {
                    line += " ";
                }
                if (temp_count2 < 10000)
                {
                    line += " ";
                }
                if (temp_count2 < 100000)
                {
                    line += " ";
                }
                if (temp_count < RNG_LIMIT)
                {
                    line += " ";
                }
                if (temp_count2 < 10000000)
                {
                    line += " ";
                }
                line += "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (all_combos_nums[temp_count2, j] < 10)
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos_nums[temp_count2, j].ToString();
                }
                line = line + "    " + "Matches " + all_combos_nums[temp_count2, 6].ToString() + " numbers " + all_combos_nums[temp_count2, 7].ToString() + " numbers of times";
                outFile.WriteLine(line);
            }
            var currentDate = DateTime.Now.ToString("MM\\/dd\\/yyyy h\\:mm tt");
            outFile.WriteLine("\r\n" + currentDate + "\r\n");
            outFile.Close();
        }
        public void combos_2()
        {
            do_combos_2 = true;
            MessageBox.Show("The program will now find the best combinations to pick from the numbers\r\naverage ranks (for numbers 1-48) with each set of numbers matching no more\r\nthan 3 numbers between sets of numbers.");
            MessageBox.Show("Give this a minute to complete.\r\n" + "It depends on the processing speed of your computer.\r\n\r\n" + "You'll be notified when it is done.");
            combos_find2();
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();
            form12.Show();
            Application.DoEvents();
            Task t0 = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
            while (!t0.IsCompleted)
            {
                form12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                form12.Activate();
                Task t1 = Task.Factory.StartNew(() => combos_matches());
                while (!t1.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                form12.Close();
            }
        }
        public void combos_find2()
        {
            int[] ranks = new int[5 + 1];
            int i;
            analysisnumsrankavg();
            sort(combos_drawstosort);
            for (i = 1; i <= 5; i++)
            {
                ranks[i] = combosrankavg[i];
            }
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            int loop_limit = 4;
            int a, b, c, d, e;
            for (a = ranks[1] - loop_limit; a <= ranks[1] + loop_limit; a++)
            {
                for (b = ranks[2] - loop_limit; b <= ranks[2] + loop_limit; b++)
                {
                    for (c = ranks[3] - loop_limit; c <= ranks[3] + loop_limit; c++)
                    {
                        for (d = ranks[4] - loop_limit; d <= ranks[4] + loop_limit; d++)
                        {
                            for (e = ranks[5] - loop_limit; e <= ranks[5] + loop_limit; e++)
                            {
                                if (new[] { a, b, c, d, e }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;
                                best_combos[combos_total, 1] = sortnums[a, 1];
                                best_combos[combos_total, 2] = sortnums[b, 1];
                                best_combos[combos_total, 3] = sortnums[c, 1];
                                best_combos[combos_total, 4] = sortnums[d, 1];
                                best_combos[combos_total, 5] = sortnums[e, 1];
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");
        }
        public void combos_3()
        {
            do_combos_3 = true;
            MessageBox.Show("This method attempts to predict the next ranks of the sorted numbers 1-48.\r\n\r\n" + "Then the best combinations are picked from the sorted numbers of the predicted ranks.\r\n\r\n" + "The speed of this operation depends on the speed of your computer");
            combos_find3();
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();
            form12.Show();
            Application.DoEvents();
            Task t0 = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
            while (!t0.IsCompleted)
            {
                form12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                form12.Activate();
                Task t1 = Task.Factory.StartNew(() => combos_matches());
                while (!t1.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                form12.Close();
            }
        }
        public void combos_find3()
        {
            int[] ranks = new int[5 + 1];
            int i, j, temp_g;
            int[] predicted_ranks = new int[5 + 1];
            int[] predicted_ranks_temps = new int[5 + 1];
            bool printresults = false;
            analysisnumsrank(printresults);
            for (i = 1; i <= 5; i++)
            {
                numsranktot[i] = 0;
                predicted_ranks_temps[i] = 0;
            }
            for (i = draws; i > draws - RANKROWSTOAVG; i--)
            {
                for (j = 1; j <= 5; j++)
                {
                    numsranktot[j] = numsranktot[j] + numsrank[i, j];
                    if (i > draws - RANKROWSTOAVG + 1)
                    {
                        predicted_ranks_temps[j] = predicted_ranks_temps[j] + numsrank[i, j];
                    }
                }
            }
            for (i = 1; i <= 5; i++)
            {
                predicted_ranks[i] = numsranktot[i] - predicted_ranks_temps[i];
                if (predicted_ranks[i] < 5)
                {
                    predicted_ranks[i] = 5;
                }
            }
            for (i = 1; i <= 5; i++)
            {
                for (j = i + 1; j <= 5; j++)
                {
                    if (predicted_ranks[i] > predicted_ranks[j])
                    {
                        temp_g = predicted_ranks[i];
                        predicted_ranks[i] = predicted_ranks[j];
                        predicted_ranks[j] = temp_g;
                    }
                }
            }
            for (i = 1; i <= 5; i++)
            {
                if (i < 5 && predicted_ranks[i + 1] - predicted_ranks[i] < 5)
                {
                    predicted_ranks[i + 1] = predicted_ranks[i] + 5;
                }
                if (predicted_ranks[i] > 44)
                {
                    predicted_ranks[i] = 44;
                }
            }
            int temp_n = 1;
            for (i = 5; i >= 1; i--)
            {
                if (predicted_ranks[i] > NUMLIMIT - (temp_n * 4 - 1))
                {
                    predicted_ranks[i] = NUMLIMIT - (temp_n * 4 - 1);
                }
                temp_n++;
            }
            sort(draws);
            string textout = "The predicted ranks =   ";
            for (i = 1; i <= 5; i++)
            {
                ranks[i] = predicted_ranks[i];
                textout = textout + i.ToString() + " = " + predicted_ranks[i].ToString() + "    ";
            }
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            int loop_limit = 4;
            int a, b, c, d, e;
            for (a = ranks[1] - loop_limit; a <= ranks[1] + loop_limit; a++)
            {
                for (b = ranks[2] - loop_limit; b <= ranks[2] + loop_limit; b++)
                {
                    for (c = ranks[3] - loop_limit; c <= ranks[3] + loop_limit; c++)
                    {
                        for (d = ranks[4] - loop_limit; d <= ranks[4] + loop_limit; d++)
                        {
                            for (e = ranks[5] - loop_limit; e <= ranks[5] + loop_limit; e++)
                            {
                                if (new[] { a, b, c, d, e }.Distinct().Count() == 5)
                                {
                                    combos_total++;
                                    best_combos[combos_total, 1] = sortnums[a, 1];
                                    best_combos[combos_total, 2] = sortnums[b, 1];
                                    best_combos[combos_total, 3] = sortnums[c, 1];
                                    best_combos[combos_total, 4] = sortnums[d, 1];
                                    best_combos[combos_total, 5] = sortnums[e, 1];
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");
        }
        public void combos_4()
        {
            do_combos_4 = true;
            MessageBox.Show("This method generates 100,000 random sets of numbers for the\r\n5 pick numbers 1-48.\r\n\r\n" + "Then those combinations are trimmed so that no more than\r\n1 number above 40 is in each set of numbers.\r\n\r\n" + "That is because the low occurrence of those numbers above\r\n40 in the drawn numbers distorts the sort by matches.\r\n" + "That way the results of this method more reflect an even\r\ndistribution of numbers sorted by matches.\r\n\r\n" + "Then those sets of numbers are sorted by matches against\r\nthe total drawn numbers.\r\n\r\n" + "This method may be better than just doing quick picks\r\nbecause it sorts by matches\r\nto give you the lowest matches.\r\n\r\n" + "This method takes a little longer than the other\r\nBest Combinations methods, so please wait.\r\n\r\n" + "The speed of this operation depends on the speed of\r\nyour computer");
            combos_find4();
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();
            form12.Show();
            Application.DoEvents();
            Task t0 = Task.Factory.StartNew(() => combos_trim2(combos_condition_output));
            while (!t0.IsCompleted)
            {
                form12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                form12.Activate();
                Task t1 = Task.Factory.StartNew(() => combos_matches());
                while (!t1.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                form12.Close();
            }
        }

        public void combos_find4()
        {
            combos_total = 0;
            int i;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            Random r = new System.Random();
            for (long temp_i = 1; temp_i <= 100000; temp_i++)
            {
                combos_total = combos_total + 1;
                for (i = 1; i <= 5; i++)
                {
                    best_combos[combos_total, i] = r.Next(1, NUMLIMIT + 1);
                    for (int j = i - 1; j >= 1; j--)
                    {
                        while (best_combos[combos_total, i] == best_combos[combos_total, j])
                        {
                            best_combos[combos_total, i] = r.Next(1, NUMLIMIT + 1);
                            j = i - 1;
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");
        }

        public void combos_5()
        {
            do_combos_5 = true;
            MessageBox.Show("The program will now find the best combinations to pick from the numbers rank\r\naverages minus an offset for each rank (for numbers 1-48).\r\n\r\n" + "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n" + "The results are trimmed according to yout input, the matched and sorted against\r\n" + "the total history of drawn numbers.\r\n\r\n" + "The speed of this operation depends on the speed of your computer.");
            combos_find5();
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();
            form12.Show();
            Application.DoEvents();
            Task t0 = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
            while (!t0.IsCompleted)
            {
                form12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.");
                form12.Activate();
                Task t1 = Task.Factory.StartNew(() => combos_matches());
                while (!t1.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                form12.Close();
            }
        }

        public void combos_find5()
        {
            int[] ranks = new int[5 + 1];
            int i;
            analysisnumsrankavg();
            sort(combos_drawstosort);
            for (i = 1; i <= 5; i++)
            {
                ranks[i] = Math.Min(Math.Max(combosrankavg[i] - 2, 5), NUMLIMIT - 4);
            }
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            int loop_limit = 4;
            int a, b, c, d, e;
            for (a = ranks[1] - loop_limit; a <= ranks[1] + loop_limit; a++)
            {
                for (b = ranks[2] - loop_limit; b <= ranks[2] + loop_limit; b++)
                {
                    for (c = ranks[3] - loop_limit; c <= ranks[3] + loop_limit; c++)
                    {
                        for (d = ranks[4] - loop_limit; d <= ranks[4] + loop_limit; d++)
                        {
                            for (e = ranks[5] - loop_limit; e <= ranks[5] + loop_limit; e++)
                            {
                                if (new[] { a, b, c, d, e }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;
                                best_combos[combos_total, 1] = sortnums[a, 1];
                                best_combos[combos_total, 2] = sortnums[b, 1];
                                best_combos[combos_total, 3] = sortnums[c, 1];
                                best_combos[combos_total, 4] = sortnums[d, 1];
                                best_combos[combos_total, 5] = sortnums[e, 1];
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.");
        }
        public void random_analyze2()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-48.\r\n\r\n" + "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" + " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n");
            random_analyze_input();
            Dialog12_progress_trim_info form12 = new Dialog12_progress_trim_info();

            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();
                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\nA Match 3 input with 100,000 numbers can take a little while.");

                    Application.EnableVisualStyles();
                    form12.Show();
                    Application.DoEvents();
                    Task t0 = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));
                    while (!t0.IsCompleted)
                    {
                        form12.progressBar1.Refresh();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(TASK_SLEEP);
                    }
                }
                else
                {
                    if (MessageBox.Show("The Match input was left blank.\r\n\r\nPress YES if you want to re-run this option again and fill in the input.\r\n\r\nPress NO to continue if you meant to not fill in the Match input." + "This will give results of the total untrimmed (no match input) random sets of numbers.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }
                int[,] max_nums = new int[draws + 1, 3];
                float[,] pcts = new float[draws + 1, 8];
                Task t1 = Task.Factory.StartNew(() => dll_imports.rand_check_5(best_combos, combos_total, nums, draws, max_nums, pcts));
                while (!t1.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                Task t3 = Task.Factory.StartNew(() => random_analyze_output2(ref max_nums, ref pcts));
                while (!t3.IsCompleted)
                {
                    form12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                form12.Close();
            }
        }

        public void random_analyze()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-75.\r\n\r\n" + "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" + " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n");
            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();
                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\nNumber 3 inputs with 100,000 numbers can take a little while.");
                    Task t0 = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));
                    t0.Wait();
                }
                else
                {
                    if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\nPress YES if you want to re-run this option again and fill in both blanks.\r\n\r\nPress NO to continue if you didn't fill in both the Match and Limit inputs.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }
                int k = 0;
                Combos_check_analyze_results[] results = new Combos_check_analyze_results[draws + 1];
                Task[] tasks = new Task[draws];
                for (int x = 0; x < tasks.Length; x++)
                {
                    k = k + 1;
                    int[] test_nums = new int[5 + 1];
                    for (int j = 1; j <= 5; j++)
                        test_nums[j] = nums[k, j];
                    results[k] = new Combos_check_analyze_results();
                    Combos_check_analyze_results res = results[k];
                    tasks[x] = Task.Factory.StartNew((obj) => random_analyze_task(test_nums, ref res), x);
                }
                Task.WaitAll(tasks);
                random_analyze_output(ref results);
            }
        }
        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {
            random_analyze_check(test_nums, ref test_results);
        }

        public void random_analyze_input()
        {
            string var;
            bool inputOK;
            Dialog10_lfl_random_analyze form10 = new Dialog10_lfl_random_analyze();
            inputOK = true;
            combos_OK = true;
            while (inputOK)// this section is for the Matches textbox, and input validation
            {
                if (form10.ShowDialog() == DialogResult.OK)
                {
                    var = form10.RandomNumbers.Text;
                    if (var == "")
                    {
                        MessageBox.Show("You must enter a number of random sets of numbers to generate. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            Int32.Parse(var);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 1000 and 100,000");
                            continue;
                        }

                        combos_sortsize_input = Convert.ToInt32(var);
                        if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                        {
                            MessageBox.Show("Please enter a number between 1000 and 100,000");
                        }
                        else
                        {
                            var = form10.Match.Text;
                            if (var == "")
                            {
                                combos_matches_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    Int32.Parse(var);
                                }
                                catch
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }
                                combos_matches_input = Convert.ToInt32(var);
                                if (combos_matches_input < 1 || combos_matches_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }
                            inputOK = false;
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
        public void random_analyze_generator(int rng_max)
        {
            combos_total = 0;
            int i;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            Random r = new System.Random();
            for (long temp_i = 1; temp_i <= rng_max; temp_i++)
            {
                combos_total = combos_total + 1;
                for (i = 1; i <= 5; i++)
                {
                    best_combos[combos_total, i] = r.Next(1, NUMLIMIT + 1);
                    for (int j = i - 1; j >= 1; j--)
                    {
                        while (best_combos[combos_total, i] == best_combos[combos_total, j])
                        {
                            best_combos[combos_total, i] = r.Next(1, NUMLIMIT + 1);
                            j = i - 1;
                        }
                    }
                }
            }
        }
        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i, j, k;
            int[] count = new int[5 + 1];
            bool f0, f1, f2, f3, f4, f5;
            f0 = false;
            f1 = false; f2 = false; f3 = false; f4 = false; f5 = false;
            for (i = 0; i <= 5; i++)
            {
                count[i] = 0;
            }
            for (i = 1; i <= combos_total; i++)
            {
                int count2 = 0;
                for (j = 1; j <= 5; j++)
                {
                    for (k = 1; k <= 5; k++)
                    {
                        if (best_combos[i, j] == check_nums[k])
                        {
                            count2++;
                        }
                    }
                }
                if (count2 == 0)
                {
                    f0 = true;
                    count[0]++;
                }
                else if (count2 == 1)
                {
                    f1 = true;
                    count[1]++;
                }
                else if (count2 == 2)
                {
                    f2 = true;
                    count[2]++;
                }
                else if (count2 == 3)
                {
                    f3 = true;
                    count[3]++;
                }
                else if (count2 == 4)
                {
                    f4 = true;
                    count[4]++;
                }
                else if (count2 == 5)
                {
                    f5 = true;
                    count[5]++;
                }
            }
            if (count[5] > 0)
            {
                f2 = false;
                f3 = false;
                f4 = false;
                f1 = false;
                f0 = false;
            }
            else if (count[4] > 0)
            {
                f2 = false;
                f3 = false;
                f5 = false;
                f1 = false;
                f0 = false;
            }
            else if (count[3] > 0)
            {
                f2 = false;
                f4 = false;
                f5 = false;
                f1 = false;
                f0 = false;
            }
            else if (count[2] > 0)
            {
                f3 = false;
                f4 = false;
                f5 = false;
                f1 = false;
                f0 = false;
            }
            else if (count[1] > 0)
            {
                f3 = false;
                f4 = false;
                f5 = false;
                f2 = false;
                f0 = false;
            }
            else if (count[0] > 0)
            {
                f1 = false;
                f3 = false;
                f4 = false;
                f5 = false;
                f2 = false;
            }
            if (f0)
            {
                result.line1 = " Numbers " + 0 + " found ";
                if (count[0] < 10)
                {
                    result.line1 += " ";
                }
                if (count[0] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += count[0] + " number of times    average match = ";
            }
            else if (f1)
            {
                result.line1 = " Numbers " + 1 + " found ";
                if (count[1] < 10)
                {
                    result.line1 += " ";
                }
                if (count[1] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += count[1] + " number of times    average match = ";
            }
            else if (f2)
            {
                result.line1 = " Numbers " + 2 + " found ";
                if (count[2] < 10)
                {
                    result.line1 += " ";
                }
                if (count[2] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += count[2] + " number of times    average match = ";
            }
            else if (f3)
            {
                result.line1 = " Numbers " + 3 + " found ";
                if (count[3] < 10)
                {
                    result.line1 += " ";
                }
                if (count[3] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += count[3] + " number of times    average match = ";
            }
            else if (f4)
            {
                result.line1 = " Numbers " + 4 + " found ";
                if (count[4] < 10)
                {
                    result.line1 += " ";
                }
                if (count[4] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += count[4] + " number of times    average match = ";
            }
            else if (f5)
            {
                result.line1 = " Numbers " + 5 + " found ";
                if (count[5] < 10)
                {
                    result.line1 += " ";
                }
                if (count[5] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += count[5] + " number of times    average match = ";
            }
            int counts3 = count[1] + count[2] * 2 + count[3] * 3 + count[4] * 4 + count[5] * 5;
            int counts2 = count[0] + count[1] + count[2] + count[3] + count[4] + count[5];
            result.avg = (float)counts3 / (float)counts2;
            result.line1 += result.avg.ToString("F");
            result.line1 += "  Matches:  ";
            for (i = 0; i <= 5; i++)
            {
                result.percent[i] = (float)count[i] / combos_total * 100;
                result.line1 += i + " = " + result.percent[i].ToString("F") + "%  ";
            }
        }

        public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
        {
            string outputLine, path;
            float draw_avg;
            float[] draw_matches_avgs = new float[7 + 1];
            path = outputFolderGame + "randomanalyze.txt";
            StreamWriter outFile1 = new System.IO.StreamWriter(path);
            outputLine = "This is the result of the random analysis.\r\n\r\n";
            outputLine += "When you run this operation with different options \r\n";
            outputLine += "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            outputLine += "As you can see, most of the matches are for 0 matches (around 56%).\r\n\r\n";
            outputLine += "This means on average in the games, when numbers are drawn, they will match \r\n";
            outputLine += "previously drawn numbers (1-5 matches) no more than 44% of the time.\r\n\r\n\r\n";
            outputLine += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile1.WriteLine(outputLine);
            draw_avg = 0;
            for (int j = 0; j <= 7; j++)
                draw_matches_avgs[j] = 0;
            for (int i = 1; i <= draws; i++)
            {
                outputLine = i.ToString();
                if (i < 10)
                {
                    outputLine += " ";
                }
                if (i < 100)
                {
                    outputLine += " ";
                }
                if (i < 1000)
                {
                    outputLine += " ";
                }
                if (i < 10000)
                {
                    outputLine += " ";
                }

                outputLine += "    Numbers  " + max_nums[i, 1].ToString() + " found ";
                if (max_nums[i, 2] < 10)
                {
                    outputLine += " ";
                }
                if (max_nums[i, 2] < 100)
                {
                    outputLine += " ";
                }
                outputLine += max_nums[i, 2].ToString() + " numbers of times  ";
                outputLine += "average match = " + pcts[i, 1].ToString("F");
                draw_avg += pcts[i, 1];
                outputLine += "  Matches:  ";
                for (int j = 2; j <= 7; j++)
                    outputLine += (j - 2).ToString() + " = " + pcts[i, j].ToString("F") + "%   ";
                for (int j = 2; j <= 7; j++)
                    draw_matches_avgs[j] = draw_matches_avgs[j] + pcts[i, j];
                outFile1.WriteLine(outputLine);
            }
            draw_avg = draw_avg / draws;
            outputLine = "\r\nMatch number average = " + draw_avg.ToString("F") + "  Matches averages =  ";
            for (int j = 2; j <= 7; j++)
            {
                draw_matches_avgs[j] = draw_matches_avgs[j] / draws;
                outputLine = outputLine + (j - 2).ToString() + " = " + draw_matches_avgs[j].ToString("F") + "%  ";
            }
            outFile1.WriteLine(outputLine);
            outFile1.Close();
            Process.Start("Notepad.exe", path);
        }
        public void random_analyze_output(ref Combos_check_analyze_results[] result)
        {
            String outputLine;
            String path;
            float draw_avg;
            float[] draw_matches_avgs = new float[5 + 1];
            path = outputFolderGame + "andomanalyze.txt";
            StreamWriter outFile1 = new System.IO.StreamWriter(path);
            outputLine = "This is the result of the random analysis.\r\n\r\n";
            outputLine += "When you run this operation with different options \r\n";
            outputLine += "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            outputLine += "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            outputLine += "This means on average in the games, when numbers are drawn, they will match \r\n";
            outputLine += "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            outputLine += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile1.WriteLine(outputLine);
            draw_avg = 0;
            for (int j = 0; j <= 5; j++)
                draw_matches_avgs[j] = 0;
            for (int i = 1; i <= draws; i++)
            {
                outputLine = i.ToString();
                if (i < 10)
                {
                    outputLine += " ";
                }
                if (i < 100)
                {
                    outputLine += " ";
                }
                if (i < 1000)
                {
                    outputLine += " ";
                }
                if (i < 10000)
                {
                    outputLine += " ";
                }
                outputLine += "   " + result[i].line1;
                draw_avg += result[i].avg;
                for (int j = 0; j <= 5; j++)
                    draw_matches_avgs[j] = draw_matches_avgs[j] + result[i].percent[j];
                outFile1.WriteLine(outputLine);
            }
            draw_avg = draw_avg / draws;
            outputLine = "\r\nMatch number average = " + draw_avg.ToString("F") + "  Matches averages =  ";
            for (int j = 0; j <= 5; j++)
            {
                draw_matches_avgs[j] = draw_matches_avgs[j] / draws;
                outputLine = outputLine + j.ToString() + " = " + draw_matches_avgs[j].ToString("F") + "%  ";
            }
            outFile1.WriteLine(outputLine);
            outFile1.Close();
            Process.Start("Notepad.exe", path);
        }

        public void random_generator(int rng_max)
        {
            rng_less_than_half = 0;
            rng_greater_than_half = 0;
            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;
            long temp_counts = 0;
            rng_count = rng_max * 5;
            rng_avg = rng_count / NUMLIMIT;
            Random r = new System.Random();
            for (long temp_i = 1; temp_i <= rng_max; temp_i++)
            {
                for (int i = 1; i <= 5; i++)
                {
                    nums_rng[temp_i, i] = r.Next(1, NUMLIMIT + 1);
                    for (int j = i - 1; j >= 1; j--)
                    {
                        while (nums_rng[temp_i, i] == nums_rng[temp_i, j])
                        {
                            nums_rng[temp_i, i] = r.Next(1, NUMLIMIT + 1);
                            j = i - 1;
                        }
                    }
                    temp_counts++;
                    if (temp_counts <= rng_count / 2)
                    {
                        if (nums_rng[temp_i, i] > NUMLIMIT / 2)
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
                        if (nums_rng[temp_i, i] > NUMLIMIT / 2)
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
        public void random_generator_sort(int rng_max)
        {
            for (long temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                numstotal[temp_i] = 0;
            }
            for (long temp_i = 1; temp_i <= rng_max; temp_i++)
            {
                for (long temp_j = 1; temp_j <= 5; temp_j++)
                {
                    numstotal[nums_rng[temp_i, temp_j]]++;
                }
            }
            for (long temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                sortnums[temp_i, 1] = (int)temp_i;
                sortnums[temp_i, 2] = numstotal[temp_i];
            }
            for (long temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                for (long temp_j = temp_i + 1; temp_j <= NUMLIMIT; temp_j++)
                {
                    long temp_2 = 2;
                    if (sortnums[temp_i, temp_2] > sortnums[temp_j, temp_2])
                    {
                        long temp_3 = sortnums[temp_i, 1];
                        long temp_n = sortnums[temp_i, temp_2];
                        sortnums[temp_i, 1] = sortnums[temp_j, 1];
                        sortnums[temp_i, temp_2] = sortnums[temp_j, temp_2];
                        sortnums[temp_j, 1] = (int)temp_3;
                        sortnums[temp_j, temp_2] = (int)temp_n;
                    }
                }
            }
        }
        public void random_generator_output(int rng_max)
        {
            long temp_i, temp_j;
            string outputLine, temp_string;
            float temp_15a, temp_15b;
            StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "randomnumbers.txt", true);
            if (rng_max == 2000)
            {
                outputLine = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                outFile1.WriteLine(outputLine);
            }
            outputLine = "This is the result of generating " + rng_max.ToString() + " sets of "
                 + "random numbers in the range of 1 through " + (NUMLIMIT).ToString()
                 + ", for the 5 pick numbers.\r\n\r\n";
            outFile1.WriteLine(outputLine);
            outputLine = "Rank     ";
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                if (temp_i < 10)
                {
                    outputLine = outputLine + " ";
                }
                if (temp_i < 100)
                {
                    outputLine = outputLine + " ";
                }
                if (temp_i < 1000)
                {
                    outputLine = outputLine + " ";
                }
                if (temp_i < 10000)
                {
                    outputLine = outputLine + " ";
                }
                if (temp_i < 100000)
                {
                    outputLine = outputLine + " ";
                }
                temp_j = temp_i;
                temp_string = temp_j.ToString();
                outputLine = outputLine + "  " + temp_string;
            }
            outFile1.WriteLine("\r\n" + outputLine);
            outputLine = "Numbers  ";
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                if (sortnums[temp_i, 1] < 10)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 1] < 100)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 1] < 1000)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 1] < 10000)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 1] < 100000)
                {
                    outputLine = outputLine + " ";
                }
                temp_j = sortnums[temp_i, 1];
                temp_string = temp_j.ToString();
                outputLine = outputLine + "  " + temp_string;
            }
            outFile1.WriteLine("\r\n" + outputLine);
            outputLine = "Totals   ";
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                if (sortnums[temp_i, 2] < 10)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 2] < 100)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 2] < 1000)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 2] < 10000)
                {
                    outputLine = outputLine + " ";
                }
                if (sortnums[temp_i, 2] < 100000)
                {
                    outputLine = outputLine + " ";
                }
                temp_j = sortnums[temp_i, 2];
                temp_string = temp_j.ToString();
                outputLine = outputLine + "  " + temp_string;
            }
            outFile1.WriteLine("\r\n" + outputLine + "\r\n");
            outFile1.WriteLine("\r\n\r\n");
            long temp_half_range = NUMLIMIT / 2;
            float temp_ltgt_half = rng_max * 5f / 2f;
            temp_15a = (temp_ltgt_half - rng_less_than_half) / temp_ltgt_half * 100;
            temp_15b = (temp_ltgt_half - rng_greater_than_half) / temp_ltgt_half * 100;
            outputLine = "Half of number range (49 / 2) = " + temp_half_range.ToString() + "\r\n\r\n";
            outputLine = outputLine + "Less than or equal to " + temp_half_range + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
            outputLine = outputLine + "- percent from half of total = " + temp_15a + "\r\n\r\n";
            outputLine = outputLine + "Greater than " + temp_half_range + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
            outputLine = outputLine + "- percent from half of total = " + temp_15b + "\r\n\r\n";
            outputLine = outputLine + "First half of numbers less than or equal to " + temp_half_range + " = " + rng_bottom_half_LT + "\r\n\r\n";
            outputLine = outputLine + "First half of numbers greater than " + temp_half_range + " = " + rng_bottom_half_GT + "\r\n\r\n";
            outputLine = outputLine + "Second half of numbers less than or equal to " + temp_half_range + " = " + rng_top_half_LT + "\r\n\r\n";
            outputLine = outputLine + "Second half of numbers greater than " + temp_half_range + " = " + rng_top_half_GT + "\r\n";
            outFile1.WriteLine(outputLine);
            outFile1.WriteLine("\r\n");
            outFile1.WriteLine("Total = " + rng_count.ToString() + " numbers generated\r\n");
            outFile1.WriteLine("The average of the totals should be = " + rng_avg.ToString() + "\r\n");
            float temp_21 = ((float)rng_avg - (float)sortnums[1,2]) / rng_avg * 100;
            float temp_22 = ((float)sortnums[NUMLIMIT,2] - (float)rng_avg) / rng_avg * 100;
            outFile1.WriteLine("- The actual percent difference of the lowest total from the average = " + temp_21 + "\r\n");
            outFile1.WriteLine("- The actual percent difference of the highest total from the average = " + temp_22);
            outFile1.WriteLine("\r\n\r\n");
            if (rng_max == RNG_LIMIT)
            {
                outFile1.WriteLine("Summary\r\n");
                outFile1.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
                outFile1.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n");
                outFile1.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
                outFile1.WriteLine("\r\n");
            }
            outFile1.Close();
        }
        public int combos_trim_input(int condition)
        {
            string var;
            int int_num;
            bool inputOK;
            Dialog1 form1 = new Dialog1();
            int_num = -1;
            inputOK = true;
            while (inputOK)// this section is for the Matches textbox, and input validation
            {
                form1.label1.Text = "Enter your number to trim the combinations by.";
                form1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
                form1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
                form1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\nfor the total un-trimmed results. If so, that could take a few minutes.";
                form1.label5.Text = "";
                form1.label6.Text = "Enter a number between 0 and " + condition;
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    var = form1.textBox1.Text;
                    if (var == "")
                    {
                        MessageBox.Show("You must enter a number. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            Int32.Parse(var);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 0 and " + condition);
                            continue;
                        }
                        int_num = Convert.ToInt32(var);
                        if (int_num < 0 || int_num > condition)
                        {
                            MessageBox.Show("Please enter a number between 0 and " + condition);
                        }
                        else
                        {
                            inputOK = false;
                            form1.Close();
                            return int_num;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            form1.Close();
            return int_num;
        }
        public void combos_trim(int combo_condition)
        {
            if (combo_condition != -1)
            {
                combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
            }
        }
        public void combos_trim2(int combo_condition)
        {
            combos_total = dll_imports.trim_combos_5_limit(best_combos, combos_total, combo_condition, 40, 1);
        }
        public void combos_trim3(int combo_condition)
        {
            int temp_draw, temp_total, temp_line, temp_last;
            temp_line = 1;
            temp_last = 0;
            for (temp_draw = 1; temp_draw < combos_files_total; temp_draw++)
            {
                temp_total = combos_all_readnums(temp_line, combos_files[temp_draw]);
                all_combos_total = temp_line + temp_total - 1;
                all_combos_total = dll_imports.trim_combos_5_all_no_limit(all_combos_nums, all_combos_total, combo_condition, temp_last);
                temp_line = all_combos_total + 1;
            }
            temp_last = 1;
            temp_total = combos_all_readnums(temp_line, combos_files[combos_files_total]);
            all_combos_total = temp_line + temp_total - 1;
            all_combos_total = dll_imports.trim_combos_5_all_no_limit(all_combos_nums, all_combos_total, combo_condition, temp_last);
        }

        public void combos_trim4(int combo_condition)
        {
            combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
        }
        public void combos_sort()
        {
            dll_imports.sort_combos_5(best_combos, combos_total);
        }

        public void combos_trim5(int combo_condition)
        {
            int combo1_count, combo2_count, countsin, j, k;
            for (combo1_count = 1; combo1_count <= combos_total; combo1_count++)
            {
                for (combo2_count = combo1_count + 1; combo2_count <= combos_total; combo2_count++)
                {
                    countsin = 0;
                    for (j = 1; j <= 5; j++)
                    {
                        for (k = 1; k <= 5; k++)
                        {
                            if (best_combos[combo1_count, j] == best_combos[combo2_count, k])
                            {
                                countsin++;
                            }
                        }
                    }
                    if (countsin > combo_condition)
                    {
                        for (j = combo2_count; j <= combos_total - 1; j++)
                        {
                            for (k = 1; k <= 5; k++)
                            {
                                best_combos[j, k] = best_combos[j + 1, k];
                            }
                        }
                        combo2_count--;
                        combos_total--;
                    }
                }
            }
        }

        public void combos_matches()
        {
            dll_imports.matches_combos_5(best_combos, combos_total, draws, nums);
        }

        public void combos_matches2()
        {
            dll_imports.matches_combos_5_all(all_combos_nums, all_combos_total, draws, nums);
        }

        public void combos_matches3()
        {
            MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws.\r\n\r\nPlease wait while the application does this. The speed will depend on your trim options chosen previuosly.");
            int countsin, countsin4;
            int j, k;
            bool f2, f3, f4, f5;
            int match2_count, match3_count, match4_count, match5_count;
            for (countsin = 1; countsin <= combos_total; countsin++)
            {
                f2 = false; f3 = false; f4 = false; f5 = false;
                match2_count = 0; match3_count = 0; match4_count = 0; match5_count = 0;
                for (countsin4 = 1; countsin4 <= draws; countsin4++)
                {
                    int match_count = 0;
                    for (j = 1; j <= 5; j++)
                    {
                        for (k = 1; k <= 5; k++)
                        {
                            if (best_combos[countsin, j] == nums[countsin4, k])
                            {
                                match_count++;
                            }
                        }
                    }
                    if (match_count == 2)
                    {
                        f2 = true;
                        match2_count++;
                    }
                    else if (match_count == 3)
                    {
                        f3 = true;
                        match3_count++;
                    }
                    else if (match_count == 4)
                    {
                        f4 = true;
                        match4_count++;
                    }
                    else if (match_count == 5)
                    {
                        f5 = true;
                        match5_count++;
                    }
                }
                if (match5_count > 0)
                {
                    f2 = false;
                    f3 = false;
                    f4 = false;
                }
                else if (match4_count > 0)
                {
                    f2 = false;
                    f3 = false;
                    f5 = false;
                }
                else if (match3_count > 0)
                {
                    f2 = false;
                    f4 = false;
                    f5 = false;
                }
                else if (match2_count > 0)
                {
                    f3 = false;
                    f4 = false;
                    f5 = false;
                }

                if (f2)
                {
                    best_combos[countsin, 6] = 2;
                    best_combos[countsin, 7] = match2_count;
                }
                else if (f3)
                {
                    best_combos[countsin, 6] = 3;
                    best_combos[countsin, 7] = match3_count;
                }
                else if (f4)
                {
                    best_combos[countsin, 6] = 4;
                    best_combos[countsin, 7] = match4_count;
                }
                else if (f5)
                {
                    best_combos[countsin, 6] = 5;
                    best_combos[countsin, 7] = match5_count;
                }
            }
        }
        public void combos_matches_sort()
        {
            bool f1;
            int j, k, temp_var, temp_var2, temp_var3;
            int[] temp_var0 = new int[7 + 1];
            MessageBox.Show("The application will now sort the matches. Please wait ...");
            form1.Refresh();
            temp_var3 = 1;
            while (temp_var3 <= 2)
            {
                j = 1;
                while (j <= combos_total)
                {
                    k = j + 1;
                    while (k <= combos_total)
                    {
                        temp_var = temp_var3 + 5;
                        f1 = false;
                        if (temp_var3 == 1)
                        {
                            if (best_combos[j, temp_var] > best_combos[k, temp_var])
                            {
                                f1 = true;
                            }
                        }
                        else
                        {
                            if (best_combos[j, temp_var] > best_combos[k, temp_var])
                            {
                                if (best_combos[j, temp_var - 1] == best_combos[k, temp_var - 1])
                                {
                                    f1 = true;
                                }
                            }
                        }
                        if (f1)
                        {
                            temp_var2 = 1;
                            while (temp_var2 <= 7)
                            {
                                temp_var0[temp_var2] = best_combos[j, temp_var2];
                                best_combos[j, temp_var2] = best_combos[k, temp_var2];
                                best_combos[k, temp_var2] = temp_var0[temp_var2];
                                temp_var2++;
                            }
                        }
                        k++;
                    }
                    j++;
                }
                temp_var3++;
            }
            temp_var3 = 1;
            while (temp_var3 <= 5)
            {
                j = 1;
                while (j <= combos_total)
                {
                    int matches = best_combos[j, 6];
                    int times = best_combos[j, 7];

                    k = j + 1;
                    while (k <= combos_total)
                    {
                        int matches2 = best_combos[k, 6];
                        int times2 = best_combos[k, 7];
                        f1 = true;
                        temp_var = 2;
                        while (temp_var <= temp_var3)
                        {
                            if (best_combos[j, temp_var - 1] != best_combos[k, temp_var - 1])
                            {
                                f1 = false;
                            }
                            temp_var++;
                        }
                        if (matches != matches2 || times != times2)
                        {
                            f1 = false;
                        }
                        if (f1)
                        {
                            if (best_combos[j, temp_var3] > best_combos[k, temp_var3])
                            {
                                temp_var2 = 1;
                                while (temp_var2 <= 7)
                                {
                                    temp_var0[temp_var2] = best_combos[j, temp_var2];
                                    best_combos[j, temp_var2] = best_combos[k, temp_var2];
                                    best_combos[k, temp_var2] = temp_var0[temp_var2];
                                    temp_var2++;
                                }
                            }
                        }
                        k++;
                    }
                    j++;
                }
                temp_var3++;
            }
        }
        public void combos_check()
        {
            string var, check_input;
            string[] split = new string[COMBOS_LIMIT];
            char[] delimit = new char[] { ' ' };
            int[] check_inputs = new int[6 + 1];
            int[] found_nums = new int[5 + 1];
            int check_line = 1;
            bool f2, f3, f4, f5;
            bool matches_check2;
            int match2_count, match3_count, match4_count, match5_count, match_max;
            Dialog1 form1 = new Dialog1();
            matches_check2 = true;
            while (matches_check2)// this section is for the Matches textbox, and input validation
            {
                form1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                form1.label2.Text = "Make sure there are spaces between the numbers.";
                form1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                form1.label5.Text = "It will find if the entered numbers have 2, 3, 4, or 5 numbers matching the predicted numbers.\r\n" + "For example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\n" + "and enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\n" + "to see if the last drawn numbers match any of the predicted numbers.";
                form1.label4.Text = "The last stored date is " + drawdate[draws];
                form1.label6.Text = "Enter 5 numbers in the range of 1 to " + NUMLIMIT + ".";

                if (form1.ShowDialog() == DialogResult.OK)
                {
                    var = form1.textBox1.Text;
                    if (var == "")
                    {
                        check_input = "You must enter the numbers. Please try again.";
                        MessageBox.Show(check_input);
                    }
                    else
                    {
                        check_input = var;

                        // this block is to get the numbers split up in an array
                        split = check_input.Split(delimit);
                        int temp_z;
                        int temp_z2 = -1;
                        for (temp_z = 0; temp_z < split.Length; temp_z++)
                        {
                            if (split[temp_z] != "")
                            {
                                temp_z2++;
                                split[temp_z2] = split[temp_z];
                            }
                        }

                        if (temp_z2 != 4)
                        {
                            check_input = "You must enter exactly 5 numbers. Please try again.";
                            MessageBox.Show(check_input);
                        }
                        else
                        {
                            int int_check = 0;
                            bool bNoInt = false;
                            for (temp_z = 0; temp_z <= 4; temp_z++)
                            {
                                try
                                {
                                    Int32.Parse(split[int_check]);
                                }
                                catch
                                {
                                    bNoInt = true;
                                    break;
                                }
                                int_check++;
                            }

                            if (bNoInt)
                            {
                                check_input = "Please enter a valid number. Please try again.";
                                MessageBox.Show(check_input);
                            }
                            else
                            {
                                int_check = 0;
                                for (temp_z = 1; temp_z <= 5; temp_z++)
                                {
                                    check_inputs[temp_z] = Convert.ToInt32(split[int_check]);
                                    int_check++;
                                }
                                bool matches_check3 = false;
                                for (temp_z = 1; temp_z <= 5; temp_z++)
                                {
                                    if (check_inputs[temp_z] < 1 || check_inputs[temp_z] > NUMLIMIT)
                                    {
                                        matches_check3 = true;
                                    }
                                }

                                if (matches_check3)
                                {
                                    check_input = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(check_input);
                                }
                                else
                                {
                                    matches_check3 = false;
                                    for (temp_z = 1; temp_z <= 5; temp_z++)
                                    {
                                        for (int_check = temp_z + 1; int_check <= 5; int_check++)
                                        {
                                            if (check_inputs[temp_z] == check_inputs[int_check])
                                            {
                                                matches_check3 = true;
                                            }
                                        }
                                    }

                                    if (matches_check3)
                                    {
                                        check_input = "Some of the 5 pick numbers were equal. Please try again.";
                                        MessageBox.Show(check_input);
                                    }
                                    else
                                    {
                                        matches_check2 = false;
                                        f2 = false; f3 = false; f4 = false; f5 = false;//2, 3, 4, 5
                                        match2_count = 0; match3_count = 0; match4_count = 0; match5_count = 0; match_max = 0;
                                        for (int temp_2a = 1; temp_2a <= combos_total; temp_2a++)
                                        {
                                            int temp_2 = 0;
                                            for (int temp_3 = 1; temp_3 <= 5; temp_3++)
                                            {
                                                for (int temp_4 = 1; temp_4 <= 5; temp_4++)
                                                {
                                                    if (best_combos[temp_2a, temp_3] == check_inputs[temp_4])
                                                    {
                                                        temp_2++;
                                                    }
                                                }
                                            }
                                            if (temp_2 > match_max)
                                            {
                                                match_max = temp_2;
                                            }
                                            if (temp_2 == 2 && temp_2 >= match_max)
                                            {
                                                f2 = true;
                                                match2_count++;
                                                if (match2_count == 1)
                                                {
                                                    check_line = temp_2a;
                                                    for (int temp_3 = 1; temp_3 <= 5; temp_3++)
                                                    {
                                                        found_nums[temp_3] = best_combos[temp_2a, temp_3];
                                                    }
                                                }
                                            }
                                            else if (temp_2 == 3 && temp_2 >= match_max)
                                            {
                                                f3 = true;
                                                match3_count++;
                                                if (match3_count == 1)
                                                {
                                                    check_line = temp_2a;
                                                    for (int temp_3 = 1; temp_3 <= 5; temp_3++)
                                                    {
                                                        found_nums[temp_3] = best_combos[temp_2a, temp_3];
                                                    }
                                                }
                                            }
                                            else if (temp_2 == 4 && temp_2 >= match_max)
                                            {
                                                f4 = true;
                                                match4_count++;
                                                if (match4_count == 1)
                                                {
                                                    check_line = temp_2a;
                                                    for (int temp_3 = 1; temp_3 <= 5; temp_3++)
                                                    {
                                                        found_nums[temp_3] = best_combos[temp_2a, temp_3];
                                                    }
                                                }
                                            }
                                            else if (temp_2 == 5 && temp_2 >= match_max)
                                            {
                                                f5 = true;
                                                match5_count++;
                                                if (match5_count == 1)
                                                {
                                                    check_line = temp_2a;
                                                    for (int temp_3 = 1; temp_3 <= 5; temp_3++)
                                                    {
                                                        found_nums[temp_3] = best_combos[temp_2a, temp_3];
                                                    }
                                                }
                                            }
                                        }
                                        if (match5_count > 0)
                                        {
                                            f2 = false;
                                            f3 = false;
                                            f4 = false;
                                        }
                                        else if (match4_count > 0)
                                        {
                                            f2 = false;
                                            f3 = false;
                                            f5 = false;
                                        }
                                        else if (match3_count > 0)
                                        {
                                            f2 = false;
                                            f4 = false;
                                            f5 = false;
                                        }
                                        else if (match2_count > 0)
                                        {
                                            f3 = false;
                                            f4 = false;
                                            f5 = false;
                                        }

                                        if (f2)
                                        {
                                            check_input = "Numbers 2 found:  " + found_nums[1].ToString() + "  " + found_nums[2].ToString() + "  " + found_nums[3].ToString() + "  " + found_nums[4].ToString() + "  " + found_nums[5].ToString() + "  " + "line " + check_line.ToString();
                                        }
                                        else if (f3)
                                        {
                                            check_input = "Numbers 3 found:  " + found_nums[1].ToString() + "  " + found_nums[2].ToString() + "  " + found_nums[3].ToString() + "  " + found_nums[4].ToString() + "  " + found_nums[5].ToString() + "  " + "line " + check_line.ToString();
                                        }
                                        else if (f4)
                                        {
                                            check_input = "Numbers 4 found:  " + found_nums[1].ToString() + "  " + found_nums[2].ToString() + "  " + found_nums[3].ToString() + "  " + found_nums[4].ToString() + "  " + found_nums[5].ToString() + "  " + "line " + check_line.ToString();
                                        }
                                        else if (f5)
                                        {
                                            check_input = "Numbers 5 found:  " + found_nums[1].ToString() + "  " + found_nums[2].ToString() + "  " + found_nums[3].ToString() + "  " + found_nums[4].ToString() + "  " + found_nums[5].ToString() + "  " + "line " + check_line.ToString();
                                        }
                                        else
                                            check_input = "Your numbers did not have any matches or there was only 1 number matching.";

                                        MessageBox.Show(check_input);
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
            int i;
            int j;
            string TempString1 = "";
            string file_input = appPath;
            if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                file_input = file_input + "\\LL_combos_output_all_nums_non_modular2_1.txt";
                TempString1 = "These combinations were picked from the top " + NUMSSORTRANGE * 2 + " of the leat played numbers of 1-" + NUMLIMIT + ".\r\n";
                TempString1 += "For the best combinations for numbers above 56 see the option for Tools > Complete Analysis > Lucky For Life> Numbers.\r\n";
                TempString1 += "About 16,800 combinations were generated from those top " + NUMSSORTRANGE * 2 + " numbers.\r\n";
                TempString1 += "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
                TempString1 += "Set       Numbers 1-5                    Matches\r\n\r\n";
            }
            else if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                file_input = outputFolderGame + "combos_averages.txt";
                TempString1 = "These combinations were picked from the numbers ranks averages for numbers of 1-" + NUMLIMIT + ".\r\n\r\n";
                TempString1 += "About 59,000 combinations were generated from those numbers.\r\n\r\n";
                TempString1 += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                TempString1 += "which more than your entered number matched between sets.\r\n\r\n";
                TempString1 += "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                file_input = outputFolderGame + "combos_predict.txt";
                TempString1 = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-" + NUMLIMIT + ".\r\n\r\n";
                TempString1 += "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
                TempString1 += "The total depends on the predicted ranks.\r\n\r\n";
                TempString1 += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                TempString1 += "which more than your entered number matched between sets.\r\n\r\n";
                TempString1 += "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
            {
                file_input = outputFolderGame + "combos_random.txt";
                TempString1 = "These combinations were picked by generating random numbers for the 5 pick numbers of 1-" + NUMLIMIT + ".\r\n\r\n";
                TempString1 += "100,000 combinations were generated.\r\n\r\n";
                TempString1 += "The generated numbers were trimmed down by removing the sets of numbers for which more \r\n";
                TempString1 += "than your entered numbers matched for all sets of numbers, and having more than 1 number above 40.\r\n\r\n";
                TempString1 += "The low occurrence of numbers above 40 in the numbers history distorts the results when sorted by matches.\r\n\r\n";
                TempString1 += "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
                TempString1 += "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
            {
                file_input = outputFolderGame + "combos_offset.txt";
                TempString1 = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-" + NUMLIMIT + ".\r\n\r\n";
                TempString1 += "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
                TempString1 += "About 59,0800 combinations were generated from those numbers.\r\n\r\n";
                TempString1 += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                TempString1 += "which more than your entered number matched between sets.\r\n\r\n";
                TempString1 += "Set        Numbers 1-5           Matches\r\n\r\n";
            }

            do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
            StreamWriter outFile1 = new System.IO.StreamWriter(file_input);
            outFile1.WriteLine(TempString1);
            for (i = 1; i <= combos_total; i++)
            {
                TempString1 = i.ToString();
                if (i < 10)
                {
                    TempString1 += " ";
                }
                if (i < 100)
                {
                    TempString1 += " ";
                }
                if (i < 1000)
                {
                    TempString1 += " ";
                }
                if (i < 10000)
                {
                    TempString1 += " ";
                }
                if (i < 100000)
                {
                    TempString1 += " ";
                }
                TempString1 += "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10)
                    {
                        TempString1 += " ";
                    }
                    TempString1 += "  ";
                    TempString1 += best_combos[i, j].ToString();
                }
                TempString1 = TempString1 + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
                outFile1.WriteLine(TempString1);
            }
            outFile1.Close();
        }
        public void check_matches()//check that also checks for 6 matches with the xball
        {
            string text1, text2;
            string[] split = new string[COMBOS_LIMIT];
            char[] delimit = new char[] { ' ' };
            int i, j, int_check;
            int[] check_inputs = new int[6 + 1];
            bool f2, f3, f4, f5, f6;
            int match2_count, match3_count, match4_count, match5_count, match6_count;
            bool matches_check2;
            Dialog1 form1 = new Dialog1();
            matches_check2 = true;
            while (matches_check2)// this section is for the Matches textbox, and input validation
            {
                form1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                form1.label2.Text = "Make sure there are spaces between the numbers.";
                form1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                form1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5 or 6 number matches from the\r\nprevious drawings.";
                form1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 4, 5 and 6 number matches .";
                form1.label6.Text = "Enter 5 numbers in the range of 1 to " + NUMLIMIT + ", followed by the Lucky ball in the range of 1 to " + XBALLSORTRANGE + ".";
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    text1 = form1.textBox1.Text;
                    if (text1 == "")
                    {
                        text2 = "You must enter the numbers. Please try again.";
                        MessageBox.Show(text2);
                    }
                    else
                    {
                        text2 = text1;

                        // this block is to get the numbers split up in an array
                        split = text2.Split(delimit);
                        int temp_z = -1;
                        int temp_z2;
                        for (temp_z2 = 0; temp_z2 < split.Length; temp_z2++)
                        {
                            if (split[temp_z2] != "")
                            {
                                temp_z++;
                                split[temp_z] = split[temp_z2];
                            }
                        }

                        if (temp_z != 5)
                        {
                            text2 = "You must enter exactly 6 numbers. Please try again.";
                            MessageBox.Show(text2);
                        }
                        else
                        {
                            int_check = 0;
                            bool bNoInt = false;
                            for (i = 0; i <= 5; i++)
                            {
                                try
                                {
                                    Int32.Parse(split[int_check]);
                                }
                                catch
                                {
                                    bNoInt = true;
                                    break;
                                }
                                int_check++;
                            }

                            if (bNoInt)
                            {
                                text2 = "Please enter a valid number. Please try again.";
                                MessageBox.Show(text2);
                            }
                            else
                            {
                                int_check = 0;
                                for (i = 1; i <= 6; i++)
                                {
                                    check_inputs[i] = Convert.ToInt32(split[int_check]);
                                    int_check++;
                                }
                                bool matches_check3 = false;
                                for (i = 1; i <= 5; i++)
                                {
                                    if (check_inputs[i] < 1 || check_inputs[i] > NUMLIMIT)
                                    {
                                        matches_check3 = true;
                                    }
                                }
                                if (check_inputs[6] < 1 || check_inputs[6] > XBALLSORTRANGE)
                                {
                                    matches_check3 = true;
                                }

                                if (matches_check3)
                                {
                                    text2 = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(text2);
                                }
                                else
                                {
                                    matches_check3 = false;
                                    for (i = 1; i <= 5; i++)
                                    {
                                        for (int_check = i + 1; int_check <= 5; int_check++)
                                        {
                                            if (check_inputs[i] == check_inputs[int_check])
                                            {
                                                matches_check3 = true;
                                            }
                                        }
                                    }

                                    if (matches_check3)
                                    {
                                        text2 = "Some of the 5 pick numbers were equal. Please try again.";
                                        MessageBox.Show(text2);
                                    }
                                    else
                                    {
                                        matches_check2 = false;
                                        f2 = false; f3 = false; f4 = false; f5 = false; f6 = false;
                                        match2_count = 0; match3_count = 0; match4_count = 0; match5_count = 0; match6_count = 0;
                                        for (i = 1; i <= draws; i++)
                                        {
                                            int temp_2 = 0;
                                            for (j = 1; j <= 5; j++)
                                            {
                                                for (int_check = 1; int_check <= 5; int_check++)
                                                {
                                                    if (nums[i, j] == check_inputs[int_check])
                                                    {
                                                        temp_2++;
                                                    }
                                                }
                                            }
                                            if (temp_2 == 2)
                                            {
                                                f2 = true;
                                                match2_count++;
                                            }
                                            else if (temp_2 == 3)
                                            {
                                                f3 = true;
                                                match3_count++;
                                            }
                                            else if (temp_2 == 4)
                                            {
                                                f4 = true;
                                                match4_count++;
                                            }
                                            else if (temp_2 == 5)
                                            {
                                                f5 = true;
                                                match5_count++;
                                            }
                                            if (xball[i] == check_inputs[6])
                                            {
                                                if (temp_2 == 5)
                                                {
                                                    f6 = true;
                                                    match6_count++;
                                                }
                                            }
                                        }
                                        if (match6_count > 0)
                                        {
                                            f2 = false;
                                            f3 = false;
                                            f4 = false;
                                            f5 = false;
                                        }
                                        else if (match5_count > 0)
                                        {
                                            f2 = false;
                                            f3 = false;
                                            f4 = false;
                                            f6 = false;
                                        }
                                        else if (match4_count > 0)
                                        {
                                            f2 = false;
                                            f3 = false;
                                            f5 = false;
                                            f6 = false;
                                        }
                                        else if (match3_count > 0)
                                        {
                                            f2 = false;
                                            f4 = false;
                                            f5 = false;
                                            f6 = false;
                                        }
                                        else if (match2_count > 0)
                                        {
                                            f3 = false;
                                            f4 = false;
                                            f5 = false;
                                            f6 = false;
                                        }

                                        if (f2)
                                        {
                                            text2 = "Your numbers found only the matches of 2 numbers " + match2_count.ToString() + " number of times.";
                                        }
                                        else if (f3)
                                        {
                                            text2 = "Your numbers found only the matches of 3 numbers " + match3_count.ToString() + " number of times.";
                                        }
                                        else if (f4)
                                        {
                                            text2 = "Your numbers found only the matches of 4 numbers " + match4_count.ToString() + " number of times.";
                                        }
                                        else if (f5)
                                        {
                                            text2 = "Your numbers found only the matches of 5 numbers " + match5_count.ToString() + " number of times.";

                                        }
                                        else if (f6)
                                        {
                                            text2 = "Your numbers found the matches of 6 numbers " + match6_count.ToString() + " number of times.";

                                        }
                                        else
                                            text2 = "Your numbers did not have any matches or there was only 1 number matching.";

                                        MessageBox.Show(text2);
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
            string check_matches_result;
            int i, j, k, temp_1, temp_matches;
            bool f2, f3, f4, f5, f6;
            int count2, count3, count4, count5, count6;

            MessageBox.Show("This operation checks each draw date numbers for the number of matches for previous draws.\r\n\r\nPlease wait while the application does this. The speed will depend on the speed of your computer.");

            for (i = 2; i <= draws; i++)
            {
                f2 = false; f3 = false; f4 = false; f5 = false; f6 = false;
                count2 = 0; count3 = 0; count4 = 0; count5 = 0; count6 = 0;
                for (j = 1; j < i; j++)
                {
                    temp_matches = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (temp_1 = 1; temp_1 <= 5; temp_1++)
                        {
                            if (nums[i, k] == nums[j, temp_1])
                            {
                                temp_matches++;
                            }
                        }
                    }
                    if (temp_matches == 2)
                    {
                        f2 = true;
                        count2++;
                    }
                    else if (temp_matches == 3)
                    {
                        f3 = true;
                        count3++;
                    }
                    else if (temp_matches == 4)
                    {
                        f4 = true;
                        count4++;
                    }
                    else if (temp_matches == 5)
                    {
                        f5 = true;
                        count5++;
                    }
                    if (xball[i] == xball[j])
                    {
                        if (temp_matches == 5)
                        {
                            f6 = true;
                            count6++;
                        }
                    }
                }
                if (count6 > 0)
                {
                    f2 = false;
                    f3 = false;
                    f4 = false;
                    f5 = false;
                }
                else if (count5 > 0)
                {
                    f2 = false;
                    f3 = false;
                    f4 = false;
                    f6 = false;
                }
                else if (count4 > 0)
                {
                    f2 = false;
                    f3 = false;
                    f6 = false;
                    f5 = false;
                }
                else if (count3 > 0)
                {
                    f2 = false;
                    f6 = false;
                    f4 = false;
                    f5 = false;
                }
                else if (count2 > 0)
                {
                    f6 = false;
                    f3 = false;
                    f4 = false;
                    f5 = false;
                }
                if (f2)
                {
                    check_matches_result = "Matches 2 numbers " + count2.ToString() + " number of times.";
                }
                else if (f3)
                {
                    check_matches_result = "Matches 3 numbers " + count3.ToString() + " number of times.";
                }
                else if (f4)
                {
                    check_matches_result = "Matches 4 numbers " + count4.ToString() + " number of times.";
                }
                else if (f5)
                {
                    check_matches_result = "Matches 5 numbers " + count5.ToString() + " number of times.";
                }
                else if (f6)
                {
                    check_matches_result = "Matches 6 numbers " + count6.ToString() + " number of times.";
                }
                else
                    check_matches_result = "The numbers did not have any matches or there was only 1 number matching.";

                check_matches_hist[i] = check_matches_result;
            }
        }
        public void check_matches_history_output()
        {
            string outputLine;
            int i, k;
            StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "checkmatcheshistory.txt");
            outputLine = "Draw  Date        Numbers 1 thru 5    LB    Check matches for all the Lucky For Life draws prior to the listed date\r\n\r\n";
            outFile1.WriteLine(outputLine);

            for (i = 1; i <= draws; i++)
            {
                outputLine = i.ToString() + "  ";
                if (i < 10)
                {
                    outputLine += " ";
                }
                if (i < 100)
                {
                    outputLine += " ";
                }
                if (i < 1000)
                {
                    outputLine += " ";
                }
                outputLine += drawdate[i];
                for (k = 1; k <= 5; k++)
                {
                    if (nums[i, k] < 10)
                    {
                        outputLine += " ";
                    }
                    outputLine = outputLine + "  " + nums[i, k].ToString();
                }
                if (xball[i] < 10)
                {
                    outputLine += " ";
                }
                outputLine = outputLine + "  " + xball[i].ToString();
                outputLine = outputLine + "    " + check_matches_hist[i];
                outFile1.WriteLine(outputLine);
            }
            outFile1.Close();
        }
        public int sort_input_validate()
        {
            string var;
            int int_num;
            bool inputOK;
            Dialog5_sort_input form5 = new Dialog5_sort_input();
            int_num = -1;
            inputOK = true;
            while (inputOK)
            {
                form5.textBox1.Text = draws.ToString();
                form5.label2.Text = "USA Lucky For Life";
                int_num = -1;
                if (form5.ShowDialog() == DialogResult.OK)
                {
                    var = form5.textBox5.Text;
                    if (var == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                    }
                    else
                    {
                        try
                        {
                            Int32.Parse(var);
                        }
                        catch
                        {
                            var = "Please enter a number between 1 and " + draws;
                            MessageBox.Show(var);
                            continue;
                        }
                        int_num = Convert.ToInt32(var);
                        if (int_num < 1 || int_num > draws)
                        {
                            var = "Please enter a number between 1 and " + draws;
                            MessageBox.Show(var);
                        }
                        else
                        { inputOK = false; }
                    }
                }
                else
                {
                    inputOK = false;
                }
            }
            form5.Close();
            return int_num;
        }
        public void sort(int sortdraws)
        {
            int temp_i;
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                numstotal[temp_i] = 0;
            }
            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                xballtotal[temp_i] = 0;
            }
            long temp_counts;
            long temp_j;

            for (temp_counts = draws; temp_counts >= draws - sortdraws + 1; temp_counts--)
            {
                for (temp_i = 1; temp_i <= 5; temp_i++)
                {
                    numstotal[nums[temp_counts, temp_i]]++;
                }
                xballtotal[xball[temp_counts]]++;
            }

            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                sortxball[temp_i, 1] = temp_i;
                sortxball[temp_i, 2] = xballtotal[temp_i];
            }

            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                sortnums[temp_i, 1] = temp_i;
                sortnums[temp_i, 2] = numstotal[temp_i];
            }

            long temp_t;
            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                for (temp_j = temp_i + 1; temp_j <= XLIMIT; temp_j++)
                {
                    long temp_t2 = 2;
                    if (sortxball[temp_i, temp_t2] > sortxball[temp_j, temp_t2])
                    {
                        temp_t = sortxball[temp_i, 1];
                        long temp_n = sortxball[temp_i, temp_t2];
                        sortxball[temp_i, 1] = sortxball[temp_j, 1];
                        sortxball[temp_i, temp_t2] = sortxball[temp_j, temp_t2];
                        sortxball[temp_j, 1] = (int)temp_t;
                        sortxball[temp_j, temp_t2] = (int)temp_n;
                    }
                }
            }

            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                long temp_t2 = 1;
                if (sortxball[temp_i, temp_t2] > XBALLSORTRANGE)
                {
                    for (temp_j = temp_i + 1; temp_j <= XLIMIT; temp_j++)
                    {
                        if (sortxball[temp_j, temp_t2] <= XBALLSORTRANGE)
                        {
                            temp_t = sortxball[temp_i, 1];
                            long temp_n = sortxball[temp_i, 2];
                            sortxball[temp_i, 1] = sortxball[temp_j, 1];
                            sortxball[temp_i, 2] = sortxball[temp_j, 2];
                            sortxball[temp_j, 1] = (int)temp_t;
                            sortxball[temp_j, 2] = (int)temp_n;
                            break;
                        }
                    }
                }
            }
            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                long temp_t2 = 1;
                if (sortxball[temp_i, temp_t2] > XBALLSORTRANGE)
                {
                    for (temp_j = temp_i + 1; temp_j <= XLIMIT; temp_j++)
                    {
                        if (sortxball[temp_j, temp_t2] > XBALLSORTRANGE && sortxball[temp_i, 2] > sortxball[temp_j, 2])
                        {
                            temp_t = sortxball[temp_i, 1];
                            long temp_n = sortxball[temp_i, 2];
                            sortxball[temp_i, 1] = sortxball[temp_j, 1];
                            sortxball[temp_i, 2] = sortxball[temp_j, 2];
                            sortxball[temp_j, 1] = (int)temp_t;
                            sortxball[temp_j, 2] = (int)temp_n;
                        }
                    }
                }
            }


            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                for (temp_j = temp_i + 1; temp_j <= NUMLIMIT; temp_j++)
                {
                    long temp_t2 = 2;
                    if (sortnums[temp_i, temp_t2] > sortnums[temp_j, temp_t2])
                    {
                        temp_t = sortnums[temp_i, 1];
                        long temp_n = sortnums[temp_i, temp_t2];
                        sortnums[temp_i, 1] = sortnums[temp_j, 1];
                        sortnums[temp_i, temp_t2] = sortnums[temp_j, temp_t2];
                        sortnums[temp_j, 1] = (int)temp_t;
                        sortnums[temp_j, temp_t2] = (int)temp_n;
                    }
                }
            }
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                long temp_t2 = 1;
                if (sortnums[temp_i, temp_t2] > NUMLIMIT)
                {
                    for (temp_j = temp_i + 1; temp_j <= NUMLIMIT; temp_j++)
                    {
                        if (sortnums[temp_j, temp_t2] <= NUMLIMIT)
                        {
                            temp_t = sortnums[temp_i, 1];
                            long temp_n = sortnums[temp_i, 2];
                            sortnums[temp_i, 1] = sortnums[temp_j, 1];
                            sortnums[temp_i, 2] = sortnums[temp_j, 2];
                            sortnums[temp_j, 1] = (int)temp_t;
                            sortnums[temp_j, 2] = (int)temp_n;
                            break;
                        }
                    }
                }
            }
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                long temp_t2 = 1;
                if (sortnums[temp_i, temp_t2] > NUMLIMIT)
                {
                    for (temp_j = temp_i + 1; temp_j <= NUMLIMIT; temp_j++)
                    {
                        if (sortnums[temp_j, temp_t2] > NUMLIMIT && sortnums[temp_i, 2] > sortnums[temp_j, 2])
                        {
                            temp_t = sortnums[temp_i, 1];
                            long temp_n = sortnums[temp_i, 2];
                            sortnums[temp_i, 1] = sortnums[temp_j, 1];
                            sortnums[temp_i, 2] = sortnums[temp_j, 2];
                            sortnums[temp_j, 1] = (int)temp_t;
                            sortnums[temp_j, 2] = (int)temp_n;
                        }
                    }
                }
            }
        }
        public void analysisnums()
        {
            long temp_i, temp_j, temp_x, counts2;
            bool f1;
            string temp_string_1, temp_string_2;
            StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "numbersanalysis.txt");
            outFile1.WriteLine("These sorted draws are in sets of 10.");
            outFile1.WriteLine("That is because there are 48 numbers to choose from.");
            outFile1.WriteLine("And 5 (numbers per draw) times 10 = 50, close to 48.");
            outFile1.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile1.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            temp_string_1 = "             Least Drawn                                                               ";
            temp_string_1 += "                                                                                    ";
            temp_string_1 += "                                                                     Most Drawn";
            outFile1.WriteLine(temp_string_1 + "\r\n");
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                bestpicksnums5[temp_i, 1] = (int)temp_i;
                bestpicksnums5[temp_i, 2] = 0;
            }
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                bestpicksnums10[temp_i, 1] = (int)temp_i;
                bestpicksnums10[temp_i, 2] = 0;
            }
            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                bestpicksnums20[temp_i, 1] = (int)temp_i;
                bestpicksnums20[temp_i, 2] = 0;
            }

            long limitstop;
            counts2 = draws / NUMSSORTRANGE;
            f1 = false;
            if (counts2 * NUMSSORTRANGE < draws)
            {
                limitstop = 1;
            }
            else
            {
                limitstop = 0;
            }
            for (temp_j = 1; temp_j <= counts2; temp_j++)
            {
                temp_x = temp_j * NUMSSORTRANGE;
                if (f1)
                {
                    temp_x = draws;
                }
                sort(Convert.ToInt32(temp_x));

                temp_i = temp_x;
                temp_string_1 = temp_i.ToString();
                if (f1)
                {
                    temp_string_2 = "The Total " + temp_string_1 + " draws";
                }
                else if (temp_j == counts2 && limitstop == 0)
                {
                    temp_string_2 = "The Total " + temp_string_1 + " draws";
                }
                else
                {
                    temp_string_2 = "The last " + temp_string_1 + " draws";
                }
                outFile1.WriteLine("\r\n" + temp_string_2);
                for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
                {
                    if (temp_i <= COMBOS_LIMIT)
                    {
                        bestpicksnums20[sortnums[temp_i, 1], 2]++;
                    }
                    if (temp_i <= 10)
                    {
                        bestpicksnums10[sortnums[temp_i, 1], 2]++;
                    }
                    if (temp_i <= 5)
                    {
                        bestpicksnums5[sortnums[temp_i, 1], 2]++;
                    }
                }
                analysis_output(sortnums, NUMLIMIT, outFile1);
                if (temp_j == counts2 && !f1 && limitstop == 1)
                {
                    temp_j--;
                    f1 = true;
                }
            }
            bestpicks_output(bestpicksnums20, NUMLIMIT, COMBOS_LIMIT, outFile1);
            bestpicks_output(bestpicksnums10, NUMLIMIT, 10, outFile1);
            bestpicks_output(bestpicksnums5, NUMLIMIT, 5, outFile1);
            outFile1.Close();
        }
        public void analysis_output(int[,] array, int limit, StreamWriter outFile)
        {
            string temp_string_1, temp_string_2;
            int temp_j;

            temp_string_1 = "Rank     ";
            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                if (temp_i < 10)
                {
                    temp_string_1 += " ";
                }
                if (temp_i < 100)
                {
                    temp_string_1 += " ";
                }
                temp_j = Convert.ToInt32(temp_i);
                temp_string_2 = temp_j.ToString();
                temp_string_1 = temp_string_1 + "  " + temp_string_2;
            }
            outFile.WriteLine("\r\n" + temp_string_1);
            temp_string_1 = "Numbers  ";
            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                if (array[temp_i, 1] < 10)
                {
                    temp_string_1 += " ";
                }
                if (array[temp_i, 1] < 100)
                {
                    temp_string_1 += " ";
                }
                temp_j = array[temp_i, 1];
                temp_string_2 = temp_j.ToString();
                temp_string_1 = temp_string_1 + "  " + temp_string_2;
            }
            outFile.WriteLine("\r\n" + temp_string_1);
            temp_string_1 = "Totals   ";
            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                if (array[temp_i, 2] < 10)
                {
                    temp_string_1 += " ";
                }
                if (array[temp_i, 2] < 100)
                {
                    temp_string_1 += " ";
                }
                temp_j = array[temp_i, 2];
                temp_string_2 = temp_j.ToString();
                temp_string_1 = temp_string_1 + "  " + temp_string_2;
            }
            outFile.WriteLine("\r\n" + temp_string_1 + "\r\n");
        }
        public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
        {
            string temp_string_1, temp_string_2;
            int temp_j;
            int temp_x;

            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                for (long temp_j2 = temp_i + 1; temp_j2 <= limit; temp_j2++)
                {
                    long temp_t = 2;
                    if (array[temp_i, temp_t] < array[temp_j2, temp_t])
                    {
                        temp_x = array[temp_i, 1];
                        long temp_n = array[temp_i, temp_t];
                        array[temp_i, 1] = array[temp_j2, 1];
                        array[temp_i, temp_t] = array[temp_j2, temp_t];
                        array[temp_j2, 1] = temp_x;
                        array[temp_j2, temp_t] = (int)temp_n;
                    }
                }
            }
            temp_string_1 = "The following is number of occurences in the top least " + picks + " drawn from the above data";
            outFile.WriteLine("\r\n\r\n" + temp_string_1 + "\r\n");
            temp_string_1 = "Rank        ";
            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                if (temp_i < 10)
                {
                    temp_string_1 += " ";
                }
                if (temp_i < 100)
                {
                    temp_string_1 += " ";
                }
                temp_j = Convert.ToInt32(temp_i);
                temp_string_2 = temp_j.ToString();
                temp_string_1 = temp_string_1 + "  " + temp_string_2;
            }
            outFile.WriteLine("\r\n" + temp_string_1 + "\r\n");
            temp_string_1 = "Numbers     ";
            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                if (array[temp_i, 1] < 10)
                {
                    temp_string_1 += " ";
                }
                if (array[temp_i, 1] < 100)
                {
                    temp_string_1 += " ";
                }
                temp_j = array[temp_i, 1];
                temp_string_2 = temp_j.ToString();
                temp_string_1 = temp_string_1 + "  " + temp_string_2;
            }
            outFile.WriteLine(temp_string_1 + "\r\n");
            temp_string_1 = "Occurences  ";
            for (long temp_i = 1; temp_i <= limit; temp_i++)
            {
                if (array[temp_i, 2] < 10)
                {
                    temp_string_1 += " ";
                }
                if (array[temp_i, 2] < 100)
                {
                    temp_string_1 += " ";
                }
                temp_j = array[temp_i, 2];
                temp_string_2 = temp_j.ToString();
                temp_string_1 = temp_string_1 + "  " + temp_string_2;
            }
            outFile.WriteLine(temp_string_1 + "\r\n");
        }
        public void analysisnumsrank(bool printresults)
        {
            long counts = draws;
            while (counts >= 2)
            {
                int j;
                int n;
                int temp_p;
                int temp_v;
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    numstotal[j] = 0;
                }
                for (j = Convert.ToInt32(counts) - 1; j >= 1; j--)
                {
                    for (n = 1; n <= 5; n++)
                    {
                        numstotal[nums[j, n]]++;
                    }
                }
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    sortnums[j, 1] = j;
                    sortnums[j, 2] = numstotal[j];
                }
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    for (n = j + 1; n <= NUMLIMIT; n++)
                    {
                        temp_p = 2;
                        if (sortnums[j, temp_p] > sortnums[n, temp_p])
                        {
                            temp_v = sortnums[j, 1];
                            int temp_3 = sortnums[j, temp_p];
                            sortnums[j, 1] = sortnums[n, 1];
                            sortnums[j, temp_p] = sortnums[n, temp_p];
                            sortnums[n, 1] = temp_v;
                            sortnums[n, temp_p] = temp_3;
                        }
                    }
                }
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    temp_p = 1;
                    if (sortnums[j, temp_p] > NUMLIMIT)
                    {
                        for (n = j + 1; n <= NUMLIMIT; n++)
                        {
                            if (sortnums[n, temp_p] <= NUMLIMIT)
                            {
                                temp_v = sortnums[j, 1];
                                int temp_3 = sortnums[j, 2];
                                sortnums[j, 1] = sortnums[n, 1];
                                sortnums[j, 2] = sortnums[n, 2];
                                sortnums[n, 1] = temp_v;
                                sortnums[n, 2] = temp_3;
                                break;
                            }
                        }
                    }
                }
                for (j = 1; j <= NUMLIMIT; j++)
                {
                    temp_p = 1;
                    if (sortnums[j, temp_p] > NUMLIMIT)
                    {
                        for (n = j + 1; n <= NUMLIMIT; n++)
                        {
                            if (sortnums[n, temp_p] > NUMLIMIT && sortnums[j, 2] > sortnums[n, 2])
                            {
                                temp_v = sortnums[j, 1];
                                int temp_3 = sortnums[j, 2];
                                sortnums[j, 1] = sortnums[n, 1];
                                sortnums[j, 2] = sortnums[n, 2];
                                sortnums[n, 1] = temp_v;
                                sortnums[n, 2] = temp_3;
                            }
                        }
                    }
                }
                for (j = 1; j <= 5; j++)
                {
                    for (n = 1; n <= NUMLIMIT; n++)
                    {
                        if (nums[counts, j] == sortnums[n, 1])
                        {
                            numsrank[counts, j] = n;
                        }
                    }
                }
                for (j = 1; j <= 5; j++)
                {
                    for (n = j + 1; n <= 5; n++)
                    {
                        if (numsrank[counts, j] > numsrank[counts, n])
                        {
                            temp_v = numsrank[counts, j];
                            numsrank[counts, j] = numsrank[counts, n];
                            numsrank[counts, n] = temp_v;
                        }
                    }
                }
                counts--;
            }

            if (printresults)
            {
                string outputLine;
                StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "numbersranks.txt");
                outFile1.WriteLine("These are the ranks of the draws from the sorted draws.");
                outFile1.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                outFile1.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
                outFile1.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
                outFile1.WriteLine("                     1st          2nd          3rd          4th          5th");
                outFile1.WriteLine("                  Position     Position     Position     Position     Position\r\n");

                int temp_i;
                for (counts = 2; counts <= draws; counts++)
                {
                    outputLine = drawdate[counts];
                    for (temp_i = 1; temp_i <= 5; temp_i++)
                    {
                        if (numsrank[counts, temp_i] < 10)
                        {
                            outputLine = outputLine + " ";
                        }
                        int temp_v = Convert.ToInt32(numsrank[counts, temp_i]);
                        outputLine = outputLine + "           " + temp_v;
                    }
                    outFile1.WriteLine(outputLine);
                }
                outFile1.Close();
            }
        }

        public void analysisnumsrankavg()
        {
            long j, n;
            int temp_xx, temp_x;
            string outputLine, temp_string;
            bool f1, f2;
            bool printresults = false;
            analysisnumsrank(printresults);
            StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "numbersranksaverages.txt");
            outFile1.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            outFile1.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

            long temp_limit = draws / NUMSSORTRANGE;
            f1 = false;
            if (temp_limit * NUMSSORTRANGE < draws)
            {
                f2 = true;
            }
            else
            {
                f2 = false;
            }
            for (long temp_i = 1; temp_i <= temp_limit; temp_i++)
            {
                // output totals
                for (j = 1; j <= 5; j++)
                {
                    numsranktot[j] = 0;
                }

                temp_xx = Convert.ToInt32(temp_i) * NUMSSORTRANGE;
                if (f1)
                {
                    temp_xx = draws - 1;
                }
                for (n = draws; n >= draws - temp_xx + 1; n--)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        numsranktot[j] = numsranktot[j] + numsrank[n, j];
                    }
                }

                for (j = 1; j <= 5; j++)
                {
                    numsrankavg[j] = numsranktot[j] / temp_xx;
                    if (temp_i == 6)
                    {
                        combosrankavg[j] = numsrankavg[j];// used to generate the numbers for the combos
                        combos_drawstosort = draws;
                    }
                }
                temp_string = temp_xx.ToString();
                if (f1)
                {
                    outputLine = "The Total " + temp_string + " draws";
                }
                else if (temp_i == temp_limit && !f2)
                {
                    outputLine = "The Total " + temp_string + " draws";
                }
                else
                {
                    outputLine = "The Last " + temp_string + " draws";
                }
                outFile1.WriteLine(outputLine + "\r\n");
                outFile1.WriteLine("                     1st          2nd          3rd          4th          5th");
                outFile1.WriteLine("                  Position     Position     Position     Position     Position\r\n");
                outputLine = "          ";
                for (j = 1; j <= 5; j++)
                {
                    if (numsrankavg[j] < 10)
                    {
                        outputLine += " ";
                    }
                    temp_x = numsrankavg[j];
                    temp_string = temp_x.ToString();
                    outputLine = outputLine + "           " + temp_string;
                }
                outFile1.WriteLine(outputLine + "\r\n");

                if (temp_i == temp_limit && !f1 && f2)
                {
                    temp_i--;
                    f1 = true;
                }
            }
            outFile1.Close();
        }
        public void analysisxball()
        {
            long temp_i, temp_j, temp_k, temp_x;
            bool f1;
            string temp_string_1, temp_string_2;
            StreamWriter outFile1 = new System.IO.StreamWriter(outputFolderGame + "gameballanalysis.txt");
            outFile1.WriteLine("These sorted draws are in sets of 18.");
            outFile1.WriteLine("That is because there are 18 numbers to choose from.");
            outFile1.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile1.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            temp_string_1 = "             Least Drawn                                                            Most Drawn";
            outFile1.WriteLine(temp_string_1 + "\r\n");
            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                bestpicksxball5[temp_i, 1] = (int)temp_i;
                bestpicksxball5[temp_i, 2] = 0;
            }
            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                bestpicksxball10[temp_i, 1] = (int)temp_i;
                bestpicksxball10[temp_i, 2] = 0;
            }
            for (temp_i = 1; temp_i <= XLIMIT; temp_i++)
            {
                bestpicksxball15[temp_i, 1] = (int)temp_i;
                bestpicksxball15[temp_i, 2] = 0;
            }
            long limitstop;
            temp_k = draws / XBALLSORTRANGE;
            f1 = false;
            if (temp_k * XBALLSORTRANGE < draws)
            {
                limitstop = 1;
            }
            else
            {
                limitstop = 0;
            }
            for (temp_j = 1; temp_j <= temp_k; temp_j++)
            {
                temp_x = temp_j * XBALLSORTRANGE;
                if (f1)
                {
                    temp_x = draws;
                }
                sort(Convert.ToInt32(temp_x));

                temp_i = temp_x;
                temp_string_1 = temp_i.ToString();
                if (f1)
                {
                    temp_string_2 = "The Total " + temp_string_1 + " draws";
                }
                else if (temp_j == temp_k && limitstop == 0)
                {
                    temp_string_2 = "The Total " + temp_string_1 + " draws";
                }
                else
                {
                    temp_string_2 = "The last " + temp_string_1 + " draws";
                }
                outFile1.WriteLine("\r\n" + temp_string_2);
                for (temp_i = 1; temp_i <= XBALLSORTRANGE; temp_i++)
                {
                    if (temp_i <= 10)
                    {
                        bestpicksxball10[sortxball[temp_i, 1], 2]++;
                    }
                    if (temp_i <= 5)
                    {
                        bestpicksxball5[sortxball[temp_i, 1], 2]++;
                    }
                }
                analysis_output(sortxball, XBALLSORTRANGE, outFile1);
                if (temp_j == temp_k && !f1 && limitstop == 1)
                {
                    temp_j--;
                    f1 = true;
                }
            }
            bestpicks_output(bestpicksxball10, XBALLSORTRANGE, 10, outFile1);
            bestpicks_output(bestpicksxball5, XBALLSORTRANGE, 5, outFile1);
            outFile1.Close();
        }
        public void outputsort()
        {
            int temp_i;
            string TempString = "";
            string outFile = outputFolderGame + "sortnums.txt";

            TempString = "These are the Lucky For Life sorted totals for the range chosen from the least drawn to the most drawn.\r\n\r\n";
            TempString += "Rank     Numbers 1-5   Totals      Lucky ball   Totals\r\n\r\n";

            StreamWriter outFile1 = new System.IO.StreamWriter(outFile);
            outFile1.WriteLine(TempString);

            for (temp_i = 1; temp_i <= NUMLIMIT; temp_i++)
            {
                TempString = temp_i.ToString();
                if (temp_i < 10)
                {
                    TempString = TempString + " ";
                }
                TempString += "                ";
                if (sortnums[temp_i, 1] < 10)
                {
                    TempString = TempString + " ";
                }
                TempString = TempString + sortnums[temp_i, 1].ToString();
                TempString += "      ";
                if (sortnums[temp_i, 2] < 10)
                {
                    TempString = TempString + " ";
                }
                if (sortnums[temp_i, 2] < 100)
                {
                    TempString = TempString + " ";
                }
                TempString = TempString + sortnums[temp_i, 2].ToString();

                if (temp_i <= XBALLSORTRANGE)
                {
                    TempString += "             ";
                    if (sortxball[temp_i, 1] < 10)
                    {
                        TempString = TempString + " ";
                    }
                    TempString = TempString + sortxball[temp_i, 1].ToString();
                    TempString += "      ";
                    if (sortxball[temp_i, 2] < 10)
                    {
                        TempString = TempString + " ";
                    }
                    if (sortxball[temp_i, 2] < 100)
                    {
                        TempString = TempString + " ";
                    }
                    TempString = TempString + sortxball[temp_i, 2].ToString();
                }
                outFile1.WriteLine(TempString);
            }
            outFile1.Close();
            Process.Start("Notepad.exe", outFile);
        }
    }
}
