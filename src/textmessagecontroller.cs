/// <summary>
/// Component whose only method, Main, has an empty body.
/// </summary>
[System.Serializable]
public class textmessagecontroller : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
    }
}
