/*
 * Plays the water splash clip once at this object's position at volume 1, reached through the
 * static Instance that the latest Awake sets.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour
{
	public static SoundEffectsHelper Instance;
    public AudioClip WaterSplashSound;
	private static float Volume = 1f;

	void Awake()
	{
		Instance = this;
	}

    public void WaterSplashSoundEffect()
    {
        MakeSound(WaterSplashSound);
    }
	
	void MakeSound(AudioClip originalClip)
	{
		AudioSource.PlayClipAtPoint(originalClip, transform.position, Volume);
	}
}
