/*
 * Groups a string line1, a float avg and a float array percent.
 */
namespace Lottery_C_Sharp
{
	public struct Combos_check_analyze_results
	{
		public string line1;
		public float avg;
		public float[] percent;
	}
}
