/// <summary>
/// Finds globalvars on the ROOT object and calls its SHOWCANVAS method from Main.
/// </summary>
[System.Serializable]
public class testcredits : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
        VARS = (globalvars)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        VARS.SHOWCANVAS();
    }

    private globalvars VARS;
}
