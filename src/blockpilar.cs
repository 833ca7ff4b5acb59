using UnityEngine;

/// <summary>
/// Destroys any fireball or spell that enters its trigger and spawns smoke on the side facing the
/// caster, chosen from that caster's direction2.
/// </summary>
public class blockpilar : MonoBehaviour {

	public GameObject smoke;
	/// <summary>
	/// Static, so every blockpilar instance overwrites the same shared position; with two pillars
	/// the last one updated each frame wins.
	/// </summary>
	public static float positionx;
	public static float positiony;
	private float positionSmokex;
	private float positionSmokey;
	private int target;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		// Refreshed each frame so SmokePosition works from the pillar's current position, not its
		// starting one.
		positionx = transform.position.x;
		positiony = transform.position.y;

		// Runs every frame using the target left by the previous hit; SmokeSpawn works the offset
		// out again for the hit it spawns smoke for.
		SmokePosition ();

	}

	/// <summary>
	/// Player one's layers 13, 19 and 20 set target 0 (reads main.direction2); player two's layers
	/// 14, 17 and 18 set target 1 (reads main2p.direction2). Other layers pass through untouched.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D info){


		//FIREBALL
		//PLAYER 1
		if (info.gameObject.layer==13){

			Destroy (info.gameObject);
			// Set before SmokeSpawn because SmokeSpawn branches on it.
			target = 0;
			SmokeSpawn();

		}

		//PLAYER 2
		if (info.gameObject.layer==14){

			Destroy (info.gameObject);
			target = 1;
			SmokeSpawn();

		}

		//SPELL FORCE KEYWORD
		//PLAYER 2
		if (info.gameObject.layer==17){

			Destroy (info.gameObject);
			target = 1;
			SmokeSpawn();

		}

		//PLAYER 2
		if (info.gameObject.layer==18){

			Destroy (info.gameObject);
			target = 1;
			SmokeSpawn();

		}

		//FORCE KEYWORD SPAWN
		//PLAYER 1
		if (info.gameObject.layer==19){

			Destroy (info.gameObject);
			target = 0;
			SmokeSpawn();

		}

		//PLAYER 1
		if (info.gameObject.layer==20){

			Destroy (info.gameObject);
			target = 0;
			SmokeSpawn();

		}


	}

	/// <summary>
	/// Spawns at the offset that SmokePosition works out for this hit's target.
	/// </summary>
	public void SmokeSpawn(){

		SmokePosition ();

		if (target==0){
			// A direction2 outside 0 to 3 spawns no smoke.
			switch(main.direction2){
			case 0:
				
				// Quaternion components are passed raw, not as Euler angles; Unity uses them as x,
				// y, z, w.
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey),new Quaternion(180,-180,0,0));
				break;
			case 1:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(180,-180,0,0));
				break;
			case 2:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(180,-180,0,0));
				break;
			case 3:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(180,-180,0,0));
				break;
				
				
				
			}
			
		}
		
		else if (target==1){
				switch(main2p.direction2){
			case 0:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(270,0,0,0));
				break;
			case 1:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(0,0,0,1));
				break;
			case 2:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(-180,-180,0,0));
				break;
			case 3:
				
				Instantiate(smoke,new Vector3(positionSmokex,positionSmokey), new Quaternion(180,-180,0,0));
				break;
			
				
				
				
			}
			
		}



	}

	/// <summary>
	/// Offsets are 0.8 units vertically and 0.6 horizontally; for example direction 2 at x = 3 puts
	/// smoke at x = 3.6. A direction2 outside 0 to 3 keeps the previous offset.
	/// </summary>
	public void SmokePosition(){

		if (target==0){
			switch(main.direction2){
			case 0:

				positionSmokex = positionx;
				positionSmokey = positiony-0.8f;
				break;
			case 1:

				positionSmokex = positionx;
				positionSmokey = positiony+0.8f;
				break;
			case 2:

				positionSmokex = positionx+0.6f;
				positionSmokey = positiony;
				break;
			case 3:

				positionSmokex = positionx-0.6f;
				positionSmokey = positiony;
				break;

				
				
				
			}
			
		}
		
		else if (target==1){
			switch(main2p.direction2){
			case 0:
				
				positionSmokex = positionx;
				positionSmokey = positiony-0.8f;
				break;
			case 1:
				
				positionSmokex = positionx;
				positionSmokey = positiony+0.8f;
				break;
			case 2:
				
				positionSmokex = positionx+0.6f;
				positionSmokey = positiony;
				break;
			case 3:
				
				positionSmokex = positionx-0.6f;
				positionSmokey = positiony;
				break;
				
				
				
				
			}
			
		}


	}

}
