// Stand-in for the game's ad service (banners and interstitials), which is not rebuilt: it keeps
// which banners show and which full-screen ads were shown, and prints one line a call.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class ADManager
{
    public static ADManager Instance { get; } = new ADManager();

    public readonly HashSet<string> Banners = new HashSet<string>();
    public readonly List<string> Ads = new List<string>();

    public void ShowAdmobSmallBannerAtTopLeft() => Banner("SmallTopLeft", true);
    public void ShowAdmobSmallBannerAtTopRight() => Banner("SmallTopRight", true);
    public void HideAdmobSmallBannerAtTopLeft() => Banner("SmallTopLeft", false);
    public void HideAdmobSmallBannerAtTopRight() => Banner("SmallTopRight", false);
    public void ShowAdmobLargeBannerAtBottomLeft() => Banner("LargeBottomLeft", true);
    public void ShowAdmobLargeBannerAtBottomRight() => Banner("LargeBottomRight", true);
    public void HideAdmobLargeBannerAtBottomLeft() => Banner("LargeBottomLeft", false);
    public void HideAdmobLargeBannerAtBottmRight() => Banner("LargeBottomRight", false);
    public void ShowLevelPauseCompleteQuitAds() => Ad();
    public void BackPress() => Ad();

    void Banner(string banner, bool show, [CallerMemberName] string call = null)
    {
        if (show)
            Banners.Add(banner);
        else
            Banners.Remove(banner);
        Console.WriteLine("Ad: " + call);
    }

    void Ad([CallerMemberName] string call = null)
    {
        Ads.Add(call);
        Console.WriteLine("Ad: " + call);
    }
}
