/// <summary>
/// The receiver that the game's Lua scripts read a packet from; CanvasCode.Update sets its buffer
/// before each call.
/// </summary>
public class ProtoBuffer
{
    public static ProtoBuffer LuaGetData = null;

    public byte[] buffer;
}
