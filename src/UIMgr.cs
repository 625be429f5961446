using UnityEngine;

public static class UIMgr
{
    // Shows a message to the player. What the two flags and the last string do is not known here:
    // they are taken as the game passes them.
    public static void SetMsg(string strMsg, bool bFlag1, bool bFlag2, string strValue)
    {
        Debug.Log(strMsg);
    }
}
