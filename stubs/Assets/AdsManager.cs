// Stands in for the ad service: each call prints its own name and shows nothing.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void ShowSmartBannerAtTop() => MonoBehaviour.print("ShowSmartBannerAtTop");
	public void HideBanner() => MonoBehaviour.print("HideBanner");
	public void nativeaddLarge() => MonoBehaviour.print("nativeaddLarge");
	public void nativeaddsmall() => MonoBehaviour.print("nativeaddsmall");
	public void Nativealargedestroy() => MonoBehaviour.print("Nativealargedestroy");
	public void NativeaSmalldestroy() => MonoBehaviour.print("NativeaSmalldestroy");
	public void ShowUnityAdd() => MonoBehaviour.print("ShowUnityAdd");
	public void ShowInterstitial() => MonoBehaviour.print("ShowInterstitial");
}
