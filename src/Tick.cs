/// <summary>
/// Holds a time value, an active flag and a stored callback, and raises its own event when CallBack
/// is called.
/// </summary>
public class Tick
{

    public float time;

    public CallbackEvent callfunc;

    public bool active = true;

    public Tick()
    {

    }

    public event CallbackEvent Listioner;

    public void CallBack()
    {
        // A null event field means no subscribers, and invoking it would throw.
        if (Listioner != null)
        {
            Listioner();
        }
    }

}
