using UnityEngine;

public class latéral : MonoBehaviour
{
    public float Movespeed;
    public float Deadzone = -13;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes Movespeed units per second, whatever the frame rate.
        transform.position = transform.position + (Vector3.left * Movespeed) * Time.deltaTime;

        // Past Deadzone the object is destroyed, so off-screen notes do not pile up.
        if (transform.position.x < Deadzone)
        {
            Debug.Log("Note détruite");
            Destroy(gameObject);
        }
    }
}
