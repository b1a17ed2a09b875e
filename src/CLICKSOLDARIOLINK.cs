/*
 * Logs a message and opens a fixed web address when CLICK runs.
 */
using UnityEngine;
[System.Serializable]
public class CLICKSOLDARIOLINK : MonoBehaviour {
	public virtual void CLICK () {
		print("URL PUBLISHER CLICKED = ");
		Application.OpenURL("https://publisher.example/apps");
	}
	public virtual void Main () {
	}
}
