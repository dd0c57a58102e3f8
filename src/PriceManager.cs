/*
 * Works out the next upgrade price for each of a car's four stats from the levels saved in
 * PlayerPrefs. A saved level n offers car.priceX[n + 1], and the label is emptied once no further
 * price exists. The getters return the values stored by the last setPrices call.
 */
using UnityEngine;

public class PriceManager : MonoBehaviour {

	public static PriceManager instance;
	
	public UILabel labelAcceleration;
	private int priceAcceleration;
	private int levelActualAcceleration;
	
	public UILabel labelBracking;
	private int priceBracking;
	private int levelActualBracking;
	
	public UILabel labelDirection;
	private int priceDirection;
	private int levelActualDirection;
	
	public UILabel labelSpeed;
	private int priceSpeed;
	private int levelActualSpeed;
	

	public void Awake()
	{
		instance = this;
	}

	public void setPrices(Car car)
	{
		// Prices are computed only when a key named after the car exists. Otherwise the labels and
		// fields keep the values from the previous call.
		if(PlayerPrefs.HasKey(car.getName()))
		{
			
			// GetInt returns 0 for a missing key, so an unseeded stat offers index 1.
			int indexLvlMoteur = PlayerPrefs.GetInt(car.getName() + " lvlAcceleration");

            // With four acceleration prices and level 2, the label shows priceAcceleration[3]. At
            // level 3, 4 >= 4 empties the label, and the price and level fields keep their earlier
            // values.
            if ((indexLvlMoteur + 1) >= car.priceAcceleration.Length)
                labelAcceleration.text = string.Empty;
            else
            {
                labelAcceleration.text = car.priceAcceleration[indexLvlMoteur + 1].ToString();
                priceAcceleration = car.priceAcceleration[indexLvlMoteur + 1];
                levelActualAcceleration = indexLvlMoteur;
            }
			
			// Braking, direction and speed follow the same pattern as acceleration, each with its
			// own key and price array.
			int indexLvlBraking = PlayerPrefs.GetInt(car.getName() + " lvlBracking");
            
            if ((indexLvlBraking + 1) >= car.priceBracking.Length)
                labelBracking.text = string.Empty;
            else
            {
                labelBracking.text = car.priceBracking[indexLvlBraking + 1].ToString();
                priceBracking = car.priceBracking[indexLvlBraking + 1];
                levelActualBracking = indexLvlBraking;
            }
					
			
			int indexLvlDirection = PlayerPrefs.GetInt(car.getName() + " lvlDirection");

            if ((indexLvlDirection + 1) >= car.priceDirection.Length)
                labelDirection.text = string.Empty;
            else
            {
                labelDirection.text = car.priceDirection[indexLvlDirection + 1].ToString();
                priceDirection = car.priceDirection[indexLvlDirection + 1];
                levelActualDirection = indexLvlDirection;
            }
			
			int indexLvlSpeed = PlayerPrefs.GetInt(car.getName() + " lvlSpeed");

            if ((indexLvlSpeed + 1) >= car.priceSpeed.Length)
                labelSpeed.text = string.Empty;
            else
            {
                labelSpeed.text = car.priceSpeed[indexLvlSpeed + 1].ToString();
                priceSpeed = car.priceSpeed[indexLvlSpeed + 1];
                levelActualSpeed = indexLvlSpeed;
            }
			
			
		}
	}

	//******************GETTERS***************************
	public int getPriceAcceleration()
	{
		return priceAcceleration;
	}
	public int getPriceBracking()
	{
		return priceBracking;
	}
	public int getPriceDirection()
	{
		return priceDirection;
	}
	public int getPriceSpeed()
	{
		return priceSpeed;
	}
	
	public int getLevelAcceleration()
	{
		return levelActualAcceleration;
	}
	public int getLevelBracking()
	{
		return levelActualBracking;
	}
	public int getLevelDirection()
	{
		return levelActualDirection;
	}
	public int getLevelSpeed()
	{
		return levelActualSpeed;
	}

  
}
