/*
 * Lets Space push the body upward while alive; the first collision calls game over once and
 * disables further jumps.
 */
using UnityEngine;

public class Bardscript : MonoBehaviour
{
    public bool Bardisalive = true;
    public Rigidbody2D MyRigidBody;
    public float Bardstrength;
    public LogicScript logic;

    private void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && Bardisalive)
        {
            // Replaces the velocity, so each jump gives the same upward speed however fast the
            // body was falling.
            MyRigidBody.velocity = Vector2.up * Bardstrength;
        }
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (Bardisalive)
        {
            logic.gameOver();
            Bardisalive = false;
        }
    }
}
