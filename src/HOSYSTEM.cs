/*
 * A component whose only member, Main, does nothing.
 */
using UnityEngine;
[System.Serializable]
public class HOSYSTEM : MonoBehaviour {
	public virtual void Main () {
	}
}
