// Stand-in for the AdMob Unity plugin: no ad network here, so Show() only marks the banner shown and logs it.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
    public bool shown;

    public void Show()
    {
        shown = true;
        Debug.Log("AdMob: banner shown");
    }
}
