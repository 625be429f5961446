using System;
using UnityEngine;

// The start: it does the engine's part, creating the components as a scene would, and calls the public methods.
public static class Program
{
    public static void Main(string[] args)
    {
        new GameObject("Purchaser").AddComponent<Purchaser>();
        new GameObject("PopupRebirthStore").AddComponent<PopupRebirthStore>();

        foreach (string strArg in args)
        {
            CC.ShopID eID = Enum.Parse<CC.ShopID>(strArg);
            Debug.Log(strArg + " price: " + Purchaser.single.GetProductPrice(eID));
            Purchaser.single.BuyProductByShopID(eID);
        }

        Purchaser.single.RestorePurchases();
    }
}
