// Stand-in for the TalkingData analytics SDK: each call prints one log line and sends nothing.
using System;
using UnityEngine;

public static class TalkingDataGA
{
    public static string GetDeviceId()
    {
        string id = "device-" + Environment.MachineName.ToLowerInvariant();
        Debug.Log("TalkingData GetDeviceId " + id);
        return id;
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId) { Debug.Log("TalkingData mission begin " + missionId); }

    public static void OnCompleted(string missionId) { Debug.Log("TalkingData mission completed " + missionId); }
}

public static class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
        Debug.Log("TalkingData charge request " + orderId + " " + iapId);
    }
}

/// <summary>The SDK's sample script, which the game calls for level and name events.</summary>
public class TDGADemoScript : MonoBehaviour
{
    public void LvUp(int level) { Debug.Log("TalkingData level " + level); }

    public void SetName(string name) { Debug.Log("TalkingData name " + name); }
}
