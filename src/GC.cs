using System.Collections.Generic;

// The player's game state, in memory; SaveManager writes it.
public static class GC
{
    public static List<CC.ShopID> listShopPurchase = new List<CC.ShopID>();
    public static Dictionary<CC.ValueKey, int> dicRebirthStoreBuyCnt = new Dictionary<CC.ValueKey, int>();
    public static Dictionary<CC.ValueKey, CC.ValueKey> dicRebirthStoreUnlock = new Dictionary<CC.ValueKey, CC.ValueKey>();    // item -> the pack that unlocked it

    public static bool CheckShopPurchase(CC.ShopID eID)
    {
        return listShopPurchase.Contains(eID);
    }

    public static void AddShopPurchase(CC.ShopID eID)
    {
        listShopPurchase.Add(eID);
    }

    public static void BuyRebirthStore(CC.ValueKey eKey, int nCnt)
    {
        dicRebirthStoreBuyCnt[eKey] = GetRebirthStoreTotalBuyCnt(eKey) + nCnt;
    }

    public static int GetRebirthStoreTotalBuyCnt(CC.ValueKey eKey)
    {
        int nCnt;
        dicRebirthStoreBuyCnt.TryGetValue(eKey, out nCnt);
        return nCnt;
    }

    public static void UnlockRebirthStoreItem(CC.ValueKey ePack, CC.ValueKey eItem)
    {
        dicRebirthStoreUnlock[eItem] = ePack;
    }
}
