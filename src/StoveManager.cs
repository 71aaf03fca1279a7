/*
 * Places raw meat on the first free, unlocked stove of the matching kind, and upgrades every stove
 * at once. placeItemOnStove sorts items by component: Patty items go to pattyStoves and Sausages
 * items go to sausagesStoves.
 */
using UnityEngine;

public class StoveManager : MonoBehaviour
{

    [Header("Managers")]
    public GameManager gameManager;


    [Header("Scripts")]
    public PattyStove[] pattyStoves;
    public SausagesStove[] sausagesStoves;



    // Use this for initialization
    void Start()
    {

    }


    public void placeItemOnStove(GameObject item)
    {
        if (item.GetComponent<Patty>() != null)
        {
            for(int i=0; i<pattyStoves.Length; i++)
            {
                // Stoves are scanned in array order, and the first one that is free and unlocked
                // takes the item if the meat is neither cooked nor burnt. The sound plays and the
                // method returns as soon as a stove takes it.
                if(pattyStoves[i].isFree==true && 
                    pattyStoves[i].isLocked==false && 
                    item.GetComponent<Meat>().isCooked==false && 
                    item.GetComponent<Meat>().isBurnt==false)
                {
                    SoundManager._instance.itemTapSound(1);
                    pattyStoves[i].getItem(item);
                    return;
                }
            }
            // This is reached when no stove qualified, which includes meat that was already cooked
            // or burnt, so the item is destroyed instead of staying unplaced.
            Destroy(item);
        }
        else
        {
            // Items with neither a Patty nor a Sausages component are left untouched.
            if (item.GetComponent<Sausages>() != null)
            {
                for (int i = 0; i < sausagesStoves.Length; i++)
                {
                    if (sausagesStoves[i].isFree == true &&
                        sausagesStoves[i].isLocked == false &&
                        item.GetComponent<Meat>().isCooked == false &&
                        item.GetComponent<Meat>().isBurnt == false)
                    {
                        SoundManager._instance.itemTapSound(1);
                        sausagesStoves[i].getItem(item);
                        return;
                    }
                }
                Destroy(item);
            }
        }
    }


    public void upgradeStoves()
    {
        for(int i=0; i<pattyStoves.Length; i++)
        {
            pattyStoves[i].upgradeItems();
        }


        for (int i = 0; i < sausagesStoves.Length; i++)
        {
            sausagesStoves[i].upgradeItems();
        }
    }

}
