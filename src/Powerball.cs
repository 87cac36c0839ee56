using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using System.Linq.Expressions;
using System.Dynamic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Threading;
using System.ComponentModel;
using System.Net;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Derives from DynamicObject but overrides none of its members, so an instance behaves as an
    /// ordinary object. One instance holds the whole loaded history and every working array, and
    /// its constructor loads the history straight away.
    /// </summary>
    class Powerball : DynamicObject
    {
        /// <summary>
        /// Base folder for input and result files under the user's Documents folder. Being static,
        /// it is read when the static fields below it are initialised, so outputFolder keeps the
        /// text computed at that moment. process_ej and process_em later reassign it; that affects
        /// only code that reads appPath afterwards, such as lastrankrowdiff_output and
        /// probability_output, and any instance constructed after that point.
        /// </summary>
        public static string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert American";
        /// <summary>
        /// Ends in a backslash so that a game folder name can be appended directly. Its value is
        /// fixed once, at type initialisation.
        /// </summary>
        public static string outputFolder = appPath +  "\\Results Files\\";
        /// <summary>
        /// Separate folder tree for the full-combination workflow. The chunk files and their index
        /// live in its numbers subfolder, and combos_all_mod writes its dated result file directly
        /// into it.
        /// </summary>
        public string appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Numbers All";
        /// <summary>
        /// Instance field built from the static appPath when the instance is created. readnums
        /// creates this folder if it is missing and keeps the working copy of the history file in
        /// it. Its CombosAll subfolder receives the downloaded archive.
        /// </summary>
        public string inputFolder = appPath + "\\Input Files";
        /// <summary>
        /// Folder for per-game result files. It ends with a backslash, so names such as
        /// numberstest.txt are appended without a separator.
        /// </summary>
        public string outputFolderGame = outputFolder + "USA Powerball\\";

        /// <summary>
        /// Name of the history file. The same name is used for the working copy in inputFolder, for
        /// the default copy next to the executable, and for the remote file that update downloads.
        /// </summary>
        public string input_file = "powerballnumbers.txt";
        /// <summary>
        /// Starts with a backslash so it can be joined straight onto a folder path when naming
        /// result and chunk files.
        /// </summary>
        public string files_prefix = "\\PB_";
        /// <summary>
        /// Archive that getZipFile downloads into inputFolder\CombosAll and that CombosAll_unzip
        /// then extracts in place.
        /// </summary>
        public string combosAllZip = "CombosAll-Amer.zip";
        /// <summary>
        /// Base URI for downloadFile. The requested file name is appended to it unchanged, so the
        /// value must end with a slash.
        /// </summary>
        public string remoteSite = "http://analyzer-updates.example/numbers/";

        /// <summary>
        /// Created only inside displayMemory; it reads the free-memory figure shown there.
        /// </summary>
        PerformanceCounter ramCounter;
        public Form form1;

        /// <summary>
        /// Compared in check_for_updates with the number read from the downloaded version file; a
        /// larger remote number counts as a newer release.
        /// </summary>
        public const double VERSION = 1.2;

        /// <summary>
        /// Highest main-number value. Arrays indexed by ball value are sized NUMLIMIT + 1 so that
        /// the values 1..69 index them directly and slot 0 stays unused.
        /// </summary>
        public const int NUMLIMIT = 69;
        /// <summary>
        /// Size of the extra-ball tallies. readnums accepts extra balls from 1 to 42 for draws up
        /// to LAST_CHANGE_DRAW_NUMBER but only 1 to XBALL_FILTER after it, so the tallies must
        /// cover both ranges.
        /// </summary>
        public const int XLIMIT = 42;
        /// <summary>
        /// Window step for analysisnums and analysisnumsrankavg, which look at the latest 14, 28,
        /// 42 and so on draws. Fourteen draws of five numbers give 70 picks, roughly one per
        /// number.
        /// </summary>
        public const int NUMSSORTRANGE = 14;
        public const int XBALLSORTRANGE = 26;

        /// <summary>
        /// Capacity of the draw arrays. Indexes 1..DRAWS_LIMIT are used, so a history longer than
        /// this cannot be held.
        /// </summary>
        public const int DRAWS_LIMIT = 4000;
        /// <summary>
        /// Draw index after which readnums rejects extra balls above XBALL_FILTER; draws up to this
        /// index may hold extra balls up to XLIMIT.
        /// </summary>
        public const int LAST_CHANGE_DRAW_NUMBER = 1865;
        /// <summary>
        /// One summary sentence per draw. check_matches_history fills it from index 2 upward, and
        /// check_matches_history_output prints it.
        /// </summary>
        public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];
        public string[] drawdate = new string[DRAWS_LIMIT + 1];
        public int[] xball = new int[DRAWS_LIMIT + 1];

        /// <summary>
        /// Main numbers of each draw. The row is the draw index in file order, starting at 1; the
        /// columns are 1..5, and column 0 stays zero.
        /// </summary>
        public int[,] nums = new int[DRAWS_LIMIT + 1, 6];
        /// <summary>
        /// Frequency tallies indexed by ball value. sort, analysisnumsrank and
        /// random_generator_sort each reset and refill them, so they reflect whichever of those ran
        /// last.
        /// </summary>
        public int[] numstotal = new int[NUMLIMIT + 1];
        public int[] xballtotal = new int[XLIMIT + 1];
        /// <summary>
        /// Frequency ranking. Row r holds the number in [r,1] and its count in [r,2], in ascending
        /// order of count, so rank 1 is the least drawn number. Several methods overwrite this
        /// table, so callers run sort again before reading it.
        /// </summary>
        public int[,] sortnums = new int[NUMLIMIT + 1, 3];
        public int[,] sortxball = new int[XLIMIT + 1, 3];
        /// <summary>
        /// Working tables for analysisnums. [n,1] holds a number and [n,2] how many windows placed
        /// it among the 5, 10 or 20 least drawn; bestpicks_output later reorders the rows by that
        /// count, largest first.
        /// </summary>
        public int[,] bestpicksnums5 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnums10 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnums20 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksxball5 = new int[XLIMIT + 1, 3];
        public int[,] bestpicksxball10 = new int[XLIMIT + 1, 3];
        public int[,] bestpicksxball15 = new int[XLIMIT + 1, 3];
        public int[,] bestpicksnumslast75 = new int[NUMLIMIT + 1, 3];
        /// <summary>
        /// For each draw k from 2 onward, the ranks its five numbers held in the frequency order of
        /// all earlier draws. They are stored in ascending order in columns 1..5, and
        /// analysisnumsrank fills the table.
        /// </summary>
        public int[,] numsrank = new int[DRAWS_LIMIT + 1, 6];
        /// <summary>
        /// Scratch totals shared by analysisnumsrankavg and combos_find3; each of them resets it
        /// before summing.
        /// </summary>
        public int[] numsranktot = new int[6];
        public int[] numsrankavg = new int[6];
        /// <summary>
        /// Average ranks copied from the sixth window of analysisnumsrankavg. combos_find2 and
        /// combos_find5 centre their rank windows on these values.
        /// </summary>
        public int[] combosrankavg = new int[6];
        /// <summary>
        /// Sized with RANKROWSTOAVG even though that constant is declared below; constants resolve
        /// regardless of where they are declared. lastrankrowdiff_output prints these two tables.
        /// </summary>
        private int[,] lastrankrowdiff = new int[RANKROWSTOAVG + 1, 6];
        private int[,] lastrankrowdifftot = new int[RANKROWSTOAVG + 1, 6];

        /// <summary>
        /// Number of most recent rank rows that combos_find3 sums. The difference between its two
        /// sums isolates the single row RANKROWSTOAVG - 1 draws before the last one.
        /// </summary>
        public const int RANKROWSTOAVG = 84;

        /// <summary>
        /// Table of number pairs shared between draws. Each row holds two shared numbers in columns
        /// 1-2, their total in column 3 and an already-counted flag in column 4. The tables for 3,
        /// 4, 5 and 6 shared numbers have the same layout with wider number parts, and the 6 table
        /// also keeps the extra ball right after its five numbers.
        /// </summary>
        public const int MATCHES_2_LIMIT = 20000;
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 5];
        /// <summary>
        /// Rows in use in matches_2. matches_find2 resets it, and matches_find2_matches_count
        /// returns the new value after each lookup.
        /// </summary>
        public int matches_2_draws = 0;
        public const int MATCHES_3_LIMIT = 20000;
        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 6];
        public int matches_3_draws = 0;
        public const int MATCHES_4_LIMIT = 2000;
        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 7];
        public int matches_4_draws = 0;
        public const int MATCHES_5_LIMIT = 500;
        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 8];
        public int matches_5_draws = 0;
        public const int MATCHES_6_LIMIT = 100;
        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 9];
        public int matches_6_draws = 0;
        /// <summary>
        /// Count of loaded draws, which is also the last used row of nums, xball and drawdate. The
        /// ej and em readers reset and reuse this same field as their own row counter, and update
        /// increments it when a draw is added by hand.
        /// </summary>
        public int draws = 0;
        public const int BEST_COMBOS_LIMIT = 200000;
        /// <summary>
        /// Candidate sets. Columns 1..5 hold the numbers, column 6 the highest match level found
        /// against the history and column 7 how many draws reached that level; combos_total gives
        /// the number of rows in use.
        /// </summary>
        public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 8];

        /// <summary>
        /// Used as the highest rank that combos_find draws from and as the cap on header lines kept
        /// by combos_readnums_mod. It also sizes several token buffers, which Split then replaces.
        /// </summary>
        public const int COMBOS_LIMIT = 20;
        /// <summary>
        /// Chunk size: combos_find_all_nums fills all_combos with up to 200,000 sets before writing
        /// them to a chunk file.
        /// </summary>
        public const int ALL_COMBOS_SIZE = 200000;
        public int combos_total_all = 0;
        public int all_combos_total = 0;
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 6];
        public const int ALL_COMBOS_LIMIT = 69;
        public const int ALL_COMBOS_LIMIT_NUMS = 350000;
        /// <summary>
        /// Working area for trimming. combos_trim3 loads each chunk behind the rows kept so far, so
        /// the trimmed total plus the next 200,000-set chunk must stay within 350,000 rows. Columns
        /// 6 and 7 receive the match level and count.
        /// </summary>
        public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS + 1, 8];
        /// <summary>
        /// Number of recent draws that combos_find2 and combos_find5 pass to sort.
        /// analysisnumsrankavg sets it to draws on its sixth window; until then it is zero, and
        /// sort(0) tallies no draws.
        /// </summary>
        public static int combos_drawstosort = 0;

        public const int RNG_LIMIT = 1000000;
        /// <summary>
        /// Random sets produced by random_generator, one set per row in columns 1..5, with room for
        /// up to RNG_LIMIT rows.
        /// </summary>
        public int[,] nums_rng = new int[RNG_LIMIT + 1, 6];
        /// <summary>
        /// Tallies kept by random_generator: values above NUMLIMIT / 2 (34) against the rest, with
        /// each group split again by whether the value came in the first or the second half of all
        /// generated values.
        /// </summary>
        public int rng_less_than_half = 0;
        public int rng_greater_than_half = 0;
        public int rng_bottom_half_LT = 0;
        public int rng_top_half_LT = 0;
        public int rng_bottom_half_GT = 0;
        public int rng_top_half_GT = 0;
        public int rng_avg = 0;
        public int rng_count = 0;
        public int[] rng_range = new int[8];

        /// <summary>
        /// Chance of one given number on one pick under a uniform draw, 1/69. probability uses it
        /// as the binomial success probability.
        /// </summary>
        public const double P = (double)1 / (double)NUMLIMIT;
        /// <summary>
        /// Numbers paired with their computed percentages, indexed 1..NUMLIMIT. probability fills
        /// the array and then orders it by percentage, highest first.
        /// </summary>
        private prob_struct[] prob_array = new prob_struct[NUMLIMIT + 1];
        public struct prob_struct
        {
            public int num;
            public double prob;
        };
        public int combos_total = 0;
        /// <summary>
        /// Flags recording which Best Combinations method ran last. combos_output chooses its file
        /// name and header from flags 2 to 5 and then clears them, and do_combos_6 stops
        /// combos_find4 from showing its count message.
        /// </summary>
        public bool do_combos_2 = false;
        public bool do_combos_3 = false;
        public bool do_combos_4 = false;
        public bool do_combos_5 = false;
        public bool do_combos_6 = false;
        /// <summary>
        /// Trim threshold passed from the input dialogs to the trim calls; -1 means the user
        /// cancelled and no trimming should take place.
        /// </summary>
        public int combos_condition_output = 0;
        /// <summary>
        /// Inputs of combos_all_input: how many numbers two kept sets may share (1-3) and how many
        /// high numbers one set may hold (1-2). Both stay -1 until valid input arrives.
        /// </summary>
        public int combos_all_matches_input = 0;
        public int combos_all_limit_input = 0;
        public int combos_all_sortsize_input = 0;
        public bool combos_all_OK = false;
        /// <summary>
        /// Inputs of random_analyze_input. The match threshold and limit are 1..3, or -1 when left
        /// blank; the sort size is the count of random sets to generate, 1,000 to 100,000.
        /// </summary>
        public int combos_matches_input = 0;
        public int combos_limit_input = 0;
        public int combos_sortsize_input = 0;
        public bool combos_OK = false;
        /// <summary>
        /// Set by combos_2 to combos_5 to decide whether the match step runs after the user
        /// declined to trim.
        /// </summary>
        public bool combos_find_matches = false;
        /// <summary>
        /// Numbers above 59 and extra balls above 26 are handled as a separate high group. sort and
        /// analysisnumsrank move them to the end of the ranking, trims receive 59 as the threshold,
        /// and check_matches rejects extra balls above 26.
        /// </summary>
        public const int NUMS_FILTER = 59;
        public const int XBALL_FILTER = 26;
        /// <summary>
        /// Text of the non-numeric header lines read by combos_readnums_mod. It is written back at
        /// the top of every converted or sorted output file.
        /// </summary>
        public string combos_headers = "";

        /// <summary>
        /// Names of the chunk files, each beginning with a backslash, indexed from 1.
        /// combos_files_total marks the last used slot after generation or after combos_files_read.
        /// </summary>
        public string[] combos_files = new string[230];
        private int combos_files_total = 0;

        /// <summary>
        /// Becomes false when the history file could not be found or held out-of-range numbers.
        /// dates, update and the parse step of readnums check it.
        /// </summary>
        public bool inputfilefound = false;

        /// <summary>
        /// The worker and its dialog are used only by the chunk-generation path that combos_all_mod
        /// starts.
        /// </summary>
        BackgroundWorker backgroundWorker1;
        private Dialog4_progress d1;

        /// <summary>
        /// Constructing the object loads the history at once, so construction creates folders, may
        /// copy the bundled history file and may show message boxes.
        /// </summary>
        public Powerball(Form form_1)
        {
            form1 = form_1;
            readnums();
        }

        /// <summary>
        /// Milliseconds the UI thread sleeps between progress-bar refreshes while it waits for a
        /// background task.
        /// </summary>
        public const int TASK_SLEEP = 50;

        /// <summary>
        /// Lets the user convert one file after another. Each chosen file is parsed by
        /// process_ej_read_data_all and saved through a save dialog by process_ej_write_data_all,
        /// until the user cancels the open dialog or answers No.
        /// </summary>
        public void process_ej()
        {
            // Points the shared static appPath at a different folder for the rest of the session;
            // outputFolder, computed earlier, does not follow the change.
            string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            appPath += "\\Lottery Analyzer Expert CS";
            Powerball.appPath = appPath;

            appPath = appPath + "\\ej";
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = appPath;
            ofd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;

            bool reloop = true;
            while (reloop)
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    // Rebuilding the path from its folder and file name gives the same full path
                    // as ofd.FileName.
                    string file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    string path = folder1 + "\\" + file1;

                    process_ej_read_data_all(path);
                    process_ej_write_data_all();
                }

                if (MessageBox.Show("Would you like to open another ej file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    reloop = false;
                }
            }
        }

        /// <summary>
        /// Rows 0..DRAWS_LIMIT-1 for converted records: five numbers in columns 1..5, two extra
        /// numbers in ej_s1 and ej_s2, and the date text in ej_date.
        /// </summary>
        public int[,] ej_nums = new int[DRAWS_LIMIT, 6];
        public int[] ej_s1 = new int[DRAWS_LIMIT];
        public int[] ej_s2 = new int[DRAWS_LIMIT];
        public string[] ej_date = new string[DRAWS_LIMIT];
        /// <summary>
        /// Reads a file in which a date line precedes each numbers line, and puts both into the
        /// same row. When path2 is empty the user picks the file, and Cancel leaves every array
        /// untouched.
        /// </summary>
        public void process_ej_read_data(string path2)
        {
            int i, j;
            bool reloop;
            string Line;
            string[] Temp = new string[80];
            char[] delimiterChars = { ' ' };
            OpenFileDialog ofd = new OpenFileDialog();
            string file1 = "";
            string filelocation = "";

            if (path2 == "")
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    filelocation = folder1 + "\\" + file1;
                    reloop = true;
                }
                else
                {
                    reloop = false;
                }
            }
            else
            {
                filelocation = path2;
                reloop = true;
            }

            if (reloop)
            {
                StreamReader inFile = new StreamReader(filelocation);

                draws = 0;
                while ((Line = inFile.ReadLine()) != null)
                {
                    // Splitting on single spaces leaves empty tokens where spaces repeat. The loop
                    // below moves the non-empty tokens to the front and leaves stale entries after
                    // them: "5  12 30" splits into 5, "", 12, 30 and becomes 5, 12, 30, 30 with
                    // index 2.
                    Temp = Line.Split(delimiterChars);
                    int index = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            index++;
                            Temp[index] = Temp[i];
                        }
                    }
                    // A line made only of spaces leaves Temp[0] empty, so it is skipped just like
                    // an empty line.
                    if (Line == "" || Temp[0] == "")
                    {
                        continue;
                    }
                    // The row counter moves forward first. If the first token is not a number, the
                    // line is a date heading for that new row; otherwise the counter moves back,
                    // so the numbers land in the row the preceding date opened. A numbers line
                    // that comes before any date line lands in row 0.
                    draws++;
                    try
                    {
                        Convert.ToInt32(Temp[0]);
                    }
                    catch (Exception exc)
                    {
                        process_ej_date(Temp);
                        continue;
                    }
                    draws--;
                    // Numbers lines carry no leading row number: tokens 0-4 are the five numbers
                    // and tokens 5 and 6 are the two extras.
                    int col = 0;
                    for (i = 1; i <= 5; i++)
                    {
                        ej_nums[draws, i] = Convert.ToInt32(Temp[col]);
                        col++;
                    }
                    ej_s1[draws] = Convert.ToInt32(Temp[5]);
                    ej_s2[draws] = Convert.ToInt32(Temp[6]);
                }

                inFile.Close();
            }
        }

        /// <summary>
        /// Reads a file in which each non-blank line is a complete record: a leading token, the
        /// date at token 1, five numbers at tokens 2-6 and two extras at tokens 7 and 8. A
        /// non-numeric value in any of those number positions raises FormatException out of this
        /// method.
        /// </summary>
        public void process_ej_read_data_all(string path2)
        {
            int i, j;
            bool reloop;
            string Line;
            string[] Temp = new string[80];
            char[] delimiterChars = { ' ' };
            OpenFileDialog ofd = new OpenFileDialog();
            string file1 = "";
            string filelocation = "";

            if (path2 == "")
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    filelocation = folder1 + "\\" + file1;
                    reloop = true;
                }
                else
                {
                    reloop = false;
                }
            }
            else
            {
                filelocation = path2;
                reloop = true;
            }

            if (reloop)
            {
                StreamReader inFile = new StreamReader(filelocation);

                // Rows start at 1, counted in the shared draws field.
                draws = 0;
                while ((Line = inFile.ReadLine()) != null)
                {
                    Temp = Line.Split(delimiterChars);
                    int index = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            index++;
                            Temp[index] = Temp[i];
                        }
                    }
                    if (Line == "" || Temp[0] == "")
                    {
                        continue;
                    }
                    draws++;

                    ej_date[draws] = Temp[1];
                    int col = 2;
                    for (i = 1; i <= 5; i++)
                    {
                        ej_nums[draws, i] = Convert.ToInt32(Temp[col]);
                        col++;
                    }
                    ej_s1[draws] = Convert.ToInt32(Temp[7]);
                    ej_s2[draws] = Convert.ToInt32(Temp[8]);
                }

                inFile.Close();
            }
        }

        /// <summary>
        /// Turns a date heading into month/day/year text. Token 1 supplies the day with every
        /// non-digit removed, token 2 the full English month name and token 3 the year; a day token
        /// of 7th gives the digits 7, which are padded to 07.
        /// </summary>
        public void process_ej_date(string[] Temp)
        {
            string day = new string((from c in Temp[1] where Char.IsDigit(c) select c).ToArray());
            // Throws if the day token contains no digit. A month name not in the list leaves month
            // empty.
            if (Convert.ToInt32(day) < 10)
            {
                day = day.PadLeft(2, '0');
            }
            string month = "";
            if (Temp[2] == "January") { month = "01"; }
            else if (Temp[2] == "February") { month = "02"; }
            else if (Temp[2] == "March") { month = "03"; }
            else if (Temp[2] == "April") { month = "04"; }
            else if (Temp[2] == "May") { month = "05"; }
            else if (Temp[2] == "June") { month = "06"; }
            else if (Temp[2] == "July") { month = "07"; }
            else if (Temp[2] == "August") { month = "08"; }
            else if (Temp[2] == "September") { month = "09"; }
            else if (Temp[2] == "October") { month = "10"; }
            else if (Temp[2] == "November") { month = "11"; }
            else if (Temp[2] == "December") { month = "12"; }
            string year = Temp[3];
            // Written into the row that process_ej_read_data has just opened.
            ej_date[draws] = month + "/" + day + "/" + year;
        }

        /// <summary>
        /// Writes the converted rows newest first after whatever header text combos_headers holds
        /// (an empty line if nothing was read into it), then opens the saved file in Notepad.
        /// </summary>
        public void process_ej_write_data()
        {
            int i, j;
            string res;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text Files | *.txt";
            saveFileDialog1.DefaultExt = "txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(saveFileDialog1.OpenFile());
                string fname = saveFileDialog1.FileName;

                res = combos_headers;
                outFile.WriteLine(res);
                // Counts down from the last row, so the newest record is written first.
                for (i = draws; i >= 1; i--)
                {
                    // Pads the row number to four characters before two more spaces: 7 gets three
                    // pad spaces, 42 two and 315 one. Each number then takes four characters: a
                    // space for single digits plus two separator spaces.
                    res = i.ToString();
                    if (i < 10) res += " ";
                    if (i < 100) res += " ";
                    if (i < 1000) res += " ";
                    res += "  ";
                    res += ej_date[i];
                    for (j = 1; j <= 5; j++)
                    {
                        if (ej_nums[i, j] < 10) res += " ";
                        res += "  ";
                        res += ej_nums[i, j].ToString();
                    }
                    res += "  ";
                    if (ej_s1[i] < 10) res += " ";
                    res += ej_s1[i].ToString();
                    res += "  ";
                    if (ej_s2[i] < 10) res += " ";
                    res += ej_s2[i].ToString();
                    outFile.WriteLine(res);
                }
                outFile.Close();

                // Opens the file that was just written so the user can check the conversion.
                Process.Start("Notepad.exe", fname);
            }
        }

        /// <summary>
        /// Same layout as process_ej_write_data, but the rows run oldest first.
        /// </summary>
        public void process_ej_write_data_all()
        {
            int i, j;
            string res;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text Files | *.txt";
            saveFileDialog1.DefaultExt = "txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(saveFileDialog1.OpenFile());
                string fname = saveFileDialog1.FileName;

                res = combos_headers;
                outFile.WriteLine(res);
                for (i = 1; i <= draws; i++)
                {
                    res = i.ToString();
                    if (i < 10) res += " ";
                    if (i < 100) res += " ";
                    if (i < 1000) res += " ";
                    res += "  ";
                    res += ej_date[i];
                    for (j = 1; j <= 5; j++)
                    {
                        if (ej_nums[i, j] < 10) res += " ";
                        res += "  ";
                        res += ej_nums[i, j].ToString();
                    }
                    res += "  ";
                    if (ej_s1[i] < 10) res += " ";
                    res += ej_s1[i].ToString();
                    res += "  ";
                    if (ej_s2[i] < 10) res += " ";
                    res += ej_s2[i].ToString();
                    outFile.WriteLine(res);
                }
                outFile.Close();

                Process.Start("Notepad.exe", fname);
            }

        }

        /// <summary>
        /// Rows for the second layout, with the same column use as the ej arrays.
        /// </summary>
        public int[,] em_nums = new int[DRAWS_LIMIT, 6];
        public int[] em_s1 = new int[DRAWS_LIMIT];
        public int[] em_s2 = new int[DRAWS_LIMIT];
        public string[] em_date = new string[DRAWS_LIMIT];

        /// <summary>
        /// Same loop as process_ej for the second layout: it reads with process_em_read_data_all,
        /// writes with process_em_write_data_all, and also redirects the static appPath.
        /// </summary>
        public void process_em()
        {
            string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            appPath += "\\Lottery Analyzer Expert CS";
            Powerball.appPath = appPath;

            appPath = appPath + "\\em";
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = appPath;
            ofd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;

            bool reloop = true;
            while (reloop)
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    string file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    string path = folder1 + "\\" + file1;

                    process_em_read_data_all(path);
                    process_em_write_data_all();
                }

                if (MessageBox.Show("Would you like to open another ej file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    reloop = false;
                }
            }
        }

        /// <summary>
        /// Each non-empty line whose first token is not Draws is a record: the date at token 1,
        /// five numbers at tokens 2-6 and the extras at tokens 7 and 8. A bad value shows the row's
        /// date in a message box and keeps the row with whatever fields were read before the
        /// failure.
        /// </summary>
        public void process_em_read_data_all(string path2)
        {
            int i, j;
            bool reloop;
            string Line;
            string[] Temp = new string[80];
            char[] delimiterChars = { ' ' };
            OpenFileDialog ofd = new OpenFileDialog();
            string file1 = "";
            string filelocation = "";

            if (path2 == "")
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    filelocation = folder1 + "\\" + file1;
                    reloop = true;
                }
                else
                {
                    reloop = false;
                }
            }
            else
            {
                filelocation = path2;
                reloop = true;
            }

            if (reloop)
            {
                StreamReader inFile = new StreamReader(filelocation);

                draws = 0;
                while ((Line = inFile.ReadLine()) != null)
                {
                    if (Line != "")
                    {
                        Temp = Line.Split(delimiterChars);
                        int index = -1;
                        for (i = 0; i < Temp.Length; i++)
                        {
                            if (Temp[i] != "")
                            {
                                index++;
                                Temp[index] = Temp[i];
                            }
                        }
                        // Skips the heading line.
                        if (Temp[0] != "Draws")
                        {
                            draws++;
                            em_date[draws] = Temp[1];
                            try
                            {
                                int col = 2;
                                for (i = 1; i <= 5; i++)
                                {
                                    em_nums[draws, i] = Convert.ToInt32(Temp[col]);
                                    col++;
                                }
                                em_s1[draws] = Convert.ToInt32(Temp[7]);
                                em_s2[draws] = Convert.ToInt32(Temp[8]);
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(em_date[draws]);
                            }
                        }
                    }
                }

                inFile.Close();
            }
        }

        /// <summary>
        /// Converts a date whose tokens are a three-letter month, a day with a suffix and a year
        /// into month/day/year. The local variable named year holds the month token and the one
        /// named month holds the year token, so the stored text comes out month first.
        /// </summary>
        public void process_em_date(string[] Temp)
        {
            string year = Temp[1];
            string day = new string((from c in Temp[2] where Char.IsDigit(c) select c).ToArray());
            if (Convert.ToInt32(day) < 10)
            {
                day = day.PadLeft(2, '0');
            }

            string month = Temp[3];
            if (year == "Jan") { year = "01"; }
            else if (year == "Feb") { year = "02"; }
            else if (year == "Mar") { year = "03"; }
            else if (year == "Apr") { year = "04"; }
            else if (year == "May") { year = "05"; }
            else if (year == "Jun") { year = "06"; }
            else if (year == "Jul") { year = "07"; }
            else if (year == "Aug") { year = "08"; }
            else if (year == "Sep") { year = "09"; }
            else if (year == "Oct") { year = "10"; }
            else if (year == "Nov") { year = "11"; }
            else if (year == "Dec") { year = "12"; }

            em_date[draws] = year + "/" + day + "/" + month;
        }

        /// <summary>
        /// Writes the em rows oldest first with no header line. num runs alongside i and supplies
        /// the printed row number.
        /// </summary>
        public void process_em_write_data_all()
        {
            int i, j;
            string res;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text Files | *.txt";
            saveFileDialog1.DefaultExt = "txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(saveFileDialog1.OpenFile());
                string fname = saveFileDialog1.FileName;

                int num = 1;
                for (i = 1; i <= draws; i++)
                {
                    res = num.ToString();
                    if (num < 10) res += " ";
                    if (num < 100) res += " ";
                    if (num < 1000) res += " ";
                    res += "  ";
                    num++;

                    res += em_date[i];
                    for (j = 1; j <= 5; j++)
                    {
                        if (em_nums[i, j] < 10) res += " ";
                        res += "  ";
                        res += em_nums[i, j].ToString();
                    }
                    res += "  ";
                    if (em_s1[i] < 10) res += " ";
                    res += em_s1[i].ToString();
                    res += "  ";
                    if (em_s2[i] < 10) res += " ";
                    res += em_s2[i].ToString();
                    outFile.WriteLine(res);
                }
                outFile.Close();

                Process.Start("Notepad.exe", fname);
            }
        }

        /// <summary>
        /// Reports free physical memory from the Memory / Available MBytes performance counter, and
        /// total virtual memory from ComputerInfo converted from bytes to MB by dividing by
        /// 1,048,576.
        /// </summary>
        private void displayMemory()
        {
            ramCounter = new PerformanceCounter("Memory", "Available MBytes", true);
            string ram_msg = Convert.ToInt32(ramCounter.NextValue()).ToString() + " Mb";
            ComputerInfo computerInfo = new ComputerInfo();
            string total_ram = (((ulong.Parse(computerInfo.TotalVirtualMemory.ToString())) / 1048576)).ToString() + " MB";

            MessageBox.Show("This application can take 70 Mb of memory. You have currently available "
                + ram_msg + " of memory out of " + total_ram + " total virtual memory available for this 32 bit application." +
                "\r\n\r\nIf you get an out of memory error it means you don't have enough available memory to run this program. Try running this application with all other applications closed. Or if it is running way too slow close all other applications so this application will run from physical memory instead of virtual memory.");

        }

        /// <summary>
        /// Runs combos_find_all_nums on a BackgroundWorker but still blocks its caller: after
        /// starting the worker it waits in CheckAllThreadsHaveFinishedWorking, which keeps the
        /// message loop running so the progress dialog can step. The dialog closes only after every
        /// chunk file has been handled.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            // Create a background worker thread that ReportsProgress &
            // SupportsCancellation
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            System.Collections.Generic.IList<BackgroundWorker> m_WorkersWithData = new System.Collections.Generic.List<BackgroundWorker>();
            d1 = new Dialog4_progress();
            d1.pBar1.Minimum = 0;
            // 57 steps, one per ReportProgress call. The 11,238,513 five-number sets of 1-69,
            // split into chunks of 200,000, give 56 full chunks and one of 38,513.
            d1.pBar1.Maximum = 57;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            // Uses Show rather than ShowDialog, so this method continues and starts the worker
            // while the dialog stays open.
            d1.Show();

            // Attach event handlers
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            // Progress reporting must be enabled before the worker runs; otherwise ReportProgress
            // throws InvalidOperationException.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            m_WorkersWithData.Add(backgroundWorker1);
            // ProgressChanged is raised through the synchronization context captured by this call,
            // so its handler runs on the UI thread whenever DoEvents processes messages.
            backgroundWorker1.RunWorkerAsync();

            CheckAllThreadsHaveFinishedWorking(m_WorkersWithData);
            d1.Close();
        }

        /// <summary>
        /// Polls once a second until no worker in the list is busy, pumping messages each time so
        /// the form and the progress dialog stay responsive, and then empties the list.
        /// </summary>
        private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            bool bAllFinishedWorking = false;
            while (!bAllFinishedWorking)
            {
                bAllFinishedWorking = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;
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
            backgroundWorker1.RunWorkerAsync();
        }

        private void cancelAsyncButton_Click(object sender, EventArgs e)
        {
            // Cancel the asynchronous operation.
            this.backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Runs after DoWork returns. An exception thrown inside combos_find_all_nums arrives here
        /// as e.Error and is shown in a message box.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // First, handle the case where an exception was thrown.
            if (e.Error != null)
            {
                // this is overly simplified!  
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                // Next, handle the case where the user canceled the 
                // operation.
                // Note that due to a race condition in 
                // the DoWork event handler, the Cancelled
                // flag may not have been set, even though
                // CancelAsync was called.
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and passes the worker along so the generator can report one
        /// step per chunk.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            combos_find_all_nums(worker, e);
        }

        /// <summary>
        /// The reported percentage is ignored; each report advances the bar by its Step of 1.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            d1.pBar1.PerformStep();
        }

        /// <summary>
        /// Method to download files.
        /// </summary>
        /// <param name="inputFile">Filename for download</param>
        public bool downloadFile(string inputFile, string path)
        {
            // Downloads remoteSite plus the file name into path\filename, replacing any existing
            // file. It returns false after a message when the web request fails; other errors,
            // such as a missing folder, propagate to the caller.
            string remoteUri = remoteSite;
            string fileName = inputFile;
            string localPath = path + "\\" + fileName;

            System.Net.WebClient myWebClient = new System.Net.WebClient();

            try
            {
                // DownloadData holds the whole file in memory before it is written in a single
                // call.
                File.WriteAllBytes(localPath, myWebClient.DownloadData(remoteUri + fileName));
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
        /// Downloads the version file into the application folder, reads its first line and
        /// compares that with VERSION. Every failure ends with a message and no further action.
        /// </summary>
        public void check_for_updates()
        {
            // Built locally from the Documents folder, so an earlier redirection of the static
            // appPath does not change where the version file goes.
            string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert American";
            appPath += "\\LAE_Amer_version.txt";

            string msg = "Please give this a little while to complete.";
            MessageBox.Show(msg);

            double web_version;

            // Downloads the current version file from app's website
            try
            {
                string remoteUri = "http://analyzer-updates.example/versions/";
                string fileName = "LAE_Amer_version.txt", localPath = appPath;
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(remoteUri + fileName, localPath);
            }
            catch (Exception)
            {
                MessageBox.Show("The version check cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@analyzer-updates.example.");
                return;
            }

            // opens the file downloaded and reads the 1st line of data
            StreamReader inFile = new StreamReader(appPath);
            msg = inFile.ReadLine();
            inFile.Close();
            if (msg == null)
            {
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@analyzer-updates.example.");
                return;
            }
            else if (msg.Length > 5 || msg == "")
            {
                // Lines longer than five characters are rejected before parsing, which limits the
                // accepted text to short values such as 1.25.
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@analyzer-updates.example.");
                return;
            }
            // Parsed with the invariant culture, so a dot is the decimal separator whatever the
            // system locale.
            web_version = Convert.ToDouble(msg, System.Globalization.CultureInfo.InvariantCulture);
            // A parsed value of zero is reported as an incomplete check rather than as an older
            // version.
            if (web_version == 0)
            {
                MessageBox.Show("New version check not complete. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@analyzer-updates.example.");
                return;
            }
            if (web_version > VERSION)
            {
                if (MessageBox.Show("A new version is available. Would you like to visit the website?", "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Opens the site in the default browser.
                    Process.Start("http://analyzer-updates.example");
                }
            }
            else
            {
                msg = "You have the latest version.";
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Explains the precomputed files and offers the archive download. It then loops, letting
        /// the user open files from inputFolder\CombosAll to view them in Notepad, re-sort them by
        /// matches or re-sort them by numbers.
        /// </summary>
        public void combos_all()
        {
            MessageBox.Show("These combinations were generated from the the total possible for the " +
            "\r\n5 pick numbers for the games, and the the total possible for the" +
            "\r\n5 pick numbers for the Powerball game." +
            "\r\n\r\n" +
            "They were filtered by match number to get these results:\r\n\r\n" +

            "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n" +
            "Limit: No more than 1-2 numbers above 59 for Powerball and above" +
            "\r\n56 for Mega Millions appearing.\r\n\r\n" +
            "The match number is to reduce the total set of numbers to a" +
            "\r\nmanageable and desirable number of sets of numbers.\r\n\r\n" +

            "The limit number is to get results that reflect a more even" +
            "\r\ndistribution of sets of numbers when sorted by matches.\r\n\r\n" +

            "The sorted by matches on the right are each set of numbers showing" +
            "\r\nmatches against the numbers history.\r\n\r\n" +

            "A lower number there means a possibly better chance of those" +
            "\r\nnumbers being good to use.\r\n\r\n" +

            "Use your File Manager and navigate to the folder" +
            "\r\n\"Lottery Analyzer Expert International/CombosAll\"" +
            "\r\nto find those numbers");

            getZipFile();

            string combos_all_path = inputFolder + "\\CombosAll";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = combos_all_path;
            ofd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;

            bool reloop = true;
            while (reloop)
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    string file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    string path = folder1 + "\\" + file1;

                    // File names must start with P and have c as their fourth character, as names
                    // beginning PB_c do. Other picks show a hint and reopen the dialog without
                    // asking whether to continue.
                    if (file1[0] != 'P' || file1[3] != 'c')
                    {
                        MessageBox.Show("Please make sure you are choosing files that begin with 'PB_ ...'");
                        continue;
                    }

                    if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\nPress NO to just view the file.", "Choose your operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\nThis will give you current matches against\r\nthe current history of drawn numbers.\r\n\r\nPress NO to sort an existing file by numbers.\r\n\r\nThis will just sort by numbers without\r\nupdating the matches.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                                                        
                            // Recounts matches against the history currently loaded, so the result
                            // reflects draws added since the file was made.
                            combos_sort_by_matches(path);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");

                            // Only reorders the sets; the match columns read from the file are
                            // written back unchanged.
                            combos_sort_by_numbers(path);
                        }
                    }
                    else
                    {
                        Process.Start("Notepad.exe", path);
                    }
                }

                if (MessageBox.Show("Would you like to open another Powerball file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    reloop = false;
                }
            }
        }

        /// <summary>
        /// Asks first. On Yes it creates the CombosAll folder, downloads the archive into it on a
        /// thread-pool task that the UI thread waits for, and then extracts the archive; on No
        /// nothing changes.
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

                // Wait blocks the UI thread until the download finishes, so the form does not
                // repaint in the meantime.
                Task.Factory.StartNew(() =>
                    {
                        downloadFile(combosAllZip, path);
                    }).Wait();

                CombosAll_unzip(path);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Runs an extractor executable from the application folder, hidden, with the archive and
        /// the output folder as arguments, and waits for it to exit.
        /// </summary>
        public void CombosAll_unzip(string path)
        {
            string code_path = path + "\\" + combosAllZip;

            string outpath = path;
            if (!Directory.Exists(outpath))
            {
                Directory.CreateDirectory(outpath);
            }
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = Application.StartupPath + "\\7za.exe";
            string fnout = "\"";
            // Both paths are wrapped in quotes so folder names with spaces survive. For a folder D
            // the arguments read: x -y "D\CombosAll-Amer.zip" "-oD".
            outpath = fnout + "-o" + outpath + fnout;
            processStartInfo.Arguments = "x -y " + fnout + code_path + fnout + " " + outpath;
            processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            Process process = new Process();
            process.StartInfo = processStartInfo;
            process.Start();
            process.WaitForExit();
            // One extra second of waiting after the process exits, before callers look for the
            // extracted files.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Shows the number, date and numbers of the last loaded draw in a dialog. Nothing is shown
        /// when the history failed to load.
        /// </summary>
        public void dates()
        {
            string msg;

            Dialog14_dates d111 = new Dialog14_dates();

            if (inputfilefound)
            {
                d111.label1.Text = "USA Powerball";

                d111.textBox1.Text = draws.ToString();

                d111.textBox2.Text = drawdate[draws];

                // The five main numbers separated by two spaces, then six spaces and the extra
                // ball.
                msg = nums[draws, 1].ToString() + "  " + nums[draws, 2].ToString() + "  " + nums[draws, 3].ToString() + "  " + nums[draws, 4].ToString() + "  " + nums[draws, 5].ToString() + "      " + xball[draws].ToString();
                d111.textBox167.Text = msg;

                if (d111.ShowDialog() == DialogResult.OK)
                {
                    d111.Close();
                }
            }
        }

        /// <summary>
        /// Opens the working copy of the history file in Notepad for manual editing. readnums must
        /// run again before any edits take effect.
        /// </summary>
        public void open_input_file()
        {
            string path = inputFolder + "\\" + input_file;
            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Loads the history into nums, xball and drawdate and then checks every draw's ranges; on
        /// success it writes numberstest.txt through printnums. On a range error it writes the
        /// offending line to numbersrangetest.txt, clears inputfilefound, shows the draw's date and
        /// returns without printing.
        /// </summary>
        public void readnums()
        {
            int i, j;
            bool reloop;
            string Line;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };

            // The file counts as found until copyFile or the range check says otherwise.
            inputfilefound = true;

            string path = inputFolder;
            // Bundled copy next to the executable, used to create or refill the working copy.
            string path2 = Application.StartupPath + "\\" + input_file;

            // Facebook Lottery Analyzer Expert has to have the input file in the application's folder under 'Documents'.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Facebook Lottery Analyzer Expert has to output the results to the application's folder under 'Documents'.
            if (!Directory.Exists(outputFolderGame))
            {
                Directory.CreateDirectory(outputFolderGame);
            }

            path = path + "\\" + input_file;
            // A missing or zero-length working file is replaced by the bundled copy; any other
            // content is parsed as it is.
            if (!File.Exists(path))
            {
                copyFile(path2, path);
            }
            else if (new FileInfo(path).Length == 0)
            {
                MessageBox.Show("The Powerball input file in the working folder" +
                    "\r\n\r\n'Documents\\Lottery Analyzer Expert CS'is reading empty." +
                    "\r\n\r\nNow copying the initial input file from the application path.");

                copyFile(path2, path);
            }

            if (inputfilefound)
            {
                StreamReader inFile = new StreamReader(path);

                // Rows start at 1 and draws is bumped after each record, so it ends one past the
                // last row and is corrected after the loop.
                draws = 1;
                while ((Line = inFile.ReadLine()) != null)
                {
                    Temp = Line.Split(delimiterChars);
                    int index = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            index++;
                            Temp[index] = Temp[i];
                        }
                    }
                    // Blank lines, lines of spaces and the heading line starting with Draw are
                    // skipped. Records carry a leading token, the date at token 1, five numbers at
                    // tokens 2-6 and the extra ball at token 7; a non-numeric value in those
                    // positions throws FormatException.
                    if (Line != "" && Temp[0] != "" && Temp[0] != "Draw")
                    {
                        drawdate[draws] = Temp[1];
                        int col = 2;
                        for (i = 1; i <= 5; i++)
                        {
                            nums[draws, i] = Convert.ToInt32(Temp[col]);
                            col++;
                        }
                        xball[draws] = Convert.ToInt32(Temp[7]);
                        draws++;
                    }
                }
                inFile.Close();

                // A file with 3 records leaves the counter at 4, which becomes 3 here.
                draws = draws - 1;

                // Any line is written to this file only when a bad draw is found; otherwise the
                // file is left empty.
                path = outputFolderGame + "numbersrangetest.txt";
                StreamWriter outFile = new StreamWriter(path);
                // Draws are checked in order, and the first offending one stops the scan.
                for (i = 1; i <= draws; i++)
                {
                    reloop = false;
                    Line = drawdate[i];
                    string date = drawdate[i];
                    for (j = 1; j <= 5; j++)
                    {
                        // Each main number must lie in 1..69. Line collects the draw in the output
                        // layout for the error file.
                        if (nums[i, j] < 1 || nums[i, j] > NUMLIMIT)
                        {
                            reloop = true;
                        }
                        if (nums[i, j] < 10)
                        {
                            Line += " ";
                        }
                        Line = Line + "  " + nums[i, j].ToString();
                    }
                    if (xball[i] < 10)
                    {
                        Line += " ";
                    }
                    Line = Line + "  " + xball[i].ToString();
                    // The extra ball must lie in 1..42, and after draw 1865 it must also be at
                    // most 26: an extra ball of 30 passes at draw 1000 but fails at draw 1866.
                    if (xball[i] < 1 || xball[i] > XLIMIT)
                    {
                        reloop = true;
                    }
                    else if (i > LAST_CHANGE_DRAW_NUMBER)
                    {
                        if (xball[i] > XBALL_FILTER) reloop = true;
                    }
                    if (reloop)
                    {
                        outFile.WriteLine(Line);
                        inputfilefound = false;
                        Line = "Input file for Powerball has out of range numbers"
                            + "\r\nfor date " + date;
                        MessageBox.Show(Line);
                        outFile.Close();
                        return;
                    }
                }
                outFile.Close();
            }

            // Also runs when the file could not be found. It then uses whatever draws holds, which
            // is zero at construction, so only the heading is written.
            printnums();
        }

        /// <summary>
        /// Writes every loaded draw as one line under a heading: the row number padded to a fixed
        /// width, the date, the five numbers and the extra ball.
        /// </summary>
        public void printnums()
        {
            string Line;
            int i, j;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "numberstest.txt");

            Line = "Draw  Date         1   2   3   4   5  PB\r\n";
            outFile.WriteLine(Line);
            for (i = 1; i <= draws; i++)
            {
                // The row number gets two spaces plus one more for each digit it lacks up to four
                // digits: 5 is followed by five spaces and 120 by three.
                Line = i.ToString() + "  ";
                if (i < 10)
                {
                    Line += " ";
                }
                if (i < 100)
                {
                    Line += " ";
                }
                if (i < 1000)
                {
                    Line += " ";
                }
                Line = Line + drawdate[i];
                for (j = 1; j <= 5; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        Line += " ";
                    }
                    Line = Line + "  " + nums[i, j].ToString();
                }
                if (xball[i] < 10)
                {
                    Line += " ";
                }
                Line = Line + "  " + xball[i].ToString();

                outFile.WriteLine(Line);
            }
            outFile.Close();
        }

        /// <summary>
        /// Copies src to dest line by line, creating or overwriting dest. When src is missing it
        /// clears inputfilefound and shows a message instead, leaving dest as it was.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            if (!File.Exists(src))
            {
                inputfilefound = false;
                MessageBox.Show("Input file for Powerball Not Found");
                return;
            }

            string Line;
            StreamReader inFile = new StreamReader(src);
            StreamWriter outFile = new StreamWriter(dest);
            // Line endings in dest become WriteLine's newline whatever src used.
            while ((Line = inFile.ReadLine()) != null)
            {
                outFile.WriteLine(Line);
            }
            inFile.Close();
            outFile.Close();
        }

        /// <summary>
        /// Adds new draws in one of two ways. Either it downloads the whole history file, replacing
        /// the working copy and reloading it through readnums, or it appends one draw entered in a
        /// dialog. The manual path writes straight into the in-memory arrays without the range
        /// check that readnums applies.
        /// </summary>
        public void update()
        {
            string msg;
            string mm;
            string dd;
            string yyyy;
            string n1;
            string n2;
            string n3;
            string n4;
            string n5;
            string xb;
            Dialog6_pb_update d1 = new Dialog6_pb_update();
            // The same file as inputFolder plus input_file.
            string path = inputFolder + "\\powerballnumbers.txt";

            msg = "Select Yes to update the Powerball input file from the web.\r\n\r\nIf so, give it a minute to complete.\r\n\r\nSelect No to update manually.";
            if (MessageBox.Show(msg, "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!downloadFile(input_file, inputFolder))
                {
                    return;
                }
                // A zero-length download is reported, and readnums then replaces the empty file
                // with the bundled copy.
                if (new FileInfo(path).Length == 0)
                {
                    MessageBox.Show("Your file did not download correctly. It is showing empty.");
                    readnums();
                    return;
                }
                readnums();
                MessageBox.Show("Your file should be updated now.");
                return;
            }

            if (inputfilefound)
            {
                bool reloop = true;
                while (reloop)
                {
                    // The dialog reopens after an incomplete entry; Cancel closes it without any
                    // change.
                    if (d1.ShowDialog() == DialogResult.OK)
                    {
                        bool reds = true;

                        mm = d1.listBox1.Text;
                        dd = d1.listBox3.Text;
                        yyyy = d1.listBox5.Text;
                        n1 = d1.listBox7.Text;
                        n2 = d1.listBox8.Text;
                        n3 = d1.listBox9.Text;
                        n4 = d1.listBox10.Text;
                        n5 = d1.listBox11.Text;
                        xb = d1.listBox12.Text;

                        // Every one of the nine list boxes must have a selection.
                        if (mm == "" || dd == "" || yyyy == "" || n1 == "" || n2 == "" || n3 == "" || n4 == "" || n5 == "" || xb == "")
                        {
                            reds = false;
                            MessageBox.Show("You must select a month, day, year and numbers");
                        }

                        if (reds)
                        {
                            int i;
                            // Opened in append mode, so the new record goes after the last line of
                            // the file.
                            StreamWriter outFile = new StreamWriter(path, true);

                            // The new draw also takes the next row in memory, so later analysis in
                            // this session includes it without a reload.
                            draws = draws + 1;
                            nums[draws, 1] = Convert.ToInt32(n1);
                            nums[draws, 2] = Convert.ToInt32(n2);
                            nums[draws, 3] = Convert.ToInt32(n3);
                            nums[draws, 4] = Convert.ToInt32(n4);
                            nums[draws, 5] = Convert.ToInt32(n5);
                            xball[draws] = Convert.ToInt32(xb);
                            // The date is stored as month/day/year from the three selections.
                            msg = mm + "/";
                            msg = msg + dd + "/";
                            msg += yyyy;
                            drawdate[draws] = msg;
                            // Same layout as the rows printnums writes, so readnums later finds
                            // the date at token 1, the numbers at tokens 2-6 and the extra ball at
                            // token 7.
                            msg = draws.ToString();
                            if (draws < 10)
                            {
                                msg += " ";
                            }
                            if (draws < 100)
                            {
                                msg += " ";
                            }
                            if (draws < 1000)
                            {
                                msg += " ";
                            }
                            msg = msg + "  " + drawdate[draws];
                            for (i = 1; i <= 5; i++)
                            {
                                if (nums[draws, i] < 10)
                                {
                                    msg += " ";
                                }
                                msg = msg + "  " + nums[draws, i].ToString();
                            }
                            if (xball[draws] < 10)
                            {
                                msg += " ";
                            }
                            msg = msg + "  " + xball[draws].ToString();

                            outFile.WriteLine(msg);

                            outFile.Close();

                            MessageBox.Show("Your Powerball input file should be updated now.");

                            reloop = false;
                        }
                    }
                    else
                    {
                        d1.Close();
                        reloop = false;
                    }
                }
                return;
            }
            else
            {
                // Reached when the last load failed; manual entry is refused until the file loads
                // cleanly.
                MessageBox.Show("The Powerball input file was not found or there is" +
                "\r\nsome bad data in it." +
                "\r\n\r\nCheck PB_numbersrangetest.txt");
            }
        }

        // this is the matches option
        public void matches()
        {
            // Builds the shared-number tables for every pair of draws, then lets the user order
            // them by totals or by numbers. Each ordering goes to its own file, which opens in
            // Notepad.
            string path_totals = outputFolderGame + "matchestotals.txt";
            string path_numbers = outputFolderGame + "matchesnumbers.txt";

            MessageBox.Show("Give this a minute to complete." +
            "\r\nIt depends on the processing speed of your computer.");

            matches_find2();

            if (MessageBox.Show("Press YES to sort the results by totals." +
                                    "\r\n\r\nPress NO to sort the results by numbers.",
                                 "Choose how to sort results",
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Sorting rearranges the tables in place, and the next call to matches rebuilds
                // them from scratch through matches_find2.
                matches_sort_totals();
                matches_output(path_totals);
            }
            else
            {
                matches_sort_nums();
                matches_output(path_numbers);
            }
        }

        /// <summary>
        /// Compares every pair of draws i &lt; j and records each distinct set of shared main
        /// numbers once, in the table for its size. The sizes are 2, 3, 4, 5 shared with different
        /// extra balls, and 5 shared with the same extra ball, which counts as 6; pairs sharing 0
        /// or 1 number are ignored.
        /// </summary>
        public void matches_find2()
        {
            int i, j, k, l, m, n, w;
            int[] matches_num = new int[6];

            // init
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
            // Resetting these counters is what empties the tables; rows beyond a counter are
            // ignored by every later step.
            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;

            for (i = 1; i <= draws; i++)
            {
                // Becomes true on the pair (i, draws), the last pair in which draw i is the
                // earlier draw.
                bool lastdraw = false;

                for (j = i + 1; j <= draws; j++)
                {
                    if (j == draws)
                    {
                        lastdraw = true;
                    }

                    // Shared numbers are collected in matches_num[1..count] in draw i's column
                    // order. Because a draw's five numbers are distinct, the count is at most 5.
                    for (k = 1; k <= 5; k++)
                    {
                        matches_num[k] = 0;
                    }
                    int matches_count = 0;
                    int index = 0;
                    // find matches
                    for (k = 1; k <= 5; k++)
                    {
                        for (l = 1; l <= 5; l++)
                        {
                            if (nums[i, k] == nums[j, l])
                            {
                                index++;
                                matches_count++;
                                matches_num[index] = nums[i, k];
                            }
                        }
                    }
                    // The three numbers after the table are, in order, how many number columns it
                    // has, its total column and its already-counted flag column.
                    if (matches_count == 2)
                    {
                        matches_2_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches_num,
                            matches_2_draws, matches_2, 2, 3, 4);
                    }
                    else if (matches_count == 3)
                    {
                        matches_3_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches_num,
                            matches_3_draws, matches_3, 3, 4, 5);
                    }
                    else if (matches_count == 4)
                    {
                        matches_4_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches_num,
                            matches_4_draws, matches_4, 4, 5, 6);
                    }
                    else if (matches_count == 5 && xball[i] != xball[j])
                    {
                        // Five shared numbers with different extra balls go to the 5 table without
                        // the extra ball.
                        matches_5_draws = matches_find2_matches_count(matches_count, 0, xball[j], matches_num,
                            matches_5_draws, matches_5, 5, 6, 7);
                    }
                    else if (matches_count == 5 && xball[i] == xball[j])
                    {
                        // Count 6 is the value the helper compares against; it adds one to five
                        // equal numbers only when the extra balls also match.
                        matches_count = 6;
                        matches_6_draws = matches_find2_matches_count(matches_count, 1, xball[j], matches_num,
                            matches_6_draws, matches_6, 5, 7, 8);
                    }

                    // converts total count to 1 for last draw (last time matched) for each match
                    if (lastdraw)
                    {
                        // sets total for matches 2 numbers
                        for (m = 1; m <= matches_2_draws; m++)
                        {
                            // Once draw i has been compared with every later draw, every row
                            // created so far is flagged, so later pairs that produce the same set
                            // no longer add to its total. A total therefore counts pairs from the
                            // pass that created the row: if draws 1, 5 and 9 share exactly 7 and
                            // 12, pass 1 records the pair twice (total 2) and pass 5's pair (5, 9)
                            // adds nothing.
                            matches_2[m, 4] = 1;
                        }

                        // sets total for matches 3 numbers
                        for (m = 1; m <= matches_3_draws; m++)
                        {
                            matches_3[m, 5] = 1;
                        }

                        // sets total for matches 4 numbers
                        for (m = 1; m <= matches_4_draws; m++)
                        {
                            matches_4[m, 6] = 1;
                        }

                        // sets total for matches 5 numbers
                        for (m = 1; m <= matches_5_draws; m++)
                        {
                            matches_5[m, 7] = 1;
                        }

                        // sets total for matches 6 numbers
                        for (m = 1; m <= matches_6_draws; m++)
                        {
                            matches_6[m, 8] = 1;
                        }
                    }

                }
            }

            // prints out the totals of the matches
            MessageBox.Show("Matches 2 = " + matches_2_draws.ToString() +
                "\r\n\r\nMatches 3 = " + matches_3_draws.ToString() +
                "\r\n\r\nMatches 4 = " + matches_4_draws.ToString() +
                "\r\n\r\nMatches 5 = " + matches_5_draws.ToString() +
                "\r\n\r\nMatches 6 = " + matches_6_draws.ToString());

        }

        /// <summary>
        /// Looks up one shared-number set in one table and returns the table's new row count. A row
        /// matches when all its number columns equal the set, plus the extra ball for the 6 table;
        /// its total then rises by one unless its flag column is set. Otherwise the set is appended
        /// as a new row with a total of 1.
        /// </summary>
        public int matches_find2_matches_count(int matches_count, int set_xball, int xball_j, int[] matches, int matches_draws, int[,] matches_array, int columns, int totals, int already_totaled)
        {
            int i, l, m, n;

            int index = 1;
            int match_totals = 0;
            // Counting equal pairs between a row and the set works because both hold distinct
            // numbers: the count reaches the column count only when the two sets are identical.
            for (n = 1; n <= matches_draws; n++)
            {
                match_totals = 0;
                for (l = 1; l <= columns; l++)
                {
                    for (m = 1; m <= columns; m++)
                    {
                        if (matches_array[n, l] == matches[m])
                        {
                            match_totals++;
                        }
                    }
                }
                // For the 6 table, the extra ball stored in column columns + 1 must also match to
                // lift the count from 5 to the expected 6.
                if (set_xball == 1 && xball_j == matches_array[n, columns + 1])
                {
                    if (match_totals == 5)
                    {
                        match_totals = match_totals + 1;
                    }
                }
                if (match_totals == matches_count)
                {
                    index = n;
                    break;
                }
            }

            // exclude duplicates and just get match counts for matches 2, 3, 4, 5, or 6 numbers
            if (match_totals == matches_count)
            {
                // match_totals still holds the count for the last row examined. It equals
                // matches_count only when the loop stopped on a match, and an empty table skips
                // the loop and leaves it at 0.
                if (matches_array[index, already_totaled] == 0)
                {
                    matches_array[index, totals] += 1;
                }
            }
            else
            {
                // New row: the numbers go in columns 1..columns and, for the 6 table, the extra
                // ball right after them.
                matches_draws++;
                for (l = 1; l <= columns; l++)
                {
                    matches_array[matches_draws, l] = matches[l];
                }
                if (set_xball == 1)
                {
                    matches_array[matches_draws, columns + 1] = xball_j;
                }
                matches_array[matches_draws, totals] += 1;
            }

            return matches_draws;
        }

        /// <summary>
        /// Orders each table by total, largest first, then orders rows with equal totals by their
        /// numbers, column by column, smallest first.
        /// </summary>
        public void matches_sort_totals()
        {
            matches_sort_totals_matches(matches_2_draws, matches_2, 3);
            matches_sort_totals_matches(matches_3_draws, matches_3, 4);
            matches_sort_totals_matches(matches_4_draws, matches_4, 5);
            matches_sort_totals_matches(matches_5_draws, matches_5, 6);
            matches_sort_totals_matches(matches_6_draws, matches_6, 7);
            // Passes columns = 6 for the 6 table, so the extra ball in column 6 acts as the last
            // sort key.
            matches_sort_totals_columns(matches_2_draws, matches_2, 2, 3);
            matches_sort_totals_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_totals_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_totals_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_totals_columns(matches_6_draws, matches_6, 6, 7);
        }

        /// <summary>
        /// Exchange sort: every row i is compared with each later row j and swapped when j's total
        /// is larger, leaving totals in descending order. Only columns 1..totals are swapped, so
        /// the flag column stays where it was.
        /// </summary>
        public void matches_sort_totals_matches(int matches_draws, int[,] matches_array, int totals)
        {
            int i, j, k;
            int[] matches_temp = new int[8];

            // sort totals for each match of 2, 3, 4, 5 or 6 numbers
            for (i = 1; i <= matches_draws; i++)
            {
                for (j = i + 1; j <= matches_draws; j++)
                {
                    if (matches_array[i, totals] < matches_array[j, totals])
                    {
                        for (k = 1; k <= totals; k++)
                        {
                            matches_temp[k] = matches_array[i, k];
                            matches_array[i, k] = matches_array[j, k];
                            matches_array[j, k] = matches_temp[k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For key column l, rows with the same total that agree in columns 1..l-1 are put into
        /// ascending order of column l. The result is ordered by total and then by numbers: rows
        /// 3,12 and 3,8 with equal totals are left alone by pass l=1 and swapped by pass l=2.
        /// </summary>
        public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int i, j, k, l;
            bool sortit;
            int matches_temp_1, matches_temp_2;
            int[] matches_temp = new int[8];

            // sort totals for each match of 2, 3, 4, 5 or 6 numbers
            for (l = 1; l <= columns; l++)
            {
                for (i = 1; i <= matches_draws; i++)
                {
                    for (j = i + 1; j <= matches_draws; j++)
                    {
                        sortit = true;
                        int z;
                        for (z = 2; z <= l; z++)
                        {
                            if (matches_array[i, z - 1] != matches_array[j, z - 1])
                            {
                                sortit = false;
                            }
                        }
                        // Rows with different totals are never exchanged, so the descending order
                        // by total from the earlier sort survives.
                        matches_temp_1 = matches_array[i, totals];
                        matches_temp_2 = matches_array[j, totals];
                        if (matches_temp_1 != matches_temp_2)
                        {
                            sortit = false;
                        }
                        if (sortit && matches_array[i, l] > matches_array[j, l])
                        {
                            for (k = 1; k <= totals; k++)
                            {
                                matches_temp[k] = matches_array[i, k];
                                matches_array[i, k] = matches_array[j, k];
                                matches_array[j, k] = matches_temp[k];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders each table purely by its numbers, lexicographically from column 1, ignoring
        /// totals.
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
        /// Same column-by-column exchange as matches_sort_totals_columns, without the equal-total
        /// condition.
        /// </summary>
        public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int i, j, k, l;
            bool sortit;
            int[] matches_temp = new int[8];

            // sort totals for each match of 2, 3, 4, 5 or 6 numbers
            for (l = 1; l <= columns; l++)
            {
                for (i = 1; i <= matches_draws; i++)
                {
                    for (j = i + 1; j <= matches_draws; j++)
                    {
                        sortit = true;

                        int z;
                        for (z = 2; z <= l; z++)
                        {
                            if (matches_array[i, z - 1] != matches_array[j, z - 1])
                            {
                                sortit = false;
                            }
                        }

                        if (sortit && matches_array[i, l] > matches_array[j, l])
                        {
                            for (k = 1; k <= totals; k++)
                            {
                                matches_temp[k] = matches_array[i, k];
                                matches_array[i, k] = matches_array[j, k];
                                matches_array[j, k] = matches_temp[k];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the five tables side by side, one rank per line, until the rank passes the
        /// longest table, then opens the file.
        /// </summary>
        public void matches_output(string path)
        {
            string Line;
            int i, j;

            StreamWriter outFile = new StreamWriter(path);
            Line = "This is the result of finding the combinations of numbers that have won.\r\n";
            Line += "The winning numbers were analyzed to find how many only 2 numbers, 3 numbers," +
                "\r\n4 numbers, 5 numbers and 6 numbers have occurred on different drawings.\r\n";
            Line += "The more matches that are found decreases the odds of those numbers showing up again," +
                "\r\nespecially for 4, 5 and 6 number matches.\r\n\r\n";
            outFile.WriteLine(Line);
            Line = "          2                    3                        4                            5                              6";
            outFile.WriteLine(Line);
            Line = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals\r\n\r\n";
            outFile.WriteLine(Line);
            // The bound is the 2 table's capacity, but the break below ends the loop at the
            // largest row count. With every count at zero, one line holding only the rank is
            // written.
            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                // The rank is padded to four characters and followed by three spaces.
                Line = i.ToString();
                if (i < 10)
                {
                    Line += " ";
                }
                if (i < 100)
                {
                    Line += " ";
                }
                if (i < 1000)
                {
                    Line += " ";
                }
                Line = Line + "   ";
                if (i <= matches_2_draws)
                {
                    // Each number takes four characters: a leading space when below 10, the
                    // digits, then two spaces. The total follows, left-aligned and padded to three
                    // characters.
                    for (j = 1; j <= 2; j++)
                    {
                        if (matches_2[i, j] < 10)
                        {
                            Line += " ";
                        }
                        Line += matches_2[i, j].ToString();
                        Line = Line + "  ";
                    }
                    Line = Line + "   ";
                    Line += matches_2[i, 3].ToString();
                    if (matches_2[i, 3] < 10)
                    {
                        Line += " ";
                    }
                    if (matches_2[i, 3] < 100)
                    {
                        Line += " ";
                    }
                    Line = Line + "     ";
                }
                else
                {
                    // Blank filler used when the 2 table has run out keeps the following groups in
                    // their columns; the 5 group has the same filler.
                    Line = Line + "                   ";
                }
                if (i <= matches_3_draws)
                {
                    for (j = 1; j <= 3; j++)
                    {
                        if (matches_3[i, j] < 10)
                        {
                            Line += " ";
                        }
                        Line += matches_3[i, j].ToString();
                        Line = Line + "  ";
                    }
                    Line = Line + "   ";
                    Line += matches_3[i, 4].ToString();
                    if (matches_3[i, 4] < 10)
                    {
                        Line += " ";
                    }
                    if (matches_3[i, 4] < 100)
                    {
                        Line += " ";
                    }
                    Line = Line + "     ";
                }
                if (i <= matches_4_draws)
                {
                    for (j = 1; j <= 4; j++)
                    {
                        if (matches_4[i, j] < 10)
                        {
                            Line += " ";
                        }
                        Line += matches_4[i, j].ToString();
                        Line = Line + "  ";
                    }
                    Line = Line + "   ";
                    Line += matches_4[i, 5].ToString();
                    if (matches_4[i, 5] < 10)
                    {
                        Line += " ";
                    }
                    if (matches_4[i, 5] < 100)
                    {
                        Line += " ";
                    }
                    Line = Line + "     ";
                }
                if (i <= matches_5_draws)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        if (matches_5[i, j] < 10)
                        {
                            Line += " ";
                        }
                        Line += matches_5[i, j].ToString();
                        Line = Line + "  ";
                    }
                    Line = Line + "   ";
                    Line += matches_5[i, 6].ToString();
                    if (matches_5[i, 6] < 10)
                    {
                        Line += " ";
                    }
                    if (matches_5[i, 6] < 100)
                    {
                        Line += " ";
                    }
                    Line = Line + "     ";
                }
                else
                {
                    Line = Line + "                               ";
                }
                if (i <= matches_6_draws)
                {
                    for (j = 1; j <= 6; j++)
                    {
                        if (matches_6[i, j] < 10)
                        {
                            Line += " ";
                        }
                        Line += matches_6[i, j].ToString();
                        Line = Line + "  ";
                    }
                    Line = Line + "   ";
                    Line += matches_6[i, 7].ToString();
                    if (matches_6[i, 7] < 10)
                    {
                        Line += " ";
                    }
                    if (matches_6[i, 7] < 100)
                    {
                        Line += " ";
                    }
                    Line = Line + "     ";
                }
                outFile.WriteLine(Line);
                // Stops once the rank has reached every table's row count.
                if (i >= matches_2_draws && i >= matches_3_draws && i >= matches_4_draws && i >= matches_5_draws && i >= matches_6_draws)
                {
                    break;
                }
            }
            outFile.Close();

            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Fills best_combos with every five-number set drawn from the 20 numbers that most often
        /// ranked among the 20 least drawn, in the order analysisnums leaves in bestpicksnums20.
        /// The rank tuples h &lt; g &lt; f &lt; e &lt; d cover all C(20,5) = 15,504 sets in
        /// lexicographic order.
        /// </summary>
        public void combos_find()
        {
            int i;
            int j;
            int k;
            int l;
            int m;

            // analysisnums must run first; it rebuilds and reorders bestpicksnums20.
            analysisnums();
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            k = 0;
            l = 1;
            combos_total = 0;
            for (i = 0; i <= 15; i++)
            {
                for (j = 0; j <= 15; j++)
                {
                    for (m = 0; m <= 15; m++)
                    {
                        for (int z = 0; z <= 15; z++)
                        {
                            for (int y = 0; y <= 15; y++)
                            {
                                // The offsets i, j, m, z and y each run 0..15 (16^5 = 1,048,576
                                // candidates). Adding 1 between positions keeps the ranks strictly
                                // increasing, and the caps 16..20 below discard tuples whose last
                                // rank passes 20; all-zero offsets give ranks 1 2 3 4 5.
                                int h = l + i;
                                int g = h + 1 + j;
                                int f = g + 1 + m;
                                int e = f + 1 + z;
                                int d = e + 1 + y;
                                if (k <= BEST_COMBOS_LIMIT)
                                {
                                    if (h <= 16 && g <= 17 && f <= 18 && e <= 19 && d <= COMBOS_LIMIT)
                                    {
                                        k++;
                                        combos_total++;
                                        // Ranks become actual numbers through bestpicksnums20,
                                        // whose rows bestpicks_output has ordered by occurrence
                                        // count.
                                        best_combos[k, 1] = bestpicksnums20[h, 1];
                                        best_combos[k, 2] = bestpicksnums20[g, 1];
                                        best_combos[k, 3] = bestpicksnums20[f, 1];
                                        best_combos[k, 4] = bestpicksnums20[e, 1];
                                        best_combos[k, 5] = bestpicksnums20[d, 1];
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(combos_total.ToString() + " total combinations were found." +
                                    "\r\n\r\nPlese wait while the program trims those numbers to where" +
                                    " no more than your entered number match for all combination.");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found." +
            "\r\n\r\nPlese wait while the program trims those numbers to where" +
            " no more than your entered number match for all combination.");

        }

        public void test2()
        {
        }

        /// <summary>
        /// Entry point for the full-combination workflow. Yes shows the precomputed files through
        /// combos_all. No asks for match and limit values, generates or reuses the 57 chunk files,
        /// trims them in sequence, counts matches against the history and writes a dated result
        /// file into appPathAll.
        /// </summary>
        public void combos_all_mod()
        {
            int limit;
            int count;

            do_combos_6 = true;

            MessageBox.Show("This method generates the total possible combinations for the 5 pick numbers 1-69." +
                "\r\n\r\nThen those combinations are trimmed so that no more than 1-2 numbers above 59 is in each set of numbers. " +
                "That is because the low occurrence of those numbers above 59 in the drawn numbers distorts the sort by matches. " +
                "That way the results of this method more reflect an even distribution of numbers sorted by matches." +
                "\r\n\r\nThen those combinations are trimmed so that no more than 1-3 numbers match between each set of numbers. " +
                "Then those sets of numbers are sorted by matches against the total drawn numbers." +
                "\r\n\r\nThe speed of this operation depends on your compter.");

            if (MessageBox.Show("The results of the different combinations of matches" +
                "\r\nand limits have already been calculated and stored" +
                "\r\nwith the application." +
                "\r\n\r\nSelect Yes to see these." +
                "\r\n\r\nSelect NO to run the operations again.",
                "Choose operation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                combos_all();
                return;
            }

            combos_all_input();

            if (combos_all_OK)
            {                                
                MessageBox.Show("Your results file will open when the command prompt has finished operations." +
                    "\r\n\r\nIt will be located in the 'Documents\\Lottery Numbers All' folder.");

                string Line, path_all;
                // The stamp uses dashes and a dot instead of slashes and colons, so it contains no
                // characters that Windows forbids in file names.
                string date = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");

                // The file name carries the match and limit inputs and the stamp. It starts with
                // files_prefix's backslash, so it can follow appPathAll directly.
                path_all = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString() + "_Limit_" + combos_all_limit_input.ToString() + "_" + date + "_.txt";
                Line = appPathAll + path_all;

                // The index file written at the end of generation marks that the chunk files
                // exist. Without it everything is generated again; with it only the chunk names
                // and the grand total are read.
                if (!File.Exists(appPathAll + "\\numbers\\combosall_files_pb.txt"))
                {
                    MessageBox.Show("The numbers must be generated because either this is the first time this option was chosen, or some of the files were deleted.");
                    // Blocks until every chunk has been written.
                    InitializeBackgroundWorker();
                }
                else
                {
                    MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");
                    combos_files_read("combosall_files_pb.txt");
                }

                MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found." +
                "\r\n\r\nThe main application will be unresponsive while control goes to the command prompt window." +
                "\r\n\r\nThe output can now be seen in the command prompt window." +
                "\r\n\r\nThere will be 57 'Sort By Match' iterations in the command prompt window." +
                "\r\n\r\nQuit the operation by \"X\"ing out of the command prompt window");

                // The matches input becomes the trim threshold. 59 is passed as the high-number
                // threshold, and the limit input as how many numbers above it one set may hold.
                combos_condition_output = combos_all_matches_input;
                limit = NUMS_FILTER;
                count = combos_all_limit_input;

                if (combos_condition_output != -1)
                {
                    Dialog13_progress_trim_info d1 = new Dialog13_progress_trim_info();
                    d1.Show();
                    Application.DoEvents();
                    // combos_trim3 runs on a pool thread while the UI thread waits, so the
                    // progress dialog is visible but does not repaint until the wait ends.
                    Task.Factory.StartNew(() =>
                    {
                        combos_trim3(combos_condition_output, limit, count);
                    }).Wait();

                    // Match counting runs on the UI thread after trimming and fills columns 6 and
                    // 7 of all_combos_nums, which the output step prints.
                    combos_matches2();
                    d1.Close();
                    combos_output_all_nums2(Line);

                    MessageBox.Show("Finished." +
                        "\r\n\r\n" +
                        "Your result file will now open." +
                        "\r\n\r\n" +
                        "It is located in the 'Documents\\Lottery Numbers All' folder.");

                    Process.Start("Notepad.exe", Line);
                }

            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// Joins ten batch result files, named by batch size from 200,000 to 2,000,000 in steps of
        /// 200,000, into one file after a fixed heading, each batch preceded by its own heading. A
        /// missing batch file throws and stops the join.
        /// </summary>
        public void combos_combine_files()
        {
            string Line;
            string path_result = appPathAll + "\\PB_combos_output_all_nums_modular_sorted_all2.txt";
            StreamWriter outFile_result = new StreamWriter(path_result);

            Line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            Line += "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";

            outFile_result.WriteLine(Line);
            outFile_result.Close();

            string prefix_file = "\\PB_combos_ouput all_nums_modular2_sorted_";
            for (int i = 200000; i <= 2000000; i = i + 200000)
            {
                // The result file is reopened in append mode for each batch, so earlier content is
                // kept.
                outFile_result = new StreamWriter(path_result, true);

                StreamReader input1 = new StreamReader(appPathAll + prefix_file + i.ToString() + ".txt");

                Line = "\r\n\r\nThe following sets of numbers were generated in batches of " + i.ToString() + "\r\n\r\n\r\n";
                outFile_result.WriteLine(Line);

                while ((Line = input1.ReadLine()) != null)
                {
                    outFile_result.WriteLine(Line);
                }
                input1.Close();
                outFile_result.Close();
            }
        }

        /// <summary>
        /// Reads a saved result file, then recounts matches against the current history on a pool
        /// task while the UI thread refreshes a progress dialog every TASK_SLEEP ms. Afterwards it
        /// writes the result through a save dialog; nothing happens if the file dialog was
        /// cancelled.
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
                // The UI thread does not block here; it pumps messages in the loop below until the
                // task completes.
                Task t1 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!(t1.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                // The save dialog opens only after the task has finished, so best_combos is
                // complete by then.
                combos_output_mod();
            }
        }

        /// <summary>
        /// Same flow as combos_sort_by_matches, except that the task only reorders best_combos by
        /// numbers through combos_sort.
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
                Task t1 = Task.Factory.StartNew(() =>
                {
                    combos_sort();
                });
                while (!(t1.IsCompleted))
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
        /// Parses a result file into best_combos and combos_headers, and returns false only when
        /// the user cancels the file dialog. A non-numeric first token marks a header line, and
        /// header lines among the first 20 lines of the file are kept.
        /// </summary>
        public bool combos_readnums_mod(string path2)
        {
            int i, j;
            bool reloop;
            string Line;
            string[] Temp = new string[80];
            char[] delimiterChars = { ' ' };
            OpenFileDialog ofd = new OpenFileDialog();
            string file1 = "";
            string filelocation = "";

            if (path2 == "")
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    file1 = Path.GetFileName(ofd.FileName);
                    string folder1 = Path.GetDirectoryName(ofd.FileName);
                    filelocation = folder1 + "\\" + file1;
                    reloop = true;
                }
                else
                {
                    reloop = false;
                }
            }
            else
            {
                filelocation = path2;
                reloop = true;
            }

            if (reloop)
            {
                StreamReader inFile = new StreamReader(filelocation);
                combos_total = 0;
                int count = 0;
                combos_headers = "";
                while ((Line = inFile.ReadLine()) != null)
                {
                    count = count + 1;
                    Temp = Line.Split(delimiterChars);
                    int index = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            index++;
                            Temp[index] = Temp[i];
                        }
                    }
                    // A first token that is not an integer marks a header line.
                    try
                    {
                        Convert.ToInt32(Temp[0]);
                    }
                    catch (Exception exc)
                    {
                        if (count <= COMBOS_LIMIT)
                        {
                            combos_headers = combos_headers + Line + "\r\n";
                        }
                        continue;
                    }
                    // Data lines hold a rank, five numbers, then the words Matches X numbers Y
                    // numbers of times. For "12  3 14 25 36 47  Matches 2 numbers 31 numbers of
                    // times" the set is 3 14 25 36 47, column 6 gets 2 and column 7 gets 31. Every
                    // data line must carry those seven trailing tokens.
                    combos_total++;
                    int col = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(Temp[col]);
                        col++;
                    }
                    Line = "";
                    // Of the seven trailing tokens, the second (X) and the fourth (Y) are numeric;
                    // Line gathers all seven as text.
                    for (i = 1; i <= 7; i++)
                    {
                        if (i == 2) best_combos[combos_total, 6] = Convert.ToInt32(Temp[col]);
                        if (i == 4) best_combos[combos_total, 7] = Convert.ToInt32(Temp[col]);
                        Line = Line + Temp[col] + " ";
                        col++;
                    }
                }
                inFile.Close();
            }
            return reloop;
        }

        /// <summary>
        /// Reminds the user to save under a PB name so that combos_all accepts the file later,
        /// writes the headers and every set with its match columns, offers a check against entered
        /// numbers, and opens the file.
        /// </summary>
        public void combos_output_mod()
        {
            int i, j;
            string res = "Make sure you save the results in a '.txt' file that begins" +
                "\r\nwith 'PB' to view the file later with this option";
            MessageBox.Show(res);

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text Files | *.txt";
            saveFileDialog1.DefaultExt = "txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(saveFileDialog1.OpenFile());
                string fname = saveFileDialog1.FileName;

                res = combos_headers;
                outFile.WriteLine(res);
                for (i = 1; i <= combos_total; i++)
                {
                    // The rank is padded to six characters before five spaces: 1 gets five pad
                    // spaces, 12345 gets one.
                    res = i.ToString();
                    if (i < 10) res += " ";
                    if (i < 100) res += " ";
                    if (i < 1000) res += " ";
                    if (i < 10000) res += " ";
                    if (i < 100000) res += " ";
                    res += "     ";
                    for (j = 1; j <= 5; j++)
                    {
                        if (best_combos[i, j] < 10) res += " ";
                        res += "  ";
                        res += best_combos[i, j].ToString();
                    }
                    res = res + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
                    outFile.WriteLine(res);
                }
                outFile.Close();

                res = "Press YES to check the current winning numbers" +
                "\r\nagainst the results of this operation." +
                "\r\n\r\nPress NO to just view the file.";
                if (MessageBox.Show
                (res,
                "Check results against current winning numbers?",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }

                Process.Start("Notepad.exe", fname);
            }
        }

        public void combos_readnums(string path, bool matches)
        {
            int i, j;
            string Line;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };

            path = appPathAll + path;
            StreamReader inFile = new StreamReader(path);
            combos_total = 0;
            int c = 0;
            while ((Line = inFile.ReadLine()) != null)
            {
                c++;
                if (c >= 5 && (Line != "" || c >= 6))
                {
                    if (Line == "" && c > 6)
                    {
                        break;
                    }
                    
                    Temp = Line.Split(delimiterChars);
                    int index = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            index++;
                            Temp[index] = Temp[i];
                        }
                    }
                    combos_total++;
                    int col = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(Temp[col]);
                        col++;
                    }
                    if (matches)
                    {
                        Line = "";
                        for (i = 1; i <= 7; i++)
                        {
                            Line = Line + Temp[col] + " ";
                            col++;
                        }
                    }
                }
            }
            inFile.Close();
        }

        /// <summary>
        /// Loops until both boxes hold integers in range (matches 1..3, limit 1..2) or the user
        /// cancels. Cancel clears combos_all_OK; the inputs keep -1 unless an earlier attempt
        /// parsed them.
        /// </summary>
        public void combos_all_input()
        {
            string msg, res;
            bool reloop;
            Dialog2 d111 = new Dialog2();

            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;

            reloop = true;
            while (reloop)
            {
                // Reset on every pass, so only Cancel leaves it false.
                combos_all_OK = true;

                if (d111.ShowDialog() == DialogResult.OK)
                {
                    res = d111.Matches.Text;
                    msg = d111.Limit.Text;
                    if (res == "" || msg == "")
                    {
                        MessageBox.Show("You must enter numbers in the first 2 boxes.");
                    }
                    else
                    {
                        try
                        {
                            combos_all_matches_input = int.Parse(res);
                            combos_all_limit_input = int.Parse(msg);
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Please enter valid numbers.");
                            continue;
                        }
                        combos_all_matches_input = Convert.ToInt32(res);
                        combos_all_limit_input = Convert.ToInt32(msg);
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
                            reloop = false;
                            d111.Close();
                        }
                    }
                }
                else
                {
                    combos_all_OK = false;
                    break;
                }
            }
            d111.Close();
        }

        /// <summary>
        /// Enumerates every five-number set of 1..69 in lexicographic order, 11,238,513 in all, and
        /// writes them in 200,000-set chunks named PB_combosall_nums_1.txt onward into
        /// appPathAll\numbers. It reports progress once per chunk and finally writes the index file
        /// listing the chunk names and the grand total.
        /// </summary>
        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i;
            int j;
            int k;
            int l;
            int m;
            string path_result, fileprefix, fileprefix_num;

            fileprefix = files_prefix + "combosall_nums_";

            // init
            for (i = 1; i <= 200000; i++)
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
            l = 1;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            // Numbering inside the chunk files starts at 1 and continues across chunks through
            // combos_output_all_nums.
            all_nums_count = 1;
            // Chunk names go into slots from 1. After the run, combos_files_total points at the
            // last slot, which is 57 for the full range.
            combos_files_total = 1;

            // Facebook Lottery Analyzer Expert has to output the results to the application's folder under 'Documents'.
            if (!Directory.Exists(appPathAll))
            {
                Directory.CreateDirectory(appPathAll);
            }
            if (!Directory.Exists(appPathAll + "\\numbers"))
            {
                Directory.CreateDirectory(appPathAll + "\\numbers");
            }

            int index_num = 0;
            int progress_count = 0;
            // Each offset runs 0..64, 65^5 iterations in all. h = 1 + i, and each later value adds
            // 1 plus its own offset, so the values strictly increase.
            for (i = 0; i <= NUMLIMIT - 5; i++)
            {
                for (j = 0; j <= NUMLIMIT - 5; j++)
                {
                    for (m = 0; m <= NUMLIMIT - 5; m++)
                    {
                        for (int z = 0; z <= NUMLIMIT - 5; z++)
                        {
                            for (int y = 0; y <= NUMLIMIT - 5; y++)
                            {
                                int h = l + i;
                                int g = h + 1 + j;
                                int f = g + 1 + m;
                                int e2 = f + 1 + z;
                                int d = e2 + 1 + y;
                                // When the chunk is full (k has reached 200,000), the else branch
                                // flushes it and the current candidate is tried again.
                                if (k < 200000)
                                {
                                    // The caps 65..69 leave room for the values after each
                                    // position and drop any tuple whose last value passes 69, so
                                    // each accepted tuple is a distinct set. The first accepted
                                    // tuple is 1 2 3 4 5 and the next is 1 2 3 4 6.
                                    if (h <= NUMLIMIT - 4 && g <= NUMLIMIT - 3 && f <= NUMLIMIT - 2 && e2 <= NUMLIMIT - 1 && d <= NUMLIMIT)
                                    {
                                        k++;
                                        combos_total++;
                                        all_combos[k, 1] = h;
                                        all_combos[k, 2] = g;
                                        all_combos[k, 3] = f;
                                        all_combos[k, 4] = e2;
                                        all_combos[k, 5] = d;
                                    }
                                }
                                else
                                {
                                    // y-- makes the loop revisit the current offsets after the
                                    // flush, so the candidate that found the chunk full is not
                                    // lost.
                                    y--;
                                    k = 0;
                                    index_num++;
                                    fileprefix_num = fileprefix + index_num.ToString() + ".txt";
                                    path_result = appPathAll + "\\numbers" + fileprefix_num;

                                    // accumulates totals for adjustment so each combination generated is accounted for once
                                    all_combos_total = all_combos_total + combos_total;
                                    // An existing chunk file is left unchanged; only missing ones
                                    // are written.
                                    if (!File.Exists(path_result))
                                    {
                                        combos_output_all_nums(path_result);
                                    }

                                    Application.DoEvents();
                                    // One report per chunk, 57 for the full range, matching the
                                    // dialog's maximum.
                                    worker.ReportProgress(progress_count++);
                                    combos_files[combos_files_total] = fileprefix_num;
                                    combos_files_total++;
                                    combos_total = 0;
                                    
                                }
                            }
                        }
                    }
                }
            }

            // Flushes the final partial chunk, which holds 38,513 sets for the full range.
            index_num++;
            fileprefix_num = fileprefix + index_num.ToString() + ".txt";
            path_result = appPathAll + "\\numbers\\" + fileprefix_num;

            // all_combos_total ends as the grand total, 11,238,513, which goes on the first line
            // of the index file.
            all_combos_total = all_combos_total + combos_total;
            if (!File.Exists(path_result))
            {
                combos_output_all_nums(path_result);
            }

            Application.DoEvents();
            worker.ReportProgress(progress_count++);
            combos_files[combos_files_total] = fileprefix_num;

            combos_files_print("combosall_files_pb.txt", all_combos_total);
        }

        /// <summary>
        /// Writes the index file: the total on the first line, then one chunk name per line for
        /// slots 1..combos_files_total.
        /// </summary>
        void combos_files_print(string filename, int total)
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
        /// Reads the index written by combos_files_print: first the grand total, then names until
        /// the end of the file or an empty line. The final decrement leaves combos_files_total at
        /// the last filled slot, the same value that generation leaves.
        /// </summary>
        void combos_files_read(string filename)
        {
            string Line;

            StreamReader inFile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            Line = inFile.ReadLine();
            all_combos_total = Convert.ToInt32(Line);
            combos_files_total = 1;
            while ((Line = inFile.ReadLine()) != null && Line != "")
            {
                combos_files[combos_files_total] = Line;
                combos_files_total++;
            }
            combos_files_total--;
            inFile.Close();

        }

        /// <summary>
        /// Running row number for the chunk files. Being static, it is shared by every instance.
        /// </summary>
        static int all_nums_count;

        /// <summary>
        /// Appends the sets of one chunk file to all_combos_nums starting at row start and returns
        /// how many were read. Lines whose first token is not an integer are skipped and reading
        /// stops at the first empty line; token 0 is the row number and tokens 1-5 are the numbers.
        /// </summary>
        private int combos_all_readnums(int start, string filename)
        {
            int i, j, count;
            string Line;
            string[] Temp = new string[80];
            char[] delimiterChars = { ' ' };

            StreamReader inFile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            count = 0;
            while ((Line = inFile.ReadLine()) != null && Line != "")
            {
                Temp = Line.Split(delimiterChars);
                int index = -1;
                for (i = 0; i < Temp.Length; i++)
                {
                    if (Temp[i] != "")
                    {
                        index++;
                        Temp[index] = Temp[i];
                    }
                }
                try
                {
                    Convert.ToInt32(Temp[0]);
                }
                catch (Exception exc)
                {
                    continue;
                }
                count++;
                int col = 1;
                for (i = 1; i <= 5; i++)
                {
                    all_combos_nums[start, i] = Convert.ToInt32(Temp[col]);
                    col++;
                }
                start++;
            }
            inFile.Close();
            return count;
        }

        /// <summary>
        /// Writes all_combos with ranks offset by combos_total_all, so successive batches continue
        /// each other's numbering.
        /// </summary>
        public void combos_output_all(string path)
        {
            int j, k, combos;
            string res;

            StreamWriter outFile = new StreamWriter(path);

            res = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            res += "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(res);
            for (j = 1; j <= combos_total; j++)
            {
                combos = j + combos_total_all;
                res = combos.ToString();
                if (combos < 10) res += " ";
                if (combos < 100) res += " ";
                if (combos < 1000) res += " ";
                if (combos < 10000) res += " ";
                if (combos < 100000) res += " ";
                if (combos < 1000000) res += " ";
                if (combos < 10000000) res += " ";
                res += "   ";
                for (k = 1; k <= 5; k++)
                {
                    if (all_combos[j, k] < 10) res += " ";
                    res += "  ";
                    res += all_combos[j, k].ToString();
                }
                outFile.WriteLine(res);
            }
            outFile.Close();
        }

        /// <summary>
        /// Writes the current chunk from all_combos, numbering its rows from all_nums_count, then
        /// advances all_nums_count by the chunk size, so the second full chunk starts at 200,001.
        /// </summary>
        public void combos_output_all_nums(string path)
        {
            int j, k, combos;
            string res;

            StreamWriter outFile = new StreamWriter(path);

            combos = all_nums_count;
            k = 1;
            while (combos <= all_nums_count + combos_total - 1)
            {
                res = combos.ToString();
                // Row numbers below 10^7 are padded to eight characters: 200001 gets two spaces.
                if (combos < 10) res += " ";
                if (combos < 100) res += " ";
                if (combos < 1000) res += " ";
                if (combos < 10000) res += " ";
                if (combos < 100000) res += " ";
                if (combos < 1000000) res += " ";
                if (combos < 10000000) res += " ";
                res += "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (all_combos[k, j] < 10) res += " ";
                    res += "  ";
                    res += all_combos[k, j].ToString();
                }
                outFile.WriteLine(res);
                combos++;
                k++;
            }
            all_nums_count = all_nums_count + combos_total;
            outFile.Close();
        }
        
        /// <summary>
        /// Writes the trimmed rows 1..all_combos_total of all_combos_nums with their match level
        /// and count, then a timestamp.
        /// </summary>
        public void combos_output_all_nums2(string path)
        {
            int j, k;
            long combos;
            string res;

            StreamWriter outFile = new StreamWriter(path);

            res = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            res += "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(res);

            for (combos = 1; combos <= all_combos_total; combos++)
            {
                long combos2 = combos;
                res = combos2.ToString();
                if (combos2 < 10) res += " ";
                if (combos2 < 100) res += " ";
                if (combos2 < 1000) res += " ";
                if (combos2 < 10000) res += " ";
                if (combos2 < 100000) res += " ";
                if (combos2 < 1000000) res += " ";
                if (combos2 < 10000000) res += " ";
                res += "   ";
                for (k = 1; k <= 5; k++)
                {
                    if (all_combos_nums[combos2, k] < 10) res += " ";
                    res += "  ";
                    res += all_combos_nums[combos2, k].ToString();
                }
                res = res + "    Matches " + all_combos_nums[combos2, 6] + " numbers " + all_combos_nums[combos2, 7] + " numbers of times";
                outFile.WriteLine(res);
            }

            // The slash and the colon are escaped so they appear literally instead of being
            // replaced by the culture's date and time separators.
            string date = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
            outFile.WriteLine("\r\n" + date + "\r\n");
            outFile.Close();
        }

        /// <summary>
        /// Best Combinations by average ranks: builds sets around the average rank positions, asks
        /// for a trim threshold from 0 to 3 and trims on a pool task. It then counts matches,
        /// writes combos_averages.txt and optionally checks entered numbers, refreshing the
        /// progress dialog every TASK_SLEEP ms while each task runs.
        /// </summary>
        public void combos_2()
        {
            // Tells combos_output which file and header to use.
            do_combos_2 = true;

            MessageBox.Show("The program will now find the best combinations to pick from the numbers" +
            "\r\nrank averages (for numbers 1-69) with each set of numbers matching no" +
            "\r\nmore than 3 numbers between sets of numbers. Fianlly, the results are" +
            "\r\nmatched and sorted against the history of drawn numbers." +
            "\r\n\r\nThe speed of this operation depends on the speed of your computer.");

            combos_find2();
            // Returns -1 when the dialog is cancelled; combos_trim then leaves the sets untouched.
            combos_condition_output = combos_trim_input(3);
            form1.Refresh();

            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            Task t1 = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });
            while (!(t1.IsCompleted))
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            // After a Cancel, the user decides whether matching the whole untrimmed set is worth
            // the time.
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the" +
                "\r\ntotal untrimmed results. That could take a few minutes." +
                "\r\n\r\nPress NO to stop all operations.",
                "Choose operation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }

            if (combos_find_matches)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the" +
                "\r\nnumbers history for the total draws.");

                // The same progress dialog is reused for the match step and is closed on both
                // branches.
                d1.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!(t2.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();

                if (MessageBox.Show("Would you like to check the following results" +
                "\r\nfor matches against a winning set of numbers?",
                "Choose operation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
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
        /// Centres a window of ranks ±4 on each of the five average rank positions from the sixth
        /// window of analysisnumsrankavg. Every tuple of five different ranks becomes the five
        /// numbers that hold those ranks in sortnums.
        /// </summary>
        public void combos_find2()
        {
            int[] best_avg = new int[6];
            int i, j, k, l, m;
            int range = 4;

            analysisnumsrankavg();
            // sort has to run after the rank analysis, because analysisnumsrank leaves sortnums in
            // an early-history state.
            sort(combos_drawstosort);

            for (i = 1; i <= 5; i++)
            {
                best_avg[i] = combosrankavg[i];
            }

            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            // Nine ranks per position give 9^5 = 59,049 tuples. Tuples that repeat a rank are
            // skipped, so overlapping windows produce fewer sets; with averages 10, 22, 35, 47 and
            // 60 no windows overlap and all 59,049 are kept.
            for (l = best_avg[1] - range; l <= best_avg[1] + range; l++)
            {
                for (j = best_avg[2] - range; j <= best_avg[2] + range; j++)
                {
                    for (m = best_avg[3] - range; m <= best_avg[3] + range; m++)
                    {
                        for (k = best_avg[4] - range; k <= best_avg[4] + range; k++)
                        {
                            for (i = best_avg[5] - range; i <= best_avg[5] + range; i++)
                            {
                                // Distinct ranks map to distinct numbers, since each rank holds
                                // exactly one number.
                                if (new[] { l, j, m, k, i }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;

                                best_combos[combos_total, 1] = sortnums[l, 1];
                                best_combos[combos_total, 2] = sortnums[j, 1];
                                best_combos[combos_total, 3] = sortnums[m, 1];
                                best_combos[combos_total, 4] = sortnums[k, 1];
                                best_combos[combos_total, 5] = sortnums[i, 1];
                            }
                        }
                    }
                }
            }
            string msg;

            msg = combos_total.ToString() + " total combinations were found." +
            "\r\n\r\nPlease wait while the program trims those numbers to where no more" +
            "\r\nthan your entered number match between sets of numbers.";

            MessageBox.Show(msg);
        }

        /// <summary>
        /// Same pipeline as combos_2, but the sets are built by combos_find3 around predicted ranks
        /// and written to combos_predict.txt.
        /// </summary>
        public void combos_3()
        {
            do_combos_3 = true;

            MessageBox.Show("This method attempts to predict the next ranks of the sorted numbers 1-69." +
                "\r\n\r\nThen the best combinations are picked from the sorted numbers of the predicted ranks." +
                "\r\n\r\nThe results are trimmed according to your input, then matched and sorted" +
                "\r\nagainst the total history of drawn numbers." +
                "\r\n\r\nThe speed of this operation depends on the speed of your computer.");

            combos_find3();

            combos_condition_output = combos_trim_input(3);
            form1.Refresh();

            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            Task t1 = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });
            while (!(t1.IsCompleted))
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results." +
                    "\r\nThat could take a few minutes." +
                    "\r\n\r\nPress NO to stop all operations.",
                    "Choose operation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }

            if (combos_find_matches)
            {
                d1.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!(t2.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();

                if (MessageBox.Show("Would you like to check the following results" +
                "\r\nfor matches against a winning set of numbers?",
                "Choose operation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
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
        /// Predicts one rank per position from the rank history, spreads and clamps those ranks,
        /// then builds sets from windows of ±4 ranks in the frequency order of the whole history.
        /// </summary>
        public void combos_find3()
        {
            int[] best_avg = new int[6];
            int i, j, k, l, m;
            int[] top5 = new int[6];
            int[] next5 = new int[6];
            int range = 4;
            bool printresults = false;

            // Fills numsrank for every draw from 2 to draws.
            analysisnumsrank(printresults);

            for (i = 1; i <= 200000; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            for (l = 1; l <= 5; l++)
            {
                numsranktot[l] = 0;
                next5[l] = 0;
            }
            // numsranktot sums the last 84 rank rows and next5 the last 83, so top5 = numsranktot
            // - next5 is exactly the rank row of draw draws - 83.
            for (l = draws; l > draws - RANKROWSTOAVG; l--)
            {
                for (i = 1; i <= 5; i++)
                {
                    numsranktot[i] = numsranktot[i] + numsrank[l, i];
                    if (l > draws - RANKROWSTOAVG + 1)
                    {
                        next5[i] = next5[i] + numsrank[l, i];
                    }
                }
            }
            for (l = 1; l <= 5; l++)
            {
                top5[l] = numsranktot[l] - next5[l];
                // A floor of 5 keeps the first window from reaching rank 0.
                if (top5[l] < 5)
                {
                    top5[l] = 5;
                }
            }
            j = 1;
            // Exchange sort into ascending order. A numsrank row is already ascending, but the
            // floor can create ties.
            for (l = 1; l <= 5; l++)
            {
                for (i = l + 1; i <= 5; i++)
                {
                    if (top5[l] > top5[i])
                    {
                        m = top5[l];
                        top5[l] = top5[i];
                        top5[i] = m;
                    }
                }
            }

            // Allows for ranges between 14 and 5 numbers, but no more than 10.
            for (l = 1; l <= 5; l++)
            {
                // Consecutive centres are pushed at least 5 apart and each is capped at 65. Ranks
                // 3, 6, 20, 40, 68 become 5, 6, 20, 40, 68 after the floor and then 5, 10, 20, 40,
                // 65 here.
                if (l < 5 && top5[l + 1] - top5[l] < 5)
                {
                    top5[l + 1] = top5[l] + 5;
                }
                if (top5[l] > 65)
                {
                    top5[l] = 65;
                }
            }
            // Caps applied from the top: position 5 may be at most 66, then 62, 58 and 54, and
            // position 1 at most 50, leaving room for the later windows. The example above passes
            // unchanged.
            int z = 1;
            for (l = 5; l >= 1; l--)
            {
                if (top5[l] > NUMLIMIT - (z * 4 - 1))
                {
                    top5[l] = NUMLIMIT - (z * 4 - 1);
                }
                z++;
            }

            // The predicted ranks refer to the frequency order of the whole history.
            sort(draws);
            string msg;
            for (l = 1; l <= 5; l++)
            {
                best_avg[l] = top5[l];
            }

            combos_total = 0;
            for (l = best_avg[1] - range; l <= best_avg[1] + range; l++)
            {
                for (j = best_avg[2] - range; j <= best_avg[2] + range; j++)
                {
                    for (m = best_avg[3] - range; m <= best_avg[3] + range; m++)
                    {
                        for (k = best_avg[4] - range; k <= best_avg[4] + range; k++)
                        {
                            for (i = best_avg[5] - range; i <= best_avg[5] + range; i++)
                            {
                                // The windows stay inside ranks 1..69 because of the floor and
                                // caps: the lowest is 5 - 4 = 1 and the highest 65 + 4 = 69.
                                if (new[] { l, j, m, k, i }.Distinct().Count() == 5)
                                {
                                    combos_total++;

                                    best_combos[combos_total, 1] = sortnums[l, 1];
                                    best_combos[combos_total, 2] = sortnums[j, 1];
                                    best_combos[combos_total, 3] = sortnums[m, 1];
                                    best_combos[combos_total, 4] = sortnums[k, 1];
                                    best_combos[combos_total, 5] = sortnums[i, 1];
                                }
                            }
                        }
                    }
                }
            }

            msg = combos_total.ToString() + " total combinations were found."
            + "\r\n\r\nPlease wait while the program trims those numbers to where no more"
            + "\r\nthan your entered number match between sets of numbers.";

            MessageBox.Show(msg);
        }

        /// <summary>
        /// Same pipeline as combos_2, but with 100,000 random sets trimmed by combos_trim2 with its
        /// fixed high-number rule, and output to combos_random.txt.
        /// </summary>
        public void combos_4()
        {
            do_combos_4 = true;

            MessageBox.Show("This method generates 100,000 random sets of numbers for the" +
                "\r\n5 pick numbers 1-69." +
                "\r\n\r\nThen those combinations are trimmed so that no more than" +
                "\r\n1 number above 49 is in each set of numbers." +
                "\r\n\r\nThat is because the low occurrence of those numbers above" +
                "\r\n49 in the drawn numbers distorts the sort by matches." +
                "\r\nThat way the results of this method more reflect an even" +
                "\r\ndistribution of numbers sorted by matches." +
                "\r\n\r\nThen those sets of numbers are sorted by matches against" +
                "\r\nthe total drawn numbers." +
                "\r\n\r\nThis method may be better than just doing quick picks" +
                "\r\nbecause it sorts by matches" +
                "\r\nto give you the lowest matches." +
                "\r\n\r\nThis method takes a little longer than the other" +
                "\r\nBest Combinations methods, so please wait." +
                "\r\n\r\nThe speed of this operation depends on the speed of" +
                "\r\nyour computer");

            combos_find4();

            combos_condition_output = combos_trim_input(3);

            form1.Refresh();

            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            Task t1 = Task.Factory.StartNew(() =>
            {
                // combos_trim2 passes 49 as the high-number threshold and 1 as the count.
                combos_trim2(combos_condition_output);
            });
            while (!(t1.IsCompleted))
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results." +
                    "\r\nThat could take a few minutes." +
                    "\r\n\r\nPress NO to stop all operations.",
                    "Choose operation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }

            if (combos_find_matches)
            {
                d1.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!(t2.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();

                if (MessageBox.Show("Would you like to check the following results" +
                "\r\nfor matches against a winning set of numbers?",
                "Choose operation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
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
        /// Fills best_combos with 100,000 random sets of five distinct numbers from 1..69.
        /// </summary>
        public void combos_find4()
        {
            int i, j, k;
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            int rng_max = 100000;
            // A new Random is seeded from the clock, so each call yields different sets.
            Random rand = new Random();
            for (i = 1; i <= rng_max; i++)
            {
                combos_total++;
                for (j = 1; j <= 5; j++)
                {
                    // Random.Next's upper bound is exclusive, so NUMLIMIT + 1 yields values 1..69.
                    best_combos[combos_total, j] = rand.Next(1, NUMLIMIT + 1);
                    k = j - 1;
                    // When the value repeats any earlier column it is redrawn and checking starts
                    // again from the previous column, so the five numbers end up distinct.
                    while (k >= 1)
                    {
                        if (best_combos[combos_total, j] == best_combos[combos_total, k])
                        {
                            best_combos[combos_total, j] = rand.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                        else
                        {
                            k--;
                        }
                    }
                }
            }
            // combos_random and combos_all_mod set do_combos_6, which silences this message.
            if (!do_combos_6)
            {
                MessageBox.Show(combos_total.ToString() + " total combinations were found." +
                                "\r\n\r\nPlease wait while the program trims those numbers to where no more" +
                                "\r\nthan your entered number match between sets of numbers.");
            }
        }

        /// <summary>
        /// Same pipeline as combos_2, with centres shifted three ranks lower by combos_find5 and
        /// output to combos_offset.txt.
        /// </summary>
        public void combos_5()
        {
            do_combos_5 = true;

            MessageBox.Show("The program will now find the best combinations to pick from the numbers rank" +
                "\r\naverages minus an offset for each rank (for numbers 1-69)." +
                "\r\n\r\nThis represents a use of the average ranks tending toward the lower sorted totals." +
                "\r\n\r\nThe results are trimmed according to yout input, then matched and sorted against" +
                "\r\nthe total history of drawn numbers." +
                "\r\n\r\nThe speed of this operation depends on the speed of your computer.");

            combos_find5();

            combos_condition_output = combos_trim_input(3);

            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();
            d1.Show();
            Application.DoEvents();
            Task t1 = Task.Factory.StartNew(() =>
            {
                combos_trim(combos_condition_output);
            });
            while (!(t1.IsCompleted))
            {
                d1.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results." +
                    "\r\nThat could take a few minutes." +
                    "\r\n\r\nPress NO to stop all operations.",
                    "Choose operation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }

            if (combos_find_matches)
            {
                d1.Activate();
                Task t2 = Task.Factory.StartNew(() =>
                {
                    combos_matches();
                });
                while (!(t2.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
                MessageBox.Show("Finished");

                combos_output();

                if (MessageBox.Show("Would you like to check the following results" +
                    "\r\nfor matches against a winning set of numbers?",
                    "Choose operation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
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
            int[] best_avg = new int[6];
            int i, j, k, l, m;
            int range = 4;
            analysisnumsrankavg();
            sort(combos_drawstosort);
            for (i = 1; i <= 5; i++)
            {
                // Each centre is the average rank minus 3, clamped to 5..65 so its ±4 window stays
                // within ranks 1..69: an average of 6 gives 5, and one of 70 would give 65.
                best_avg[i] = Math.Min(Math.Max(combosrankavg[i] - 3, 1 + range), NUMLIMIT - range);
            }

            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }
            
            for (l = best_avg[1] - range; l <= best_avg[1] + range; l++)
            {
                for (j = best_avg[2] - range; j <= best_avg[2] + range; j++)
                {
                    for (m = best_avg[3] - range; m <= best_avg[3] + range; m++)
                    {
                        for (k = best_avg[4] - range; k <= best_avg[4] + range; k++)
                        {
                            for (i = best_avg[5] - range; i <= best_avg[5] + range; i++)
                            {
                                if (new[] { l, j, m, k, i }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;

                                best_combos[combos_total, 1] = sortnums[l, 1];
                                best_combos[combos_total, 2] = sortnums[j, 1];
                                best_combos[combos_total, 3] = sortnums[m, 1];
                                best_combos[combos_total, 4] = sortnums[k, 1];
                                best_combos[combos_total, 5] = sortnums[i, 1];
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found." +
            "\r\n\r\nPlease wait while the program trims those numbers to where no more" +
            "\r\nthan your entered number match between sets of numbers.");
        }

        /// <summary>
        /// Random analysis that uses dll_imports.rand_check_5 for the per-draw comparison. It
        /// generates the requested number of random sets, optionally trims them, hands the sets and
        /// the history to rand_check_5, and writes the filled maxima and percentages through
        /// random_analyze_output2.
        /// </summary>
        public void random_analyze2()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-69.\r\n\r\n" +
            "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" +
            " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n");

            random_analyze_input();
            // Created up front so the later polling loops can refresh it even when the trim branch
            // did not show it.
            Dialog12_progress_trim_info d1 = new Dialog12_progress_trim_info();

            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();

                // Trimming needs both the match threshold and the limit. With either one missing,
                // the user may stop (Yes) or continue untrimmed (No).
                if (combos_matches_input != -1 && combos_limit_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\nNumber 3 inputs with 100,000 numbers can take a little while.");

                    Application.EnableVisualStyles();
                    d1.Show();
                    Application.DoEvents();
                    Task t1 = Task.Factory.StartNew(() =>
                    {
                        combos_trim4(combos_matches_input, combos_limit_input);
                    });
                    while (!(t1.IsCompleted))
                    {
                        d1.progressBar1.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(TASK_SLEEP);
                    }
                }
                else if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\nPress YES if you want to re-run this option again and fill in both blanks.\r\n\r\nPress NO to continue if you meant to not fill in either the Match and Limit inputs.\r\n\r\n.This will give results of the total untrimmed (no match or limit inputs) random sets of numbers.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return;
                }

                // max matches and percentages
                int[,] max_nums = new int[draws + 1, 3];
                // Per-draw results. The output step prints max_nums[d,1] and [d,2] as the highest
                // match level and how often it occurred, pcts[d,1] as the average match and
                // pcts[d,2..7] as the percentages for 0..5 matches.
                float[,] pcts = new float[draws + 1, 8];

                Task t2 = Task.Factory.StartNew(() =>
                {
                    dll_imports.rand_check_5(best_combos, combos_total, nums, draws, max_nums, pcts);
                });
                while (!(t2.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                Task t3 = Task.Factory.StartNew(() =>
                {
                    random_analyze_output2(ref max_nums, ref pcts);
                });
                while (!(t3.IsCompleted))
                {
                    d1.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d1.Close();
            }
        }

        /// <summary>
        /// Same analysis done in this class: one task per draw compares that draw's numbers with
        /// every generated set through random_analyze_check, and random_analyze_output writes the
        /// per-draw lines and the averages.
        /// </summary>
        public void random_analyze()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-69.\r\n\r\n" +
            "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n" +
            " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n");

            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                
                form1.Refresh();

                if (combos_matches_input != -1 && combos_limit_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\nNumber 3 inputs with 100,000 numbers can take a little while.");

                    Task t1 = Task.Factory.StartNew(() =>
                    {
                        combos_trim4(combos_matches_input, combos_limit_input);
                    });
                    // Waits without pumping messages, so the window does not repaint during
                    // trimming.
                    t1.Wait();
                }
                else if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\nPress YES if you want to re-run this option again and fill in both blanks.\r\n\r\nPress NO to continue if you meant to not fill in either the Match and Limit inputs\r\n\r\n.This will give results of the total untrimmed (no match or limit inputs) random sets of numbers.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return;
                }

              
                int check_count = 0;
                // Entry 0 stays unused; draws 1..draws each get their own result object.
                Combos_check_analyze_results[] results = new Combos_check_analyze_results[draws + 1];

                Task[] tasks = new Task[draws];
                for (int d = 0; d < tasks.Length; d++)
                {
                    check_count++;
                    // test_nums and res are declared inside the loop body, so each lambda captures
                    // its own variables rather than the shared loop counters.
                    int[] test_nums = new int[6];
                    for (int n = 1; n <= 5; n++)
                    {
                        test_nums[n] = nums[check_count, n];
                    }
                    results[check_count] = new Combos_check_analyze_results();
                    Combos_check_analyze_results res = results[check_count]; 
                    tasks[d] = Task.Factory.StartNew((object obj) =>
                    {
                        random_analyze_task(test_nums, ref res);
                    }, d);
                }
                // The tasks only read best_combos, combos_total and their own inputs, and each
                // writes its own result entry.
                Task.WaitAll(tasks);
                
                random_analyze_output(ref results);
            }
        }

        /// <summary>
        /// Thin wrapper giving the task a method that takes the test numbers and the result slot.
        /// </summary>
        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {
            random_analyze_check(test_nums, ref test_results);
        }

        /// <summary>
        /// Loops until the set count is an integer from 1,000 to 100,000 and the optional Match and
        /// Limit boxes are either blank (-1) or integers 1..3. Cancel clears combos_OK.
        /// </summary>
        public void random_analyze_input()
        {
            string msg;
            bool reloop;
            Dialog3 d1 = new Dialog3();

            reloop = true;
            combos_OK = true;

            while (reloop)
            {
                if (d1.ShowDialog() == DialogResult.OK)
                {

                    msg = d1.RandomNumbers.Text;
                    if (msg == "")
                    {
                        MessageBox.Show("You must enter a number for the random sets of numbers to generate. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(msg);

                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Please enter a valid number between 1000 and 100,000");
                            continue;
                        }
                        combos_sortsize_input = Convert.ToInt32(msg);
                        if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                        {
                            MessageBox.Show("Please enter a number between 1000 and 100,000");
                        }
                        else
                        {
                            msg = d1.Match.Text;
                            if (msg == "")
                            {
                                combos_matches_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    int.Parse(msg);

                                }
                                catch (Exception exc)
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }
                                combos_matches_input = Convert.ToInt32(msg);
                                if (combos_matches_input < 1 || combos_matches_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }
                            msg = d1.Limit.Text;
                            if (msg == "")
                            {
                                combos_limit_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    int.Parse(msg);

                                }
                                catch (Exception exc)
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }
                                combos_limit_input = Convert.ToInt32(msg);
                                if (combos_limit_input < 1 || combos_limit_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }
                            reloop = false;
                            d1.Close();
                        }
                    }
                }
                else
                {
                    combos_OK = false;
                    break;
                }
            }
            d1.Close();
        }

        /// <summary>
        /// Same generator as combos_find4 with a count chosen by the caller; values stay distinct
        /// within each set.
        /// </summary>
        public void random_analyze_generator(int rng_max)
        {
            int i, j, k;

            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            Random rand = new Random();
            for (i = 1; i <= rng_max; i++)
            {
                combos_total++;
                for (j = 1; j <= 5; j++)
                {
                    best_combos[combos_total, j] = rand.Next(1, NUMLIMIT + 1);
                    k = j - 1;
                    while (k >= 1)
                    {
                        if (best_combos[combos_total, j] == best_combos[combos_total, k])
                        {
                            best_combos[combos_total, j] = rand.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                        else
                        {
                            k--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For one draw's five numbers, counts how many generated sets share 0, 1, ... 5 of them.
        /// It then builds a text line naming the highest level reached with its count, the average
        /// shared count and the percentage at each level; check_nums uses indexes 1..5.
        /// </summary>
        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i, j, k;
            int[] matches = new int[6];
            bool match0, match1, match2, match3, match4, match5;
            match0 = match1 = match2 = match3 = match4 = match5 = false;

            for (i = 0; i <= 5; i++)
            {
                matches[i] = 0;
            }

            for (i = 1; i <= combos_total; i++)
            {
                int match_count = 0;
                for (j = 1; j <= 5; j++)
                {
                    for (k = 1; k <= 5; k++)
                    {
                        if (best_combos[i, j] == check_nums[k])
                        {
                            match_count++;
                        }
                    }
                }

                // Each set falls into exactly one bucket, since match_count runs from 0 to 5.
                if (match_count == 0)
                {
                    match0 = true;
                    matches[0]++;
                }
                else if (match_count == 1)
                {
                    match1 = true;
                    matches[1]++;
                }
                else if (match_count == 2)
                {
                    match2 = true;
                    matches[2]++;
                }
                else if (match_count == 3)
                {
                    match3 = true;
                    matches[3]++;
                }
                else if (match_count == 4)
                {
                    match4 = true;
                    matches[4]++;
                }
                else if (match_count == 5)
                {
                    match5 = true;
                    matches[5]++;
                }
            }

            // Only the flag of the highest level with a non-zero count survives, so the line
            // reports that level.
            if (matches[5] > 0)
            {
                match0 = match1 = match2 = match3 = match4 = false;
            }
            else if (matches[4] > 0)
            {
                match0 = match1 = match2 = match3 = match5 = false;
            }
            else if (matches[3] > 0)
            {
                match0 = match1 = match2 = match4 = match5 = false;
            }
            else if (matches[2] > 0)
            {
                match0 = match1 = match3 = match4 = match5 = false;
            }
            else if (matches[1] > 0)
            {
                match0 = match2 = match3 = match4 = match5 = false;
            }
            else if (matches[0] > 0)
            {
                match1 = match2 = match3 = match4 = match5 = false;
            }

            if (match0)
            {
                result.line1 = " Numbers " + 0.ToString() + " found ";
                if (matches[0] < 10)
                {
                    result.line1 += " ";
                }
                if (matches[0] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 = result.line1 + matches[0].ToString() + " number of times    average match = ";
            }
            else if (match1)
            {
                result.line1 = " Numbers " + 1.ToString() + " found ";
                if (matches[1] < 10)
                {
                    result.line1 += " ";
                }
                if (matches[1] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 = result.line1 + matches[1].ToString() + " number of times    average match = ";
            }
            else if (match2)
            {
                result.line1 = " Numbers " + 2.ToString() + " found ";
                if (matches[2] < 10)
                {
                    result.line1 += " ";
                }
                if (matches[2] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 = result.line1 + matches[2].ToString() + " number of times    average match = ";
            }
            else if (match3)
            {
                result.line1 = " Numbers " + 3.ToString() + " found ";
                if (matches[3] < 10)
                {
                    result.line1 += " ";
                }
                if (matches[3] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 = result.line1 + matches[3].ToString() + " number of times    average match = ";
            }
            else if (match4)
            {
                result.line1 = " Numbers " + 4.ToString() + " found ";
                if (matches[4] < 10)
                {
                    result.line1 += " ";
                }
                if (matches[4] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 = result.line1 + matches[4].ToString() + " number of times    average match = ";
            }
            else if (match5)
            {
                result.line1 = " Numbers " + 5.ToString() + " found ";
                if (matches[5] < 10)
                {
                    result.line1 += " ";
                }
                if (matches[5] < 100)
                {
                    result.line1 += " ";
                }
                result.line1 = result.line1 + matches[5].ToString() + " number of times    average match = ";
            }

            // Average shared count: with 1,000 sets of which 700 share none, 250 share one and 50
            // share two, matchtotal = 250 + 100 = 350 and avg = 0.35, and the percentages come out
            // as 70, 25 and 5.
            int matchtotal = (matches[1] + matches[2] * 2 + matches[3] * 3 + matches[4] * 4 + matches[5] * 5);
            int matchcount = (matches[0] + matches[1] + matches[2] + matches[3] + matches[4] + matches[5]);
            // With combos_total at zero, the float divisions here and below give NaN instead of
            // throwing.
            result.avg = ((float)matchtotal / matchcount);
            result.line1 = result.line1 + result.avg.ToString("F");
            result.line1 = result.line1 + "  Matches:  ";

            // gets match percentages for 1-5 for each random draw date
            for (i = 0; i <= 5; i++)
            {
                result.percent[i] = (((float)matches[i] / combos_total) * 100);
                result.line1 = result.line1 + i.ToString() + " = " + result.percent[i].ToString("F") + "%   ";
            }
        }

        /// <summary>
        /// Writes one line per draw from the arrays filled by rand_check_5, then the average of
        /// pcts[d,1] and of each percentage column over all draws, and opens the file.
        /// </summary>
        public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
        {
            string res;
            float average;

            float[] matches_averages = new float[8];
            string path = outputFolderGame + "randomanalyze.txt";
            StreamWriter outFile = new StreamWriter(path);
            res = "This is the result of the random analysis.\r\n\r\n";
            res += "When you run this operation with different options " +
            "\r\nfor the Match, Limit, and and Sort size inputs, you can compare the results." +
            "\r\n\r\n" +
            "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n" +
            "This means on average in the games, " +
            "when numbers are drawn, they will match \r\n" +
            "previously drawn numbers (1-5 matches) no more than 30% of the time." +
            "\r\n\r\n\r\n";

            res = res + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile.WriteLine(res);

            average = 0;
            for (int k = 0; k <= 7; k++)
            {
                matches_averages[k] = 0;
            }

            for (int i = 1; i <= draws; i++)
            {
                res = i.ToString();
                if (i < 10) res += " ";
                if (i < 100) res += " ";
                if (i < 1000) res += " ";
                if (i < 10000) res += " ";
                res = res + "    Numbers  " + max_nums[i, 1].ToString() + " found ";
                if (max_nums[i, 2] < 10) res += " ";
                if (max_nums[i, 2] < 100) res += " ";
                res = res + max_nums[i, 2].ToString() + " numbers of times  ";
                res = res + "average match = " + pcts[i, 1].ToString("F");
                average = average + pcts[i, 1];
                res += "  Matches:  ";
                // pcts columns 2..7 are printed as 0..5 matches, hence the j - 2 label.
                for (int j = 2; j <= 7; j++)
                {
                    res = res + (j - 2).ToString() + " = " + pcts[i, j].ToString("F") + "%   ";
                }
                // up to 5 matches averages
                for (int j = 2; j <= 7; j++)
                {
                    matches_averages[j] = matches_averages[j] + pcts[i, j];
                }
                outFile.WriteLine(res);
            }

            // find average for all match averages found
            average = average / draws;
            res = "\r\nMatch number average = " + average.ToString("F") + "  Matches averages =  ";
            // find averages of matches found from 1-5 for each random draw date (percentages for 1-5)
            for (int j = 2; j <= 7; j++)
            {
                // Each average is a plain mean over draws, with no weighting by set count.
                matches_averages[j] = matches_averages[j] / draws;
                res = res + (j - 2).ToString() + " = " + matches_averages[j].ToString("F") + "%  ";
            }

            outFile.WriteLine(res);

            outFile.Close();

            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Same report, built from the text lines and numbers that random_analyze_check stored in
        /// each draw's result.
        /// </summary>
        public void random_analyze_output(ref Combos_check_analyze_results[] result)
        {
            string res;
            float average;

            float[] matches_averages = new float[6];
            string path = outputFolderGame + "randomanalyze.txt";
            StreamWriter outFile = new StreamWriter(path);
            res = "This is the result of the random analysis.\r\n\r\n";
            res += "When you run this operation with different options " +
            "\r\nfor the Match, Limit, and and Sort size inputs, you can compare the results." +
            "\r\n\r\n" +
            "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n" +
            "This means on average in the games, " +
            "when numbers are drawn, they will match \r\n" +
            "previously drawn numbers (1-5 matches) no more than 30% of the time." +
            "\r\n\r\n\r\n";

            res = res + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile.WriteLine(res);

            average = 0;
            for (int k = 0; k <= 5; k++)
            {
                matches_averages[k] = 0;
            }

            for (int i = 1; i <= draws; i++)
            {
                res = i.ToString();
                if (i < 10) res += " ";
                if (i < 100) res += " ";
                if (i < 1000) res += " ";
                if (i < 10000) res += " ";
                res = res + "   " + result[i].line1;
                average = average + result[i].avg;
                for (int j = 0; j <= 5; j++)
                {
                    matches_averages[j] = matches_averages[j] + result[i].percent[j];
                }
                outFile.WriteLine(res);
            }

            // find average for all match averages found
            average = average / draws;
            res = "\r\nMatch number average = " + average.ToString("F") + "  Matches averages =  ";
            // find averages of matches found from 1-5 for each random draw date (percentages for 1-5)
            for (int j = 0; j <= 5; j++)
            {
                matches_averages[j] = matches_averages[j] / draws;
                res = res + j.ToString() + " = " + matches_averages[j].ToString("F") + "%  ";
            }

            outFile.WriteLine(res);

            outFile.Close();

            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Generates rng_max random sets into nums_rng and counts how the values split around 34,
        /// separately for the first and second half of all generated values.
        /// </summary>
        public void random_generator(int rng_max)
        {
            int i, j, k;
            long z;

            rng_less_than_half = 0;
            rng_greater_than_half = 0;

            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;
            z = 0;
            rng_count = rng_max * 5;
            // Expected count per number under a uniform draw, using integer division: 2,000 sets
            // give 10,000 values and an average of 144.
            rng_avg = rng_count / NUMLIMIT;

            Random rand = new Random();
            for (i = 1; i <= rng_max; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    nums_rng[i, j] = rand.Next(1, NUMLIMIT + 1);
                    k = j - 1;
                    while (k >= 1)
                    {
                        if (nums_rng[i, j] == nums_rng[i, k])
                        {
                            nums_rng[i, j] = rand.Next(1, NUMLIMIT + 1);
                            k = j - 1;
                        }
                        else
                        {
                            k--;
                        }
                    }
                    z++;
                    // z numbers the values in generation order; the first rng_count / 2 values go
                    // to the bottom-half tallies.
                    if (z <= rng_count / 2)
                    {
                        // NUMLIMIT / 2 is 34 in integer arithmetic, so 35..69 count as greater.
                        if (nums_rng[i, j] > NUMLIMIT / 2)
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
                        if (nums_rng[i, j] > NUMLIMIT / 2)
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
        /// Tallies nums_rng and orders the numbers by count, least first, into the shared sortnums
        /// and numstotal.
        /// </summary>
        public void random_generator_sort(int rng_max)
        {
            int i;
            int j;
            long l;

            for (l = 1; l <= NUMLIMIT; l++)
            {
                numstotal[l] = 0;
            }
            for (l = 1; l <= rng_max; l++)
            {
                for (i = 1; i <= 5; i++)
                {
                    numstotal[nums_rng[l, i]]++;
                }
            }
            for (l = 1; l <= NUMLIMIT; l++)
            {
                sortnums[l, 1] = (int)l;
                sortnums[l, 2] = numstotal[l];
            }
            for (l = 1; l <= NUMLIMIT; l++)
            {
                for (i = (int)l + 1; i <= NUMLIMIT; i++)
                {
                    j = 2;
                    if (sortnums[l, j] > sortnums[i, j])
                    {
                        long m = sortnums[l, 1];
                        long n = sortnums[l, 2];
                        sortnums[l, 1] = sortnums[i, 1];
                        sortnums[l, 2] = sortnums[i, 2];
                        sortnums[i, 1] = (int)m;
                        sortnums[i, 2] = (int)n;
                    }
                }
            }
        }

        /// <summary>
        /// Appends a report for one run to randomnumbers.txt: ranks, numbers, totals, the split
        /// around 34, and how far the lowest and highest totals stray from the expected average. A
        /// run of 2,000 sets adds a pointer to the summary, and a run of RNG_LIMIT sets adds the
        /// summary itself.
        /// </summary>
        public void random_generator_output(int rng_max)
        {
            long l;
            int i;
            string res;
            float percent;
            StreamWriter outFile = new StreamWriter(outputFolderGame + "randomnumbers.txt", true);
            if (rng_max == 2000)
            {
                res = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                outFile.WriteLine(res);
            }
            res = "This is the result of generating " + rng_max + " sets of random numbers in the range of 1 through 69, for the 5 pick numbers.\r\n\r\n";
            outFile.WriteLine(res);
            res = "Rank     ";
            for (l = 1; l <= NUMLIMIT; l++)
            {
                if (l < 10) res += " ";
                if (l < 100) res += " ";
                if (l < 1000) res += " ";
                if (l < 10000) res += " ";
                res = res + "  " + l;
            }
            outFile.WriteLine("\r\n" + res);
            res = "Numbers  ";
            for (l = 1; l <= NUMLIMIT; l++)
            {
                if (sortnums[l, 1] < 10) res += " ";
                if (sortnums[l, 1] < 100) res += " ";
                if (sortnums[l, 1] < 1000) res += " ";
                if (sortnums[l, 1] < 10000) res += " ";
                res = res + "  " + sortnums[l, 1];
            }
            outFile.WriteLine("\r\n" + res);
            res = "Totals   ";
            for (l = 1; l <= NUMLIMIT; l++)
            {
                if (sortnums[l, 2] < 10) res += " ";
                if (sortnums[l, 2] < 100) res += " ";
                if (sortnums[l, 2] < 1000) res += " ";
                if (sortnums[l, 2] < 10000) res += " ";
                res = res + "  " + sortnums[l, 2];
            }
            outFile.WriteLine("\r\n" + res + "\r\n");

            outFile.WriteLine("\r\n\r\n");

            long g;
            float q;
            float t;
            // g is (70 / 2) - 1 = 34, the same split value random_generator uses.
            g = ((long)(NUMLIMIT + 1) / 2) - 1;
            q = (float)(rng_max * 5) / 2;
            // Percent distance from an even split: with 2,000 sets q = 5,000, and 4,900 values at
            // or below 34 give t = 2.
            t = (q - rng_less_than_half) / q * 100;
            float u = (q - rng_greater_than_half) / q * 100;
            res = "Half of number range (69 / 2) = " + g.ToString() + "\r\n\r\n";
            res = res + "Less than or equal to " + g.ToString() + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
            res = res + "- percent from half of total = " + t.ToString() + "\r\n\r\n";
            res = res + "Greater than " + g.ToString() + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
            res = res + "- percent from half of total = " + u.ToString() + "\r\n\r\n";
            res = res + "First half of numbers less than or equal to " + g.ToString() + " = " + rng_bottom_half_LT.ToString() + "\r\n\r\n";
            res = res + "First half of numbers greater than " + g.ToString() + " = " + rng_bottom_half_GT.ToString() + "\r\n\r\n";
            res = res + "Second half of numbers less than or equal to " + g.ToString() + " = " + rng_top_half_LT.ToString() + "\r\n\r\n";
            res = res + "Second half of numbers greater than " + g.ToString() + " = " + rng_top_half_GT.ToString() + "\r\n";
            outFile.WriteLine(res);
            outFile.WriteLine("\r\n");
            outFile.WriteLine("Total = " + rng_count.ToString() + " numbers generated\r\n");
            outFile.WriteLine("The average of the totals should be = " + rng_avg.ToString() + "\r\n");
            // sortnums[1,2] and sortnums[69,2] are the lowest and highest totals, because
            // random_generator_sort orders them ascending.
            percent = (((float)rng_avg - (float)sortnums[1, 2]) / rng_avg) * 100;
            float percent2 = (((float)sortnums[NUMLIMIT, 2] - (float)rng_avg) / rng_avg) * 100;
            outFile.WriteLine("- The actual percent difference of the lowest total from the average = " + percent.ToString() + "\r\n");
            outFile.WriteLine("- The actual percent difference of the highest total from the average = " + percent2.ToString());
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
        /// Writes lastrankrowdiff and lastrankrowdifftot as tables of RANKROWSTOAVG rows to
        /// PB_diiftest.txt under the current appPath.
        /// </summary>
        public void lastrankrowdiff_output()
        {
            int i, j;
            string res;

            StreamWriter outFile = new StreamWriter(appPath + "\\PB_diiftest.txt");

            outFile.WriteLine("Row     1     2     3     4     5\r\n");
            for (i = 1; i <= RANKROWSTOAVG; i++)
            {
                res = i.ToString() + "  ";
                if (i < 10) res += " ";
                if (i < 100) res += " ";
                for (j = 1; j <= 5; j++)
                {
                    // Each value takes four characters including its sign: 7 gets three spaces, -7
                    // two spaces before the minus, -12 one.
                    if (Math.Abs(lastrankrowdiff[i, j]) < 10) res += " ";
                    if (Math.Abs(lastrankrowdiff[i, j]) < 100) res += " ";
                    if (lastrankrowdiff[i, j] > -1) res += " ";
                    res = res + lastrankrowdiff[i, j].ToString() + "  ";
                }
                outFile.WriteLine(res);
            }
            outFile.WriteLine("");
            outFile.WriteLine("");
            outFile.WriteLine("Row    1     2     3     4     5\r\n");
            for (i = 1; i <= RANKROWSTOAVG; i++)
            {
                res = i.ToString() + "  ";
                if (i < 10) res += " ";
                if (i < 100) res += " ";
                for (j = 1; j <= 5; j++)
                {
                    if (Math.Abs(lastrankrowdifftot[i, j]) < 10) res += " ";
                    if (Math.Abs(lastrankrowdifftot[i, j]) < 100) res += " ";
                    if (lastrankrowdifftot[i, j] > -1) res += " ";
                    res = res + lastrankrowdifftot[i, j].ToString() + "  ";
                }
                outFile.WriteLine(res);
            }
            outFile.Close();
        }

        /// <summary>
        /// Asks for a trim threshold from 0 to condition and returns it. It returns -1 when the
        /// dialog is cancelled before any entry parsed.
        /// </summary>
        public int combos_trim_input(int condition)
        {
            string msg;
            int limit;
            bool reloop;
            Dialog1 d1 = new Dialog1();

            limit = -1;
            reloop = true;
            while (reloop)
            {
                d1.label1.Text = "Enter your number to trim the combinations by.";
                d1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
                d1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
                d1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\nfor the total un-trimmed results. If so, that could take a few minutes.";
                d1.label5.Text = "";
                d1.label6.Text = "Enter a number between 0 and " + condition.ToString();
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    msg = d1.textBox1.Text;
                    if (msg == "")
                    {
                        MessageBox.Show("You must enter a number. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(msg);

                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Please enter a valid number between 0 and " + condition.ToString());
                            continue;
                        }
                        limit = Convert.ToInt32(msg);
                        if (limit < 0 || limit > condition)
                        {
                            MessageBox.Show("Please enter a number between 0 and " + condition.ToString());
                        }
                        else
                        {
                            reloop = false;
                            d1.Close();
                            return limit;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            d1.Close();
            return limit;
        }

        /// <summary>
        /// Trims best_combos through dll_imports.trim_combos_5 and keeps the row count it returns;
        /// a condition of -1 skips trimming.
        /// </summary>
        public void combos_trim(int combo_condition)
        {
            if (combo_condition != -1)
            {

                combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
            }
        }

        /// <summary>
        /// Like combos_trim, but calls trim_combos_5_limit with 49 as the high-number threshold and
        /// 1 as the count.
        /// </summary>
        public void combos_trim2(int combo_condition)
        {
            if (combo_condition != -1)
            {
                combos_total = dll_imports.trim_combos_5_limit(best_combos, combos_total, combo_condition, 49, 1);
            }
        }

        /// <summary>
        /// Trims the chunk files one at a time inside all_combos_nums. Each chunk is appended after
        /// the rows kept so far, the whole area is trimmed, and the next chunk starts right after
        /// the survivors. The last chunk is trimmed with sort_type 1, all the others with 0.
        /// </summary>
        public void combos_trim3(int combo_condition, int limit, int count)
        {
            int combos;
            int start = 1;
            int sort_type = 0;
            for (int f = 1; f < combos_files_total; f++)
            {
                combos = combos_all_readnums(start, combos_files[f]);
                // Row count after appending: with 1,200 survivors (start = 1,201) and a
                // 200,000-set chunk it is 201,200.
                all_combos_total = start + combos - 1;
                all_combos_total = dll_imports.trim_combos_5_all_limit(all_combos_nums, all_combos_total, combo_condition, limit, count, sort_type);
                start = all_combos_total + 1;
            }
            sort_type = 1;
            // combos_files_total is the last slot, so the loop above covered every chunk except
            // this one.
            combos = combos_all_readnums(start, combos_files[combos_files_total]);
            all_combos_total = start + combos - 1;
            all_combos_total = dll_imports.trim_combos_5_all_limit(all_combos_nums, all_combos_total, combo_condition, limit, count, sort_type);
        }

        /// <summary>
        /// Trims with 59 as the high-number threshold and the user's limit as the count, and keeps
        /// the row count that comes back.
        /// </summary>
        public void combos_trim4(int combo_condition, int count)
        {
            combos_total = dll_imports.trim_combos_5_limit(best_combos, combos_total, combo_condition, NUMS_FILTER, count);
        }

        /// <summary>
        /// Hands the sets to dll_imports.sort_combos_5; combos_total is not changed.
        /// </summary>
        public void combos_sort()
        {
            dll_imports.sort_combos_5(best_combos, combos_total);
        }

        /// <summary>
        /// Removes every later set that shares more than combo_condition numbers with a kept
        /// earlier set: with threshold 2, keeping 1 2 3 4 5 removes 1 2 3 9 10, which shares 3.
        /// Rows shift down one place and j steps back so the row moved into place is checked as
        /// well; only columns 1..5 move.
        /// </summary>
        public void combos_trim5(int combo_condition)
        {
            int i, j, k, l, z, m;
            for (i = 1; i <= combos_total; i++)
            {
                for (j = i + 1; j <= combos_total; j++)
                {
                    m = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == best_combos[j, l])
                            {
                                m++;
                            }
                        }
                    }
                    if (m > combo_condition)
                    {
                        for (z = j; z <= combos_total - 1; z++)
                        {
                            for (l = 1; l <= 5; l++)
                            {
                                best_combos[z, l] = best_combos[z + 1, l];
                            }
                        }
                        j--;
                        combos_total--;
                    }
                }
            }
        }

        /// <summary>
        /// Hands the sets and the history to dll_imports.matches_combos_5; combos_output afterwards
        /// prints columns 6 and 7 of best_combos.
        /// </summary>
        public void combos_matches()
        {
            dll_imports.matches_combos_5(best_combos, combos_total, draws, nums);                
        }

        /// <summary>
        /// Same hand-off for the pooled full-combination rows in all_combos_nums.
        /// </summary>
        public void combos_matches2()
        {
            dll_imports.matches_combos_5_all(all_combos_nums, all_combos_total, draws, nums);
        }

        /// <summary>
        /// Match counting done in this class: for each set it counts the draws sharing exactly 2,
        /// 3, 4 and 5 numbers, then stores the highest level reached in column 6 and its count in
        /// column 7. Sets that share at most one number with every draw keep their previous column
        /// values.
        /// </summary>
        public void combos_matches3()
        {
            MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws." +
            "\r\n\r\nPlease wait while the application does this. The speed will depend on your trim options chosen previuosly.");

            int i, j, k, l;

            for (i = 1; i <= combos_total; i++)
            {
                bool match2, match3, match4, match5;
                match2 = match3 = match4 = match5 = false;
                int match2_count = 0;
                int match3_count = 0;
                int match4_count = 0;
                int match5_count = 0;
                for (j = 1; j <= draws; j++)
                {
                    int match_count = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == nums[j, l])
                            {
                                match_count++;
                            }
                        }
                    }
                    if (match_count == 2)
                    {
                        match2 = true;
                        match2_count++;
                    }
                    else if (match_count == 3)
                    {
                        match3 = true;
                        match3_count++;
                    }
                    else if (match_count == 4)
                    {
                        match4 = true;
                        match4_count++;
                    }
                    else if (match_count == 5)
                    {
                        match5 = true;
                        match5_count++;
                    }
                }
                if (match5_count > 0)
                {
                    match2 = match3 = match4 = false;
                }
                else if (match4_count > 0)
                {
                    match2 = match3 = match5 = false;
                }
                else if (match3_count > 0)
                {
                    match2 = match4 = match5 = false;
                }
                else if (match2_count > 0)
                {
                    match3 = match4 = match5 = false;
                }

                if (match2)
                {
                    best_combos[i, 6] = 2;
                    best_combos[i, 7] = match2_count;
                }
                else if (match3)
                {
                    best_combos[i, 6] = 3;
                    best_combos[i, 7] = match3_count;
                }
                else if (match4)
                {
                    best_combos[i, 6] = 4;
                    best_combos[i, 7] = match4_count;
                }
                else if (match5)
                {
                    best_combos[i, 6] = 5;
                    best_combos[i, 7] = match5_count;
                }
            }
        }

        /// <summary>
        /// Two exchange passes. The first orders sets by column 6 ascending; the second orders sets
        /// with equal column 6 by column 7 ascending, so the lowest match level with the fewest
        /// occurrences comes first.
        /// </summary>
        public void combos_matches_sort()
        {
            bool reloop;
            int i, j, k, l, z;
            int[] temp = new int[8];

            MessageBox.Show("The application will now sort the matches. Please wait ...");
            form1.Refresh();

            // sort totals for each match of 2, 3, 4, 5 or 6 numbers
            for (l = 1; l <= 2; l++)
            {
                for (i = 1; i <= combos_total; i++)
                {
                    for (j = i + 1; j <= combos_total; j++)
                    {
                        z = l + 5;
                        reloop = false;
                        if (l == 1)
                        {
                            if (best_combos[i, z] > best_combos[j, z])
                            {
                                reloop = true;
                            }
                        }
                        else
                        {
                            if (best_combos[i, z] > best_combos[j, z] && best_combos[i, z - 1] == best_combos[j, z - 1])
                            {
                                reloop = true;
                            }
                        }
                        if (reloop)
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

        /// <summary>
        /// Asks for five distinct numbers 1..69 and compares them with each set in best_combos,
        /// reporting the first set that reached the highest shared count (2 or more) and its row.
        /// Invalid input reopens the dialog; Cancel leaves.
        /// </summary>
        public void combos_check()
        {
            string msg;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };
            int index;
            int i;
            int j;
            int k;
            int[] check_nums = new int[7];
            int[] check_nums2 = new int[6];
            int set = 1;
            bool match2;
            bool match3;
            bool match4;
            bool match5;
            bool convert_error;
            int match2_count;
            int match3_count;
            int match4_count;
            int match5_count;
            int matches_max;

            bool reloop = true;
            Dialog1 d1 = new Dialog1();
            while (reloop)
            {
                d1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                d1.label2.Text = "Make sure there are spaces between the numbers.";
                d1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                d1.label5.Text = "It will find if the entered numbers have 2, 3, 4, or 5 numbers matching the predicted numbers." +
                    "\r\nFor example, before you update your numbers, you can enter the last drawn numbers (gotten online)," +
                    "\r\nand enter them against this option (which won't see the latest numbers because you haven't updated yet)" +
                    "\r\nto see if the last drawn numbers match any of the predicted numbers.";
                // Shows the last loaded date, since the check is meant for numbers drawn after it.
                d1.label4.Text = "The last stored date is " + drawdate[draws];
                d1.label6.Text = "Enter 5 numbers in the range of 1 to 69.";
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    msg = d1.textBox1.Text;

                    if (msg != "")
                    {
                        Temp = msg.Split(delimiterChars);
                        index = -1;
                        for (i = 0; i < Temp.Length; i++)
                        {
                            if (Temp[i] != "")
                            {
                                index++;
                                Temp[index] = Temp[i];
                            }
                        }
                        // index is the position of the last non-empty token, so 4 means exactly
                        // five numbers.
                        if (index == 4)
                        {
                            index = 0;
                            convert_error = false;
                            for (i = 0; i <= 4; i++)
                            {
                                try
                                {
                                    int.Parse(Temp[index]);

                                }
                                catch (Exception exc)
                                {
                                    convert_error = true;
                                    break;
                                }
                                index++;
                            }
                            if (!convert_error)
                            {
                                index = 0;
                                for (i = 1; i <= 5; i++)
                                {
                                    check_nums[i] = Convert.ToInt32(Temp[index]);
                                    index++;
                                }
                                convert_error = false;
                                for (i = 1; i <= 5; i++)
                                {
                                    if (check_nums[i] < 1 || check_nums[i] > NUMLIMIT)
                                    {
                                        convert_error = true;
                                    }
                                }
                                if (convert_error)
                                {
                                    msg = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(msg);
                                }
                                else
                                {
                                    convert_error = false;
                                    for (i = 1; i <= 5; i++)
                                    {
                                        j = i + 1;
                                        for (; j <= 5; j++)
                                        {
                                            if (check_nums[i] == check_nums[j])
                                            {
                                                convert_error = true;
                                            }
                                        }
                                    }
                                    if (convert_error)
                                    {
                                        msg = "Some of the 5 pick numbers were equal. Please try again.";
                                        MessageBox.Show(msg);
                                    }
                                    else
                                    {
                                        reloop = false;
                                        match2 = false;
                                        match3 = false;
                                        match4 = false;
                                        match5 = false;
                                        match2_count = 0;
                                        match3_count = 0;
                                        match4_count = 0;
                                        match5_count = 0;
                                        matches_max = 0;

                                        for (i = 1; i <= combos_total; i++)
                                        {
                                            int match_count = 0;
                                            for (j = 1; j <= 5; j++)
                                            {
                                                for (k = 1; k <= 5; k++)
                                                {
                                                    if (best_combos[i, j] == check_nums[k])
                                                    {
                                                        match_count++;
                                                    }
                                                }
                                            }
                                            // matches_max is the running maximum. A set counts at
                                            // its level only if it is not below that maximum, so
                                            // lower-level sets found after a higher one are
                                            // ignored.
                                            if (match_count > matches_max)
                                            {
                                                matches_max = match_count;
                                            }
                                            if (match_count == 2 && match_count >= matches_max)
                                            {
                                                match2 = true;
                                                match2_count++;
                                                // The first set at each level overwrites check_nums2
                                                // and set, so when the scan ends they hold the first
                                                // set that reached the overall maximum. If sets 3
                                                // and 8 share 2 numbers and set 10 shares 3, the
                                                // message names set 10.
                                                if (match2_count == 1)
                                                {
                                                    set = i;
                                                    for (j = 1; j <= 5; j++)
                                                    {
                                                        check_nums2[j] = best_combos[i, j];
                                                    }
                                                }
                                            }
                                            else if (match_count == 3 && match_count >= matches_max)
                                            {
                                                match3 = true;
                                                match3_count++;
                                                if (match3_count == 1)
                                                {
                                                    set = i;
                                                    for (j = 1; j <= 5; j++)
                                                    {
                                                        check_nums2[j] = best_combos[i, j];
                                                    }
                                                }
                                            }
                                            else if (match_count == 4 && match_count >= matches_max)
                                            {
                                                match4 = true;
                                                match4_count++;
                                                if (match4_count == 1)
                                                {
                                                    set = i;
                                                    for (j = 1; j <= 5; j++)
                                                    {
                                                        check_nums2[j] = best_combos[i, j];
                                                    }
                                                }
                                            }
                                            else if (match_count == 5 && match_count >= matches_max)
                                            {
                                                match5 = true;
                                                match5_count++;
                                                if (match5_count == 1)
                                                {
                                                    set = i;
                                                    for (j = 1; j <= 5; j++)
                                                    {
                                                        check_nums2[j] = best_combos[i, j];
                                                    }
                                                }
                                            }
                                        }
                                        if (match5_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match4 = false;
                                        }
                                        else if (match4_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match5 = false;
                                        }
                                        else if (match3_count > 0)
                                        {
                                            match2 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        else if (match2_count > 0)
                                        {
                                            match3 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        if (match2)
                                        {
                                            msg = "Numbers 2 found:  " +
                                                check_nums2[1].ToString() + "  " +
                                                check_nums2[2].ToString() + "  " +
                                                check_nums2[3].ToString() + "  " +
                                                check_nums2[4].ToString() + "  " +
                                                check_nums2[5].ToString() + "  " +
                                                "line " + set.ToString();
                                        }
                                        else if (match3)
                                        {
                                            msg = "Numbers 3 found:  " +
                                                check_nums2[1].ToString() + "  " +
                                                check_nums2[2].ToString() + "  " +
                                                check_nums2[3].ToString() + "  " +
                                                check_nums2[4].ToString() + "  " +
                                                check_nums2[5].ToString() + "  " +
                                                "line " + set.ToString();
                                        }
                                        else if (match4)
                                        {
                                            msg = "Numbers 4 found:  " +
                                                check_nums2[1].ToString() + "  " +
                                                check_nums2[2].ToString() + "  " +
                                                check_nums2[3].ToString() + "  " +
                                                check_nums2[4].ToString() + "  " +
                                                check_nums2[5].ToString() + "  " +
                                                "line " + set.ToString();
                                        }
                                        else if (match5)
                                        {
                                            msg = "Numbers 5 found:  " +
                                                check_nums2[1].ToString() + "  " +
                                                check_nums2[2].ToString() + "  " +
                                                check_nums2[3].ToString() + "  " +
                                                check_nums2[4].ToString() + "  " +
                                                check_nums2[5].ToString() + "  " +
                                                "line " + set.ToString();
                                        }
                                        else
                                        {
                                            msg = "Your numbers did not have any matches or there was only 1 number matching.";
                                        }
                                        MessageBox.Show(msg);
                                    }
                                }
                            }
                            else
                            {
                                msg = "Please enter a valid number. Please try again.";
                                MessageBox.Show(msg);
                            }
                        }
                        else
                        {
                            msg = "You must enter exactly 5 numbers. Please try again.";
                            MessageBox.Show(msg);
                        }
                    }
                    else
                    {
                        msg = "You must enter the numbers. Please try again.";
                        MessageBox.Show(msg);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Writes best_combos with its match columns to a file chosen by the do_combos flags, under
        /// a matching heading, then clears flags 2 to 5.
        /// </summary>
        public void combos_output()
        {
            int i, j;
            string path;
            string Line = "";

            path = appPath;

            // With no flag set, the sets go to a fixed file in appPathAll.
            if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = appPathAll + "\\combos_output_all_nums_non_modular_sorted_by_nums.txt";
                Line = "These combinations were picked from the top 20 of the leat played numbers of 1-69." +
                    "\r\n100,000 combinations were generated from those top 20 numbers.\r\n" +
                    "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched." +
                    "\r\n\r\nSet       Numbers 1-5                    Matches" +
                    "\r\n\r\n";
            }

            if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = outputFolderGame + "combos_averages.txt";
                Line = "These combinations were picked from the numbers average ranks for numbers 1-69." +
                    "\r\n\r\nAbout 59,0800 combinations were generated from those numbers." +
                    "\r\n\r\nThe generated numbers were trimmed down by removing the sets of numbers for " +
                    "\r\nwhich more than your entered number matched between sets.\r\n\r\nSet        Numbers 1-5           Matches" +
                    "\r\n\r\n";
            }
            else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = outputFolderGame + "combos_predict.txt";
                Line = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-69." +
                    "\r\n\r\nThousands of combinations were generated from those predicted ranks of sorted numbers." +
                    "\r\nThe total depends on the predicted ranks.\r\n\r\nThe generated numbers were trimmed down by removing the sets of numbers for " +
                    "\r\nwhich more than your entered number matched between sets.\r\n\r\nSet        Numbers 1-5           Matches" +
                    "\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
            {
                path = outputFolderGame + "combos_random.txt";
                Line = "These combinations were picked by generating random numbers for the 5 pick numbers of 1-69." +
                    "\r\n\r\n100,000 combinations were generated.\r\n\r\nThe generated numbers were trimmed down by removing the sets of numbers for which more " +
                    "\r\nthan your entered numbers matched for all sets of numbers, and having more than 1 number above 49.\r\n\r\nThe low occurrence of numbers above 49 in the numbers history" +
                    " distorts the results when sorted by matches.\r\n\r\nThen those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\nSet        Numbers 1-5           Matches" +
                    "\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
            {
                path = outputFolderGame + "combos_offset.txt";
                Line = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-69." +
                    "\r\n\r\nThis represents a use of the average ranks tending more toward the lower sorted totals." +
                    "\r\n\r\nAbout 59,0800 combinations were generated from those numbers." +
                    "\r\n\r\nThe generated numbers were trimmed down by removing the sets of numbers for " +
                    "\r\nwhich more than your entered number matched between sets.\r\n\r\nSet        Numbers 1-5           Matches" +
                    "\r\n\r\n";
            }

            do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
            StreamWriter outFile = new StreamWriter(path);
            outFile.WriteLine(Line);
            // Rows hold the rank padded to six characters, three spaces, the five numbers at four
            // characters each, then the match level and count in words.
            for (i = 1; i <= combos_total; i++)
            {
                Line = i.ToString();
                if (i < 10) Line += " ";
                if (i < 100) Line += " ";
                if (i < 1000) Line += " ";
                if (i < 10000) Line += " ";
                if (i < 100000) Line += " ";
                Line += "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10) Line += " ";
                    Line += "  ";
                    Line += best_combos[i, j].ToString();
                }
                Line = Line + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
                outFile.WriteLine(Line);
            }
            outFile.Close();
        }

        /// <summary>
        /// Generates five rounds of 100,000 random sets; each round is trimmed with threshold 2 and
        /// the above-49 rule, counted against the history and appended to combosrandom.txt with
        /// running numbers. It then reads all survivors back, trims them together with threshold 2,
        /// counts matches again and writes combosrandomall.txt.
        /// </summary>
        public void combos_random()
        {
            int i;

            do_combos_6 = true;

            // Starts a fresh combosrandom.txt holding one empty line, so the rounds append to a
            // clean file.
            StreamWriter outFile = new StreamWriter(outputFolderGame + "combosrandom.txt");
            outFile.WriteLine("");
            outFile.Close();

            MessageBox.Show("This method generates 100,000 random sets of numbers for the 5 pick numbers 1-69." +
                "\r\n\r\nThen those combinations are trimmed so that no more than 1 number above 59 is in each set of numbers. " +
                "That is because the low occurrence of those numbers above 59 in the drawn numbers distorts the sort by matches. " +
                "That way the results of this method more reflect an even distribution of numbers sorted by matches." +
                "\r\n\r\nThen those sets of numbers are sorted by matches against the total drawn numbers." +
                "\r\n\r\nThis method may be better than just doing quick picks because it sorts by matches to give you the lowest matches." +
                "\r\n\r\nThis method takes a little longer than the other Find Best Combinations methods, so please wait." +
                "\r\n\r\nThe speed of this operation depends on the speed of your computer");

            combos_total_all = 0;

            for (i = 1; i <= 5; i++)
            {
                combos_find4();

                // The threshold is fixed at 2 just before the check, so every round trims.
                combos_condition_output = 2;

                if (combos_condition_output != -1)
                {
                    Task.Factory.StartNew(() =>
                    {
                        combos_trim2(combos_condition_output);
                    }).Wait();

                    combos_matches();
                    // Round rows are numbered from combos_total_all + 1, continuing the earlier
                    // rounds.
                    combos_random_output(combos_total_all);
                    combos_total_all = combos_total_all + combos_total;
                }
            }

            combos_random_input();

            // Second pass over the pooled survivors, since sets from different rounds can still
            // share more than 2 numbers.
            combos_trim(combos_condition_output);

            combos_matches();
            combos_random_output_all();
        }

        /// <summary>
        /// Reads combosrandom.txt back into best_combos after clearing columns 1..7. Empty lines
        /// are skipped; token 0 is the running number and tokens 1-5 are the set.
        /// </summary>
        public void combos_random_input()
        {
            string res;
            int i, j;

            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };

            StreamReader inFile = new StreamReader(outputFolderGame + "combosrandom.txt");

            // init
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    best_combos[i, j] = 0;
                }
            }

            combos_total = 0;
            while ((res = inFile.ReadLine()) != null)
            {
                if (res == "")
                {
                    continue;
                }
                Temp = res.Split(delimiterChars);
                int index = -1;
                for (i = 0; i < Temp.Length; i++)
                {
                    if (Temp[i] != "")
                    {
                        index++;
                        Temp[index] = Temp[i];
                    }
                }
                combos_total++;
                int col = 1;
                for (i = 1; i <= 5; i++)
                {
                    best_combos[combos_total, i] = Convert.ToInt32(Temp[col]);
                    col++;
                }
            }
            inFile.Close();
        }

        /// <summary>
        /// Appends the current round's sets with numbers continuing from combos_total_all, each
        /// padded to five characters.
        /// </summary>
        public void combos_random_output(int total)
        {
            string res;
            int i, j, count;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "combosrandom.txt", true);
            for (i = 1; i <= combos_total; i++)
            {
                count = i + combos_total_all;
                res = count.ToString();
                if (count < 10) res += " ";
                if (count < 100) res += " ";
                if (count < 1000) res += " ";
                if (count < 10000) res += " ";
                res += "  ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10) res += " ";
                    res += "  ";
                    res += best_combos[i, j].ToString();
                }
                outFile.WriteLine(res);
            }
            outFile.Close();
        }

        /// <summary>
        /// Writes the pooled, re-trimmed sets with their match columns.
        /// </summary>
        public void combos_random_output_all()
        {
            string res;
            int i;
            int j;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "combosrandomall.txt");
            for (i = 1; i <= combos_total; i++)
            {
                res = i.ToString();
                if (i < 10) res += " ";
                if (i < 100) res += " ";
                if (i < 1000) res += " ";
                if (i < 10000) res += " ";
                res += "  ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10) res += " ";
                    res += "  ";
                    res += best_combos[i, j].ToString();
                }
                res = res + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";
                outFile.WriteLine(res);
            }
            outFile.Close();
        }

        /// <summary>
        /// Gives each number the binomial probability of exactly its observed count in a = draws +
        /// 1 trials with success chance P = 1/69, as a percentage, then orders prob_array by that
        /// value, highest first. Numbers come in the rank order produced by sort(draws).
        /// </summary>
        public void probability()
        {
            int g, h, i;
            double b, c, j, d, k, n;
            int[,] sn = new int[NUMLIMIT + 1, 3];
            double a;

            sort(draws);
            // The number of trials is one more than the number of loaded draws.
            a = draws + 1;
            for (g = 1; g <= NUMLIMIT; g++)
            {
                sn[g, 1] = sortnums[g, 1];
                sn[g, 2] = sortnums[g, 2];
            }

            for (g = 1; g <= NUMLIMIT; g++)
            {
                prob_array[g].num = sn[g, 1];
                c = a;
                b = sn[g, 2];
                j = c - b;
                // k starts as a/(b·(a-b)). Each loop step lowers c, b and j by one (b and j
                // floored at 1) and multiplies by c/(b·j), so the product becomes a!/(b!(a-b)!).
                // For a = 4, b = 1: 4/3, then ·3/2 = 2, ·2/1 = 4, ·1 = 4 = C(4,1).
                k = c / (b * j);
                while (c >= 2)
                {
                    c--;
                    b--;
                    j--;
                    if (b < 1)
                    {
                        b = 1;
                    }
                    if (j < 1)
                    {
                        j = 1;
                    }
                    k = k * (c / (b * j));
                    // For ranks 48..69, whenever c is a multiple of 100, k is multiplied by
                    // successively smaller values of c while it stays below 0.00001; each such
                    // factor also shortens the remaining loop.
                    if (g > 47 && c % 100 == 0)
                    {
                        while (k < 0.00001 && c >= 2)
                        {
                            c--;
                            k = k * c;
                        }
                    }
                    if (c == 1)
                    {
                        if (b > 1 || j > 1)
                        {
                            c = 2;
                        }
                    }
                }
                // P^b underflows to zero for large counts, so it is replaced by the smallest
                // positive double and this factor alone does not force the product to zero.
                d = Math.Pow(P, sn[g, 2]);
                if (d == 0)
                {
                    d = double.Epsilon;
                }
                // (1 - P)^(a - b) is the chance that the other a - b trials miss the number.
                n = Math.Pow(1 - P, a - sn[g, 2]);
                prob_array[g].prob = k * d * n;
                prob_array[g].prob = prob_array[g].prob * 100;
            }

            // Exchange sort, highest percentage first; j serves as the temporary for the
            // probability.
            for (g = 1; g <= NUMLIMIT; g++)
            {
                for (h = g + 1; h <= NUMLIMIT; h++)
                {
                    if (prob_array[g].prob < prob_array[h].prob)
                    {
                        i = prob_array[g].num;
                        j = prob_array[g].prob;
                        prob_array[g].num = prob_array[h].num;
                        prob_array[g].prob = prob_array[h].prob;
                        prob_array[h].num = i;
                        prob_array[h].prob = j;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the rank, number and percentage of each of the 69 entries to PB_probability.txt
        /// under the current appPath.
        /// </summary>
        public void probability_output()
        {
            int i;
            string res;
            StreamWriter outFile = new StreamWriter(appPath + "\\PB_probability.txt");
            res = "Probabilities\r\n\r\n";
            outFile.WriteLine(res);

            for (i = 1; i <= NUMLIMIT; i++)
            {
                res = i.ToString();
                if (i < 10) res += " ";
                res += "   ";
                res += prob_array[i].num.ToString();
                if (prob_array[i].num < 10)
                {
                    res += " ";
                }
                res = res + "    " + prob_array[i].prob.ToString() + " %";
                outFile.WriteLine(res);
            }
            outFile.Close();
        }

        /// <summary>
        /// Product 2·3·...·x in doubles; returns 1 for x below 2, and factorial(5) = 120.
        /// </summary>
        public double factorial(double x)
        {
            double m = 1;
            for (double i = 2; i <= x; i++)
            {
                m *= i;
            }
            return m;
        }

        /// <summary>
        /// Asks for five distinct numbers 1..69 plus an extra ball 1..26 and reports the highest
        /// level at which they matched any stored draw, and how often: all six, five main, four,
        /// three or two. Invalid input reopens the dialog.
        /// </summary>
        public void check_matches()
        {
            string msg;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };
            int index;
            int i;
            int j;
            int k;
            int[] check_nums = new int[7];

            bool reloop = true;
            Dialog1 d1 = new Dialog1();
            while (reloop)
            {
                d1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                d1.label2.Text = "Make sure there are spaces between the numbers.";
                d1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                d1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5 or 6 number matches from the\r\nprevious drawings.";
                d1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 4, 5 and 6 number matches .";
                d1.label6.Text = "Enter 5 numbers in the range of 1 to 69, followed by the Power ball in the range of 1 to 26.";
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    msg = d1.textBox1.Text;

                    if (msg != "")
                    {
                        Temp = msg.Split(delimiterChars);
                        index = -1;
                        for (i = 0; i < Temp.Length; i++)
                        {
                            if (Temp[i] != "")
                            {
                                index++;
                                Temp[index] = Temp[i];
                            }
                        }
                        // Exactly six tokens, since index 5 is the position of the last one.
                        if (index == 5)
                        {
                            index = 0;
                            bool convert_error = false;
                            for (i = 0; i <= 5; i++)
                            {
                                try
                                {
                                    int.Parse(Temp[index]);

                                }
                                catch (Exception exc)
                                {
                                    convert_error = true;
                                    break;
                                }
                                index++;
                            }
                            if (!convert_error)
                            {
                                index = 0;
                                for (i = 1; i <= 6; i++)
                                {
                                    check_nums[i] = Convert.ToInt32(Temp[index]);
                                    index++;
                                }
                                convert_error = false;
                                for (i = 1; i <= 5; i++)
                                {
                                    if (check_nums[i] < 1 || check_nums[i] > NUMLIMIT)
                                    {
                                        convert_error = true;
                                    }
                                }
                                if (check_nums[6] < 1 || check_nums[6] > XBALL_FILTER)
                                {
                                    convert_error = true;
                                }
                                if (convert_error)
                                {
                                    msg = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(msg);
                                }
                                else
                                {
                                    convert_error = false;
                                    for (i = 1; i <= 5; i++)
                                    {
                                        j = i + 1;
                                        for (; j <= 5; j++)
                                        {
                                            if (check_nums[i] == check_nums[j])
                                            {
                                                convert_error = true;
                                            }
                                        }
                                    }
                                    if (convert_error)
                                    {
                                        msg = "Some of the 5 pick numbers were equal. Please try again.";
                                        MessageBox.Show(msg);
                                    }
                                    else
                                    {
                                        reloop = false;
                                        bool match2 = false;
                                        bool match3 = false;
                                        bool match4 = false;
                                        bool match5 = false;
                                        int match2_count = 0;
                                        int match3_count = 0;
                                        int match4_count = 0;
                                        int match5_count = 0;
                                        int match5_xball_count = 0;

                                        for (i = 1; i <= draws; i++)
                                        {
                                            int match_count = 0;
                                            for (j = 1; j <= 5; j++)
                                            {
                                                for (k = 1; k <= 5; k++)
                                                {
                                                    if (nums[i, j] == check_nums[k])
                                                    {
                                                        match_count++;
                                                    }
                                                }
                                            }
                                            if (match_count == 2)
                                            {
                                                match2 = true;
                                                match2_count++;
                                            }
                                            else if (match_count == 3)
                                            {
                                                match3 = true;
                                                match3_count++;
                                            }
                                            else if (match_count == 4)
                                            {
                                                match4 = true;
                                                match4_count++;
                                            }
                                            else if (match_count == 5)
                                            {
                                                match5 = true;
                                                match5_count++;
                                            }
                                            // A six-match means a draw sharing all five numbers
                                            // and the extra ball; such draws are also counted in
                                            // match5_count.
                                            if (xball[i] == check_nums[6])
                                            {
                                                if (match_count == 5)
                                                {
                                                    match5 = true;
                                                    match5_xball_count++;
                                                }
                                            }
                                        }
                                        // Precedence runs from six down to two, so only the
                                        // highest level's message appears.
                                        if (match5_xball_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        else if (match5_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match4 = false;
                                        }
                                        else if (match4_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match5 = false;
                                        }
                                        else if (match3_count > 0)
                                        {
                                            match2 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        else if (match2_count > 0)
                                        {
                                            match3 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        if (match2)
                                        {
                                            msg = "Your numbers found only the matches of 2 numbers " + match2_count.ToString() + " number of times.";
                                        }
                                        else if (match3)
                                        {
                                            msg = "Your numbers found only the matches of 3 numbers " + match3_count.ToString() + " number of times.";
                                        }
                                        else if (match4)
                                        {
                                            msg = "Your numbers found only the matches of 4 numbers " + match4_count.ToString() + " number of times.";
                                        }
                                        else if (match5)
                                        {
                                            msg = "Your numbers found only the matches of 5 numbers " + match5_count.ToString() + " number of times.";
                                        }
                                        else if (match5_xball_count > 0)
                                        {
                                            msg = "Your numbers found the matches of 6 numbers " + match5_xball_count.ToString() + " number of times.";
                                        }
                                        else
                                        {
                                            msg = "Your numbers did not have any matches or there was only 1 number matching.";
                                        }
                                        MessageBox.Show(msg);
                                    }
                                }
                            }
                            else
                            {
                                msg = "Please enter a valid number. Please try again.";
                                MessageBox.Show(msg);
                            }
                        }
                        else
                        {
                            msg = "You must enter exactly 6 numbers. Please try again.";
                            MessageBox.Show(msg);
                        }
                    }
                    else
                    {
                        msg = "You must enter the numbers. Please try again.";
                        MessageBox.Show(msg);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// For every draw from 2 onward, compares its numbers with all earlier draws and stores in
        /// check_matches_hist the highest level reached (2..5 main numbers, or 6 with the extra
        /// ball) and how many earlier draws reached it. Draw 1 has no earlier draws, so its entry
        /// is never written.
        /// </summary>
        public void check_matches_history()
        {
            MessageBox.Show("This operation checks each draw date numbers" +
                " for the number of matches for previous draws." +
                "\r\n\r\nPlease wait while the application does this. The speed will depend on the speed of your computer.");

            int i, j, k, l;

            for (i = 2; i <= draws; i++)
            {
                bool match2, match3, match4, match5, match6;
                match2 = match3 = match4 = match5 = match6 = false;
                int match2_count = 0;
                int match3_count = 0;
                int match4_count = 0;
                int match5_count = 0;
                int match6_count = 0;

                for (j = 1; j < i; j++)
                {
                    int match_count = 0;
                    for (k = 1; k <= 5; k++)
                    {
                        for (l = 1; l <= 5; l++)
                        {
                            if (nums[i, k] == nums[j, l])
                            {
                                match_count++;
                            }
                        }
                    }
                    if (match_count == 2)
                    {
                        match2 = true;
                        match2_count++;
                    }
                    else if (match_count == 3)
                    {
                        match3 = true;
                        match3_count++;
                    }
                    else if (match_count == 4)
                    {
                        match4 = true;
                        match4_count++;
                    }
                    else if (match_count == 5)
                    {
                        match5 = true;
                        match5_count++;
                    }
                    // Six needs all five main numbers plus the same extra ball; such draws also
                    // add to match5_count, but the precedence below reports 6.
                    if (xball[i] == xball[j])
                    {
                        if (match_count == 5)
                        {
                            match6 = true;
                            match6_count++;
                        }
                    }
                }
                if (match6_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match5 = false;
                }
                else if (match5_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match6 = false;
                }
                else if (match4_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match5 = false;
                    match6 = false;
                }
                else if (match3_count > 0)
                {
                    match2 = false;
                    match4 = false;
                    match5 = false;
                    match6 = false;
                }
                else if (match2_count > 0)
                {
                    match3 = false;
                    match4 = false;
                    match5 = false;
                    match6 = false;
                }
                if (match2)
                {
                    check_matches_hist[i] = "Matches 2 numbers " + match2_count.ToString() + " number of times.";
                }
                else if (match3)
                {
                    check_matches_hist[i] = "Matches 3 numbers " + match3_count.ToString() + " number of times.";
                }
                else if (match4)
                {
                    check_matches_hist[i] = "Matches 4 numbers " + match4_count.ToString() + " number of times.";
                }
                else if (match5)
                {
                    check_matches_hist[i] = "Matches 5 numbers " + match5_count.ToString() + " number of times.";
                }
                else if (match6)
                {
                    check_matches_hist[i] = "Matches 6 numbers " + match6_count.ToString() + " number of times.";
                }
                else
                {
                    check_matches_hist[i] = "The numbers did not have any matches or there was only 1 number matching.";
                }
            }
        }

        /// <summary>
        /// Writes each draw with its date, numbers, extra ball and the sentence from
        /// check_matches_history. Without a prior run of check_matches_history the sentences are
        /// empty.
        /// </summary>
        public void check_matches_history_output()
        {
            string Line;
            int i, j;
            StreamWriter outFile = new StreamWriter(outputFolderGame + "checkmatcheshistory.txt");

            Line = "Draw  Date        Numbers 1 thru 5    PB    Check matches for all the Powerball draws prior to the listed date\r\n\r\n";
            outFile.WriteLine(Line);
            for (i = 1; i <= draws; i++)
            {
                Line = i.ToString() + "  ";
                if (i < 10) Line += " ";
                if (i < 100) Line += " ";
                if (i < 1000) Line += " ";
                Line = Line + drawdate[i];
                for (j = 1; j <= 5; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        Line += " ";
                    }
                    Line = Line + "  " + nums[i, j].ToString();
                }
                if (xball[i] < 10)
                {
                    Line += " ";
                }
                Line = Line + "  " + xball[i].ToString();
                Line = Line + "    " + check_matches_hist[i];

                outFile.WriteLine(Line);
            }
            outFile.Close();
        }

        /// <summary>
        /// Asks how many recent draws to sort, showing the current total, and returns a value from
        /// 1 to draws, or -1 on Cancel.
        /// </summary>
        public int sort_input_validate()
        {
            int limit;
            string msg;
            bool reloop;
            Dialog5_sort_input d1 = new Dialog5_sort_input();

            limit = -1;
            reloop = true;
            while (reloop)
            {
                d1.textBox1.Text = draws.ToString();
                d1.label2.Text = "USA Powerball";
                // Reset on every pass, so a cancelled dialog returns -1 even after a failed entry.
                limit = -1;
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    msg = d1.textBox5.Text;
                    if (msg == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(msg);

                        }
                        catch (Exception exc)
                        {
                            msg = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(msg);
                            continue;
                        }
                        limit = Convert.ToInt32(msg);
                        if (limit < 1 || limit > draws)
                        {
                            msg = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(msg);
                        }
                        else
                        {
                            reloop = false;
                        }
                    }
                }
                else
                {
                    reloop = false;
                }
            }
            d1.Close();
            return limit;
        }

        /// <summary>
        /// Ranks numbers and extra balls by how often they appeared in the last sortdraws draws,
        /// least first, into sortnums and sortxball, then moves numbers above 59 and extra balls
        /// above 26 behind the rest.
        /// </summary>
        public void sort(int sortdraws)
        {
            int i;
            int j;
            int x;
            int l;

            for (l = 1; l <= NUMLIMIT; l++)
            {
                numstotal[l] = 0;
            }

            for (l = 1; l <= XLIMIT; l++)
            {
                xballtotal[l] = 0;
            }

            // Counts draws draws - sortdraws + 1 through draws: sortdraws = draws covers the whole
            // history, 14 only the latest 14. Every stored value is used as an index, which relies
            // on readnums' range check.
            for (l = draws; l >= draws - sortdraws + 1; l--)
            {
                for (i = 1; i <= 5; i++)
                {
                    numstotal[nums[l, i]]++;
                }
                xballtotal[xball[l]]++;
            }
            for (l = 1; l <= XLIMIT; l++)
            {
                sortxball[l, 1] = l;
                sortxball[l, 2] = xballtotal[l];
            }
            for (l = 1; l <= NUMLIMIT; l++)
            {
                sortnums[l, 1] = l;
                sortnums[l, 2] = numstotal[l];
            }

            // Exchange sort, ascending by count; equal counts can end up in any order.
            for (l = 1; l <= XLIMIT; l++)
            {
                for (i = l + 1; i <= XLIMIT; i++)
                {
                    j = 2;
                    if (sortxball[l, j] > sortxball[i, j])
                    {
                        x = sortxball[l, 1];
                        int y = sortxball[l, 2];
                        sortxball[l, 1] = sortxball[i, 1];
                        sortxball[l, 2] = sortxball[i, 2];
                        sortxball[i, 1] = x;
                        sortxball[i, 2] = y;
                    }
                }
            }

            // Each extra ball above 26 is swapped with the first later ball of 26 or less, which
            // carries the low balls to the front in their sorted order. Balls 30, 5, 31, 6 become
            // 5, 6, 31, 30, and the pass below orders 31 and 30 by count.
            for (l = 1; l <= XLIMIT; l++)
            {
                j = 1;
                if (sortxball[l, j] > XBALL_FILTER)
                {
                    for (i = l + 1; i <= XLIMIT; i++)
                    {
                        if (sortxball[i, j] <= XBALL_FILTER)
                        {
                            x = sortxball[l, 1];
                            int y = sortxball[l, 2];
                            sortxball[l, 1] = sortxball[i, 1];
                            sortxball[l, 2] = sortxball[i, 2];
                            sortxball[i, 1] = x;
                            sortxball[i, 2] = y;
                            break;
                        }
                    }
                }
            }

            // Orders the high group by count, ascending. Swaps happen only between high balls, so
            // the low group is left as it is.
            for (l = 1; l <= XLIMIT; l++)
            {
                j = 1;
                if (sortxball[l, j] > XBALL_FILTER)
                {
                    for (i = l + 1; i <= XLIMIT; i++)
                    {
                        if (sortxball[i, j] > XBALL_FILTER)
                        {
                            if (sortxball[l, 2] > sortxball[i, 2]) // sort xball by total
                            {
                                x = sortxball[l, 1];
                                int y = sortxball[l, 2];
                                sortxball[l, 1] = sortxball[i, 1];
                                sortxball[l, 2] = sortxball[i, 2];
                                sortxball[i, 1] = x;
                                sortxball[i, 2] = y;
                            }
                        }
                    }
                }
            }

            // The same three steps follow for the main numbers with threshold 59, so ranks 1..59
            // hold the numbers 1..59 and ranks 60..69 the numbers 60..69, each part ordered by
            // count.
            for (l = 1; l <= NUMLIMIT; l++)
            {
                for (i = l + 1; i <= NUMLIMIT; i++)
                {
                    j = 2;
                    if (sortnums[l, j] > sortnums[i, j])
                    {
                        x = sortnums[l, 1];
                        int y = sortnums[l, 2];
                        sortnums[l, 1] = sortnums[i, 1];
                        sortnums[l, 2] = sortnums[i, 2];
                        sortnums[i, 1] = x;
                        sortnums[i, 2] = y;
                    }
                }
            }

            for (l = 1; l <= NUMLIMIT; l++)
            {
                j = 1;
                if (sortnums[l, j] > NUMS_FILTER)
                {
                    for (i = l + 1; i <= NUMLIMIT; i++)
                    {
                        if (sortnums[i, j] <= NUMS_FILTER)
                        {
                            x = sortnums[l, 1];
                            int y = sortnums[l, 2];
                            sortnums[l, 1] = sortnums[i, 1];
                            sortnums[l, 2] = sortnums[i, 2];
                            sortnums[i, 1] = x;
                            sortnums[i, 2] = y;
                            break;
                        }
                    }
                }
            }

            for (l = 1; l <= NUMLIMIT; l++)
            {
                j = 1;
                if (sortnums[l, j] > NUMS_FILTER)
                {
                    for (i = l + 1; i <= NUMLIMIT; i++)
                    {
                        if (sortnums[i, j] > NUMS_FILTER)
                        {
                            if (sortnums[l, 2] > sortnums[i, 2]) // sort numbers by total
                            {
                                x = sortnums[l, 1];
                                int y = sortnums[l, 2];
                                sortnums[l, 1] = sortnums[i, 1];
                                sortnums[l, 2] = sortnums[i, 2];
                                sortnums[i, 1] = x;
                                sortnums[i, 2] = y;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts growing windows of the latest 14, 28 and so on draws, writes each ranking to
        /// numbersanalysis.txt, and counts how often each number falls among the 5, 10 and 20 least
        /// drawn. bestpicks_output then orders and writes the three tallies; combos_find relies on
        /// the ordered bestpicksnums20.
        /// </summary>
        public void analysisnums()
        {
            int i;
            int j;
            int k;
            int l;
            int m;
            bool lastloop;
            bool lastloop2;
            string Line;
            string Line2;
            StreamWriter outFile = new StreamWriter(outputFolderGame + "numbersanalysis.txt");
            outFile.WriteLine("These sorted draws are in sets of 14.");
            outFile.WriteLine("That is because there are 69 numbers to choose from.");
            outFile.WriteLine("And 5 (numbers per draw) times 14 = 70 (close to 69).");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            Line = "             Least Drawn                                                               ";
            Line += "                                                                                    ";
            Line += "                                                                                    ";
            Line += "                                                                                        Most Drawn";
            outFile.WriteLine(Line + "\r\n");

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

            lastloop = false;
            // k full windows; when draws is not a multiple of 14, one extra pass covers the whole
            // history. With 100 draws the windows are 14 through 98 (7 passes), followed by 100.
            k = draws / NUMSSORTRANGE;
            lastloop2 = false;
            if (k * NUMSSORTRANGE < draws)
            {
                lastloop2 = true;
            }
            for (j = 1; j <= k; j++)
            {
                m = j * NUMSSORTRANGE;
                if (lastloop)
                {
                    m = draws;
                }
                sort(m);
                l = m; Line = l.ToString();
                if (lastloop)
                {
                    Line2 = "The Total " + Line + " draws";
                }
                else if (j == k && !lastloop2)
                {
                    Line2 = "The Total " + Line + " draws";
                }
                else
                {
                    Line2 = "The last " + Line + " draws";
                }
                outFile.WriteLine("\r\n" + Line2);
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    if (i <= 20)
                    {
                        bestpicksnums20[sortnums[i, 1], 2]++;
                    }
                    if (i <= 10)
                    {
                        bestpicksnums10[sortnums[i, 1], 2]++;
                    }
                    if (i <= 5)
                    {
                        bestpicksnums5[sortnums[i, 1], 2]++;
                    }
                }
                analysis_output(sortnums, NUMLIMIT, outFile);
                // Stepping j back once makes the loop repeat with j == k and lastloop set, which
                // sorts all draws; the guard prevents any further repeat.
                if (j == k && !lastloop && lastloop2)
                {
                    j--;
                    lastloop = true;
                }
            }

            bestpicks_output(bestpicksnums20, NUMLIMIT, 20, outFile);
            bestpicks_output(bestpicksnums10, NUMLIMIT, 10, outFile);
            bestpicks_output(bestpicksnums5, NUMLIMIT, 5, outFile);

            outFile.Close();
        }

        /// <summary>
        /// Writes three aligned rows (ranks, numbers and totals) for the first limit rows of a rank
        /// table. Values below 100 take four characters, so 7 becomes three spaces and 7.
        /// </summary>
        public void analysis_output(int[,] array, int limit, StreamWriter outFile)
        {
            int i;
            int j;
            string res;

            res = "Rank     ";
            for (j = 1; j <= limit; j++)
            {
                if (j < 10) res += " ";
                if (j < 100) res += " ";
                i = j;
                res = res + "  " + i;
            }
            outFile.WriteLine("\r\n" + res);
            res = "Numbers  ";
            for (j = 1; j <= limit; j++)
            {
                if (array[j, 1] < 10) res += " ";
                if (array[j, 1] < 100) res += " ";
                i = array[j, 1];
                res = res + "  " + i;
            }
            outFile.WriteLine("\r\n" + res);
            res = "Totals   ";
            for (j = 1; j <= limit; j++)
            {
                if (array[j, 2] < 10) res += " ";
                if (array[j, 2] < 100) res += " ";
                i = array[j, 2];
                res = res + "  " + i;
            }
            outFile.WriteLine("\r\n" + res + "\r\n");
        }

        /// <summary>
        /// Sorts the tally table in place, most occurrences first, so the caller's array stays
        /// reordered, and then writes ranks, numbers and counts.
        /// </summary>
        public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
        {
            int i;
            int j;
            int k;
            int l;
            string Line;
            for (i = 1; i <= limit; i++)
            {
                for (j = i + 1; j <= limit; j++)
                {
                    k = 2;
                    if (array[i, k] < array[j, k])
                    {
                        l = array[i, 1];
                        int m = array[i, 2];
                        array[i, 1] = array[j, 1];
                        array[i, 2] = array[j, 2];
                        array[j, 1] = l;
                        array[j, 2] = m;
                    }
                }
            }
            Line = "The following is number of occurences in the top least " + picks + " drawn from the above data";
            outFile.WriteLine("\r\n\r\n" + Line + "\r\n");
            Line = "Rank        ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10) Line += " ";
                if (i < 100) Line += " ";
                j = i;
                Line = Line + "  " + j;
            }
            outFile.WriteLine("\r\n" + Line + "\r\n");
            Line = "Numbers     ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10) Line += " ";
                if (array[i, 1] < 100) Line += " ";
                j = array[i, 1];
                Line = Line + "  " + j;
            }
            outFile.WriteLine(Line + "\r\n");
            Line = "Occurences  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10) Line += " ";
                if (array[i, 2] < 100) Line += " ";
                j = array[i, 2];
                Line = Line + "  " + j;
            }
            outFile.WriteLine(Line + "\r\n");
        }

        /// <summary>
        /// For each draw k from draws down to 2, ranks all numbers by how often they appeared in
        /// draws 1..k-1, with high numbers moved behind as in sort. It stores the ranks of draw k's
        /// numbers in numsrank[k] in ascending order and can write them to numbersranks.txt; rows 0
        /// and 1 are not written.
        /// </summary>
        public void analysisnumsrank(bool printresults)
        {
            int i;
            int j;
            int k;
            int l;
            int m;
            k = draws;

            for (; k >= 2; k--)
            {
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    numstotal[i] = 0;
                }

                // Only earlier draws are counted, so a draw's own numbers do not affect its ranks.
                for (i = k - 1; i >= 1; i--)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        numstotal[nums[i, j]]++;
                    }
                }
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    sortnums[i, 1] = i;
                    sortnums[i, 2] = numstotal[i];
                }
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    for (j = i + 1; j <= NUMLIMIT; j++)
                    {
                        l = 2;
                        if (sortnums[i, l] > sortnums[j, l])
                        {
                            m = sortnums[i, 1];
                            int o = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = m;
                            sortnums[j, 2] = o;
                        }
                    }
                }

                // This will add a little bit of a curve on the highend numbers.
                // It will push numbers that show up a lot back toward the maximum sorted
                // rank 69.  That may represent the numbers that show up a lot after a 
                // certain amount of draws for the tendancy of numbers showing up a lot.
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    j = 1;
                    if (sortnums[i, j] > NUMS_FILTER)
                    {
                        for (l = i + 1; l <= NUMLIMIT; l++)
                        {
                            if (sortnums[l, j] <= NUMS_FILTER)
                            {
                                m = sortnums[i, 1];
                                int o = sortnums[i, 2];
                                sortnums[i, 1] = sortnums[l, 1];
                                sortnums[i, 2] = sortnums[l, 2];
                                sortnums[l, 1] = m;
                                sortnums[l, 2] = o;
                                break;
                            }
                        }
                    }
                }

                for (i = 1; i <= NUMLIMIT; i++)
                {
                    j = 1;
                    if (sortnums[i, j] > NUMS_FILTER)
                    {
                        for (l = i + 1; l <= NUMLIMIT; l++)
                        {
                            if (sortnums[l, j] > NUMS_FILTER)
                            {
                                if (sortnums[i, 2] > sortnums[l, 2])
                                {
                                    m = sortnums[i, 1];
                                    int o = sortnums[i, 2];
                                    sortnums[i, 1] = sortnums[l, 1];
                                    sortnums[i, 2] = sortnums[l, 2];
                                    sortnums[l, 1] = m;
                                    sortnums[l, 2] = o;
                                }
                            }
                        }
                    }
                }
                // End push

                for (i = 1; i <= 5; i++)
                {
                    // A rank is the position of the number in this ordering: if 12 was the least
                    // drawn so far, it gets rank 1.
                    for (j = 1; j <= NUMLIMIT; j++)
                    {
                        if (nums[k, i] == sortnums[j, 1])
                        {
                            numsrank[k, i] = j;
                        }
                    }
                }
                // The ranks are sorted ascending, so column 1 holds the draw's lowest rank and
                // positions no longer follow the drawn order.
                for (i = 1; i <= 5; i++)
                {
                    for (j = i + 1; j <= 5; j++)
                    {
                        if (numsrank[k, i] > numsrank[k, j])
                        {
                            m = numsrank[k, i];
                            numsrank[k, i] = numsrank[k, j];
                            numsrank[k, j] = m;
                        }
                    }
                }
            }
            if (printresults)
            {
                // this outputs the results
                string Line;
                // After the loop, sortnums holds the order built for k = 2 (draw 1 alone), so
                // callers run sort again before reading it.
                string Line2;
                StreamWriter outFile = new StreamWriter(outputFolderGame + "numbersranks.txt");
                outFile.WriteLine("These are the ranks of the draws from the sorted draws.");
                outFile.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                outFile.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
                outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
                outFile.WriteLine("                     1st          2nd          3rd          4th          5th");
                outFile.WriteLine("                  Position     Position     Position     Position     Position\r\n");

                for (k = 2; k <= draws; k++)
                {
                    Line = drawdate[k];
                    for (i = 1; i <= 5; i++)
                    {
                        if (numsrank[k, i] < 10)
                        {
                            Line += " ";
                        }
                        m = numsrank[k, i];
                        Line2 = m.ToString();
                        Line = Line + "           " + Line2;
                    }
                    outFile.WriteLine("" + Line);
                }
                outFile.Close();
            }
        }

        /// <summary>
        /// Runs analysisnumsrank and then averages numsrank per position over the latest 14, 28 and
        /// so on draws, writing each window's integer averages to numbersranksaverages.txt. The
        /// sixth window supplies combosrankavg and sets combos_drawstosort to draws.
        /// </summary>
        public void analysisnumsrankavg()
        {
            int i;
            int j;
            int k;
            int l;
            int m;
            int n;
            string Line;
            string Line2;
            bool lastloop;
            bool lastloop2;
            bool printresults = false;

            analysisnumsrank(printresults);

            StreamWriter outFile = new StreamWriter(outputFolderGame + "numbersranksaverages.txt");
            outFile.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

            n = draws / NUMSSORTRANGE;
            lastloop = false;
            if (n * NUMSSORTRANGE < draws)
            {
                lastloop2 = true;
            }
            else
            {
                lastloop2 = false;
            }

            for (i = 1; i <= n; i++)
            {
                for (k = 1; k <= 5; k++)
                {
                    numsranktot[k] = 0;
                }

                l = i * NUMSSORTRANGE;
                // The extra final window uses draws - 1 rows, from draws down to 2, since row 1
                // has no ranks.
                if (lastloop)
                {
                    l = draws - 1;
                }

                for (k = draws; k >= draws - l + 1; k--)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        numsranktot[j] = numsranktot[j] + numsrank[k, j];
                    }
                }
                for (k = 1; k <= 5; k++)
                {
                    // Integer division truncates: a total of 1,000 over 14 rows gives 71.
                    numsrankavg[k] = numsranktot[k] / l;

                    // Whenever the window counter equals 6 the averages are copied. With exactly
                    // six full windows and a remainder, the final pass also has counter 6 and
                    // overwrites them with whole-history averages.
                    if (i == 6)
                    {
                        combosrankavg[k] = numsrankavg[k];
                    }
                }
                if (i == 6)
                {
                    combos_drawstosort = draws;
                }

                m = l; Line = m.ToString();
                if (lastloop)
                {
                    Line2 = "The Total " + Line + " draws";
                }
                else if (i == n && !lastloop2)
                {
                    Line2 = "The Total " + Line + " draws";
                }
                else
                {
                    Line2 = "The Last " + Line + " draws";
                }

                outFile.WriteLine(Line2 + "\r\n");
                outFile.WriteLine("                     1st          2nd          3rd          4th          5th");
                outFile.WriteLine("                  Position     Position     Position     Position     Position\r\n");
                Line = "          ";
                for (k = 1; k <= 5; k++)
                {
                    if (numsrankavg[k] < 10)
                    {
                        Line += " ";
                    }
                    m = numsrankavg[k];
                    Line2 = m.ToString();
                    Line = Line + "           " + Line2;
                }
                outFile.WriteLine("" + Line + "\r\n");
                if (i == n && !lastloop && lastloop2)
                {
                    i--;
                    lastloop = true;
                }
            }
            outFile.Close();
        }

        /// <summary>
        /// Same windowed analysis as analysisnums, applied to extra balls in windows of 26 draws:
        /// it counts the 15, 10 and 5 least drawn among ranks 1..26 and writes to
        /// gameballanalysis.txt.
        /// </summary>
        public void analysisxball()
        {
            int i;
            int j;
            int k;
            int l;
            int m;
            bool lastloop;
            bool lastloop2;
            string Line;
            string Line2;
            StreamWriter outFile = new StreamWriter(outputFolderGame + "gameballanalysis.txt");
            outFile.WriteLine("These sorted draws are in sets of 26.");
            outFile.WriteLine("That is because there are 26 numbers to choose from.");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            Line = "             Least Drawn                                                               ";
            Line += "                                       ";
            Line += "   Most Drawn";
            outFile.WriteLine(Line + "\r\n");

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

            lastloop = false;
            k = draws / 26;
            lastloop2 = false;
            if (k * 26 < draws)
            {
                lastloop2 = true;
            }
            for (j = 1; j <= k; j++)
            {
                m = j * 26;
                if (lastloop)
                {
                    m = draws;
                }
                sort(m);
                l = m; Line = l.ToString();
                if (lastloop)
                {
                    Line2 = "The Total " + Line + " draws";
                }
                else if (j == k && !lastloop2)
                {
                    Line2 = "The Total " + Line + " draws";
                }
                else
                {
                    Line2 = "The last " + Line + " draws";
                }
                outFile.WriteLine("\r\n" + Line2);
                // Ranks 1..26 hold the balls 1..26 after sort's reordering, so higher balls never
                // enter these tallies.
                for (i = 1; i <= 26; i++)
                {
                    if (i <= 15)
                    {
                        bestpicksxball15[sortxball[i, 1], 2]++;
                    }
                    if (i <= 10)
                    {
                        bestpicksxball10[sortxball[i, 1], 2]++;
                    }
                    if (i <= 5)
                    {
                        bestpicksxball5[sortxball[i, 1], 2]++;
                    }
                }
                analysis_output(sortxball, 26, outFile);
                if (j == k && !lastloop && lastloop2)
                {
                    j--;
                    lastloop = true;
                }
            }
            bestpicks_output(bestpicksxball15, 26, 15, outFile);
            bestpicks_output(bestpicksxball10, 26, 10, outFile);
            bestpicks_output(bestpicksxball5, 26, 5, outFile);
            outFile.Close();
        }

        /// <summary>
        /// Writes the current sortnums ranking and, beside its first 26 ranks, the sortxball
        /// ranking to sortnums.txt, then opens the file. It prints whatever the last sort left, so
        /// run sort with the wanted window first.
        /// </summary>
        public void outputsort()
        {
            int i;
            string res = "";
            string results = outputFolderGame + "sortnums.txt";
            res = "These are the USA Powerball sorted numbers for the range chosen from the least drawn to the most drawn.\r\n\r\n";
            res += "Rank     Numbers 1-5   Totals      Power ball   Totals\r\n\r\n";
            StreamWriter outFile = new StreamWriter(results);
            outFile.WriteLine(res);
            for (i = 1; i <= NUMLIMIT; i++)
            {
                res = i.ToString();
                if (i < 10) res += " ";
                res += "                ";
                if (sortnums[i, 1] < 10) res = res + " ";
                res = res + sortnums[i, 1];
                res += "      ";
                if (sortnums[i, 2] < 10) res += " ";
                if (sortnums[i, 2] < 100) res += " ";
                res = res + sortnums[i, 2];
                if (i <= 26)
                {
                    res += "             ";
                    if (sortxball[i, 1] < 10) res = res + " ";
                    res = res + sortxball[i, 1];
                    res += "      ";
                    if (sortxball[i, 2] < 10) res += " ";
                    if (sortxball[i, 2] < 100) res += " ";
                    res = res + sortxball[i, 2];
                }
                outFile.WriteLine(res);
            }
            outFile.Close();
            Process.Start("Notepad.exe", results);
        }

    }
}
