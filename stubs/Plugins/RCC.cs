// Stand-in for the car and motorbike controller assets: only the members the game's scripts call.
// They drive nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static GameObject GameOver;
	public float brakeInput;
	public float handbrakeInput;
}

public class RCCCarCamera : MonoBehaviour { }

public class RCCCamManager : MonoBehaviour { }

public class RMCRealisticMotorcycleController : MonoBehaviour
{
	public static GameObject Gameover;
}
