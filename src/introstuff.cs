/*
 * A serializable MonoBehaviour whose constructor and Main are both empty.
 */
using UnityEngine;
[System.Serializable]
public class introstuff : MonoBehaviour
{
    public introstuff()
    {
    }

    public virtual void Main()
    {
    }
}
