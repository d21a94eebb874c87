using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager SM;

	public AudioSource CountSound,Alret,Info,Music;

	void Awake () {
		SM=this;
	}

	void Start () {
		// The saved music volume, 0.5 when none is saved (what MusicOption's slider shows).
		Music.volume=AvoEx.EncryptPrefs.GetFloat("Music", 0.5f);
	}

	public void CountSoundSound () {
		CountSound.Play();
	}
	public void AlretSound () {
		Alret.Play();
	}
	public void InfoSound () {
		Info.Play();
	}

	/// <summary>
	/// The sound slider's change: the global volume, which SoundOpen shows.
	/// </summary>
	public void SoundChange (float v) {
		AudioListener.volume=v;
	}
	/// <summary>
	/// The music slider's change: the music volume, kept as "Music" for the next start.
	/// </summary>
	public void MusicChange (float v) {
		Music.volume=v;
		AvoEx.EncryptPrefs.SetFloat("Music", v);
		AvoEx.EncryptPrefs.Save();
	}
}
