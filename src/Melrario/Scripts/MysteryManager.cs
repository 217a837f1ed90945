/*
 * Checks whether a held item's name matches the one item each scene object accepts, reached
 * through a lazily found scene instance.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MysteryManager : MonoBehaviour
{
    private static MysteryManager instance;
    public static MysteryManager Instance
    { get { 
            if (instance == null) { 
                // The scene search runs only when nothing is cached or the cached object was
                // destroyed, since Unity compares destroyed objects equal to null.
                instance = (MysteryManager)FindObjectOfType(typeof(MysteryManager));
                if (instance == null) 
                { 
                    Debug.LogError("MysteryManager Instance Error"); 
                } 
            }
            return instance; 
        } 
    }

    //今持っているアイテムとZoom対象のアイテムが合っていればドアをZoomインする。
    public bool isZoom_Door_00(string itemName)
    {
        bool isZoom = false;
        // Exact, case-sensitive comparison, so a null or differently spelled name returns false.
        if (itemName == "Item_DoorKey_00")
        {
            isZoom = true;
        }
        return isZoom;
    }

    //今持っているアイテムとZoom対象のアイテムが合っていればマグカップをZoomインする。
    public bool isZoom_Machine_00_Shine(string itemName)
    {
        bool isZoom = false;
        if (itemName == "Item_Mugcup_01")
        {
            isZoom = true;
        }
        return isZoom;
    }


}
