/*
 * Abstract base for managers of an ordered item array. An item's position in listItem is the index
 * that saves and selections use. Subclasses supply loading from the save, the save key,
 * initialisation and unlocking.
 */
using UnityEngine;

public abstract class ItemManager : MonoBehaviour {

    public Item[] listItem;
    protected Item selectedItem;
    protected int indexSelectedItem;
    protected string stringToSave;
    public abstract Item getItemFromSave();
    public abstract void setSavedSelectedItem();
    public abstract string getStringToSave();
    public abstract void initialisation();

    

     public Item getSelectedItem()
     {
         return selectedItem;
     }

     public int getIndexSelectedItem()
     {
         return indexSelectedItem;
     }
     public void setIndexSelectedItem(int index)
     {
         indexSelectedItem = index;
     
     }
     /// <summary>
     /// The index is not checked, so a value outside listItem throws IndexOutOfRangeException.
     /// </summary>
     public Item getItem(int index)
     {
         return listItem[index];
     }
     public abstract void unlockItem(int indexItem);
}
