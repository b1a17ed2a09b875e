/// <summary>
/// Shows elapsed time as MM:SS in the TIMERTEXT UI text, measured from Start plus saved seconds
/// read from globalvars. While timeron is set, OnGUI recomputes the time and writes the whole
/// seconds back to globalvars.timeinsecs. The pause, unpause and stop methods switch that flag.
/// </summary>
[System.Serializable]
public class timerScript : UnityEngine.MonoBehaviour
{
    public timerScript()
    {
        this.timeron = true;
    }

    public virtual void Start()
    {
        this.startTime = UnityEngine.Time.time;
    }

    public virtual void wait1sec()
    {
        // This runs through Invoke half a second after Main, so until then timeloaded is 0 and the
        // clock counts only from Start.
        this.timeloaded = this.VARS.totalsecondssaved;
        UnityEngine.MonoBehaviour.print("TIME LOADED = " + this.timeloaded);
    }

    public virtual void OnGUI()
    {
        if (this.timeron == true)
        {
            this.guiTime = (UnityEngine.Time.time - this.startTime) + this.timeloaded;
            // A guiTime of 125.7 gives 2 minutes and 5 seconds, shown as 02:05; minutes has no
            // cap, so 3600 seconds shows as 60:00.
            this.minutes = (int)(this.guiTime / 60);
            this.seconds = (int)(this.guiTime % 60);
            this.VARS.timeinsecs = (int)this.guiTime;
            this.textTime = string.Format("{0:00}:{1:00}", this.minutes, this.seconds);
            this.timertextObject.text = this.textTime;
        }
    }

    public virtual void pauseTimer()
    {
        this.timeron = false;
        this.currentTime = this.guiTime;
    }

    public virtual void unpauseTimer()
    {
        this.timeron = true;
        this.overallTime = UnityEngine.Time.time;
        this.startTime = this.overallTime - this.currentTime + this.timeloaded;
    }

    public virtual void stopTimer()
    {
        this.timeron = false;
    }

    public virtual void Main()
    {
        this.VARS = (globalvars)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        this.totalseconds = 0;
        this.timertextObject = (UnityEngine.UI.Text)UnityEngine.GameObject.Find("TIMERTEXT").GetComponent(typeof(UnityEngine.UI.Text));
        this.Invoke("wait1sec", 0.5F);
    }

    public globalvars VARS;

    private float startTime;

    private float pausedTime;

    private float currentTime;

    private float overallTime;

    public string textTime;

    public bool timeron;

    public int minutes;

    public int seconds;

    public int totalseconds;

    public int timeloaded;

    public UnityEngine.UI.Text timertextObject;

    public float guiTime;
}
