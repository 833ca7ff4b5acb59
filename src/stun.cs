using UnityEngine;

public class stun : MonoBehaviour
{
    SpriteRenderer sr;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Polled each frame, so the marker shows exactly while the static stun flag is set.
        if (main2p.stunned)
        {
            sr.enabled = true;
        }
        else
        {
            sr.enabled = false;
        }
    }
}
