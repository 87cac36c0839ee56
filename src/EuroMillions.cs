/*
 * Loads a draw history of five main numbers (1 to NUMLIMIT) and two extra numbers (1 to XLIMIT)
 * per draw from a space-separated text file into 1-based arrays, then derives reports and
 * candidate five-number sets from it. The constructor calls readnums, so draws, drawdate, nums,
 * xball and xball2 are filled before any other method runs; sort turns them into the
 * least-to-most-drawn table sortnums that the analysis and combination methods read. Generators
 * fill best_combos and combos_total, dll_imports routines trim and match-count those rows on Task
 * threads, and output methods write text files and open them in Notepad.exe.
 */
using Microsoft.VisualBasic.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Derives from DynamicObject but overrides none of its members; callers use the public methods
    /// and read the public arrays directly. Nearly every per-draw and per-row table is 1-based,
    /// with row or column 0 left unused, which is why most arrays are sized as their limit plus
    /// one.
    /// </summary>
    class EuroMillions : System.Dynamic.DynamicObject
    {
        /// <summary>
        /// Created afresh by displayMemory each time it runs; it reads the system counter for
        /// available memory in megabytes.
        /// </summary>
        private PerformanceCounter ramCounter;

        /// <summary>
        /// check_for_updates compares this value with the number read from the downloaded version
        /// file; a larger downloaded value counts as a newer release.
        /// </summary>
        public const double VERSION = 1.60;
        /// <summary>
        /// Highest main number. Counting arrays such as numstotal are indexed by the number itself,
        /// so they use slots 1..50 and ignore slot 0; readnums rejects any main number outside
        /// 1..NUMLIMIT, which keeps those index expressions in bounds.
        /// </summary>
        public const int NUMLIMIT = 50;
        /// <summary>
        /// Highest extra number, used the same way to index xballtotal and sortxball; analysisxball
        /// also uses it as its window step of 12 draws.
        /// </summary>
        public const int XLIMIT = 12;
        /// <summary>
        /// Window step for analysisnums and analysisnumsrankavg: with 1,234 draws they look at the
        /// newest 10, 20, ..., 1,230 draws and then one final window covering all 1,234.
        /// </summary>
        public const int NUMSSORTRANGE = 10;
        public const int XBALLSORTRANGE = 12;
        /// <summary>
        /// Row capacity of the per-draw arrays, which use rows 1..DRAWS_LIMIT; a history longer
        /// than this runs past their end while reading.
        /// </summary>
        public const int DRAWS_LIMIT = 4000;
        public const int NUMS_FILTER = 50;
        public const int XBALL_FILTER = 12;
        /// <summary>
        /// Number of newest draws combos_find3 reads from numsrank; it also sizes lastrankrowdiff
        /// and lastrankrowdifftot.
        /// </summary>
        public const int RANKROWSTOAVG = 80;
        /// <summary>
        /// Row capacities of matches_2 through matches_7; matches_find2_matches_count appends rows
        /// up to these limits, and matches_output loops at most MATCHES_3_LIMIT lines because that
        /// table is the largest.
        /// </summary>
        public const int MATCHES_2_LIMIT = 2500;
        public const int MATCHES_3_LIMIT = 80000;
        public const int MATCHES_4_LIMIT = 2000;
        public const int MATCHES_5_LIMIT = 500;
        public const int MATCHES_6_LIMIT = 100;
        public const int MATCHES_7_LIMIT = 100;
        /// <summary>
        /// Row capacity of best_combos; every generator writes rows 1..combos_total, so
        /// combos_total must stay at or below this value.
        /// </summary>
        public const int BEST_COMBOS_LIMIT = 200000;
        /// <summary>
        /// Besides marking the top-20 cut in analysisnums and combos_find, combos_readnums_mod uses
        /// it as the number of leading file lines that may be kept as header text.
        /// </summary>
        public const int COMBOS_LIMIT = 20;
        /// <summary>
        /// Batch size for combos_find_all_nums: the 2,118,760 five-number sets from 1..50 are
        /// written as ten files of 200,000 and an eleventh of 118,760.
        /// </summary>
        public const int ALL_COMBOS_SIZE = 200000;
        public const int ALL_COMBOS_LIMIT = 50;
        /// <summary>
        /// Capacity of all_combos_nums, which combos_trim3 fills with the rows kept so far plus the
        /// next batch file.
        /// </summary>
        public const int ALL_COMBOS_LIMIT_NUMS = 350000;
        /// <summary>
        /// Milliseconds the UI thread sleeps between message pumps while it waits for a Task to
        /// finish.
        /// </summary>
        public const int TASK_SLEEP = 50;
        /// <summary>
        /// Root for per-user files, under the user's Documents folder (SpecialFolder.Personal). It
        /// is static so the static outputFolder initializer below can build on it; static field
        /// initializers run in textual order.
        /// </summary>
        public static string appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Analyzer Expert American";
        public static string outputFolder = appPath + "\\Results Files\\";

        /// <summary>
        /// Owning window, refreshed by the combination methods before their long work starts.
        /// </summary>
        public Form form1;

        /// <summary>
        /// combos_total_all is a running row offset that lets combos_output_all and
        /// combos_random_output continue one numbering across rounds; all_combos_total is the row
        /// count across all batch files, later replaced by the trimmed count.
        /// </summary>
        public int combos_total_all, all_combos_total;
        /// <summary>
        /// Next global row number combos_output_all_nums writes; it starts at 1 and advances by
        /// each batch's size, so the second batch file is labelled 200,001 to 400,000.
        /// </summary>
        private static int all_nums_count;
        /// <summary>
        /// Number of names stored in combos_files, which is filled from index 1.
        /// </summary>
        private int combos_files_total;

        /// <summary>
        /// Per-draw chance used in probability; 0.02 equals 1 / NUMLIMIT, and probability pairs it
        /// with the literal 0.98, which is 1 − P.
        /// </summary>
        public const double P = 0.02;
        /// <summary>
        /// Keeps a number and its computed probability together so the descending sort in
        /// probability moves them as one unit.
        /// </summary>
        public struct prob_struct
        {
            public int num;
            public double prob;
        }

        /// <summary>
        /// Indexed 1..NUMLIMIT once probability has run; position 1 then holds the highest
        /// probability.
        /// </summary>
        private prob_struct[] prob_array = new prob_struct[NUMLIMIT + 1];

        /// <summary>
        /// One batch of enumerated sets: rows 1..ALL_COMBOS_SIZE, with columns 1-5 holding the
        /// numbers in ascending order.
        /// </summary>
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 6];
        /// <summary>
        /// Sets read back from the batch files: columns 1-5 are the numbers, and
        /// combos_output_all_nums2 prints columns 6 and 7 as the match level and how many draws
        /// reached it.
        /// </summary>
        public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS + 1, 8];

        /// <summary>
        /// Number of rows in use in each matches_n table; matches_find2 resets all six to 0.
        /// </summary>
        public int matches_2_draws, matches_3_draws, matches_4_draws, matches_5_draws, matches_6_draws, matches_7_draws;
        /// <summary>
        /// Row layouts follow the columns/totals/already_totaled arguments matches_find2 passes:
        /// matches_2 holds the 2 shared numbers in columns 1-2, the tally in 3 and a done flag in
        /// 4; matches_3 and matches_4 follow the same pattern one column wider each; matches_5
        /// holds 5 numbers, tally 6, flag 7; matches_6 adds one shared extra in column 6, tally 7,
        /// flag 8; matches_7 holds both extras in 6-7, tally 8, flag 9.
        /// </summary>
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 5];
        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 6];
        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 7];
        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 8];
        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 9];
        public int[,] matches_7 = new int[MATCHES_7_LIMIT + 1, 10];

        /// <summary>
        /// Candidate sets: columns 1-5 are the numbers, column 6 the highest count of numbers
        /// shared with any past draw and column 7 how many draws reached that count. combos_total
        /// is the number of rows in use; most generators clear only columns 1-5.
        /// </summary>
        public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 8];

        /// <summary>
        /// Capacity of nums_rng for random_generator; the output methods also use it as the
        /// 1,000,000 threshold when padding row labels.
        /// </summary>
        public const int RNG_LIMIT = 1000000;
        /// <summary>
        /// Counters filled by random_generator and reported by random_generator_output.
        /// </summary>
        public int rng_less_than_half, rng_greater_than_half, rng_bottom_half_LT, rng_top_half_LT, rng_bottom_half_GT, rng_top_half_GT, rng_avg, rng_count;
        public int[,] nums_rng = new int[RNG_LIMIT + 1, 6];

        /// <summary>
        /// Number of loaded draws; nums, drawdate, xball and xball2 are valid at rows 1..draws. The
        /// ej and em converters reset and reuse this same field for their own row counts, so after
        /// one of them runs, draws describes that file until readnums runs again.
        /// </summary>
        public int draws;
        public int[] rng_range = new int[8];
        /// <summary>
        /// Summary sentence per draw from check_matches_history; row 1 is never written because
        /// that method starts at draw 2.
        /// </summary>
        public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];
        public string[] drawdate = new string[DRAWS_LIMIT + 1];
        /// <summary>
        /// Main numbers per draw in file order, columns 1-5.
        /// </summary>
        public int[,] nums = new int[DRAWS_LIMIT + 1, 6];
        /// <summary>
        /// The two extra numbers per draw; each must be 1..XLIMIT for readnums to accept the file.
        /// </summary>
        public int[] xball = new int[DRAWS_LIMIT + 1], xball2 = new int[DRAWS_LIMIT + 1];

        /// <summary>
        /// Number of draws combos_find2 and combos_find5 pass to sort; analysisnumsrankavg sets it
        /// to draws when it reaches its eighth window.
        /// </summary>
        public static int combos_drawstosort;
        public int[] numstotal = new int[NUMLIMIT + 1];
        public int[] xballtotal = new int[XLIMIT + 1];
        /// <summary>
        /// After sort, row r holds in column 1 the number with the r-th lowest count and in column
        /// 2 that count, so rank 1 is the least drawn.
        /// </summary>
        public int[,] sortnums = new int[NUMLIMIT + 1, 3];
        public int[,] sortxball = new int[XLIMIT + 1, 3];
        /// <summary>
        /// Tallies from analysisnums: column 1 a number, column 2 how many windows placed it among
        /// the 5, 10 or 20 least drawn. bestpicks_output later reorders each of these arrays in
        /// place by that tally, highest first.
        /// </summary>
        public int[,] bestpicksnums5 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnums10 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksnums20 = new int[NUMLIMIT + 1, 3];
        public int[,] bestpicksxball5 = new int[XLIMIT + 1, 3];
        public int[,] bestpicksxball10 = new int[XLIMIT + 1, 3];
        public int[,] bestpicksxball15 = new int[XLIMIT + 1, 3];
        public int[,] bestpicksnumslast75 = new int[NUMLIMIT + 1, 3];

        /// <summary>
        /// For each draw from 2 on, the ranks its five numbers had among all earlier draws, stored
        /// ascending per row; row 1 is not filled.
        /// </summary>
        public int[,] numsrank = new int[DRAWS_LIMIT + 1, 6];
        public int[] numsranktot = new int[6];
        public int[] numsrankavg = new int[6];
        /// <summary>
        /// Per-position rank averages over the newest 80 draws, copied by analysisnumsrankavg for
        /// combos_find2 and combos_find5.
        /// </summary>
        public int[] combosrankavg = new int[6];
        private int[,] lastrankrowdiff = new int[RANKROWSTOAVG + 1, 6];
        private int[,] lastrankrowdifftot = new int[RANKROWSTOAVG + 1, 6];

        /// <summary>
        /// Rows for the ej converter, columns 1-6 holding six numbers. These arrays have no extra
        /// slot and the readers fill them from row 1, so they hold at most DRAWS_LIMIT − 1 rows.
        /// </summary>
        public int[,] ej_nums = new int[DRAWS_LIMIT, 7];
        public int[] ej_s1 = new int[DRAWS_LIMIT], ej_s2 = new int[DRAWS_LIMIT];
        public string[] ej_date = new string[DRAWS_LIMIT];
        /// <summary>
        /// Rows for the em converter: columns 1-5 the main numbers, em_s1 and em_s2 the two extras,
        /// em_date the date text.
        /// </summary>
        public int[,] em_nums = new int[DRAWS_LIMIT, 6];
        public int[] em_s1 = new int[DRAWS_LIMIT], em_s2 = new int[DRAWS_LIMIT];
        public string[] em_date = new string[DRAWS_LIMIT];

        /// <summary>
        /// Set false when the input file cannot be copied or holds an out-of-range number; dates
        /// and the manual path of update do nothing while it is false.
        /// </summary>
        public bool inputfilefound;
        /// <summary>
        /// Name of the working input file kept under inputFolder; readnums copies the file of the
        /// same name beside the executable there when the working copy is missing or empty.
        /// </summary>
        public string input_file = "euromillionsnumbers.txt";
        public string inputFolder = appPath + "\\Input Files";
        /// <summary>
        /// Starts with a backslash, so appending it to a folder path supplies the separator and the
        /// EM_ prefix together.
        /// </summary>
        public string files_prefix = "\\EM_";
        public string combosAllZip = "CombosAll-Amer.zip";
        public string remoteSite = "http://numbers.example/numbers/";
        public string appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Numbers All";
        public string outputFolderGame = outputFolder + "EuroMillions\\";
        /// <summary>
        /// Names of the batch files written by combos_find_all_nums, filled from index 1; each
        /// keeps the leading backslash of files_prefix.
        /// </summary>
        public string[] combos_files = new string[230];
        /// <summary>
        /// combos_all_matches_input holds the 1..3 limit entered in combos_all_input;
        /// combos_condition_output is the trim limit actually passed on, where -1 means no trim.
        /// </summary>
        public int combos_condition_output, combos_all_matches_input, combos_all_limit_input, combos_all_sortsize_input;
        public bool combos_all_OK;
        /// <summary>
        /// Set count and match limit entered in random_analyze_input; combos_matches_input is -1
        /// when the Match box was left blank.
        /// </summary>
        public int combos_matches_input, combos_sortsize_input;
        public bool combos_OK;
        /// <summary>
        /// Cleared when the user cancels the trim prompt and then declines to match-count the
        /// untrimmed set.
        /// </summary>
        public bool combos_find_matches;
        /// <summary>
        /// Header lines kept by combos_readnums_mod, each ending in CR LF; the write methods put
        /// them back in front of the data rows.
        /// </summary>
        public string combos_headers;

        /// <summary>
        /// Each combos_n method sets its flag so combos_output can pick the matching file name and
        /// header; combos_output clears flags 2-5 afterwards. do_combos_6 only silences the message
        /// in combos_find4 and is never cleared in this class.
        /// </summary>
        public bool do_combos_2, do_combos_3, do_combos_4, do_combos_5, do_combos_6;
        public int combos_total;

        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Reads the history at once, so constructing this class can create folders, copy the
        /// default input file and show message boxes before it returns.
        /// </summary>
        public EuroMillions(Form form_1)
        {
            form1 = form_1;
            readnums();
        }

        /// <summary>
        /// Converts one or more ej files in a loop: each chosen file is parsed by
        /// process_ej_read_data_all into ej_date and ej_nums and then saved as a numbered listing
        /// by process_ej_write_data_all. Cancelling the open dialog ends the method at once; after
        /// each file the user is asked whether to continue.
        /// </summary>
        public void process_ej()
        {
            string oldFolder = appPath + "\\ej";

            OpenFileDialog fileDialog1 = new OpenFileDialog();
            fileDialog1.InitialDirectory = oldFolder;
            fileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects the second filter pair, All files.
            fileDialog1.FilterIndex = 2;
            fileDialog1.RestoreDirectory = true;

            bool forever = true;
            while (forever)
            {
                if (fileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Rebuilds the full path from the chosen file's directory and name.
                    string f = Path.GetFileName(fileDialog1.FileName);
                    string directory = Path.GetDirectoryName(fileDialog1.FileName);
                    f = directory + "\\" + f;

                    process_ej_read_data_all(f);
                    process_ej_write_data_all();
                }
                else
                    return;

                // Any answer other than Yes ends the loop after the current file.
                if (MessageBox.Show("Would you like to open another ej file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    forever = false;
            }
        }

        /// <summary>
        /// Reads an ej file whose lines are month abbreviation, day, year and then six numbers.
        /// With an empty path2 it asks for the file, and a cancelled dialog leaves everything
        /// unchanged. The shared draws field is reset to 0 and then counts the rows read.
        /// </summary>
        public void process_ej_read_data(string path2)
        {
            int i, j;
            bool ret = false;
            string inputstring;
            string[] Temp = new string[RANKROWSTOAVG];
            char[] delimiterChars = { ' ' };

            OpenFileDialog f1 = new OpenFileDialog();
            string fileName = "";
            string path = "";
            if (path2 == "")
            {
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    fileName = Path.GetFileName(f1.FileName);
                    path = Path.GetDirectoryName(f1.FileName);
                    path = path + "\\" + fileName;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                path = path2;
                ret = true;
            }
            if (ret)
            {
                StreamReader inFile = new StreamReader(path);
                draws = 0;
                while ((inputstring = inFile.ReadLine()) != null)
                {
                    // Split on a single space leaves empty strings wherever spaces repeat; the
                    // loop below moves the non-empty tokens to the front. For "Jan  5" the split
                    // gives Jan, empty, 5 and the compacted array starts Jan, 5; slots past the
                    // last token keep their old values.
                    Temp = inputstring.Split(delimiterChars);
                    int num = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            num++;
                            Temp[num] = Temp[i];
                        }
                    }
                    // Blank or all-space lines are skipped; after compaction Temp[0] is empty only
                    // when the line held no token at all.
                    if (inputstring != "" && Temp[0] != "")
                    {
                        draws++;

                        // draws is incremented first because process_ms_date2 writes into
                        // ej_date[draws].
                        process_ms_date2(Temp);
                        // Numbers start at token 3, after the three date tokens; a missing or
                        // non-numeric token makes this throw out of the index or Convert.ToInt32.
                        int m = 3;
                        for (i = 1; i <= 6; i++)
                        {
                            ej_nums[draws, i] = Convert.ToInt32(Temp[m]);
                            m++;
                        }
                    }
                }
                inFile.Close();
            }
        }

        /// <summary>
        /// Parses the next line as an integer. At end of stream ReadLine returns null and
        /// Convert.ToInt32 of a null string gives 0; any other non-numeric line throws
        /// FormatException.
        /// </summary>
        public int get_num(StreamReader inFile)
        {
            return Convert.ToInt32(inFile.ReadLine());
        }

        /// <summary>
        /// Same flow as process_ej_read_data for a second ej layout: token 0 is a row label, token
        /// 1 the date kept exactly as written, and tokens 2-7 the six numbers.
        /// </summary>
        public void process_ej_read_data_all(string path2)
        {
            int i, j;
            bool ret = false;
            string inputstring;
            string[] Temp = new string[RANKROWSTOAVG];
            char[] delimiterChars = { ' ' };

            OpenFileDialog f1 = new OpenFileDialog();
            string fileName = "";
            string path = "";
            if (path2 == "")
            {
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    fileName = Path.GetFileName(f1.FileName);
                    path = Path.GetDirectoryName(f1.FileName);
                    path = path + "\\" + fileName;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                path = path2;
                ret = true;
            }
            if (ret)
            {
                StreamReader inFile = new StreamReader(path);
                draws = 0;
                while ((inputstring = inFile.ReadLine()) != null)
                {
                    Temp = inputstring.Split(delimiterChars);
                    int num = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            num++;
                            Temp[num] = Temp[i];
                        }
                    }
                    if (inputstring != "" && Temp[0] != "")
                    {
                        draws++;

                        ej_date[draws] = Temp[1];
                        int m = 2;
                        for (i = 1; i <= 6; i++)
                        {
                            ej_nums[draws, i] = Convert.ToInt32(Temp[m]);
                            m++;
                        }
                    }
                }
                inFile.Close();
            }
        }

        /// <summary>
        /// Builds MM/DD/YYYY from a four-token date such as Sat, 5th, January, 2010: the digits of
        /// token 1 become the day, padded to 05, the full month name in token 2 maps to 01 and
        /// token 3 is the year, giving 01/05/2010. A month name not in the list leaves the month
        /// part empty, and a day token without digits throws FormatException.
        /// </summary>
        public void process_ej_date(string[] Temp)
        {
            // Keeps only digit characters, so ordinal suffixes such as st or th drop out before
            // the day is parsed.
            string Tempnum = new string(Temp[1].ToArray().Where(c => Char.IsDigit(c)).ToArray());
            if (Convert.ToInt32(Tempnum) < 10)
            {
                Tempnum = Tempnum.PadLeft(2, '0');
            }
            string Tempm = "";
            if (Temp[2] == "January")
                Tempm = "01";
            else if (Temp[2] == "February")
                Tempm = "02";
            else if (Temp[2] == "March")
                Tempm = "03";
            else if (Temp[2] == "April")
                Tempm = "04";
            else if (Temp[2] == "May")
                Tempm = "05";
            else if (Temp[2] == "June")
                Tempm = "06";
            else if (Temp[2] == "July")
                Tempm = "07";
            else if (Temp[2] == "August")
                Tempm = "08";
            else if (Temp[2] == "September")
                Tempm = "09";
            else if (Temp[2] == "October")
                Tempm = "10";
            else if (Temp[2] == "November")
                Tempm = "11";
            else if (Temp[2] == "December")
                Tempm = "12";
            string Tempd = Temp[3];
            ej_date[draws] = Tempm + "/" + Tempnum + "/" + Tempd;
        }

        /// <summary>
        /// Same conversion for tokens ordered month name, day, year: January, 3rd, 2011 becomes
        /// 01/03/2011, stored in ej_date[draws].
        /// </summary>
        public void process_ms_date1(string[] Temp)
        {
            string Tempnum = new string(Temp[1].ToArray().Where(c => Char.IsDigit(c)).ToArray());
            if (Convert.ToInt32(Tempnum) < 10)
            {
                Tempnum = Tempnum.PadLeft(2, '0');
            }
            string Tempm = "";
            if (Temp[0] == "January")
                Tempm = "01";
            else if (Temp[0] == "February")
                Tempm = "02";
            else if (Temp[0] == "March")
                Tempm = "03";
            else if (Temp[0] == "April")
                Tempm = "04";
            else if (Temp[0] == "May")
                Tempm = "05";
            else if (Temp[0] == "June")
                Tempm = "06";
            else if (Temp[0] == "July")
                Tempm = "07";
            else if (Temp[0] == "August")
                Tempm = "08";
            else if (Temp[0] == "September")
                Tempm = "09";
            else if (Temp[0] == "October")
                Tempm = "10";
            else if (Temp[0] == "November")
                Tempm = "11";
            else if (Temp[0] == "December")
                Tempm = "12";
            string Tempd = Temp[2];
            ej_date[draws] = Tempm + "/" + Tempnum + "/" + Tempd;

        }

        /// <summary>
        /// Same conversion for abbreviated months in token 0, with the day in token 1 used as is,
        /// so it must be a plain integer. Matching is exact: Jan maps to 01, Ma to 03, Ap to 04,
        /// and any spelling not listed leaves the month part empty.
        /// </summary>
        public void process_ms_date2(string[] Temp)
        {
            string Tempnum = Temp[1];
            if (Convert.ToInt32(Tempnum) < 10)
            {
                Tempnum = Tempnum.PadLeft(2, '0');
            }
            string Tempm = "";
            if (Temp[0] == "Jan")
                Tempm = "01";
            else if (Temp[0] == "Feb")
                Tempm = "02";
            else if (Temp[0] == "Ma")
                Tempm = "03";
            else if (Temp[0] == "Ap")
                Tempm = "04";
            else if (Temp[0] == "May")
                Tempm = "05";
            else if (Temp[0] == "Jun")
                Tempm = "06";
            else if (Temp[0] == "Jul")
                Tempm = "07";
            else if (Temp[0] == "Aug")
                Tempm = "08";
            else if (Temp[0] == "Sep")
                Tempm = "09";
            else if (Temp[0] == "Oct")
                Tempm = "10";
            else if (Temp[0] == "Nov")
                Tempm = "11";
            else if (Temp[0] == "Dec")
                Tempm = "12";
            string Tempd = Temp[2];
            ej_date[draws] = Tempm + "/" + Tempnum + "/" + Tempd;
        }

        /// <summary>
        /// Writes combos_headers (whatever the last combos_readnums_mod left, possibly empty) and
        /// then one line per ej row from draws down to 1, newest first, and opens the file in
        /// Notepad.exe. Nothing is written when the save dialog is cancelled.
        /// </summary>
        public void process_ej_write_data()
        {
            int i, n, j;
            string line = "";
            
            SaveFileDialog f1 = new SaveFileDialog();
            f1.Filter = "Text Files | *.txt";
            f1.DefaultExt = "txt";

            if (f1.ShowDialog() == DialogResult.OK)
            {
                // OpenFile gives a writable stream to the chosen file; closing the writer also
                // closes that stream.
                StreamWriter outFile = new StreamWriter(f1.OpenFile());
                string fileName = f1.FileName;

                line = combos_headers;
                outFile.WriteLine(line);
                for (i = draws; i >= 1; i--)
                {
                    // Row labels are padded to four characters: 7 gets three spaces, 42 two, 123
                    // one; two more spaces then separate the date.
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
                    line = line + "  ";

                    line = line + ej_date[i];

                    for (n = 1; n <= 6; ++n)
                    {
                        // Each number takes four characters: 7 becomes three spaces and 7, 23
                        // becomes two spaces and 23.
                        if (ej_nums[i, n] < 10)
                        {
                            line = line + " ";
                        }
                        line = line + "  ";
                        line = line + ej_nums[i, n];
                    }

                    outFile.WriteLine(line);
                }
                outFile.Close();
                // Process.Start returns without waiting for the editor to close.
                Process.Start("Notepad.exe", fileName);
            }
        }

        /// <summary>
        /// Same listing as process_ej_write_data but oldest first, in the order the reader kept the
        /// file's rows.
        /// </summary>
        public void process_ej_write_data_all()
        {
            int i, n, j;
            string line = "";

            SaveFileDialog f1 = new SaveFileDialog();
            f1.Filter = "Text Files | *.txt";
            f1.DefaultExt = "txt";

            if (f1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(f1.OpenFile());
                string fileName = f1.FileName;

                line = combos_headers;
                outFile.WriteLine(line);
                for (i = 1; i <= draws; i++)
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
                    line = line + "  ";

                    line = line + ej_date[i];

                    for (n = 1; n <= 6; ++n)
                    {
                        if (ej_nums[i, n] < 10)
                        {
                            line = line + " ";
                        }
                        line = line + "  ";
                        line = line + ej_nums[i, n];
                    }

                    outFile.WriteLine(line);
                }
                outFile.Close();
                Process.Start("Notepad.exe", fileName);
            }
        }

        /// <summary>
        /// Same loop as process_ej for em files, starting in an em folder under a different
        /// Documents subfolder; each chosen file goes through process_em_read_data_all and
        /// process_em_write_data_all.
        /// </summary>
        public void process_em()
        {
            string Folder1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Folder1 = Folder1 + "\\Lottery Analyzer Expert CS";
            string oldFolder = Folder1 + "\\em";

            OpenFileDialog fileDialog1 = new OpenFileDialog();
            fileDialog1.InitialDirectory = oldFolder;
            fileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            fileDialog1.FilterIndex = 2;
            fileDialog1.RestoreDirectory = true;

            bool forever = true;
            while (forever)
            {
                if (fileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string f = Path.GetFileName(fileDialog1.FileName);
                    string directory = Path.GetDirectoryName(fileDialog1.FileName);
                    f = directory + "\\" + f;

                    process_em_read_data_all(f);
                    process_em_write_data_all();
                }
                else
                    return;

                if (MessageBox.Show("Would you like to open another ej file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    forever = false;
            }
        }

        /// <summary>
        /// Reads an em file whose rows are label, date, five numbers and two extras. Empty lines
        /// and lines whose first token is exactly Draws are skipped. draws is reset to 0 and counts
        /// the rows kept.
        /// </summary>
        public void process_em_read_data_all(string path2)
        {
            int i, j;
            bool ret = false;
            string inputstring;
            string[] Temp = new string[RANKROWSTOAVG];
            char[] delimiterChars = { ' ' };

            OpenFileDialog f1 = new OpenFileDialog();
            string fileName = "";
            string path = "";
            if (path2 == "")
            {
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    fileName = Path.GetFileName(f1.FileName);
                    path = Path.GetDirectoryName(f1.FileName);
                    path = path + "\\" + fileName;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                path = path2;
                ret = true;
            }
            if (ret)
            {
                StreamReader inFile = new StreamReader(path);
                draws = 0;
                while ((inputstring = inFile.ReadLine()) != null)
                {
                    if (inputstring != "")
                    {
                        Temp = inputstring.Split(delimiterChars);
                        int num = -1;
                        for (i = 0; i < Temp.Length; i++)
                        {
                            if (Temp[i] != "")
                            {
                                num++;
                                Temp[num] = Temp[i];
                            }
                        }
                        // Draws marks the header line; every other non-empty line is taken as a
                        // data row.
                        if (Temp[0] != "Draws")
                        {
                            draws++;

                            em_date[draws] = Temp[1];
                            int m = 2;
                            // A row that fails to parse is still counted: its date is shown in a
                            // message box and any slots not yet written keep whatever values they
                            // held before.
                            try
                            {
                                for (i = 1; i <= 5; i++)
                                {
                                    em_nums[draws, i] = Convert.ToInt32(Temp[m]);
                                    m++;
                                }
                                em_s1[draws] = Convert.ToInt32(Temp[m]);
                                // The extras are the two tokens right after the fifth number, at m
                                // and m + 1.
                                em_s2[draws] = Convert.ToInt32(Temp[m + 1]);
                            }
                            catch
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
        /// Builds MM/DD/YYYY from tokens day name, month abbreviation, day with suffix, year: Fri,
        /// Jan, 3rd, 2014 gives 01/03/2014, stored in em_date[draws]. A month not listed stays as
        /// the abbreviation itself, since month is only replaced on a match.
        /// </summary>
        public void process_em_date(string[] Temp)
        {
            string month = Temp[1];
            string Tempnum = new string(Temp[2].ToArray().Where(c => Char.IsDigit(c)).ToArray());
            if (Convert.ToInt32(Tempnum) < 10)
            {
                Tempnum = Tempnum.PadLeft(2, '0');
            }
            string day = Temp[3];
            if (month == "Jan")
                month = "01";
            else if (month == "Feb")
                month = "02";
            else if (month == "Mar")
                month = "03";
            else if (month == "Apr")
                month = "04";
            else if (month == "May")
                month = "05";
            else if (month == "Jun")
                month = "06";
            else if (month == "Jul")
                month = "07";
            else if (month == "Aug")
                month = "08";
            else if (month == "Sep")
                month = "09";
            else if (month == "Oct")
                month = "10";
            else if (month == "Nov")
                month = "11";
            else if (month == "Dec")
                month = "12";
            em_date[draws] = month + "/" + Tempnum + "/" + day;
        }

        /// <summary>
        /// Writes the em rows oldest first: a counter padded to four characters, the date, five
        /// numbers four characters wide, then the two extras, each a two-space gap plus padding, so
        /// 5 appears as three spaces and 5.
        /// </summary>
        public void process_em_write_data_all()
        {
            int i, n, j;
            string line = "";

            SaveFileDialog f1 = new SaveFileDialog();
            f1.Filter = "Text Files | *.txt";
            f1.DefaultExt = "txt";

            if (f1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(f1.OpenFile());
                string fileName = f1.FileName;

                // draw advances in step with i, so the printed counter always equals the row
                // index.
                int draw = 1;
                for (i = 1; i <= draws; i++)
                {
                    line = draw.ToString();
                    if (draw < 10)
                    {
                        line = line + " ";
                    }
                    if (draw < 100)
                    {
                        line = line + " ";
                    }
                    if (draw < 1000)
                    {
                        line = line + " ";
                    }
                    line = line + "  ";
                    draw++;

                    line = line + em_date[i];

                    for (n = 1; n <= 5; ++n)
                    {
                        if (em_nums[i, n] < 10)
                        {
                            line = line + " ";
                        }
                        line = line + "  ";
                        line = line + em_nums[i, n];
                    }
                    line = line + "  ";
                    if (em_s1[i] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + em_s1[i];
                    line = line + "  ";
                    if (em_s2[i] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + em_s2[i];

                    outFile.WriteLine(line);
                }
                outFile.Close();
                Process.Start("Notepad.exe", fileName);
            }
        }

        /// <summary>
        /// Shows available physical memory and the process's total virtual address space in one
        /// message.
        /// </summary>
        private void displayMemory()
        {
            string s, p;
            //message box displaying amount of memory in this machine
            ramCounter = new PerformanceCounter("Memory", "Available MBytes", true);

            // NextValue returns a float in megabytes; Convert.ToInt32 rounds it to a whole number.
            s = Convert.ToInt32(ramCounter.NextValue()).ToString() + " Mb";

            ComputerInfo ci = new ComputerInfo();
            // TotalVirtualMemory is in bytes; integer division by 1,048,576 (1024 × 1024) gives
            // whole megabytes, so 2,147,352,576 bytes shows as 2047 MB.
            p = (ulong.Parse(ci.TotalVirtualMemory.ToString()) / (1048576)).ToString() + " MB";

            MessageBox.Show("This application can take 70 Mb of memory. You have currently available " + s + " of memory out of " + p + " total virtual memory available for this 32 bit application.\r\n\r\nIf you get an out of memory error it means you don't have enough available memory to run this program. Try running this application with all other applications closed. Or if it is running way too slow close all other applications so this application will run from physical memory instead of virtual memory.");
        }
  
        /// <summary>
        /// Runs combos_find_all_nums on a BackgroundWorker and blocks this method until it ends,
        /// while a progress dialog steps once per batch file. The Maximum of 11 matches the eleven
        /// ReportProgress calls: ten full batches of 200,000 plus the final 118,760 sets.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            this.backgroundWorker1 = new BackgroundWorker();
            // The list lets CheckAllThreadsHaveFinishedWorking poll any number of workers; only
            // this one is added.
            IList<BackgroundWorker> m_WorkersWithData = new List<BackgroundWorker>();

            d1 = new Dialog4_progress();
            d1.pBar1.Minimum = 0;
            d1.pBar1.Maximum = 11;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            d1.Show();

            // Handlers are attached before RunWorkerAsync so every event raised by the run reaches
            // them.
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);

            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true, so this must be set before the worker starts.
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;

            m_WorkersWithData.Add(backgroundWorker1);

            // Call the background worker.
            backgroundWorker1.RunWorkerAsync();

            // Returns only after the worker is no longer busy, so the caller can read
            // all_combos_total and combos_files as soon as this method returns.
            CheckAllThreadsHaveFinishedWorking(m_WorkersWithData);

            d1.Close();
        }

        #region TaskControl

        /// <summary>
        /// Polls once a second until no worker in the list is busy. Application.DoEvents pumps this
        /// thread's message queue, through which a worker started from the UI thread delivers its
        /// progress and completion callbacks, so the dialog steps and the completion handler run
        /// during the wait. The list is cleared at the end.
        /// </summary>
        private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            bool hasFinished = false;
            while (!hasFinished)
            {
                hasFinished = m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0;

                Application.DoEvents();
                Thread.Sleep(1000);
            }
            m_WorkersWithData.Clear();
        }
        #endregion

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy.
        /// </summary>
        private void startAsyncButton_Click(object sender, EventArgs e)
        {
            // Start the asynchronous operation.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending (allowed because WorkerSupportsCancellation is
        /// set); combos_find_all_nums never reads that flag.
        /// </summary>
        private void cancelAsyncButton_Click(object sender, EventArgs e)
        {
            // Cancel the asynchronous operation.
            this.backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// This event handler deals with the results of the
        /// background operation.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown inside DoWork is caught by the worker and handed over here in
            // e.Error; this message box is the only place it appears.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>
        /// The backgroundWorker1_DoWork method that runs the
        /// combination generation on the worker thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is passed on so combos_find_all_nums can report a step after each batch
            // file.
            BackgroundWorker worker = sender as BackgroundWorker;
            combos_find_all_nums(worker, e);
        }

        /// <summary>
        /// Progress dialog created and closed by InitializeBackgroundWorker and stepped by the
        /// ProgressChanged handler.
        /// </summary>
        private Dialog4_progress d1;

        /// <summary>
        /// Steps the progress bar each time progress is reported.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported value is ignored; each report advances one step of 1, so the number of
            // reports must match the bar's Maximum.
            d1.pBar1.PerformStep();
        }

        /// <summary>
        /// Downloads a one-line version file into a Documents subfolder, then validates and parses
        /// it and compares the value with VERSION. A download exception ends with a message; a
        /// null, empty or longer-than-five-character line is rejected, as is a parsed value of 0.
        /// </summary>
        public void check_for_updates()
        {
            string Folder1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Folder1 = Folder1 + "\\Lottery Analyzer Expert CS European";
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Folder1);
            string path = Folder1 + "\\LAECS_Euro_version.txt";

            string s = "Please give this a little while to complete.";
            MessageBox.Show(s);

            try
            {
                string Address = "http://software.example/LAECS_Euro_version.txt";
                string filepath = path;
                
                System.Net.WebClient client = new System.Net.WebClient();
                // DownloadFile replaces any earlier copy at filepath.
                client.DownloadFile(Address, filepath);
            }

            catch (Exception)
            {
                MessageBox.Show("The version check cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@software.example.");
                return;
            }

            // Reads only the first line; a zero-length file makes ReadLine return null, which the
            // next check handles.
            StreamReader version_File = new StreamReader(path);
            s = version_File.ReadLine();
            version_File.Close();
            if (s == null)
            {
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@software.example.");
                return;
            }
            // A version string is expected to be short, such as 1.61; anything longer than five
            // characters is rejected before parsing.
            if (s.Length > 5 || s == "")
            {
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@software.example.");
                return;
            }
            // Invariant culture makes 1.61 parse with a dot as decimal separator regardless of the
            // user's locale; a non-numeric line throws FormatException here.
            double ver = Convert.ToDouble(s, System.Globalization.CultureInfo.InvariantCulture);
            if (ver == 0)
            {
                MessageBox.Show("New version check not complete. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@software.example.");
                return;
            }
            // Example: a downloaded 1.61 is greater than 1.60 and offers the website; 1.60 or
            // lower reports the latest version.
            if (ver > EuroMillions.VERSION)
            {
                if (MessageBox.Show("A new version is available. Would you like to visit the website?", "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Passing an address to Process.Start opens it with the default handler for
                    // its scheme.
                    Process.Start("http://software.example");
                }
            }
            else
            {
                s = "You have the latest version.";
                MessageBox.Show(s);
            }
        }

        /// <summary>
        /// Shows an explanation, offers to download and unpack the precomputed result files, then
        /// loops over a file picker. Only names beginning with EM are accepted; each accepted file
        /// is either re-sorted, by match counts against the current history or by combos_sort, both
        /// through combos_readnums_mod and combos_output_mod, or just opened for viewing.
        /// </summary>
        public void combos_all()
        {
            string s;

            s = "These combinations were generated from the the total possible for the \r\n5 pick numbers for the EuroMillions game.\r\n\r\n";
            s = s + "They were filtered by match number to get these results:\r\n\r\n";
            s = s + "Match: No more than 1-3 numbers matching between sets of numbers.\r\n\r\n";
            s = s + "The match number is to reduce the total set of numbers to a\r\nmanageable and desirable number of sets of numbers.\r\n\r\n";
            s = s + "The sorted by matches on the right are each set of numbers showing\r\nmatches against the numbers history.\r\n\r\n";
            s = s + "A lower number there means a possibly better chance of those\r\nnumbers being good to use.\r\n\r\n";
            s = s + "Use your File Manager and navigate to the folder\r\n\"Lottery Analyzer Expert International/CombosAll\"\r\nto find those numbers";
            MessageBox.Show(s);

            // Starting folder for the picker, the same folder getZipFile unpacks into.
            string oldFolder = EuroMillions.appPath + "\\Input Files\\CombosAll";

            getZipFile();

            OpenFileDialog fileDialog1 = new OpenFileDialog();
            fileDialog1.InitialDirectory = oldFolder;
            fileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            fileDialog1.FilterIndex = 2;
            fileDialog1.RestoreDirectory = true;

            bool forever = true;
            while(forever)
            {
                if (fileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string f = Path.GetFileName(fileDialog1.FileName);
                    string directory = Path.GetDirectoryName(fileDialog1.FileName);
                    string path = directory + "\\" + f;

                    // Rejects any file whose name does not start with E then M; continue skips the
                    // closing question and shows the picker again.
                    if (f[0] != 'E' || f[1] != 'M')
                    {
                        MessageBox.Show("Please make sure you are choosing files that begin with \'EM...\'");
                        continue;
                    }

                    if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\nPress NO to just view the file.", "Choose your operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\nThis will give you current matches against\r\nthe current history of drawn numbers.\r\n\r\nPress NO to sort an existing file by numbers.\r\n\r\nThis will just sort by numbers without\r\nupdating the matches.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            // Recounts matches against the currently loaded draws before writing.
                            combos_sort_by_matches(path);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            // Runs combos_sort on the rows read, without recounting matches.
                            combos_sort_by_numbers(path);
                        }
                    }
                    else
                    {
                        // View only; the file is not parsed.
                        Process.Start("Notepad.exe", path);
                    }
                }
                else
                    return;
                if (MessageBox.Show("Would you like to open another EuroMillions file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    forever = false;
            }
        }

        /// <summary>
        /// Asks first; on Yes makes sure the CombosAll folder exists, downloads the archive on a
        /// Task and waits for it, then unpacks it into the same folder.
        /// </summary>
        public void getZipFile()
        {
            //ask if combos files should be downloaded
            if (MessageBox.Show("Would you like to download and unzip the files\r\ncontaining all the combinations?\r\n\r\nThis must be done at least once for this option.\r\n\r\nIt will take a short while.", "Download and unzip files?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string path = inputFolder + "\\CombosAll";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Wait blocks this thread until the download returns; unpacking follows whatever
                // downloadFile returned.
                Task downloadFiles = Task.Factory.StartNew(() => this.downloadFile(combosAllZip, path));
                downloadFiles.Wait();
                CombosAll_unzip(path);
            }
        }

        /// <summary>
        /// Runs 7za.exe from the executable's folder with arguments x -y
        /// "&lt;folder&gt;\CombosAll-Amer.zip" "-o&lt;folder&gt;", in a hidden window, waits for it
        /// to exit and then pauses one more second. Quoting each argument keeps paths with spaces
        /// intact; the -o switch and the folder form a single quoted token.
        /// </summary>
        public void CombosAll_unzip(string path)
        {
            string fn = path + "\\" + combosAllZip;
            string fp = path;

            if (!Directory.Exists(fp))
            {
                Directory.CreateDirectory(fp);
            }
            System.Diagnostics.ProcessStartInfo Info = new System.Diagnostics.ProcessStartInfo();
            Info.FileName = Application.StartupPath + "\\7za.exe";

            string quote = "\"";
            fp = quote + "-o" + fp + quote;

            Info.Arguments = "x -y " + quote + fn + quote + " " + fp;
            Info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            System.Diagnostics.Process Proc = new System.Diagnostics.Process();
            Proc.StartInfo = Info;
            Proc.Start();
            // WaitForExit returns when the tool ends; the extra second of sleep follows that.
            Proc.WaitForExit();
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Shows the count, date and numbers of the newest draw (row draws) in a dialog; does
        /// nothing when the input file was not accepted.
        /// </summary>
        public void dates()
        {
            string s;
            Dialog14_dates d18 = new Dialog14_dates();


            if (inputfilefound)
            {
                d18.label1.Text = "EuroMillions";
                d18.textBox1.Text = draws.ToString();
                d18.textBox2.Text = drawdate[draws];
                // Main numbers are separated by two spaces and the extras set apart by wider gaps,
                // for example 3  12  25  40  44        2      9.
                s = nums[draws, 1].ToString() + "  " + nums[draws, 2].ToString() + "  " + nums[draws, 3].ToString() + "  " + nums[draws, 4].ToString() + "  " + nums[draws, 5].ToString() + "        " + xball[draws].ToString() + "      " + xball2[draws].ToString();
                d18.textBox167.Text = s;
                if (d18.ShowDialog() == DialogResult.OK)
                {
                    d18.Close();
                    return;
                }
            }
        }
        
        /// <summary>
        /// Opens the working input file for editing; changes take effect only after readnums runs
        /// again.
        /// </summary>
        public void open_input_file()
        {
            string path;
            path = inputFolder + "\\" + input_file;
            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Loads the history from the working copy of the input file, validates every draw and
        /// writes a diagnostic listing. Folders are created as needed. When the working copy is
        /// missing or empty the copy shipped beside the executable is copied in first; if that copy
        /// is also missing, inputfilefound becomes false and parsing is skipped.
        /// </summary>
        public void readnums()
        {
            int i, j;
            bool ret;
            string inputstring;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };

            // Assumed true until copyFile or the range check says otherwise.
            inputfilefound = true;

            string folder = inputFolder;
            string source = Application.StartupPath + "\\" + input_file;

            // Both folders are created on first run; CreateDirectory also creates any missing
            // parent folders.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            if (!Directory.Exists(outputFolderGame))
            {
                Directory.CreateDirectory(outputFolderGame);
            }
            
            // folder now holds the full path of the working input file.
            folder = folder + "\\" + input_file;
            if (!File.Exists(folder))
            {
                copyFile(source, folder);
            }
            else
            {
                // A zero-length working copy, such as one left by a failed download, is replaced
                // by the shipped copy.
                if (new FileInfo(folder).Length == 0)
                {
                    MessageBox.Show("The EuroMillions input file in the working folder\r\n\r\n'Documents\\Lottery Analyzer Expert CS European'is reading empty.\r\n\r\nNow copying the initial input file from the application path.");
                    copyFile(source, folder);
                }
            }
            if (inputfilefound)
            {
                StreamReader inFile = new StreamReader(folder);
                // draws is the next row to fill while reading, starting at 1, and is decremented
                // once after the loop: three data rows move it 1→4 and the decrement leaves 3.
                // Rows beyond the new count keep values from any earlier load.
                draws = 1;
                while ((inputstring = inFile.ReadLine()) != null)
                {
                    // Same token compaction as the converters: runs of spaces leave empty strings
                    // that are squeezed out.
                    Temp = inputstring.Split(delimiterChars);
                    int num = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            num++;
                            Temp[num] = Temp[i];
                        }
                    }
                    // Lines whose first token is exactly Draw are headers, such as the one
                    // updatenums writes. Data rows are token 0 the row label (ignored), token 1
                    // the date kept as written, tokens 2-6 the main numbers and 7-8 the extras.
                    if (inputstring != "" && Temp[0] != "" && Temp[0] != "Draw")
                    {
                        drawdate[draws] = Temp[1];
                        int n = 2;
                        for (i = 1; i <= 5; i++)
                        {
                            nums[draws, i] = Convert.ToInt32(Temp[n]);
                            n++;
                        }
                        // Tokens 7 and 8 are fixed positions, so a data row with fewer than nine
                        // tokens throws here.
                        xball[draws] = Convert.ToInt32(Temp[7]);
                        xball2[draws] = Convert.ToInt32(Temp[8]);
                        draws++;
                    }
                }
                inFile.Close();
                //get rid of first empty number set draw 0
                draws--;

                //test input values for possible entry error...
                string path = outputFolderGame + "numbersrangetest.txt";
                // numbersrangetest.txt is rewritten on every load; it ends up holding only the
                // first row that fails the range check, or nothing.
                StreamWriter outFile = new StreamWriter(path);
                for (i = 1; i <= draws; i++)
                {
                    ret = false;
                    inputstring = drawdate[i];
                    string ld = drawdate[i];
                    for (j = 1; j <= 5; j++)
                    {
                        // Main numbers must be 1..NUMLIMIT and extras 1..XLIMIT; sort and the
                        // analyses index count arrays by these values, so a 0 or 51 would throw
                        // there.
                        if (nums[i, j] < 1 || nums[i, j] > NUMLIMIT)
                        {
                            ret = true;
                        }
                        if (nums[i, j] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + "  " + nums[i, j].ToString();
                    }

                    if (xball[i] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "  " + xball[i].ToString();
                    if (xball[i] < 1 || xball[i] > XLIMIT || xball2[i] < 1 || xball2[i] > XLIMIT)
                    {
                        ret = true;
                    }
                    // The first bad row stops the check: inputfilefound becomes false, its date is
                    // reported, and the method returns without calling printnums.
                    if (ret)
                    {
                        outFile.WriteLine(inputstring);
                        inputfilefound = false;
                        inputstring = "Input file for EuroMillions has out of range numbers\r\nfor date " + ld;
                        MessageBox.Show(inputstring);
                        outFile.Close();
                        return;
                    }
                }
                outFile.Close();
            }
            // Reached when every row passed, or when no file was read at all.
            printnums();
        }

        /// <summary>
        /// Writes every loaded draw to numberstest.txt in the input layout: padded row label, date,
        /// five numbers and two extras, each number four characters wide. It shows what readnums
        /// actually parsed.
        /// </summary>
        public void printnums()
        {
            string inputstring = "";

            StreamWriter outFile = new StreamWriter(outputFolderGame + "numberstest.txt");
            inputstring = "Draw  Date         1   2   3   4   5  S1  S2" + "\r\n";
            outFile.WriteLine(inputstring);
            int i, n;
            for (i = 1; i <= draws; i++)
            {
                // The label plus two spaces plus up to three more gives labels below 1000 the same
                // width: 7 is followed by five spaces, 123 by three.
                inputstring = i.ToString() + "  ";
                if (i < 10)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 100)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 1000)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + drawdate[i];
                for (n = 1; n <= 5; ++n)
                {
                    if (nums[i, n] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "  " + nums[i, n].ToString();
                }
                if (xball[i] < 10)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + "  " + xball[i].ToString();
                if (xball2[i] < 10)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + "  " + xball2[i].ToString();
                outFile.WriteLine(inputstring);
            }
            outFile.Close();
        }

        /// <summary>
        /// Rewrites the working input file from memory, rows 1..draws, under a header that starts
        /// with Draw so readnums skips it. Spacing differs slightly from printnums, but readnums
        /// splits on any run of spaces, so widths do not matter when the file is read back.
        /// </summary>
        public void updatenums()
        {
            string inputstring;
            int i, n;

            StreamWriter outFile = new StreamWriter(inputFolder + "\\euromillionsnumbers.txt");
            inputstring = "Draw  Date         1   2   3   4   5  LS1  LS2" + "\r\n";
            outFile.WriteLine(inputstring);
            for (i = 1; i <= draws; i++)
            {
                inputstring = i.ToString() + "  ";
                if (i < 10)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 100)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 1000)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + drawdate[i];
                for (n = 1; n <= 5; ++n)
                {
                    if (nums[i, n] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "  " + nums[i, n].ToString();
                }
                // One extra space before each extra number compared with printnums; readnums
                // ignores the difference.
                inputstring = inputstring + " ";
                if (xball[i] < 10)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + "  " + xball[i].ToString();
                inputstring = inputstring + " ";
                if (xball2[i] < 10)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + "  " + xball2[i].ToString();
                outFile.WriteLine(inputstring);
            }
            outFile.Close();
        }

        /// <summary>
        /// Copies a text file line by line; a missing source sets inputfilefound false and shows a
        /// message instead. Lines are rewritten with WriteLine, so every line ending becomes CR LF.
        /// </summary>
        public void copyFile(string src, string dest)
        {
            if (!File.Exists(src))
            {
                inputfilefound = false;
                MessageBox.Show("Input file for Powerball Not Found");
                return;
            }
            string line;
            StreamReader inFile = new StreamReader(src);
            StreamWriter outFile = new StreamWriter(dest);
            while ((line = inFile.ReadLine()) != null)
            {
                outFile.WriteLine(line);
            }
            inFile.Close();
            outFile.Close();
        }

        /// <summary>
        /// Downloads remoteSite + inputFile into path\inputFile, replacing any existing file. Only
        /// WebException is caught, reported and returned as false; other exceptions, such as a
        /// missing folder, propagate to the caller. The whole file is held in memory before it is
        /// written.
        /// </summary>
        public bool downloadFile(string inputFile, string path)
        {
            string url = remoteSite + inputFile;
            string localDestination = path + "\\" + inputFile;
            System.Net.WebClient web1 = new System.Net.WebClient();
            try
            {
                File.WriteAllBytes(localDestination, web1.DownloadData(url));
            }
            catch (System.Net.WebException)
            {
                MessageBox.Show("The download cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later.");
                return false;
            }
            MessageBox.Show("Download finished.");
            return true;
        }

        /// <summary>
        /// Updates the history either by downloading the input file and re-reading it, or by
        /// appending one draw entered in a dialog.
        /// </summary>
        public void update()
        {
            string s, m, d, y, n1, n2, n3, n4, n5, x1, x2, month, day, year, num1, num2, num3, num4, num5, num6, num7;
            Dialog6_em_update e8 = new Dialog6_em_update();

            string path = inputFolder + "\\euromillionsnumbers.txt";

            s = "Select Yes to update the EuroMillions input file from the web.\r\n\r\nIf so, give it a minute to complete.\r\n\r\nSelect No to update manually.";
            if (MessageBox.Show(s, "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // On a failed download the message has already been shown and the loaded data
                // stays as it was.
                if (!downloadFile(input_file, inputFolder))
                {
                    return;
                }

                // A zero-length download is still handed to readnums: it sees the empty working
                // copy and replaces it with the shipped one before reading.
                if (new FileInfo(path).Length == 0)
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
            else
            { 
                // Manual entry needs a successfully loaded file.
                if (inputfilefound)
                {
                    bool loop = true;

                    while (loop)
                    {
                        if (e8.ShowDialog() == DialogResult.OK)
                        {
                            int n;
                            bool ret = true;

                            m = e8.listBox1.Text;
                            d = e8.listBox3.Text;
                            y = e8.listBox5.Text;
                            n1 = e8.listBox7.Text;
                            n2 = e8.listBox8.Text;
                            n3 = e8.listBox9.Text;
                            n4 = e8.listBox10.Text;
                            n5 = e8.listBox11.Text;
                            x1 = e8.listBox12.Text;
                            x2 = e8.listBox2.Text;
                            // Every list box must have a selection; otherwise the message is shown
                            // and the dialog appears again.
                            if (m == "" || d == "" || y == "" || n1 == "" || n2 == "" || n3 == "" || n4 == "" || n5 == "" || x1 == "" || x2 == "")
                            {
                                ret = false;
                                MessageBox.Show("You must select a month, day, year and numbers");
                            }
                            else if (ret)
                            {
                                // Opens the file for appending, so only the new row is written.
                                StreamWriter outFile = new StreamWriter(path, true);
                                // The new draw also goes into memory at the next row, so no
                                // re-read is needed. Values are not range-checked here; the range
                                // check in readnums applies when the file is next loaded.
                                draws++;
                                nums[draws, 1] = Convert.ToInt32(n1);
                                nums[draws, 2] = Convert.ToInt32(n2);
                                nums[draws, 3] = Convert.ToInt32(n3);
                                nums[draws, 4] = Convert.ToInt32(n4);
                                nums[draws, 5] = Convert.ToInt32(n5);
                                xball[draws] = Convert.ToInt32(x1);
                                xball2[draws] = Convert.ToInt32(x2);

                                // The date is stored as month/day/year built from the dialog's
                                // text.
                                s = m + "/";
                                s = s + d + "/";
                                s = s + y;
                                drawdate[draws] = s;
                                s = draws.ToString();
                                if (draws < 10)
                                {
                                    s = s + " ";
                                }
                                if (draws < 100)
                                {
                                    s = s + " ";
                                }
                                if (draws < 1000)
                                {
                                    s = s + " ";
                                }
                                s = s + "  " + drawdate[draws];
                                for (n = 1; n <= 5; n++)
                                {
                                    if (nums[draws, n] < 10)
                                    {
                                        s = s + " ";
                                    }
                                    s = s + "  " + nums[draws, n].ToString();
                                }

                                if (xball[draws] < 10)
                                {
                                    s = s + " ";
                                }
                                // Three spaces before each extra; the row still reads back as
                                // label, date, five numbers and two extras.
                                s = s + "   " + xball[draws].ToString();
                                if (xball2[draws] < 10)
                                {
                                    s = s + " ";
                                }
                                s = s + "   " + xball2[draws].ToString();
                                outFile.WriteLine(s);
                                outFile.Close();
                                MessageBox.Show("Your EuroMillions input file should be updated now.");
                                loop = false;
                            }
                        }
                        else
                        {
                            // Cancel closes the dialog and ends the loop with nothing written.
                            e8.Close();
                            loop = false;
                        }
                    }
                    return;
                }
                // Reached only when inputfilefound is false.
                MessageBox.Show("The EuroMillions input file was not found or there is\r\nsome bad data in it.\r\n\r\nCheck EM_numbersrangetest.txt");
            }
        }
            
		/// <summary>
		/// Finds repeated number groups between draws with matches_find2, then either sorts each
		/// table by tally and writes matchestotals.txt, or sorts by numbers and writes
		/// matchesnumbers.txt, with the six tables side by side.
		/// </summary>
		public void matches()
        {
            string path1 = outputFolderGame + "matchestotals.txt";
            string path2 = outputFolderGame + "matchesnumbers.txt";

            MessageBox.Show("Give this a minute to complete.\r\nIt depends on the processing speed of your computer.");
            matches_find2();

            if (MessageBox.Show("Press YES to sort the results by totals.\r\n\r\nPress NO to sort the results by numbers.", "Choose how to sort results", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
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
        /// Compares draw i's two extras with draw j's, ignoring order. Returns 0 when neither of
        /// i's extras occurs in j, 1 when only xball[i] does, 2 when only xball2[i] does, 3 when
        /// both do as a pair. Example: i = 2,9 and j = 9,4 gives 2; j = 9,2 gives 3. -1 remains
        /// only when i's two extras are equal and that value occurs in j.
        /// </summary>
        public int check_xballs(int i, int j)
        {
            int ret = -1;
            if (xball[i] != xball[j] && xball[i] != xball2[j] && xball2[i] != xball[j] && xball2[i] != xball2[j])
            {
                ret = 0;
            }
            else
            {
                if (xball[i] == xball[j] || xball[i] == xball2[j])
                {
                    if (xball2[i] != xball[j] && xball2[i] != xball2[j])
                    {
                        ret = 1;
                        return ret;
                    }
                }
                if (xball[i] != xball[j] && xball[i] != xball2[j])
                {
                    if (xball2[i] == xball[j] || xball2[i] == xball2[j])
                    {
                        ret = 2;
                        return ret;
                    }
                }
                if ((xball[i] == xball[j] && xball2[i] == xball2[j]) || (xball[i] == xball2[j] && xball2[i] == xball[j]))
                {
                    ret = 3;
                }
            }
            return ret;
        }

        /// <summary>
        /// Compares every pair of draws i &lt; j. The shared main numbers are collected in draw i's
        /// order and, by their count, added to matches_2..matches_4; five shared numbers go to
        /// matches_5, 6 or 7 depending on how many extras are also shared. Cost grows with draws²:
        /// 1,500 draws give 1,124,250 pairs, each compared 25 ways.
        /// </summary>
        public void matches_find2()
        {
            int i, j, k, n, m, ball, x;
            int[] match_numbers = new int[6];
            bool match;
            int check_xball = -1;

            // Clears every column except 0 of every row, done flags included, so a second run
            // starts from zero.
            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                for (n = 1; n <= 4; n++)
                {
                    matches_2[i, n] = 0;
                }
            }
            for (i = 1; i <= MATCHES_3_LIMIT; i++)
            {
                for (n = 1; n <= 5; n++)
                {
                    matches_3[i, n] = 0;
                }
            }
            for (i = 1; i <= MATCHES_4_LIMIT; i++)
            {
                for (n = 1; n <= 6; n++)
                {
                    matches_4[i, n] = 0;
                }
            }
            for (i = 1; i <= MATCHES_5_LIMIT; i++)
            {
                for (n = 1; n <= 7; n++)
                {
                    matches_5[i, n] = 0;
                }
            }
            for (i = 1; i <= MATCHES_6_LIMIT; i++)
            {
                for (n = 1; n <= 8; n++)
                {
                    matches_6[i, n] = 0;
                }
            }
            for (i = 1; i <= MATCHES_7_LIMIT; i++)
            {
                for (n = 1; n <= 9; n++)
                {
                    matches_7[i, n] = 0;
                }
            }
            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;
            matches_7_draws = 0;
            for (i = 1; i <= draws; i++)
            {
                //set flag to true when the last draw is hit so final loop can post the matches
                bool lastDraw = false;
                for (j = i + 1; j <= draws; j++)
                {
                    check_xball = -1;
                    if (j == draws)
                    {
                        lastDraw = true;
                    }
                    // match_numbers is cleared for each pair; x and m count the same thing, with x
                    // also serving as the next free slot.
                    for (k = 1; k <= 5; k++)
                    {
                        match_numbers[k] = 0;
                    }

                    m = 0;
                    x = 0;
                    // With distinct numbers in each draw, m is the size of the overlap. Example: 3
                    // 12 25 40 44 against 12 18 25 33 44 gives m = 3 and match_numbers 12, 25, 44.
                    for (ball = 1; ball <= 5; ball++)
                    {
                        for (n = 1; n <= 5; n++)
                        {
                            if (nums[i, ball] == nums[j, n])
                            {
                                x++;
                                m++;
                                match_numbers[x] = nums[i, ball];
                            }
                        }
                    }
                    // Computed for every pair but consulted only when all five main numbers are
                    // shared.
                    check_xball = check_xballs(i, j);
    
                    // xball_status -1 means no extras are stored or compared; the last three
                    // arguments are the number of group columns, the tally column and the
                    // done-flag column of that table.
                    if (m == 2)
                    {
                        matches_2_draws = matches_find2_matches_count(m, -1, xball[i], xball2[i], match_numbers,
                            matches_2_draws, matches_2,
                            2, 3, 4);
                    }
                    else if (m == 3)
                    {
                        matches_3_draws = matches_find2_matches_count(m, -1, xball[i], xball2[i], match_numbers,
                            matches_3_draws, matches_3,
                            3, 4, 5);
                    }
                    else if (m == 4)
                    {
                        matches_4_draws = matches_find2_matches_count(m, -1, xball[i], xball2[i], match_numbers,
                            matches_4_draws, matches_4,
                            4, 5, 6);
                    }
                    else if (m == 5 && check_xball == 0)
                    { 
                        matches_5_draws = matches_find2_matches_count(m, 0, xball[i], xball2[i], match_numbers,
                            matches_5_draws, matches_5,
                            5, 6, 7);
                    }
                    else if (m == 5 && check_xball == 1)
                    {
                        // m becomes 6 so the lookup compares against a group of size 6: five
                        // numbers plus one shared extra.
                        m = 6;
                        matches_6_draws = matches_find2_matches_count(m, 1, xball[i], xball2[i], match_numbers,
                            matches_6_draws, matches_6,
                            5, 7, 8);
                    }
                    else if (m == 5 && check_xball == 2)
                    {
                        m = 6;
                        matches_6_draws = matches_find2_matches_count(m, 2, xball[i], xball2[i], match_numbers,
                            matches_6_draws, matches_6,
                            5, 7, 8);
                    }
                    else if (m == 5 && check_xball == 3)
                    {
                        // 7 stands for all five numbers and both extras shared.
                        m = 7;
                        matches_7_draws = matches_find2_matches_count(m, 3, xball[i], xball2[i], match_numbers,
                            matches_7_draws, matches_7,
                            5, 8, 9);
                    }
                    // Reached when j is the newest draw, ending this outer pass: every row now in
                    // the six tables gets its done flag. A row's tally therefore only grows during
                    // the pass that created it, counting the later draws whose overlap with that
                    // one draw i is exactly this group; rows appended in later passes start
                    // unflagged.
                    if (lastDraw)
                    {
                        for (n = 1; n <= matches_2_draws; n++)
                        {
                            matches_2[n, 4] = 1;
                        }

                        for (n = 1; n <= matches_3_draws; n++)
                        {
                            matches_3[n, 5] = 1;
                        }

                        for (n = 1; n <= matches_4_draws; n++)
                        {
                            matches_4[n, 6] = 1;
                        }

                        for (n = 1; n <= matches_5_draws; n++)
                        {
                            matches_5[n, 7] = 1;
                        }

                        for (n = 1; n <= matches_6_draws; n++)
                        {
                            matches_6[n, 8] = 1;
                        }

                        for (n = 1; n <= matches_7_draws; n++)
                        {
                            matches_7[n, 9] = 1;
                        }
                    }
                }
            }
            // Reports how many distinct groups each table holds.
            MessageBox.Show("Matches 2 = " + matches_2_draws.ToString() + "\r\n\r\nMatches 3 = " + matches_3_draws.ToString() + "\r\n\r\nMatches 4 = " + matches_4_draws.ToString() + "\r\n\r\nMatches 5 = " + matches_5_draws.ToString() + "\r\n\r\nMatches 6 = " + matches_6_draws.ToString() + "\r\n\r\nMatches 7 = " + matches_7_draws.ToString());
        }

        /// <summary>
        /// Looks for an existing row equal to the new group and otherwise appends one; returns the
        /// possibly increased row count. For each row it counts equal pairs between the row's group
        /// columns and matches[1..columns], so order does not matter: stored 12 25 44 against 25 44
        /// 12 scores 3. For five-number groups, the shared extra (status 1 or 2) or both extras in
        /// stored order (status 3) add 1 or 2, only when all five numbers were equal.
        /// </summary>
        public int matches_find2_matches_count(int matches_count, int xball_status, int xball_j, int xball2_j, int[] matches,
            int matches_draws, int[,] matches_array,
            int columns, int totals, int already_totaled)
        {
            int n, m;
            int y = 1;
            int cMatches = 0;
            for (m = 1; m <= matches_draws; m++)
            {
                //count matches
                cMatches = 0;
                // With distinct values on both sides, each stored value matches at most one
                // incoming value, so cMatches is the size of the intersection.
                for (n = 1; n <= columns; n++)
                {
                    int ii;
                    for (ii = 1; ii <= columns; ii++)
                    {
                        if (matches_array[m, n] == matches[ii])
                        {
                            cMatches++;
                        }
                    }
                }
                if (xball_status == 1)
                {
                    if (xball_j == matches_array[m, columns + 1] && cMatches == 5)
                    {
                        cMatches = cMatches + 1;
                    }
                    else if (xball_j == matches_array[m, columns + 2] && cMatches == 5)
                    {
                        cMatches = cMatches + 1;
                    }
                }
                else if (xball_status == 2)
                {
                    if (xball2_j == matches_array[m, columns + 1] && cMatches == 5)
                    {
                        cMatches = cMatches + 1;
                    }
                    else if (xball2_j == matches_array[m, columns + 2] && cMatches == 5)
                    {
                        cMatches = cMatches + 1;
                    }
                }
                else if (xball_status == 3)
                {
                    if (xball_j == matches_array[m, columns + 1] && xball2_j == matches_array[m, columns + 2] && cMatches == 5)
                    {
                        cMatches = cMatches + 2;
                    }
                }
                // The first row whose score equals matches_count is taken; cMatches still holds
                // that score after the loop, which the check below relies on.
                if (cMatches == matches_count)
                {
                    y = m;
                    break;
                }
            }
            if (cMatches == matches_count)
            {
                // Rows already flagged done keep their tally unchanged.
                if (matches_array[y, already_totaled] == 0)
                {
                    matches_array[y, totals]++;
                }
            }
            else
            {
                // Appends at the next row, which also covers an empty table because the loop above
                // did not run; the tally column was zeroed by matches_find2, so the new row starts
                // at 1. Going past the table's MATCHES_n_LIMIT raises IndexOutOfRangeException.
                matches_draws++;
                for (n = 1; n <= columns; n++)
                {
                    matches_array[matches_draws, n] = matches[n];
                }
                if (xball_status == 1)
                {
                    matches_array[matches_draws, columns + 1] = xball_j;
                }
                if (xball_status == 2)
                {
                    matches_array[matches_draws, columns + 1] = xball2_j;
                }
                if (xball_status == 3)
                {
                    matches_array[matches_draws, columns + 1] = xball_j;
                    matches_array[matches_draws, columns + 2] = xball2_j;
                }
                matches_array[matches_draws, totals]++;
            }
            return matches_draws;
        }

        /// <summary>
        /// Two stages per table: order rows by tally, highest first, then within equal tallies
        /// order by the numbers column by column.
        /// </summary>
        public void matches_sort_totals()
        {
            // The last argument, 3 through 8, is each table's tally column, and only columns up to
            // it are swapped.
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
        /// Exchange sort, descending by the tally column: each position is compared with every
        /// later one and swapped when the later tally is larger, so once position first is done it
        /// holds the largest remaining tally. Only columns 1..totals move; the done flag stays with
        /// the position. With 80,000 rows this is about 3.2 billion comparisons.
        /// </summary>
        public void matches_sort_totals_matches(int matches_draws, int[,] matches_array, int totals)
        {
            int first, second, k;
            int[] dummy = new int[9];

            for (first = 1; first <= matches_draws; first++)
            {
                for (second = first + 1; second <= matches_draws; second++)
                {
                    if (matches_array[first, totals] < matches_array[second, totals])
                    {
                        for (k = 1; k <= totals; k++)
                        {
                            dummy[k] = matches_array[first, k];
                            matches_array[first, k] = matches_array[second, k];
                            matches_array[second, k] = dummy[k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For k = 1..columns, rows that have the same tally and agree on columns 1..k−1 are put in
        /// ascending order by column k, giving numeric order inside each tally group. Example with
        /// equal tallies: rows 12 30 and 12 7 agree on column 1, so the k = 2 pass swaps them into
        /// 12 7, 12 30.
        /// </summary>
        public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int k, first, second, n;
            int[] dummy = new int[9];
            for (k = 1; k <= columns; k++)
            {
                for (first = 1; first <= matches_draws; first++)
                {
                    for (second = first + 1; second <= matches_draws; second++)
                    {
                        bool flag1 = true;
                        int i;
                        for (i = 2; i <= k; ++i)
                        {
                            if (matches_array[first, i - 1] != matches_array[second, i - 1])
                            {
                                flag1 = false;
                            }
                        }
                        int c1 = matches_array[first, totals];
                        int c2 = matches_array[second, totals];
                        if (c1 != c2) { flag1 = false; }
                        if (flag1 && matches_array[first, k] > matches_array[second, k])
                        {
                            for (n = 1; n <= totals; n++)
                            {
                                dummy[n] = matches_array[first, n];
                                matches_array[first, n] = matches_array[second, n];
                                matches_array[second, n] = dummy[n];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders each table by its numbers alone, ascending column by column; tallies move with
        /// their rows.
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
        /// Same column-by-column exchange sort as matches_sort_totals_columns without the
        /// equal-tally condition; columns 1..totals are swapped together.
        /// </summary>
        public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int kk, first, second, n;
            int[] dummy = new int[9];

            for (kk = 1; kk <= columns; kk++)
            {
                for (first = 1; first <= matches_draws; first++)
                {
                    for (second = first + 1; second <= matches_draws; second++)
                    {
                        bool flag1 = true;
                        for (int k = 2; k <= kk; ++k)
                        {
                            if (matches_array[first, k - 1] != matches_array[second, k - 1])
                            {
                                flag1 = false;
                            }
                        }

                        if (flag1 && matches_array[first, kk] > matches_array[second, kk])
                        {
                            for (n = 1; n <= totals; n++)
                            {
                                dummy[n] = matches_array[first, n];
                                matches_array[first, n] = matches_array[second, n];
                                matches_array[second, n] = dummy[n];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the six tables side by side, one line per rank k, then opens the file. A table
        /// with fewer than k rows gets a run of spaces so the blocks to its right stay in their
        /// columns; a filled two-number block is 2×4 + 3 + 3 + 5 = 19 characters when its tally is
        /// below 100.
        /// </summary>
        public void matches_output(string path)
        {
            string inputstring;
            int k, m;

            StreamWriter outFile = new StreamWriter(path);

            inputstring = "This is the result of finding the combinations of numbers that have won.\r\n";
            inputstring = inputstring + "The winning numbers were analyzed to find how many only 2, 3, 4, 5, 6 or 7 numbers have occurred on different drawings.\r\n";
            inputstring = inputstring + "Matches 1 - 4 were found without checking for matching lucky stars. Matches 5 means 5 numbers matched with no lucky star matches.\r\n";
            inputstring = inputstring + "Matches 6 means 5 and just 1 lucky star match. Matches 7 means all 5 numbers matched plus both lucky stars matched.\r\n";
            inputstring = inputstring + "The more matches that are found decreases the odds of those numbers showing up again, especially for 4, 5, 6 and 7 number matches.\r\n\r\n";
            outFile.WriteLine(inputstring);
            inputstring = "          2                    3                        4                            5                              6                                  7";
            outFile.WriteLine(inputstring);
            inputstring = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals         Matches                 Totals\r\n\r\n";
            outFile.WriteLine(inputstring);
            // MATCHES_3_LIMIT bounds the loop because matches_3 has the largest capacity of the
            // six tables.
            for (k = 1; k <= MATCHES_3_LIMIT; k++)
            {
                inputstring = k.ToString();
                if (k < 10)
                {
                    inputstring = inputstring + " ";
                }
                if (k < 100)
                {
                    inputstring = inputstring + " ";
                }
                if (k < 1000)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + "   ";
                // Numbers take four characters each, followed by three spaces, the tally padded to
                // three characters and five more spaces.
                if (k <= matches_2_draws)
                {
                    for (m = 1; m <= 2; m++)
                    {
                        if (matches_2[k, m] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + matches_2[k, m].ToString();
                        inputstring = inputstring + "  ";
                        
                    }
                    inputstring = inputstring + "   ";

                    inputstring = inputstring + matches_2[k, 3].ToString();
                    if (matches_2[k, 3] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (matches_2[k, 3] < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "     ";
                }
                else
                {
                    inputstring = inputstring + "                   ";
                }
                if (k <= matches_3_draws)
                { 
                    for (m = 1; m <= 3; m++)
                    {
                        if (matches_3[k, m] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + matches_3[k, m].ToString();
                        inputstring = inputstring + "  ";
                    }
                    inputstring = inputstring + "   ";

                    inputstring = inputstring + matches_3[k, 4].ToString();
                    if (matches_3[k, 4] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (matches_3[k, 4] < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "     ";
                }
                else
                {
                    inputstring = inputstring + "                       ";
                }
                if (k <= matches_4_draws)
                {
                    for (m = 1; m <= 4; m++)
                    {
                        if (matches_4[k, m] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + matches_4[k, m].ToString();
                        inputstring = inputstring + "  ";
                    }
                    inputstring = inputstring + "   ";

                    inputstring = inputstring + matches_4[k, 5].ToString();
                    if (matches_4[k, 5] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (matches_4[k, 5] < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "     ";
                }
                else
                {
                    inputstring = inputstring + "                           ";
                }
                if (k <= matches_5_draws)
                {
                    for (m = 1; m <= 5; m++)
                    {
                        if (matches_5[k, m] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + matches_5[k, m].ToString();
                        inputstring = inputstring + "  ";
                    }
                    inputstring = inputstring + "   ";

                    inputstring = inputstring + matches_5[k, 6].ToString();
                    if (matches_5[k, 6] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (matches_5[k, 6] < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "     ";
                }
                else
                {
                    inputstring = inputstring + "                               ";
                }
                if (k <= matches_6_draws)
                {
                    for (m = 1; m <= 6; m++)
                    {
                        if (matches_6[k, m] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + matches_6[k, m].ToString();
                        inputstring = inputstring + "  ";
                    }
                    inputstring = inputstring + "   ";

                    inputstring = inputstring + matches_6[k, 7].ToString();
                    if (matches_6[k, 7] < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (matches_6[k, 7] < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + "     ";
                }
                else
                {
                    inputstring = inputstring + "                                   ";
                }
                if (k <= matches_7_draws)
                {
                    for (m = 1; m <= 7; m++)
                    {
                        if (matches_7[k, m] < 10)
                        {
                            inputstring = inputstring + " ";
                        }
                        inputstring = inputstring + matches_7[k, m].ToString();
                        inputstring = inputstring + "  ";
                    }
                    inputstring = inputstring + "   ";

                    // The last block gets no trailing padding.
                    inputstring = inputstring + matches_7[k, 8].ToString();
                }
                outFile.WriteLine(inputstring);
                // Checked after the line is written, so even with all tables empty one line for k
                // = 1 appears.
                if (k >= matches_2_draws && k >= matches_3_draws && k >= matches_4_draws && k >= matches_5_draws && k >= matches_6_draws && k >= matches_7_draws)
                {
                    break;
                }
            }
            outFile.Close();
            Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Builds every five-rank combination of the first 20 rows of bestpicksnums20, which
        /// analysisnums leaves ordered by tally, highest first, after bestpicks_output sorts it in
        /// place. The offsets make na &lt; nb &lt; nc &lt; nd &lt; ne within 1..20, and each
        /// increasing tuple comes from exactly one offset choice, so C(20,5) = 15,504 sets are
        /// stored out of 16^5 = 1,048,576 loop passes.
        /// </summary>
        public void combos_find()
        {
            int i;

            analysisnums();   //gives best picks to use for combos to keep

            // Only columns 1-5 are cleared; columns 6 and 7 keep values from an earlier run until
            // a match count overwrites them.
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int e = 1; e <= 5; e++)
                {
                    best_combos[i, e] = 0;
                }
            }
            i = 0;
            int n = 1;
            combos_total = 0;
            for (int a = 0; a <= 15; a++)
            {
                for (int b = 0; b <= 15; b++)
                {
                    for (int c = 0; c <= 15; c++)
                    {
                        for (int d = 0; d <= 15; d++)
                        {
                            for (int e = 0; e <= 15; e++)
                            {
                                int na = n + a;
                                int nb = na + 1 + b;
                                int nc = nb + 1 + c;
                                int nd = nc + 1 + d;
                                int ne = nd + 1 + e;
                                if (i <= BEST_COMBOS_LIMIT)
                                {
                                    // These bounds leave room for the later positions; ne must not
                                    // exceed COMBOS_LIMIT, 20.
                                    if (na <= 16 && nb <= 17 && nc <= 18 && nd <= 19 && ne <= COMBOS_LIMIT)
                                    {
                                        i++;
                                        combos_total++;
                                        // Rank positions become actual numbers through column 1 of
                                        // bestpicksnums20.
                                        best_combos[i, 1] = bestpicksnums20[na, 1];
                                        best_combos[i, 2] = bestpicksnums20[nb, 1];
                                        best_combos[i, 3] = bestpicksnums20[nc, 1];
                                        best_combos[i, 4] = bestpicksnums20[nd, 1];
                                        best_combos[i, 5] = bestpicksnums20[ne, 1];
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
            return;
        }

		/// <summary>
		/// Has an empty body.
		/// </summary>
		public void test2()
        {
        }

        /// <summary>
        /// Full-enumeration path. Yes shows the precomputed files through combos_all. No asks for a
        /// match limit of 1-3, generates the eleven batch files on a BackgroundWorker when the list
        /// file is missing or reads counts and names from it, then trims across all batches, counts
        /// matches against the history and writes one result file under appPathAll.
        /// </summary>
        public void combos_all_mod()
        {
            // Set so combos_find4 stays silent if it runs later; nothing in this class clears it.
            do_combos_6 = true;

            string s = "This method generates the total possible combinations for the 5 pick numbers 1-50.\r\n\r\n";
            s = s + "Then those combinations are trimmed so that no more than 1-3 numbers match between each set of numbers. ";
            s = s + "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n";
            s = s + "The speed of this operation can depends on your computer.";
            MessageBox.Show(s);

            string message = "The results of the different combinations of matches\r\n";
            message = message + "and limits have already been calculated and stored\r\n";
            message = message + "with the application.\r\n\r\n";
            message = message + "Select Yes to see these.\r\n\r\n";
            message = message + "Select NO to run the operations again.";
            if (MessageBox.Show(message, "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                combos_all();
            }
            else
            {
                combos_all_input();
                
                if (combos_all_OK)
                {
                    s = "Your results file will open when the command prompt has finished operations.\r\n\r\nIt will be located in the 'Documents\\Lottery Numbers All' folder.";
                    MessageBox.Show(s);

                    string fileName, fileName2;
                    // The time stamp uses dashes and a dot because slashes and colons are not
                    // allowed in Windows file names.
                    string date = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");
                    fileName2 = files_prefix + "combos_all_Matches_" + combos_all_matches_input.ToString() + "_" + date + "_.txt";
                    fileName = appPathAll + fileName2;

                    //see if generated combinations are found and if not give a reason...
                    if (!File.Exists(appPathAll + "\\numbers\\combosall_files_em.txt"))
                    {
                        // Reached when combosall_files_em.txt is missing. combos_files_print
                        // writes that list only after every batch file, so its presence is taken
                        // to mean the batch files exist.
                        MessageBox.Show("The numbers must be generated because either this is the first time this option was chosen, or some of the files were deleted.");

                        // Blocks until generation finishes; all_combos_total and combos_files are
                        // set by then.
                        InitializeBackgroundWorker();
                    }
                    else
                    {
                        // Takes the existing batch files as they are: combos_files_read restores
                        // all_combos_total and the file names from the list instead of
                        // regenerating.
                        MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");

                        //get number of combos and all_combo file names from combo_all_files.txt
                        combos_files_read("combosall_files_em.txt");
                    }
                    // all_combos_total is 2,118,760 here when every batch was counted.
                    MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found.\r\n\r\nThe main application will be unresponsive while control goes to the command prompt window.\r\n\r\nThe output can now be seen in the command prompt window.\r\n\r\nThere will be 9 'Sort By Match' iterations in the command prompt window.\r\n\r\nQuit the operation by \"X\"ing out of the command prompt window");
                    combos_condition_output = combos_all_matches_input;
                    if (combos_condition_output != -1)
                    {
                        Dialog13_progress_trim_info d = new Dialog13_progress_trim_info();
                        d.Show();
                        Application.DoEvents();
                        // The Task is waited on directly, so the UI thread blocks during the trim;
                        // the DoEvents just before lets the dialog paint once.
                        Task trim_combos_combos_all = Task.Factory.StartNew(() => this.combos_trim3(combos_condition_output));
                        trim_combos_combos_all.Wait();
                        // Match counting runs on this thread after the trim, over all_combos_nums
                        // rows 1..all_combos_total.
                        combos_matches2();
                        d.Close();
                        combos_output_all_nums2(fileName);
                        MessageBox.Show("Finished.\r\n\r\n" + "Your result file will now open.\r\n\r\nIt is located in the 'Documents\\Lottery Numbers All' folder.");
                        Process.Start("Notepad.exe", fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates ten result files numbered 200,000, 400,000, ..., 2,000,000 into one file
        /// under appPathAll, each preceded by a line naming its batch size. Files are opened one at
        /// a time, so a missing one throws FileNotFoundException after the earlier ones were
        /// already appended.
        /// </summary>
        public void combos_combine_files()
        {
            string ss;
            string fileName = appPathAll + "\\PB_combos_output_all_nums_modular_sorted_all2" + ".txt";
            StreamWriter outFile = new StreamWriter(fileName);

            ss = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            ss = ss + "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";
            outFile.WriteLine(ss);
            outFile.Close();

            string read_file = "\\PB_combos_ouput all_nums_modular2_sorted_";
            // i steps by ALL_COMBOS_SIZE from 200,000 to ten times that, ten files in all.
            for (int i = ALL_COMBOS_SIZE; i <= ALL_COMBOS_SIZE * 10; i += ALL_COMBOS_SIZE)
            {
                outFile = new StreamWriter(fileName, true);
                StreamReader inFile = new StreamReader(appPathAll + read_file + i.ToString() + ".txt");

                ss = "\r\n\r\nThe following sets of numbers were generated in batches of " + i.ToString() + "\r\n\r\n\r\n";
                outFile.WriteLine(ss);
                while ((ss = inFile.ReadLine()) != null)
                {
                    outFile.WriteLine(ss);
                }
                inFile.Close();
                outFile.Close();
            }
        }  

        /// <summary>
        /// Reloads a saved result file into best_combos, recounts matches against the current draws
        /// with combos_matches on a Task, and saves the rows again through combos_output_mod. While
        /// the Task runs this thread refreshes the dialog and pumps messages every TASK_SLEEP ms
        /// instead of blocking.
        /// </summary>
        public void combos_sort_by_matches(string path)
        {
            bool returnValue = combos_readnums_mod(path);
            if (returnValue)
            {
                string endMessage = "Please wait while matches for the numbers are found and sorted ...";
                MessageBox.Show(endMessage);

                Application.EnableVisualStyles();
                Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();
                d.Show();
                Application.DoEvents();

                Task combos_matchesMethod = Task.Factory.StartNew(() => this.combos_matches());
                // A Task that ends with an exception also counts as completed, so this loop ends
                // in that case too.
                while (combos_matchesMethod.IsCompleted == false)   //keep gui responsive while the matches are found
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                d.Close();
                combos_output_mod();
            }
        }

        /// <summary>
        /// Same as combos_sort_by_matches but runs combos_sort, leaving the match columns as read
        /// from the file.
        /// </summary>
        public void combos_sort_by_numbers(string path)
        {
            bool returnValue = combos_readnums_mod(path);
            if (returnValue)
            {
                string endMessage = "Please wait while the numbers are sorted ...";
                MessageBox.Show(endMessage);

                Application.EnableVisualStyles();
                Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();
                d.Show();
                Application.DoEvents();

                Task combos_sortMethod = Task.Factory.StartNew(() => this.combos_sort());
                while (combos_sortMethod.IsCompleted == false)   //keep gui responsive while the sort is completed
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                d.Close();
                combos_output_mod();
            }
        }

        /// <summary>
        /// Parses a file written by combos_output_mod or combos_output into best_combos; returns
        /// false only when the user cancels the open dialog. A line whose first token is not an
        /// integer is header text, kept in combos_headers when it is among the first COMBOS_LIMIT
        /// lines; blank lines count as headers too, since an empty token fails to parse.
        /// </summary>
        public bool combos_readnums_mod(string path2)
        {
            int i, k;
            bool ret;
            string inputstring;
            string[] Temp = new string[RANKROWSTOAVG];
            char[] delimiterChars = { ' ' };

            OpenFileDialog f1 = new OpenFileDialog();
            string fileName = "";
            string path = "";
            if (path2 == "")
            {
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    fileName = Path.GetFileName(f1.FileName);
                    path = Path.GetDirectoryName(f1.FileName);
                    path = path + "\\" + fileName;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                path = path2;
                ret = true;
            }
            if (ret)
            {
                StreamReader inFile = new StreamReader(path);
                // Resets the row count and headers so a second file replaces rather than extends
                // the first.
                combos_total = 0;
                int cc = 0;
                combos_headers = "";
                while ((inputstring = inFile.ReadLine()) != null)
                {
                    cc++;
                    Temp = inputstring.Split(delimiterChars);
                    int num = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            num++;
                            Temp[num] = Temp[i];
                        }
                    }
                    // Convert.ToInt32 here is only a test; its FormatException marks a header
                    // line.
                    try
                    {
                        Convert.ToInt32(Temp[0]);
                    }
                    catch
                    {
                        if (cc <= COMBOS_LIMIT)
                        {
                            combos_headers = combos_headers + inputstring + "\r\n";
                        }
                        continue;
                    }
                    combos_total++;

                    // Data line tokens: 0 the row label, 1-5 the numbers, then Matches, level,
                    // numbers, count, numbers, of, times, so the level is token 7 and the count
                    // token 9.
                    int m = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(Temp[m]);
                        m++;
                    }

                    inputstring = "";
                    // With m starting at 6, i = 2 reads token 7 into column 6 and i = 4 reads
                    // token 9 into column 7; the other tokens are only gathered into a local
                    // string.
                    for (i = 1; i <= 7; i++)
                    {
                        if (i == 2)
                        {
                            best_combos[combos_total, 6] = Convert.ToInt32(Temp[m]);
                        }
                        if (i == 4)
                        {
                            best_combos[combos_total, 7] = Convert.ToInt32(Temp[m]);
                        }
                        inputstring = inputstring + Temp[m] + " ";
                        m++;
                    }
                }
                inFile.Close();
            }
            return ret;
        }

        /// <summary>
        /// Reminds the user to save under a name starting with EM, since combos_all accepts only
        /// those, writes the kept headers and every best_combos row, offers combos_check, then
        /// opens the saved file.
        /// </summary>
        public void combos_output_mod()
        {
            int i, n;
            
            string ss = "Make sure you save the results in a '.txt' file that begins\r\nwith 'EM' to view the file later with this option";
            MessageBox.Show(ss);
            SaveFileDialog f1 = new SaveFileDialog();
            f1.Filter = "Text Files | *.txt";
            f1.DefaultExt = "txt";

            if (f1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outFile = new StreamWriter(f1.OpenFile());
                string fileName = f1.FileName;

                ss = combos_headers;
                outFile.WriteLine(ss);
                for (i = 1; i <= combos_total; i++)
                {
                    // Row labels are padded to six characters below 1,000,000: 7 gets five spaces,
                    // 12,345 one.
                    ss = i.ToString();
                    if (i < 10)
                    {
                        ss = ss + " ";
                    }
                    if (i < 100)
                    {
                        ss = ss + " ";
                    }
                    if (i < 1000)
                    {
                        ss = ss + " ";
                    }
                    if (i < 10000)
                    {
                        ss = ss + " ";
                    }
                    if (i < 100000)
                    {
                        ss = ss + " ";
                    }
                    ss = ss + "     ";

                    for (n = 1; n <= 5; ++n)
                    {
                        if (best_combos[i, n] < 10)
                        {
                            ss = ss + " ";
                        }
                        ss = ss + "  ";
                        ss = ss + best_combos[i, n];
                    }
                    ss = ss + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";

                    outFile.WriteLine(ss);
                }
                outFile.Close();

                ss = "Press YES to check the current winning numbers\r\nagainst the results of this operation.";
                ss = ss + "\r\n\r\nPress NO to just view the file.";
                if (MessageBox.Show(ss, "Check results against current winning numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
                Process.Start("Notepad.exe", fileName);
            }
        }

        public void combos_readnums(string path, bool matches)
        {
            int i, k;
            string inputstring;
            string[] Temp = new string[COMBOS_LIMIT];
                char[] delimiterChars = { ' ' };

            path = appPathAll + path;
            StreamReader inFile = new StreamReader(path);
            combos_total = 0;
            int cc = 0;
            while ((inputstring = inFile.ReadLine()) != null)
            {
                cc++;
                if (cc >= 5 && (inputstring != "" || cc >= 6))
                {
                    if (inputstring == "" && cc > 6)
                    {
                        break;
                    }
                    Temp = inputstring.Split(delimiterChars);
                    int num = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            num++;
                            Temp[num] = Temp[i];
                        }
                    }

                    combos_total++;
                    int m = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(Temp[m]);
                        m++;
                    }
                    if (matches)
                    {
                        inputstring = "";
                        for (i = 1; i <= 7; i++)
                        {
                            inputstring = inputstring + Temp[m] + " ";
                            m++;
                        }
                    }
                }
            }
            inFile.Close();
        }

        public void combos_all_input()
        {
            int num1;
            string s;
            bool loop;
            
            Dialog9_lfl_combos_all_input d11 = new Dialog9_lfl_combos_all_input();
            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;
            
            loop = true;
            while (loop)
            {
                combos_all_OK = true;
                if (d11.ShowDialog() == DialogResult.OK)
                {
                    s = d11.Matches.Text;
                    if (s == "")
                    {
                        MessageBox.Show("You must enter a numbers in the box.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(s);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number.");
                            continue;
                        }
                        combos_all_matches_input = Convert.ToInt32(s);
                        if (combos_all_matches_input < 1 || combos_all_matches_input > 3)
                        {
                            s = "Please enter a number between 1 and 3 in the box.";
                            MessageBox.Show(s);
                        }
                        else
                        {
                            loop = false;
                            d11.Close();
                        }
                    }
                }
                else
                {
                    combos_all_OK = false;
                    break;
                }
            }
            d11.Close();
        }

        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i, a, b, c, d, ee, j;
            int n1, n2, n3, n4, n5;
            string fileName, fileName2;
            string folder = appPathAll;
            string fileBase = files_prefix + "combosall_nums_";
            int start;

            for (i = 1; i <= ALL_COMBOS_SIZE; i++)
            {
                for (int n = 1; n <= 5; n++)
                {
                    all_combos[i, n] = 0;
                }
            }

            for (i = 1; i <= ALL_COMBOS_LIMIT_NUMS; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    all_combos_nums[i, j] = 0;
                }
            }

            i = 0;
            start = 1;
            j = 0;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            all_nums_count = 1;
            combos_files_total = 1;
            int count = 0;

            if (!Directory.Exists(appPathAll))
            {
                Directory.CreateDirectory(appPathAll);
            }
            if (!Directory.Exists(appPathAll + "\\numbers"))
            {
                Directory.CreateDirectory(appPathAll + "\\numbers");
            }

            //all 5 number combinations of 1-50, written to files of 200,000 sets each
            for (a = 0; a <= 45; a++)
            {
                for (b = 0; b <= 45; b++)
                {
                    for (c = 0; c <= 45; c++)
                    {
                        for (d = 0; d <= 45; d++)
                        {
                            for (ee = 0; ee <= 45; ee++)
                            {
                                n1 = start + a;
                                n2 = n1 + 1 + b;
                                n3 = n2 + 1 + c;
                                n4 = n3 + 1 + d;
                                n5 = n4 + 1 + ee;
                                
                                if (i < ALL_COMBOS_SIZE)
                                {
                                    if (n1 <= NUMLIMIT - 4 && n2 <= NUMLIMIT - 3 && n3 <= NUMLIMIT - 2 && n4 <= NUMLIMIT - 1 && n5 <= NUMLIMIT)
                                    {
                                        i++;
                                        combos_total++;
                                        all_combos[i, 1] = n1;
                                        all_combos[i, 2] = n2;
                                        all_combos[i, 3] = n3;
                                        all_combos[i, 4] = n4;
                                        all_combos[i, 5] = n5;
                                    }
                                }
                                else
                                {
                                    ee--;
                                    i = 0;
                                    j++;
                                    fileName2 = fileBase + j.ToString() + ".txt";
                                    fileName = folder + "\\numbers" + fileName2;
                                    all_combos_total += combos_total;

                                    if (!File.Exists(fileName))
                                    {
                                        combos_output_all_nums(fileName);
                                    }
                                    Application.DoEvents();
                                    worker.ReportProgress(count++);
                                    
                                    combos_files[combos_files_total] = fileName2;
                                    combos_files_total++;
                                    combos_total = 0;
                                }
                            }
                        }
                    }
                }
            }
            j++;
            fileName2 = fileBase + j.ToString() + ".txt";
            fileName = folder + "\\numbers\\" + fileName2;
            all_combos_total += combos_total;
            if (!File.Exists(fileName))
            {
                combos_output_all_nums(fileName);
            }
            Application.DoEvents();
            worker.ReportProgress(count++);
            combos_files[combos_files_total] = fileName2;


            combos_files_print("combosall_files_em.txt", all_combos_total);
        }
        
        private void combos_files_print(string filename, int total)
        {
            StreamWriter outFile = new StreamWriter(appPathAll + "\\numbers\\" + filename);
            outFile.WriteLine(total.ToString());
            for (int k = 1; k <= combos_files_total; k++)
            {
                outFile.WriteLine(combos_files[k]);
            }
            outFile.Close();
        }

        private void combos_files_read(string filename)
        {
            string s;
            StreamReader inFile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            s = inFile.ReadLine();
            all_combos_total = Convert.ToInt32(s);
            combos_files_total = 1;
            //set combos_files
            while ((s = inFile.ReadLine()) != null && s != "")
            {
                combos_files[combos_files_total] = s;
                combos_files_total++;
            }
            combos_files_total--;
            inFile.Close();
        }
        
        private int combos_all_readnums(int start, string filename)
        {
            string inputstring;
            string[] Temp = new string[RANKROWSTOAVG];
            char[] delimiterChars = { ' ' };
            StreamReader inFile = new StreamReader(appPathAll + "\\numbers\\" + filename);
            int records = 0;
            while ((inputstring = inFile.ReadLine()) != null && inputstring != "")
            {
                Temp = inputstring.Split(delimiterChars);
                int num = -1;
                for (int i = 0; i < Temp.Length; i++)
                {
                    if (Temp[i] != "")
                    {
                        num++;
                        Temp[num] = Temp[i];
                    }
                }
                try
                {
                    Convert.ToInt32(Temp[0]);
                }
                catch
                {
                    continue;
                }
                records++;
                int m = 1;
                for (int i = 1; i <= 5; ++i)
                {
                    all_combos_nums[start, i] = Convert.ToInt32(Temp[m]);
                    m++;
                }
                start++;
            }
            inFile.Close();
            return records;
        }

        public void combos_output_all(string path)
        {
            int i, n, k;
            string xx;

            StreamWriter outFile = new StreamWriter(path);
            
            xx = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            xx = xx + "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(xx);
            for (i = 1; i <= combos_total; i++)
            {
                k = i + combos_total_all;
                xx = k.ToString();
                if (k < 10)
                {
                    xx = xx + " ";
                }
                if (k < 100)
                {
                    xx = xx + " ";
                }
                if (k < 1000)
                {
                    xx = xx + " ";
                }
                if (k < 10000)
                {
                    xx = xx + " ";
                }
                if (k < 100000)
                {
                    xx = xx + " ";
                }
                if (k < RNG_LIMIT)
                {
                    xx = xx + " ";
                }
                if (k < 10000000)
                {
                    xx = xx + " ";
                }
                xx = xx + "   ";

                for (n = 1; n <= 5; ++n)
                {
                    if (all_combos[i, n] < 10)
                    {
                        xx = xx + " ";
                    }
                    xx = xx + "  ";
                    xx = xx + all_combos[i, n];
                }
                outFile.WriteLine(xx);
            }
            outFile.Close();
        }

        public void combos_output_all_nums(string path)
        {
            int k, s, i;
            string ss;

            StreamWriter outFile = new StreamWriter(path);

            for (k = all_nums_count, s = 1; k <= all_nums_count + combos_total - 1; k++, s++)
            {
                ss = k.ToString();
                if (k < 10)
                {
                    ss = ss + " ";
                }
                if (k < 100)
                {
                    ss = ss + " ";
                }
                if (k < 1000)
                {
                    ss = ss + " ";
                }
                if (k < 10000)
                {
                    ss = ss + " ";
                }
                if (k < 100000)
                {
                    ss = ss + " ";
                }
                if (k < RNG_LIMIT)
                {
                    ss = ss + " ";
                }
                if (k < 10000000)
                {
                    ss = ss + " ";
                }
                ss = ss + "   ";

                for (i = 1; i <= 5; ++i)
                {
                    if (all_combos[s, i] < 10)
                    {
                        ss = ss + " ";
                    }
                    ss = ss + "  ";
                    ss = ss + all_combos[s, i];
                }
                outFile.WriteLine(ss);
            }
            all_nums_count += combos_total;
            outFile.Close();
        }

        public void combos_output_all_nums2(string path)
        {
            int i;
            string ss;

            StreamWriter outFile = new StreamWriter(path);

            ss = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            ss = ss + "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(ss);
            for (long k = 1; k <= all_combos_total; k++)
            {
                long kk = k;
                ss = kk.ToString();
                if (kk < 10)
                {
                    ss = ss + " ";
                }
                if (kk < 100)
                {
                    ss = ss + " ";
                }
                if (kk < 1000)
                {
                    ss = ss + " ";
                }
                if (kk < 10000)
                {
                    ss = ss + " ";
                }
                if (kk < 100000)
                {
                    ss = ss + " ";
                }
                if (kk < 1000000)
                {
                    ss = ss + " ";
                }
                if (kk < 10000000)
                {
                    ss = ss + " ";
                }
                ss = ss + "   ";

                for (i = 1; i <= 5; ++i)
                {
                    if (all_combos_nums[kk, i] < 10)
                    {
                        ss = ss + " ";
                    }
                    ss = ss + "  ";
                    ss = ss + all_combos_nums[kk, i].ToString();
                }
                ss = ss + "    Matches " + all_combos_nums[kk, 6].ToString() + " numbers " + all_combos_nums[kk, 7].ToString() + " numbers of times";
                outFile.WriteLine(ss);
            }
            string date = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
            outFile.WriteLine("\r\n" + date + "\r\n");

            outFile.Close();
        }

        public void combos_2()
        {
            int i;
            do_combos_2 = true;

            string s = "The program will now find the best combinations to pick from the numbers\r\n";
            s = s + "rank averages (for numbers 1-50) with each set of numbers matching no\r\n";
            s = s + "more than 3 numbers between sets of numbers. Fianlly, the results are\r\n";
            s = s + "matched and sorted against the history of drawn numbers.\r\n\r\n";
            s = s + "The speed of this operation depends on the speed of your computer.";
            MessageBox.Show(s);

            //this gives best picks to use for combos to keep
            combos_find2();

            combos_condition_output = combos_trim_input(3);
            
            form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();
            d.Show();
            Application.DoEvents();

            Task trim_combosTask = Task.Factory.StartNew(() => this.combos_trim(combos_condition_output));
            while (trim_combosTask.IsCompleted == false)   
            {
                d.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;

            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the\r\ntotal untrimmed results. That could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {
                //this finds the best combos matches and match sorts them
                s = "The resulting combinations will now be checked for matches against the\r\nnumbers history for the total draws.";
                MessageBox.Show(s);
                d.Activate();
                Task combos_matchesTask = Task.Factory.StartNew(() => this.combos_matches());
                while (combos_matchesTask.IsCompleted == false)   //keep gui responsive while the matches are found
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                d.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
            }
            else
            {
                d.Close();
            }
        }

        public void combos_find2()
        {
            int i, j, k, n, m;
            int[] existtot = new int[6];
            int pos1, pos2, pos3, pos4, pos5;
            
            analysisnumsrankavg();

            sort(combos_drawstosort);
            for (n = 1; n <= 5; n++)
            {
                existtot[n] = combosrankavg[n];
            }
            combos_total = 0;

            for (k = 1; k <= BEST_COMBOS_LIMIT; k++)
            {
                for (int e = 1; e <= 5; e++)
                {
                    best_combos[k, e] = 0;
                }
            }
            String s;
            int grp = 4;

            for (pos1 = existtot[1] - grp; pos1 <= existtot[1] + grp; pos1++)
            {
                for (pos2 = existtot[2] - grp; pos2 <= existtot[2] + grp; pos2++)
                {
                    for (pos3 = existtot[3] - grp; pos3 <= existtot[3] + grp; pos3++)
                    {
                        for (pos4 = existtot[4] - grp; pos4 <= existtot[4] + grp; pos4++)
                        {
                            for (pos5 = existtot[5] - grp; pos5 <= existtot[5] + grp; pos5++)
                            {
                                if (new[] { pos1, pos2, pos3, pos4, pos5 }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;
                                best_combos[combos_total, 1] = sortnums[pos1, 1];
                                best_combos[combos_total, 2] = sortnums[pos2, 1];
                                best_combos[combos_total, 3] = sortnums[pos3, 1];
                                best_combos[combos_total, 4] = sortnums[pos4, 1];
                                best_combos[combos_total, 5] = sortnums[pos5, 1];
                            }
                        }
                    }
                }
            }
            s = combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.";
            MessageBox.Show(s);
        }

        public void combos_3()
        {
            int i;
            do_combos_3 = true;

			string s = "This method attempts to predict the next ranks of the sorted numbers 1-50.\r\n\r\n";
			s = s + "Then the best combinations are picked from the sorted numbers of the predicted ranks.\r\n\r\n";
			s = s + "The results are trimmed according to your input, then matched and sorted\r\n";
			s = s + "against the total history of drawn numbers.\r\n\r\n";
			s = s + "The speed of this operation depends on the speed of your computer.";
			MessageBox.Show(s);
			
			combos_find3();

			combos_condition_output = combos_trim_input(3);

			form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();
            d.Show();
            Application.DoEvents();

            Task trim_combosTask = Task.Factory.StartNew(() => this.combos_trim(combos_condition_output));
            while (trim_combosTask.IsCompleted == false)   
            {
                d.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            
			if (combos_condition_output == -1)   //cancel pressed
			{
				if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					combos_find_matches = false;
				}
			}
				
			if (combos_find_matches)
			{
                d.Activate();
                Task combos_matchesTask = Task.Factory.StartNew(() => this.combos_matches());
                while (combos_matchesTask.IsCompleted == false)   //keep gui responsive while the matches are found
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                
                d.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
			}
            else
            {
                d.Close();
            }
        }

        public void combos_find3()
        {
            int i, j, k, n, m;
            int[] existtot = new int[6];
            int[] existtotold = new int[6];
            int[] total = new int[6];
            float[] avgdiff = new float[6];
            int[] totavgdiff = new int[6];
            bool printresults = false;
		    int pos1, pos2, pos3, pos4, pos5;

            analysisnumsrank(printresults);

            for (k = 1; k <= BEST_COMBOS_LIMIT; k++)
            {
                for (int e = 1; e <= 5; e++)
                {
                    best_combos[k, e] = 0;
                }
            }

            //find array elements
            for (n = 1; n <= 5; n++)
            {
                numsranktot[n] = 0;
                total[n] = 0;
            }
            
            for (n = draws; n > draws - RANKROWSTOAVG; n--)
            {
                for (m = 1; m <= 5; m++)
                {
                    numsranktot[m] += numsrank[n, m];
                    if (n > draws - RANKROWSTOAVG + 1)
                    {
                        total[m] += numsrank[n, m];
                    }
                }
            }

            for (n = 1; n <= 5; n++)
            {
                existtot[n] = numsranktot[n] - total[n];
                if (existtot[n] < 5)
                {
                    existtot[n] = 5;
                }
            }

            j = 1;
            for (int a = 1; a <= 5; a++)
            {
                for (int b = a + 1; b <= 5; b++)
                {
                    if (existtot[a] > existtot[b])
                    {
                        m = existtot[a];
                        existtot[a] = existtot[b];
                        existtot[b] = m;
                    }
                }
            }

            for (n = 1; n <= 5; n++)
            {
                if (n < 5 && existtot[n + 1] - existtot[n] < 5)
                {
                    existtot[n + 1] = existtot[n] + 5;
                }
                if (existtot[n] > NUMLIMIT - 4)
                {
                    existtot[n] = NUMLIMIT - 4;
                }
            }
   
            int pickrange = 1;
            for (n = 5; n >= 1; n--)
            {
                if (existtot[n] > NUMLIMIT - ((pickrange * 4) - 1))
                {
                    existtot[n] = NUMLIMIT - ((pickrange * 4) - 1);
                }
                pickrange++;
            }
             
            //update sorted ranks
            sort(draws);

            string s;
            s = "The predicted ranks =   ";
            for (n = 1; n <= 5; n++)
            {
                existtotold[n] = existtot[n];
                s = s + n.ToString() + " = " + existtot[n].ToString() + "    ";
            }

            //existtot array has 5 predicted number ranks to choose best combinations from in this SORTED order
            combos_total = 0;
            int grp = 4;
            for (pos1 = existtot[1] - grp; pos1 <= existtot[1] + grp; pos1++)
            {
                for (pos2 = existtot[2] - grp; pos2 <= existtot[2] + grp; pos2++)
                {
                    for (pos3 = existtot[3] - grp; pos3 <= existtot[3] + grp; pos3++)
                    {
                        for (pos4 = existtot[4] - grp; pos4 <= existtot[4] + grp; pos4++)
                        {
                            for (pos5 = existtot[5] - grp; pos5 <= existtot[5] + grp; pos5++)
                            {
                                if (new[] { pos1, pos2, pos3, pos4, pos5 }.Distinct().Count() == 5)
                                {
                                    combos_total++;
                                    best_combos[combos_total, 1] = sortnums[pos1, 1];
                                    best_combos[combos_total, 2] = sortnums[pos2, 1];
                                    best_combos[combos_total, 3] = sortnums[pos3, 1];
                                    best_combos[combos_total, 4] = sortnums[pos4, 1];
                                    best_combos[combos_total, 5] = sortnums[pos5, 1];
                                }
							}
						}
					}
				}
			}
            s = combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.";
            MessageBox.Show(s);
        }

        public void combos_4()
        {
            int i;
            do_combos_4 = true;

            string s = "This method generates 100,000 random sets of numbers for the\r\n5 pick numbers 1-50.\r\n\r\n";
            s = s + "Then those numbers are trimmed according to your input.\r\n\r\n";
            s = s + "Then those sets of numbers are sorted by matches against\r\nthe total drawn numbers.\r\n\r\n";
            s = s + "This method may be better than just doing quick picks\r\nbecause it sorts by matches\r\nto give you the lowest matches.\r\n\r\n";
            s = s + "This method takes a little longer than the other\r\nBest Combinations methods, so please wait.\r\n\r\n";
			s = s + "The speed of this operation depends on the speed of\r\nyour computer";
			MessageBox.Show(s);
		
			combos_find4();

            combos_condition_output = combos_trim_input(3);

			form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();
            d.Show();
            Application.DoEvents();

            Task trim_combosTask = Task.Factory.StartNew(() => this.combos_trim(combos_condition_output));
            while (trim_combosTask.IsCompleted == false)   //keep gui responsive while trim is completed
            {
                d.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }

            combos_find_matches = true;
            
			if (combos_condition_output == -1)   //cancel pressed
			{
				if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\nThat could take a few minutes.\r\n\r\nPress NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					combos_find_matches = false;
				}
			}
				
			if (combos_find_matches)
			{
                d.Activate();
                Task combos_matchesTask = Task.Factory.StartNew(() => this.combos_matches());
                while (combos_matchesTask.IsCompleted == false)   //keep gui responsive while the matches are found
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                d.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
			}
            else
            {
                d.Close();
            }
        }

        
        public void combos_find4()
        {
            int i, j, k, l;
            int ee;
            
            combos_total = 0;
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (ee = 1; ee <= 5; ee++)
                {
                    best_combos[i, ee] = 0;
                }
            }

            //get best combinations
            System.Random r = new System.Random();
            int z;
            for (i = 1; i <= 100000; i++)
            {
                combos_total++;
                for (ee = 1; ee <= 5; ee++)
                {
                    best_combos[combos_total, ee] = r.Next(1, NUMLIMIT + 1);
                    for (z = ee - 1; z >= 1; z--)   //make sure no repeats in the set of the 5 numbers
                    {
                        if (best_combos[combos_total, ee] == best_combos[combos_total, z])
                        {
                            best_combos[combos_total, ee] = r.Next(1, NUMLIMIT + 1);
                            z = ee;
                        }
                    }
                }
            }
            if (!do_combos_6)
            {
                string s = combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.";
                MessageBox.Show(s);
            }
        }

        public void combos_5()
        {
            int i;
            do_combos_5 = true;

			string s = "The program will now find the best combinations to pick from the numbers rank\r\n";
			s = s + "averages minus an offset for each rank (for numbers 1-50).\r\n\r\n";
            s = s + "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n";
			s = s + "The results are trimmed according to yout input, then matched and sorted against\r\n";
			s = s + "the total history of drawn numbers.\r\n\r\n";
            s = s + "The speed of this operation depends on the speed of your computer.";
            MessageBox.Show(s);
		
			combos_find5();

			combos_condition_output = combos_trim_input(3);

			form1.Refresh();
            Application.EnableVisualStyles();
            Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();
            d.Show();
            Application.DoEvents();

            Task trim_combosTask = Task.Factory.StartNew(() => this.combos_trim(combos_condition_output));
            while (trim_combosTask.IsCompleted == false)   //keep gui responsive while trim is completed
            {
                d.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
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
                d.Activate();
                Task combos_matchesTask = Task.Factory.StartNew(() => this.combos_matches());
                while (combos_matchesTask.IsCompleted == false)   //keep gui responsive while the matches are found
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                d.Close();
                MessageBox.Show("Finished");
                combos_output();
                if (MessageBox.Show("Would you like to check the following results\r\nfor matches against a winning set of numbers?", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    combos_check();
                }
			}
            else
            {
                d.Close();
            }
        }

        public void combos_find5()
        {
            int i, j, k, n, m;
            int[] existtot = new int[6];
            int pos1, pos2, pos3, pos4, pos5;
            
            analysisnumsrankavg();

            //find combinations from the average ranks minus an offset
            sort(combos_drawstosort);
            for (n = 1; n <= 5; n++)
            {
                existtot[n] = Math.Min(Math.Max(combosrankavg[n] - 3, 5), NUMLIMIT - 4);
            }
            combos_total = 0;

            for (k = 1; k <= BEST_COMBOS_LIMIT; k++)
            {
                for (int e = 1; e <= 5; e++)
                {
                    best_combos[k, e] = 0;
                }
            }

            int grp = 4;
            for (pos1 = existtot[1] - grp; pos1 <= existtot[1] + grp; pos1++)
            {
                for (pos2 = existtot[2] - grp; pos2 <= existtot[2] + grp; pos2++)
                {
                    for (pos3 = existtot[3] - grp; pos3 <= existtot[3] + grp; pos3++)
                    {
                        for (pos4 = existtot[4] - grp; pos4 <= existtot[4] + grp; pos4++)
                        {
                            for (pos5 = existtot[5] - grp; pos5 <= existtot[5] + grp; pos5++)
                            {
                                if (new[] { pos1, pos2, pos3, pos4, pos5 }.Distinct().Count() < 5)
                                {
                                    continue;
                                }
                                combos_total++;
                                best_combos[combos_total, 1] = sortnums[pos1, 1];
                                best_combos[combos_total, 2] = sortnums[pos2, 1];
                                best_combos[combos_total, 3] = sortnums[pos3, 1];
                                best_combos[combos_total, 4] = sortnums[pos4, 1];
                                best_combos[combos_total, 5] = sortnums[pos5, 1];
                            }
                        }
                    }
                }
            }
            string s;
            s = combos_total.ToString() + " total combinations were found.\r\n\r\nPlease wait while the program trims those numbers to where no more\r\nthan your entered number match between sets of numbers.";
            MessageBox.Show(s);
        }

        public void random_analyze2()
        {
            string s = "This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-50.\r\n\r\n";
            s += "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n";
            s += " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n";
            MessageBox.Show(s);
            
            random_analyze_input();
            Dialog12_progress_trim_info d = new Dialog12_progress_trim_info();

            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                
                form1.Refresh();
                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\nA number 3 input with 100,000 numbers can take a little while.");
                    Application.EnableVisualStyles();
                    d.Show();
                    Application.DoEvents();
                    
                    Task trim_combos = Task.Factory.StartNew(() => this.combos_trim4(combos_matches_input));
                    while (trim_combos.IsCompleted == false)   //keep gui responsive while trim is completed
                    {
                        d.progressBar1.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(TASK_SLEEP);
                    }
                }
                else if (MessageBox.Show("The Match input was left blank.\r\n\r\nPress YES if you want to re-run this option again and fill in the input.\r\n\r\nPress NO to continue if you meant to not fill in the Match input.This will give results of the total untrimmed (no match input) random sets of numbers.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return;
                }

                int[,] max_nums = new int[draws + 1, 3];
                float[,] pcts = new float[draws + 1, 8];

                Task rand_checkTask = Task.Factory.StartNew(() => dll_imports.rand_check_5(best_combos, combos_total, nums, draws, max_nums, pcts));

                while (rand_checkTask.IsCompleted == false)   //keep gui responsive while the check is completed
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                Task random_analyze_outputTask = Task.Factory.StartNew(() => this.random_analyze_output2(ref max_nums, ref pcts));

                while (random_analyze_outputTask.IsCompleted == false)   //keep gui responsive while the output is written
                {
                    d.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                d.Close();
            }
        }

        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {
            random_analyze_check(test_nums, ref test_results);
        }

        public void random_analyze_input()
        {
            string s;
            bool loop;
            
            Dialog10_lfl_random_analyze d12 = new Dialog10_lfl_random_analyze();
            loop = true;
            combos_OK = true;

            while (loop)
            {
                if (d12.ShowDialog() == DialogResult.OK)
                {
                    s = d12.RandomNumbers.Text;

                    if (s == "")
                    {
                        MessageBox.Show("You must enter a number of random sets of numbers to generate. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(s);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 1000 and 100,000");
                            continue;
                        }
                        combos_sortsize_input = Convert.ToInt32(s);
                        if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                        {
                            MessageBox.Show("Please enter a number between 1000 and 100,000");
                        }
                        else
                        {
                            s = d12.Match.Text;
                            if (s == "")
                            {
                                combos_matches_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    int.Parse(s);
                                }
                                catch
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }
                                combos_matches_input = Convert.ToInt32(s);
                                if (combos_matches_input < 1 || combos_matches_input > 3)
                                {
                                    s = "Please enter a number between 1 and 3";
                                    MessageBox.Show(s);
                                    continue;
                                }
                            }
                            loop = false;
                            d12.Close();
                        }
                    }
                }
                else
                {
                    combos_OK = false;
                    break;
                }
            }
            d12.Close();
        }

        public void random_analyze_generator(int rng_max)
        {
            combos_total = 0;
            int n = 1;
            int jj;
            for (int ii = 1; ii <= BEST_COMBOS_LIMIT; ii++)
            {
                for (jj = 1; jj <= 5; jj++)
                {
                    best_combos[ii, jj] = 0;
                }
            }

            System.Random r = new System.Random();
            for (int a = 1; a <= rng_max; a++)
            {
                combos_total++;
                for (n = 1; n <= 5; n++)
                {
                    best_combos[combos_total, n] = r.Next(1, NUMLIMIT + 1);
                    for (int i = n - 1; i >= 1; i--)
                    {
                        if (best_combos[combos_total, n] == best_combos[combos_total, i])
                        {
                            best_combos[combos_total, n] = r.Next(1, NUMLIMIT + 1);    //make sure no repeats in the set
                            i = n;
                        }
                    }
                }
            }
        }

        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i, j, k, n;
            int[] match_total = new int[6];
            bool zero = false, one = false, two = false, three = false, four = false, five = false;
            int a;

            for (n = 0; n <= 5; n++)
            {
                match_total[n] = 0;
            }
            for (n = 1; n <= combos_total; n++)
            {
                a = 0;
                for (i = 1; i <= 5; i++)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        if (best_combos[n, i] == check_nums[j])
                        {
                            a++;
                        }
                    }
                }
                if (a == 0)
                {
                    zero = true;
                    match_total[0]++;
				}
                else if (a == 1)
                {
                    one = true;
                    match_total[1]++;
                }
                else if (a == 2)
                {
                    two = true;
                    match_total[2]++;
                }
                else if (a == 3)
                {
                    three = true;
                    match_total[3]++;
                }
                else if (a == 4)
                {
                    four = true;
                    match_total[4]++;
                }
                else if (a == 5)
                {
                    five = true;
                    match_total[5]++;
                }
            }
            if (match_total[5] > 0)
            {
                three = false;
                four = false;
                two = false;
                one = false;
                zero = false;
            }
            else if (match_total[4] > 0)
            {
                three = false;
                two = false;
                five = false;
                one = false;
                zero = false;
            }
            else if (match_total[3] > 0)
            {
                two = false;
                four = false;
                five = false;
                one = false;
                zero = false;
            }
            else if (match_total[2] > 0)
            {
                three = false;
                four = false;
                five = false;
                one = false;
                zero = false;
            }
            else if (match_total[1] > 0)
            {
                three = false;
                two = false;
                five = false;
                four = false;
                zero = false;
            }
            else if (match_total[0] > 0)
            {
                one = false;
                two = false;
                three = false;
                five = false;
                four = false;
            }

            if (zero)
            {
                result.line1 = " Numbers " + 0.ToString() + " found ";
                if (match_total[0] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_total[0] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_total[0].ToString() + " number of times    average match = ";
            }
            else if (one)
            {
                result.line1 = " Numbers " + 1.ToString() + " found ";
                if (match_total[1] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_total[1] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_total[1].ToString() + " number of times    average match = ";
            }
            else if (two)
            {
                result.line1 = " Numbers " + 2.ToString() + " found ";
                if (match_total[2] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_total[2] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_total[2].ToString() + " number of times    average match = ";
            }
            else if (three)
            {
                result.line1 = " Numbers " + 3.ToString() + " found ";
                if (match_total[3] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_total[3] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_total[3].ToString() + " number of times    average match = ";
            }
            else if (four)
            {
                result.line1 = " Numbers " + 4.ToString() + " found ";
                if (match_total[4] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_total[4] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_total[4].ToString() + " number of times    average match = ";
            }
            else if (five)
            {
                result.line1 = " Numbers " + 5.ToString() + " found ";
                if (match_total[5] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_total[5] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_total[5].ToString() + " number of times    average match = ";
            }
            int matchtotal = (match_total[1] + (match_total[2] * 2) + (match_total[3] * 3) + (match_total[4] * 4) + (match_total[5] * 5));
            int matchcount = match_total[0] + match_total[1] + match_total[2] + match_total[3] + match_total[4] + match_total[5];
            result.avg = (float)matchtotal / (float)matchcount;
	
            result.line1 = result.line1 + result.avg.ToString("F");
            result.line1 = result.line1 + "  Matches:  ";
            for (n = 0; n <= 5; n++)
            {
                result.percent[n] = (float)match_total[n] / (float)combos_total * 100;
                result.line1 = result.line1 + n.ToString() + " = " + result.percent[n].ToString("F") + "%   ";
            }
        }

        public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
        {
            string outputstring;
            int n, i;
            float avgtotal;
            float[] avgmatchespct = new float[8];
            string path;

            path = outputFolderGame + "randomanalyze.txt";
            StreamWriter outFile = new StreamWriter(path);

            outputstring = "This is the result of the random analysis.\r\n\r\n";
            outputstring = outputstring + "When you run this operation with different options \r\n";
            outputstring = outputstring + "for the Match and and Sort size inputs, you can compare the results.\r\n\r\n";
            outputstring = outputstring + "As you can see, most of the matches are for 0 matches (around 57%).\r\n\r\n";
            outputstring = outputstring + "This means on average in the games, when numbers are drawn, they will match \r\n";
            outputstring = outputstring + "previously drawn numbers (1-5 matches) no more than 43% of the time.\r\n\r\n\r\n";
            outputstring = outputstring + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile.WriteLine(outputstring);

            avgtotal = 0;
            for (n = 0; n <= 7; n++)
            {
                avgmatchespct[n] = 0;
            }

            for (i = 1; i <= draws; i++)
            {
                outputstring = i.ToString();
                if (i < 10)
                {
                    outputstring = outputstring + " ";
                }
                if (i < 100)
                {
                    outputstring = outputstring + " ";
                }
                if (i < 1000)
                {
                    outputstring = outputstring + " ";
                }
                if (i < 10000)
                {
                    outputstring = outputstring + " ";
                }
                outputstring = outputstring + "    Numbers  " + max_nums[i, 1].ToString() + " found ";
                if (max_nums[i, 2] < 10)
                {
                    outputstring = outputstring + " ";
                }
                if (max_nums[i, 2] < 100)
                {
                    outputstring = outputstring + " ";
                }
                outputstring = outputstring + max_nums[i, 2].ToString() + " numbers of times  ";
                outputstring = outputstring + "average match = " + pcts[i, 1].ToString("F");
                avgtotal += pcts[i, 1];
                outputstring = outputstring + "  Matches:  ";
                for (n = 2; n <= 7; n++)
                {
                    outputstring = outputstring + (n - 2).ToString() + " = " + pcts[i, n].ToString("F") + "%   ";
                }

                for (n = 2; n <= 7; n++)
                {
                    avgmatchespct[n] += pcts[i, n];
                }

                outFile.WriteLine(outputstring);
            }
            avgtotal /= draws;
            outputstring = "\r\nMatch number average = " + avgtotal.ToString("F") + "  Matches averages =  ";
            for (n = 2; n <= 7; n++)
            {
                avgmatchespct[n] /= draws;
                outputstring = outputstring + (n - 2).ToString() + " = " + avgmatchespct[n].ToString("F") + "%  ";
            }

            outFile.WriteLine(outputstring);
            outFile.Close();

            Process.Start("Notepad.exe", path);
        }

        public void random_analyze_output(ref Combos_check_analyze_results[] result)
        {
            int i, n;
            string inputstring;
            float avgtotal;
            float[] avgmatchespct = new float[6];
            string path;
            
            path = appPath;
            path = path + "\\powerballrandomanalyze.txt";
            StreamWriter outFile = new StreamWriter(path);

            inputstring = "This is the result of the random analysis.\r\n\r\n";
            inputstring = inputstring + "When you run this operation with different options \r\n";
            inputstring = inputstring + "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
            inputstring = inputstring + "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            inputstring = inputstring + "This means on average in the games, when numbers are drawn, they will match \r\n";
            inputstring = inputstring + "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            inputstring = inputstring + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            outFile.WriteLine(inputstring);

            avgtotal = 0;
            for (n = 0; n <= 5; n++)
            {
                avgmatchespct[n] = 0;
            }

            for (i = 1; i <= draws; i++)
            {
                inputstring = i.ToString();
                if (i < 10)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 100)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 1000)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 10000)
                {
                    inputstring = inputstring + " ";
                }
                inputstring = inputstring + "   " + result[i].line1;
                avgtotal += result[i].avg;

                for (n = 0; n <= 5; n++)
                {
                    avgmatchespct[n] += result[i].percent[n];
                }

                outFile.WriteLine(inputstring);
            }
            avgtotal /= draws;
            inputstring = "\r\nMatch number average = " + avgtotal.ToString("F") + "  Matches averages =  ";
            for (n = 0; n <= 5; n++)
            {
                avgmatchespct[n] /= draws;
                inputstring = inputstring + n.ToString() + " = " + avgmatchespct[n].ToString("F") + "%  ";
            }

            outFile.WriteLine(inputstring);
            outFile.Close();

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
            long rng_random_total = 0;

            rng_count = rng_max * 5;            //numbers generated
            rng_avg = rng_count / 50;   //50 is the max range 1-50

            Random r = new Random();
            for (long x = 1; x <= rng_max; x++)
            {
                for (int i = 1; i <= 5; i++)
                {
                    nums_rng[x, i] = r.Next(1, NUMLIMIT + 1);
                    for (int y = i - 1; y >= 1; y--)
                    {
                        if (nums_rng[x, i] == nums_rng[x, y])
                        {
                            nums_rng[x, i] = r.Next(1, NUMLIMIT + 1);    //make sure no repeats in the set
                            y = i;
                        }
                    }
                    rng_random_total++;
                    if (rng_random_total <= rng_count / 2)
                    {
                        if (nums_rng[x, i] > NUMLIMIT / 2)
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
                        if (nums_rng[x, i] > NUMLIMIT / 2)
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
            long i, j;

            for (i = 1; i <= NUMLIMIT; i++)
            {
                numstotal[i] = 0;
            }

            for (i = 1; i <= rng_max; i++)
            {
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
                for (j = i + 1; j <= NUMLIMIT; j++)
                {
                    long c = 2;
                    if (sortnums[i, c] > sortnums[j, c])
                    {
                        long tempnum = sortnums[i, 1];
                        long tempnum2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = (int)tempnum;
                        sortnums[j, 2] = (int)tempnum2;
                    }
                }
            }
        }

        public void random_generator_output(int rng_max)
        {
            long i, j;
            string ss, s, report;
            float pct_total, pct_total2;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "randomnumbers.txt", true);

            if (rng_max == 2000)
            {
                ss = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                outFile.WriteLine(ss);
            }
            ss = "This is the result of generating " + rng_max.ToString() + " sets of random numbers in the range of 1 through " + NUMLIMIT.ToString() + ", for the 5 pick numbers.\r\n\r\n";
            outFile.WriteLine(ss);
            ss = "Rank     ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (i < 10)
                {
                    ss = ss + " ";
                }
                if (i < 100)
                {
                    ss = ss + " ";
                }
                if (i < 1000)
                {
                    ss = ss + " ";
                }
                if (i < 10000)
                {
                    ss = ss + " ";
                }
                if (i < 100000)
                {
                    ss = ss + " ";
                }
                j = i;
                s = j.ToString();
                ss = ss + "  " + s;
            }
            outFile.WriteLine("\r\n" + ss);
            ss = "Numbers  ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (sortnums[i, 1] < 10)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 1] < 100)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 1] < 1000)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 1] < 10000)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 1] < 100000)
                {
                    ss = ss + " ";
                }
                j = sortnums[i, 1];
                s = j.ToString();
                ss = ss + "  " + s;
            }
            outFile.WriteLine("\r\n" + ss);
            ss = "Totals   ";
            for (i = 1; i <= NUMLIMIT; i++)
            {
                if (sortnums[i, 2] < 10)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 2] < 1000)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 2] < 10000)
                {
                    ss = ss + " ";
                }
                if (sortnums[i, 2] < 100000)
                {
                    ss = ss + " ";
                }
                j = sortnums[i, 2];
                s = j.ToString();
                ss = ss + "  " + s;
            }
            outFile.WriteLine("\r\n" + ss + "\r\n");

            outFile.WriteLine("\r\n\r\n");

            long half_of_range = NUMLIMIT / 2;
            float num_count = rng_max * 5f / 2f;
            pct_total = ((num_count - rng_less_than_half) / num_count) * 100;
            pct_total2 = ((num_count - rng_greater_than_half) / num_count) * 100;
            report = "Half of number range (" + NUMLIMIT.ToString() + " / 2) = " + half_of_range.ToString() + "\r\n\r\n";
            report = report + "Less than or equal to " + half_of_range.ToString() + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
            report = report + "- percent from half of total = " + pct_total.ToString() + "\r\n\r\n";
            report = report + "Greater than " + half_of_range.ToString() + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
            report = report + "- percent from half of total = " + pct_total2.ToString() + "\r\n\r\n";
            report = report + "First half of numbers less than or equal to " + half_of_range.ToString() + " = " + rng_bottom_half_LT.ToString() + "\r\n\r\n";
            report = report + "First half of numbers greater than " + half_of_range.ToString() + " = " + rng_bottom_half_GT.ToString() + "\r\n\r\n";
            report = report + "Second half of numbers less than or equal to " + half_of_range.ToString() + " = " + rng_top_half_LT.ToString() + "\r\n\r\n";
            report = report + "Second half of numbers greater than " + half_of_range.ToString() + " = " + rng_top_half_GT.ToString() + "\r\n";
            outFile.WriteLine(report);

            outFile.WriteLine("\r\n");
            outFile.WriteLine("Total = " + rng_count.ToString() + " numbers generated\r\n");
            outFile.WriteLine("The average of the totals should be = " + rng_avg.ToString() + "\r\n");
            
            pct_total = (((float)rng_avg - (float)sortnums[1, 2]) / (float)rng_avg) * 100;   //lowest total
            pct_total2 = (((float)sortnums[NUMLIMIT, 2] - (float)rng_avg) / (float)rng_avg) * 100;  //highest total
            outFile.WriteLine("- The actual percent difference of the lowest total from the average = " + pct_total.ToString() + "\r\n");
            outFile.WriteLine("- The actual percent difference of the highest total from the average = " + pct_total2.ToString());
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

        public void lastrankrowdiff_output()
        {
            int i, m;
            string inputstring;

            StreamWriter outFile = new StreamWriter(appPath + "\\powerballdiiftest.txt");
            outFile.WriteLine("Row     1     2     3     4     5\r\n");
            for (i = 1; i <= RANKROWSTOAVG; i++)
            {
                inputstring = i.ToString() + "  ";
                if (i < 10)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 100)
                {
                    inputstring = inputstring + " ";
                }
                for (m = 1; m <= 5; m++)
                {
                    if (Math.Abs(lastrankrowdiff[i, m]) < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (Math.Abs(lastrankrowdiff[i, m]) < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (lastrankrowdiff[i, m] > -1)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + lastrankrowdiff[i, m].ToString() + "  ";
                }
                outFile.WriteLine(inputstring);
            }
            outFile.WriteLine("");
            outFile.WriteLine("");
            outFile.WriteLine("Row    1     2     3     4     5\r\n");
            for (i = 1; i <= RANKROWSTOAVG; i++)
            {
                inputstring = i.ToString() + "  ";
                if (i < 10)
                {
                    inputstring = inputstring + " ";
                }
                if (i < 100)
                {
                    inputstring = inputstring + " ";
                }
                for (m = 1; m <= 5; m++)
                {
                    if (Math.Abs(lastrankrowdifftot[i, m]) < 10)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (Math.Abs(lastrankrowdifftot[i, m]) < 100)
                    {
                        inputstring = inputstring + " ";
                    }
                    if (lastrankrowdifftot[i, m] > -1)
                    {
                        inputstring = inputstring + " ";
                    }
                    inputstring = inputstring + lastrankrowdifftot[i, m].ToString() + "  ";
                }
                outFile.WriteLine(inputstring);
            }
            outFile.Close();
        }

        public int combos_trim_input(int condition)
        {
            string s;
            int num1;
            bool a12;
            Dialog1 d6 = new Dialog1();
            num1 = -1;
            a12 = true;

            while (a12)
            {
                d6.label1.Text = "Enter your number to trim the combinations by.";
                d6.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
                d6.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
                d6.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\nfor the total un-trimmed results. If so, that could take a few minutes.";
                d6.label5.Text = "";
                d6.label6.Text = "Enter a number between 0 and " + condition.ToString();
                
                if (d6.ShowDialog() == DialogResult.OK)
                {
                    s = d6.textBox1.Text;
                    if (s == "")
                    {
                        MessageBox.Show("You must enter a number. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(s);
                        }
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 0 and " + condition.ToString());
                            continue;
                        }
                        num1 = Convert.ToInt32(s);
                        if (num1 < 0 || num1 > condition)
                        {
                            s = "Please enter a number between 0 and " + condition.ToString();
                            MessageBox.Show(s);
                        }
                        else
                        {
                            a12 = false;
                            d6.Close();
                            return num1;
                        }
                    }
                }
                else  //cancel clicked
                {
                    break;
                }
            }
            d6.Close();
            return num1;
        }
        
        public void combos_trim(int combo_condition)
        {
            if (combo_condition != -1)
                combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
        }

        public void combos_trim2(int combo_condition)
        {
            if (combo_condition != -1)
            {
                combos_total = dll_imports.trim_combos_5(best_combos, combos_total, combo_condition);
            }
        }

        public void combos_trim3(int combo_condition)
        {
            int start = 1;
            int last = 0;
            int i;
            for (i = 1; i < combos_files_total; i++)
            {
                int numgot = combos_all_readnums(start, combos_files[i]);

                all_combos_total = start + numgot - 1;

                int ret = dll_imports.trim_combos_5_all_no_limit(all_combos_nums, all_combos_total, combo_condition, last);
                all_combos_total = ret;

                start = all_combos_total + 1;
            }
            last = 1;
            int j2 = combos_all_readnums(start, combos_files[combos_files_total]);
            all_combos_total = start + j2 - 1;
            int ret2 = dll_imports.trim_combos_5_all_no_limit(all_combos_nums, all_combos_total, combo_condition, last);
            all_combos_total = ret2;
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
                int i, j, k, sameNumber;

                for (i = 1; i <= combos_total; i++)
                {
                    for (j = i + 1; j <= combos_total; j++)
                    {
                        sameNumber = 0;
                        for (k = 1; k <= 5; ++k)
                        {
                            int kk;
                            for (kk = 1; kk <= 5; ++kk)
                            {   //check 2 single best_combos index
                                if (best_combos[i, k] == best_combos[j, kk])
                                {
                                    sameNumber++;
                                }
                            }

                        }
                        if (sameNumber > combo_condition)
                        {
                            for (k = j; k <= combos_total - 1; k++)
                            {
                                for (int z = 1; z <= 5; z++)
                                {
                                    best_combos[k, z] = best_combos[k + 1, z];
                                }
                            }
                            j--;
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
            string s;

            s = "The resulting combinations will now be checked for ";
            s = s + "matches against the numbers history for the total draws.\r\n\r\n";
            s = s + "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.";
            MessageBox.Show(s);
            
            for (int i = 1; i <= combos_total; i++)
            {
                bool two, three, four, five;
                int x, n, m;
                int match2, match3, match4, match5;
                
                two = false;
                three = false;
                four = false;
                five = false;
                match2 = 0;
                match3 = 0;
                match4 = 0;
                match5 = 0;
                
                for (x = 1; x <= draws; x++)
                {
                    int m1 = 0;
                    for (n = 1; n <= 5; n++)
                    {
                        for (m = 1; m <= 5; m++)
                        {
                            if (best_combos[i, n] == nums[x, m])
                            {
                                m1++;
                            }
                        }
                    }
                    if (m1 == 2)
                    {
                        two = true;
                        match2++;
                    }
                    else if (m1 == 3)
                    {
                        three = true;
                        match3++;
                    }
                    else if (m1 == 4)
                    {
                        four = true;
                        match4++;
                    }
                    else if (m1 == 5)
                    {
                        five = true;
                        match5++;
                    }
                }
                if (match5 > 0)
                {
                    two = false;
                    three = false;
                    four = false;
                }
                else if (match4 > 0)
                {
                    two = false;
                    three = false;
                    five = false;
                }
                else if (match3 > 0)
                {
                    two = false;
                    four = false;
                    five = false;
                }
                else if (match2 > 0)
                {
                    three = false;
                    four = false;
                    five = false;
                }

                if (two)
                {
                    best_combos[i, 6] = 2;
                    best_combos[i, 7] = match2;
                }
                else if (three)
                {
                    best_combos[i, 6] = 3;
                    best_combos[i, 7] = match3;
                }
                else if (four)
                {
                    best_combos[i, 6] = 4;
                    best_combos[i, 7] = match4;
                }
                else if (five)
                {
                    best_combos[i, 6] = 5;
                    best_combos[i, 7] = match5;
                }
            }
        }

        public void combos_matches_sort()
        {
            bool ret;
            int i, j, n, m, k;
            int[] d = new int[8];
            string s;

            s = "The application will now sort the matches. Please wait ...";
            MessageBox.Show(s);
            form1.Refresh();

            for (n = 1; n <= 2; n++)
            {
                for (i = 1; i <= combos_total; i++)
                {
                    for (j = i + 1; j <= combos_total; j++)
                    {
                        m = n + 5;
                        ret = false;
                        if (n == 1)
                        {
                            if (best_combos[i, m] > best_combos[j, m])
                            {
                                ret = true;
                            }
                        }
                        else
                        {
                            if (best_combos[i, m] > best_combos[j, m])
                            {
                                if (best_combos[i, m - 1] == best_combos[j, m - 1])
                                {
                                    ret = true;
                                }
                            }
                        }
                        if (ret == true)
                        {
                            for (k = 1; k <= 7; k++)
                            {
                                d[k] = best_combos[i, k];
                                best_combos[i, k] = best_combos[j, k];
                                best_combos[j, k] = d[k];
                            }
                        }
                    }
                }
            }
        }

        public void combos_check()
        {
            string ss1;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };
            int i, m, n, k, num1, num2, num3, num4, num5;
            int[] nums_input = new int[7], nums_got = new int[6];
            bool two, three, four, five, a13;
            bool err;
            bool bad2;
            int cc, dd, ee, ff, gg, fg;
            
            int best_line = 1;
            Dialog1 d6 = new Dialog1();
            bad2 = true;

            while (bad2)
            {
                d6.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                d6.label2.Text = "Make sure there are spaces between the numbers.";
                d6.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                d6.label5.Text = "It will find if the entered numbers have 2, 3, 4, or 5 numbers matching the predicted numbers.\r\nFor example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\nand enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\nto see if the last drawn numbers match any of the predicted numbers.";
                d6.label4.Text = "The last stored date is " + drawdate[draws];
                d6.label6.Text = "Enter 5 numbers in the range of 1 to 50.";
                if (d6.ShowDialog() == DialogResult.OK)
                {
                    ss1 = d6.textBox1.Text;
                    if (ss1 == "")
                    {
                        string s = "You must enter the numbers. Please try again.";
                        MessageBox.Show(s);
                    }
                    else
                    {
                        Temp = ss1.Split(delimiterChars);
                        num1 = -1;
                        for (i = 0; i < Temp.Length; i++)
                        {
                            if (Temp[i] != "")
                            {
                                num1++;
                                Temp[num1] = Temp[i];
                            }
                        }
                        if (num1 != 4)
                        {
                            string s = "You must enter exactly 5 numbers. Please try again.";
                            MessageBox.Show(s);
                        }
                        else
                        {
                            k = 0;
                            bad2 = false;
                            for (i = 0; i <= 4; i++)
                            {
                                try
                                {
                                    int.Parse(Temp[k]);
                                }
                                catch
                                {
                                    bad2 = true;
                                    break;
                                }
                                k++;
                            }
                            if (bad2)
                            {
                                ss1 = "Please enter a valid number. Please try again.";
                                MessageBox.Show(ss1);
                            }
                            else
                            {
                                k = 0;
                                for (i = 1; i <= 5; i++)
                                {
                                    nums_input[i] = Convert.ToInt32(Temp[k]);
                                    k++;
                                }
                                bad2 = false;
                                for (i = 1; i <= 5; i++)
                                {
                                    if (nums_input[i] < 1 || nums_input[i] > NUMLIMIT)
                                    {
                                        bad2 = true;
                                    }
                                }
                                if (bad2)
                                {
                                    ss1 = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(ss1);
                                }
                                else
                                {
                                    bad2 = false;
                                    for (i = 1; i <= 5; i++)
                                    {
                                        int ii = i + 1;
                                        for (; ii <= 5; ii++)
                                        {
                                            if (nums_input[i] == nums_input[ii])
                                            {
                                                bad2 = true;
                                            }
                                        }
                                    }
                                    if (bad2)
                                    {
                                        ss1 = "Some of the 5 pick numbers were equal. Please try again.";
                                        MessageBox.Show(ss1);
                                    }
                                    else
                                    {
                                        two = false;
                                        three = false;
                                        four = false;
                                        five = false;

                                        cc = 0;
                                        dd = 0;
                                        ee = 0;
                                        ff = 0;
                                        fg = 0;
                                        for (i = 1; i <= combos_total; i++)
                                        {
                                            gg = 0;
                                            for (n = 1; n <= 5; n++)
                                            {
                                                for (m = 1; m <= 5; m++)
                                                {
                                                    if (best_combos[i, n] == nums_input[m])
                                                    {
                                                        gg++;
                                                    }
                                                }
                                            }
                                            if (gg > fg)
                                            {
                                                fg = gg;
                                            }
                                            if (gg == 2 && gg >= fg)
                                            {
                                                two = true;
                                                cc++;
                                                if (cc == 1)
                                                {
                                                    best_line = i;
                                                    for (n = 1; n <= 5; n++)
                                                    {
                                                        nums_got[n] = best_combos[i, n];
                                                    }
                                                }
                                            }
                                            else if (gg == 3 && gg >= fg)
                                            {
                                                three = true;
                                                dd++;
                                                if (dd == 1)
                                                {
                                                    best_line = i;
                                                    for (n = 1; n <= 5; n++)
                                                    {
                                                        nums_got[n] = best_combos[i, n];
                                                    }
                                                }
                                            }
                                            else if (gg == 4 && gg >= fg)
                                            {
                                                four = true;
                                                ee++;
                                                if (ee == 1)
                                                {
                                                    best_line = i;
                                                    for (n = 1; n <= 5; n++)
                                                    {
                                                        nums_got[n] = best_combos[i, n];
                                                    }
                                                }
                                            }
                                            else if (gg == 5 && gg >= fg)
                                            {
                                                five = true;
                                                ff++;
                                                if (ff == 1)
                                                {
                                                    best_line = i;
                                                    for (n = 1; n <= 5; n++)
                                                    {
                                                        nums_got[n] = best_combos[i, n];
                                                    }
                                                }
                                            }
                                        }
                                        if (ff > 0)
                                        {
                                            three = false;
                                            four = false;
                                            two = false;
                                        }
                                        else if (ee > 0)
                                        {
                                            three = false;
                                            two = false;
                                            five = false;
                                        }
                                        else if (dd > 0)
                                        {
                                            two = false;
                                            four = false;
                                            five = false;
                                        }
                                        else if (cc > 0)
                                        {
                                            three = false;
                                            four = false;
                                            five = false;
                                        }

                                        if (two)
                                        {
                                            ss1 = "Numbers 2 found:  " + nums_got[1].ToString() + "  " + nums_got[2].ToString() + "  " + nums_got[3].ToString() + "  " + nums_got[4].ToString() + "  " + nums_got[5].ToString() + "  line " + best_line.ToString();
                                        }
                                        else if (three)
                                        {
                                            ss1 = "Numbers 3 found:  " + nums_got[1].ToString() + "  " + nums_got[2].ToString() + "  " + nums_got[3].ToString() + "  " + nums_got[4].ToString() + "  " + nums_got[5].ToString() + "  line " + best_line.ToString();
                                        }
                                        else if (four)
                                        {
                                            ss1 = "Numbers 4 found:  " + nums_got[1].ToString() + "  " + nums_got[2].ToString() + "  " + nums_got[3].ToString() + "  " + nums_got[4].ToString() + "  " + nums_got[5].ToString() + "  line " + best_line.ToString();
                                        }
                                        else if (five)
                                        {
                                            ss1 = "Numbers 5 found:  " + nums_got[1].ToString() + "  " + nums_got[2].ToString() + "  " + nums_got[3].ToString() + "  " + nums_got[4].ToString() + "  " + nums_got[5].ToString() + "  line " + best_line.ToString();
                                        }
                                        else
                                        {
                                            ss1 = "Your numbers did not have any matches or there was only 1 number matching.";
                                        }
                                        MessageBox.Show(ss1);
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
            int i, n;
            String ss1 = "";
            string filename = appPath;

            if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                filename = appPathAll + "\\combos_output_all_nums_non_modular_sorted_by_nums.txt";
                ss1 = "These combinations were picked from the top 20 of the leat played numbers of 1-69.\r\n";
                ss1 = ss1 + "100,000 combinations were generated from those top 20 numbers.\r\n";
                ss1 = ss1 + "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
                ss1 = ss1 + "Set       Numbers 1-5                    Matches\r\n\r\n";
            }
            else if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                filename = outputFolderGame + "combos_averages.txt";
                ss1 = "These combinations were picked from the numbers average ranks for numbers 1-50.\r\n\r\n";
                ss1 = ss1 + "About 59,000 combinations were generated from those numbers.\r\n\r\n";
                ss1 = ss1 + "The generated numbers were trimmed down by removing the sets of numbers for \r\nwhich more than your entered number matched between sets.\r\n\r\n";
                ss1 = ss1 + "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                filename = outputFolderGame + "combos_predict.txt";
                ss1 = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-50.\r\n\r\n";
                ss1 = ss1 + "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
                ss1 = ss1 + "The total depends on the predicted ranks.\r\n\r\n";
                ss1 = ss1 + "The generated numbers were trimmed down by removing the sets of numbers for \r\nwhich more than your entered number matched between sets.\r\n\r\n";
                ss1 = ss1 + "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
            {
                filename = outputFolderGame + "combos_random.txt";
                ss1 = "These combinations were picked by generating random numbers for the 5 pick numbers of 1-50.\r\n\r\n";
                ss1 = ss1 + "100,000 combinations were generated.\r\n\r\n";
                ss1 = ss1 + "The generated numbers were trimmed down by removing the sets of numbers for which more \r\nthan your entered number matched for all sets of numbers.\r\n\r\n";
                ss1 = ss1 + "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
                ss1 = ss1 + "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
            {
                filename = outputFolderGame + "combos_offset.txt";
                ss1 = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-50.\r\n\r\n";
                ss1 = ss1 + "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
                ss1 = ss1 + "About 59,000 combinations were generated from those numbers.\r\n\r\n";
                ss1 = ss1 + "The generated numbers were trimmed down by removing the sets of numbers for \r\nwhich more than your entered number matched between sets.\r\n\r\n";
                ss1 = ss1 + "Set        Numbers 1-5           Matches\r\n\r\n";
            }
            do_combos_2 = do_combos_3 = do_combos_4 = do_combos_5 = false;
            StreamWriter outFile = new StreamWriter(filename);
            outFile.WriteLine(ss1);
            for (i = 1; i <= combos_total; i++)
            {
                ss1 = i.ToString();
                if (i < 10)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 100)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 1000)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 10000)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 100000)
                {
                    ss1 = ss1 + " ";
                }
                ss1 = ss1 + "   ";

                for (n = 1; n <= 5; ++n)
                {
                    if (best_combos[i, n] < 10)
                    {
                        ss1 = ss1 + " ";
                    }
                    ss1 = ss1 + "  ";
                    ss1 = ss1 + best_combos[i, n];
                }
                ss1 = ss1 + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";

                outFile.WriteLine(ss1);
            }
            outFile.Close();
        }
        
        public void combos_random()
        {
            int e;
            string ss1;
            do_combos_6 = true;

            StreamWriter outFile = new StreamWriter(appPath + "\\powerballcombosrandom.txt");
			outFile.WriteLine("");
			outFile.Close();

            string s = "This method generates 100,000 random sets of numbers for the 5 pick numbers 1-69.\r\n\r\n";
            s = s + "Then those combinations are trimmed so that no more than 1 number above 59 is in each set of numbers. ";
   		    s = s + "That is because the low occurrence of those numbers above 59 in the drawn numbers distorts the sort by matches. ";
            s = s + "That way the results of this method more reflect an even distribution of numbers sorted by matches.\r\n\r\n";
            s = s + "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n";
            s = s + "This method may be better than just doing quick picks because it sorts by matches to give you the lowest matches.\r\n\r\n";
			s = s + "This method takes a little longer than the other Find Best Combinations methods, so please wait.\r\n\r\n";
			s = s + "The speed of this operation depends on the speed of your computer";
			MessageBox.Show(s);
		
			combos_total_all = 0;
			for (e = 1; e <= 5; e++)
			{
				combos_find4();

                combos_condition_output = 2;

				if (combos_condition_output != -1)
                {
                    Task trim_combosTask = Task.Factory.StartNew(() => this.combos_trim2(combos_condition_output));
                    trim_combosTask.Wait();

                    combos_matches();

                    combos_random_output(combos_total_all);

                    combos_total_all += combos_total;
                }
			}

            combos_random_input();
            combos_trim(combos_condition_output);
            combos_matches();
            combos_random_output_all();
		}
		
		public void combos_random_input()
        {
            int i, n;
            string inputstring;
            string[] Temp = new string[COMBOS_LIMIT];
			char[] delimiterChars = {' '};

            StreamReader inFile = new StreamReader(appPath + "\\powerballcombosrandom.txt");
            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (n = 1; n <= 7; n++)
                {
                    best_combos[i, n] = 0;
                }
            }
            combos_total = 0;
            while ((inputstring = inFile.ReadLine()) != null)
            {
                if (inputstring != "")
                {
                    Temp = inputstring.Split(delimiterChars);
                    int num = -1;
                    for (i = 0; i < Temp.Length; i++)
                    {
                        if (Temp[i] != "")
                        {
                            num++;
                            Temp[num] = Temp[i];
                        }
                    }
                    combos_total++;

                    int k = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(Temp[k]);
                        k++;
                    }
                }
            }
            inFile.Close();
        }
        
        public void combos_random_output(int total)
		{
			int i, n;
			string ss1;
			
			StreamWriter outFile = new StreamWriter(appPath + "\\powerballcombosrandom.txt", true);
			for (i = 1; i <= combos_total; i++)
			{
				int k = i + combos_total_all;
                ss1 = k.ToString();
                if (k < 10)
                {
                    ss1 = ss1 + " ";
                }
                if (k < 100)
                {
                    ss1 = ss1 + " ";
                }
                if (k < 1000)
                {
                    ss1 = ss1 + " ";
                }
                if (k < 10000)
                {
                    ss1 = ss1 + " ";
                }
                ss1 = ss1 + "  ";
					
                for (n = 1; n <= 5; ++n)
                {
                    if (best_combos[i, n] < 10)
                    {
                        ss1 = ss1 + " ";
                    }
                    ss1 = ss1 + "  ";
                    ss1 = ss1 + best_combos[i, n];
                }
				
				outFile.WriteLine(ss1);
			}
			outFile.Close();
		}
		
		public void combos_random_output_all()
		{
			string ss1;
			int i,n;

			StreamWriter outFile = new StreamWriter(appPath + "\\powerballcombosrandomall.txt");
			for (i = 1; i <= combos_total; i++)
			{
                ss1 = i.ToString();
                if (i < 10)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 100)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 1000)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 10000)
                {
                    ss1 = ss1 + " ";
                }
                ss1 = ss1 + "  ";
					
                for (n = 1; n <= 5; ++n)
                {
                    if (best_combos[i, n] < 10)
                    {
                        ss1 = ss1 + " ";
                    }
                    ss1 = ss1 + "  ";
                    ss1 = ss1 + best_combos[i, n];
                }
				ss1 = ss1 + "    Matches " + best_combos[i, 6] + " numbers " + best_combos[i, 7] + " numbers of times";

				outFile.WriteLine(ss1);
			}
			outFile.Close();
		}

        public void probability()
        {
            int i, j, m;
            int numm;
            double in1, in2, in3, in4, esc_number, esc_number2, esc_number3, esc_number4;
            int[,] sortnums = new int[NUMLIMIT + 1, 3];
            double draws2 = draws + 1;

            sort(draws);
            for (i = 1; i <= NUMLIMIT; i++)
            {
                sortnums[i, 1] = this.sortnums[i, 1];
                sortnums[i, 2] = this.sortnums[i, 2];
            }

            for (i = 1; i <= NUMLIMIT; i++)
            {
                prob_array[i].num = sortnums[i, 1];
                in1 = draws2;
                in2 = sortnums[i, 2];
                in3 = in1 - in2;
                in4 = in1 / (in2 * in3);
                while (in1 >= 2)
                {
                    in1 -= 1;
                    in2 -= 1;
                    in3 -= 1; 
                    if (in2 < 1)
                    {
                        in2 = 1;
                    }
                    if (in3 < 1)
                    {
                        in3 = 1;
                    }
                    in4 *= in1 / (in2 * in3);
                    
                    if (i > 47 && in1 % 100 == 0)
                    {
                        while (in4 < 0.00001 && in1 >= 2)
                        {
                            in1 = in1 - 1;
                            in4 = in4 * in1;
                        }
                    }
                    if (in1 == 1)
                    {
                        if (in2 > 1 || in3 > 1)
                        {
                            in1 = 2;
                        }
                    }
                }
                esc_number = Math.Pow(P, sortnums[i, 2]);
                if (esc_number == 0)
                {
                    esc_number = double.Epsilon;
                }
                esc_number2 = Math.Pow(0.98, draws2 - sortnums[i, 2]);
                this.prob_array[i].prob = in4 * esc_number * esc_number2;
                this.prob_array[i].prob *= 100.0;
            }

            for (i = 1; i <= NUMLIMIT; i++)
            {
                for (j = i + 1; j <= NUMLIMIT; j++)
                {
                    if (this.prob_array[i].prob < this.prob_array[j].prob)
                    {
                        numm = this.prob_array[i].num;
                        double prob = this.prob_array[i].prob;
                        this.prob_array[i].num = this.prob_array[j].num;
                        this.prob_array[i].prob = this.prob_array[j].prob;
                        this.prob_array[j].num = numm;
                        this.prob_array[j].prob = prob;
                    }
                }
            }
        }

        public void probability_output()
        {
            int i;
            string stemp;
            StreamWriter outFile = new StreamWriter(appPath + "\\powerballprobability.txt");

            stemp = "Probabilities\r\n\r\n";
            outFile.WriteLine(stemp);
            for (i = 1; i <= NUMLIMIT; i++)
            {
                stemp = i.ToString();
                if (i < 10)
                {
                    stemp = stemp + " ";
                }
                stemp = stemp + "   ";
                stemp = stemp + this.prob_array[i].num.ToString();
                if (this.prob_array[i].num < 10)
                {
                    stemp = stemp + " ";
                }
                stemp = stemp + "    " + this.prob_array[i].prob.ToString() + " %";
                outFile.WriteLine(stemp);
            }
            outFile.Close();
        }

        public double factorial(double x)
        {
            double fact;
            int k;

            fact = 1;
            for (k = 2; k <= x; k++)
            {
                fact *= k;
            }

            return (double)fact;
        }

        public void check_matches()
        {
            string ss1;
            string[] Temp = new string[COMBOS_LIMIT];
            char[] delimiterChars = { ' ' };
            int i, k, n, m, num1;
            int[] nums_input = new int[8];
            bool two, three, four, five, six, seven, a10;
            bool err;
            bool bad2;
            int cc, dd, ee, ff, gg, fg, hh, xballgot;

            Dialog1 d6 = new Dialog1();
            bad2 = true;
            while (bad2)
            {
                d6.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                d6.label2.Text = "Make sure there are spaces between the numbers.";
                d6.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                d6.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 number matches from the\r\nprevious drawings.";
                d6.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 4, 5, 6 and 7 number matches .";
                d6.label6.Text = "Enter 5 numbers in the range of 1 to 50, followed by the 2 lucky stars in the range of 1 to 12.";
                
                if (d6.ShowDialog() == DialogResult.OK)
                {
                    ss1 = d6.textBox1.Text;
                    if (ss1 == "")
                    {
                        string s = "You must enter the numbers. Please try again.";
                        MessageBox.Show(s);
                    }
                    else
                    {
                        Temp = ss1.Split(delimiterChars);
                        num1 = -1;
                        for (i = 0; i < Temp.Length; i++)
                        {
                            if (Temp[i] != "")
                            {
                                num1++;
                                Temp[num1] = Temp[i];
                            }
                        }
                        if (num1 != 6)
                        {
                            string s = "You must enter exactly 7 numbers. Please try again.";
                            MessageBox.Show(s);
                        }
                        else
                        {
                            k = 0;
                            bad2 = false;
                            for (i = 0; i <= 6; i++)
                            {
                                try
                                {
                                    int.Parse(Temp[k]);
                                }
                                catch
                                {
                                    bad2 = true;
                                    break;
                                }
                                k++;
                            }
                            if (bad2)
                            {
                                ss1 = "Please enter valid numbers. Please try again.";
                                MessageBox.Show(ss1);
                            }
                            else
                            {
                                k = 0;
                                for (i = 1; i <= 7; i++)
                                {
                                    nums_input[i] = Convert.ToInt32(Temp[k]);
                                    k++;
                                }
                                bad2 = false;
                                for (i = 1; i <= 5; i++)
                                {
                                    if (nums_input[i] < 1 || nums_input[i] > NUMLIMIT)
                                    {
                                        bad2 = true;
                                    }
                                }
                                if (nums_input[6] < 1 || nums_input[6] > XLIMIT)
                                {
                                    bad2 = true;
                                }
                                if (nums_input[7] < 1 || nums_input[7] > XLIMIT)
                                {
                                    bad2 = true;
                                }
                                if (bad2)
                                {
                                    ss1 = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(ss1);
                                }
                                else
                                {
                                    bad2 = false;
                                    for (i = 1; i <= 5; i++)
                                    {
                                        int ii = i + 1;
                                        for (; ii <= 5; ii++)
                                        {
                                            if (nums_input[i] == nums_input[ii])
                                            {
                                                bad2 = true;
                                            }
                                        }
                                    }
                                    if (bad2)
                                    {
                                        ss1 = "Some of the 5 pick numbers were equal. Please try again.";
                                        MessageBox.Show(ss1);
                                    }
                                    else
                                    {
                                        if (nums_input[6] == nums_input[7])
                                        {
                                            bad2 = true;
                                        }
                                        if (bad2)
                                        {
                                            ss1 = "The 2 lucky stars were equal. Please try again.";
                                            MessageBox.Show(ss1);
                                        }
                                        else
                                        {
                                            two = false;
                                            three = false;
                                            four = false;
                                            five = false;
                                            six = false;
                                            seven = false;
                                            cc = 0;
                                            dd = 0;
                                            ee = 0;
                                            ff = 0;
                                            gg = 0;
                                            hh = 0;
                                            fg = 0;

                                            for (i = 1; i <= draws; i++)
                                            {
                                                hh = 0;
                                                for (n = 1; n <= 5; n++)
                                                {
                                                    for (m = 1; m <= 5; m++)
                                                    {
                                                        if (nums[i, n] == nums_input[m])
                                                        {
                                                            hh++;
                                                        }
                                                    }
                                                }
                                                xballgot = check_matches_xball(i, nums_input);
                                                if (hh == 2)
                                                {
                                                    two = true;
                                                    cc++;
                                                }
                                                else if (hh == 3)
                                                {
                                                    three = true;
                                                    dd++;
                                                }
                                                else if (hh == 4)
                                                {
                                                    four = true;
                                                    ee++;
                                                }
                                                else
                                                {
                                                    if (hh == 5 && xballgot == 0)
                                                    {
                                                        five = true;
                                                        ff++;
                                                    }
                                                    else
                                                    {
                                                        if (hh == 5 && xballgot == 1)
                                                        {
                                                            six = true;
                                                            gg++;
                                                        }
                                                        else
                                                        {
                                                            if (hh == 5 && xballgot == 2)
                                                            {
                                                                seven = true;
                                                                fg++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if (fg > 0)
                                            {
                                                two = false;
                                                three = false;
                                                four = false;
                                                five = false;
                                                six = false;
                                            }
                                            else if (gg > 0)
                                            {
                                                two = false;
                                                three = false;
                                                four = false;
                                                five = false;
                                                seven = false;
                                            }
                                            else if (ff > 0)
                                            {
                                                two = false;
                                                three = false;
                                                four = false;
                                                six = false;
                                                seven = false;
                                            }
                                            else if (ee > 0)
                                            {
                                                two = false;
                                                three = false;
                                                six = false;
                                                five = false;
                                                seven = false;
                                            }
                                            else if (dd > 0)
                                            {
                                                two = false;
                                                six = false;
                                                four = false;
                                                five = false;
                                                seven = false;
                                            }
                                            else if (cc > 0)
                                            {
                                                three = false;
                                                four = false;
                                                five = false;
                                                six = false;
                                                seven = false;
                                            }
                                            if (two)
                                            {
                                                ss1 = "Your numbers found only the matches of 2 numbers " + cc.ToString() + " number of times.";
                                            }
                                            else if (three)
                                            {
                                                ss1 = "Your numbers found only the matches of 3 numbers " + dd.ToString() + " number of times.";
                                            }
                                            else if (four)
                                            {
                                                ss1 = "Your numbers found only the matches of 4 numbers " + ee.ToString() + " number of times.";
                                            }
                                            else if (five)
                                            {
                                                ss1 = "Your numbers found only the matches of 5 numbers " + ff.ToString() + " number of times.";
                                            }
                                            else if (six)
                                            {
                                                ss1 = "Your numbers found the matches of 6 numbers " + gg.ToString() + " number of times.";
                                            }
                                            else if (seven)
                                            {
                                                ss1 = "Your numbers found the matches of 7 numbers " + fg.ToString() + " number of times.";
                                            }
                                            else
                                            {
                                                ss1 = "Your numbers did not have any matches or there was only 1 number matching.";
                                            }
                                            MessageBox.Show(ss1);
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

        public int check_matches_xball(int i, int[] check_nums)
        {
            int ret = -1;
            if (xball[i] != check_nums[6] && xball[i] != check_nums[7] &&
                    xball2[i] != check_nums[6] && xball2[i] != check_nums[7])
            {
                ret = 0;
            }
            else
            {
                if (xball[i] == check_nums[6] || xball[i] == check_nums[7])
                {
                    if (xball2[i] != check_nums[6] && xball2[i] != check_nums[7])
                    {
                        ret = 1;
                        return ret;
                    }
                }
                if (xball[i] != check_nums[6] && xball[i] != check_nums[7])
                {
                    if (xball2[i] == check_nums[6] || xball2[i] == check_nums[7])
                    {
                        ret = 1;
                        return ret;
                    }
                }
                if ((xball[i] == check_nums[6] && xball2[i] == check_nums[7]) || (xball[i] == check_nums[7] && xball2[i] == check_nums[6]))
                {
                    ret = 2;
                }
            }
            return ret;
        }

        public void check_matches_history()
        {
            int n, m, i, j, k;
            bool two, three, four, five, six, seven;
            int cc, dd, ee, ff, gg, fg;
            string outstring;
            int xballgot = -1;

            string s;
            s = "This operation checks each draw date numbers for the number of matches for previous draws.\r\n\r\n";
            s = s + "Please wait while the application does this. The speed will depend on the speed of your computer.";
            MessageBox.Show(s);

            for (i = 2; i <= draws; i++)
            {
                two = false;
                three = false;
                four = false;
                five = false;
                six = false;
                seven = false;
                cc = 0;
                dd = 0;
                ee = 0;
                ff = 0;
                gg = 0;
                fg = 0;
                for (n = 1; n < i; n++)
                {
                    int m1 = 0;
                    for (j = 1; j <= 5; j++)
                    {
                        for (k = 1; k <= 5; k++)
                        {
                            if (nums[i, j] == nums[n, k])
                            {
                                m1++;
                            }
                        }
                    }
                    xballgot = check_xballs(i, n);
                    if (m1 == 2)
                    {
                        two = true;
                        cc++;
                    }
                    else if (m1 == 3)
                    {
                        three = true;
                        dd++;
					}
                    else if (m1 == 4)
                    {
                        four = true;
                        ee++;
                    }
                    else
                    {
                        if (m1 == 5 && xballgot == 0)
                        {
                            five = true;
                            ff++;
                        }
                        else
                        {
                            if (m1 == 5 && (xballgot == 1 || xballgot == 2))
                            {
                                six = true;
                                gg++;
                                continue;
                            }
                        }
                        if (m1 == 5 && xballgot == 3)
                        {
                            seven = true;
                            fg++;
                        }
                    }
                }
                if (fg > 0)
                {
                    two = false;
                    three = false;
                    four = false;
                    five = false;
                    six = false;
                }
                else if (gg > 0)
                {
                    two = false;
                    three = false;
                    four = false;
                    five = false;
                    seven = false;
                }
                else if (ff > 0)
                {
                    two = false;
                    three = false;
                    four = false;
                    six = false;
                    seven = false;
                }
                else if (ee > 0)
                {
                    two = false;
                    three = false;
                    six = false;
                    five = false;
                    seven = false;
                }
                else if (dd > 0)
                {
                    two = false;
                    six = false;
                    four = false;
                    five = false;
                    seven = false;
                }
                else if (cc > 0)
                {
                    three = false;
                    four = false;
                    five = false;
                    six = false;
                    seven = false;
                }
                if (two)
                {
                    outstring = "Matches 2 numbers " + cc.ToString() + " number of times.";
                }
                else if (three)
                {
                    outstring = "Matches 3 numbers " + dd.ToString() + " number of times.";
                }
                else if (four)
                {
                    outstring = "Matches 4 numbers " + ee.ToString() + " number of times.";
                }
                else if (five)
                {
                    outstring = "Matches 5 numbers " + ff.ToString() + " number of times.";
                }
                else if (six)
                {
                    outstring = "Matches 6 numbers " + gg.ToString() + " number of times.";
                }
                else if (seven)
                {
                    outstring = "Matches 7 numbers " + fg.ToString() + " number of times.";
                }
                else
                {
                    outstring = "The numbers did not have any matches or there was only 1 number matching.";
                }
                check_matches_hist[i] = outstring;
            }
        }

        public void check_matches_history_output()
        {
            string ss1;
            int i, n;
            StreamWriter outFile = new StreamWriter(outputFolderGame + "checkmatcheshistory.txt");
            ss1 = "Draw  Date        Numbers 1 thru 5    S1  S2    Check matches for all the EuroMillions draws prior to the listed date\r\n\r\n";
            outFile.WriteLine(ss1);
            for (i = 1; i <= draws; i++)
            {
                ss1 = i.ToString() + "  ";
                if (i < 10)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 100)
                {
                    ss1 = ss1 + " ";
                }
                if (i < 1000)
                {
                    ss1 = ss1 + " ";
                }
                ss1 = ss1 + drawdate[i];
                for (n = 1; n <= 5; n++)
                {
                    if (nums[i, n] < 10)
                    {
                        ss1 = ss1 + " ";
                    }
                    ss1 = ss1 + "  " + nums[i, n].ToString();
                }
                if (xball[i] < 10)
                {
                    ss1 = ss1 + " ";
                }
                ss1 = ss1 + "  " + xball[i].ToString();
                if (xball2[i] < 10)
                {
                    ss1 = ss1 + " ";
                }
                ss1 = ss1 + "  " + xball2[i].ToString() + "    " + check_matches_hist[i];
                outFile.WriteLine(ss1);
            }
            outFile.Close();
        }

        public int sort_input_validate()
        {
            int num1;
            string s;
            Dialog5_sort_input d5 = new Dialog5_sort_input();
            num1 = -1;
            bool loop = true;

            while (loop)
            {
                d5.textBox1.Text = draws.ToString();
                d5.label2.Text = "EuroMillions";
                num1 = -1;
                if (d5.ShowDialog() == DialogResult.OK)
                {
                    s = d5.textBox5.Text;
                    if (s == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(s);
                        }
                        catch
                        {
                            s = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(s);
                            continue;
                        }
                        num1 = Convert.ToInt32(s);
                        if (num1 < 1 || num1 > draws)
                        {
                            s = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(s);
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
            d5.Close();
            return num1;
        }

        public void sort(int sortdraws)
        {
            int i, j, m, n, k;

            for (k = 1; k <= NUMLIMIT; k++)
            {
                numstotal[k] = 0;
            }
            for (k = 1; k <= XLIMIT; k++)
            {
                xballtotal[k] = 0;
            }
            for (k = draws; k >= draws - sortdraws + 1; k--)
            {     //sort nums from least drawn to most drawn
                    for (j = 1; j <= 5; j++)
                    {
                        numstotal[nums[k, j]]++;
                    }
                    xballtotal[xball[k]]++;
                    xballtotal[xball2[k]]++;
            }
            for (m = 1; m <= XLIMIT; m++)
            {
                sortxball[m, 1] = m;
                sortxball[m, 2] = xballtotal[m];
            }

            for (m = 1; m <= NUMLIMIT; m++)
            {
                sortnums[m, 1] = m;
                sortnums[m, 2] = numstotal[m];
            }
            m = 1;
            for (m = 1; m <= XLIMIT; m++)
            {
                n = m + 1;
                for (; n <= XLIMIT; n++)
                {
                    int c = 2;
                    if (sortxball[m, c] > sortxball[n, c])
                    {
                        int tempnum = sortxball[m, 1];
                        int tempnum2 = sortxball[m, 2];
                        sortxball[m, 1] = sortxball[n, 1];
                        sortxball[m, 2] = sortxball[n, 2];
                        sortxball[n, 1] = tempnum;
                        sortxball[n, 2] = tempnum2;
                    }
                }
            }
            m = 1;
            for (m = 1; m <= NUMLIMIT; m++)
            {
                n = m + 1;
                for (; n <= NUMLIMIT; n++)
                {
                    int c = 2;
                    if (sortnums[m, c] > sortnums[n, c])
                    {
                        int tempnum = sortnums[m, 1];
                        int tempnum2 = sortnums[m, 2];
                        sortnums[m, 1] = sortnums[n, 1];
                        sortnums[m, 2] = sortnums[n, 2];
                        sortnums[n, 1] = tempnum;
                        sortnums[n, 2] = tempnum2;
                    }
                }
            }
        }

        public void analysisnums()
        {
            int i, k, n, m, c;
            bool lastloop, remainder;
            string s, s1;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "numbersanalysis.txt");
            outFile.WriteLine("These sorted draws are in sets of 10.");
            outFile.WriteLine("That is because there are 50 numbers to choose from.");
            outFile.WriteLine("And 5 (numbers per draw) times 10 = 50.");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            s1 = "             Least Drawn                                                               ";
            s1 = s1 + "                                                                                    ";
            s1 = s1 + "                                                                           Most Drawn";
            outFile.WriteLine(s1 + "\r\n");

            for (k = 1; k <= NUMLIMIT; k++)
            {
                bestpicksnums5[k, 1] = k;
                bestpicksnums5[k, 2] = 0;
            }
            for (k = 1; k <= NUMLIMIT; k++)
            {
                bestpicksnums10[k, 1] = k;
                bestpicksnums10[k, 2] = 0;
            }
            for (k = 1; k <= NUMLIMIT; k++)
            {
                bestpicksnums20[k, 1] = k;
                bestpicksnums20[k, 2] = 0;
            }
            for (k = 1; k <= NUMLIMIT; k++)
            {
                bestpicksnumslast75[k, 1] = k;
                bestpicksnumslast75[k, 2] = 0;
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
            for (k = 1; k <= i; k++)
            {
                c = k * NUMSSORTRANGE;
                if (lastloop)
                {
                    c = draws;
                }
                sort(c);
                n = c;
                s1 = n.ToString();
                if (lastloop)
                {
                    s = "The Total " + s1 + " draws";
                }
                else if (k == i && !remainder)
                {
                    s = "The Total " + s1 + " draws";
                }
                else
                {
                    s = "The last " + s1 + " draws";
                }
                outFile.WriteLine("\r\n" + s);
                for (n = 1; n <= NUMLIMIT; n++)
                {
                    if (n <= COMBOS_LIMIT)
                    {
                        bestpicksnums20[sortnums[n, 1], 2]++;
                    }
                    if (n <= 10)
                    {
                        bestpicksnums10[sortnums[n, 1], 2]++;
                    }
                    if (n <= 5)
                    {
                        bestpicksnums5[sortnums[n, 1], 2]++;
                    }
                }
                analysis_output(sortnums, NUMLIMIT, outFile);

                if (k == i && !lastloop && remainder)
                {
                    k--;
                    lastloop = true;
                }
            }
            bestpicks_output(bestpicksnums20, NUMLIMIT, COMBOS_LIMIT, outFile);
            bestpicks_output(bestpicksnums10, NUMLIMIT, 10, outFile);
            bestpicks_output(bestpicksnums5, NUMLIMIT, 5, outFile);

            outFile.Close();
        }

        public void analysis_output(int[,] array, int limit, StreamWriter outFile)
        {
            int k, n;
            string s, s1;

            s = "Rank     ";
            for (k = 1; k <= limit; k++)
            {
                if (k < 10)
                {
                    s = s + " ";
                }
                if (k < 100)
                {
                    s = s + " ";
                }
                n = k;
                s1 = n.ToString();
                s = s + "  " + s1;
            }
            outFile.WriteLine("\r\n" + s);
            s = "Numbers  ";
            for (k = 1; k <= limit; k++)
            {
                if (array[k, 1] < 10)
                {
                    s = s + " ";
                }
                if (array[k, 1] < 100)
                {
                    s = s + " ";
                }
                n = array[k, 1];
                s1 = n.ToString();
                s = s + "  " + s1;
            }
            outFile.WriteLine("\r\n" + s);
            s = "Totals   ";
            for (k = 1; k <= limit; k++)
            {
                if (array[k, 2] < 10)
                {
                    s = s + " ";
                }
                if (array[k, 2] < 100)
                {
                    s = s + " ";
                }
                n = array[k, 2];
                s1 = n.ToString();
                s = s + "  " + s1;
            }
            outFile.WriteLine("\r\n" + s + "\r\n");
        }

        public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
        {
            int k = 1;
            int m, n, j;

            for (; k <= limit; k++)
            {
                m = k + 1;
                for (; m <= limit; m++)
                {                      //descending
                    n = 2;
                    if (array[k, n] < array[m, n])
                    {
                        j = array[k, 1];
                        int n2 = array[k, 2];
                        array[k, 1] = array[m, 1];
                        array[k, 2] = array[m, 2];
                        array[m, 1] = j;
                        array[m, 2] = n2;
                    }
                }
            }
            string body = "The following is number of occurences in the top least " + picks.ToString() + " drawn from the above data";
            outFile.WriteLine("\r\n\r\n" + body + "\r\n");

            string divideBy = "Rank        ";
            for (k = 1; k <= limit; k++)
            {
                if (k < 10)
                {
                    divideBy = divideBy + " ";
                }
                if (k < 100)
                {
                    divideBy = divideBy + " ";
                }
                j = k;
                body = j.ToString();
                divideBy = divideBy + "  " + body;
            }
            outFile.WriteLine("\r\n" + divideBy + "\r\n");
            divideBy = "Numbers     ";
            for (k = 1; k <= limit; k++)
            {
                if (array[k, 1] < 10)
                {
                    divideBy = divideBy + " ";
                }
                if (array[k, 1] < 100)
                {
                    divideBy = divideBy + " ";
                }
                j = array[k, 1];
                body = j.ToString();
                divideBy = divideBy + "  " + body;
            }
            outFile.WriteLine(divideBy + "\r\n");
            divideBy = "Occurences  ";
            for (k = 1; k <= limit; k++)
            {
                if (array[k, 2] < 10)
                {
                    divideBy = divideBy + " ";
                }
                if (array[k, 2] < 100)
                {
                    divideBy = divideBy + " ";
                }
                j = array[k, 2];
                body = j.ToString();
                divideBy = divideBy + "  " + body;
            }
            outFile.WriteLine(divideBy + "\r\n");
        }

        public void analysisnumsrank(bool printresults)
        {
            int i, j, m, n, k;

            for (i = draws; i >= 2; i--)
            {
                for (k = 1; k <= NUMLIMIT; k++)
                {
                    numstotal[k] = 0;
                }
                for (k = i - 1; k >= 1; k--)
                {
                    for (j = 1; j <= 5; j++)
                    {
                        numstotal[nums[k, j]]++;
                    }
                }

                for (m = 1; m <= NUMLIMIT; m++)
                {
                    sortnums[m, 1] = m;
                    sortnums[m, 2] = numstotal[m];
                }
                for (m = 1; m <= NUMLIMIT; m++)
                {
                    n = m + 1;
                    for (; n <= NUMLIMIT; n++)
                    {
                        int c = 2;
                        if (sortnums[m, c] > sortnums[n, c])
                        {
                            int tempnum = sortnums[m, 1];
                            int tempnum2 = sortnums[m, 2];
                            sortnums[m, 1] = sortnums[n, 1];
                            sortnums[m, 2] = sortnums[n, 2];
                            sortnums[n, 1] = tempnum;
                            sortnums[n, 2] = tempnum2;
                        }
                    }
                }

                for (m = 1; m <= 5; m++)
                {
                    for (n = 1; n <= NUMLIMIT; n++)
                    {
                        if (nums[i, m] == sortnums[n, 1])
                        {
                            numsrank[i, m] = n;
                        }
                    }
                }

                for (m = 1; m <= 5; m++)
                {
                    n = m + 1;
                    for (; n <= 5; n++)
                    {
                        if (numsrank[i, m] > numsrank[i, n])
                        {
                            int tempnum = numsrank[i, m];
                            numsrank[i, m] = numsrank[i, n];
                            numsrank[i, n] = tempnum;
                        }
                    }
                }
            }

            if (printresults)
            {
                string outstring2;
                StreamWriter outFile = new StreamWriter(outputFolderGame + "numbersranks.txt");
                outFile.WriteLine("These are the ranks of the draws from the sorted draws.");
                outFile.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                outFile.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
                outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
                outFile.WriteLine("                     " + "1st          2nd          3rd          4th          5th");
                outFile.WriteLine("                  " + "Position     Position     Position     Position     Position" + "\r\n");
                for (i = 2; i <= draws; i++)
                {
                    outstring2 = drawdate[i];
                    for (m = 1; m <= 5; m++)
                    {
                        if (numsrank[i, m] < 10)
                        {
                            outstring2 = outstring2 + " ";
                        }
                        j = numsrank[i, m];
                        String firsttot = j.ToString();
                        outstring2 = outstring2 + "           " + firsttot;
                    }
                    outFile.WriteLine(outstring2);
                }
                outFile.Close();
            }
        }

        public void analysisnumsrankavg()
        {
            int i, j, m, n, k, c;
            string s, s1;
            int t;

            bool printresults = false;
            analysisnumsrank(printresults);

            StreamWriter outFile = new StreamWriter(outputFolderGame + "numbersranksaverages.txt");
            outFile.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

            i = draws / NUMSSORTRANGE;
            bool lastloop = false;
            bool remainder;
            if (i * NUMSSORTRANGE < draws)
            {
                remainder = true;
            }
            else
            {
                remainder = false;
            }

            for (k = 1; k <= i; k++)
            {
                for (m = 1; m <= 5; m++)
                {
                    numsranktot[m] = 0;
                }
                t = k * NUMSSORTRANGE;
                if (lastloop)
                {
                    t = draws - 1;
                }
                for (j = draws; j >= draws - t + 1; j--)
                {
                    for (m = 1; m <= 5; m++)
                    {
                        numsranktot[m] += numsrank[j, m];
                    }
                }
                for (m = 1; m <= 5; m++)
                {
                    numsrankavg[m] = numsranktot[m] / t;
                }
                if (k == 8)
                {
                    c = 1;
                    for (; c <= 5; c++)
                    {
                        combosrankavg[c] = numsrankavg[c];
                    }
                    combos_drawstosort = draws;
                }
                n = t;
                s1 = n.ToString();
                if (lastloop)
                {
                    s = "The Total " + s1 + " draws";
                }
                else if (k == i && !remainder)
                {
                    s = "The Total " + s1 + " draws";
                }
                else
                {
                    s = "The Last " + s1 + " draws";
                }
                outFile.WriteLine(s + "\r\n");
                outFile.WriteLine("                     " + "1st          2nd          3rd          4th          5th");
                outFile.WriteLine("                  " + "Position     Position     Position     Position     Position" + "\r\n");
                s = "          ";
                for (m = 1; m <= 5; m++)
                {
                    if (numsrankavg[m] < 10)
                    {
                        s = s + " ";
                    }
                    n = numsrankavg[m];
                    s1 = n.ToString();
                    s = s + "           " + s1;
                }
                outFile.WriteLine(s + "\r\n");

                if (k == i && !lastloop && remainder)
                {
                    k--;
                    lastloop = true;
                }
            }
            outFile.Close();
		}

        public void analysisxball()
        {
            int i, n, k, m, c;
            bool lastloop, remainder;
            string s, s1;

            StreamWriter outFile = new StreamWriter(outputFolderGame + "gameballanalysis.txt");
            outFile.WriteLine("These sorted draws are in sets of 12.");
            outFile.WriteLine("That is because there are 12 numbers to choose from.");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            s1 = "             Least Drawn                                   Most Drawn";
            outFile.WriteLine(s1 + "\r\n");
            for (k = 1; k <= XLIMIT; k++)
            {
                bestpicksxball5[k, 1] = k;
                bestpicksxball5[k, 2] = 0;
            }
            for (k = 1; k <= XLIMIT; k++)
            {
                bestpicksxball10[k, 1] = k;
                bestpicksxball10[k, 2] = 0;
            }
            for (k = 1; k <= XLIMIT; k++)
            {
                bestpicksxball15[k, 1] = k;
                bestpicksxball15[k, 2] = 0;
            }
            
            i = draws / XLIMIT;
            lastloop = false;
            if (i * XLIMIT < draws)
            {
                remainder = true;
            }
            else
            {
                remainder = false;
            }
            for (k = 1; k <= i; k++)
            {
                c = k * XLIMIT;
                if (lastloop)
                {
                    c = draws;
                }
                sort(c);
                n = c;
                s1 = n.ToString();
                if (lastloop)
                {
                    s = "The Total " + s1 + " draws";
                }
                else if (k == i && !remainder)
                {
                    s = "The Total " + s1 + " draws";
                }
                else
                {
                    s = "The last " + s1 + " draws";
                }
                outFile.WriteLine("\r\n" + s);
                for (n = 1; n <= XLIMIT; n++)
                {
                    if (n <= 5)
                    {
                        bestpicksxball5[sortxball[n, 1], 2]++;
                    }
                }
                analysis_output(sortxball, XLIMIT, outFile);

                if (k == i && !lastloop && remainder)
                {
                    k--;
                    lastloop = true;
                }
            }

            bestpicks_output(bestpicksxball5, XLIMIT, 5, outFile);
            outFile.Close();
        }

        public void outputsort()
        {
            int i;
            string s = "";

            string path;
            path = outputFolderGame + "sortnums.txt";
            s = "These are the EuroMillions sorted numbers for the\r\nrange chosen from the least drawn to the most drawn.\r\n\r\n";
            s = s + "Rank     Numbers 1-5   Totals      Lucky Star   Totals\r\n\r\n";
            StreamWriter outFile = new StreamWriter(path);
            outFile.WriteLine(s);
            for (i = 1; i <= NUMLIMIT; i++)
            {
                s = i.ToString();
                if (i < 10)
                {
                    s = s + " ";
                }
                s = s + "                ";
                if (sortnums[i, 1] < 10)
                {
                    s = s + " ";
                }
                s = s + sortnums[i, 1].ToString();
                s = s + "      ";
                if (sortnums[i, 2] < 10)
                {
                    s = s + " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    s = s + " ";
                }
                s = s + sortnums[i, 2].ToString();
                if (i <= XLIMIT)
                {
                    s = s + "             ";
                    if (sortxball[i, 1] < 10)
                    {
                        s = s + " ";
                    }
                    s = s + sortxball[i, 1].ToString();
                    s = s + "      ";
                    if (sortxball[i, 2] < 10)
                    {
                        s = s + " ";
                    }
                    if (sortxball[i, 2] < 100)
                    {
                        s = s + " ";
                    }
                    s = s + sortxball[i, 2].ToString();
                }
                outFile.WriteLine(s);
            }
            outFile.Close();
            Process.Start("Notepad.exe", path);
        }
    } //end of class
} //end of namespace
