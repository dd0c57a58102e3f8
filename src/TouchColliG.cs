/*
 * Plays the left-side particle effect while something is inside this trigger, clearing and
 * restarting it on enter and stopping it on exit; Update fills an unassigned reference from
 * ParticuleColli/PartiL under the parent.
 */
using UnityEngine;

public class TouchColliG : MonoBehaviour {

    public ParticleSystem colliEtinL;

    void OnTriggerEnter()
    {
        colliEtinL.Clear();
        colliEtinL.Play();
    }

    void OnTriggerExit()
    {
        colliEtinL.Stop();
    }

    void Update()
    {
        if (colliEtinL == null)
        {
            colliEtinL = transform.parent.FindChild("ParticuleColli").FindChild("PartiL").particleSystem;
            colliEtinL.Stop();
        }
    }
}
