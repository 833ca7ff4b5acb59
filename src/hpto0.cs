using UnityEngine;

/// <summary>
/// Switches player one's bar to the empty sprite on this object once harryIsDead is 1.
/// </summary>
public class hpto0 : MonoBehaviour {
	
	private SpriteRenderer hp0;

	/// <summary>
	/// Only nine sprites are listed here, so hp10 to hp20 from hplife are not hidden by this
	/// script.
	/// </summary>
	public GameObject hp1;
	public GameObject hp2;
	public GameObject hp3;
	public GameObject hp4;
	public GameObject hp5;
	public GameObject hp6;
	public GameObject hp7;
	public GameObject hp8;
	public GameObject hp9;

	/// <summary>
	/// Static, so Start sets it back for a new round; once set to 1 the empty bar stays on every
	/// frame. Any other value leaves the sprites as they are.
	/// </summary>
	public static int harryIsDead;

	
	// Use this for initialization
	void Start () {
	
		hp0 = GetComponent<SpriteRenderer> ();
		harryIsDead = 0;

	}
	
	// Update is called once per frame
	void Update () {

		Hp0 ();

	}

	/// <summary>
	/// Never turns hp0 off, so the empty sprite keeps whatever enabled state it started with until
	/// death.
	/// </summary>
	private void Hp0(){

		SpriteRenderer hp1SpriteRenderer = hp1.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp2SpriteRenderer = hp2.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp3SpriteRenderer = hp3.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp4SpriteRenderer = hp4.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp5SpriteRenderer = hp5.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp6SpriteRenderer = hp6.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp7SpriteRenderer = hp7.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp8SpriteRenderer = hp8.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp9SpriteRenderer = hp9.GetComponent<SpriteRenderer> ();
		

		if (harryIsDead==1) {
			
			// This script and hplife both write hp1 to hp9 each frame; which wins depends on
			// script execution order.
			hp0.enabled = true;
			hp1SpriteRenderer.enabled = false;
			hp2SpriteRenderer.enabled = false;
			hp3SpriteRenderer.enabled = false;
			hp4SpriteRenderer.enabled = false;
			hp5SpriteRenderer.enabled = false;
			hp6SpriteRenderer.enabled = false;
			hp7SpriteRenderer.enabled = false;
			hp8SpriteRenderer.enabled = false;
			hp9SpriteRenderer.enabled = false;

			
		}
		
	}
}
