using System;
using System.Collections.Generic;
using System.IO;

// The game's data tables, read once from BData.txt, which ships beside the build.
public static class BData
{
    private static readonly Dictionary<CC.ValueKey, CC.RebirthStorePackData> dicRebirthStore = new Dictionary<CC.ValueKey, CC.RebirthStorePackData>();
    private static readonly Dictionary<string, string> dicStrings = new Dictionary<string, string>();

    static BData()
    {
        foreach (string strLine in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "BData.txt")))
        {
            string[] arrCol = strLine.Split('\t');
            if (arrCol[0] == "RebirthStore")
            {
                CC.RebirthStorePackData rData = new CC.RebirthStorePackData();
                rData.strName = arrCol[2];
                rData.nMax = int.Parse(arrCol[3]);
                if (arrCol.Length > 4)
                {
                    foreach (string strItem in arrCol[4].Split(','))
                    {
                        rData.listDetail.Add(Enum.Parse<CC.ValueKey>(strItem));
                    }
                }

                dicRebirthStore.Add(Enum.Parse<CC.ValueKey>(arrCol[1]), rData);
            }
            else if (arrCol[0] == "Strings")
            {
                dicStrings.Add(arrCol[1], arrCol[2]);
            }
        }
    }

    public static CC.RebirthStorePackData GetRebirthStorePackData(CC.ValueKey eKey)
    {
        return dicRebirthStore[eKey];
    }

    public static CC.RebirthStorePackData GetRebirthStore(CC.ValueKey eKey)
    {
        return dicRebirthStore[eKey];
    }

    public static string GetStrings(string strKey)
    {
        return dicStrings[strKey];
    }
}
