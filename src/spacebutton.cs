/*
 * Shows this sprite as an end screen 1.5 s of game time after harryIsDead is set, and swaps the
 * music and freezes time as it does. Space then reloads scene "1" and clears the shared static
 * flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class spacebutton : MonoBehaviour
{
    SpriteRenderer sr;
    public AudioSource finalSong;
    public AudioSource normalSong;
    float timer;
    float waitTime = 1.5f;
    bool timerActive;
    public static bool harryIsDead;
    bool startSpace;
    public static bool controls;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        timerActive = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (timerActive && harryIsDead)
        {
            normalSong.Stop();
            if (!finalSong.isPlaying) finalSong.Play();
            controls = true;
            // This counts scaled game time while harryIsDead holds. Setting timerActive false
            // below keeps the screen from firing twice in one scene.
            timer += 1 * Time.deltaTime;
            if (timer > waitTime)
            {
                timerActive = false;
                timer = 0;
                sr.enabled = true;
                Time.timeScale = 0;
                startSpace = true;
            }
        }
        if (Input.GetKeyDown(KeyCode.Space) && startSpace)
        {
            SceneManager.LoadScene("1");
            // timeScale is static and outlives the load, so without this line the new round would
            // stay frozen.
            Time.timeScale = 1;
            sr.enabled = false;
            startSpace = false;
            harryIsDead = false;
            controls = false;
        }
    }
}
