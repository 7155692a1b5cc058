using UnityEngine;

/// <summary>
/// Off until a stage ends; then fades FadeTexture from clear to opaque over FadeTime seconds and
/// loads LevelName.
/// </summary>
public class FadeScript : MonoBehaviour {

	public GUITexture FadeTexture;
	public float FadeTime = 2f;
	public string LevelName;
	float alpha = 0;

	void Update () {

		alpha += Time.deltaTime / FadeTime;
		Color Col = FadeTexture.color;
		Col.a = alpha;
		FadeTexture.color = Col;
		// Once opaque, the next scene loads.
		if(alpha >= 1)
		{
			Application.LoadLevel(LevelName);
		}
	}
}
