using UnityEngine;

public class text : MonoBehaviour
{
    public int i;
    // Start is called before the first frame update
    void Start()
    {
        // Lifetime is whole seconds; an i of 0 destroys the label this frame.
        Destroy(gameObject, i);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(main.positionx, main.positiony + 1);
    }
}
