using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class SaveManager
{
    // Writes the player's data to the save file as plain text, replacing the last save.
    public static void PlayerDataSave()
    {
        StringBuilder sb = new StringBuilder();
        foreach (CC.ShopID eID in GC.listShopPurchase)
        {
            sb.Append("ShopPurchase\t" + eID + "\n");
        }
        foreach (KeyValuePair<CC.ValueKey, int> pair in GC.dicRebirthStoreBuyCnt)
        {
            sb.Append("RebirthStoreBuyCnt\t" + pair.Key + "\t" + pair.Value + "\n");
        }
        foreach (KeyValuePair<CC.ValueKey, CC.ValueKey> pair in GC.dicRebirthStoreUnlock)
        {
            sb.Append("RebirthStoreUnlock\t" + pair.Key + "\t" + pair.Value + "\n");
        }

        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "PlayerData.txt"), sb.ToString());
    }
}
