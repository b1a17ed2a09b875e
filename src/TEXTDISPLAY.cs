/*
 * A component with empty Start, Update and Main methods.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class TEXTDISPLAY : MonoBehaviour {
	public virtual void Start () {
	}
	public virtual void Update () {
	}
	public virtual void Main () {
	}
}
