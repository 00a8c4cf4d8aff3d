/*
 * Spins the attached object about its own z axis every frame.
 */
using UnityEngine;

public class ObjectRotate : MonoBehaviour
{
    public float speed = -1.5f;
    
    void Start()
    {        
    }

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, speed));
    }
}
