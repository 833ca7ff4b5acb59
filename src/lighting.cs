using UnityEngine;

/// <summary>
/// Removes its object 0.4 seconds after it starts.
/// </summary>
public class lighting : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Destroy (gameObject,0.4f);

	}
}
