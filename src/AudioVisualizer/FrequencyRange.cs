/*
 * Lists frequency bands from SubBase to VeryHigh, then a Decibal entry.
 */
namespace AudioVisualizer
{
	public enum FrequencyRange
	{
		SubBase, Bass, LowMidrange, Midrange, UpperMidrange, High, VeryHigh, Decibal
	}
}
