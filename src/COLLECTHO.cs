/*
 * Removes the object when it is clicked and sets itemMODE to 1 on the globalvars component, which
 * Main must first fetch from ROOT.
 */
using UnityEngine;
[System.Serializable]
public class COLLECTHO : MonoBehaviour {
	private globalvars global;
	public int HOID = 0;
	public virtual void OnMouseDown () {
		Destroy(gameObject);
		global.itemMODE = 1;
		global.DESCRIPTION = "the intention is that 'itemMODE' will be used for hidden objects that are collected. is used for  WHEN THE OBJECT IS COLLECTED. ONLY CLIKED WHEN THE MODE IS SET TO HO";
	}
	public virtual void Main () {
		global = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
	}
}
