/*
 * Each frame, Escape toggles pause. While running, it hides the pause graphic, enables music and
 * uses normal time; otherwise it freezes time, shows the graphic and disables music.
 */
using System;
using UnityEngine;


[Serializable]
public class Pause : MonoBehaviour
{
    private bool pause;

    public void Update ()
    {
        if (!this.pause && Begin.begin)
        {
            GameObject.FindGameObjectWithTag("Pause").transform.renderer.enabled = false;
            GameObject.FindGameObjectWithTag("Music").transform.audio.enabled = true;
            Time.timeScale = 1f;
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                this.pause = true;
            }
        }
        else
        {
            // This branch also runs while Begin.begin is false, whatever the pause flag, so time
            // stays frozen until it becomes true.
            Time.timeScale = 0f;
            GameObject.FindGameObjectWithTag("Pause").transform.renderer.enabled = true;
            GameObject.FindGameObjectWithTag("Music").transform.audio.enabled = false;
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                this.pause = false;
            }
        }
    }

    public void Main()
    {
    }
}
