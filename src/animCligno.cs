/*
 * Blinks the attached Light between intensity 0 and 4. Update caches the Light on the first frame
 * and from then on starts a new AnimLight coroutine every frame, so many overlap and share the
 * countdown fields.
 */
using UnityEngine;
using System.Collections;

public class animCligno : MonoBehaviour {

    private Light getLight;
    private float timeToWait;
    private float incrementToRem;

	void Update () {
        if (getLight == null)
        {
            getLight = GetComponent<Light>();
        }
        else
        {
            if (transform.gameObject.activeSelf)
            {
                StartCoroutine(AnimLight());
            }
        }
	}

    IEnumerator AnimLight()
    {
        // From 0 it waits 2 / 0.5 = 4 one-second steps and sets 4, then falls straight into the
        // next check and waits another 4 s before going back to 0; any other intensity is left
        // alone.
        if (getLight.intensity == 0f)
        {
            timeToWait = 2f;
            incrementToRem = 0.5f;

            while (timeToWait > 0)
            {
                yield return new WaitForSeconds(1f);
                timeToWait -= incrementToRem;
            }

            getLight.intensity = 4f;
        }
        if (getLight.intensity == 4f)
        {
            timeToWait = 2f;
            incrementToRem = 0.5f;

            while (timeToWait > 0)
            {
                yield return new WaitForSeconds(1f);
                timeToWait -= incrementToRem;
            }

            getLight.intensity = 0f;
        }
    }
}
