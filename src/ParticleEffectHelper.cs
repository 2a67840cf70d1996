/*
 * Holds three effect templates and publishes itself as the static Instance in Awake, so other
 * scripts can spawn a copy of an effect at a given position.
 */
using UnityEngine;

public class ParticleEffectHelper : MonoBehaviour {

	public static ParticleEffectHelper Instance;

	public GameObject explosionEffect;
	public GameObject coinEffect;
	public GameObject riddleCoinEffect;

	void Awake () {
		Instance = this;
	}

	public void Explosion (Vector3 position) {
		Instantiate(explosionEffect, position, Quaternion.identity);
	}

	public void CoinEffect (Vector3 position) {
		Instantiate(coinEffect, position, Quaternion.identity);
	}

	public void RiddleCoinEffect (Vector3 position) {
		Instantiate(riddleCoinEffect, position, Quaternion.identity);
	}
}
