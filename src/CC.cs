using System.Collections.Generic;

// The game's shared types.
public class CC
{
    // 상점 상품
    public enum ShopID
    {
        eOriMawangPack,
        eOriAutoPack,
        eOriMawangFullPack,
        eOriBoostPack,
        eOriMonsterPack,
        eOriMonsterFullPack,
        eOriRoomPack,
        eOriDungeonPack,
        eOriRebecca,
        eOriEmma,
        eOriTania,
        eOriFloria,
        eOriMeriel,
        eOriInheritMonster,
    }

    // 환생 상점 항목
    public enum ValueKey
    {
        eOriMawangPack,
        eOriAutoPack,
        eOriMawangFullPack,
        eOriBoostPack,
        eOriMonsterPack,
        eOriMonsterFullPack,
        eOriRoomPack,
        eOriDungeonPack,
        eOriRebecca,
        eOriEmma,
        eOriTania,
        eOriFloria,
        eOriMeriel,
        eOriInheritMonster,
    }

    // A rebirth store item: its name, how many times it can be bought in all, and the items it holds.
    public class RebirthStorePackData
    {
        public string strName;
        public int nMax;
        public List<CC.ValueKey> listDetail = new List<CC.ValueKey>();
    }
}
