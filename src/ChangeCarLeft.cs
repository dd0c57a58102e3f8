/*
 * Handles the left arrow in the garage: it reads the current index from the car manager, switches
 * to the previous car and plays a sound whose clip depends on the target index.
 */
using UnityEngine;

public class ChangeCarLeft : MonoBehaviour {

	public static ChangeCarLeft instance; // singletons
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
		// At index 0 there is no previous car, so the same index is passed back and the car stays;
		// the clip then follows the current index.
		if(( indexSelectedItem - 1) < 0)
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
		this.carManager.changeCar(indexSelectedItem);//si on voulait boucler a gauche
		}
		else
		{	if((indexSelectedItem - 1) < 4)
			{
				GetComponent<AudioSource>().clip = low;
			}
			else if((indexSelectedItem - 1) >= 4 && (indexSelectedItem - 1) < 10)
			{
				GetComponent<AudioSource>().clip = Med;
			} else
			{
				GetComponent<AudioSource>().clip = High;
			}
		this.carManager.changeCar(indexSelectedItem-1);
		}
		GetComponent<AudioSource>().volume = 1;
		GetComponent<AudioSource>().Play();
	}
}
