using UnityEngine;

/// <summary>
/// A three-car selection carousel. A click on the Next button moves the counter up and any other
/// button moves it down, wrapping between 0 and 2. Only the matching car is shown, and the static
/// CarSelectedIndex holds the current choice for other scripts.
/// </summary>
public class Button_Which_Show_Car_OneByOne : MonoBehaviour {

	public GameObject Car1;
	public GameObject Car2;
    public GameObject Car3;
	public GameObject LockText;
	public static int CounterForCar =0;
	public static int CarSelectedIndex;
	// Use this for initialization
	void Awake () {
		LockText.gameObject.SetActive(false);
        CounterForCar = 0;
        // The counter was just reset to 0, so only the first branch can run in Awake.
        if(CounterForCar == 0)
        {
            CarSelectedIndex = 0;
            Car1.SetActive(true);
            Car2.SetActive(false);
            Car3.SetActive(false);
        }
        else if(CounterForCar == 1)
        {
            CarSelectedIndex = 1;
            Car2.SetActive(true);
            Car1.SetActive(false);
            Car3.SetActive(false);
        }
        else if (CounterForCar == 2)
        {
            CarSelectedIndex = 2;
            Car3.SetActive(true);
            Car2.SetActive(false);
            Car1.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () 
	{

        if (Input.GetMouseButtonDown(0))
        {
            // Mouse clicks are tested against this button's GUITexture rectangle, so each button
            // instance reacts only to clicks on itself.
            if (GetComponent<GUITexture>().HitTest (Input.mousePosition))
			{

				// Any button with a different name counts as Previous.
				if (gameObject.name  == "Next Button") {
                    // Example: Next at 2 wraps to 0, and Previous at 0 wraps to 2.
                    if(CounterForCar < 2)
                    {
                        CounterForCar++;

                    }
                    else
                    {
                        CounterForCar = 0;
                    }
                  
				}
				else 
				{
                    if(CounterForCar > 0)
                    {
                        CounterForCar--;

                    }
                    else
                    {
                        CounterForCar = 2;
                    }
				}


                // LockText is hidden in every branch, so nothing here ever shows it.
                if(CounterForCar  == 0)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 0;
                    Car1.SetActive(true);
                    Car2.SetActive(false);
                    Car3.SetActive(false);
                }
                else if(CounterForCar == 1)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 1;
                    Car2.SetActive(true);
                    Car1.SetActive(false);
                    Car3.SetActive(false);
                }
                else if(CounterForCar == 2)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 2;
                    Car3.SetActive(true);
                    Car2.SetActive(false);
                    Car1.SetActive(false);
                }
			}
        }
	}
	void ChangeOpacity(GUITexture Obj)
	{
		// Only the alpha changes to 0.2; the colour channels stay as they were.
		Color TempColour = Obj.color;
		TempColour.a = 0.2f;
		Obj.color = TempColour;
	}
}
