using UnityEngine;

/// <summary>
/// Shows the controls sprite and freezes game time from the start until Space is pressed.
/// </summary>
public class controlGUI : MonoBehaviour {

	private SpriteRenderer sr;
	/// <summary>
	/// Static, so other scripts can read whether the controls screen is still up.
	/// </summary>
	public static bool controls = true;
	
	// Use this for initialization
	void Start () {
	
		sr = GetComponent<SpriteRenderer> ();
		sr.enabled = true;
		controls = true;
		// A timeScale of 0 stops physics and deltaTime-based timers; Update and key input keep
		// running, which is how Space can resume play.
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Space)) {
		
			Time.timeScale = 1;
			sr.enabled=false;
			controls=false;
		
		
		}
	
	}
}
