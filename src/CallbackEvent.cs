/// <summary>
/// Listener of a Tick.
/// </summary>
public delegate void CallbackEvent();
