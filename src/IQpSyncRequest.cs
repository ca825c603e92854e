/// <summary>
/// A change to a control that another thread asks for; CanvasCode applies it in Update.
/// </summary>
public interface IQpSyncRequest
{
}
