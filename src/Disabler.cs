using UnityEngine;
//A disabler that turmns off the mesh render of an object on script load

public class Disabler : MonoBehaviour
{

    void Awake()
    {
        // The object must have a Renderer; hiding it in Awake happens before any frame draws.
        gameObject.GetComponent<Renderer>().enabled = false;
    }
}
