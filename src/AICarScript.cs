/*
 * Drives an AI car along a loop of waypoints using wheel colliders. Each frame it levels the car's
 * roll, steers toward the current waypoint, sets drive or brake torque, and casts rays to steer
 * away from non-Terrain obstacles. When a ray hits something, the obstacle steering replaces the
 * waypoint steering on the next frame. Two timers watch for a stalled car: one makes it reverse
 * for a short time, and the other moves it back to the previous waypoint. A braking zone can set
 * inSector, which stops move() from changing the wheel torques.
 */
using UnityEngine;
using System.Collections.Generic;

public class AICarScript : MonoBehaviour 
{			
	/// <summary>
	/// Copied onto the Rigidbody in Awake, in the car's local space.
	/// </summary>
	public Vector3 centerOfMass;
		
	[Header("Sensors")]
	
	public float sensorLength = 5f;
	public float frontSensorStartPoint = 5f;
	public float frontSensorSideDist = 5f;
	public float frontSensorsAngle = 30;
	public float sidewaySensorLength = 5f;
    public float avoidSpeed = 10;
	
	
	[Header("Steer Parameters")]	
	private List<Transform> path;
	public Transform pathGroup;	
	public float maxSteer = 15f;
	public float distFromPath = 20f;
    public WheelCollider wheelFL;
    public WheelCollider wheelFR;
    public WheelCollider wheelRL;
    public WheelCollider wheelRR;
    public int currentPathObj;
	
	
	[Header("Motor Parameters")]
	public float maxTorque = 50f;
	public float topSpeed = 150f;
	public float decellarationSpeed = 10f;
    public float currentSpeed;
	
	public Renderer breakingMesh;
	public Material idleBreakLight;
	public Material activeBreakLight;
	public bool isBreaking = false;
	
	public bool inSector;
	
	/// <summary>
	/// Number of sensor rays that hit something in the last sensors() call. Update runs getSteer
	/// only when this is zero, and sensors() runs after getSteer, so the check always uses the
	/// previous frame's result.
	/// </summary>
	private int flag = 0;
	
	
	[Header("Reversing Parameters")]
    public float waitToReverse = 2f;
	public float reverFor = 1.5f;	
	public bool reversing = false;
	public float reverCounter = 0f;
    public float respawnWait = 5f;
    public float respawnCounter = 0f;
    /// <summary>
    /// Holds the Inspector maxSteer, so move() can put it back after reversing has replaced it with
    /// ReversingMaxSteer.
    /// </summary>
    private float currentMaxSteer;
	public float ReversingMaxSteer = 35;

    private Vector3 TempRot;

    void Awake()
    {
        currentMaxSteer = maxSteer;
        GetComponent<Rigidbody>().centerOfMass = centerOfMass;
    }

	void Start () {	
	
		// The path must be built before the first Update, because getSteer and Respawn index into
		// it.
		getPath();
		
		
	}
	
	void getPath()
	{
		// The array also holds pathGroup itself, which is left out below. Every other descendant
		// becomes a waypoint, in hierarchy order, and that order sets the driving order.
		Transform[] potentialPath = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();
	
		foreach(Transform potentialPoints in potentialPath)
		{    
			if(potentialPoints != pathGroup) 
			{
               path.Add(potentialPoints);
			}
		}
	}	 
		 
   void Update () 
   {

       // Zeroing the local Z Euler angle every frame stops the car from rolling over sideways.
       TempRot = transform.localEulerAngles;
       TempRot.z = 0;
       transform.localEulerAngles = TempRot;

       if (flag == 0)
       {
           getSteer();
       }
		
		move();
		sensors();
		Respawn();
   }	 
	 
   void getSteer()
   {	
		// The waypoint is moved to the car's own height, so the vertical gap does not change the
		// steering or the distance check.
		Vector3 relativeVector = transform.InverseTransformPoint(new Vector3(path[currentPathObj].position.x,transform.position.y,path[currentPathObj].position.z));
		// x divided by magnitude is the sine of the bearing to the waypoint, so the result stays
		// within plus or minus maxSteer. For example, a waypoint 10 ahead and 10 to the right
		// gives 0.707 × 15 ≈ 10.6 degrees.
		float newSteer = (maxSteer *(relativeVector.x / relativeVector.magnitude)) ;
       wheelFL.steerAngle =  newSteer;
       wheelFR.steerAngle = newSteer;
		if(relativeVector.magnitude <= distFromPath)
		{
			currentPathObj++;
			// After the last waypoint the target wraps back to index 0, so the route loops.
			if(currentPathObj >= path.Count)
			{
				currentPathObj = 0;
			}
		}
   }

   void move()
   {

       // Example: radius 0.4 and 500 rpm give 6 × 0.4 × 500 × 60 / 1000 = 72, which is then
       // rounded. The reading comes only from the rear-left wheel.
       currentSpeed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
       currentSpeed = Mathf.Round(currentSpeed);
		// While inSector is true, neither branch runs, so the braking zone's brake torque is left
		// in place.
		if(currentSpeed <= topSpeed && inSector == false)
       {
			if(reversing == false)
			{
				this.maxSteer = this.currentMaxSteer;
               wheelRL.motorTorque = maxTorque;
               wheelRR.motorTorque = maxTorque;
			} else
			{
				// When reversing, the front wheels may turn further and the drive torque is
				// negative.
				this.maxSteer = ReversingMaxSteer;
               wheelRL.motorTorque = -maxTorque;
               wheelRR.motorTorque = -maxTorque;
			}
			wheelRL.brakeTorque = 0;
			wheelRR.brakeTorque = 0;   
       }
		else if(inSector == false)
       {
           wheelRL.motorTorque = 0;
           wheelRR.motorTorque = 0;
			wheelRL.brakeTorque = decellarationSpeed;
			wheelRR.brakeTorque = decellarationSpeed;
       }
   }
	
	void breakingEffect()
	{
		if (isBreaking == true)  
		{
			breakingMesh.material = activeBreakLight;
		} else 
		{
			breakingMesh.material = idleBreakLight;
		}
	}
	
    void sensors() 
	{
         
		// totalSensorsH adds up the steering pull. Hits on the right push it negative and hits on
		// the left push it positive, and avoidSteer scales it by avoidSpeed.
		flag = 0;
		float totalSensorsH = 0;
		Vector3 sensorStartPos = transform.position;		
		Vector3 frontLeftSensor = Quaternion.AngleAxis(frontSensorsAngle, transform.up) * transform.forward;
		Vector3 frontRightSensor = Quaternion.AngleAxis(-frontSensorsAngle, transform.up) * transform.forward;
	     sensorStartPos = transform.position;
	     sensorStartPos += transform.forward * frontSensorStartPoint;
		
		
		
		////////////// braking sensor
		if(reversing == false)
		{
			RaycastHit hit;
			// A hit on the centre ray brakes with decellarationSpeed. Because sensors() runs after
			// move(), this value replaces the one move() set in the same frame.
			if (Physics.Raycast(sensorStartPos, transform.forward, out hit, sensorLength)){
				if (!hit.transform.tag.Equals("Terrain"))
				{
					flag++;
					wheelRL.brakeTorque = decellarationSpeed;
					wheelRR.brakeTorque = decellarationSpeed;	
					
					
					Debug.DrawLine(sensorStartPos, hit.point, Color.red);
				}
			}else if(inSector == false)
			{
				wheelRL.brakeTorque = 0;
				wheelRR.brakeTorque = 0;	
			}
		}
		
		
		
		////////// front right sensors
        sensorStartPos += transform.right * frontSensorSideDist;
		sensorStartPos.y += 0.3f;
        RaycastHit hit2;
        if (Physics.Raycast(sensorStartPos, transform.forward, out hit2, sensorLength))
        {
			if (!hit2.transform.tag.Equals("Terrain"))
			{
				flag++;
				// A straight-ahead hit on the right counts −1. The angled ray is tried only if the
				// straight one misses, and counts −0.5.
				totalSensorsH--;	

				Debug.DrawLine(sensorStartPos, hit2.point, Color.white);
			}
        }else if (Physics.Raycast(sensorStartPos, frontLeftSensor, out hit2, sensorLength)) 
        {
            if (!hit2.transform.tag.Equals("Terrain"))
            {
                totalSensorsH -= 0.5f;
                flag++;
                Debug.DrawLine(sensorStartPos, hit2.point, Color.white);
            }
        }
			
			
        ////////// front left sensors
        sensorStartPos = transform.position;
	     sensorStartPos += transform.forward * frontSensorStartPoint;
		 sensorStartPos -= transform.right * frontSensorSideDist;
		sensorStartPos.y += 0.3f;
        if (Physics.Raycast(sensorStartPos, transform.forward, out hit2, sensorLength))
        {
			
			if (!hit2.transform.tag.Equals("Terrain"))
			{
				flag++;
				totalSensorsH++;	
				Debug.DrawLine(sensorStartPos, hit2.point, Color.white);
			}

        }
        else if (Physics.Raycast(sensorStartPos, frontRightSensor, out hit2, sensorLength))
        {
            if (!hit2.transform.tag.Equals("Terrain"))
            {
                flag++;
                totalSensorsH += 0.5f;
                Debug.DrawLine(sensorStartPos, hit2.point, Color.white);
            }
        }
			
			
			
        ////////// right sensors
        if (Physics.Raycast(transform.position, transform.right, out hit2, sidewaySensorLength))
        {
			if (!hit2.transform.tag.Equals("Terrain"))
			{
				flag++;
				totalSensorsH -= 0.5f;
				Debug.DrawLine(transform.position, hit2.point, Color.white);
			}

        }
			
			
        ////////// left sensors
        if (Physics.Raycast(transform.position, -transform.right, out hit2, sidewaySensorLength))
        {
			
			if (!hit2.transform.tag.Equals("Terrain"))
			{
				flag++;
				totalSensorsH += 0.5f;
				Debug.DrawLine(transform.position, hit2.point, Color.white);
			}

        }
		sensorStartPos = transform.position;
		sensorStartPos += transform.forward * frontSensorStartPoint;
		sensorStartPos.y += 0.3f;
       // The centre ray can only break a tie when the side rays cancel out or all miss. The sign
       // of the hit surface's world-space normal x picks a full turn either way.
       if (totalSensorsH == 0 && Physics.Raycast (sensorStartPos, transform.forward, out hit2, sensorLength))
        {
           if(!hit2.transform.tag.Equals ("Terrain")){
				if (hit2.normal.x < 0)
					totalSensorsH = -1;
				else
					totalSensorsH = 1;
               
				Debug.DrawLine(sensorStartPos, hit2.point, Color.white);  
			}
		
		}
			
					
			
			// The car is counted as stuck only after its speed stays under 2 for waitToReverse
			// seconds in a row; any faster frame resets the timer. The same counter then measures
			// the reverse phase up to reverFor, and move() reads the reversing flag to drive
			// backward.
			if(GetComponent<Rigidbody>().velocity.magnitude < 2 && reversing == false)
			{
				this.reverCounter += Time.deltaTime;
				if(this.reverCounter >= this.waitToReverse)
				{
					this.reverCounter = 0;
					this.reversing = true;
				}
			} else if(reversing == false)
			{
				this.reverCounter = 0;
			}
			
			if(reversing == true)
			{
				// The steering direction is flipped while reversing, so the car turns away from
				// obstacles as it backs up.
				totalSensorsH *= -1;
				this.reverCounter += Time.deltaTime;
				if(this.reverCounter >= this.reverFor)
				{
					this.reverCounter = 0;
					this.reversing = false;
				}
			}	    
			 
		if(flag != 0)
		{
			avoidSteer(totalSensorsH);			
		}
	}

    void avoidSteer(float sensitivity)
    {

        // Example: a straight hit on the right (−1) plus the right side ray (−0.5) gives −1.5 ×
        // avoidSpeed 10 = −15 degrees on both front wheels.
        wheelFL.steerAngle =  avoidSpeed * sensitivity;
        wheelFR.steerAngle = avoidSpeed * sensitivity;

    }

    /// <summary>
    /// Runs its own timer next to the reverse one; a car that stays slow for respawnWait seconds
    /// jumps to the waypoint before its target and takes its rotation.
    /// </summary>
    void Respawn()
    {
        if(GetComponent<Rigidbody>().velocity.magnitude < 2)
        {
            this.respawnCounter += Time.deltaTime;
            if (this.respawnCounter >= this.respawnWait)
            {
                // At index 0 the previous waypoint is the last one in the list, since the path
                // loops.
                if(currentPathObj == 0)
                {
                    transform.position = path[path.Count - 1].position;
                    transform.eulerAngles = path[path.Count - 1].eulerAngles;
                }
                else
                {
                    transform.position = path[currentPathObj - 1].position;
                    transform.eulerAngles = path[currentPathObj - 1].eulerAngles;
                }
                this.respawnCounter = 0;
            }
        }
        else
        {
            this.respawnCounter = 0;
        }
    }


}
