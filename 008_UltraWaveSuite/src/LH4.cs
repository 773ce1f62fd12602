/// <summary>
/// Holds two LH2 pairs as fields LW and HW, in that order.
/// </summary>
public struct LH4
{
	public LH2 LW;
	public LH2 HW;
}
