using UnityEngine;

public class Spawnernote : MonoBehaviour
{
    public GameObject note;
    public float Spawnrate;
    private float t;
    public float HeightOffset;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        // Starting at Spawnrate makes the first note spawn on the first frame.
        t = Spawnrate;
    }

    // Update is called once per frame
    void Update()
    {
        // After a spawn t restarts at zero, so notes come about every Spawnrate seconds, rounded
        // up to a frame.
        if (t < Spawnrate)
        {
            t += Time.deltaTime;
        }
        else
        {
            t = 0;
            Spawnnote();
        }
    }

    private void Spawnnote()
    {
        float lowestPoint = transform.position.y - HeightOffset;
        float highestpoint = transform.position.y + HeightOffset;

        // Height is uniform within HeightOffset of the spawner; an offset of 3 at y 0 gives -3 to
        // 3.
        Instantiate(note, new Vector3(transform.position.x, Random.Range(lowestPoint,highestpoint), 0), transform.rotation);
    }
}
