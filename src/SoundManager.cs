using UnityEngine;

/// <summary>
/// Plays the background music and the sound effects. One instance lives across scene loads, so
/// GameManager and the level managers reach it through the static instance.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager instance = null;

	public AudioSource musicSource;     // muzika u pozadini
	public AudioSource efxSource;       // zvucni efekti

	void Awake ()
	{
		// Samo jedan SoundManager postoji; drugi primerak (kad se scena ponovo ucita) se brise.
		if (instance == null)
			instance = this;
		else if (instance != this)
			Destroy (gameObject);

		DontDestroyOnLoad (gameObject);
	}

	// Pusta jedan zvucni efekat.
	public void PlaySingle (AudioClip clip)
	{
		efxSource.clip = clip;
		efxSource.Play ();
	}

	// Pusta muziku u pozadini u krug; ista muzika koja vec svira se ne pokrece ponovo.
	public void PlayBackground (AudioClip clip)
	{
		if (musicSource.clip == clip && musicSource.isPlaying)
			return;

		musicSource.clip = clip;
		musicSource.loop = true;
		musicSource.Play ();
	}
}
