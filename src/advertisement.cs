/*
 * Shows or removes AdMob ads according to the inspector value loadtype, using the AdmobAd
 * singleton. Start initializes the singleton with the banner unit ID. Values 0 and 3 destroy the
 * banner, 1 loads a bottom banner, and any other value loads a top-left SmartBanner and later an
 * interstitial. GetDeviceDefaultOrientation asks Android, through JNI, for the device's natural
 * orientation and keeps the Java objects it fetches for later calls.
 */
using System.Collections;
using UnityEngine;

public class advertisement : MonoBehaviour
{
   
	  public int loadtype ;
	  public static int ORIENTATION_PORTRAIT = 1; 
  public static int ORIENTATION_LANDSCAPE = 2; 
  public static int ORIENTATION_UNDEFINED = 0; 
 
  public static int ROTATION_0 = 0; 
  public static int ROTATION_180 = 2; 
  public static int ROTATION_270 = 3; 
  public static int ROTATION_90 = 1; 
  public static int PORTRAIT_UPSIDEDOWN = 1; 
  public static int PORTRAIT = 0; 
 
  public static int LANDSCAPE = 2; 
  public static int LANDSCAPE_LEFT = 3; 
  /// <summary>
  /// Static, so it is shared by every instance; Start increments it and then sets it back to 0.
  /// </summary>
  public  static  int loadagain=-1; 
  AndroidJavaObject mConfig; 
  AndroidJavaObject mWindowManager; 

	void Start () {
		print("ad counted");
		  loadagain++;
		
	
		print("ad loaded");
		AdmobAd.Instance().Init("YOUR_ADMOB_BANNER_AD_UNIT_ID");
	
		 if(loadtype==0)
		 {  AdmobAd.Instance().DestroyBannerAd();
			 
		 }
		else   if(loadtype==1)
		{ 
			// Devices whose natural orientation is landscape get Banner and the rest get FullBanner.
			if(this.GetDeviceDefaultOrientation()==LANDSCAPE)
				AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Banner, AdmobAd.AdLayout.Bottom,false);
			else
				AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.FullBanner, AdmobAd.AdLayout.Bottom,false);
		}
		else 	  if(loadtype==3)
		{	 	AdmobAd.Instance().DestroyBannerAd();
		 }
		
		else	
		{
		 	if(this.GetDeviceDefaultOrientation()==LANDSCAPE)
			AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.TopLeft,false);
			else
				AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.TopLeft,false);
			// The interstitial is loaded two seconds after the banner request, on a separate
			// coroutine.
			StartCoroutine(loadsecad(2.0f));
		}

		loadagain=0;
		
	}
	
    void Update()
    {
        // Update runs every frame, so while this holds, each frame starts its own eight-second
        // destroy timer.
        if (loadtype==0 && this.GetDeviceDefaultOrientation()==PORTRAIT)
        {
            StartCoroutine(destroybanner(8.0f));
        }

		
     }

	IEnumerator  loadsecad(float delay)
	{
		yield return new WaitForSeconds(delay);
		// The singleton is initialized again, this time with the interstitial unit ID, before the
		// interstitial is requested.
		AdmobAd.Instance().Init("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
		AdmobAd.Instance().LoadInterstitialAd();
	}

	IEnumerator destroybanner(float delay)
	{
		    yield return new WaitForSeconds(delay);
			AdmobAd.Instance().DestroyBannerAd();

		
	}
	
	   /// <summary>
	   /// Derives the natural orientation from the current rotation and current configuration: for
	   /// example, rotation 1 (90°) while the configuration reports 1 (portrait) means a quarter
	   /// turn shows portrait, so it returns LANDSCAPE (2); rotation 0 with portrait returns
	   /// PORTRAIT (0).
	   /// </summary>
	   public int GetDeviceDefaultOrientation() 
  { 
	// The window manager and configuration are fetched once from Unity's current activity and
	// reused; this only works on Android.
	if (mWindowManager == null || mConfig == null)
    {
      using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
      using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
      {
        mWindowManager = jo.Call<AndroidJavaObject>("getSystemService", "window");
        mConfig = jo.Call<AndroidJavaObject>("getResources").Call<AndroidJavaObject>("getConfiguration");
      }
    }
      int rotation = mWindowManager.Call<AndroidJavaObject>("getDefaultDisplay").Call<int>("getRotation");
      int orientation = mConfig.Get<int>("orientation");
      if ((((rotation == ROTATION_0) || (rotation == ROTATION_180)) && (orientation == ORIENTATION_LANDSCAPE)) ||
          (((rotation == ROTATION_90) || (rotation == ROTATION_270)) && (orientation == ORIENTATION_PORTRAIT)))
      {
          return LANDSCAPE; 
      }
	
	return PORTRAIT; 
  } 
}
