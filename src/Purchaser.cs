using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class Purchaser : MonoBehaviour , IStoreListener
{
    public static Purchaser single;

    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    #region Original Package

    private static string kIDOriginalMawangPackage  = "originalmawangpackage";          // 오리지널 마왕 패키지
    private static string kIDOriginalAutoPackage    = "originalautopackage";            // 오리지널 마왕 친구 달성 패키지
    private static string kIDOriginalMawangCompletePackage = "originalmawangcompletepackage";       // 오리지널 마왕 완성 패키지
    private static string kIDOriginalMawangBoostPackage = "originalmawangboostpackage";            // 오리지널 마왕 부스트 패키지
    private static string kIDOriginalMonsterPackage = "originalmonsterpackage";         // 오리지널 몬스터 패키지
    private static string kIDOriginalMonsterFullPackage = "originalmonsterfullpackage"; // 오리지널 몬스터 기연 패키지
    private static string kIDOriginalRoomPackage = "originalroompackage";               // 오리지널 마왕 연구 패키지
    private static string kIDOriginalDungeonPackage = "originaldungeonpackage";         // 오리지널 마왕 성채 건설 패키지

    private static string kIDOriginalMawangRebecca = "originalmawangrebecca";           // 오리지널 여마왕 : 레베카
    private static string kIDOriginalMawangEmma = "originalmawangemma";                 // 오리지널 여마왕 : 엠마
    private static string kIDOriginalMawangTania = "originalmawangtania";               // 오리지널 여마왕 : 타니아
    private static string kIDOriginalMawangFloria = "originalmawangfloria";             // 오리지널 여마왕 : 플로리아
    private static string kIDOriginalMawangMeriel = "originalmawangmeriel";             // 오리지널 여마왕 : 미리엘
    private static string kIDOriginalInheritMonster = "originalinheritmonster";         // 오리지널 기연 몬스터

    #endregion

    #region Google Non-Consumable

    // compressed string to avoid store from cutting
    private static string kGoogleNonCSOriginalMawangPackage = "dm_ori_mw_package";
    private static string kGoogleNonCSAutoPackage   = "dm_ori_auto_package";
    private static string kGoogleNonCSMawangCompletePackage = "dm_ori_mw_complete_package";
    private static string kGoogleNonCSMawangBoostPackage = "dm_mw_boost_package";
    private static string kGoogleNonCSMonsterPackage = "dm_ori_fusion_package";
    private static string kGoogleNonCSMonsterFullPackage = "dm_ori_inherit_monster_package";
    private static string kGoogleNonCSRoomPackage = "dm_ori_specialroom_package";
    private static string kGoogleNonCSDungeonPackage = "dm_ori_dungeon_package";
    private static string kGoogleNonCSMawangRebecca = "dm_ori_mw_rebecca";
    private static string kGoogleNonCSMawangEmma = "dm_ori_mw_emma";
    private static string kGoogleNonCSMawangTania = "dm_ori_mw_tania";
    private static string kGoogleNonCSMawangFloria = "dm_ori_mw_floria";
    private static string kGoogleNonCSMawangMeriel = "dm_ori_mw_meriel";
    private static string kGoogleNonCSInheritMonster = "dm_ori_inherit_monster";


    #endregion


    #region Unity Implementation

    void Awake()
    {
        if (single != null)
        {
            Destroy(gameObject);
            return;
        }

        single = this;
        DontDestroyOnLoad(gameObject);

        TryInitialize();
    }

    public void TryInitialize()
    {
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing(); // Call OnInitialized on success
        }
    }

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // 오리지널 마왕 패키지
        builder.AddProduct(kIDOriginalMawangPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSOriginalMawangPackage, GooglePlay.Name }, { kGoogleNonCSOriginalMawangPackage, AppleAppStore.Name } });
        // 오리지널 마왕 친구 달성 패키지
        builder.AddProduct(kIDOriginalAutoPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSAutoPackage, GooglePlay.Name }, { kGoogleNonCSAutoPackage, AppleAppStore.Name } });
        // 오리지널 마왕 완성 패키지
        builder.AddProduct(kIDOriginalMawangCompletePackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangCompletePackage, GooglePlay.Name }, { kGoogleNonCSMawangCompletePackage, AppleAppStore.Name } });
        // 오리지널 마왕 부스트 패키지
        builder.AddProduct(kIDOriginalMawangBoostPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangBoostPackage, GooglePlay.Name }, { kGoogleNonCSMawangBoostPackage, AppleAppStore.Name } });
        // 오리지널 몬스터 패키지
        builder.AddProduct(kIDOriginalMonsterPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMonsterPackage, GooglePlay.Name }, { kGoogleNonCSMonsterPackage, AppleAppStore.Name } });
        // 오리지널 몬스터 기연 패키지
        builder.AddProduct(kIDOriginalMonsterFullPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMonsterFullPackage, GooglePlay.Name }, { kGoogleNonCSMonsterFullPackage, AppleAppStore.Name } });
        // 오리지널 마왕 연구 패키지
        builder.AddProduct(kIDOriginalRoomPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSRoomPackage, GooglePlay.Name }, { kGoogleNonCSRoomPackage, AppleAppStore.Name } });
        // 오리지널 마왕 성채 건설 패키지
        builder.AddProduct(kIDOriginalDungeonPackage, ProductType.NonConsumable, new IDs() { { kGoogleNonCSDungeonPackage, GooglePlay.Name }, { kGoogleNonCSDungeonPackage, AppleAppStore.Name } });
        // 오리지널 여마왕 : 레베카
        builder.AddProduct(kIDOriginalMawangRebecca, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangRebecca, GooglePlay.Name }, { kGoogleNonCSMawangRebecca, AppleAppStore.Name } });
        // 오리지널 여마왕 : 엠마
        builder.AddProduct(kIDOriginalMawangEmma, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangEmma, GooglePlay.Name }, { kGoogleNonCSMawangEmma, AppleAppStore.Name } });
        // 오리지널 여마왕 : 타니아
        builder.AddProduct(kIDOriginalMawangTania, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangTania, GooglePlay.Name }, { kGoogleNonCSMawangTania, AppleAppStore.Name } });
        // 오리지널 여마왕 : 플로리아
        builder.AddProduct(kIDOriginalMawangFloria, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangFloria, GooglePlay.Name }, { kGoogleNonCSMawangFloria, AppleAppStore.Name } });
        // 오리지널 여마왕 : 미리엘
        builder.AddProduct(kIDOriginalMawangMeriel, ProductType.NonConsumable, new IDs() { { kGoogleNonCSMawangMeriel, GooglePlay.Name }, { kGoogleNonCSMawangMeriel, AppleAppStore.Name } });
        // 오리지널 기연 몬스터
        builder.AddProduct(kIDOriginalInheritMonster, ProductType.NonConsumable, new IDs() { { kGoogleNonCSInheritMonster, GooglePlay.Name }, { kGoogleNonCSInheritMonster, AppleAppStore.Name } });

        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    #endregion Unity Implementation




    #region CSharp Implementation

    public void BuyProductByShopID(CC.ShopID eID)
    {
        BuyProductID(GetIDFromShopID(eID));
    }
    public string GetIDFromShopID(CC.ShopID eID)
    {
        switch(eID)
        {
            case CC.ShopID.eOriMawangPack: return kIDOriginalMawangPackage;
            case CC.ShopID.eOriAutoPack: return kIDOriginalAutoPackage;
            case CC.ShopID.eOriMawangFullPack: return kIDOriginalMawangCompletePackage;
            case CC.ShopID.eOriBoostPack: return kIDOriginalMawangBoostPackage;
            case CC.ShopID.eOriMonsterPack: return kIDOriginalMonsterPackage;
            case CC.ShopID.eOriMonsterFullPack: return kIDOriginalMonsterFullPackage;
            case CC.ShopID.eOriRoomPack: return kIDOriginalRoomPackage;
            case CC.ShopID.eOriDungeonPack: return kIDOriginalDungeonPackage;
            case CC.ShopID.eOriRebecca: return kIDOriginalMawangRebecca;
            case CC.ShopID.eOriEmma: return kIDOriginalMawangEmma;
            case CC.ShopID.eOriTania: return kIDOriginalMawangTania;
            case CC.ShopID.eOriFloria: return kIDOriginalMawangFloria;
            case CC.ShopID.eOriMeriel: return kIDOriginalMawangMeriel;
            case CC.ShopID.eOriInheritMonster: return kIDOriginalInheritMonster;
        }

        return string.Empty;
    }
    void BuyProductID(string productId)
    {
        #region Test_Code

        if (string.Equals(productId, kIDOriginalMawangPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMawangPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMawangPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMawangPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalAutoPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriAutoPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriAutoPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriAutoPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangCompletePackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMawangFullPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMawangFullPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMawangFullPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangBoostPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriBoostPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriBoostPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriBoostPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMonsterPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMonsterPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMonsterPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMonsterPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMonsterFullPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMonsterFullPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMonsterFullPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMonsterFullPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalRoomPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriRoomPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriRoomPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriRoomPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalDungeonPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriDungeonPack) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriDungeonPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriDungeonPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangRebecca, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriRebecca) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriRebecca;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriRebecca);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangEmma, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriEmma) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriEmma;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriEmma);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangTania, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriTania) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriTania;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriTania);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangFloria, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriFloria) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriFloria;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriFloria);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalMawangMeriel, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMeriel) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMeriel;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMeriel);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(productId, kIDOriginalInheritMonster, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));

            if (GC.CheckShopPurchase(CC.ShopID.eOriInheritMonster) == true)
            {
                Debug.Log("Already Have" + productId);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriInheritMonster;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriInheritMonster);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else // Unrecognized product ID
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", productId));
            return;
        }

        SaveManager.PlayerDataSave();

        if (PopupRebirthStore.single != null)
        {
            PopupRebirthStore.single.bPurchased = true;

            PopupRebirthStore.single.RefreshList();
        }
        #endregion
    }

    public string GetProductPrice(CC.ShopID eID)
    {
        if (IsInitialized())
        {
            return m_StoreController.products.WithID(GetIDFromShopID(eID)).metadata.localizedPriceString;
        }
        else
            return "Error";
    }

    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //
    // --- IStoreListener
    //
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        bool validPurchase = true;
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
        try
        {
            var result = validator.Validate(args.purchasedProduct.receipt);

            Debug.Log("Receipt is valid. Contents:");
            foreach (IPurchaseReceipt productReceipt in result)
            {
                Debug.Log(productReceipt.productID);
                Debug.Log(productReceipt.purchaseDate);
                Debug.Log(productReceipt.transactionID);
            }
        }
        catch (IAPSecurityException)
        {
            Debug.Log("Invalid receipt, not unlocking content");
            validPurchase = false;
        }

        if (validPurchase)
        {
            RealProcess(args.purchasedProduct.definition.id);
        }

        return PurchaseProcessingResult.Complete;
    }

    protected void RealProcess(string strID)
    {
        if (string.Equals(strID, kIDOriginalMawangPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMawangPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMawangPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMawangPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalAutoPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriAutoPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriAutoPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriAutoPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangCompletePackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMawangFullPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMawangFullPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMawangFullPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangBoostPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriBoostPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriBoostPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriBoostPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMonsterPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMonsterPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMonsterPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMonsterPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMonsterFullPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMonsterFullPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMonsterFullPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMonsterFullPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalRoomPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriRoomPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriRoomPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriRoomPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalDungeonPackage, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriDungeonPack) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriDungeonPack;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriDungeonPack);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangRebecca, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriRebecca) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriRebecca;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriRebecca);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangEmma, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriEmma) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriEmma;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriEmma);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangTania, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriTania) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriTania;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriTania);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangFloria, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriFloria) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriFloria;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriFloria);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalMawangMeriel, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriMeriel) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriMeriel;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriMeriel);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else if (string.Equals(strID, kIDOriginalInheritMonster, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", strID));

            if (GC.CheckShopPurchase(CC.ShopID.eOriInheritMonster) == true)
            {
                Debug.Log("Already Have" + strID);
                return;
            }

            CC.ValueKey eData = CC.ValueKey.eOriInheritMonster;
            GC.BuyRebirthStore(eData, 1);

            CC.RebirthStorePackData rData = BData.GetRebirthStorePackData(eData);
            for (int i = 0; i < rData.listDetail.Count; ++i)
            {
                if (BData.GetRebirthStore(rData.listDetail[i]).nMax > GC.GetRebirthStoreTotalBuyCnt(rData.listDetail[i]))
                {
                    GC.UnlockRebirthStoreItem(eData, rData.listDetail[i]);
                }
            }

            GC.AddShopPurchase(CC.ShopID.eOriInheritMonster);

            UIMgr.SetMsg(BData.GetStrings("UI0272").Replace("[V1]", rData.strName), true, false, string.Empty);
        }
        else // Unrecognized product ID
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", strID));
            return;
        }

        SaveManager.PlayerDataSave();

        if (PopupRebirthStore.single != null)
        {
            PopupRebirthStore.single.bPurchased = true;

            PopupRebirthStore.single.RefreshList();
        }
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    #endregion



}
