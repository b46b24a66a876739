// Stand-in for the ad services (TsAdsManager). There is no ad network here: each call prints one
// line naming itself, and shows nothing.
using System;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial() { Console.WriteLine("TsAdsManager.InitializeAdmobInterstitial"); }
	public static void ShowAdmobInterstitial() { Console.WriteLine("TsAdsManager.ShowAdmobInterstitial"); }
	public static void ShowUnityAd() { Console.WriteLine("TsAdsManager.ShowUnityAd"); }
	public static void ShowChartboost() { Console.WriteLine("TsAdsManager.ShowChartboost"); }
	public static void RateUs() { Console.WriteLine("TsAdsManager.RateUs"); }
}
