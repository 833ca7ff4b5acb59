using UnityEngine;



/// <summary>
/// Removes its object 0.9 seconds after it starts.
/// </summary>
public class death : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Destroy (gameObject,0.9f);
	}
}
