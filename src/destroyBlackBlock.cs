using UnityEngine;

/// <summary>
/// Removes its object after 25.6 seconds of scaled game time.
/// </summary>
public class destroyBlackBlock : MonoBehaviour {

	private bool timerActive;
	private float timer;
	private float waitTime = 25.6f;

	
	// Use this for initialization
	void Start () {
	
		timerActive = true;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (timerActive==true){

			// Uses Time.deltaTime, so the countdown pauses while timeScale is 0 on the controls
			// screen.
			timer = timer + 1f * Time.deltaTime;

			if (timer > waitTime){

				// Cleared before Destroy so no further countdown runs in the frames before the
				// object is actually removed.
				timerActive = false;
				timer = 0f;
				Destroy(gameObject);
			}



		}
	
	}
}
