using System.Runtime.InteropServices;

/// <summary>
/// The two leading bytes of a game message (17): the main command and the sub command that
/// ParseRecv.OnGameMessage reads at data[1].
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct GameDataHeader
{
	public byte cbMainCmd;
	public byte cbSubCmd;
}
