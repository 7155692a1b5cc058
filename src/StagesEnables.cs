/*
 * Drives the stage-select menu. Start gives each stage button either its own texture or the shared
 * LookTexture, based on the saved WhichLevel progress. Update starts a stage while the pointer is
 * held over a button whose texture is not LookTexture: it writes the stage number (button index
 * plus one) to LevelSelected, dims the button and loads the scene named "level". That scene's
 * checkpoint and timer scripts read the stage number. The texture comparison is the only lock
 * test, so the textures set in Start decide which stages can be chosen.
 */
using UnityEngine;

public class StagesEnables : MonoBehaviour {
	
	/// <summary>
	/// Update addresses buttons 0 to 14 directly, so this array needs at least 15 entries.
	/// StageTexture needs an entry for every index that Start unlocks.
	/// </summary>
	public Transform[] StagesObjects;
	public Texture LookTexture;
	public Texture[] StageTexture;
	string SceneName;


	// Use this for initialization
	void Awake () {

	}

	 void Start()
	{
		// A missing WhichLevel key reads as 0, so a fresh player lands here with only the first
		// stage showing its own texture.
		if(PlayerPrefs.GetInt("WhichLevel") == 0 || PlayerPrefs.GetInt("WhichLevel") == -1 )
		{
			PlayerPrefs.SetInt("Menu",1);
			for(int i = 0 ; i < StagesObjects.Length ; i++)
			{
				if(i<=0)
				{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = StageTexture[i];
				}
				else{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = LookTexture;
				}
			}
		}

		else if(PlayerPrefs.GetInt("WhichLevel") != 0 || PlayerPrefs.GetInt("WhichLevel") != - 1)
		{

			PlayerPrefs.SetInt("Menu",1);
			for(int i = 0 ; i < StagesObjects.Length ; i++)
			{
				// This branch runs for any value other than 0 and -1, which the first branch
				// takes. Stage i opens when i is at most WhichLevel, so a value of 3 opens buttons
				// 0 to 3 and locks 4 onward. A value below -1 locks every button.
				if(i<=PlayerPrefs.GetInt("WhichLevel"))
				{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = StageTexture[i];
				}
				else{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = LookTexture;
				}
			}
			
		}
	}

	void Update()
	{
		// GetMouseButton is true on every frame the button is held, not only the first. Each held
		// frame over an open stage therefore repeats the write, the Invoke and the dimming.
		if(Input.GetMouseButton(0) && StagesObjects[0].GetComponent<GUITexture>().HitTest (Input.mousePosition) )
		{
					if(StagesObjects[0].GetComponent<GUITexture>().texture != LookTexture)
						{
						PlayerPrefs.SetInt("LevelSelected",1);
						print(PlayerPrefs.GetInt("LevelSelected"));
									// LoadLevel is found by name through Unity's Invoke, so
									// renaming that method breaks this call without a compile
									// error.
									Invoke("LoadLevel",0.0f);
									ChangeOpacity(StagesObjects[0]);
							}

					
		}

		// The remaining blocks repeat the same test for buttons 1 to 14, each writing its index
		// plus one, so button 6 selects level 7.
		if(Input.GetMouseButton(0)&& StagesObjects[1].GetComponent<GUITexture>().HitTest (Input.mousePosition) )
		{
			if(StagesObjects[1].GetComponent<GUITexture>().texture != LookTexture)
				{
								PlayerPrefs.SetInt("LevelSelected",2);
					Invoke("LoadLevel",0.0f);
					ChangeOpacity(StagesObjects[1]);
				}
		}

		if(Input.GetMouseButton(0) && StagesObjects[2].GetComponent<GUITexture>().HitTest (Input.mousePosition) )
		{
			if(StagesObjects[2].GetComponent<GUITexture>().texture != LookTexture)
			{
				PlayerPrefs.SetInt("LevelSelected",3);
			Invoke("LoadLevel",0.0f);
			ChangeOpacity(StagesObjects[2]);
				}
		}

		if(Input.GetMouseButton(0) && StagesObjects[3].GetComponent<GUITexture>().HitTest (Input.mousePosition) )
		{
			if(StagesObjects[3].GetComponent<GUITexture>().texture != LookTexture)
			{
				PlayerPrefs.SetInt("LevelSelected",4);
			Invoke("LoadLevel",0.0f);
			ChangeOpacity(StagesObjects[3]);
				}
		}

		if(Input.GetMouseButton(0) && StagesObjects[4].GetComponent<GUITexture>().HitTest (Input.mousePosition) )
		{
			if(StagesObjects[4].GetComponent<GUITexture>().texture != LookTexture)
			{
				PlayerPrefs.SetInt("LevelSelected",5);
			Invoke("LoadLevel",0.0f);
			ChangeOpacity(StagesObjects[4]);
				}
		}

		if(Input.GetMouseButton(0) && StagesObjects[5].GetComponent<GUITexture>().HitTest (Input.mousePosition) )
		{
			if(StagesObjects[5].GetComponent<GUITexture>().texture != LookTexture)
			{
				PlayerPrefs.SetInt("LevelSelected",6);
			Invoke("LoadLevel",0.0f);
			ChangeOpacity(StagesObjects[5]);
				}
		}
        if (Input.GetMouseButton(0) && StagesObjects[6].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[6].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 7);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[6]);
            }
        }

        if (Input.GetMouseButton(0) && StagesObjects[7].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[7].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 8);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[7]);
            }
        }
        if (Input.GetMouseButton(0) && StagesObjects[8].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[8].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 9);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[8]);
            }
        }
        if (Input.GetMouseButton(0) && StagesObjects[9].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[9].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 10);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[9]);
            }
        }

        if (Input.GetMouseButton(0) && StagesObjects[10].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[10].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 11);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[10]);
            }
        }

        if (Input.GetMouseButton(0) && StagesObjects[11].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[11].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 12);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[11]);
            }
        }

        if (Input.GetMouseButton(0) && StagesObjects[12].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[12].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 13);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[12]);
            }
        }

        if (Input.GetMouseButton(0) && StagesObjects[13].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[13].GetComponent<GUITexture>().texture != LookTexture)
            { 
                PlayerPrefs.SetInt("LevelSelected", 14);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[13]);
            }
        }

        if (Input.GetMouseButton(0) && StagesObjects[14].GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (StagesObjects[14].GetComponent<GUITexture>().texture != LookTexture)
            {
                PlayerPrefs.SetInt("LevelSelected", 15);
                Invoke("LoadLevel", 0.0f);
                ChangeOpacity(StagesObjects[14]);
            }
        }
    }

	/// <summary>
	/// Loads the scene by name; the loaded scene reads LevelSelected to pick its checkpoints and
	/// countdown.
	/// </summary>
	void LoadLevel()
	{
		Application.LoadLevel("level");
			
	}

	/// <summary>
	/// Color is a struct, so the colour is copied out, only its alpha is lowered to 0.4, and the
	/// copy is written back. Changing the copy alone would leave the GUITexture unchanged.
	/// </summary>
	void ChangeOpacity(Transform Obj)
	{
		Color Col;
		Col = Obj.GetComponent<GUITexture>().color;
		Col.a = 0.4f;
		Obj.GetComponent<GUITexture>().color = Col;
	}
	

	
}
