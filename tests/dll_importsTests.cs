/*
 * Calls the dll_imports trim, sort, match and random-check routines on small arrays built by
 * Combos, and reads the results back with Row. The arrays count rows and columns from 1. A set's N
 * numbers sit in columns 1 to N; after matching, its highest match and the times it occurred sit
 * in columns N + 1 and N + 2. Each test's expected rows are worked out by hand from the inputs.
 */
using Xunit;

namespace Lottery_C_Sharp.Tests
{
	public class dll_importsTests
	{
		// Rows of numbers into a combos array of the given width (row 0 and column 0 unused).
		private static int[,] Combos(int width, params int[][] rows)
		{
			// Two rows more than given: row 0 is unused and the last row stays all zero. With
			// width 9 and five-number rows, columns 6 to 8 stay 0 unless a row gives more values.
			int[,] combos = new int[rows.Length + 2, width];
			for (int i = 0; i < rows.Length; i++)
			{
				for (int c = 0; c < rows[i].Length; c++)
				{
					combos[i + 1, c + 1] = rows[i][c];
				}
			}
			return combos;
		}

		private static int[] Row(int[,] combos, int row, int columns)
		{
			// Reads columns 1 up to the given count of one row, skipping column 0.
			int[] r = new int[columns];
			for (int c = 0; c < columns; c++)
			{
				r[c] = combos[row, c + 1];
			}
			return r;
		}

		[Fact]
		public void Trim_keeps_in_order_each_row_sharing_no_more_than_the_condition_with_the_rows_kept()
		{
			int[,] combos = Combos(9, new[] { 1, 2, 3, 4, 5, 0, 7 }, new[] { 1, 2, 6, 7, 8, 0, 8 }, new[] { 1, 6, 7, 8, 9, 0, 9 }, new[] { 3, 4, 10, 11, 12 });
			// Row 2 shares 1 and 2 with row 1, and row 4 shares 3 and 4, so both go. Row 3 shares
			// only 1 and moves up to row 2 with its extra columns.
			Assert.Equal(2, dll_imports.trim_combos_5(combos, 4, 1));
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 0, 7 }, Row(combos, 1, 7));
			Assert.Equal(new[] { 1, 6, 7, 8, 9, 0, 9 }, Row(combos, 2, 7));
			combos = Combos(9, new[] { 1, 2, 3, 4, 5 }, new[] { 1, 2, 6, 7, 8 }, new[] { 1, 6, 7, 8, 9 });
			// Two shared numbers are allowed here, so row 2 stays. Row 3 shares 1, 6, 7 and 8 with
			// row 2 and goes.
			Assert.Equal(2, dll_imports.trim_combos_5_all_no_limit(combos, 3, 2, 1));
			Assert.Equal(new[] { 1, 2, 6, 7, 8 }, Row(combos, 2, 5));
		}

		[Fact]
		public void Trim_with_a_limit_drops_rows_with_too_many_numbers_above_it_and_a_condition_below_0_trims_no_matches()
		{
			int[,] combos = Combos(8, new[] { 1, 2, 3, 41, 42 }, new[] { 1, 2, 3, 4, 45 }, new[] { 1, 2, 3, 4, 5 });
			// At -1 shared numbers are not checked, so rows sharing four numbers stay. The row
			// with two numbers above 40 is dropped, and the row with a single 45 is kept.
			Assert.Equal(2, dll_imports.trim_combos_5_limit(combos, 3, -1, 40, 1));
			Assert.Equal(new[] { 1, 2, 3, 4, 45 }, Row(combos, 1, 5));
			Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Row(combos, 2, 5));
			combos = Combos(8, new[] { 60, 61, 62, 63, 64 }, new[] { 60, 65, 66, 67, 68 }, new[] { 63, 64, 69, 70, 71 });
			// Row 2 shares only 60 with row 1 and stays; row 3 shares 63 and 64 and goes. No
			// number is above 75.
			Assert.Equal(2, dll_imports.trim_combos_5_all_limit(combos, 3, 1, 75, 0, 0));
			Assert.Equal(new[] { 60, 65, 66, 67, 68 }, Row(combos, 2, 5));
		}

		[Fact]
		public void Sort_orders_rows_by_their_numbers_and_moves_the_matches_with_them()
		{
			int[,] combos = Combos(8, new[] { 2, 3, 4, 5, 6, 1, 9 }, new[] { 1, 3, 4, 5, 7, 2, 8 }, new[] { 1, 3, 4, 5, 6, 3, 7 });
			// Rows compare number by number: 1 3 4 5 6 comes before 1 3 4 5 7, which comes before
			// 2 3 4 5 6, and columns 6 and 7 move along with their rows.
			dll_imports.sort_combos_5(combos, 3);
			Assert.Equal(new[] { 1, 3, 4, 5, 6, 3, 7 }, Row(combos, 1, 7));
			Assert.Equal(new[] { 1, 3, 4, 5, 7, 2, 8 }, Row(combos, 2, 7));
			Assert.Equal(new[] { 2, 3, 4, 5, 6, 1, 9 }, Row(combos, 3, 7));
		}

		[Fact]
		public void Matches_give_the_highest_match_and_its_times_and_sort_by_them_then_by_numbers()
		{
			int[,] nums = Combos(6, new[] { 1, 2, 3, 10, 11 }, new[] { 1, 2, 3, 12, 13 }, new[] { 20, 21, 22, 23, 24 });
			int[,] combos = Combos(8, new[] { 1, 2, 3, 4, 5 }, new[] { 20, 21, 30, 31, 32 }, new[] { 10, 11, 12, 13, 40 }, new[] { 5, 6, 7, 8, 9 });
			// 1 2 3 4 5 finds 3 in draws 1 and 2, so 3 twice. 10 11 12 13 40 finds 2 twice, and 20
			// 21 30 31 32 finds 2 once. 5 6 7 8 9 finds nothing in all three draws, so 0 three
			// times. Sorting ascending by match, then times, gives the order checked.
			dll_imports.matches_combos_5(combos, 4, 3, nums);
			Assert.Equal(new[] { 5, 6, 7, 8, 9, 0, 3 }, Row(combos, 1, 7));
			Assert.Equal(new[] { 20, 21, 30, 31, 32, 2, 1 }, Row(combos, 2, 7));
			Assert.Equal(new[] { 10, 11, 12, 13, 40, 2, 2 }, Row(combos, 3, 7));
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 3, 2 }, Row(combos, 4, 7));
		}

		[Fact]
		public void Rand_check_counts_the_sets_by_numbers_found_in_each_draw()
		{
			int[,] nums = Combos(6, new[] { 1, 2, 3, 4, 5 });
			int[,] combos = Combos(8, new[] { 1, 2, 3, 7, 8 }, new[] { 1, 9, 10, 11, 12 }, new[] { 1, 2, 13, 14, 15 }, new[] { 16, 17, 18, 19, 20 });
			int[,] max_nums = new int[2, 3];
			float[,] pcts = new float[2, 8];
			// Against the draw 1 2 3 4 5 the sets find 3, 1, 2 and 0 numbers. That gives a highest
			// of 3 once and a mean of 1.5. Each found count from 0 to 3 is 25 percent, and no set
			// finds 4 or 5.
			dll_imports.rand_check_5(combos, 4, nums, 1, max_nums, pcts);
			Assert.Equal(new[] { 3, 1 }, new[] { max_nums[1, 1], max_nums[1, 2] });
			Assert.Equal(new[] { 1.5f, 25, 25, 25, 25, 0, 0 }, new[] { pcts[1, 1], pcts[1, 2], pcts[1, 3], pcts[1, 4], pcts[1, 5], pcts[1, 6], pcts[1, 7] });
		}

		[Fact]
		public void Six_and_seven_number_sets_keep_their_matches_in_columns_N_plus_1_and_N_plus_2()
		{
			int[,] nums = Combos(8, new[] { 1, 2, 3, 4, 5, 6, 7 }, new[] { 1, 2, 3, 4, 5, 6, 8 });
			int[,] six = Combos(9, new[] { 1, 2, 3, 4, 5, 6 }, new[] { 1, 2, 3, 4, 5, 9 }, new[] { 11, 12, 13, 14, 15, 16 });
			// Row 2 shares five numbers with row 1 and is dropped, leaving two rows.
			Assert.Equal(2, dll_imports.trim_combos_6_all(six, 3, 4, 1));
			// 1 to 6 finds six in both draws, and 11 to 16 finds none in both, so 0 twice sorts
			// first. The match and times land in columns 7 and 8.
			dll_imports.matches_combos_6_all(six, 2, 2, nums);
			Assert.Equal(new[] { 11, 12, 13, 14, 15, 16, 0, 2 }, Row(six, 1, 8));
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 6, 2 }, Row(six, 2, 8));
			int[,] seven = Combos(10, new[] { 1, 2, 3, 4, 5, 6, 7 }, new[] { 8, 9, 10, 11, 12, 13, 14 });
			// 1 to 7 finds 7 in draw 1 and 6 in draw 2, so 7 once. 8 to 14 finds only 8 in draw 2,
			// so 1 once, and sorts first. Columns 8 and 9 hold these values.
			dll_imports.matches_combos_7(seven, 2, 2, nums);
			Assert.Equal(new[] { 8, 9, 10, 11, 12, 13, 14, 1, 1 }, Row(seven, 1, 9));
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 7, 1 }, Row(seven, 2, 9));
		}
	}
}
