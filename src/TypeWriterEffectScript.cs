using UnityEngine;

/// <summary>
/// Reveals fullText a word at a time on the GUIText of this object.
/// </summary>
public class TypeWriterEffectScript : MonoBehaviour {

	public string fullText="The text you want shown on screen with typewriter effect.";
	public string textShownOnScreen;
	public float wordsPerSecond = 2;
	float timeElapsed = 0.0f;

	// Use this for initialization
	void Start () 
	{
		// Levels 1 to 8 pick their mission text. Any other value keeps the text set in the
		// inspector.
		if (PlayerPrefs.GetInt ("LevelSelected") == 1) {
			fullText="Our mission in this level is to load 3 \n motorbikes in the big truck from the\n manufacturing company.";
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 2) {
			fullText="Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 3) {
			fullText="Our mission in this level is to unload\n the motorbikes from the truck towards \n the Show Room.";
		} 
		else if (PlayerPrefs.GetInt ("LevelSelected") == 4) {
			fullText="Our mission in this level is to load 4 \n motorbikes in the big truck from the\n manufacturing company.";
		}
		else if (PlayerPrefs.GetInt ("LevelSelected") == 5) {
			fullText="Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
		}
		else if (PlayerPrefs.GetInt ("LevelSelected") == 6) {
			fullText="Our mission in this level is to unload\n the motorbikes from the truck towards \n the Show Room.";
		}
		else if (PlayerPrefs.GetInt ("LevelSelected") == 7) {
			fullText="Our mission in this level is to load 5 \n motorbikes in the big truck from the\n manufacturing company.";
		}
		else if (PlayerPrefs.GetInt ("LevelSelected") == 8) {
			fullText="Our mission in this level is to drive the big \n truck towards the Show Room by \n following a map.";
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		timeElapsed += Time.deltaTime; //track how long the code has been running for
		// The cast truncates. At 2 words per second, 1.6 s gives 3.2, so 3 words show.
		GetComponent<GUIText>().text = GetWords(fullText, (int)(timeElapsed *wordsPerSecond));
	}

	/// <summary>
	/// Returns the text up to the wordCount-th space. A count of 0 returns an empty string. "Our
	/// mission in" with 2 returns "Our mission".
	/// </summary>
	string GetWords(string text, int wordCount)
	{
		int spaceCount = wordCount; 

		int i;
		for (i=0; i < text.Length; i++) //go through each character
		{
			// Only spaces count as word breaks. The "\n" in the mission texts has spaces around
			// it, so it adds a step of its own.
			if (text[i] == ' ') //if the character is a blank space, then we need to take it out of our count
				spaceCount--;

			if (spaceCount <= 0) //if there is no more "space", then return the string
				return text.Substring(0, i);
		}

		// Reached once wordCount is more than the number of spaces, so the whole text shows.
		return text; 
	}
}
