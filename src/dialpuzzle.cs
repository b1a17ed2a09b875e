/*
 * Empty component whose only method, Main, does nothing.
 */
using UnityEngine; 

[System.Serializable]
public class dialpuzzle : MonoBehaviour { 

	public virtual void Main () { 
	}
}
