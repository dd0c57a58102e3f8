/*
 * On click, sets every non-null object in otherADelete active or inactive according to state,
 * through NGUITools.SetActive.
 */
using UnityEngine;

public class cleanOtherPop : MonoBehaviour {

    public GameObject[] otherADelete;
    public bool state;
    void OnClick()
    {

        for (int i = 0; i < otherADelete.Length; i++)
        {
            // Null slots are skipped, so empty array entries do not stop the loop.
            if (otherADelete[i] != null)
            {
                NGUITools.SetActive(otherADelete[i], state);

            }
        }

    }
	
}
