/*
 * Plays particles at one third of count, then adds count as experience.
 */
using UnityEngine;

public class Expeff : MonoBehaviour {
	public void Setting (int count){
		ParticleSystem ps = GetComponent<ParticleSystem>();
		ps.maxParticles = count/3;
		ps.Play();
		GameManager.GM.addExp(count);
	}
}
