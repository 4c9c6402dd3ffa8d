using UnityEngine;

public class triggerscript : MonoBehaviour
{
    public LogicScript logic;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only objects on layer 3 score, so other colliders entering the trigger are ignored.
        if(other.gameObject.layer == 3)
        {
            logic.addScore();
        }
    }
}
