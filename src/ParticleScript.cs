using UnityEngine;

/// <summary>
/// Singleton set in Awake, as SoundEffectsHelper; each method makes its effect prefab at a position.
/// </summary>
public class ParticleScript : MonoBehaviour
{
	public static ParticleScript Instance;
	public GameObject WaterDropEffect;
	public GameObject FireWorksEffect;

	void Awake()
	{
		Instance = this;
	}

	public void WaterDropEffectMethod(Vector3 position)
	{
		MakeEffect(WaterDropEffect, position);
	}

	public void FireWorksMethod(Vector3 position)
	{
		MakeEffect(FireWorksEffect, position);
	}

	void MakeEffect(GameObject prefab, Vector3 position)
	{
		Instantiate(prefab, position, Quaternion.identity);
	}
}
