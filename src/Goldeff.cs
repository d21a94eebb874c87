/*
 * Caps the particle count at count, plays the effect, then credits count gold.
 */
using UnityEngine;

public class Goldeff : MonoBehaviour {

	public void Setting(int count) {
        ParticleSystem ps = GetComponent<ParticleSystem>();
        ps.maxParticles = count;
        ps.Play();
        GameManager.GM.addGold(count);
	}
}
