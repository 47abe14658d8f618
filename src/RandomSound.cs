/*
 * Plays one-shot clips on this object's AudioSource, which is fetched on first use. PlayRandom is
 * rate-limited by maxFrequency and avoids repeating the previous clip; PlayExternal plays any
 * given clip with no limit.
 */
using UnityEngine;

public class RandomSound : MonoBehaviour {

	public AudioClip[] sounds;
	public float maxFrequency = 0.3f;
	int lastRnd;
	AudioSource source;
	/// <summary>
	/// Starting at -100 lets the first PlayRandom call pass the rate limit.
	/// </summary>
	float lastPlayedAt = -100;

	void Start () {
	
	}

	public void PlayRandom()
	{
		if(Time.time - lastPlayedAt < maxFrequency)
			return;


		int rnd = -1;
		// With fewer than two clips nothing plays; this also keeps the no-repeat loop below from
		// spinning forever.
		if(sounds.Length < 2)
			return;

		while(rnd == -1 || rnd == lastRnd) 
		{
			rnd = Mathf.FloorToInt(Random.value * sounds.Length);
		}

		if(source == null)
			source = GetComponent<AudioSource>();

		source.PlayOneShot(sounds[rnd]);
		lastRnd = rnd;
		lastPlayedAt = Time.time;
	}

	public void PlayExternal(AudioClip clip)
	{
		if(source == null)
			source = GetComponent<AudioSource>();
		source.PlayOneShot(clip);
	}
}
