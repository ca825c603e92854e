using System.Runtime.InteropServices;

/// <summary>
/// The header of a frame on the Hall's TCP stream, both ways: the command byte and the length of
/// the payload that follows it (little-endian).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct HEAD_BASE
{
	public byte cbCmd;
	public ushort wLength;
}
