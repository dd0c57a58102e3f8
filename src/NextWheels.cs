/*
 * Shows the next group of wheel buttons, and does nothing when the last group is already visible.
 */
using UnityEngine;

public class NextWheels : MonoBehaviour {

   

    public WheelsManager wheelsManager;


   

    public void OnClick()
    {
        int tailleGroupe = wheelsManager.groupWheels.Length;
        
        // With 3 groups and groupVisible at 2, 2 >= 2 holds and the click is ignored.
        if (wheelsManager.groupVisible >= (tailleGroupe - 1))
        {
            return;
        }

        
        wheelsManager.groupWheels[wheelsManager.groupVisible].SetActive(false);
        wheelsManager.groupWheels[wheelsManager.groupVisible + 1].SetActive(true);
        // initialisation runs while groupVisible still holds the previous group's index.
        wheelsManager.initialisation();
        wheelsManager.groupVisible++;

    }
}
