using System;
using System.Collections.Generic;
using System.Linq;

namespace Lottery_C_Sharp
{
	// The number crunching for the combinations, written in C#. Rows and columns are 1-based:
	// a row holds its N numbers in columns 1..N, the highest match in N+1 and its times in N+2.
	public static class dll_imports
	{
		public static int trim_combos_5(int[,] combos, int total, int condition)
		{
			return trim(combos, total, condition, 0, 5, 5);
		}

		public static int trim_combos_5_limit(int[,] combos, int total, int condition, int limit, int count)
		{
			return trim(combos, total, condition, limit, count, 5);
		}

		public static int trim_combos_5_all_no_limit(int[,] combos, int total, int condition, int last)
		{
			return trim(combos, total, condition, 0, 5, 5);
		}

		public static int trim_combos_5_all_limit(int[,] combos, int total, int condition, int limit, int count, int last)
		{
			return trim(combos, total, condition, limit, count, 5);
		}

		public static int trim_combos_6(int[,] combos, int total, int condition)
		{
			return trim(combos, total, condition, 0, 6, 6);
		}

		public static int trim_combos_6_all(int[,] combos, int total, int condition, int sort)
		{
			return trim(combos, total, condition, 0, 6, 6);
		}

		public static int trim_combos_7(int[,] combos, int total, int condition)
		{
			return trim(combos, total, condition, 0, 7, 7);
		}

		public static int trim_combos_7_all(int[,] combos, int total, int condition, int sort)
		{
			return trim(combos, total, condition, 0, 7, 7);
		}

		public static void sort_combos_5(int[,] combos, int total)
		{
			sort(combos, total, 5, false);
		}

		public static void sort_combos_6(int[,] combos, int total)
		{
			sort(combos, total, 6, false);
		}

		public static void sort_combos_7(int[,] combos, int total)
		{
			sort(combos, total, 7, false);
		}

		public static void matches_combos_5(int[,] combos, int total, int draws, int[,] nums)
		{
			matches(combos, total, draws, nums, 5);
		}

		public static void matches_combos_5_all(int[,] combos, int total, int draws, int[,] nums)
		{
			matches(combos, total, draws, nums, 5);
		}

		public static void matches_combos_6(int[,] combos, int total, int draws, int[,] nums)
		{
			matches(combos, total, draws, nums, 6);
		}

		public static void matches_combos_6_all(int[,] combos, int total, int draws, int[,] nums)
		{
			matches(combos, total, draws, nums, 6);
		}

		public static void matches_combos_7(int[,] combos, int total, int draws, int[,] nums)
		{
			matches(combos, total, draws, nums, 7);
		}

		public static void matches_combos_7_all(int[,] combos, int total, int draws, int[,] nums)
		{
			matches(combos, total, draws, nums, 7);
		}

		public static void rand_check_5(int[,] combos, int total, int[,] nums, int draws, int[,] max_nums, float[,] pcts)
		{
			rand_check(combos, total, nums, draws, max_nums, pcts, 5);
		}

		public static void rand_check_6(int[,] combos, int total, int[,] nums, int draws, int[,] max_nums, float[,] pcts)
		{
			rand_check(combos, total, nums, draws, max_nums, pcts, 6);
		}

		public static void rand_check_7(int[,] combos, int total, int[,] nums, int draws, int[,] max_nums, float[,] pcts)
		{
			rand_check(combos, total, nums, draws, max_nums, pcts, 7);
		}

		// Keeps, in order, each row that shares no more than condition numbers with every row kept
		// before it (condition below 0: no match trimming) and has no more than count numbers above limit.
		// A row shares more than condition numbers with a kept row when one of its sets of
		// condition + 1 numbers stands in that row, so the sets of the kept rows are looked up.
		private static int trim(int[,] combos, int total, int condition, int limit, int count, int n)
		{
			HashSet<long> kept_sets = new HashSet<long>();
			int[] row = new int[n];
			int kept = 0;
			for (int i = 1; i <= total; i++)
			{
				for (int c = 0; c < n; c++)
				{
					row[c] = combos[i, c + 1];
				}
				Array.Sort(row);
				List<long> sets = new List<long>();
				if (condition >= 0)
				{
					subsets(row, 0, condition + 1, 0, sets);
				}
				bool keep = (limit <= 0 || above(combos, i, n, limit) <= count) && !sets.Any(kept_sets.Contains);
				if (keep)
				{
					kept++;
					kept_sets.UnionWith(sets);
					for (int c = 0; c < combos.GetLength(1); c++)
					{
						combos[kept, c] = combos[i, c];
					}
				}
			}
			return kept;
		}

		// Adds each set of k numbers of the sorted row from index 'from' on, with the numbers
		// already taken in 'set' (base 128), to sets.
		private static void subsets(int[] row, int from, int k, long set, List<long> sets)
		{
			if (k == 0)
			{
				sets.Add(set);
				return;
			}
			for (int i = from; i <= row.Length - k; i++)
			{
				subsets(row, i + 1, k - 1, set * 128 + row[i], sets);
			}
		}

		// Sorts rows 1..total by numbers, or first by highest match and its times, moving whole rows.
		private static void sort(int[,] combos, int total, int n, bool by_matches)
		{
			int width = combos.GetLength(1);
			int[][] rows = new int[total][];
			for (int i = 0; i < total; i++)
			{
				rows[i] = new int[width];
				for (int c = 0; c < width; c++)
				{
					rows[i][c] = combos[i + 1, c];
				}
			}
			IOrderedEnumerable<int[]> sorted = by_matches ? rows.OrderBy(r => r[n + 1]).ThenBy(r => r[n + 2]) : rows.OrderBy(r => 0);
			for (int c = 1; c <= n; c++)
			{
				int column = c;
				sorted = sorted.ThenBy(r => r[column]);
			}
			int row = 1;
			foreach (int[] r in sorted.ToArray())
			{
				for (int c = 0; c < width; c++)
				{
					combos[row, c] = r[c];
				}
				row++;
			}
		}

		private static void matches(int[,] combos, int total, int draws, int[,] nums, int n)
		{
			ulong[] low = new ulong[draws + 1];
			ulong[] high = new ulong[draws + 1];
			for (int d = 1; d <= draws; d++)
			{
				mask(nums, d, n, out low[d], out high[d]);
			}
			for (int i = 1; i <= total; i++)
			{
				ulong row_low, row_high;
				mask(combos, i, n, out row_low, out row_high);
				int highest = 0, times = 0;
				for (int d = 1; d <= draws; d++)
				{
					int found = shared(row_low & low[d], row_high & high[d]);
					if (found > highest)
					{
						highest = found;
						times = 0;
					}
					if (found == highest)
					{
						times++;
					}
				}
				combos[i, n + 1] = highest;
				combos[i, n + 2] = times;
			}
			sort(combos, total, n, true);
		}

		private static void rand_check(int[,] combos, int total, int[,] nums, int draws, int[,] max_nums, float[,] pcts, int n)
		{
			ulong[] low = new ulong[total + 1];
			ulong[] high = new ulong[total + 1];
			for (int q = 1; q <= total; q++)
			{
				mask(combos, q, n, out low[q], out high[q]);
			}
			for (int d = 1; d <= draws; d++)
			{
				ulong draw_low, draw_high;
				mask(nums, d, n, out draw_low, out draw_high);
				int[] j = new int[n + 1];
				for (int q = 1; q <= total; q++)
				{
					j[shared(low[q] & draw_low, high[q] & draw_high)]++;
				}
				int sum = 0;
				for (int k = 0; k <= n; k++)
				{
					if (j[k] > 0)
					{
						max_nums[d, 1] = k;
						max_nums[d, 2] = j[k];
					}
					sum += k * j[k];
					pcts[d, 2 + k] = (float)j[k] / total * 100;
				}
				pcts[d, 1] = (float)sum / total;
			}
		}

		// The numbers of a row as bits, for counting the numbers two rows share: 1..63 in low, 64..127 in high.
		private static void mask(int[,] array, int row, int n, out ulong low, out ulong high)
		{
			low = 0;
			high = 0;
			for (int c = 1; c <= n; c++)
			{
				int number = array[row, c];
				if (number < 64)
				{
					low |= 1UL << number;
				}
				else
				{
					high |= 1UL << (number - 64);
				}
			}
		}

		private static int above(int[,] combos, int row, int n, int limit)
		{
			int count = 0;
			for (int c = 1; c <= n; c++)
			{
				if (combos[row, c] > limit)
				{
					count++;
				}
			}
			return count;
		}

		private static int shared(ulong low, ulong high)
		{
			int count = 0;
			for (; low != 0; low &= low - 1)
			{
				count++;
			}
			for (; high != 0; high &= high - 1)
			{
				count++;
			}
			return count;
		}
	}
}
