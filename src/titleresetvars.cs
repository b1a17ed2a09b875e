/// <summary>
/// When clicked, resets all globalvars values on the TITLECONTROL object, then removes its own game
/// object.
/// </summary>
[System.Serializable]
public class titleresetvars : UnityEngine.MonoBehaviour
{
    public virtual void CLICKRESET()
    {
        // The NEWlevelloaded guard means repeated clicks made before the destroy takes effect
        // trigger only one reset.
        if (!this.NEWlevelloaded)
        {
            this.NEWlevelloaded = true;
            this.VARS.resetALLVARS();
            UnityEngine.MonoBehaviour.print("HOW TO RESET ALL CLICKED!!!!");
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
        this.VARS = (globalvars)UnityEngine.GameObject.Find("TITLECONTROL").GetComponent(typeof(globalvars));
        this.NEWlevelloaded = false;
    }

    private globalvars VARS;

    public bool NEWlevelloaded;
}
