using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LogicScript : MonoBehaviour
{
    public int Playerscore;
    public Text scoretext;
    public GameObject GameOverScreen;
    public AudioManagerScript AudioScript;
    
    private void Awake()
    {
        AudioScript = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioManagerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // lastSoundScore holds the last multiple of ten that played a sound; if the score jumps
        // by several tens, one sound plays per frame until it catches up.
        if (Playerscore-lastSoundScore>= 10)
        {
            lastSoundScore += 10;
            AudioScript.PlayMusic(AudioScript.vie);
        }
        
        if (Input.GetKeyDown(KeyCode.E))
        {
            AudioScript.PlayMusic(AudioScript.touche);
        }

    }

    /// <summary>
    /// Starts at zero and resets when Restart reloads the scene.
    /// </summary>
    int lastSoundScore = 0;


    [ContextMenu("Increase Score")]
    public void addScore()
    {
        Playerscore = Playerscore + 1;

        scoretext.text = Playerscore.ToString();
    }

    public void Restart()
    {
        // Reloading the active scene rebuilds every object, resetting score and state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void gameOver()
    {
        GameOverScreen.SetActive(true);
        AudioScript.PlayMusic(AudioScript.mort);
    }
}
