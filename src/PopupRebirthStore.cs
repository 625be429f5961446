using System;
using UnityEngine;

// The rebirth store popup.
public class PopupRebirthStore : MonoBehaviour
{
    public static PopupRebirthStore single;

    public bool bPurchased;

    void Awake()
    {
        single = this;
    }

    // Rebuilds the list from the data and the player's state: one line for each store item.
    public void RefreshList()
    {
        foreach (CC.ValueKey eKey in Enum.GetValues(typeof(CC.ValueKey)))
        {
            CC.RebirthStorePackData rData = BData.GetRebirthStore(eKey);

            CC.ValueKey ePack;
            string strUnlock = GC.dicRebirthStoreUnlock.TryGetValue(eKey, out ePack) ? ", unlocked by " + ePack : string.Empty;

            Debug.Log(string.Format("RebirthStore: {0} ({1}) {2}/{3}{4}", rData.strName, eKey, GC.GetRebirthStoreTotalBuyCnt(eKey), rData.nMax, strUnlock));
        }
    }
}
