/// <summary>
/// Keeps one persistent object holding integer counters: a played-level value, nine rewards and ten
/// event-completed values. Main makes the object survive scene loads, removes any extra copy, and
/// sets every counter to zero.
/// </summary>
[System.Serializable]
public class tempvars : UnityEngine.MonoBehaviour
{
    public virtual void DESTROYVARS()
    {
        // Destroys the whole game object, not just this component, so every counter on it goes
        // away as well.
        UnityEngine.Object.Destroy(this.transform.gameObject);
    }

    public virtual void Main()
    {
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
        // FindObjectsOfType counts this instance too, so a result above one means a copy already
        // exists, and this one removes its own object.
        if (UnityEngine.Object.FindObjectsOfType(this.GetType()).Length > 1)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // Unity destroys objects at the end of the frame, so these resets still run on a copy that
        // has just been marked for destruction.
        levelplayed = 0;
        reward1 = 0;
        reward2 = 0;
        reward3 = 0;
        reward4 = 0;
        reward5 = 0;
        reward6 = 0;
        reward7 = 0;
        reward8 = 0;
        reward9 = 0;
        event1completed = 0;
        event2completed = 0;
        event3completed = 0;
        event4completed = 0;
        event5completed = 0;
        event6completed = 0;
        event7completed = 0;
        event8completed = 0;
        event9completed = 0;
        event10completed = 0;
    }

    public int levelplayed;

    public int reward1;

    public int reward2;

    public int reward3;

    public int reward4;

    public int reward5;

    public int reward6;

    public int reward7;

    public int reward8;

    public int reward9;

    public int event1completed;

    public int event2completed;

    public int event3completed;

    public int event4completed;

    public int event5completed;

    public int event6completed;

    public int event7completed;

    public int event8completed;

    public int event9completed;

    public int event10completed;
}
