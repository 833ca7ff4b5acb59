/*
 * Each frame, shows exactly one of twenty sprite objects, the one whose number equals the static
 * main2p.lifeHpBar, and hides the rest; it works the same way as hplife but reads main2p instead
 * of main. Update calls lifeGUI, which fetches a SpriteRenderer from every object first and then
 * runs twenty independent checks. Every check writes enabled whether it matches or not, so each
 * renderer's state is rebuilt from main2p.lifeHpBar on every frame. Visibility changed on these
 * objects by other code lasts only until the next Update.
 */
using UnityEngine;

public class hplife_volde : MonoBehaviour {

	/// <summary>
	/// Slot hpN is the object shown when main2p.lifeHpBar equals N, from hp1 for 1 up to hp20 for
	/// 20. Each slot needs an assigned object with a SpriteRenderer, because lifeGUI reads all of
	/// them unconditionally.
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
	public GameObject hp10;
	public GameObject hp11;
	public GameObject hp12;
	public GameObject hp13;
	public GameObject hp14;
	public GameObject hp15;
	public GameObject hp16;
	public GameObject hp17;
	public GameObject hp18;
	public GameObject hp19;
	public GameObject hp20;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Polling every frame keeps this display in step with main2p.lifeHpBar without the code
		// that changes it having to notify this component.
		lifeGUI ();
	
	}
	
	/// <summary>
	/// Public, so other code can call it for an immediate refresh; its output depends only on
	/// main2p.lifeHpBar at the time of the call.
	/// </summary>
	public void lifeGUI(){
		
		// An unassigned field throws on this lookup, before any renderer is written, so the
		// display is left untouched that frame. An object lacking a SpriteRenderer yields null
		// here instead and throws only when its check below sets enabled, after earlier renderers
		// have already changed.
		SpriteRenderer hp1SpriteRenderer = hp1.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp2SpriteRenderer = hp2.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp3SpriteRenderer = hp3.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp4SpriteRenderer = hp4.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp5SpriteRenderer = hp5.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp6SpriteRenderer = hp6.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp7SpriteRenderer = hp7.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp8SpriteRenderer = hp8.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp9SpriteRenderer = hp9.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp10SpriteRenderer = hp10.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp11SpriteRenderer = hp11.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp12SpriteRenderer = hp12.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp13SpriteRenderer = hp13.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp14SpriteRenderer = hp14.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp15SpriteRenderer = hp15.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp16SpriteRenderer = hp16.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp17SpriteRenderer = hp17.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp18SpriteRenderer = hp18.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp19SpriteRenderer = hp19.GetComponent<SpriteRenderer> ();
		SpriteRenderer hp20SpriteRenderer = hp20.GetComponent<SpriteRenderer> ();
		
		// No more than one check can match. For example, main2p.lifeHpBar 12 enables hp12 and
		// disables the other nineteen. A value outside 1 to 20, such as 0 or a negative number,
		// matches none, and every sprite is hidden.
		if (main2p.lifeHpBar == 1) {
			
			hp1SpriteRenderer.enabled = true;
			
		} else {
			
			hp1SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 2) {
			
			hp2SpriteRenderer.enabled = true;
			
		} else {
			
			hp2SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 3) {
			
			hp3SpriteRenderer.enabled = true;
			
		} else {
			
			hp3SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 4) {
			
			hp4SpriteRenderer.enabled = true;
			
		} else {
			
			hp4SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 5) {
			
			hp5SpriteRenderer.enabled = true;
			
		} else {
			
			hp5SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 6) {
			
			hp6SpriteRenderer.enabled = true;
			
		} else {
			
			hp6SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 7) {
			
			hp7SpriteRenderer.enabled = true;
			
		} else {
			
			hp7SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 8) {
			
			hp8SpriteRenderer.enabled = true;
			
		} else {
			
			hp8SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 9) {
			
			hp9SpriteRenderer.enabled = true;
			
		} else {
			
			hp9SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 10) {
			
			hp10SpriteRenderer.enabled = true;
			
		} else {
			
			hp10SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 11) {
			
			hp11SpriteRenderer.enabled = true;
			
		} else {
			
			hp11SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 12) {
			
			hp12SpriteRenderer.enabled = true;
			
		} else {
			
			hp12SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 13) {
			
			hp13SpriteRenderer.enabled = true;
			
		} else {
			
			hp13SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 14) {
			
			hp14SpriteRenderer.enabled = true;
			
		} else {
			
			hp14SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 15) {
			
			hp15SpriteRenderer.enabled = true;
			
		} else {
			
			hp15SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 16) {
			
			hp16SpriteRenderer.enabled = true;
			
		} else {
			
			hp16SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 17) {
			
			hp17SpriteRenderer.enabled = true;
			
		} else {
			
			hp17SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 18) {
			
			hp18SpriteRenderer.enabled = true;
			
		} else {
			
			hp18SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 19) {
			
			hp19SpriteRenderer.enabled = true;
			
		} else {
			
			hp19SpriteRenderer.enabled = false;
			
		}
		
		if (main2p.lifeHpBar == 20) {
			
			hp20SpriteRenderer.enabled = true;
			
		} else {
			
			hp20SpriteRenderer.enabled = false;
			
		}
		
	}
}
