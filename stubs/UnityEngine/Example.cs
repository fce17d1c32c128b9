// Stand-in for the rewarded-ad SDK's sample script `Example`: there is no ad network here, so
// every request answers that no ad is available and no reward is ever granted.
using UnityEngine;

public class Example : MonoBehaviour
{
    public void LoadExpressRewardAd() { Debug.Log("Ad: no ad is available"); }

    public void ShowExpressRewardAd() { Debug.Log("Ad: no ad is available, nothing is granted"); }
}
