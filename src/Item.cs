/*
 * Abstract base for a purchasable item with a name and a price. Each subclass decides in
 * isItemUnlocked whether the item is unlocked. Start caches that answer once in isUnlock, so the
 * field does not follow later unlocks on its own.
 */
using UnityEngine;

public abstract class Item : MonoBehaviour {

    public string nameItem;
    public int priceItem;
    [HideInInspector]
    public bool isUnlock;
    // Use this for initialization
    void Start()
    {
        isUnlock = isItemUnlocked();
    }

    public string getName()
    {
        return nameItem;
    }
    public int getPriceItem()
    {
        return priceItem;
    }
    public abstract bool isItemUnlocked();
}
