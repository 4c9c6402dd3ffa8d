// The Unity editor's part: builds the scene, runs a frame for each input line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Build sets these again on every scene load, so they always point at the current objects.
    /// </summary>
    static LogicScript logic;
    static GameObject bard;

    /// <summary>
    /// Runs one frame per input line. Update goes to the active objects first, then the hit, pass
    /// and restart events named in the line, then one status line; it returns when input ends.
    /// </summary>
    public static void Main()
    {
        // Each frame counts as half a second, so a note with Movespeed 5 moves 2.5 per line: 10.0,
        // then 7.5, then 5.0 in the tests.
        Time.deltaTime = 0.5f;
        // This must be set before LoadScene, which calls it after clearing the object list.
        SceneManager.build = Build;
        SceneManager.LoadScene("Game");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The words serve as this frame's pressed keys, matched in lower case such as space or
            // e, and also as the host commands below.
            var words = Input.keysDown = line.Split(' ');
            // ToList copies the list first, because an Update that spawns or destroys a note
            // changes it during the loop.
            GameObject.objects.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage("Update"));
            if (words.Contains("hit"))
            {
                bard.SendMessage("OnCollisionEnter2D", new Collision2D());
            }
            if (words.Contains("pass"))
            {
                GameObject.objects.Find(o => o.name == "note")?.SendMessage("OnTriggerEnter2D", bard.GetComponent<Collider2D>());
            }
            if (words.Contains("restart"))
            {
                logic.Restart();
            }
            var notes = GameObject.objects.Where(o => o.name == "note").Select(o => $" ({o.transform.position.x:0.0}, {o.transform.position.y:0.0})");
            Console.WriteLine($"score {logic.scoretext.text}, speed {bard.GetComponent<Rigidbody2D>().velocity.y}, game over {logic.GameOverScreen.activeSelf}, notes{string.Concat(notes)}");
        }
    }

    static void Build()
    {
        var audio = new GameObject("Audio") { tag = "Audio" };
        var sounds = audio.AddComponent<AudioManagerScript>();
        // music is non-public, so reflection fills it with an AudioSource whose PlayOneShot prints
        // "sound" and the clip name.
        typeof(AudioManagerScript).GetField("music", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sounds, audio.AddComponent<AudioSource>());
        sounds.mort = new AudioClip { name = "mort" };
        sounds.vie = new AudioClip { name = "vie" };
        sounds.touche = new AudioClip { name = "touche" };
        logic = new GameObject("Logic") { tag = "Logic" }.AddComponent<LogicScript>();
        logic.scoretext = new GameObject("Score").AddComponent<Text>();
        logic.scoretext.text = "0";
        logic.GameOverScreen = new GameObject("GameOverScreen");
        logic.GameOverScreen.SetActive(false);
        bard = new GameObject("Bard") { layer = 3 };
        var bardscript = bard.AddComponent<Bardscript>();
        bardscript.MyRigidBody = bard.AddComponent<Rigidbody2D>();
        bardscript.Bardstrength = 10;
        bard.AddComponent<Collider2D>();
        var note = new GameObject("note");
        // The template leaves the list, so it never gets messages or matches "note". Only the
        // copies from Instantiate are listed.
        GameObject.objects.Remove(note);
        note.AddComponent<latéral>().Movespeed = 5;
        note.AddComponent<triggerscript>();
        var spawner = new GameObject("Spawner").AddComponent<Spawnernote>();
        spawner.transform.position = new Vector3(10, 0, 0);
        spawner.note = note;
        spawner.Spawnrate = 2;
        spawner.HeightOffset = 3;
    }
}
