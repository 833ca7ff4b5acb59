using UnityEngine;

public class text2p : MonoBehaviour
{
    public int i;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, i);
    }

    // Update is called once per frame
    void Update()
    {
        // Follows the two-player position one unit above, with z always set to 0.
        transform.position = new Vector3(main2p.positionx, main2p.positiony + 1);
    }
}
