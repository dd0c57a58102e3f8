using UnityEngine;

public class PreviousWheels : MonoBehaviour {

    public WheelsManager wheelsManager;
    
	/// <summary>
	/// As in NextWheels, initialisation runs before groupVisible is decremented.
	/// </summary>
	public void OnClick()
	{
        if (wheelsManager.groupVisible <= 0)
        {//c'est le premier groupe donc on n'affiche pas le groupe d'avant
            return;
        }

        wheelsManager.groupWheels[wheelsManager.groupVisible].SetActive(false);
        wheelsManager.groupWheels[wheelsManager.groupVisible - 1].SetActive(true);
        wheelsManager.initialisation();
        wheelsManager.groupVisible--;
	}
}
