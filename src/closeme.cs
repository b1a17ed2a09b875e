/*
 * Destroys the parent object, and with it all of its children, when CLOSEME is called.
 */
using UnityEngine;
[System.Serializable]
public class closeme : MonoBehaviour
{
	public virtual void CLOSEME()
	{
		print("CLOSEME CLICKED");
		Destroy(transform.parent.gameObject);
	}
	public virtual  void Main()
	{
	}
}
