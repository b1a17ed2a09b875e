/*
 * Destroys its own object once its particle system's duration plus start lifetime has elapsed.
 */
using System;
using UnityEngine;

[Serializable]
public class particleDestroyer : MonoBehaviour
{
	public virtual void Main() => UnityEngine.Object.Destroy(gameObject, gameObject.GetComponent<ParticleSystem>().duration + gameObject.GetComponent<ParticleSystem>().startLifetime);
}
