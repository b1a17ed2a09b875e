/*
 * A component with an empty Main method and nothing else.
 */
using UnityEngine;
[System.Serializable]
public class CLOSEUP : MonoBehaviour {
	public virtual void Main () {
	}
}
