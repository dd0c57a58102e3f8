/*
 * Plays the right-side particle effect while something is inside this trigger, clearing and
 * restarting it on enter and stopping it on exit; Update fills an unassigned reference from
 * ParticuleColli/PartiR under the parent.
 */
using UnityEngine;

public class TouchColliD : MonoBehaviour {

    public ParticleSystem colliEtinR;

	void OnTriggerEnter () {
        colliEtinR.Clear();
        colliEtinR.Play();
	}

    void OnTriggerExit()
    {
        colliEtinR.Stop();
    }

    void Update()
    {
        if (colliEtinR == null)
        {
            colliEtinR = transform.parent.FindChild("ParticuleColli").FindChild("PartiR").particleSystem;
            colliEtinR.Stop();
        }
    }
}
