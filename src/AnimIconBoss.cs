/*
 * Bobs the boss icon up and down on its local y axis, easing toward 3.59 and then back toward 2.29
 * every frame, with boucle holding the current direction (false means rising).
 */
using UnityEngine;

public class AnimIconBoss : MonoBehaviour {

    bool boucle;
    float diff;

	void Start () 
    {
        boucle = false;
        transform.localPosition = new Vector3(0, 2.4f, 0);
	}
	
	// Update is called once per frame
	void Update () {
        iconAnim();
	}

    public void iconAnim()
    {
        if (!boucle)
        {
            if(transform.localPosition.y <= 3.59f)
            {
                transform.localPosition = new Vector3(0, Mathf.Lerp(transform.localPosition.y, 3.59f, Time.deltaTime * 1.2f), 0);
                // Lerp only approaches 3.59, so the turn is tested against 3.55: any y above 3.45
                // counts, so y = 3.5 gives diff 0.05 and snaps to 3.59.
                diff = Mathf.Abs(transform.localPosition.y - 3.55f);
                if(diff < 0.1f)
                {
                    transform.localPosition = new Vector3(0, 3.59f, 0);
                    boucle = true;
                }
            }
        }
        else if (boucle)
        {
            if(transform.localPosition.y >= 2.29f)
            {
                transform.localPosition = new Vector3(0, Mathf.Lerp(transform.localPosition.y, 2.29f, Time.deltaTime * 1.2f), 0);
                // Likewise any y below 2.32 snaps to 2.29 and turns the icon upward.
                diff = Mathf.Abs(transform.localPosition.y - 2.22f);
                if (diff < 0.1f)
                {
                    transform.localPosition = new Vector3(0, 2.29f, 0);
                    boucle = false;
                }
            }
        }
    }
}
