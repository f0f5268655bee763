using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// Just add script to desired light source.
// Adjust "time" variable :
// LOWER NUMBER FOR RAPID FLICKERING
// HIGHER NUMBER FOR SLOWER FLICKERING
//
// You can adjust your lights "intensity" in inspector

[RequireComponent(typeof(Light))] //automatically will create Light component if its not present
public class WFX_LightFlicker : MonoBehaviour
{
    float timer;
    public float time = 0.05f;

    void Start()
    {
        timer = time;
        StartCoroutine("Flicker");
    }

    IEnumerator Flicker()
    {
        while (true)
        {
            GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
            // The do-while always waits at least one frame, so a time of zero or less toggles once
            // per frame instead of hanging.
            do
            {
                timer -= Time.deltaTime;
                yield return null;
            } while (timer > 0);

            // Any overshoot is dropped, so each phase lasts at least time.
            timer = time;
        } 
    }
}
