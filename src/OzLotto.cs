/*
 * Loads one lottery game's draw history into fixed 1-based arrays and builds statistics, number
 * combinations and text reports from it. Most results go to files that are then opened in Notepad,
 * and WinForms dialogs collect input and show progress. The constructor calls readnums, which
 * fills nums, xball, xball2, drawdate and draws; almost every other method reads those fields, so
 * a successful load must come first. Each combination feature fills best_combos (or
 * all_combos_nums for the full enumeration), then runs trim, match and output steps over it in
 * that order, with combos_total or all_combos_total giving the live row count. Long steps run on
 * Task or BackgroundWorker threads while the UI thread polls them and pumps messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Tables are indexed from 1: arrays are declared one larger than their limit, and the loops
    /// start at 1, so row and column 0 are allocated but normally untouched. The exception is a
    /// zero draw number, which several tallies count into slot 0.
    /// </summary>
    class OzLotto : System.Dynamic.DynamicObject
    {
        /// <summary>
        /// Shared sizes and limits. NUMLIMIT and XLIMIT bound the main and supplementary numbers.
        /// NUMSSORTRANGE and XBALLSORTRANGE are the window steps of analysisnums and analysisxball,
        /// and RANKROWSTOAVG is the window of combos_find3. COMBOS_LIMIT is both the least-drawn
        /// cut in analysisnums and the header-line cap in combos_readnums_mod. TASK_SLEEP is the
        /// pause, in milliseconds, between UI pumps while a task runs.
        /// </summary>
        public const int NUMLIMIT = 45,
                         XLIMIT = 45,
                         NUMSSORTRANGE = 7,
                         XBALLSORTRANGE = 45,
                         DRAWS_LIMIT = 4000,
                         NUMS_FILTER = 45,
                         XBALL_FILTER = 45,
                         RANKROWSTOAVG = 90,
                         MATCHES_2_LIMIT = 2000,
                         MATCHES_3_LIMIT = 86000,
                         MATCHES_4_LIMIT = 15000,
                         MATCHES_5_LIMIT = 5000,
                         MATCHES_6_LIMIT = 500,
                         MATCHES_7_LIMIT = 500,
                         BEST_COMBOS_LIMIT = 200000,
                         COMBOS_LIMIT = 20,
                         ALL_COMBOS_SIZE = 200000,
                         ALL_COMBOS_LIMIT = 45,
                         ALL_COMBOS_LIMIT_NUMS = 220000,
                         TASK_SLEEP = 50,
                         RNG_LIMIT = 1000000;

        /// <summary>
        /// Owning form; the combination features only call Refresh on it before starting long work.
        /// </summary>
        public Form form1;
        /// <summary>
        /// all_combos buffers one chunk of the full enumeration in rows 1..ALL_COMBOS_SIZE, columns
        /// 1..7. all_combos_nums gathers rows read back from the chunk files and trimmed file by
        /// file; its rows run 0..ALL_COMBOS_LIMIT_NUMS-1. Columns 1..7 hold the numbers and columns
        /// 8..9 are printed by combos_output_all_nums2 as match size and count.
        /// </summary>
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 8],
                      all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS, 10];
        /// <summary>
        /// Static running row number for the next chunk file. combos_find_all_nums resets it to 1,
        /// and combos_output_all_nums numbers its rows from it and then advances it by the chunk
        /// size.
        /// </summary>
        static int all_nums_count;
        /// <summary>
        /// Static base folder under the user's Documents folder, with the results folder beneath
        /// it. Both are built once, when the type is first used.
        /// </summary>
        public static string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                             "\\Lottery Analyzer Expert American",
                             outputFolder = appPath + "\\Results Files\\";
        /// <summary>
        /// appPathAll holds the full-enumeration chunk files in its numbers subfolder, plus the
        /// results of that feature. inputFolder holds the working copy of the draw file, and
        /// outputFolderGame receives the reports. files_prefix starts with a backslash so it can be
        /// appended straight to a folder path. downloadFile builds its request by appending a file
        /// name to remoteSite.
        /// </summary>
        public string appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                             "\\Lottery Numbers All",
                      inputFolder = appPath + "\\Input Files",
                      outputFolderGame = outputFolder + "Australian Oz Lotto\\",
                      input_file = "ozlottoallnumbers.txt",
                      files_prefix = "\\OZ_",
                      combosAllZip = "CombosAll-Amer.zip",
                      remoteSite = "http://lottery-numbers.example/numbers/";
        /// <summary>
        /// Chunk file names, used from index 1. combos_files_total is the number of names after
        /// combos_find_all_nums or combos_files_read has run.
        /// </summary>
        public string[] combos_files = new string[COMBOS_LIMIT + 210];
        int combos_files_total;
        /// <summary>
        /// Live row counts: all_combos_total for all_combos_nums, and combos_total for best_combos.
        /// Inside combos_find_all_nums, combos_total instead counts the rows of the current chunk.
        /// </summary>
        public int all_combos_total,
                   combos_total;
        /// <summary>
        /// Number of recent draws that combos_find2 passes to sort; analysisnumsrankavg sets it to
        /// draws.
        /// </summary>
        public static int combos_drawstosort;

        /// <summary>
        /// Each matches_N row holds one shared N-number set in columns 1..N, how often it was seen
        /// in column N+1, and a flag in column N+2 (see matches_find2_matches_count). best_combos
        /// rows hold candidate sets in columns 1..7, with columns 8 and 9 printed as match size and
        /// count. nums_rng holds the rows made by random_generator.
        /// </summary>
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 5],
               matches_3 = new int[MATCHES_3_LIMIT + 1, 6],
               matches_4 = new int[MATCHES_4_LIMIT + 1, 7],
               matches_5 = new int[MATCHES_5_LIMIT + 1, 8],
               matches_6 = new int[MATCHES_6_LIMIT + 1, 9],
               matches_7 = new int[MATCHES_7_LIMIT + 1, 10],
               best_combos = new int[BEST_COMBOS_LIMIT + 1, 10],
               nums_rng = new int[RNG_LIMIT + 1, 8];
        /// <summary>
        /// Counters filled by random_generator: numbers at or below 22 versus above 22, split again
        /// by whether they fell in the first or second half of the generated stream. rng_count and
        /// rng_avg hold the total count and the integer per-number average; the remaining fields
        /// hold the distinct-set counts found by matches_find2.
        /// </summary>
        public int rng_less_than_half,
        rng_greater_than_half,
        rng_bottom_half_LT,
        rng_top_half_LT,
        rng_bottom_half_GT,
        rng_top_half_GT,
        rng_avg,
        rng_count,
        matches_2_draws,
        matches_3_draws,
        matches_4_draws,
        matches_5_draws,
        matches_6_draws,
        matches_7_draws,
        draws;
        public int[] rng_range = new int[8];
        /// <summary>
        /// check_matches_hist holds one summary line per draw, filled from draw 2 by
        /// check_matches_history. drawdate holds each draw's date text exactly as read or entered.
        /// </summary>
        public string[] check_matches_hist = new string[DRAWS_LIMIT + 1],
                 drawdate = new string[DRAWS_LIMIT + 1];
        /// <summary>
        /// Seven main numbers per draw in columns 1..7. Several loops treat a 0 as an empty slot
        /// and skip it.
        /// </summary>
        public int[,] nums = new int[DRAWS_LIMIT + 1, 8];
        /// <summary>
        /// xball and xball2 are the two supplementary numbers per draw. numstotal and xballtotal
        /// are occurrence tallies indexed by the number itself, so a 0 entry is counted in slot 0.
        /// </summary>
        public int[] xball = new int[DRAWS_LIMIT + 1],
              xball2 = new int[DRAWS_LIMIT + 1],
              numstotal = new int[NUMLIMIT + 1],
              xballtotal = new int[XLIMIT + 1];
        /// <summary>
        /// sortnums and sortxball rows are ranks: column 1 is the number and column 2 its total,
        /// ascending, so rank 1 is the least drawn. The bestpicks arrays start indexed by number
        /// and are re-sorted in place by bestpicks_output. numsrank holds each draw's seven ranks
        /// in ascending order.
        /// </summary>
        public int[,] sortnums = new int[NUMLIMIT + 1, 3],
              sortxball = new int[XLIMIT + 1, 3],
              bestpicksnums5 = new int[NUMLIMIT + 1, 3],
              bestpicksnums10 = new int[NUMLIMIT + 1, 3],
              bestpicksnums20 = new int[NUMLIMIT + 1, 3],
              bestpicksxball5 = new int[XLIMIT + 1, 3],
              bestpicksxball10 = new int[XLIMIT + 1, 3],
              bestpicksxball15 = new int[XLIMIT + 1, 3],
              numsrank = new int[DRAWS_LIMIT + 1, 8];
        /// <summary>
        /// Per-position rank sums and averages. combosrankavg is the copy of the averages that
        /// combos_find2 builds around.
        /// </summary>
        public int[] numsranktot = new int[8],
              numsrankavg = new int[8],
              combosrankavg = new int[8];
        /// <summary>
        /// Values read from the input dialogs. -1 means the value was left blank or the dialog was
        /// cancelled.
        /// </summary>
        public int combos_condition_output,
                   combos_all_matches_input,
                   combos_all_limit_input,
                   combos_all_sortsize_input,
                   combos_matches_input,
                   combos_sortsize_input;
        /// <summary>
        /// do_combos_2..5 pick the file name and header in combos_output, which clears them
        /// afterwards. do_combos_6 suppresses the message in combos_matches2. The OK flags report
        /// whether an input dialog finished with valid values.
        /// </summary>
        public bool do_combos_2,
                    do_combos_3,
                    do_combos_4,
                    do_combos_5,
                    do_combos_6,
                    combos_all_OK,
                    combos_OK,
                    combos_find_matches,
                    inputfilefound;
        /// <summary>
        /// Header lines collected by combos_readnums_mod and written back unchanged by
        /// combos_output_mod.
        /// </summary>
        public string combos_headers;
        /// <summary>
        /// Used only by InitializeBackgroundWorker and its event handlers.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private Dialog4_progress d1;


        /// <summary>
        /// All loading happens here. readnums creates the working and output folders, may copy the
        /// bundled draw file, and writes the range-test and numbers-test reports before any menu
        /// action can run. A missing file or out-of-range data is reported through inputfilefound,
        /// but a token that is not a number makes Convert.ToInt32 throw out of the constructor.
        /// </summary>
        public OzLotto(Form form_1)
        {
            form1 = form_1;
            readnums();
        }
        /// <summary>
        /// Runs combos_find_all_nums on a BackgroundWorker behind the Dialog4_progress window, and
        /// does not return until the worker has finished. ProgressChanged is raised on the UI
        /// thread, so the bar only moves because CheckAllThreadsHaveFinishedWorking keeps calling
        /// Application.DoEvents.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            backgroundWorker1 = new BackgroundWorker();
            var m_WorkersWithData = new List<BackgroundWorker>();
            d1 = new Dialog4_progress();
            d1.pBar1.Minimum = 0;
            // Each ReportProgress from the worker calls PerformStep once, so the bar is full after
            // this many reports.
            d1.pBar1.Maximum = 227;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            d1.Show();
            // Specify what to do when the background operation does work
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);

            // Specify what to do when the progress changes
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(
                backgroundWorker1_ProgressChanged);

            // Enable the background worker to provides notifications as it does its work
            backgroundWorker1.WorkerReportsProgress = true;

            // Add background worker to m_WorkersWithData in order to track its progress
            m_WorkersWithData.Add(backgroundWorker1);
            // RunWorkerAsync returns at once; the caller is held by the polling call that follows.
            backgroundWorker1.RunWorkerAsync();
            // Without this wait, combos_all_mod would go on to trimming before the chunk files and
            // the combos_files list existed.
            CheckAllThreadsHaveFinishedWorking(m_WorkersWithData);
            d1.Close();

        }
        private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            var allDone = false;
            while (!allDone)
            {
                // A worker counts as finished once IsBusy is false, which happens after DoWork
                // returns and its completion has been processed.
                allDone = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;
                // Pumping messages here lets ProgressChanged and repaint messages run between the
                // one-second checks.
                Application.DoEvents();

                // Avoid a bear tight loop. Give the GUI-related events some time to process before sending it through the While loop again
                Thread.Sleep(1000);
            }

            // We're done. All workers have finished running
            m_WorkersWithData.Clear();
        }

        // Specifies what method to run when the BackgroundWorkder does anything (i.e. pBar1which is processor intensive)
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The raising worker is passed on so combos_find_all_nums can report progress through
            // it.
            var worker = sender as BackgroundWorker;
            combos_find_all_nums(worker, e);
        }

        // Specifies what to do when the progress bar is changed
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported percentage is ignored: every report advances the bar by exactly one
            // step.
            d1.pBar1.PerformStep();
        }

        /// <summary>
        /// Browses the pre-built combination files. It can download and extract the archive first,
        /// then loops on a file dialog opened in the CombosAll input folder until the user cancels
        /// or declines another file. A chosen file is either opened as text or loaded into
        /// best_combos and re-sorted, after which combos_output_mod asks where to save the result.
        /// </summary>
        public void combos_all()
        {
            string m1;
            
            m1 = "These combinations were generated from the the total possible for the \r\n";
            m1 += "7 pick numbers for the Oz Lotto game.\r\n\r\n";
            m1 += "They were filtered by match number to get these results:\r\n\r\n";
            m1 += "Match: No more than 1-4 numbers matching between sets of numbers.\r\n\r\n";
            m1 += "The match number is to reduce the total set of numbers to a\r\n";
            m1 += "manageable and desirable number of sets of numbers.\r\n\r\n";
            m1 += "The sorted by matches on the right are each set of numbers showing\r\n";
            m1 += "matches against the numbers history.\r\n\r\n";
            m1 += "A lower number there means a possibly better chance of those\r\n";
            m1 += "numbers being good to use.\r\n\r\n";
            m1 += "Use your File Manager and navigate to the folder\r\n";
            m1 += "\"Lottery Analyzer Expert CS International/CombosAll\"\r\n";
            m1 += "to find those numbers";
            MessageBox.Show(m1);
            getZipFile();
            var path = inputFolder + "\\CombosAll";
            var openFileDlg = new OpenFileDialog();
            openFileDlg.InitialDirectory = path;
            openFileDlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDlg.FilterIndex = 2;
            openFileDlg.RestoreDirectory = true;
            var success = true;

            // success only turns false when the user answers No to opening another file;
            // cancelling the file dialog returns at once instead.
            while (success)
            {
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    var filename = Path.GetFileName(openFileDlg.FileName);
                    var dir = Path.GetDirectoryName(openFileDlg.FileName);
                    dir = dir + "\\" + filename;
                    // Only the first character is checked, so any name beginning with an uppercase
                    // O is accepted. The name is non-empty here because the dialog returned OK
                    // with a file.
                    var firstchar = filename[0];
                    if (firstchar != 'O')
                    {
                        m1 = "Please make sure you are choosing files that begin with 'OZ...'";
                        MessageBox.Show(m1);
                        continue;
                    }
                    // Yes leads to a second question that chooses the kind of sort; No opens the
                    // file unchanged.
                    m1 = "Press YES to sort the file by matches or numbers.";
                    m1 += "\r\n\r\nPress NO to just view the file.";
                    if (MessageBox.Show(m1,
                                "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m1 = "Press YES to sort an existing file by matches.\r\n\r\n";
                        m1 += "This will give you current matches against\r\n";
                        m1 += "the current history of drawn numbers.\r\n\r\n";
                        m1 += "Press NO to sort an existing file by numbers.\r\n\r\n";
                        m1 += "This will just sort by numbers without\r\n";
                        m1 += "updating the matches.";
                        if (MessageBox.Show(m1,
                                    "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            MessageBox.Show("For large files this could take a minute or two.");
                            // Matching again recomputes the match columns against the currently
                            // loaded draws.
                            combos_sort_by_matches(dir);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            // Sorting by numbers keeps the match columns exactly as they were read
                            // from the file.
                            combos_sort_by_numbers(dir);
                        }
                    }
                    else
                    {
                        // Opens the chosen file in Notepad without reading it into memory.
                        Process.Start("Notepad.exe", dir);
                    }
                }
                else
                {
                    return;
                }

                if (MessageBox.Show("Would you like to open another Oz Lotto file?",
                                "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    success = false;
                }
            }
        }

        public void getZipFile()
        {
            // Declining skips both the download and the extraction, leaving any previously
            // extracted files in place.
            if (MessageBox.Show("Would you like to download and unzip the files\r\ncontaining all the combinations?\r\n\r\nThis must be done at least once for this option.\r\n\r\nIt will take a short while.",
                                                        "Download and unzip files?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The same folder that combos_all later opens its file dialog in.
                var path = inputFolder + "\\CombosAll";

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Wait keeps the UI thread blocked until downloadFile returns, so extraction
                // starts only after the write attempt has finished.
                Task.Factory.StartNew(() => downloadFile(combosAllZip, path)).Wait();
                CombosAll_unzip(path);
            }
        }

        public void CombosAll_unzip(string path)
        {
            // The archive is looked up under the same name downloadFile saved it as, inside path;
            // the extracted files go into path as well.
            var zipPath = path + "\\" + combosAllZip;
            var unzipPath = path;

            if (!Directory.Exists(unzipPath))
            {
                Directory.CreateDirectory(unzipPath);
            }

            var startInfo = new ProcessStartInfo();
            // The extractor is expected next to the application's executable.
            startInfo.FileName = Application.StartupPath + "\\7za.exe";
            var q = "\"";
            // The output switch and the folder are joined with no space and quoted as one
            // argument, so a folder C:\X becomes "-oC:\X". The archive path is quoted separately,
            // so spaces in either path survive.
            unzipPath = q + "-o" + unzipPath + q;
            // The x command extracts, and -y is passed so the hidden process does not stop to wait
            // on a prompt.
            startInfo.Arguments = "x -y " + q + zipPath + q + " " + unzipPath;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            var process = new Process() { StartInfo = startInfo };
            process.Start();
            // Blocks until the extractor exits, then pauses one more second before returning to
            // the caller.
            process.WaitForExit();
            System.Threading.Thread.Sleep(1000);

        }

        /// <summary>
        /// Shows the most recent draw (row draws) in Dialog14_dates: its index, date, seven numbers
        /// and both supplementary numbers. Nothing is shown when the input file did not load.
        /// </summary>
        public void dates()
        {

            var d1 = new Dialog14_dates();
            if (inputfilefound)
            {

                d1.label1.Text = "Australian Oz Lotto";
                d1.textBox1.Text = draws.ToString();
                d1.textBox2.Text = drawdate[draws];
                // The seven numbers are separated by two spaces and the two supplementaries by
                // six, for example "3  9  14  22  30  38  44      12      27".
                var m1 = nums[draws, 1].ToString() + "  " + nums[draws, 2].ToString() + "  " + nums[draws, 3].ToString() + "  " + nums[draws, 4].ToString() +
                           "  " + nums[draws, 5].ToString() + "  " + nums[draws, 6].ToString() +
                           "  " + nums[draws, 7].ToString() + "      " + xball[draws].ToString() + "      " + xball2[draws].ToString();
                d1.textBox167.Text = m1;
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    d1.Close();
                    return;
                }
            }
        }
        /// <summary>
        /// Opens the working copy of the draw file in Notepad, typically for manual edits before
        /// the next load.
        /// </summary>
        public void open_input_file()
        {
            var dir = inputFolder + "\\" + input_file;
            Process.Start("Notepad.exe", dir);
        }

        /// <summary>
        /// Loads the draw file into nums, xball, xball2 and drawdate, setting draws to the number
        /// of records. It first makes sure the working folders exist and that the working copy is
        /// present and non-empty, copying the bundled file over when it is not. It then checks
        /// every draw's ranges, writing the first bad draw to numbersrangetest.txt. On success it
        /// rewrites numberstest.txt through printnums; calling it again reloads everything from the
        /// file.
        /// </summary>
        public void readnums()
        {
            int i, j;
            bool results;
            string line;
            var x = new string[COMBOS_LIMIT + 1];
            char[] split = { ' ' };
            // Starts true; copyFile clears it when the bundled file is missing, and the range
            // check clears it on bad data.
            inputfilefound = true;
            var inputFolderAPP = inputFolder;
            // Bundled copy of the draw file that ships beside the executable.
            var inputFileApp = Application.StartupPath + "\\" + input_file;
            if (!Directory.Exists(inputFolderAPP))
            {
                Directory.CreateDirectory(inputFolderAPP);
            }
            if (!Directory.Exists(outputFolderGame))
            {
                Directory.CreateDirectory(outputFolderGame);
            }
            inputFolderAPP = inputFolderAPP + "\\" + input_file;

            // The working copy is replaced only when it is missing or zero bytes long, so user
            // edits to it are otherwise kept.
            if (!File.Exists(inputFolderAPP))
            {
                copyFile(inputFileApp, inputFolderAPP);
            }
            else if (new FileInfo(inputFolderAPP).Length == 0)
            {
                MessageBox.Show("The Oz Lotto input file in the working folder\r\n\r\n'Documents\\Lottery Analyzer Expert CS Austalian'is reading empty.\r\n\r\nNow copying the initial input file from the application path.");
                copyFile(inputFileApp, inputFolderAPP);
            }
            if (inputfilefound)
            {
                string m1;
                var InputFile = new StreamReader(inputFolderAPP);
                // draws is the next row to fill while reading, which is why it is decremented once
                // the file ends.
                draws = 1;
                while ((line = InputFile.ReadLine()) != null)
                {
                    x = line.Split(split);

                    {
                        // Compacts the non-empty tokens to the front of x. For example "12
                        // 01/02/2020" splits into "12", "", "01/02/2020" and leaves x[0]="12" and
                        // x[1]="01/02/2020". Slots past k keep their old tokens.
                        var k = -1;
                        for (i = 0; i < x.Length; i++)
                        {
                            if (x[i] != "")
                            {
                                k++;
                                x[k] = x[i];
                            }
                        }
                        // Skips blank lines, lines of only spaces (x[0] stays empty) and the
                        // column header line whose first token is "Draw".
                        if (line != "" && x[0] != "" && x[0] != "Draw")
                        {
                            // Token layout: x[0] is the draw index (ignored), x[1] the date,
                            // x[2..8] the seven numbers, and x[9] and x[10] the two
                            // supplementaries. A line with fewer than eleven tokens throws an
                            // index error.
                            drawdate[draws] = x[1];
                            j = 2;
                            for (i = 1; i <= 7; i++)
                            {
                                nums[draws, i] = Convert.ToInt32(x[j]);
                                j++;
                            }
                            xball[draws] = Convert.ToInt32(x[9]);
                            xball2[draws] = Convert.ToInt32(x[10]);
                            draws++;
                        }
                    }
                }
                InputFile.Close();
                // draws becomes the count of records, which is also the index of the last one.
                draws--;
                // The range-test report is created on every load; a draw is written to it only
                // when a bad one is found.
                var OutFile = new StreamWriter(outputFolderGame + "numbersrangetest.txt");

                for (i = 1; i <= draws; i++)
                {
                    results = false;
                    line = drawdate[i];
                    m1 = drawdate[i];
                    for (j = 1; j <= 7; j++)
                    {
                        // Main numbers may be 0 (an empty slot) up to NUMLIMIT; supplementaries
                        // must be 1..XLIMIT.
                        if (nums[i, j] < 0 || nums[i, j] > NUMLIMIT)
                        {
                            results = true;
                        }
                        // Pads values under 10 with a space so each number takes four characters,
                        // e.g. "   7" and "  12".
                        if (nums[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += "  " + nums[i, j].ToString();
                    }
                    if (xball[i] < 10)
                    {
                        line += " ";
                    }
                    line += "  " + xball[i].ToString();
                    if (xball[i] < 1 || xball[i] > XLIMIT)
                    {
                        results = true;
                    }
                    if (xball2[i] < 10)
                    {
                        line += " ";
                    }
                    line += "  " + xball2[i].ToString();
                    if (xball2[i] < 1 || xball2[i] > XLIMIT)
                    {
                        results = true;
                    }
                    // The first out-of-range draw stops the check. The load is marked failed, the
                    // message names that draw's date, and printnums is skipped.
                    if (results)
                    {
                        OutFile.WriteLine(line);
                        inputfilefound = false;
                        line = "Input file for Oz Lotto has out of range numbers\r\nfor date " + m1;
                        MessageBox.Show(line);
                        OutFile.Close();
                        return;
                    }
                }
                OutFile.Close();
            }
            // Reached when the data passed the range check or the file was not found. In the
            // not-found case draws keeps its earlier value.
            printnums();
        }

        /// <summary>
        /// Rewrites numberstest.txt as a fixed-width echo of the loaded draws under a header, for
        /// comparison with the input file.
        /// </summary>
        public void printnums()
        {
            string line;
            int i, j;
            var OutFile = new StreamWriter(outputFolderGame + "numberstest.txt");
            line = "Draw  Date         1   2   3   4   5   6   7  S1  S2\r\n";
            OutFile.WriteLine(line);
            for (i = 1; i <= draws; i++)
            {
                // The index is padded to four characters and followed by two spaces: 7 becomes "7"
                // plus five spaces, and 123 becomes "123" plus three.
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
                for (j = 1; j <= 7; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        line += " ";
                    }
                    line += "  " + nums[i, j].ToString();
                }
                if (xball[i] < 10)
                {
                    line += " ";
                }
                line += "  " + xball[i].ToString();
                if (xball2[i] < 10)
                {
                    line += " ";
                }
                line += "  " + xball2[i].ToString();
                OutFile.WriteLine(line);
            }
            OutFile.Close();
        }

        /// <summary>
        /// Sorts each loaded draw's seven numbers ascending in memory and rewrites its date from
        /// yyyyMMdd to MM/dd/yyyy. Nothing is written back to the file.
        /// </summary>
        public void sort_input_file()
        {
            int temp;
            int i, j, k;
            for (k = 1; k <= draws; k++)
            {
                for (i = 1; i <= 7; i++)
                {
                    for (j = i + 1; j <= 7; j++)
                    {
                        // A pair is swapped only when both values are non-zero, so empty slots
                        // stay where they are.
                        if (nums[k, i] > nums[k, j] && nums[k, i] != 0 && nums[k, j] != 0)
                        {
                            temp = nums[k, i];
                            nums[k, i] = nums[k, j];
                            nums[k, j] = temp;
                        }
                    }
                }
                string tempDate = drawdate[k];
                // Takes the date as year, month and day substrings, so "20200315" becomes
                // "03/15/2020". A date shorter than eight characters makes Substring throw.
                string year = tempDate.Substring(0, 4);
                string month = tempDate.Substring(4, 2);
                string day = tempDate.Substring(6, 2);
                drawdate[k] = month + "/" + day + "/" + year;
            }
        }

    	/// <summary>
    	/// Copies a text file line by line, so line endings in dest become those written by
    	/// WriteLine. A missing source clears inputfilefound and shows a message instead of
    	/// throwing.
    	/// </summary>
    	public void copyFile(string src, string dest)
        {
			if (!File.Exists(src)) {
				inputfilefound = false;
                MessageBox.Show("Input file for Mega Millions Not Found");
                return;
            }
			string line;
            var InFile = new StreamReader(src);
			var OutFile = new StreamWriter(dest);
			while ((line = InFile.ReadLine()) != null){
                OutFile.WriteLine(line);
            }
            InFile.Close();
			OutFile.Close();
        }

        /// <summary>
        /// Downloads remoteSite plus inputFile into path under the same file name. It returns false
        /// after showing a message when a WebException occurs, and true after a second message
        /// otherwise.
        /// </summary>
        public bool downloadFile(string inputFile, string path)
		{
            var remoteURL = remoteSite + inputFile;
            var outFile = path + "\\" + inputFile;
            WebClient client = new WebClient();
            try
            {
                // DownloadData finishes before anything is written, so a failed download leaves
                // any existing file untouched.
                File.WriteAllBytes(outFile, client.DownloadData(remoteURL));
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
        /// Adds new draws either by downloading the whole draw file or by appending one draw typed
        /// into Dialog7_oz_update. The download path overwrites the working copy and reloads
        /// through readnums. The manual path appends one line in the printnums layout and updates
        /// the in-memory arrays for that draw.
        /// </summary>
        public void update()
        {
            string source, sm, sd, sy, n1, n2, n3, n4, n5, n6, n7, xb, xb2, InputLine, xbl;
			int j, num1, num2;
            var f1 = new Dialog7_oz_update();
			var src = inputFolder + "\\ozlottoallnumbers.txt";
            string m1;
            m1 = "Select Yes to update the Oz Lotto input file from the web.\r\n\r\n";
            m1 += "If so, give it a minute to complete.\r\n\r\n";
            m1 += "Select No to update manually.";
            if (MessageBox.Show(m1,
                                "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The download lands on the same working copy as src, because input_file and
                // inputFolder build that path.
                if (!downloadFile(input_file, inputFolder))
                {
                    return;
                }
                // An empty download still leads to readnums, which replaces the zero-length
                // working copy with the bundled file.
                if (new FileInfo(src).Length == 0)
                {
                    MessageBox.Show("Your file did not download correctly. It is showing empty.");
                    readnums();
                    return;
                }
                // Reloading rebuilds every array from the new file, so draws reflects its full
                // contents.
                readnums();
                MessageBox.Show("Your file should be updated now.");
                return;
            }
            // Manual entry is offered only when the draw file loaded; otherwise the message at the
            // end is shown.
            if (inputfilefound)
            {

                var success = true;
                while (success)
                {
                    if (f1.ShowDialog() == DialogResult.OK)
                    {

                        var getOut = true;
                        sm = f1.listBox2.Text;
                        sd = f1.listBox4.Text;
                        sy = f1.listBox6.Text;
                        n1 = f1.listBox13.Text;
                        n2 = f1.listBox14.Text;
                        n3 = f1.listBox15.Text;
                        n4 = f1.listBox16.Text;
                        n5 = f1.listBox17.Text;
                        n6 = f1.listBox18.Text;
                        n7 = f1.listBox20.Text;
                        xb = f1.listBox1.Text;
                        xb2 = f1.listBox3.Text;
                        // A single blank field ends the whole method, not just this attempt, so
                        // nothing is appended.
                        if (sm == "" || sd == "" || sy == "" || n1 == "" || n2 == "" || n3 == "" || n4 == "" || n5 == "" || n6 == "" || n7 == ""
                            || xb == "" || xb2 == "")
                        {
                            getOut = false;
                            MessageBox.Show("You must select a month, day, year and numbers");
                            return;
                        }

                        if (getOut)
                        {
                            // Opened in append mode, so the new draw becomes the last line of the
                            // working copy.
                            var outFile = new StreamWriter(src, true);
                            // The new draw takes the next row in memory, so reports run later in
                            // the same session include it without a reload.
                            draws++;
                            nums[draws, 1] = Convert.ToInt32(n1);
                            nums[draws, 2] = Convert.ToInt32(n2);
                            nums[draws, 3] = Convert.ToInt32(n3);
                            nums[draws, 4] = Convert.ToInt32(n4);
                            nums[draws, 5] = Convert.ToInt32(n5);
                            nums[draws, 6] = Convert.ToInt32(n6);
                            nums[draws, 7] = Convert.ToInt32(n7);
                            num1 = Convert.ToInt32(xb);
                            num2 = Convert.ToInt32(xb2);

                            // The date is stored as month/day/year built from the three list
                            // boxes, with no zero padding added.
                            source = sm + "/";
                            source = source + sd + "/";
                            source = source + sy;
                            drawdate[draws] = source;

                            // Builds the line in the same layout as printnums. The supplementaries
                            // are written as the typed text, padded by their parsed values.
                            InputLine = draws.ToString();
                            if (draws < 10)
                            {
                                InputLine += " ";
                            }
                            if (draws < 100)
                            {
                                InputLine += " ";
                            }
                            if (draws < 1000)
                            {
                                InputLine += " ";
                            }
                            InputLine = InputLine + "  " + drawdate[draws];
                            for (j = 1; j <= 7; j++)
                            {
                                if (nums[draws, j] < 10)
                                {
                                    InputLine += " ";
                                }
                                InputLine = InputLine + "  " + nums[draws, j].ToString();
                            }
                            if (num1 < 10)
                            {
                                InputLine += " ";
                            }
                            InputLine = InputLine + "  " + xb;
                            if (num2 < 10)
                            {
                                InputLine += " ";
                            }
                            InputLine = InputLine + "  " + xb2;
                            outFile.WriteLine(InputLine);
                            outFile.Close();
                            // One successful entry ends the loop, so each call appends at most one
                            // draw.
                            success = false;
                            MessageBox.Show("Your OZ Lotto input file should be updated now.");
                        }
                    }
                    else
                    {
                        f1.Close();
                        success = false;
                    }
                }
                return;
            }
            // Shown when the draw file was not loaded or failed its range check.
            xbl = "The OZ Lotto input file was not found or there is\r\n" +
                            "some bad data in it.\r\n\r\nCheck OZ_numbersrangetest.txt";
            MessageBox.Show(xbl);
        }

        /// <summary>
        /// Counts number sets shared between pairs of past draws, lets the user choose how to sort
        /// them, and writes one of two report files before opening it.
        /// </summary>
        public void matches()
        {
            var matchesFolder = outputFolderGame + "matchestotals.txt";
            var matchesNumbersFolder = outputFolderGame + "matchesnumbers.txt";

            string m1;
            m1 = "Give this a minute to complete.\r\n";
            m1 += "It depends on the processing speed of your computer.";
            MessageBox.Show(m1);
            // Fills the matches_2..matches_7 tables and their row counts, which the sort and
            // output steps then use.
            matches_find2();
            m1 = "Press YES to sort the results by totals.\r\n\r\n";
            m1 += "Press NO to sort the results by numbers.";
            if (MessageBox.Show(m1,
                                "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Sorts by how often each set occurred; the other branch sorts by the numbers
                // themselves.
                matches_sort_totals();
                matches_output(matchesFolder);
            }
            else
            {
                matches_sort_nums();
                matches_output(matchesNumbersFolder);
            }
        }

        /// <summary>
        /// Compares every pair of draws i &lt; j, counts the non-zero numbers they share and
        /// records that shared set in the table for its size (2 to 7). Identical sets share a row
        /// whose total counts their occurrences. Pairs sharing 0 or 1 numbers are not recorded.
        /// </summary>
        public void matches_find2()
        {
            int i, j, k;
            int num1, num2, num3;
            var counter = new int[8];
            // Clears the number and total columns of every table so repeated runs start empty. The
            // flag columns are cleared with them, since each loop reaches column size+2.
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
            for (i = 1; i <= 500; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    matches_6[i, j] = 0;
                }
            }
            for (i = 1; i <= 500; i++)
            {
                for (j = 1; j <= 9; j++)
                {
                    matches_7[i, j] = 0;
                }
            }
            // Row counts restart at zero; matches_find2_matches_count appends after them.
            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;
            matches_7_draws = 0;
            for (i = 1; i <= draws; i++)
            {
                var final = false;
                for (j = i + 1; j <= draws; j++)
                {
                    // j reaches draws on the last comparison for this i, which triggers the
                    // flagging step below.
                    if (j == draws)
                    {
                        final = true;
                    }
                    // counter collects the shared numbers in the order they appear in draw i,
                    // ready to be stored as a set.
                    for (num1 = 1; num1 <= 7; num1++)
                    {
                        counter[num1] = 0;
                    }
                    num3 = 0;
                    num1 = 0;
                    // Counts equal, non-zero pairs. For draws 3 7 12 20 25 31 40 and 7 12 19 21 33
                    // 38 44 the result is num3=2 with counter[1]=7 and counter[2]=12.
                    for (num2 = 1; num2 <= 7; num2++)
                    {
                        for (k = 1; k <= 7; k++)
                        {
                            if (nums[i, num2] == nums[j, k] &&
                                                        nums[i, num2] != 0 && nums[j, k] != 0)
                            {
                                num1++;
                                num3++;
                                counter[num1] = nums[i, num2];
                            }
                        }
                    }
                    // The arguments are the set size, the shared numbers, the table's row count
                    // and the table, then the number of columns, the totals column and the flag
                    // column.
                    if (num3 == 2)
                    {
                        matches_2_draws = matches_find2_matches_count(num3, counter, matches_2_draws, matches_2,
                                                                                         2, 3, 4);
                    }
                    else if (num3 == 3)
                    {
                        matches_3_draws = matches_find2_matches_count(num3, counter, matches_3_draws, matches_3,
                                                                                         3, 4, 5);
                    }
                    else if (num3 == 4)
                    {
                        matches_4_draws = matches_find2_matches_count(num3, counter, matches_4_draws, matches_4,
                                                                                         4, 5, 6);
                    }
                    else if (num3 == 5)
                    {
                        matches_5_draws = matches_find2_matches_count(num3, counter, matches_5_draws, matches_5,
                                                                                         5, 6, 7);
                    }
                    else if (num3 == 6)
                    {
                        matches_6_draws = matches_find2_matches_count(num3, counter, matches_6_draws, matches_6,
                                                                                         6, 7, 8);
                    }
                    else if (num3 == 7)
                    {
                        matches_7_draws = matches_find2_matches_count(num3, counter, matches_7_draws, matches_7,
                                                                                         7, 8, 9);
                    }
                    // At the end of each i pass, every row that exists so far is flagged. From
                    // then on matches_find2_matches_count stops raising those rows' totals, while
                    // new rows can still be added and counted.
                    if (final)
                    {
                        for (num1 = 1; num1 <= matches_2_draws; num1++)
                        {
                            matches_2[num1, 4] = 1;
                        }
                        for (num1 = 1; num1 <= matches_3_draws; num1++)
                        {
                            matches_3[num1, 5] = 1;
                        }
                        for (num1 = 1; num1 <= matches_4_draws; num1++)
                        {
                            matches_4[num1, 6] = 1;
                        }
                        for (num1 = 1; num1 <= matches_5_draws; num1++)
                        {
                            matches_5[num1, 7] = 1;
                        }
                        for (num1 = 1; num1 <= matches_6_draws; num1++)
                        {
                            matches_6[num1, 8] = 1;
                        }
                        for (num1 = 1; num1 <= matches_7_draws; num1++)
                        {
                            matches_7[num1, 9] = 1;
                        }
                    }
                }
            }
            // Shows the number of distinct shared sets found for each size.
            MessageBox.Show("Matches 2 = " + matches_2_draws.ToString() +
                             "\r\n\r\nMatches 3 = " + matches_3_draws.ToString() +
                             "\r\n\r\nMatches 4 = " + matches_4_draws.ToString() +
                             "\r\n\r\nMatches 5 = " + matches_5_draws.ToString() +
                             "\r\n\r\nMatches 6 = " + matches_6_draws.ToString() +
                             "\r\n\r\nMatches 7 = " + matches_7_draws.ToString());
        }

        /// <summary>
        /// Finds the row in matches_array that holds the same numbers as matches[1..matches_count]
        /// and raises its total, or appends a new row with a total of 1. Returns the possibly
        /// increased row count, which the caller stores back.
        /// </summary>
        public int matches_find2_matches_count(int matches_count, int[] matches, int matches_draws, 
                                        int[,] matches_array, int columns, int totals, int already_totaled)
        {
            int i, j, k;
            var value = 1;
            i = 0;
            // Stops at the first row whose values account for every shared number.
            for (j = 1; j <= matches_draws; j++)
            {
                i = 0;
                for (k = 1; k <= columns; k++)
                {
                    // Counts all equal pairs between the row and the new set. With distinct values
                    // in each, the count equals matches_count only when both hold the same
                    // numbers, in any order.
                    for (var num = 1; num <= columns; num++)
                    {
                        if (matches_array[j, k] == matches[num])
                        {
                            i++;
                        }
                    }
                }
                if (i == matches_count)
                {
                    value = j;
                    break;
                }
            }
            // Without a break, i holds the count for the last row checked (0 when the table is
            // empty), so this test is true only when a row matched.
            if (i == matches_count)
            {
                // A row whose flag column is set keeps its total unchanged.
                if (matches_array[value, already_totaled] == 0)
                {
                    matches_array[value, totals]++;
                }
            }
            else
            {
                // A new set takes the next row. The table has LIMIT+1 rows, so the row count
                // cannot go past that table's limit.
                matches_draws++;

                for (k = 1; k <= columns; k++)
                {
                    matches_array[matches_draws, k] = matches[k];
                }
                matches_array[matches_draws, totals]++;
            }
            return(matches_draws);
        }

        /// <summary>
        /// First orders each table by total, highest first, then orders sets with equal totals by
        /// their numbers column by column.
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
        /// Exchange sort on the totals column, descending. Columns 1..totals move together, and the
        /// flag column beyond them is not moved.
        /// </summary>
        public void matches_sort_totals_matches(int matches_draws,
                                                int[,] matches_array, int totals)
        {
            int j, k;
            var temp = new int[10];
            for (j = 1; j <= matches_draws; j++)
            {
                for (k = j + 1; k <= matches_draws; k++)
                {
                    if (matches_array[j, totals] < matches_array[k, totals])
                    {
                        for (var i = 1; i <= totals; i++)
                        {
                            temp[i] = matches_array[j, i];
                            matches_array[j, i] = matches_array[k, i];
                            matches_array[k, i] = temp[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For z = 1..columns, reorders rows ascending by column z, but only between rows that have
        /// equal totals and agree on columns 1..z-1. After the descending total sort, this gives
        /// ties ordered by first number, then second, and so on.
        /// </summary>
        public void matches_sort_totals_columns(int matches_draws, 
                                                int[,] matches_array, int columns, int totals)
        {
            var temp = new int[10];
            int j, k, z, xy;
            for (z = 1; z <= columns; z++)
            {
                for (j = 1; j <= matches_draws; j++)
                {
                    for (k = j + 1; k <= matches_draws; k++)
                    {
                        var check = true;
                        // xy runs from 2 to z and compares column xy-1, so z=1 checks no prefix
                        // and z=3 checks columns 1 and 2.
                        for (xy = 2; xy <= z; xy++)
                        {
                            if (matches_array[j, xy - 1] != matches_array[k, xy - 1])
                            {
                                check = false;
                            }
                        }
                        var t1 = matches_array[j, totals];
                        var t2 = matches_array[k, totals];
                        // Rows with different totals are never swapped, which keeps the total
                        // order from the first sort intact.
                        if (t1 != t2)
                        {
                            check = false;
                        }
                        if (check && matches_array[j, z] > matches_array[k, z])
                        {
                            for (var num = 1; num <= totals; num++)
                            {
                                temp[num] = matches_array[j, num];
                                matches_array[j, num] = matches_array[k, num];
                                matches_array[k, num] = temp[num];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders each table by its numbers alone, column by column, ignoring totals.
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
        /// The same prefix-restricted exchange sort as matches_sort_totals_columns without the
        /// totals condition, so each table ends in lexicographic order: column 1 first, then column
        /// 2 among equal column 1, and so on.
        /// </summary>
        public void matches_sort_nums_columns(int matches_draws, 
                                              int[,] matches_array, int columns, int totals)
        {
            var temp = new int[10];
            int j, k, z, xy;
            for (z = 1; z <= columns; z++)
            {
                for (j = 1; j <= matches_draws; j++)
                {
                    for (k = j + 1; k <= matches_draws; k++)
                    {
                        var check = true;
                        for (xy = 2; xy <= z; xy++)
                        {
                            if (matches_array[j, xy - 1] != matches_array[k, xy - 1])
                            {
                                check = false;
                            }
                        }
                        if (check && matches_array[j, z] > matches_array[k, z])
                        {
                            for (var num = 1; num <= totals; num++)
                            {
                                temp[num] = matches_array[j, num];
                                matches_array[j, num] = matches_array[k, num];
                                matches_array[k, num] = temp[num];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the six tables side by side, one rank per line, with each set followed by its
        /// total, then opens the file in Notepad. Rank i shows row i of every table that has that
        /// many rows.
        /// </summary>
        public void matches_output(string path)
        {
            string line;
            int i, j;
            var OutFile = new StreamWriter(path);
            line = "This is the result of finding the combinations of numbers that have won.\r\n";
            line += "The winning numbers were analyzed to find how many only 2 numbers, 3 numbers,\r\n" +
                     "4 numbers, 5 numbers, 6 numbers, and 7 numbers have occurred on different drawings.\r\n";
            line += "The more matches that are found decreases the odds of those numbers showing up again,\r\n" +
                     "especially for 5, 6 and 7 number matches.\r\n\r\n";
            OutFile.WriteLine(line);
            line = "          2                    3                        4                            5                              6                                  7";
            OutFile.WriteLine(line);
            line = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals        Matches                  Totals\r\n\r\n";
            OutFile.WriteLine(line);
            // Runs up to the largest table's capacity; the check at the end of the body stops once
            // i has passed the sizes in its condition.
            for (i = 1; i <= MATCHES_3_LIMIT; i++)
            {
                // The rank is padded to four characters, then followed by three spaces.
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
                // Each number is padded to two characters and followed by two spaces; a total
                // under 100 is padded to three characters.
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
                    // Blank filler keeps the following columns aligned when the 2-number table has
                    // no row at this rank.
                    line += "                   ";
                }
                if (i <= matches_3_draws)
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
                else
                {
                    line += "                                   ";
                }
                if (i <= matches_7_draws)
                {
                    for (j = 1; j <= 7; j++)
                    {
                        if (matches_7[i, j] < 10)
                        {
                            line += " ";
                        }
                        line += matches_7[i, j].ToString();
                        line += "  ";
                    }
                    line += "   ";
                    line += matches_7[i, 8].ToString();
                    if (matches_7[i, 8] < 10)
                    {
                        line += " ";
                    }
                    if (matches_7[i, 8] < 100)
                    {
                        line += " ";
                    }
                    line += "     ";
                }
                OutFile.WriteLine(line);
                // Ends the report after the last rank that any of the 2- to 6-number tables fills.
                if (i >= matches_2_draws && i >= matches_3_draws && i >= matches_4_draws &&
                    i >= matches_5_draws && i >= matches_6_draws)
                {
                    break;
                }
            }
            OutFile.Close();
            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Runs analysisnums, which leaves bestpicksnums20 sorted by how often each number was
        /// among the 20 least drawn. It then fills best_combos columns 1..5 with the numbers at
        /// every increasing choice of 5 ranks from 1..20, which is C(20,5) = 15,504 rows.
        /// </summary>
        public void combos_find()
        {
            int i, j, k, m, n;
            int num1, num2, num3, num4, num5;
            // analysisnums ends with bestpicks_output, which sorts bestpicksnums20 in place, so
            // row k holds the k-th ranked number.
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
            // The five loop variables are gaps: k = 1+num1 and each later rank is the previous
            // rank plus 1 plus its gap, so ranks strictly increase. Gaps of 0..15 reach every
            // increasing tuple; for example ranks 1 and 17 come from num1=0 and num2=15.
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

                                k = j + num1;
                                m = k + 1 + num2;
                                n = m + 1 + num3;
                                var M = n + 1 + num4;
                                var N = M + 1 + num5;
                                if (i <= BEST_COMBOS_LIMIT)
                                {
                                    // The caps 16..20 let the fifth rank reach 20 while each
                                    // earlier rank leaves room for the ones after it. Gap tuples
                                    // that overshoot are simply skipped.
                                    if (k <= 16 && m <= 17 && n <= 18 && M <= 19 && N <= COMBOS_LIMIT)
                                    {
                                        i++;
                                        combos_total++;
                                        best_combos[i, 1] = bestpicksnums20[k, 1];
                                        best_combos[i, 2] = bestpicksnums20[m, 1];
                                        best_combos[i, 3] = bestpicksnums20[n, 1];
                                        best_combos[i, 4] = bestpicksnums20[M, 1];
                                        best_combos[i, 5] = bestpicksnums20[N, 1];
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" +
                                                    "Plese wait while the program trims those numbers to " +
                                                    "where no more than your entered number match for all combination.");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // combos_total is the number of rows stored, 15,504 with these bounds.
            MessageBox.Show(combos_total.ToString() + " total combinations were found.\r\n\r\n" +
                            "Plese wait while the program trims those numbers to " +
                            "where no more than your entered number match for all combination.");
        }

        /// <summary>
        /// Offers either the pre-built combination files (through combos_all) or a fresh run. A
        /// fresh run enumerates every 7-number set from 1..45, or reuses the chunk files from an
        /// earlier run, then trims them with the chosen match limit, matches them against the draw
        /// history and writes one results file. The list file checked below decides whether the
        /// slow enumeration has to run.
        /// </summary>
        public void combos_all_mod()
        {
            string m1;
            // combos_files_print writes this list file after a complete enumeration, so its
            // presence means the chunk files were made before.
            var checkfilepath = appPathAll + "\\numbers\\combosall_files_oz.txt";
            // Set before the fresh run so combos_matches2 skips its extra message.
            do_combos_6 = true;
            m1 = "This method generates the total possible combinations for the 7 pick numbers 1-45.\r\n\r\n";
            m1 += "Then those combinations are trimmed so that no more than 1-4 numbers match between each set of numbers. ";
            m1 += "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n";
            m1 += "The speed of this operation can depends on your computer.";
            MessageBox.Show(m1);
            m1 = "The results of the different combinations of matches\r\n";
            m1 += "and limits have already been calculated and stored\r\n";
            m1 += "with the application.\r\n\r\n";
            m1 += "Select Yes to see these.\r\n\r\n";
            m1 += "Select NO to run the operations again.";
            if (MessageBox.Show(m1,
                            "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                combos_all();
                return;
            }
            // Collects the match limit (1..4); combos_all_OK stays false if the dialog was
            // cancelled.
            combos_all_input();
            if (combos_all_OK)
            {
                m1 = "Your results file will open when the command prompt has finished operations.\r\n\r\n" +
                     "It will be located in the 'Documents\\Lottery Numbers All' folder.";
                MessageBox.Show(m1);
                string m2, outfile;
                var now = DateTime.Now;
                // The time stamp becomes part of the file name, so it uses dots and dashes; colons
                // cannot appear in Windows file names.
                string timeStamp = now.ToString("MM-dd-yyyy h.mm tt");
                m2 = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString() +
                                                            "_" + timeStamp + "_.txt";
                outfile = appPathAll + m2;
                if (!File.Exists(checkfilepath))
                {
                    m1 = "The numbers must be generated because either this is the first time this option was chosen, " +
                        "or some of the files were deleted.";
                    MessageBox.Show(m1);
                    m1 = "The following green progrees bar for the operation will seem to not complete towards the end of it.\r\n\r\n" +
                        "But wait 4-5 minutes longer and it will complete. It has to do with how the looping for the data runs in the program.";
                    MessageBox.Show(m1);
                    // Blocks until combos_find_all_nums has written every chunk file and the list
                    // file.
                    InitializeBackgroundWorker();
                }
                else
                {
                    m1 = "The numbers don't have to be generated because this option was chosen before, " +
                        "and none of the files were deleted.";
                    MessageBox.Show(m1);
                    // Loads the chunk names and total count written by the earlier run, without
                    // regenerating the files.
                    combos_files_read("combosall_files_oz.txt");

                }
                m1 = all_combos_total.ToString("N0") + " total combinations were found.\r\n\r\n" +
                                "The main application will be unresponsive while control goes to the command prompt window.\r\n\r\n" +
                                "The output can now be seen in the command prompt window.\r\n\r\n" +
                                "There will be 227 'Sort By Match' iterations in the command prompt window.\r\n\r\n" +
                                "Quit the operation by \"X\"ing out of the command prompt window";
                MessageBox.Show(m1);
                combos_condition_output = combos_all_matches_input;
                // combos_all_input leaves the limit in 1..4 whenever combos_all_OK is true, so
                // this branch runs for every accepted input.
                if (combos_condition_output != -1)
                {
                    var D13 = new Dialog13_progress_trim_info();
                    D13.Show();
                    Application.DoEvents();

                    // Trimming runs on a task but Wait blocks the UI thread, so the info dialog is
                    // painted once by DoEvents and then not updated.
                    Task.Factory.StartNew(() => combos_trim3(combos_condition_output)).Wait();

                    // Matching and output both work on the trimmed rows 1..all_combos_total left
                    // in all_combos_nums.
                    combos_matches2();
                    D13.Close();
                    combos_output_all_nums2(outfile);
                    m2 = "Finished.\r\n\r\n" +
                        "Your result file will now open.\r\n\r\n" +
                        "It is located in the 'Documents\\Lottery Numbers All' folder.";
                    MessageBox.Show(m2);
                    Process.Start("Notepad.exe", outfile);
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread until the named file exists in the numbers folder.
        /// </summary>
        public void files_written(string filename)
        {
                // file checking
                while (!File.Exists(appPathAll + "\\numbers\\" + filename))
                {
                }
        }

        /// <summary>
        /// Loads a saved combination file, recomputes its match columns against the loaded draws on
        /// a task while the progress dialog keeps repainting, then hands the rows to
        /// combos_output_mod. Nothing happens if loading was cancelled.
        /// </summary>
        public void combos_sort_by_matches(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");
                Application.EnableVisualStyles();
                var D12 = new Dialog12_progress_trim_info();
                D12.Show();
                Application.DoEvents();
                // The UI thread polls the task, refreshing the bar and pumping messages every
                // TASK_SLEEP milliseconds, so the window stays responsive until matching ends.
                var trimTask = Task.Factory.StartNew(() => combos_matches());
                while (!trimTask.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();
                combos_output_mod();

            }
        }

        /// <summary>
        /// Same flow as combos_sort_by_matches, but the task sorts the loaded rows by their numbers
        /// and leaves the match columns as read.
        /// </summary>
        public void combos_sort_by_numbers(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while the numbers are sorted ...");
                Application.EnableVisualStyles();
                var D12 = new Dialog12_progress_trim_info();
                D12.Show();
                Application.DoEvents();
                var trimTask = Task.Factory.StartNew(() => combos_sort());
                while (!trimTask.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();
                combos_output_mod();
            }
        }

        /// <summary>
        /// Reads a combination file written by combos_output_mod (or in the same layout) into
        /// best_combos. Lines whose first token is not an integer count as headers; the others fill
        /// columns 1..7 with the numbers and columns 8..9 with the match size and count. Returns
        /// false only when an empty path was given and the file dialog was cancelled.
        /// </summary>
        public bool combos_readnums_mod(string path2)
        {
            int i, j;
            bool results;
            string line, tmpone;
            var x = new string[COMBOS_LIMIT + 1];
            char[] split = { ' ' };
            var openFileDlg = new OpenFileDialog();
            string filename = "";
            string dir = "";
            // An empty path asks the user for the file; otherwise the given path is used directly.
            if (path2 == "")
            {
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    filename = Path.GetFileName(openFileDlg.FileName);
                    dir = Path.GetDirectoryName(openFileDlg.FileName);
                    dir = dir + "\\" + filename;
                    results = true;
                }
                else
                {
                    results = false;
                }
            }
            else
            {
                dir = path2;
                results = true;
            }
            if (results)
            {
                var InputFile = new StreamReader(dir);
                // The row count and headers restart, so rows from an earlier load are overwritten
                // from row 1.
                combos_total = 0;
                var headercount = 0;
                combos_headers = "";
                while ((line = InputFile.ReadLine()) != null)
                {
                    headercount++;
                    x = line.Split(split);
                    {
                        i = -1;
                        for (j = 0; j < x.Length; j++)
                        {
                            if (x[j] != "")
                            {
                                i++;
                                x[i] = x[j];
                            }
                        }
                        try
                        {
                           // Parsing is used only as a test; a blank or text first token throws
                           // and marks the line as a header.
                           Convert.ToInt32(x[0]);
                        }
                        catch
                        {
                            // Only header lines among the first COMBOS_LIMIT lines are kept; later
                            // non-numeric lines are dropped.
                            if (headercount <= COMBOS_LIMIT)
                            {
                                combos_headers += line + "\r\n";
                            }
                            continue;
                        }
                        combos_total++;
                        int counter;
                        counter = 1;
                        // x[1..7] are the seven numbers after the leading row index x[0].
                        for (i = 1; i <= 7; i++)
                        {
                            best_combos[combos_total, i] = Convert.ToInt32(x[counter]);
                            counter++;
                        }
                        tmpone = "";
                        // Walks the seven tail tokens of "Matches X numbers Y numbers of times" at
                        // x[8..14]. i=2 reaches x[9], the match size X, and i=4 reaches x[11], the
                        // count Y.
                        for (i = 1; i <= 7; i++)
                        {
                            if (i == 2)
                            {
                                best_combos[combos_total, 8] = Convert.ToInt32(x[counter]);
                            }
                            if (i == 4)
                            {
                                best_combos[combos_total, 9] = Convert.ToInt32(x[counter]);
                            }
                            tmpone += x[counter] + " ";
                            counter++;
                        }
                    }

                }
                InputFile.Close();
            }
            return results;
        }

        /// <summary>
        /// Asks for a save location and writes combos_headers followed by rows 1..combos_total, in
        /// the layout that combos_readnums_mod reads back. It then optionally runs combos_check and
        /// opens the saved file. Cancelling the save dialog skips everything after it.
        /// </summary>
        public void combos_output_mod()
        {
            int j, k;
            string line;

            line = "Make sure you save the results in a '.txt' file that begins\r\n" +
            "with 'OZ' to view the file later with this option";
            MessageBox.Show(line);
            var saveFileDlg = new SaveFileDialog();
            saveFileDlg.Filter = "Text Files | *.txt";
            saveFileDlg.DefaultExt = "txt";
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // OpenFile gives a stream on the chosen path; the file name is captured separately
                // for opening it afterwards.
                var myStream = new StreamWriter(saveFileDlg.OpenFile());
                var fileName = saveFileDlg.FileName;
                line = combos_headers;
                myStream.WriteLine(line);
                for (j = 1; j <= combos_total; j++)
                {
                    // The row index is padded to five characters and then followed by six spaces,
                    // so 42 becomes "42" plus three spaces plus six spaces.
                    line = j.ToString();
                    if (j < 10)
                    {
                        line += " ";
                    }
                    if (j < 100)
                    {
                        line += " ";
                    }
                    if (j < 1000)
                    {
                        line += " ";
                    }
                    if (j < 10000)
                    {
                        line += " ";
                    }
                    line += "      ";
                    for (k = 1; k <= 7; k++)
                    {
                        if (best_combos[j, k] < 10)
                        {
                            line += " ";
                        }
                        line += "  ";
                        line += best_combos[j, k].ToString();
                    }
                    // The wording must stay in this form, because combos_readnums_mod finds the
                    // two values by token position.
                    line += "    Matches " + best_combos[j, 8] + " numbers " + best_combos[j, 9] + " numbers of times";
                    myStream.WriteLine(line);
                }
                myStream.Close();

                line = "Press YES to check the current winning numbers\r\n" +
                "against the results of this operation.\r\n\r\n" +
                "Press NO to just view the file.";
                if (MessageBox.Show(line,
                                "Check results against current winning numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();

                }
                Process.Start("Notepad.exe", fileName);
            }
        }
        /// <summary>
        /// Shows Dialog16_combos_all_input until it yields a whole number from 1 to 4 or is
        /// cancelled. Cancelling clears combos_all_OK; a valid entry is stored in
        /// combos_all_matches_input.
        /// </summary>
        public void combos_all_input()
        {

            bool find2;
            string m1;
            var f16 = new Dialog16_combos_all_input();
            // Starts at -1 so that a cancelled dialog leaves no earlier value behind.
            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;
            find2 = true;
            while (find2)
            {
                combos_all_OK = true;
                if (f16.ShowDialog() == DialogResult.OK)
                {
                    m1 = f16.Matches.Text;
                    if (m1 == "")
                    {
                        m1 = "You must enter a number for the matches.";
                        MessageBox.Show(m1);
                        continue;
                    }
                    try
                    {
                       int.Parse(m1);
                    }
                    catch
                    {
                        m1 = "Please enter a valid number.";
                        MessageBox.Show(m1);
                        continue;
                    }
                    combos_all_matches_input = Convert.ToInt32(m1);
                    // Out-of-range or unparsable entries reopen the dialog, with the previous text
                    // still in it.
                    if (combos_all_matches_input < 1 || combos_all_matches_input > 4)
                    {
                        m1 = "Please enter a number between 1 and 4 in the first box.";
                        MessageBox.Show(m1);
                        continue;
                    }
                    find2 = false;
                    f16.Close();
                }
                else
                {
                    combos_all_OK = false;
                    break;
                }
            }
            f16.Close();
        }
        /// <summary>
        /// Enumerates every increasing 7-number set from 1..45, C(45,7) = 45,379,620 sets, into
        /// all_combos in chunks of ALL_COMBOS_SIZE. Each full chunk is written to its own numbered
        /// file through combos_output_all_nums, and one progress report is sent per file. That
        /// makes 226 full chunks plus a final one of 179,620 rows, after which the list of file
        /// names and the grand total are written.
        /// </summary>
        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            string path;
            int num1, num2, num3, num4, num5, num6, num7;
            var tempfile_prefix = files_prefix + "combosall_nums_";
            // Clears columns 1..7 of every buffer row before the first chunk is filled.
            for (num1 = 1; num1 <= ALL_COMBOS_SIZE; num1++)
            {
                for (num2 = 1; num2 <= 7; num2++)
                {
                    all_combos[num1, num2] = 0;
                }
            }
            for (num1 = 1; num1 < ALL_COMBOS_LIMIT_NUMS; num1++)
            {
                for (num2 = 1; num2 <= 9; num2++)
                {
                    all_combos_nums[num1, num2] = 0;
                }
            }
            num1 = 0;
            num2 = 1;
            var filenamecounter = 0;
            string tempfile;
            combos_total = 0;
            all_combos_total = 0;
            // all_nums_count restarts numbering at 1, and combos_files_total is the slot for the
            // next file name.
            all_nums_count = 1;
            combos_files_total = 1;
            if (!Directory.Exists(appPathAll)){
                Directory.CreateDirectory(appPathAll);
            }
            if (!Directory.Exists(appPathAll + "\\numbers"))
            {
                Directory.CreateDirectory(appPathAll + "\\numbers");
            }
            var count_progress = 0;
            // Seven gap loops of 0..38 each; q1 = 1 + first gap, and each later number is the
            // previous one plus 1 plus its gap. Every gap combination is visited, 39 to the
            // seventh power iterations, and only those with q7 within 45 are kept.
            for (num3 = 0; num3 <= ALL_COMBOS_LIMIT - 7; num3++)
            {
                for (num4 = 0; num4 <= ALL_COMBOS_LIMIT - 7; num4++)
                {
                    for (num5 = 0; num5 <= ALL_COMBOS_LIMIT - 7; num5++)
                    {
                        for (num6 = 0; num6 <= ALL_COMBOS_LIMIT - 7; num6++)
                        {
                            for (num7 = 0; num7 <= ALL_COMBOS_LIMIT - 7; num7++)
                            {
                                for (var num = 0; num <= ALL_COMBOS_LIMIT - 7; num++)
                                {
                                    for (var num8 = 0; num8 <= ALL_COMBOS_LIMIT - 7; num8++)
                                    {
                                        int q1 = num2 + num3;
                                        int q2 = q1 + 1 + num4;
                                        int q3 = q2 + 1 + num5;
                                        var q4 = q3 + 1 + num6;
                                        var q5 = q4 + 1 + num7;
                                        var q6 = q5 + 1 + num;
                                        var q7 = q6 + 1 + num8;
                                        // The buffer is checked before the tuple, so the first
                                        // iteration after it fills goes to the flush branch.
                                        if (num1 < ALL_COMBOS_SIZE)
                                        {
                                            // Per-position ceilings keep room for the numbers that
                                            // follow, e.g. q1 at most 39 so q2..q7 can still be
                                            // 40..45.
                                            if (q1 <= 39 && q2 <= 40 && q3 <= 41 && q4 <= 42 &&
                                                q5 <= 43 && q6 <= 44 && q7 <= 45)
                                            {
                                                num1++;
                                                combos_total++;
                                                all_combos[num1, 1] = q1;
                                                all_combos[num1, 2] = q2;
                                                all_combos[num1, 3] = q3;
                                                all_combos[num1, 4] = q4;
                                                all_combos[num1, 5] = q5;
                                                all_combos[num1, 6] = q6;
                                                all_combos[num1, 7] = q7;
                                            }
                                        }
                                        else
                                        {
                                            // Decrementing num8 makes the loop revisit the tuple
                                            // that triggered the flush, so no set is lost across
                                            // the chunk boundary.
                                            num8--;
                                            num1 = 0;
                                            filenamecounter++;
                                            tempfile = tempfile_prefix + filenamecounter.ToString() + ".txt";
                                            path = appPathAll + "\\numbers\\" + tempfile;
                                            all_combos_total += combos_total;
                                            // Existing chunk files are left as they are.
                                            // combos_output_all_nums is then not called, so
                                            // all_nums_count is not advanced for that chunk.
                                            if (!File.Exists(path))
                                            {
                                                Task.Factory.StartNew(() => combos_output_all_nums(path)).Wait();
                                            }
                                            Application.DoEvents();
                                            worker.ReportProgress(count_progress++);
                                            combos_files[combos_files_total] = tempfile;
                                            combos_files_total++;
                                            combos_total = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Flushes the final partial chunk under the next file number, the same way as the
            // loop's flush branch.
            filenamecounter++;
            tempfile = tempfile_prefix + filenamecounter.ToString() + ".txt";
            path = appPathAll + "\\numbers\\" + tempfile;

            all_combos_total += combos_total;
            if (!File.Exists(path))
            {
                Task.Factory.StartNew(() => combos_output_all_nums(path)).Wait();
            }
            Application.DoEvents();
            worker.ReportProgress(count_progress++);
            // combos_files_total is not advanced after the last name, so it ends equal to the
            // number of chunk files.
            combos_files[combos_files_total] = tempfile;

            // The list file is what later runs check for to skip generation.
            Task.Factory.StartNew(() => combos_files_print("combosall_files_oz.txt",all_combos_total)).Wait();

        }
        /// <summary>
        /// Writes the total on the first line, then one chunk file name per line for indices
        /// 1..combos_files_total, in the layout combos_files_read expects.
        /// </summary>
        private void combos_files_print(string filename, int total)
        {
            var OutFile = new StreamWriter(appPathAll + "\\numbers\\" + filename);
            OutFile.WriteLine(total.ToString());
            for (var i = 1; i <= combos_files_total; ++i)
            {
                OutFile.WriteLine(combos_files[i]);
            }
            OutFile.Close();
        }

        /// <summary>
        /// Reads the grand total from the first line, then file names until the end of the file or
        /// a blank line. combos_files_total ends as the number of names read.
        /// </summary>
        private void combos_files_read(string filename)
        {
            string line;
            var InFile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            line = InFile.ReadLine();
            all_combos_total = Convert.ToInt32(line);

            combos_files_total = 1;

            while ((line = InFile.ReadLine()) != null && line != "")
            {
                combos_files[combos_files_total] = line;
                combos_files_total++;
            }
            combos_files_total--;

            InFile.Close();
        }
        /// <summary>
        /// Appends the 7-number rows of one chunk file into all_combos_nums starting at row start,
        /// skipping lines whose first token is not an integer. Returns how many rows were added;
        /// the caller works out the new last row.
        /// </summary>
        private int combos_all_readnums(int start, string filename)
        {
            string line;
            var x = new string[80];
            char[] split = { ' ' };
            var InFile = new StreamReader(appPathAll +"\\numbers\\" + filename);
            var count = 0;
            while ((line = InFile.ReadLine()) != null && line != "")
            {
                x = line.Split(split);
                {
                    var i = -1;
                    for (var j = 0; j < x.Length; j++)
                    {
                        if (x[j] != "")
                        {
                            i++;
                            x[i] = x[j];
                        }
                    }
                    try
                    {
                        Convert.ToInt32(x[0]);
                    }
                    catch {
                        continue;
                    }
                    count++;
                    var counter = 1;
                    for (i = 1; i <= 7; i++)
                    {
                        // Tokens 1..7 follow the row index printed by combos_output_all_nums.
                        all_combos_nums[start, i] = Convert.ToInt32(x[counter]);
                        counter++;
                    }
                    start++;
                }

            }
            InFile.Close();
            return count;
        }

        /// <summary>
        /// Concatenates the ten batch files for j = 200,000, 400,000 … 2,000,000 into one file,
        /// each preceded by a line naming its batch size. A missing batch file makes StreamReader
        /// throw partway through.
        /// </summary>
        public void combos_combine_files()
        {
            string line;
            var combineFile = appPathAll + "\\MM_combos_output_all_nums_modular_all2.txt";
            var OutFile = new StreamWriter(combineFile);

            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line += "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";

            OutFile.WriteLine(line);
            OutFile.Close();
            var filename = "\\MM_combos_ouput all_nums_modular2_";
            for (var j = 200000; j <= 2000000; j = j + 200000)
            {
                // The combined file is reopened in append mode for each batch, after the header
                // was written by the first open.
                OutFile = new StreamWriter(combineFile, true);
                var InFile = new StreamReader(appPathAll + filename + j.ToString() + ".txt");
                line = "\r\n\r\nThe following sets of numbers were generated in batches of " + j.ToString() + "\r\n\r\n\r\n";
                OutFile.WriteLine(line);
                while ((line = InFile.ReadLine()) != null)
                {
                    OutFile.WriteLine(line);
                }
                InFile.Close();
                OutFile.Close();
            }
        }
        /// <summary>
        /// Writes the current chunk rows 1..combos_total, numbered from all_nums_count, to path,
        /// then advances all_nums_count so the next chunk continues the numbering.
        /// </summary>
        public void combos_output_all_nums(string path)
        {
            int j, k;
            string line;
            var OutFile = new StreamWriter(path);

            // j is the global row number printed and k the row inside the buffer; both advance
            // together.
            for (j = all_nums_count, k = 1; j <= (all_nums_count + combos_total - 1); j++, k++)
            {
                line = j.ToString();
                // Seven padding checks give the row number a width of eight characters, so 5
                // becomes "5" plus seven spaces before the three-space gap.
                if (j < 10)
                {
                    line += " ";
                }
                if (j < 100)
                {
                    line += " ";
                }
                if (j < 1000)
                {
                    line += " ";
                }
                if (j < 10000)
                {
                    line += " ";
                }
                if (j < 100000)
                {
                    line += " ";
                }
                if (j < RNG_LIMIT)
                {
                    line += " ";
                }
                if (j < 10000000)
                {
                    line += " ";
                }
                line += "   ";
                for (int i = 1; i <= 7; i++)
                {
                    if (all_combos[k, i] < 10)
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos[k, i].ToString();
                }
                OutFile.WriteLine(line);
            }
            all_nums_count = all_nums_count + combos_total;
            OutFile.Close();
        }

        /// <summary>
        /// Writes the trimmed full-enumeration rows 1..all_combos_total from all_combos_nums, with
        /// columns 8 and 9 printed as match size and count, and ends with a time stamp line.
        /// </summary>
        public void combos_output_all_nums2(string path)
        {
            int i;
            string line;
            long j, k;
            var OutFile = new StreamWriter(path);
            line = "These combinations were generated from the the total possible for the 7 pick numbers for the game specified.\r\n\r\n";
            line += "Rank          Numbers 1-7\r\n\r\n";
            OutFile.WriteLine(line);
            for (j = 1; j <= all_combos_total; j++)
            {
                k = j;
                line = k.ToString();
                if (k < 10)
                {
                    line += " ";
                }
                if (k < 100)
                {
                    line += " ";
                }
                if (k < 1000)
                {
                    line += " ";
                }
                if (k < 10000)
                {
                    line += " ";
                }
                if (k < 100000)
                {
                    line += " ";
                }
                if (k < 1000000)
                {
                    line += " ";
                }
                if (k < 10000000)
                {
                    line += " ";
                }
                line += "   ";
                for (i = 1; i <= 7; i++)
                {
                    if (all_combos_nums[k, i] < 10)
                    {
                        line += " ";
                    }
                    line += "  ";
                    line += all_combos_nums[k, i].ToString();
                }
                line += "    Matches " + all_combos_nums[k, 8] + " numbers " + all_combos_nums[k, 9] + " numbers of times";
                OutFile.WriteLine(line);
            }
            var now = DateTime.Now;
            // The slashes and colon are escaped so they print literally instead of being replaced
            // by the culture's date and time separators.
            string timeStamp = now.ToString("MM\\/dd\\/yyyy h\\:mm tt");
            OutFile.WriteLine("\r\n" + timeStamp + "\r\n");
            OutFile.Close();
        }
        /// <summary>
        /// Builds combinations around the average rank positions of recent draws, lets the user
        /// pick a trim limit, trims on a task, matches the survivors against the history on a
        /// second task, and writes combos_averages.txt through combos_output. The do_combos_2 flag
        /// set first picks that file and header.
        /// </summary>
        public void combos_2()
        {
            do_combos_2 = true;
            var m1 = "The program will now find the best combinations to pick from the numbers\r\n" +
                "rank averages (for numbers 1-45) with each set of numbers matching no\r\n" +
           "more than 4 numbers between sets of numbers. Fianlly, the results are\r\n" +
           "matched and sorted against the history of drawn numbers.\r\n\r\n" +
           "The speed of this operation depends on the speed of your computer.";
            MessageBox.Show(m1);
            combos_find2();
            // The trim limit is 0..5, or -1 if the dialog was cancelled.
            combos_condition_output = combos_trim_input(5);
            form1.Refresh();
            Application.EnableVisualStyles();
            var D12 = new Dialog12_progress_trim_info();
            D12.Show();
            Application.DoEvents();
            // The UI thread polls the trim task, refreshing the bar every TASK_SLEEP milliseconds
            // until it finishes.
            var trimTask = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trimTask.IsCompleted)
            {
                D12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            // Only a cancelled trim asks whether to go on matching the untrimmed set; otherwise
            // matching always runs.
            if (combos_condition_output == -1)
            {
                m1 = "Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" +
                    "Press NO to stop all operations.";
                if (MessageBox.Show(m1,
                                        "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                m1 = "The resulting combinations will now be checked for matches against the\r\n" +
                        "numbers history for the total draws.";
                MessageBox.Show(m1);
                // The same progress dialog is reused for the matching task.
                D12.Activate();
                var check_Task = Task.Factory.StartNew(() => combos_matches());

                while (!check_Task.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();
                MessageBox.Show("Finished");
                combos_output();
                m1 = "Would you like to check the following results\r\nfor matches against a winning set of numbers?";
                if (MessageBox.Show(m1,
                                           "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                D12.Close();
            }
        }

        /// <summary>
        /// Takes the seven average rank positions from analysisnumsrankavg and ranks all numbers by
        /// total over combos_drawstosort draws. It then takes every choice of one rank within ±2 of
        /// each average position, up to 5^7 = 78,125 tuples, keeps those with seven different ranks
        /// and stores the numbers at those ranks in best_combos.
        /// </summary>
        public void combos_find2()
        {
            var sorted_array = new int[8];
            // Fills combosrankavg (when its loop reaches the 12th window) and sets
            // combos_drawstosort.
            analysisnumsrankavg();
            sort(combos_drawstosort);
            for (var k = 1; k <= 7; k++)
            {
                sorted_array[k] = combosrankavg[k];
            }
            combos_total = 0;
            int i, j, l, m, n, offset;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            // Each position spans ranks avg-2..avg+2. Averages closer than 5 apart give windows
            // that overlap, which the distinct-rank test below handles.
            offset = 2;
            for (i = sorted_array[1] - offset; i <= sorted_array[1] + offset; i++)
            {
                for (j = sorted_array[2] - offset; j <= sorted_array[2] + offset; j++)
                {
                    for (l = sorted_array[3] - offset; l <= sorted_array[3] + offset; l++)
                    {
                        for (m = sorted_array[4] - offset; m <= sorted_array[4] + offset; m++)
                        {
                            for (n = sorted_array[5] - offset; n <= sorted_array[5] + offset; n++)
                            {
                                for (var h = sorted_array[6] - offset; h <= sorted_array[6] + offset; h++)
                                {
                                    for (var k = sorted_array[7] - offset; k <= sorted_array[7] + offset; k++)
                                    {
                                        // Skips tuples that reuse a rank, since one rank maps to
                                        // one number and would repeat it in a set.
                                        if (new[] { i, j, l, m, n, h, k }.Distinct().Count() < 7)
                                        {
                                            continue;
                                        }
                                        combos_total++;
                                        best_combos[combos_total, 1] = sortnums[i, 1];
                                        best_combos[combos_total, 2] = sortnums[j, 1];
                                        best_combos[combos_total, 3] = sortnums[l, 1];
                                        best_combos[combos_total, 4] = sortnums[m, 1];
                                        best_combos[combos_total, 5] = sortnums[n, 1];
                                        best_combos[combos_total, 6] = sortnums[h, 1];
                                        best_combos[combos_total, 7] = sortnums[k, 1];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            string m1;
            m1 = combos_total.ToString() + " total combinations were found.\r\n\r\n";
            m1 += "Please wait while the program trims those numbers to where no more\r\n";
            m1 += "than your entered number match between sets of numbers.";
            MessageBox.Show(m1);
        }

        /// <summary>
        /// Same flow as combos_2, but the combinations come from predicted rank positions
        /// (combos_find3) and the output goes to combos_predict.txt.
        /// </summary>
        public void combos_3()
        {
            do_combos_3 = true;
            var m1 = "This method attempts to predict the next ranks of the sorted numbers 1-45.\r\n\r\n" +
            "Then the best combinations are picked from the sorted numbers of the predicted ranks.\r\n\r\n" +
            "The results are trimmed according to your input, then matched and sorted\r\n" +
            "against the total history of drawn numbers.\r\n\r\n" +
            "The speed of this operation depends on the speed of your computer.";
            MessageBox.Show(m1);
            combos_find3();
            combos_condition_output = combos_trim_input(5);
            form1.Refresh();
            Application.EnableVisualStyles();
            var D12 = new Dialog12_progress_trim_info();
            D12.Show();
            Application.DoEvents();
            var trimTask = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trimTask.IsCompleted)
            {
                D12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1) 
            {
                m1 = "Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" +
                    "Press NO to stop all operations.";
                if (MessageBox.Show(m1,
                                "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                m1 = "The resulting combinations will now be checked for matches against the\r\n" +
                        "numbers history for the total draws.";
                MessageBox.Show(m1);
                D12.Activate();
                var check_Task = Task.Factory.StartNew(() => combos_matches());

                while (!check_Task.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();
                MessageBox.Show("Finished");
                combos_output();
                m1 = "Would you like to check the following results\r\nfor matches against a winning set of numbers?";
                if (MessageBox.Show(m1,
                                           "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                D12.Close();
            }


        }

        /// <summary>
        /// Derives seven target ranks from the rank history, forces them to be ascending and at
        /// least 3 apart within 3..43, then enumerates the ±2 window around each as combos_find2
        /// does. sort(draws) ranks numbers over all draws for the final lookup.
        /// </summary>
        public void combos_find3()
        {
            var sorted_array = new int[8];
            int i, j, l, m, n, o, p;
            var numsranktot2 = new int[8];
            var numask = new int[8];
            var q = false;

            // Fills numsrank for draws 2..draws without writing the rank report.
            analysisnumsrank(q);

            for (i = 1; i <= 7; i++)
            {
                numsranktot[i] = 0;
                numask[i] = 0;
            }
            // Sums ranks over the newest 90 draws into numsranktot and over the newest 89 into
            // numask. The difference is the ranks of draw draws-89 alone, e.g. draw 11 when 100
            // draws are loaded. Fewer than 90 draws drives the index to zero or below.
            for (i = draws; i > draws - RANKROWSTOAVG; i--)
            {
                for (j = 1; j <= 7; j++)
                {
                    numsranktot[j] += numsrank[i, j];
                    if (i > draws - RANKROWSTOAVG + 1)
                    {
                        numask[j] += numsrank[i, j];
                    }
                    
                }
            }
            for (var k = 1; k <= 7; k++)
            {
                numsranktot2[k] = numsranktot[k] - numask[k];
                // A floor of 3 keeps rank-2 at 1 or more.
                if (numsranktot2[k] < 3)
                {
                    numsranktot2[k] = 3;
                }
            }

            // Exchange sort so the seven targets are ascending before spacing is applied.
            for (var k = 1; k <= 7; k++)
            {
                i = k + 1;
                for (; i <= 7; i++)
                {
                    if (numsranktot2[k] > numsranktot2[i])
                    {
                        l = numsranktot2[k];
                        numsranktot2[k] = numsranktot2[i];
                        numsranktot2[i] = l;
                    }
                }
            }

            // Forces each next target at least 3 above the previous one and caps any above 43. For
            // 3 4 4 10 30 44 45 this gives 3 6 9 12 30 43 43.
            for (var k = 1; k <= 7; k++)
            {
                if (k <= 6)
                {
                    if ((numsranktot2[k + 1] - numsranktot2[k]) < 3)
                    {
                        numsranktot2[k + 1] = numsranktot2[k] + 3;
                    }
                }
                if (numsranktot2[k] > 43)
                {
                    numsranktot2[k] = 43;
                }
            }
            var numsranktot3 = 1;

            // Caps position k, counting from the top, at 45-(3n-1): 43, 40, 37 … 25. The example
            // above becomes 3 6 9 12 30 40 43.
            for (var k = 7; k >= 1; k--)
            {
                if (numsranktot2[k] >
                (NUMLIMIT - ((numsranktot3 * 3) - 1)))
                {
                    numsranktot2[k] = NUMLIMIT - ((numsranktot3 * 3) - 1);
                }
                numsranktot3++;
            }
            sort(draws);
            for (var k = 1; k <= 7; k++)
            {
                sorted_array[k] = numsranktot2[k];
            }
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            // With targets at least 3 apart, neighbouring ±2 windows can share up to two ranks,
            // which is why the distinct-rank check is needed.
            const int offset3 = 2;
            for (i = sorted_array[1] - offset3; i <= sorted_array[1] + offset3; i++)
            {
                for (j = sorted_array[2] - offset3; j <= sorted_array[2] + offset3; j++)
                {
                    for (l = sorted_array[3] - offset3; l <= sorted_array[3] + offset3; l++)
                    {
                        for (m = sorted_array[4] - offset3; m <= sorted_array[4] + offset3; m++)
                        {
                            for (n = sorted_array[5] - offset3; n <= sorted_array[5] + offset3; n++)
                            {
                                for (o = sorted_array[6] - offset3; o <= sorted_array[6] + offset3; o++)
                                {
                                    for (p = sorted_array[7] - offset3; p <= sorted_array[7] + offset3; p++)
                                    {
                                        if (new[] { i, j, l, m, n, o, p }.Distinct().Count() < 7)
                                        {
                                            continue;
                                        }
                                        combos_total++;
                                        best_combos[combos_total, 1] = sortnums[i, 1];
                                        best_combos[combos_total, 2] = sortnums[j, 1];
                                        best_combos[combos_total, 3] = sortnums[l, 1];
                                        best_combos[combos_total, 4] = sortnums[m, 1];
                                        best_combos[combos_total, 5] = sortnums[n, 1];
                                        best_combos[combos_total, 6] = sortnums[o, 1];
                                        best_combos[combos_total, 7] = sortnums[p, 1];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            string m2;
            m2 = combos_total.ToString() + " total combinations were found.\r\n\r\n";
            m2 += "Please wait while the program trims those numbers to where no more\r\n";
            m2 += "than your entered number match between sets of numbers.";
            MessageBox.Show(m2);

        }

        /// <summary>
        /// Same flow as combos_2, but the combinations are 100,000 random sets (combos_find4) and
        /// the output goes to combos_random.txt.
        /// </summary>
        public void combos_4()
        {
            do_combos_4 = true;
            var m1 = "This method generates 100,000 random sets of numbers for the\r\n" +
           "7 pick numbers 1-45.\r\n\r\n" +
           "The results are trimmed according to your input, then matched\r\n" +
           "and sorted against the total history of drawn numbers.\r\n\r\n" +
           "This method may be better than just doing quick picks\r\n" +
           "because it sorts by matches to give you the lowest\r\n" +
           "matches.\r\n\r\n" +
           "This method takes a little longer than the other\r\n" +
           "Best Combinations methods, so please wait.\r\n\r\n" +
           "The speed of this operation depends on the speed of\r\n" +
           "your computer";
            MessageBox.Show(m1);
            combos_find4();
            combos_condition_output = combos_trim_input(5);
            form1.Refresh();
            Application.EnableVisualStyles();
            var D12 = new Dialog12_progress_trim_info();
            D12.Show();
            Application.DoEvents();
            var trimTask = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trimTask.IsCompleted)
            {
                D12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                m1 = "Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" +
                    "Press NO to stop all operations.";
                if (MessageBox.Show(m1,
                                        "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                m1 = "The resulting combinations will now be checked for matches against the\r\n" +
                        "numbers history for the total draws.";
                MessageBox.Show(m1);
                D12.Activate();
                var check_Task = Task.Factory.StartNew(() => combos_matches());

                while (!check_Task.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();
                MessageBox.Show("Finished");
                combos_output();
                m1 = "Would you like to check the following results\r\nfor matches against a winning set of numbers?";
                if (MessageBox.Show(m1,
                                           "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                D12.Close();
            }
        }

        /// <summary>
        /// Fills best_combos rows 1..100,000 with seven random numbers from 1..NUMLIMIT each, with
        /// no repeats inside a row.
        /// </summary>
        public void combos_find4()
        {
            int i, j, k;
            combos_total = 0;

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            var rng = new Random();
            for (i = 1; i <= 100000; i++)
            {
                combos_total++;
                for (j = 1; j <= 7; j++)
                {
                    // Random.Next's upper bound is exclusive, so NUMLIMIT+1 allows 45.
                    best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);
                    k = j - 1;
                    while (k >= 1)
                    {
                        // On a clash the number is redrawn and k resets to j-1, so the new value
                        // is checked against every earlier column again. For example 12, 30 then
                        // 12 redraws the third value until it differs from both.
                        while (best_combos[combos_total, j] == best_combos[combos_total, k])
                        {
                            best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                        k--;
                    }
                }
            }
            string m2;
            m2 = combos_total.ToString() + " total combinations were found.\r\n\r\n";
            m2 += "Please wait while the program trims those numbers to where no more\r\n";
            m2 += "than your entered number match between sets of numbers.";
            MessageBox.Show(m2);
        }

        /// <summary>
        /// Same flow as combos_2, but the combinations come from fixed evenly spaced ranks
        /// (combos_find5) and the output goes to combos_offset.txt.
        /// </summary>
        public void combos_5()
        {

            do_combos_5 = true;
            var m1 = "The program will now find the best combinations to pick from the numbers rank\r\n" +
           "averages minus an offset for each rank (for numbers 1-45).\r\n\r\n" +
           "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n" +
           "The results are trimmed according to your input, then matched and sorted\r\n" +
           "against the total history of drawn numbers.\r\n\r\n" +
           "The speed of this operation depends on the speed of your computer.";
            MessageBox.Show(m1);
            combos_find5();
            combos_condition_output = combos_trim_input(5);
            form1.Refresh();
            Application.EnableVisualStyles();
            var D12 = new Dialog12_progress_trim_info();
            D12.Show();
            Application.DoEvents();
            var trimTask = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trimTask.IsCompleted)
            {
                D12.progressBar1.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                m1 = "Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" +
                    "Press NO to stop all operations.";
                if (MessageBox.Show(m1,
                                        "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                m1 = "The resulting combinations will now be checked for matches against the\r\n" +
                        "numbers history for the total draws.";
                MessageBox.Show(m1);
                D12.Activate();
                var check_Task = Task.Factory.StartNew(() => combos_matches());

                while (!check_Task.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();
                MessageBox.Show("Finished");
                combos_output();
                m1 = "Would you like to check the following results\r\nfor matches against a winning set of numbers?";
                if (MessageBox.Show(m1,
                                           "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                D12.Close();
            }


        }

        /// <summary>
        /// Enumerates ±2 around the fixed ranks 3, 9, 15 … 39 over the ranking from sort(draws).
        /// These windows are 1..5, 7..11 … 37..41 and never overlap, so every one of the 5^7 =
        /// 78,125 tuples is kept.
        /// </summary>
        public void combos_find5()
        {
            var sorted_array = new int[8];
            int i, j, k, l, m, n, offset;
            string m1;
            sort(draws);
            sorted_array[1] = 3;
            sorted_array[2] = 9;
            sorted_array[3] = 15;
            sorted_array[4] = 21;
            sorted_array[5] = 27;
            sorted_array[6] = 33;
            sorted_array[7] = 39;
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            offset = 2;
            for (i = sorted_array[1] - offset; i <= sorted_array[1] + offset; i++)
            {
                for (j = sorted_array[2] - offset; j <= sorted_array[2] + offset; j++)
                {
                    for (k = sorted_array[3] - offset; k <= sorted_array[3] + offset; k++)
                    {
                        for (l = sorted_array[4] - offset; l <= sorted_array[4] + offset; l++)
                        {
                            for (m = sorted_array[5] - offset; m <= sorted_array[5] + offset; m++)
                            {
                                for (n = sorted_array[6] - offset; n <= sorted_array[6] + offset; n++)
                                {
                                    for (var o = sorted_array[7] - offset; o <= sorted_array[7] + offset; o++)
                                    {
                                        if (new[] { i, j, k, l, m, n, o }.Distinct().Count() < 7)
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
                                        best_combos[combos_total, 7] = sortnums[o, 1];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            m1 = combos_total.ToString() + " total combinations were found.\r\n\r\n";
            m1 += "Please wait while the program trims those numbers to where no more\r\n";
            m1 += "than your entered number match between sets of numbers.";
            MessageBox.Show(m1);
        }

        /// <summary>
        /// Generates the requested number of random 7-number sets, optionally trims them by the
        /// match limit, and has dll_imports.rand_check_7 fill per-draw statistics against every
        /// loaded draw. random_analyze_output2 writes the result, with the progress dialog
        /// refreshed while each task runs.
        /// </summary>
        public void random_analyze2()
        {
            var m1 = "This method generates up to 100,000 random sets of numbers for the 7 pick numbers 1-45.\r\n\r\n" +
            "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" +
            " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n";
            MessageBox.Show(m1);
            // Sets combos_sortsize_input (1,000..100,000), combos_matches_input (1..3 or -1 for
            // blank) and combos_OK.
            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();
                Application.EnableVisualStyles();
                var D12 = new Dialog12_progress_trim_info();
                D12.Show();
                Task trimTask, rand_check_Task;
                // A blank match input skips trimming; the user can then stop or go on with the
                // untrimmed sets.
                if (combos_matches_input != -1)
                {
                    m1 = "Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                    "Number 3 inputs with 100,000 numbers can take a little while.";
                    MessageBox.Show(m1);
                    trimTask = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));

                    while (!trimTask.IsCompleted)
                    {
                        D12.progressBar1.Refresh();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(TASK_SLEEP);
                    }

                }
                else
                {
                    m1 = "The Match input was left blank. Press YES if you want to re-run this " +
                     "option again and fill in the blank.\r\n\r\n" +
                      "Press NO to continue if you meant to not fill in the Match input." +
                     "This will give results of the total untrimmed (no match input) random sets of numbers.";
                    if (MessageBox.Show(m1,
                                             "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        D12.Close();
                        return;
                    }
                }
                // Per-draw result arrays indexed from 1. random_analyze_output2 reads max_nums
                // columns 1..2 and pcts columns 1..9.
                var max_nums = new int[draws + 1, 3];
                var pcts = new float[draws + 1, 10];
                rand_check_Task = Task.Factory.StartNew(() => dll_imports.rand_check_7(best_combos, combos_total, nums, draws, max_nums, pcts));
                while (!rand_check_Task.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }

                // The arrays are passed by ref only to be read; the output runs on a task while
                // the dialog keeps refreshing.
                var random_output_task = Task.Factory.StartNew(() => random_analyze_output2(ref max_nums, ref pcts));
                while (!random_output_task.IsCompleted)
                {
                    D12.progressBar1.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(TASK_SLEEP);
                }
                D12.Close();

            }
        }


        /// <summary>
        /// Older five-number variant: generates the sets and optionally trims them, then starts one
        /// task per draw to compare that draw's first five numbers with every set. After all tasks
        /// finish, random_analyze_output writes the summaries.
        /// </summary>
        public void random_analyze()
        {
            int i;
            var m1 = "This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-75.\r\n\r\n" +
            "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" +
            " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n";
            MessageBox.Show(m1);
            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();
                if (combos_matches_input != -1)
                {
                    m1 = "Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                    "Number 3 inputs with 100,000 numbers can take a little while.";
                    MessageBox.Show(m1);
                    // Trimming runs on a task, but Wait blocks the UI thread until it ends.
                    Task.Factory.StartNew(() => combos_trim4(combos_matches_input)).Wait();
                }
                else
                {
                    m1 = "At least 1 of the options of Match input or Limit input was left blank. " +
                     "If you fill in one you must fill in the other.\r\n\r\n" +
                      "Press YES if you want to re-run this option again and fill in both blanks.\r\n\r\n" +
                      "Press NO to continue if you didn't fill in both the Match and Limit inputs.";
                    if (MessageBox.Show(m1,
                                             "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return;
                    }
                }
                // incr runs 1..draws alongside x, so task x works on draw x+1 and stores into
                // result[x+1].
                var incr = 0;
                var result = new Combos_check_analyze_results[draws + 1];
                var tasks = new Task[draws];
                for (var x = 0; x < tasks.Length; x++)
                {
                    ++incr;
                    // Only columns 1..5 of each draw are copied, matching the five columns
                    // random_analyze_check compares.
                    var test_nums = new int[6];
                    for (i = 1; i <= 5; i++)
                    {
                        test_nums[i] = nums[incr, i];
                    }
                    result[incr] = new Combos_check_analyze_results();
                    var res = result[incr];
                    // Each iteration declares its own test_nums and res, so every task keeps its
                    // own draw and result object.
                    tasks[x] = Task.Factory.StartNew((obj) => random_analyze_task(test_nums, ref res), x);
                }
                // Waits for every draw's task before any output is written.
                Task.WaitAll(tasks);
                random_analyze_output(ref result);
            }

        }

        /// <summary>
        /// Task entry point that forwards to random_analyze_check with the task's own draw and
        /// result.
        /// </summary>
        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {
            random_analyze_check(test_nums, ref test_results);
        }

        /// <summary>
        /// Shows Dialog10_lfl_random_analyze until it gives a set count of 1,000..100,000 and a
        /// match limit of 1..3 or blank. A blank limit is stored as -1, and cancelling clears
        /// combos_OK.
        /// </summary>
        public void random_analyze_input()
        {
            string m1;
            bool find2;
            var f5 = new Dialog10_lfl_random_analyze();
            find2 = true;
            combos_OK = true;
            while (find2)
            {
                if (f5.ShowDialog() == DialogResult.OK)
                {
                    m1 = f5.RandomNumbers.Text;
                    if (m1 == "")
                    {
                        m1 = "You must enter a number of random sets of numbers to generate. Please try again.";
                        MessageBox.Show(m1);
                        continue;
                    }
                    try
                    {
                        int.Parse(m1);
                    }
                    catch
                    {
                        m1 = "Please enter a valid number between 1000 and 100,000";
                        MessageBox.Show(m1);
                        continue;
                    }
                    combos_sortsize_input = Convert.ToInt32(m1);
                    if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                    {
                        m1 = "Please enter a number between 1000 and 100,000";
                        MessageBox.Show(m1);
                        continue;
                    }
                    m1 = f5.Match.Text;
                    if (m1 == "")
                    {
                        combos_matches_input = -1;
                    }
                    else
                    {
                        try
                        {
                           int.Parse(m1);
                        }
                        catch
                        {
                            m1 = "Please enter a valid number between 1 and 3";
                            MessageBox.Show(m1);
                            continue;
                        }
                        combos_matches_input = Convert.ToInt32(m1);
                        if (combos_matches_input < 1 || combos_matches_input > 3)
                        {
                            m1 = "Please enter a number between 1 and 3";
                            MessageBox.Show(m1);
                            continue;

                        }

                    }
                    find2 = false;
                    f5.Close();
                }
                else
                {
                    combos_OK = false;
                    break;
                }
            }
            f5.Close();
        }


        /// <summary>
        /// Fills best_combos rows 1..rng_max with seven distinct random numbers from 1..NUMLIMIT,
        /// the same way combos_find4 does, and sets combos_total to rng_max.
        /// </summary>
        public void random_analyze_generator(int rng_max)
        {

            int i, j;

            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            var rng = new Random();
            //generate random numbers
            for (i = 1; i <= rng_max; i++)
            {
                combos_total++;
                for (j = 1; j <= 7; j++)
                {
                    best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);
                    var k = j - 1;
                    while (k >= 1)
                    {
                        while (best_combos[combos_total, j] == best_combos[combos_total, k])
                        {
                            best_combos[combos_total, j] = rng.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                        k--;
                    }
                }
            }
        }

        /// <summary>
        /// Counts, for every set in best_combos, how many of its first five numbers equal one of
        /// check_nums[1..5]. It then tallies those counts 0..5 in found and writes into result a
        /// line naming the highest count seen and how often, the average count and the percentage
        /// for each count.
        /// </summary>
        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i, j, k;
            var found = new int[6];
            bool one, two, three, four, five, six;
            one = false;
            two = false;
            three = false;
            four = false;
            five = false;
            six = false;
            for (i = 0; i <= 5; i++)
            {
                found[i] = 0;
            }
            for (i = 1; i <= combos_total; i++)
            {
                var h1 = 0;
                for (j = 1; j <= 5; j++)
                {
                    for (k = 1; k <= 5; k++)
                    {
                        // A set with no repeated numbers adds at most one hit per checked number,
                        // so h1 stays within 0..5.
                        if (best_combos[i, j] == check_nums[k])
                        {
                            h1++;
                        }
                    }
                }
                if (h1 == 0)
                {
                    one = true;
                    found[0]++;
                }
                else if (h1 == 1)
                {
                    two = true;
                    found[1]++;
                }
                else if (h1 == 2)
                {
                    three = true;
                    found[2]++;
                }
                else if (h1 == 3)
                {
                    four = true;
                    found[3]++;
                }
                else if (h1 == 4)
                {
                    five = true;
                    found[4]++;
                }
                else if (h1 == 5)
                {
                    six = true;
                    found[5]++;
                }
            }
            // Leaves only the flag for the highest count that occurred, e.g. found = 700, 250, 45,
            // 5, 0, 0 keeps only four, which stands for a count of 3.
            if (found[5] > 0)
            {
                three = false;
                four = false;
                five = false;
                two = false;
                one = false;
            }
            else if (found[4] > 0)
            {
                three = false;
                four = false;
                six = false;
                two = false;
                one = false;
            }
            else if (found[3] > 0)
            {
                three = false;
                five = false;
                six = false;
                two = false;
                one = false;
            }
            else if (found[2] > 0)
            {
                four = false;
                five = false;
                six = false;
                two = false;
                one = false;
            }
            else if (found[1] > 0)
            {
                four = false;
                five = false;
                six = false;
                three = false;
                one = false;
            }
            else if (found[0] > 0)
            {
                two = false;
                four = false;
                five = false;
                six = false;
                three = false;
            }
            if (one)
            {
                // The found count is padded to three characters, e.g. 5 becomes two spaces then
                // "5".
                result.line1 = " Numbers " + 0.ToString() + " found ";
                if (found[0] < 10)
                {
                    result.line1 += " ";
                }
                if (found[0] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += found[0].ToString() + " number of times    average match = ";

            }
            else if (two)
            {
                result.line1 = " Numbers " + 1.ToString() + " found ";
                if (found[1] < 10)
                {
                    result.line1 += " ";
                }
                if (found[1] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += found[1].ToString() + " number of times    average match = ";
            }
            else if (three)
            {
                result.line1 = " Numbers " + 2.ToString() + " found ";
                if (found[2] < 10)
                {
                    result.line1 += " ";
                }
                if (found[2] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += found[2].ToString() + " number of times    average match = ";
            }
            else if (four)
            {
                result.line1 = " Numbers " + 3.ToString() + " found ";
                if (found[3] < 10)
                {
                    result.line1 += " ";
                }
                if (found[3] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += found[3].ToString() + " number of times    average match = ";
            }
            else if (five)
            {
                result.line1 = " Numbers " + 4.ToString() + " found ";
                if (found[4] < 10)
                {
                    result.line1 += " ";
                }
                if (found[4] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += found[4].ToString() + " number of times    average match = ";
            }
            else if (six)
            {
                result.line1 = " Numbers " + 5.ToString() + " found ";
                if (found[5] < 10)
                {
                    result.line1 += " ";
                }
                if (found[5] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 += found[5].ToString() + " number of times    average match = ";
            }
            // Weighted mean of the hit counts. For the example above, (250 + 45·2 + 5·3) / 1000 =
            // 0.355; with no sets, 0/0 in float gives NaN.
            var total_values = found[1] + found[2] * 2 + found[3] * 3 + found[4] * 4 + found[5] * 5;
            var total_numbers = found[0] + found[1] + found[2] + found[3] + found[4] + found[5];
            result.avg = (float) total_values / total_numbers;
            result.line1 += result.avg.ToString("F");
            result.line1 += "  Matches:  ";
            for (i = 0; i <= 5; i++)
            {
                // Percentage of sets with each hit count, e.g. 700 of 1,000 sets with 0 hits gives
                // 70.00.
                result.percent[i] = ((float)found[i] / combos_total) * 100;
                result.line1 += i.ToString() + " = " + result.percent[i].ToString("F") + "%  ";
            }
        }

        /// <summary>
        /// Writes randomanalyze.txt with one line per draw: the highest match size and its count
        /// from max_nums, the average from pcts[j,1] and the percentages from pcts[j,2..9] for 0..7
        /// matches. It ends with the averages over all draws.
        /// </summary>
        public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
        {
            string line;
            int i;
            string filename;
            float avg_all;
            var totals = new float[10];
            filename = outputFolderGame + "randomanalyze.txt";
            var OutFile = new StreamWriter(filename);
            line = "This is the result of the random analysis.\r\n\r\n";
            line += "When you run this operation with different options. \r\n";
            line += "for the Match and and Sort size inputs, you can compare the results.\r\n\r\n";
            line += "As you can see, most of the matches are for 1 matches (around 42%), and zero around 30%.\r\n\r\n";
            line += "This means on average in the games, when numbers are drawn, they will match \r\n";
            line += "previously drawn numbers (1-7 matches) no more than 70% of the time.\r\n\r\n\r\n";
            line += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            OutFile.WriteLine(line);
            avg_all = 0;
            for (var k = 0; k <= 9; k++)
            {
                totals[k] = 0;
            }
            for (var j = 1; j <= draws; j++)
            {
                line = j.ToString();
                if (j < 10)
                {
                    line += " ";
                }
                if (j < 100)
                {
                    line += " ";
                }
                if (j < 1000)
                {
                    line += " ";
                }
                if (j < 10000)
                {
                    line += " ";
                }
                line = line + "    Numbers  " + max_nums[j, 1].ToString() + " found ";
                if (max_nums[j, 2] < 10)
                {
                    line += " ";
                }
                if (max_nums[j, 2] < 100)
                {
                    line += " ";
                }
                line = line + max_nums[j, 2].ToString() + " numbers of times  ";
                line = line + "average match = " + pcts[j, 1].ToString("F");
                avg_all += pcts[j, 1];
                line += "  Matches:  ";


                for (i = 2; i <= 9; i++)
                {
                    // Column i of pcts is printed as the percentage for i-2 matches, padded to
                    // five characters with two decimals.
                    line = line + (i - 2).ToString() + " = " + String.Format("{0,5:##.00}", pcts[j, i]) + "%   ";
                }
                for (i = 2; i <= 9; i++)
                {
                    totals[i] += pcts[j, i];
                }
                OutFile.WriteLine(line);
            }
            // Averages are plain means over the draws, dividing the running sums by draws.
            avg_all = avg_all / draws;
            line = "\r\nMatch number average = " + avg_all.ToString("F") + "  Matches averages =  ";
            for (i = 2; i <= 9; i++)
            {
                totals[i] = totals[i] / draws;
                line = line + (i - 2).ToString() + " = " + totals[i].ToString("F") + "%  ";
            }
            OutFile.WriteLine(line);
            OutFile.Close();
            Process.Start("Notepad.exe", filename);

        }

        /// <summary>
        /// Writes the five-number analysis from random_analyze: each draw's prepared line1, then
        /// the mean average and the mean percentage for 0..5 matches across draws.
        /// </summary>
        public void random_analyze_output(ref Combos_check_analyze_results[] result)
        {
            string line;
            int i;
            string filename;
            float avg_all;
            var totals = new float[6];
            filename = appPath;
            filename += "\\megamillionsrandomanalyze.txt";
            var OutFile = new StreamWriter(filename);
            line = "This is the result of the random analysis.\r\n\r\n";
            line += "When you run this operation with different options \r\n";
            line += "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            line += "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            line += "This means on average in the games, when numbers are drawn, they will match \r\n";
            line += "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            line += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            OutFile.WriteLine(line);

            avg_all = 0;
            for (var k = 0; k <= 5; k++)
            {
                totals[k] = 0;
            }
            for (var j = 1; j <= draws; j++)
            {
                line = j.ToString();
                if (j < 10)
                {
                    line += " ";
                }
                if (j < 100)
                {
                    line += " ";
                }
                if (j < 1000)
                {
                    line += " ";
                }
                if (j < 10000)
                {
                    line += " ";
                }
                // line1 already holds the match summary built by random_analyze_check for this
                // draw.
                line = line + "   " + result[j].line1;
                avg_all += result[j].avg;
                for (i = 0; i <= 5; i++)
                {
                    totals[i] += result[j].percent[i];
                }
                OutFile.WriteLine(line);
            }
            avg_all = avg_all / draws;
            line = "\r\nMatch number average = " + avg_all.ToString("F") + "  Matches averages =  ";
            for (i = 0; i <= 5; i++)
            {
                totals[i] = totals[i] / draws;
                line = line + i.ToString() + " = " + totals[i].ToString("F") + "%  ";
            }
            OutFile.WriteLine(line);
            OutFile.Close();
            Process.Start("Notepad.exe", filename);

        }

        /// <summary>
        /// Fills nums_rng rows 1..rng_max with seven distinct numbers each and counts how many are
        /// at most 22 or above 22, overall and separately for the first and second half of the
        /// rng_max·7 numbers. rng_avg is that total divided by NUMLIMIT; for example rng_max 2,000
        /// gives 14,000 numbers and an average of 311.
        /// </summary>
        public void random_generator(int rng_max)
        {

            rng_less_than_half = 0;
            rng_greater_than_half = 0;
            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;
            long i = 1;
            long j = 0;
            rng_count = rng_max * 7;
            rng_avg = rng_count / NUMLIMIT;
            var rng = new Random();
            while (i <= rng_max)
            {

                int k;
                for (k = 1; k <= 7; k++)
                {
                    nums_rng[i, k] = rng.Next(1, NUMLIMIT + 1);
                    var m = k - 1;
                    while (m >= 1)
                    {
                        while (nums_rng[i, k] == nums_rng[i, m])
                        {
                            nums_rng[i, k] = rng.Next(1, NUMLIMIT + 1);
                            m = k - 1;
                        }
                        m--;
                    }
                    // j counts every number generated so far, so the first rng_count/2 go to the
                    // bottom-half counters; 7,000 of them when rng_max is 2,000.
                    j++;
                    if (j <= rng_count / 2)
                    {
                        if (nums_rng[i, k] > 22)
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
                    else if (nums_rng[i, k] > 22)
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
                i++;
            }
        }


        /// <summary>
        /// Counts how often each number 1..45 occurs in nums_rng rows 1..rng_max and leaves
        /// sortnums ranked by that count, lowest first, overwriting any draw ranking held there.
        /// </summary>
        public void random_generator_sort(int rng_max)
        {
            long i = 1;
            while (i <= 45)
            {
                numstotal[i] = 0;
                i++;

            }
            i = 1;
            while (i <= rng_max)
            {
                for (var j = 1; j <= 7; j++)
                {
                    numstotal[nums_rng[i, j]]++;
                }
                i++;

            }
            i = 1;
            while (i <= 45)
            {
                sortnums[i, 1] = (int)i;
                sortnums[i, 2] = numstotal[i];
                i++;
            }
            i = 1;
            while (i <= 45)
            {
                for (var j = i + 1; j <= 45; j++)
                {
                    long k = 2;
                    if (sortnums[i, k] > sortnums[j, k])
                    {
                        var t1 = sortnums[i, 1];
                        var t2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = t1;
                        sortnums[j, 2] = t2;
                    }
                }

                i++;
            }
        }
        /// <summary>
        /// Appends a report for one run of random_generator and random_generator_sort: rank, number
        /// and total rows, the half-range counts with their percentage from an even split, and the
        /// lowest and highest totals compared with the average. The 2,000 run adds a pointer to the
        /// summary, and the RNG_LIMIT run adds the summary itself.
        /// </summary>
        public void random_generator_output(int rng_max)
        {

            long i;
            string line, t1, t2;
            float f1, f2;
            var OutFile = new StreamWriter(outputFolderGame + "randomnumbers.txt", true);


            if (rng_max == 2000)
            {
                line = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                OutFile.WriteLine(line);
            }
            line = "This is the result of generating " + rng_max.ToString() + " sets of random numbers in the range of 1 through 45, for the 7 pick numbers.\r\n\r\n";
            OutFile.WriteLine(line);
            t1 = "Rank     ";
            for (i = 1; i <= 45; i++)
            {
                if (i < 10)
                {
                    t1 += " ";
                }
                if (i < 100)
                {
                    t1 += " ";
                }
                if (i < 1000)
                {
                    t1 += " ";
                }
                if (i < 10000)
                {
                    t1 += " ";
                }
                if (i < 100000)
                {
                    t1 += " ";
                }
                t2 = i.ToString();
                t1 = t1 + "  " + t2;
            }
            OutFile.WriteLine("\r\n" + t1);
            t1 = "Numbers  ";
            for (i = 1; i <= 45; i++)
            {
                if (sortnums[i, 1] < 10)
                {
                    t1 += " ";
                }
                if (sortnums[i, 1] < 100)
                {
                    t1 += " ";
                }
                if (sortnums[i, 1] < 1000)
                {
                    t1 += " ";
                }
                if (sortnums[i, 1] < 10000)
                {
                    t1 += " ";
                }
                if (sortnums[i, 1] < 100000)
                {
                    t1 += " ";
                }
                t2 = sortnums[i, 1].ToString();
                t1 = t1 + "  " + t2;
            }
            OutFile.WriteLine("\r\n" + t1);
            t1 = "Totals   ";
            for (i = 1; i <= 45; i++)
            {
                if (sortnums[i, 2] < 10)
                {
                    t1 += " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    t1 += " ";
                }
                if (sortnums[i, 2] < 1000)
                {
                    t1 += " ";
                }
                if (sortnums[i, 2] < 10000)
                {
                    t1 += " ";
                }
                if (sortnums[i, 2] < 100000)
                {
                    t1 += " ";
                }
                t2 = sortnums[i, 2].ToString();
                t1 = t1 + "  " + t2;
            }
            OutFile.WriteLine("\r\n" + t1 + "\r\n");

            OutFile.WriteLine("\r\n\r\n");
            long half = 22;
            var half_count = rng_max * 7f / 2f;
            // Percentage short of an even split. With 2,000 sets, half_count is 7,000, and 6,800
            // numbers at or below 22 give (7000-6800)/7000·100 ≈ 2.86.
            f1 = (half_count - rng_less_than_half) / half_count * 100;
            f2 = (half_count - rng_greater_than_half) / half_count * 100;

            t1 = "Half of number range (45 / 2) = " + half.ToString() + "\r\n\r\n";
            t1 = t1 + "Less than or equal to " + half.ToString() + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
            t1 = t1 + "- percent from half of total = " + f1.ToString() + "\r\n\r\n";
            t1 = t1 + "Greater than " + half.ToString() + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
            t1 = t1 + "- percent from half of total = " + f2.ToString() + "\r\n\r\n";
            t1 = t1 + "First half of numbers less than or equal to " + half.ToString() + " = " + rng_bottom_half_LT.ToString() + "\r\n\r\n";
            t1 = t1 + "First half of numbers greater than " + half.ToString() + " = " + rng_bottom_half_GT.ToString() + "\r\n\r\n";
            t1 = t1 + "Second half of numbers less than or equal to " + half.ToString() + " = " + rng_top_half_LT.ToString() + "\r\n\r\n";
            t1 = t1 + "Second half of numbers greater than " + half.ToString() + " = " + rng_top_half_GT.ToString() + "\r\n";
            OutFile.WriteLine(t1);
            OutFile.WriteLine("\r\n");
            OutFile.WriteLine("Total = " + rng_count.ToString() + " numbers generated\r\n");
            OutFile.WriteLine("The average of the totals should be = " + rng_avg.ToString() + "\r\n");
            // sortnums is ascending, so row 1 holds the lowest total and row NUMLIMIT the highest.
            // A lowest total of 280 against an average of 311 prints about 9.97.
            f1 = (((float)rng_avg - sortnums[1, 2]) / rng_avg) * 100;
            f2 = (((float)sortnums[NUMLIMIT, 2] - rng_avg) / rng_avg) * 100;
            OutFile.WriteLine("- The actual percent difference of the lowest total from the average = " + f1.ToString() + "\r\n");
            OutFile.WriteLine("- The actual percent difference of the highest total from the average = " + f2.ToString());
            OutFile.WriteLine("\r\n\r\n");


            if (rng_max == RNG_LIMIT)
            {
                OutFile.WriteLine("Summary\r\n");
                OutFile.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
                OutFile.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n");
                OutFile.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
                OutFile.WriteLine("\r\n");
            }
            OutFile.Close();
        }

        /// <summary>
        /// Shows Dialog1 until it gives a whole number from 0 to condition and returns it.
        /// Cancelling returns -1, which callers treat as untrimmed.
        /// </summary>
        public int combos_trim_input(int condition)
        {
            string m1;
            bool success;
            var d1 = new Dialog1();
            int combo_condition_input = -1;

            success = true;
            while (success)
            {
                d1.label1.Text = "Enter your number to trim the combinations by.";
                d1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
                d1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
                d1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\n" +
                 "for the total un-trimmed results. If so, that could take a few minutes.";
                d1.label5.Text = "";
                d1.label6.Text = "Enter a number between 0 and " + condition.ToString();
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    m1 = d1.textBox1.Text;
                    if (m1 == "")
                    {
                        m1 = "You must enter a number. Please try again.";
                        MessageBox.Show(m1);
                        continue;
                    }
                    try
                    {
                        int.Parse(m1);
                    }
                    catch
                    {
                        m1 = "Please enter a valid number between 0 and " + condition.ToString();
                        MessageBox.Show(m1);
                        continue;
                    }
                    combo_condition_input = Convert.ToInt32(m1);
                    if (combo_condition_input < 0 || combo_condition_input > condition)
                    {
                        m1 = "Please enter a number between 0 and " + condition.ToString();
                        MessageBox.Show(m1);
                        continue;
                    }
                    success = false;
                    d1.Close();
                    return combo_condition_input;
                }

                // Any result other than OK ends up here, so cancelling returns -1.
                d1.Close();
                return combo_condition_input;

            }
            d1.Close();
            return combo_condition_input;
        }

        /// <summary>
        /// Replaces combos_total with the count returned by trim_combos_7 for best_combos. Nothing
        /// changes when the limit is -1.
        /// </summary>
        public void combos_trim(int combo_condition)
        {
            if (combo_condition != -1)
            {
                combos_total = dll_imports.trim_combos_7(best_combos, combos_total, combo_condition);
            }
        }
        /// <summary>
        /// Loads the chunk files one after another into all_combos_nums behind the rows kept so
        /// far, trimming after each load so the survivors stay at the front. The last file is
        /// trimmed with sort set to 1. The array holds 220,000 rows, so a 200,000-row chunk fits
        /// only while at most 19,999 rows have been kept.
        /// </summary>
        public void combos_trim3(int combo_condition)
        {
            int temp_total;
            int start = 1;
            var sort = 0;
            for (var i = 1; i < combos_files_total; i++)
            {
                temp_total = combos_all_readnums(start, combos_files[i]);
                // New last row is the first loaded row plus the number loaded minus one, e.g.
                // start 1 plus 200,000 rows gives 200,000.
                all_combos_total = start + temp_total - 1;
                all_combos_total = dll_imports.trim_combos_7_all(all_combos_nums, all_combos_total, combo_condition, sort);
                // The next chunk is loaded directly after the rows the trim kept.
                start = all_combos_total + 1;
            }
            sort = 1;
            temp_total = combos_all_readnums(start, combos_files[combos_files_total]);
            all_combos_total = start + temp_total - 1;
            all_combos_total = dll_imports.trim_combos_7_all(all_combos_nums, all_combos_total, combo_condition, sort);
        }
        /// <summary>
        /// Same as combos_trim but without the -1 check, so callers must pass a real limit.
        /// </summary>
        public void combos_trim4(int combo_condition)
        {
            combos_total = dll_imports.trim_combos_7(best_combos, combos_total, combo_condition);
        }

        /// <summary>
        /// Passes best_combos and its row count to sort_combos_7; combos_total is not changed.
        /// </summary>
        public void combos_sort()
        {
            dll_imports.sort_combos_7(best_combos, combos_total);
        }

        /// <summary>
        /// Removes, in pairs i &lt; j, every later set that shares more than combo_condition
        /// numbers with an earlier one, comparing only columns 1..5. Removed rows are closed up by
        /// shifting the rest up one place.
        /// </summary>
        public void combos_trim5(int combo_condition)
        {
            int match, i, j, k;
            for (i = 1; i <= combos_total; i++)
            {
                for (j = i + 1; j <= combos_total; j++)
                {
                    match = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (var m = 1; m <= 5; m++)
                        {
                            if (best_combos[i, k] == best_combos[j, m])
                            {
                                match++;
                            }
                        }
                    }
                    if (match > combo_condition)
                    {
                        for (k = j; k <= combos_total - 1; k++)
                        {
                            for (var m = 1; m <= 5; m++)
                            {
                                best_combos[k, m] = best_combos[k + 1, m];
                            }
                        }
                        // j is stepped back because the shift moved an unchecked row into slot j,
                        // and combos_total shrinks by one.
                        j--;
                        combos_total--;
                    }
                }

            }
        }

        /// <summary>
        /// Passes best_combos, its row count and the draw history to matches_combos_7 on the
        /// calling thread.
        /// </summary>
        public void combos_matches()
        {
            dll_imports.matches_combos_7(best_combos, combos_total, draws, nums);
        }

        /// <summary>
        /// Same matching as combos_matches but for the full enumeration in all_combos_nums. The
        /// message is skipped when combos_all_mod set do_combos_6.
        /// </summary>
        public void combos_matches2()
        {
            if (!do_combos_6)
            {
                var m1 = "The resulting combinations will now be checked for matches against the numbers " +
                "history for the total draws.\r\n\r\n" +
                "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.";
                MessageBox.Show(m1);
            }
            dll_imports.matches_combos_7_all(all_combos_nums, all_combos_total, draws, nums);
        }

        /// <summary>
        /// Five-number matching done in managed code: for each set, counts how many draws share 2,
        /// 3, 4 or 5 of the first five numbers. It keeps the highest size that occurred in column 6
        /// and its count in column 7; a set with no draw sharing two or more keeps its old columns.
        /// </summary>
        public void combos_matches3()
        {

            var m1 = "The resulting combinations will now be checked for matches against the numbers " +
               "history for the total draws.\r\n\r\n" +
               "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.";
            MessageBox.Show(m1);
            for (var i = 1; i <= combos_total; i++)
            {
                int j, k, k1;
                bool match2, match3, match4, result;
                var ctr2 = 0;
                var ctr3 = 0;
                var ctr4 = 0;
                var ctr5 = 0;
                result = false;
                match2 = false;
                match3 = false;
                match4 = false;
                for (j = 1; j <= draws; j++)
                {
                    var m = 0;
                    for (k1 = 1; k1 <= 5; k1++)
                    {
                        for (k = 1; k <= 5; k++)
                        {
                            if (best_combos[i, k1] == nums[j, k])
                            {
                                m++;
                            }
                        }
                    }
                    if (m == 2)
                    {
                        result = true;
                        ctr2++;
                    }
                    else if (m == 3)
                    {
                        match2 = true;
                        ctr3++;
                    }
                    else if (m == 4)
                    {
                        match3 = true;
                        ctr4++;
                    }
                    else if (m == 5)
                    {
                        match4 = true;
                        ctr5++;
                    }
                }
                // Leaves only the flag for the highest size found, following result=2, match2=3,
                // match3=4, match4=5.
                if (ctr5 > 0)
                {
                    result = false;
                    match2 = false;
                    match3 = false;
                }
                else if (ctr4 > 0)
                {
                    result = false;
                    match2 = false;
                    match4 = false;
                }
                else if (ctr3 > 0)
                {
                    result = false;
                    match3 = false;
                    match4 = false;
                }
                else if (ctr2 > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                }
                if (result)
                {
                    best_combos[i, 6] = 2;
                    best_combos[i, 7] = ctr2;
                }
                else if (match2)
                {
                    best_combos[i, 6] = 3;
                    best_combos[i, 7] = ctr3;
                }
                else if (match3)
                {
                    best_combos[i, 6] = 4;
                    best_combos[i, 7] = ctr4;
                }
                else if (match4)
                {
                    best_combos[i, 6] = 5;
                    best_combos[i, 7] = ctr5;
                }
            }
        }

        /// <summary>
        /// Sorts best_combos by column 6 ascending, then by column 7 among rows with equal column
        /// 6. It then sorts by the numbers in columns 1..5, one column at a time, among rows with
        /// the same prefix and the same columns 6 and 7. Columns 1..7 move together.
        /// </summary>
        public void combos_matches_sort()
        {
            var insert = false;
            int i, j, k, i3, k1;
            var temp3 = new int[8];
            MessageBox.Show("The application will now sort the matches. Please wait ...");
            form1.Refresh();
            k1 = 1;
            while (k1 <= 2)
            {
                i = 1;
                while (i <= combos_total)
                {
                    j = i + 1;
                    while (j <= combos_total)
                    {
                        k = k1 + 5;
                        insert = false;
                        if (k1 == 1)
                        {
                            if (best_combos[i, k] > best_combos[j, k])
                            {
                                insert = true;
                            }
                        }
                        else
                        {
                            // The second pass only swaps rows whose column 6 is equal, so the
                            // first pass's order holds.
                            if (best_combos[i, k] > best_combos[j, k] &&
                                best_combos[i, k - 1] == best_combos[j, k - 1])
                            {
                                insert = true;
                            }
                        }
                        if (insert)
                        {
                            for (var k2 = 1; k2 <= 7; k2++)
                            {
                                temp3[k2] = best_combos[i, k2];
                                best_combos[i, k2] = best_combos[j, k2];
                                best_combos[j, k2] = temp3[k2];
                            }
                        }
                        j++;
                    }
                    i++;
                }
                k1++;
            }
            k1 = 1;
            while (k1 <= 5)
            {
                i = 1;
                while (i <= combos_total)
                {
                    int matches = best_combos[i, 6];
                    int times = best_combos[i, 7];
                    j = i + 1;
                    while (j <= combos_total)
                    {
                        int matches2 = best_combos[j, 6];
                        int times2 = best_combos[j, 7];
                        insert = true;
                        k = 2;
                        // For column k1, rows are compared only when they agree on columns
                        // 1..k1-1, the same prefix rule as matches_sort_nums_columns.
                        while (k <= k1)
                        {
                            if (best_combos[i, k - 1] != best_combos[j, k - 1])
                            {
                                insert = false;
                            }
                            k++;
                        }
                        if (matches != matches2 || times != times2)
                        {
                            insert = false;
                        }
                        if (insert && best_combos[i, k1] > best_combos[j, k1])
                        {
                            for (i3 = 1; i3 <= 7; i3++)
                            {
                                temp3[i3] = best_combos[i, i3];
                                best_combos[i, i3] = best_combos[j, i3];
                                best_combos[j, i3] = temp3[i3];
                            }
                        }
                        j++;
                    }
                    i++;
                }
                k1++;
            }
        }

        /// <summary>
        /// Asks for seven distinct numbers from 1..45 and finds the first set in best_combos that
        /// shares the most of them, reporting it with its row number when at least two match.
        /// Invalid input reopens the dialog; cancelling returns.
        /// </summary>
        public void combos_check()
        {
            string line;
            string difflists;
            var getlist2 = new string[COMBOS_LIMIT + 1];
            char[] split = { ' ' };
            int num1, num2, num3;
            var temp1 = new int[8];
            var topresults = new int[8];
            var topresultline = 1;
            bool m, n, p, q, r, t;
            int tv1, tv2, tv3, tv4, tv5, tv6, maxlimit;
            bool result;
            var f1 = new Dialog1();
            result = true;
            while (result)
            {
                f1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                f1.label2.Text = "Make sure there are spaces between the numbers.";
                f1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                f1.label5.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 numbers matching the predicted numbers.\r\n" +
                "For example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\n" +
                "and enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\n" +
                "to see if the last drawn numbers match any of the predicted numbers.";
                f1.label4.Text = "The last stored date is " + drawdate[draws];
                f1.label6.Text = "Enter 7 numbers in the range of 1 to 45.";
                if (f1.ShowDialog() == DialogResult.OK) {
                    line = f1.textBox1.Text;
                    if (line == "")
                    {
                        difflists = "You must enter the numbers. Please try again.";
                        MessageBox.Show(difflists);
                        continue;
                    }
                    getlist2 = line.Split(split);
                    {
                        var k = -1;
                        for (var j = 0; j < getlist2.Length; j++)
                        {
                            if (getlist2[j] != "")
                            {
                                k++;
                                getlist2[k] = getlist2[j];
                            }
                        }
                        // k is the index of the last compacted token, so 6 means exactly seven
                        // numbers were entered.
                        if (k != 6)
                        {
                            difflists = "You must enter exactly 7 numbers. Please try again.";
                            MessageBox.Show(difflists);
                            continue;
                        }
                        int counter;
                        counter = 0;
                        var ok = false;
                        for (var h = 0; h <= 6; h++)
                        {
                            // Each token is tried with int.Parse first so a bad one gives a
                            // message instead of an exception.
                            try
                            {
                                int.Parse(getlist2[counter]);
                            }
                            catch
                            {
                                ok = true;
                                break;
                            }
                            counter++;
                        }
                        if (ok)
                        {
                            difflists = "Please enter a valid number. Please try again.";
                            MessageBox.Show(difflists);
                            continue;
                        }
                        counter = 0;
                        for (var h = 1; h <= 7; h++)
                        {
                            temp1[h] = Convert.ToInt32(getlist2[counter]);
                            counter++;
                        }
                        ok = false;
                        for (var h = 1; h <= 7; h++)
                        {
                            if (temp1[h] < 1 || temp1[h] > NUMLIMIT)
                            {
                                ok = true;
                            }
                        }
                        if (ok)
                        {
                            difflists = "The entered numbers were out of range. Please try again.";
                            MessageBox.Show(difflists);
                            continue;
                        }
                        ok = false;
                        for (var h = 1; h <= 7; h++)
                        {
                            counter = h + 1;
                            while (counter <= 7)
                            {
                                if (temp1[h] == temp1[counter])
                                {
                                    ok = true;
                                }
                                counter++;
                            }

                        }
                        if (ok)
                        {
                            difflists = "Some of the 7 pick numbers were equal. Please try again.";
                            MessageBox.Show(difflists);
                            continue;
                        }
                        result = false;
                        p = false;
                        q = false;
                        r = false;
                        t = false;
                        m = false;
                        n = false;
                        tv1 = 0;
                        tv2 = 0;
                        tv3 = 0;
                        tv4 = 0;
                        tv5 = 0;
                        tv6 = 0;
                        maxlimit = 0;
                        for (num1 = 1; num1 <= combos_total; num1++)
                        {
                            num2 = 0;
                            for (num3 = 1; num3 <= 7; num3++)
                            {
                                for (var num = 1; num <= 7; num++)
                                {
                                    if (best_combos[num1, num3] == temp1[num])
                                    {
                                        num2++;
                                    }
                                }
                            }
                            // maxlimit is the highest match count seen so far, including this row.
                            if (num2 > maxlimit)
                            {
                                maxlimit = num2;
                            }

                            // For each size, only the first row with that size is recorded, and
                            // only if no earlier row matched more. topresults therefore ends
                            // holding the first row with the overall highest count.
                            if (num2 == 2 && tv1 == 0 && num2 >= maxlimit)
                            {
                                p = true;
                                tv1++;
                                if (tv1 == 1)
                                {
                                    topresultline = num1;
                                    for (k = 1; k <= 7; k++)
                                    {
                                        topresults[k] = best_combos[num1, k];
                                    }
                                }
                            }
                            else if (num2 == 3 && tv2 == 0 && num2 >= maxlimit)
                            {
                                q = true;
                                tv2++;
                                if (tv2 == 1)
                                {
                                    topresultline = num1;
                                    for (k = 1; k <= 7; k++)
                                    {
                                        topresults[k] = best_combos[num1, k];
                                    }
                                }
                            }
                            else if (num2 == 4 && tv3 == 0 && num2 >= maxlimit)
                            {
                                r = true;
                                tv3++;
                                if (tv3 == 1)
                                {
                                    topresultline = num1;
                                    for (k = 1; k <= 7; k++)
                                    {
                                        topresults[k] = best_combos[num1, k];
                                    }
                                }
                            }
                            else if (num2 == 5 && tv4 == 0 && num2 >= maxlimit)
                            {
                                t = true;
                                tv4++;
                                if (tv4 == 1)
                                {
                                    topresultline = num1;
                                    for (k = 1; k <= 7; k++)
                                    {
                                        topresults[k] = best_combos[num1, k];
                                    }
                                }
                            }
                            else if (num2 == 6 && tv5 == 0 && num2 >= maxlimit)
                            {
                                m = true;
                                tv5++;
                                if (tv5 == 1)
                                {
                                    topresultline = num1;
                                    for (k = 1; k <= 7; k++)
                                    {
                                        topresults[k] = best_combos[num1, k];
                                    }
                                }
                            }
                            else if (num2 == 7 && tv6 == 0 && num2 >= maxlimit)
                            {
                                n = true;
                                tv6++;
                                if (tv6 == 1)
                                {
                                    topresultline = num1;
                                    for (k = 1; k <= 7; k++)
                                    {
                                        topresults[k] = best_combos[num1, k];
                                    }
                                }
                            }

                        }
                        // Keeps only the flag for the highest size recorded, so one message is
                        // shown.
                        if (tv6 > 0)
                        {
                            p = false;
                            q = false;
                            r = false;
                            m = false;
                            t = false;
                        }
                        else if (tv5 > 0)
                        {
                            p = false;
                            q = false;
                            r = false;
                            t = false;
                            n = false;
                        }
                        else if (tv4 > 0)
                        {
                            p = false;
                            q = false;
                            r = false;
                            m = false;
                            n = false;
                        }
                        else if (tv3 > 0)
                        {
                            p = false;
                            q = false;
                            t = false;
                            m = false;
                            n = false;
                        }
                        else if (tv2 > 0)
                        {
                            p = false;
                            r = false;
                            t = false;
                            m = false;
                            n = false;
                        }
                        else if (tv1 > 0)
                        {
                            q = false;
                            r = false;
                            t = false;
                            m = false;
                            n = false;
                        }
                        if (p)
                        {
                            // line is the row number in best_combos, which is the Set number
                            // printed by combos_output.
                            difflists = "Numbers 2 found:  " + topresults[1] + "  " + topresults[2] + "  " + topresults[3] + "  " + topresults[4] + "  " + topresults[5] + "  " + topresults[6] + "  " + topresults[7] +
                                        "  line " + topresultline;
                        }
                        else if (q)
                        {
                            difflists = "Numbers 3 found:  " + topresults[1] + "  " + topresults[2] + "  " + topresults[3] + "  " + topresults[4] + "  " + topresults[5] + "  " + topresults[6] + "  " + topresults[7] +
                                        "  line " + topresultline;
                        }
                        else if (r)
                        {
                            difflists = "Numbers 4 found:  " + topresults[1] + "  " + topresults[2] + "  " + topresults[3] + "  " + topresults[4] + "  " + topresults[5] + "  " + topresults[6] + "  " + topresults[7] +
                                        "  line " + topresultline;
                        }
                        else if (t)
                        {
                            difflists = "Numbers 5 found:  " + topresults[1] + "  " + topresults[2] + "  " + topresults[3] + "  " + topresults[4] + "  " + topresults[5] + "  " + topresults[6] + "  " + topresults[7] +
                                        "  line " + topresultline;
                        }
                        else if (m)
                        {
                            difflists = "Numbers 6 found:  " + topresults[1] + "  " + topresults[2] + "  " + topresults[3] + "  " + topresults[4] + "  " + topresults[5] + "  " + topresults[6] + "  " + topresults[7] +
                                        "  line " + topresultline;
                        }
                        else if (n)
                        {
                            difflists = "Numbers 7 found:  " + topresults[1] + "  " + topresults[2] + "  " + topresults[3] + "  " + topresults[4] + "  " + topresults[5] + "  " + topresults[6] + "  " + topresults[7] +
        "  line " + topresultline;
                        }
                        else
                        {
                            difflists = "Your numbers did not have any matches or there was only 1 number matching.";
                        }
                        MessageBox.Show(difflists);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Writes best_combos rows 1..combos_total to the file chosen by whichever of
        /// do_combos_2..5 is set, with that feature's header, then clears all four flags. With none
        /// set, the file goes under appPath instead of the game's results folder.
        /// </summary>
        public void combos_output()
        {
            int i, j;
            var headers = "";
            var filename = appPath;
            if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                filename += "\\MM_combos_output_all_nums_non_modular2_1.txt";
                headers = "These combinations were picked from the top 20 of the leat played numbers of 1-56.\r\n";
                headers += "For the best combinations for numbers above 56 see the option for Tools > Complete Analysis > Mega Millions> Numbers.\r\n";
                headers += "About 16,800 combinations were generated from those top 20 numbers.\r\n";
                headers += "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
                headers += "Set       Numbers 1-5                    Matches\r\n\r\n";
            }
            else if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                filename = outputFolderGame + "combos_averages.txt";
                headers = "These combinations were picked from the numbers ranks averages for numbers of 1-45.\r\n\r\n";
                headers += "About 78,000 combinations were generated from those numbers.\r\n\r\n";
                headers += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                headers += "which more than your entered number matched between sets.\r\n\r\n";
                headers += "Set        Numbers 1-7                   Matches\r\n\r\n";
            }
            else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                filename = outputFolderGame + "combos_predict.txt";

                headers = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-45.\r\n\r\n";
                headers += "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
                headers += "The total depends on the predicted ranks.\r\n\r\n";
                headers += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                headers += "which more than your entered number matched between sets.\r\n\r\n";
                headers += "Set        Numbers 1-7                   Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
            {
                filename = outputFolderGame + "combos_random.txt";

                headers = "These combinations were picked by generating random numbers for the 7 pick numbers of 1-45.\r\n\r\n";
                headers += "100,000 combinations were generated.\r\n\r\n";
                headers += "The generated numbers were trimmed down by removing the sets of numbers for which more \r\n";
                headers += "than your enetered number matched for all sets of numbers.\r\n\r\n";
                headers += "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
                headers += "Set        Numbers 1-7                   Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
            {
                filename = outputFolderGame + "combos_offset.txt";

                headers = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-45.\r\n\r\n";
                headers += "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
                headers += "About 78,0800 combinations were generated from those numbers.\r\n\r\n";
                headers += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                headers += "which more than your entered number matched between sets.\r\n\r\n";
                headers += "Set        Numbers 1-7                   Matches\r\n\r\n";
            }
            // The flags are cleared before writing, so the next feature starts from none set.
            do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
            var OutFile = new StreamWriter(filename);
            OutFile.WriteLine(headers);
            for (i = 1; i <= combos_total; i++)
            {
                // The row index is padded to six characters, then three spaces and the seven
                // numbers at four characters each.
                headers = i.ToString();
                if (i < 10)
                {
                    headers += " ";
                }
                if (i < 100)
                {
                    headers += " ";
                }
                if (i < 1000)
                {
                    headers += " ";
                }
                if (i < 10000)
                {
                    headers += " ";
                }
                if (i < 100000)
                {
                    headers += " ";
                }
                headers += "   ";
                for (j = 1; j <= 7; j++)
                {
                    if (best_combos[i, j] < 10)
                    {
                        headers += " ";
                    }
                    headers += "  ";
                    headers += best_combos[i, j].ToString();
                }
                // Columns 8 and 9 are the match size and count left by the matching step or read
                // from a file.
                headers += "    Matches " + best_combos[i, 8] + " numbers " + best_combos[i, 9] + " numbers of times";
                OutFile.WriteLine(headers);
            }
            OutFile.Close();
        }
        /// <summary>
        /// Asks for seven distinct numbers from 1..45 and compares them with every loaded draw. It
        /// reports the largest number of shared values found with any draw (2 to 7) and how many
        /// draws share that many, or that none share more than one.
        /// </summary>
        public void check_matches()
        {
            string line;
            string result8;
            var getnums = new string[COMBOS_LIMIT + 1];
            char[] split = { ' ' };
            int num1, num2, num3, num4;
            var temp1 = new int[8];
            bool result, success;
            int counter7, counter2, counter3, counter4, counter5, counter6, counter8;
            bool ok;
            var f1 = new Dialog1();
            success = true;
            while (success)
            {
                f1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                f1.label2.Text = "Make sure there are spaces between the numbers.";
                f1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                f1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 number matches from the previous drawings.";
                f1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\n" +
                "for 5, 6 and 7 number matches .";
                f1.label6.Text = "Enter 7 numbers in the range of 1 to 45.";
                if (f1.ShowDialog() != DialogResult.OK)
                {
                    break;
                }
                ok = false;
                line = f1.textBox1.Text;
                if (line == "")
                {
                    result8 = "You must enter the numbers. Please try again.";
                    MessageBox.Show(result8);
                    continue;
                }
                getnums = line.Split(split);
                {
                    num1 = -1;
                    for (num2 = 0; num2 < getnums.Length; num2++)
                    {
                        if (getnums[num2] != "")
                        {
                            num1++;
                            getnums[num1] = getnums[num2];
                        }
                    }
                    // num1 is the index of the last non-empty token, so 6 means exactly seven
                    // entries.
                    if (num1 != 6)
                    {
                        result8 = "You must enter exactly 7 numbers. Please try again.";
                        MessageBox.Show(result8);
                        continue;
                    }

                    counter7 = 0;
                    ok = false;
                    for (num2 = 0; num2 <= 6; num2++)
                    {
                        try
                        {
                           int.Parse(getnums[counter7]);
                        }
                        catch
                        {
                            ok = true;
                            break;
                        }
                        counter7++;
                    }
                    if (ok)
                    {
                        result8 = "Please enter valid numbers. Please try again.";
                        MessageBox.Show(result8);
                        continue;
                    }
                    counter7 = 0;
                    for (num2 = 1; num2 <= 7; num2++)
                    {
                        temp1[num2] = Convert.ToInt32(getnums[counter7]);
                        counter7++;
                    }
                    ok = false;
                    for (num2 = 1; num2 <= 7; num2++)
                    {
                        if (temp1[num2] < 1 || temp1[num2] > NUMLIMIT)
                        {
                            ok = true;
                        }
                    }
                    if (ok)
                    {
                        result8 = "The entered numbers were out of range. Please try again.";
                        MessageBox.Show(result8);
                        continue;

                    }
                    ok = false;
                    for (num2 = 1; num2 <= 7; num2++)
                    {
                        counter7 = num2 + 1;
                        while (counter7 <= 7)
                        {
                            if (temp1[num2] == temp1[counter7])
                            {
                                ok = true;
                            }
                            counter7++;
                        }


                    }
                    if (ok)
                    {
                        result8 = "Some of the 7 pick numbers were equal. Please try again.";

                        MessageBox.Show(result8);
                        continue;
                    }
                    // Valid input ends the dialog loop after this one comparison.
                    success = false;
                    result = false;
                    bool m2, m3, m4, m5, m6;
                    m2 = false;
                    m3 = false;
                    m4 = false;
                    m5 = false;
                    m6 = false;
                    counter2 = 0;
                    counter3 = 0;
                    counter4 = 0;
                    counter5 = 0;
                    counter6 = 0;
                    counter8 = 0;
                    for (num1 = 1; num1 <= draws; num1++)
                    {
                        counter7 = 0;
                        for (num3 = 1; num3 <= 7; num3++)
                        {
                            for (num4 = 1; num4 <= 7; num4++)
                            {
                                // nums is compared with no zero check, but entries are limited to
                                // 1..45 so an empty 0 slot never matches.
                                if (nums[num1, num3] == temp1[num4])
                                {
                                    counter7++;
                                }
                            }
                        }
                        if (counter7 == 2)
                        {
                            result = true;
                            counter2++;
                        }
                        else if (counter7 == 3)
                        {
                            m2 = true;
                            counter3++;
                        }
                        else if (counter7 == 4)
                        {
                            m3 = true;
                            counter4++;
                        }
                        else if (counter7 == 5)
                        {
                            m4 = true;
                            counter5++;
                        }
                        else if (counter7 == 6)
                        {
                            m5 = true;
                            counter6++;
                        }
                        else if (counter7 == 7)
                        {
                            m6 = true;
                            counter8++;
                        }

                    }
                    // Only the largest size found is reported. For example 12 draws sharing 3 and
                    // one draw sharing 4 gives "matches of 4 numbers 1 number of times".
                    if (counter8 > 0)
                    {
                        result = false;
                        m2 = false;
                        m3 = false;
                        m4 = false;
                        m5 = false;
                    }
                    else if (counter6 > 0)
                    {
                        result = false;
                        m2 = false;
                        m3 = false;
                        m4 = false;
                        m6 = false;
                    }
                    else if (counter5 > 0)
                    {
                        result = false;
                        m2 = false;
                        m3 = false;
                        m5 = false;
                        m6 = false;
                    }
                    else if (counter4 > 0)
                    {
                        result = false;
                        m2 = false;
                        m6 = false;
                        m4 = false;
                        m5 = false;
                    }
                    else if (counter3 > 0)
                    {
                        result = false;
                        m6 = false;
                        m3 = false;
                        m4 = false;
                        m5 = false;
                    }
                    else if (counter2 > 0)
                    {
                        m5 = false;
                        m2 = false;
                        m3 = false;
                        m4 = false;
                        m6 = false;
                    }
                    if (result)
                    {
                        result8 = "Your numbers found only the matches of 2 numbers " + counter2.ToString() + " number of times.";
                    }
                    else if (m2)
                    {
                        result8 = "Your numbers found only the matches of 3 numbers " + counter3.ToString() + " number of times.";
                    }
                    else if (m3)
                    {
                        result8 = "Your numbers found only the matches of 4 numbers " + counter4.ToString() + " number of times.";
                    }
                    else if (m4)
                    {
                        result8 = "Your numbers found only the matches of 5 numbers " + counter5.ToString() + " number of times.";
                    }
                    else if (m5)
                    {
                        result8 = "Your numbers found the matches of 6 numbers " + counter6.ToString() + " number of times.";
                    }
                    else if (m6)
                    {
                        result8 = "Your numbers found the matches of 7 numbers " + counter8.ToString() + " number of times.";
                    }
                    else
                    {
                        result8 = "Your numbers did not have any matches or there was only 1 number matching.";
                    }
                    MessageBox.Show(result8);
                }
            }
        }


    	/// <summary>
    	/// For each draw from 2 on, compares its numbers with every earlier draw and stores in
    	/// check_matches_hist the largest number of shared values found and how many earlier draws
    	/// reached it. Draw 1 has no earlier draws and gets no entry.
    	/// </summary>
    	public void check_matches_history()
        {
            var m1 = "This operation checks each draw date numbers for the number of matches for previous draws.\r\n\r\n";
            m1 += "Please wait while the application does this. The speed will depend on the speed of your computer.";
            MessageBox.Show(m1);
            for (var i = 2; i <= draws; i++)
            {
                int j, k;
                bool result, m2, m3, m4, m5, m6;
                var count2 = 0;
                var count3 = 0;
                var count4 = 0;
                var count5 = 0;
                var count6 = 0;
                var count7 = 0;
                result = false;
                m2 = false;
                m3 = false;
                m4 = false;
                m5 = false;
                m6 = false;
                int counter;
                for (j = 1; j < i; j++)
                {
                    counter = 0;
                    for (int m = 1; m <= 7; m++)
                    {
                        for (k = 1; k <= 7; k++)
                        {
                            // Zero entries in the earlier draw are skipped so empty slots never
                            // count as shared.
                            if (nums[j, k] != 0 && nums[i, m] == nums[j, k])
                            {
                                counter++;
                            }
                        }
                    }
                    if (counter == 2)
                    {
                        result = true;
                        count2++;
                    }
                    else if (counter == 3)
                    {
                        m2 = true;
                        count3++;
                    }
                    else if (counter == 4)
                    {
                        m3 = true;
                        count4++;
                    }
                    else if (counter == 5)
                    {
                        m4 = true;
                        count5++;
                    }
                    else if (counter == 6)
                    {
                        m5 = true;
                        count6++;
                    }
                    else if (counter == 7)
                    {
                        m6 = true;
                        count7++;
                    }
                }
                if (count7 > 0)
                {
                    result = false;
                    m2 = false;
                    m3 = false;
                    m4 = false;
                    m5 = false;
                }
                else if (count6 > 0)
                {
                    result = false;
                    m2 = false;
                    m3 = false;
                    m4 = false;
                    m6 = false;
                }
                else if (count5 > 0)
                {
                    result = false;
                    m2 = false;
                    m3 = false;
                    m5 = false;
                    m6 = false;
                }
                else if (count4 > 0)
                {
                    result = false;
                    m2 = false;
                    m6 = false;
                    m4 = false;
                    m5 = false;
                }
                else if (count3 > 0)
                {
                    result = false;
                    m6 = false;
                    m3 = false;
                    m4 = false;
                    m5 = false;
                }
                else if (count2 > 0)
                {
                    m2 = false;
                    m3 = false;
                    m4 = false;
                    m5 = false;
                    m6 = false;
                }
                string result9;
                if (result)
                {
                    result9 = "Matches 2 numbers " + count2.ToString() + " number of times.";
                }
                else if (m2)
                {
                    result9 = "Matches 3 numbers " + count3.ToString() + " number of times.";
                }
                else if (m3)
                {
                    result9 = "Matches 4 numbers " + count4.ToString() + " number of times.";
                }
                else if (m4)
                {
                    result9 = "Matches 5 numbers " + count5.ToString() + " number of times.";
                }
                else if (m5)
                {
                    result9 = "Matches 6 numbers " + count6.ToString() + " number of times.";
                }
                else if (m6)
                {
                    result9 = "Matches 7 numbers " + count7.ToString() + " number of times.";
                }
                else
                {
                    result9 = "The numbers did not have any matches or there was only 1 number matching.";
                }
                check_matches_hist[i] = result9;
            }
        }

    	/// <summary>
    	/// Writes every draw with its date, numbers and the summary from check_matches_history.
    	/// Draw 1's entry is null, and a null concatenates as empty text.
    	/// </summary>
    	public void check_matches_history_output()
        {
            string line;
            int i, j;
            var OutFile = new StreamWriter(outputFolderGame + "checkmatcheshistory.txt");

            // The header line also notes that each summary covers only the draws before the listed
            // date.
            line = "Draw  Date        Numbers 1 thru 7              Check matches for all the Oz Lotto draws prior to the listed date\r\n\r\n";
            OutFile.WriteLine(line);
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
                for (j = 1; j <= 7; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        line += " ";
                    }
                    line += "  " + nums[i, j].ToString();
                }
                line = line + "    " + check_matches_hist[i];
                OutFile.WriteLine(line);
            }
            OutFile.Close();
        }

    	/// <summary>
    	/// Asks how many recent draws to rank, offering all of them as the default. It returns a
    	/// value from 1 to draws, or -1 when cancelled, and re-prompts on blank, invalid or
    	/// out-of-range entries.
    	/// </summary>
    	public int sort_input_validate()
        {
            string line;
            bool success;
            var sortdraws = -1;
            var f1 = new Dialog5_sort_input();
            success = true;

            while (success)
            {
                f1.textBox1.Text = draws.ToString();
                f1.label2.Text = "Australian Oz Lotto";
                // Reset each pass so a cancel after an earlier bad entry still returns -1.
                sortdraws = -1;
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    line = f1.textBox1.Text;
                    if (line == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                    }
                    else
                    {
                        try
                        {
                           int.Parse(line);
                        }
                        catch
                        {
                            line = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(line);
                            continue;
                        }
                        sortdraws = Convert.ToInt32(line);
                        if (sortdraws < 1 || sortdraws > draws)
                        {
                            line = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(line);
                        }
                        else
                        {
                            success = false;
                        }
                    }
                }
                else
                {
                    success = false;
                }
            }
            f1.Close();
            return sortdraws;
        }


    	/// <summary>
    	/// Counts occurrences of the main numbers and both supplementaries over the newest
    	/// sortdraws draws (draws down to draws-sortdraws+1). It then fills sortnums and sortxball
    	/// with every number 1..45 and its count, in ascending order of count. sortdraws must be
    	/// 1..draws for the loop to stay inside the arrays.
    	/// </summary>
    	public void sort(int sortdraws)
        {
            int i;
            for (i = 1; i <= 45; i++)
            {
                numstotal[i] = 0;
                xballtotal[i] = 0;
            }
            for (i = draws; i >= draws - sortdraws + 1; i--)
            {
                for (var j = 1; j <= 7; j++)
                {
                    // A 0 entry is counted in slot 0, which the ranking below never reads.
                    numstotal[nums[i, j]]++;
                }
                xballtotal[xball[i]]++;
                xballtotal[xball2[i]]++;
            }
            for (i = 1; i <= 45; i++)
            {
                sortnums[i, 1] = i;
                sortnums[i, 2] = numstotal[i];
                sortxball[i, 1] = i;
                sortxball[i, 2] = xballtotal[i];

            }
            for (i = 1; i <= 45; i++)
            {
                for (var j = i + 1; j <= 45; j++)
                {
                    int k;
                    k = 2;
                    // Exchange sort ascending on the total; ties keep whatever order the swaps
                    // leave, which is not necessarily by number.
                    if (sortnums[i, k] > sortnums[j, k])
                    {
                        var t1 = sortnums[i, 1];
                        var t2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = t1;
                        sortnums[j, 2] = t2;
                    }
                    if (sortxball[i, k] > sortxball[j, k])
                    {
                        var t1 = sortxball[i, 1];
                        var t2 = sortxball[i, 2];
                        sortxball[i, 1] = sortxball[j, 1];
                        sortxball[i, 2] = sortxball[j, 2];
                        sortxball[j, 1] = t1;
                        sortxball[j, 2] = t2;
                    }
                }

            }
            for (i = 1; i <= 45; i++)
            {
                int j = 1;
                if (sortnums[i, j] > 45)
                {
                    for (var k = i + 1; k <= 45; k++)
                    {
                        if (sortnums[k, j] <= 45)
                        {
                            var t1 = sortnums[i, 1];
                            var t2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[k, 1];
                            sortnums[i, 2] = sortnums[k, 2];
                            sortnums[k, 1] = t1;
                            sortnums[k, 2] = t2;
                            break;
                        }
                    }
                }
            }
            for (i = 1; i <= 45; i++)
            {
                var j = 1;
                if (sortnums[i, j] > 45)
                {
                    for (var k = i + 1; k <= 45; k++)
                    {
                        if (sortnums[k, j] > 45 && (sortnums[i, 2] > sortnums[k, 2]))
                        {
                            var t1 = sortnums[i, 1];
                            var t2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[k, 1];
                            sortnums[i, 2] = sortnums[k, 2];
                            sortnums[k, 1] = t1;
                            sortnums[k, 2] = t2;
                        }
                    }
                }
            }
        }

    	/// <summary>
    	/// Ranks numbers over growing windows of the newest draws (7, 14, 21 … and finally all
    	/// draws) and writes each ranking to numbersanalysis.txt. Meanwhile it counts how many
    	/// windows put each number among the 20, 10 and 5 least drawn, then appends those tallies
    	/// sorted by count. Fewer than 7 draws means no window runs and every tally stays 0.
    	/// </summary>
    	public void analysisnums()
        {
            int i, j, sortdraws;
            bool lastloop;
            string hold1, hold2;
            var outFile = new StreamWriter(outputFolderGame + "numbersanalysis.txt");
            outFile.WriteLine("These sorted draws are in sets of 7.");
            outFile.WriteLine("That is because there are 45 numbers to choose from.");
            outFile.WriteLine("And 7 (numbers per draw) times 7 = 49 (close to 45).");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            string line;
            line = "             Least Drawn                                                               ";
            line += "                                                                                    ";
            line += "                                                    Most Drawn ";
            outFile.WriteLine(line + "\r\n");
            for (i = 1; i <= 45; i++)
            {
                bestpicksnums5[i, 1] = i;
                bestpicksnums5[i, 2] = 0;
            }
            for (i = 1; i <= 45; i++)
            {
                bestpicksnums10[i, 1] = i;
                bestpicksnums10[i, 2] = 0;
            }
            for (i = 1; i <= 45; i++)
            {
                bestpicksnums20[i, 1] = i;
                bestpicksnums20[i, 2] = 0;
            }
            // For example 100 draws gives count 14 and a remainder, since 98 < 100, so windows run
            // at 7, 14 … 98 and then once more at 100.
            var count = draws / NUMSSORTRANGE;
            lastloop = false;
            bool remainder = (count * NUMSSORTRANGE) < draws;

            for (i = 1; i <= count; i++)
            {
                sortdraws = i * NUMSSORTRANGE;
                if(lastloop)
                {
                    sortdraws = draws;
                }
                sort(sortdraws);
                hold1 = sortdraws.ToString();
                if (lastloop)
                {
                    hold2 = "The Total " + hold1 + " draws";
                }
                else if (i == count && !remainder)
                {
                    hold2 = "The Total " + hold1 + " draws";
                }
                else
                {
                    hold2 = "The last " + hold1 + " draws";
                }
                outFile.WriteLine("\r\n" + hold2);
                for (j = 1; j <= 45; j++)
                {
                    // The first 20, 10 and 5 ranks are the least drawn in this window, and each
                    // appearance raises that number's tally.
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
                analysis_output(sortnums, NUMLIMIT, outFile);
                // Stepping i back repeats the last index once with lastloop set, so the extra pass
                // covers all draws. A draw count that divides by 7 exactly needs no extra pass.
                if (i == count && !lastloop && remainder)
                {
                    i--;
                    lastloop = true;
                }
            }
            // bestpicks_output sorts each tally array in place, so bestpicksnums20 leaves here
            // ordered by tally for combos_find.
            bestpicks_output(bestpicksnums20, NUMLIMIT, COMBOS_LIMIT, outFile);
            bestpicks_output(bestpicksnums10, NUMLIMIT, 10, outFile);
            bestpicks_output(bestpicksnums5, NUMLIMIT, 5, outFile);
            outFile.Close();

        }


        /// <summary>
        /// Writes three aligned lines for a ranking: rank numbers, the numbers at those ranks and
        /// their totals. Each value gets five characters up to 999: 7 becomes two pad spaces, two
        /// spaces and "7", and 12 one pad, two spaces and "12".
        /// </summary>
        public void analysis_output(int[,] array, int limit, StreamWriter outFile)
        {
            int i;
            string line;
            var hold1 = "";
            line = "Rank     ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)
                {
                    line += " ";
                }
                if (i < 100)
                {
                    line += " ";
                }
                var z = i;
                hold1 = z.ToString();
                line = line + "  " + hold1;
            }
            outFile.WriteLine("\r\n" + line);
            line = "Numbers  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)
                {
                    line += " ";
                }
                if (array[i, 1] < 100)
                {
                    line += " ";
                }
                var z = array[i, 1];
                hold1 = z.ToString();
                line = line + "  " + hold1;
            }
            outFile.WriteLine("\r\n" + line);
            line = "Totals   ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)
                {
                    line += " ";
                }
                if (array[i, 2] < 100)
                {
                    line += " ";
                }
                var z = array[i, 2];
                hold1 = z.ToString();
                line = line + "  " + hold1;
            }
            outFile.WriteLine("\r\n" + line + "\r\n");
        }
        /// <summary>
        /// Sorts the array in place by column 2, highest first, and then writes rank, number and
        /// occurrence lines in the layout of analysis_output. The caller's array stays in that
        /// sorted order afterwards.
        /// </summary>
        public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
        {
            int i = 1;
            int j, l, sort;
            while (i <= limit)
            {
                for (j = i + 1; j <= limit; j++)
                {
                    sort = 2;
                    if (array[i, sort] < array[j, sort])
                    {
                        var t1 = array[i, 1];
                        var t2 = array[i, 2];
                        array[i, 1] = array[j, 1];
                        array[i, 2] = array[j, 2];
                        array[j, 1] = t1;
                        array[j, 2] = t2;
                    }
                }
                i++;

            }
            var hold1 = "The following is number of occurences in the top least " + picks.ToString() + " drawn from the above data";
            outFile.WriteLine("\r\n\r\n" + hold1 + "\r\n");
            var line = "Rank        ";
            for (l = 1; l <= limit; l++)
            {
                if (l < 10)
                {
                    line += " ";
                }
                if (l < 100)
                {
                    line += " ";
                }
                j = l;
                hold1 = j.ToString();
                line = line + "  " + hold1;
            }
            outFile.WriteLine("\r\n" + line + "\r\n");
            line = "Numbers     ";
            for (l = 1; l <= limit; l++)
            {
                if (array[l, 1] < 10)
                {
                    line += " ";
                }
                if (array[l, 1] < 100)
                {
                    line += " ";
                }
                j = array[l, 1];
                hold1 = j.ToString();
                line = line + "  " + hold1;
            }
            outFile.WriteLine(line + "\r\n");
            line = "Occurences  ";
            for (l = 1; l <= limit; l++)
            {
                if (array[l, 2] < 10)
                {
                    line += " ";
                }
                if (array[l, 2] < 100)
                {
                    line += " ";
                }
                j = array[l, 2];
                hold1 = j.ToString();
                line = line + "  " + hold1;
            }
            outFile.WriteLine(line + "\r\n");
        }

        /// <summary>
        /// For each draw from the newest down to draw 2, ranks all 45 numbers by how often they
        /// appeared in the earlier draws, then stores the ranks of that draw's own numbers in
        /// numsrank, sorted ascending. Rank 1 is the least drawn before that date. printresults
        /// adds a report of every draw's ranks.
        /// </summary>
        public void analysisnumsrank(bool printresults)
        {
            int i, j, k;
            int a;

            for (i = draws; i >= 2; i--)
            {
                
                //zero totals array
                for (j = 1; j <= 45; j++)
                {
                    numstotal[j] = 0;
                }

                //loops through the number of previous draws
                for (j = i - 1; j >= 1; j--)
                {
                    //loops through each draw set of numbers
                    for (k = 1; k <= 7; k++)
                    {
                        // converts zero entries to 40
                        if (nums[j, k] == 0)
                        {
                            // This writes 40 into nums itself, so later passes and every other
                            // method see 40 instead of the empty 0.
                            nums[j, k] = 40;
                        }
                        //counts occurrences from 1-45 of drawn nums
                        numstotal[nums[j, k]]++;
                    }
                }

                // sets up numsstotal for NUMLIMIT (45) array range
                for (j = 1; j <= 45; j++)
                {
                    sortnums[j, 1] = j;
                    sortnums[j, 2] = numstotal[j];
                }

                //sorts the number list of NUMLIMIT in terms of occurrences for all drawn counted
                for (j = 1; j <= 45; j++)
                {
                    for (k = j + 1; k <= 45; k++)
                    {
                        a = 2;
                        if (sortnums[j, a] > sortnums[k, a])
                        {
                            var t1 = sortnums[j, 1];

                            var t2 = sortnums[j, 2];
                            sortnums[j, 1] = sortnums[k, 1];
                            sortnums[j, 2] = sortnums[k, 2];
                            sortnums[k, 1] = t1;
                            sortnums[k, 2] = t2;
                        }
                    }

                }

                //resets the zero occurrences for number list of NUMLIMIT to the end of the list             
                for (j = 1; j <= 45; j++)
                {
                    a = 1;
                    if (sortnums[j, a] > 45)
                    {
                        for (k = j + 1; k <= 45; k++)
                        {
                            if (sortnums[k, a] <= 45)
                            {
                                var t1 = sortnums[j, 1];
                                var t2 = sortnums[j, 2];
                                sortnums[j, 1] = sortnums[k, 1];
                                sortnums[j, 2] = sortnums[k, 2];
                                sortnums[k, 1] = t1;
                                sortnums[k, 2] = t2;
                                break;
                            }
                        }
                    }
                }
                // in all the list of numbers zeros, sorts zero occurrences from smallest to largest order
                for (j = 1; j <= 45; j++)
                {
                    a = 1;
                    if (sortnums[j, a] > 45)
                    {
                        for (k = j + 1; k <= 45; k++)
                        {
                            if (sortnums[k, a] > 45 && (sortnums[j, 2] > sortnums[k, 2]))
                            {
                                var t1 = sortnums[j, 1];
                                var t2 = sortnums[j, 2];
                                sortnums[j, 1] = sortnums[k, 1];
                                sortnums[j, 2] = sortnums[k, 2];
                                sortnums[k, 1] = t1;
                                sortnums[k, 2] = t2;
                            }
                        }
                    }
                }
                // sets ranks for each drawn number for each drawing date
                for (j = 1; j <= 7; j++)
                {
                    for (k = 1; k <= 45; k++)
                    {
                        // A number's rank is its position in the ascending ranking; numbers with
                        // equal totals get positions in the order the exchange sort left them.
                        if (nums[i, j] == sortnums[k, 1])
                        {
                            numsrank[i, j] = k;
                        }
                    }
                }
                //sorts the drawn numbers per ranks # for that drawing for each drawing
                for (j = 1; j <= 7; j++)
                {
                    for (k = j + 1; k <= 7; k++)
                    {
                        // Sorting the seven ranks loses which rank belonged to which column;
                        // numsrank[i,1] is then the lowest.
                        if (numsrank[i, j] > numsrank[i, k])
                        {
                            int t1;
                            t1 = numsrank[i, j];
                            numsrank[i, j] = numsrank[i, k];
                            numsrank[i, k] = t1;
                        }
                    }
                }
            }

            // Draw 1 has no earlier draws, so the report starts from draw 2.
            if (printresults)
            {
                string line, hold;
                var outFile = new StreamWriter(outputFolderGame + "numbersranks.txt");
                outFile.WriteLine("These are the ranks of the draws from the sorted draws.");
                outFile.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                outFile.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
                outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
                outFile.WriteLine("                     1st          2nd          3rd          4th          5th          6th          7th");
                outFile.WriteLine("                  Position     Position     Position     Position     Position     Position     Position\r\n");
                for (i = 2; i <= draws; i++)
                {
                    line = drawdate[i];
                    for (j = 1; j <= 7; j++)
                    {
                        if (numsrank[i, j] < 10)
                        {
                            line += " ";
                        }
                        a = numsrank[i, j];
                        hold = a.ToString();
                        line = line + "           " + hold;
                    }
                    outFile.WriteLine(line);
                }
                outFile.Close();
            }
        }
        /// <summary>
        /// Averages numsrank per position over growing windows of the newest draws (7, 14 … and a
        /// final one of draws-1, since draw 1 has no ranks) and writes each window's averages. The
        /// 12th window, the newest 84 draws, is also copied into combosrankavg for combos_find2.
        /// </summary>
        public void analysisnumsrankavg()
        {
            int i, j, k;
            string line, hold;
            int totalranks2;
            bool lastloop,
                 remainder;
            bool printresults = false;
            analysisnumsrank(printresults);
            var outFile = new StreamWriter(outputFolderGame + "numbersranksaverages.txt");
            outFile.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            var count = draws / NUMSSORTRANGE;
            lastloop = false;
            remainder = (count * NUMSSORTRANGE) < draws;

            for (i = 1; i <= count; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    numsranktot[j] = 0;
                }
                totalranks2 = i * NUMSSORTRANGE;
                if(lastloop)
                { 
                    // Draws-1 is the number of rows that carry ranks, draws down to 2.
                    totalranks2 = draws - 1; 
                }
                for (j = draws; j >= draws - totalranks2 + 1; j--)
                {
                    for (k = 1; k <= 7; k++)
                    {
                        numsranktot[k] += numsrank[j, k];
                    }
                }
                for (j = 1; j <= 7; j++)
                {
                    // Integer division truncates, e.g. a rank sum of 155 over 7 draws averages to
                    // 22.
                    numsrankavg[j] = numsranktot[j] / totalranks2;
                }
                // With the remainder pass, i equals 12 twice when count is 12. For example 90
                // draws copies the 84-draw averages first and then the 89-draw averages, which
                // replace them. With fewer than 84 draws nothing is copied here.
                if (i == 12)
                {
                    for (j = 1; j <= 7; j++)
                    {
                        combosrankavg[j] = numsrankavg[j];
                    }
                    combos_drawstosort = draws;
                }
                j = totalranks2;
                hold = j.ToString();
                if (lastloop)
                {
                    line = "The Total " + hold + " draws";
                }
                else if (i == count && !remainder)
                {
                    line = "The Total " + hold + " draws";
                }
                else
                {
                    line = "The Last " + hold + " draws";
                }
                outFile.WriteLine(line + "\r\n");
                outFile.WriteLine("                     1st          2nd          3rd          4th          5th          6th          7th");
                outFile.WriteLine("                  Position     Position     Position     Position     Position     Position     Position\r\n");
                line = "          ";
                for (j = 1; j <= 7; j++)
                {
                    if (numsrankavg[j] < 10)
                    {
                        line += " ";
                    }
                    hold = numsrankavg[j].ToString();
                    line = line + "           " + hold;
                }
                outFile.WriteLine(line + "\r\n");
                if (i == count && !lastloop && remainder)
                {
                    i--;
                    lastloop = true;
                }
            }
            outFile.Close();
        }

    	/// <summary>
    	/// The supplementary-number version of analysisnums: ranks both supplementaries over
    	/// windows of XBALLSORTRANGE draws (45, 90 … and then all draws), writes each ranking, and
    	/// appends how often each number was among the 10 and 5 least drawn.
    	/// </summary>
    	public void analysisxball()
        {
            int i, j;
            bool lastloop;
            int sortdraws;
            string hold1;
            var outFile = new StreamWriter(outputFolderGame + "gameballanalysis.txt");
            outFile.WriteLine("These sorted draws are in sets of 15.");
            outFile.WriteLine("That is because there are 15 numbers to choose from.");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            string line;
            line = "             Least Drawn                                                 Most Drawn               ";
            outFile.WriteLine(line + "\r\n");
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
            var z = draws / XBALLSORTRANGE;
            lastloop = false;
            // Same remainder rule as analysisnums, so the last window covers all draws when draws
            // is not a multiple of the step.
            bool remainder = (draws / XBALLSORTRANGE) * XBALLSORTRANGE < draws;

            for (i = 1; i <= z; i++)
            {
                sortdraws = i * XBALLSORTRANGE;
                if(lastloop)
                { 
                    sortdraws = draws;
                }
                sort(sortdraws);
                j = sortdraws;
                hold1 = j.ToString();
                string hold;
                if (lastloop)
                {
                    hold = "The Total " + hold1 + " draws";
                }
                else if (i == z && !remainder)
                {
                    hold = "The Total " + hold1 + " draws";
                }
                else
                {
                    hold = "The last " + hold1 + " draws";
                }
                outFile.WriteLine("\r\n" + hold);
                for (j = 1; j <= XLIMIT; j++)
                {
                    // sortxball is ascending by count, so its first rows are the least drawn
                    // supplementaries in this window.
                    if (j <= 10)
                    {
                        bestpicksxball10[sortxball[j, 1], 2]++;
                    }
                    if (j <= 5)
                    {
                        bestpicksxball5[sortxball[j, 1], 2]++;
                    }
                }
                analysis_output(sortxball, XLIMIT, outFile);
                if (i == z && !lastloop && remainder)
                {
                    i--;
                    lastloop = true;
                }
            }
            bestpicks_output(bestpicksxball10, XLIMIT, 10, outFile);
            bestpicks_output(bestpicksxball5, XLIMIT, 5, outFile);
            outFile.Close();

        }

        /// <summary>
        /// Writes the current sortnums ranking (rank, number, total) to sortnums.txt and opens it.
        /// It reports whatever the last call to sort or another ranking method left there.
        /// </summary>
        public void outputsort()
        {
            int i;
            string line = "";
            var dir = outputFolderGame + "sortnums.txt";
            line = "These are the Oz Lotto sorted totals for the range chosen from the least drawn to the most drawn.\r\n\r\n";
            line += "Rank     Numbers 1-7   Totals\r\n\r\n";
            var OutFile = new StreamWriter(dir);
            OutFile.WriteLine(line);
            for (i = 1; i <= 45; i++)
            {
                line = i.ToString();
                if (i < 10)
                {
                    line += " ";
                }
                // Fixed filler and padding keep the number column and the total column aligned for
                // totals under 1,000.
                line += "                ";
                if (sortnums[i, 1] < 10)
                {
                    line += " ";
                }
                line += sortnums[i, 1].ToString();
                line += "      ";
                if (sortnums[i, 2] < 10)
                {
                    line += " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    line += " ";
                }
                line += sortnums[i, 2].ToString();
                OutFile.WriteLine(line);
            }
            OutFile.Close();
            Process.Start("Notepad.exe", dir);

        }
    }
}
