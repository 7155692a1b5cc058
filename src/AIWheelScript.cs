/*
 * Keeps a wheel mesh in step with its WheelCollider: it spins the mesh by the collider's rpm,
 * turns it by the steer angle, and places it where the tyre meets the ground.
 */
using UnityEngine;

public class AIWheelScript : MonoBehaviour {

    public WheelCollider myWheelCollider;
    private Vector3 Temp;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Converts rpm into degrees for this frame. For example, 120 rpm over 0.02 s is 2 × 360 ×
        // 0.02 = 14.4 degrees.
        transform.Rotate(myWheelCollider.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        Temp = this.transform.localEulerAngles;
        Temp.y = myWheelCollider.steerAngle - transform.localEulerAngles.z;
        this.transform.localEulerAngles = Temp;


        RaycastHit wheelHit;
        Vector3 wheelPosition;
        // The ray reaches as far as the fully extended wheel. On a hit, the wheel centre sits one
        // radius above the contact point; otherwise the wheel hangs at full suspension length.
        if (Physics.Raycast(myWheelCollider.transform.position, -myWheelCollider.transform.up, out wheelHit, (myWheelCollider.radius + myWheelCollider.suspensionDistance)))
        {
            wheelPosition = wheelHit.point + myWheelCollider.transform.up * myWheelCollider.radius;
        }
        else
        {
            wheelPosition = myWheelCollider.transform.position - myWheelCollider.transform.up * myWheelCollider.suspensionDistance;
        }

        this.transform.position = wheelPosition;


    }


}
