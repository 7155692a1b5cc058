/*
 * Moves the player along a chain of checkpoints. When an object named "Body" enters this trigger,
 * PointsCollection.Index advances, coins are awarded, and the next entry of the parent's Points
 * array is shown and stored in PointsCollection.Object. When the index runs past the array, the
 * level finishes instead: fireworks play and Brake is raised. One second later, CameraChanging
 * switches the active car cameras to rotation and shows the level-complete object. The parent must
 * carry a PointsCollection, whose static Index every checkpoint shares.
 */
using UnityEngine;

public class PointCollision : MonoBehaviour {


		void OnTriggerEnter (Collider col)
		{


		// Only a collider on an object named exactly "Body" counts; any other collider is ignored.
		if (col.gameObject.name == "Body")
		{
			
		// Index is static, so each checkpoint hit moves it forward by one. With three Points, the
		// first two hits take it to 1 and 2 and show the next point. The third hit makes it 3,
		// which fails the check below and finishes the level.
		PointsCollection.Index++;
			
			if(PointsCollection.Index < transform.parent.GetComponent<PointsCollection>().Points.Length)
			{
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+80);
				transform.parent.GetComponent<PointsCollection>().Points[PointsCollection.Index].gameObject.SetActive(true);
				PointsCollection.Object = transform.parent.GetComponent<PointsCollection>().Points[PointsCollection.Index];
				// Deactivating this checkpoint stops it from receiving further trigger events.
				gameObject.SetActive(false);
			}

			 else {


				  	ParticleScript.Instance.FireWorksMethod (transform.position);
					PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+80);
					// CameraChanging is found by name through Unity's Invoke, so renaming that
					// method breaks this call without a compile error.
					Invoke("CameraChanging",1);
					PointsCollection.Brake = true;
					gameObject.SetActive(false);
					ArrowRotation.ArrowGameObject.gameObject.SetActive(false);


			}

		}

	
	}


	/// <summary>
	/// Each car's three cameras are checked independently of the other cars. The first active
	/// camera of a set gets CameraRotation enabled, and for Cam1 the RCCCarCamera and RCCCamManager
	/// are also turned off. Each car's Cam1 must carry an RCCCarCamera, because its active state is
	/// read through that component.
	/// </summary>
	void CameraChanging()
	{
	

				if(transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<RCCCarCamera>().gameObject.activeInHierarchy == true)
				{
					transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<RCCCarCamera>().enabled = false;
					transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<RCCCamManager>().enabled = false;
					transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<CameraRotation>().enabled = true;
				}

			else if(transform.parent.GetComponent<PointsCollection>().Car1Cam2.activeInHierarchy == true)
				{
					transform.parent.GetComponent<PointsCollection>().Car1Cam2.GetComponent<CameraRotation>().enabled = true;
				}

			else if(transform.parent.GetComponent<PointsCollection>().Car1Cam3.activeInHierarchy == true)
				{
					transform.parent.GetComponent<PointsCollection>().Car1Cam3.GetComponent<CameraRotation>().enabled = true;
				}




			if(transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<RCCCarCamera>().gameObject.activeInHierarchy == true)
			{
				transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<RCCCarCamera>().enabled = false;
				transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<RCCCamManager>().enabled = false;
				transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<CameraRotation>().enabled = true;
			}
			
			else if(transform.parent.GetComponent<PointsCollection>().Car2Cam2.activeInHierarchy == true)
			{
				transform.parent.GetComponent<PointsCollection>().Car2Cam2.GetComponent<CameraRotation>().enabled = true;
			}
			
			else if(transform.parent.GetComponent<PointsCollection>().Car2Cam3.activeInHierarchy == true)
			{
				transform.parent.GetComponent<PointsCollection>().Car2Cam3.GetComponent<CameraRotation>().enabled = true;
			}
			
	
			if(transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<RCCCarCamera>().gameObject.activeInHierarchy == true)
			{
				transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<RCCCarCamera>().enabled = false;
				transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<RCCCamManager>().enabled = false;
				transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<CameraRotation>().enabled = true;
			}
			
			else if(transform.parent.GetComponent<PointsCollection>().Car3Cam2.activeInHierarchy == true)
			{
				transform.parent.GetComponent<PointsCollection>().Car3Cam2.GetComponent<CameraRotation>().enabled = true;
			}
			
			else if(transform.parent.GetComponent<PointsCollection>().Car3Cam3.activeInHierarchy == true)
			{
				transform.parent.GetComponent<PointsCollection>().Car3Cam3.GetComponent<CameraRotation>().enabled = true;
			}



			// Every object listed for completion is deactivated before the level-complete object
			// is shown.
			for(int i = 0 ; i < transform.parent.GetComponent<PointsCollection>().DisableObject_WhenLevelCompletes.Length ; i++)
			{
					transform.parent.GetComponent<PointsCollection>().DisableObject_WhenLevelCompletes[i].gameObject.SetActive(false);

			}



				transform.parent.GetComponent<PointsCollection>().LevelComplete.gameObject.SetActive(true);
		

		
		


	}
}
