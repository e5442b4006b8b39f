/*
 * A reaction-time game: Space turns the object red and starts a coroutine that, after a random
 * wait, turns it green and zeroes the timer. Space while green ends the round, shows the time
 * rounded to hundredths and keeps the lowest as best. Space while still red stops the coroutine
 * and resets to blue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CircleScript : MonoBehaviour
{
    public GameObject textbox;
    public GameObject textbox2;
    private bool isReady;
    private bool isRunning;
    private float timer;
    private float seconds;
    private float secres;
    private float currentBestTime;
    /// <summary>
    /// Index 3 (blue) is idle, 1 (red) is waiting, 2 (green) is go.
    /// </summary>
    Color[] colors =  { Color.white, Color.red, Color.green, Color.blue };
    void Start()
    {
        GetComponent<Renderer>().material.color = colors[3];
        textbox.GetComponent<TextMesh>().text = "Üdv! Space a starthoz!";
    }

    // Update is called once per frame
    void Update()
    {

        timer += Time.deltaTime;
        // Wraps past a minute, so 61.5 s reads as 1.5.
        seconds = timer % 60f;

        check();
    }

    void check()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            if (isReady && isRunning)
            {
                isRunning = false;
                isReady = false;
                GetComponent<Renderer>().material.color = colors[3];

                // Zero means no best time has been recorded yet.
                if (currentBestTime > seconds || currentBestTime == 0f)
                {
                    currentBestTime = seconds;
                    textbox2.GetComponent<TextMesh>().text = "Best Time:\n" + currentBestTime.ToString();
                }
                    // Example: 0.4567 becomes 45.67, rounds to 46, then 0.46.
                    secres = Mathf.Round(seconds * 100) / 100;
                textbox.GetComponent<TextMesh>().text = "Az időd: " + secres.ToString() + " másodperc.\n Space az újrakezdéshez!";



            }
            else if (isRunning == false)
            {
                isRunning = true;
                textbox.GetComponent<TextMesh>().text = "Nyomd meg a spacet-t\n ha zöldre vált";
                GetComponent<Renderer>().material.color = colors[1];
                StartCoroutine(starter());
            }
            else if (isReady == false && isRunning)
            {
                isRunning = false;
                isReady = false;
                StopAllCoroutines();
                GetComponent<Renderer>().material.color = colors[3];
                textbox.GetComponent<TextMesh>().text = "Várd Ki a Pirosat!";
                
            }
        }
    }

    IEnumerator starter()
    {
        // The integer overload excludes 8, so the wait is 4 to 7 whole seconds.
        int randomnum = Random.Range(4, 8);
        if (isReady == false)
            {
                yield return new WaitForSeconds(randomnum);
                // A round cancelled during the wait must not turn green.
                if (isRunning)
                {
                    isReady = true;
                    GetComponent<Renderer>().material.color = colors[2];
                    timer = 0f;
                    
                }
            }
    }
}
