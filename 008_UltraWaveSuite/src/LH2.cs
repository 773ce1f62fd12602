/// <summary>
/// Holds two byte fields, L then H, as one plain value type.
/// </summary>
public struct LH2
{
	public byte L;
	public byte H;
}
