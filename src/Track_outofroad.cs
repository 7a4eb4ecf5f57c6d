using UnityEngine;

public class Track_outofroad : MonoBehaviour
{		
	private int		mf;
	/// <summary>
	/// Tints the hit track red and raises the shared out-of-road flag for other scripts to read.
	/// </summary>
	void OnCollisionEnter(Collision coll){
		if (coll.gameObject.tag == "track") {
			coll.transform.GetComponent<Renderer>().material.color = new Color(255, 0, 0, 1);	
			Debug.Log("Something collied.");
			Menu_track_script.outOfRoad = 1;
		}
	}
	void Update(){
		// Cycle of 8 frames: four small steps left, then four right, giving a jitter in place that
		// keeps collision contacts being checked.
		mf++;
		if (mf < 5) {
			transform.position -= new Vector3(0.0001f, 0f, 0f);
		}
		if (mf >= 5) {
			transform.position += new Vector3(0.0001f, 0f, 0f);
		}
		if (mf > 7) {
			mf = 0;
		}
	}
}
