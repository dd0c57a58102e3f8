/*
 * Handles the right arrow in the garage: it reads the current index from the car manager, moves to
 * the next car and plays a clip picked by the target index.
 */
using UnityEngine;

public class ChangeCarRight : MonoBehaviour {

	public static ChangeCarRight instance; // singletons
	public CarManager carManager;
	
	private int indexSelectedItem;
	public AudioClip low;
	public AudioClip Med;
	public AudioClip High;

	public void Awake() {
		instance = this;
	}
	
	
	public void OnClick() {
		indexSelectedItem = this.carManager.getIndexSelectedItem();
		// On the last car the same index is passed, so the selection stays put and the clip
		// follows the current index.
		if((indexSelectedItem+1) >= this.carManager.listItem.Length )
		{
			if(indexSelectedItem < 4)
			{
				GetComponent<AudioSource>().clip = low;
			}
			else if(indexSelectedItem >= 4 && indexSelectedItem < 10)
			{
				GetComponent<AudioSource>().clip = Med;
			} else
			{
				GetComponent<AudioSource>().clip = High;
			}
		this.carManager.changeCar(indexSelectedItem); //si on voulait boucle a droite
		}
		else
		{	if((indexSelectedItem + 1) < 4)
			{
				GetComponent<AudioSource>().clip = low;
			}
			else if((indexSelectedItem + 1) >= 4 && (indexSelectedItem + 1) < 10)
			{
				GetComponent<AudioSource>().clip = Med;
			} else
			{
				GetComponent<AudioSource>().clip = High;
			}
		this.carManager.changeCar(indexSelectedItem+1);
		}
		// Volume is forced to 1 before each play.
		GetComponent<AudioSource>().volume = 1;
		GetComponent<AudioSource>().Play();
	}
}
