/*
 * Starts a named animation from a random start time after a random delay. Main sets that time and
 * freezes the clip at speed 0, then the coroutine waits and plays it at animationSpeed.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class animstartrandom : MonoBehaviour {
	public float animationSpeed;
	public float randomDelay;
	public int randomRange1;
	public int randomRange2;
	public string animationName;
	private int randomStartframe = 0;
	public virtual IEnumerator animateStuff () {
		yield return new WaitForSeconds(UnityEngine.Random.Range(0, randomDelay) );
		GetComponent<Animation>()[animationName].time = randomStartframe;
		GetComponent<Animation>()[animationName].speed = animationSpeed;
		GetComponent<Animation>().Play(animationName);
	}
	public virtual void Main () {
		// Int Range excludes randomRange2, so 0 and 10 give 0 to 9.
		randomStartframe = UnityEngine.Random.Range(randomRange1, randomRange2);
		GetComponent<Animation>()[animationName].time = randomStartframe;
		GetComponent<Animation>()[animationName].speed = 0;
		GetComponent<Animation>().Play(animationName);
		StartCoroutine(animateStuff());
	}
}
