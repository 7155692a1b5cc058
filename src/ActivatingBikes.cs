/*
 * Swaps the starting bikes for the ending set when an object named "Body" enters the trigger. The
 * static starting flag keeps its value across scene loads, so later Awake calls turn off the
 * Ending objects instead of turning on Starting.
 */
using UnityEngine;

public class ActivatingBikes : MonoBehaviour
{
	public GameObject[] Starting;
	public GameObject[] Ending;
    public static bool starting = true;

    void Awake()
    {
        if (starting == true)
        {
            for (int i = 0; i < Starting.Length; i++)
            {
                Starting[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < Ending.Length; i++)
            {
                Ending[i].gameObject.SetActive(false);
            }
        }
    }

	void OnTriggerEnter(Collider col)
	{
        if (col.gameObject.name == "Body")
        {
            for (int i = 0; i < Ending.Length; i++)
            {
                // The object that entered is found through its root, so the whole vehicle is
                // turned off.
                starting = false;
                col.transform.root.gameObject.SetActive(false);
                Ending[i].gameObject.SetActive(true);
            }
        }
	}
}
