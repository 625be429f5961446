using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// Player state and the store are static: one class, one collection, and each test buys packs no other test buys.
public class PurchaserTests
{
    // Reaches the grant behind the receipt check, as the store does for a valid receipt.
    class PurchaserBehindCheck : Purchaser
    {
        public void Grant(string strID)
        {
            RealProcess(strID);
        }
    }

    static readonly string strSavePath;

    static PurchaserTests()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "purchaser-tests-" + Environment.ProcessId);
        strSavePath = Path.Combine(Application.persistentDataPath, "PlayerData.txt");
    }

    // As the example and a scene join them.
    public PurchaserTests()
    {
        new GameObject("Purchaser").AddComponent<Purchaser>();
        new GameObject("PopupRebirthStore").AddComponent<PopupRebirthStore>();
    }

    static string Log(Action act)
    {
        TextWriter old = Console.Out;
        StringWriter sw = new StringWriter();
        Console.SetOut(sw);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(old);
        }
        return sw.ToString();
    }

    [Fact]
    public void StoreStartsOnceAndAnswersPrice()
    {
        Purchaser first = Purchaser.single;
        GameObject second = new GameObject("Purchaser 2");
        second.AddComponent<Purchaser>();

        Assert.True(second == null);
        Assert.Same(first, Purchaser.single);
        Assert.Equal("N/A", first.GetProductPrice(CC.ShopID.eOriMawangPack));
    }

    [Fact]
    public void BuyByShopIdGrantsPackSavesAndRefreshesPopup()
    {
        string strLog = Log(() => Purchaser.single.BuyProductByShopID(CC.ShopID.eOriMawangFullPack));

        Assert.Equal(1, GC.GetRebirthStoreTotalBuyCnt(CC.ValueKey.eOriMawangFullPack));
        Assert.True(GC.CheckShopPurchase(CC.ShopID.eOriMawangFullPack));
        Assert.Contains("오리지널 마왕 완성 패키지을(를) 구매했습니다.", strLog);
        Assert.True(PopupRebirthStore.single.bPurchased);
        Assert.Contains("(eOriMawangFullPack) 1/1", strLog);
        string strSave = File.ReadAllText(strSavePath);
        Assert.Contains("ShopPurchase\teOriMawangFullPack\n", strSave);
        Assert.Contains("RebirthStoreBuyCnt\teOriMawangFullPack\t1\n", strSave);
        foreach (CC.ValueKey eItem in new[] { CC.ValueKey.eOriMawangPack, CC.ValueKey.eOriAutoPack, CC.ValueKey.eOriBoostPack })
        {
            Assert.Equal(CC.ValueKey.eOriMawangFullPack, GC.dicRebirthStoreUnlock[eItem]);
            Assert.Contains("RebirthStoreUnlock\t" + eItem + "\teOriMawangFullPack\n", strSave);
            Assert.Contains("(" + eItem + ") 0/1, unlocked by eOriMawangFullPack", strLog);
        }
    }

    [Fact]
    public void EveryShopIdHasItsOwnPricedProduct()
    {
        CC.ShopID[] arrID = Enum.GetValues<CC.ShopID>();
        Assert.Equal(14, arrID.Length);
        Assert.Equal(14, Array.ConvertAll(arrID, Purchaser.single.GetIDFromShopID).Distinct().Count());
        foreach (CC.ShopID eID in arrID)
        {
            Assert.Equal("N/A", Purchaser.single.GetProductPrice(eID));
        }
    }

    [Fact]
    public void RestoreAsksTheStoreOnlyOnApple()
    {
        RuntimePlatform old = Application.platform;
        try
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
            Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", Log(Purchaser.single.RestorePurchases));

            Application.platform = RuntimePlatform.IPhonePlayer;
            Assert.Contains("RestorePurchases continuing: True", Log(Purchaser.single.RestorePurchases));
        }
        finally
        {
            Application.platform = old;
        }
    }

    [Fact]
    public void StorePurchaseWithUncheckedReceiptGrantsNothingBehindTheCheckItDoes()
    {
        Product product = new Product(new ProductDefinition("originalmawangemma", "dm_ori_mw_emma"), new ProductMetadata("N/A"),
            "{\"Store\":\"GooglePlay\",\"TransactionID\":\"test\",\"Payload\":\"{}\"}");

        PurchaseProcessingResult result = PurchaseProcessingResult.Complete;
        string strLog = Log(() => result = Purchaser.single.ProcessPurchase(new PurchaseEventArgs(product)));

        Assert.Equal(PurchaseProcessingResult.Complete, result);
        Assert.Contains("Invalid receipt, not unlocking content", strLog);
        Assert.False(GC.CheckShopPurchase(CC.ShopID.eOriEmma));
        Assert.Equal(0, GC.GetRebirthStoreTotalBuyCnt(CC.ValueKey.eOriEmma));

        new GameObject("Purchaser behind").AddComponent<PurchaserBehindCheck>().Grant("originalmawangemma");
        Assert.True(GC.CheckShopPurchase(CC.ShopID.eOriEmma));
        Assert.Equal(1, GC.GetRebirthStoreTotalBuyCnt(CC.ValueKey.eOriEmma));
    }

    [Fact]
    public void PurchaseFailedLogsStoreIdAndReason()
    {
        Product product = new Product(new ProductDefinition("originalmawangtania", "dm_ori_mw_tania"), new ProductMetadata("N/A"), null);

        string strLog = Log(() => Purchaser.single.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled));

        Assert.Contains("Product: 'dm_ori_mw_tania', PurchaseFailureReason: UserCancelled", strLog);
    }

    // The rules the grant rests on.

    [Fact]
    public void PackBoughtAgainSaysAlreadyHaveAndChangesNothing()
    {
        Purchaser.single.BuyProductByShopID(CC.ShopID.eOriRebecca);
        File.Delete(strSavePath);

        string strLog = Log(() => Purchaser.single.BuyProductByShopID(CC.ShopID.eOriRebecca));

        Assert.Contains("Already Have", strLog);
        Assert.Equal(1, GC.GetRebirthStoreTotalBuyCnt(CC.ValueKey.eOriRebecca));
        Assert.Single(GC.listShopPurchase, CC.ShopID.eOriRebecca);
        Assert.False(File.Exists(strSavePath));
    }

    [Fact]
    public void PackDoesNotUnlockAnItemBoughtUpToItsMax()
    {
        Purchaser.single.BuyProductByShopID(CC.ShopID.eOriMonsterPack);
        Purchaser.single.BuyProductByShopID(CC.ShopID.eOriMonsterFullPack);

        Assert.False(GC.dicRebirthStoreUnlock.ContainsKey(CC.ValueKey.eOriMonsterPack));
        Assert.Equal(CC.ValueKey.eOriMonsterFullPack, GC.dicRebirthStoreUnlock[CC.ValueKey.eOriInheritMonster]);
    }

    [Fact]
    public void UnknownProductIsRefusedAndNothingSaved()
    {
        File.Delete(strSavePath);

        string strLog = Log(() => new GameObject("Purchaser behind").AddComponent<PurchaserBehindCheck>().Grant("unknownpackage"));

        Assert.Contains("ProcessPurchase: FAIL. Unrecognized product: 'unknownpackage'", strLog);
        Assert.False(File.Exists(strSavePath));
    }
}
