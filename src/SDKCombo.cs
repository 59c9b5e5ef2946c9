using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class SDKCombo : MonoBehaviour {
	public static string adColonyAppId = "YOUR_ADCOLONY_APP_ID";
	
	public static string[] adColonyZoneId = {"YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2"  };
	

	public static string unityAdsAppId = "YOUR_UNITY_ADS_GAME_ID";
	
	public static string VungleAppId ="YOUR_VUNGLE_APP_ID";
	
	public static string GoogleMobileBannerId = "YOUR_ADMOB_BANNER_ID";//添加admob的广告ID
	
	public static string GoogleMobileInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string UmengAppId = "YOUR_UMENG_APP_KEY";
	private static SDKCombo instance = null;
	public static SDKCombo Instance {
		get { 
			if(instance == null)
			{
				instance  = Instantiate(Resources.Load("SDKCombo", typeof(SDKCombo))) as SDKCombo;
				instance.gameObject.name = "SDKCombo";
			}
			return instance;
		}
	}
	
	public const int NativeXAppId_IOS = 0;
	public const int NativeXAppId_Android = 0;
	public const string APPBetaNum = "1_0_1";

	public Diffusion diffusion;
	private bool isInitIAP = false;
	void Awake () 
	{
		DontDestroyOnLoad(this);
	}
	#region SDK Init
	public void SDKInit ()
	{
		GC_Init();
		iCloud_Init();
		UM_Init();
		InitAds();
	}
	#endregion
	#region Advertiesment
	public void InitAds()
	{
		VedioManager.Instance.Initialise();
		InitAdView();
	}
	
	public bool CanPlayAds()
	{
		return VedioManager.Instance.CanPlayAd();
	}
	/// <summary>
	/// Plaies the ads.
	/// </summary>
	/// <param name="callBack"> -1 失败，1成功关闭 0关闭小厂可能成功</param>
	public void PlayAds(Action<int> callback)
	{
		VedioManager.Instance.PlayAd(callback);
	}

	public void InitAdView()
	{
		VedioManager.Instance.InitialiseInterstitial();
	}
	
	public void ShowInterstitial()
	{
		VedioManager.Instance.ShowInterstitial();
	}
	public void ShowBanner()
	{
		VedioManager.Instance.ShowBanner();
	}
	
	public void HideBanner()
	{
		VedioManager.Instance.HideBanner();
	}
	#endregion
	#region EveryPlay
	public bool EP_IsSupport()
	{
		return Everyplay.IsSupported ();
	}

	public bool EP_IsRecording()
	{
		return Everyplay.IsRecording ();
	}

	public bool EP_IsFaceCamSupport()
	{
		return Everyplay.FaceCamIsVideoRecordingSupported ();
	}

	public void EP_StartRecord()
	{
		Everyplay.StartRecording();
	}

	public void EP_StopRecord()
	{
		Everyplay.StopRecording ();
	}

	public void EP_PauseRecord()
	{
		Everyplay.PauseRecording ();
	}

	public void EP_ResumeRecording()
	{
		Everyplay.ResumeRecording ();
	}

	public void EP_ShowMainPage()
	{
		Everyplay.ShowWithPath ("/feed/game");
	}

	public void EP_PlayLastRecord()
	{
		Everyplay.PlayLastRecording ();
	}

	public void EP_OpenFaceCamera()
	{
		// Bind FaceCam preview to top left corner
		Everyplay.FaceCamSetPreviewOrigin (Everyplay.FaceCamPreviewOrigin.TopLeft);
		// Start the FaceCam session
		Everyplay.FaceCamStartSession ();
	}

	public void EP_CloseFaceCamera()
	{
		Everyplay.FaceCamStopSession ();
	}

	public void EP_ShowSharingModal()
	{
		Everyplay.ShowSharingModal ();
	}

	public void EP_SetMetadata(string key,System.Object value)
	{
		Everyplay.SetMetadata (key, value);
	}

	public bool EP_FaceCamIsRecordingPermissionGranted()
	{
		return Everyplay.FaceCamIsRecordingPermissionGranted ();
	}

	public bool EP_FaceCamIsSessionRunning()
	{
		return Everyplay.FaceCamIsSessionRunning ();
	}

	public void EP_FaceCamRequestRecordingPermission()
	{
		Everyplay.FaceCamRequestRecordingPermission ();
	}
	#endregion
	#region  IAP
	public void PAY_Init(string[] list)
	{
		IAPCombo.Instance.Init();
		IAPCombo.Instance.ProductData(list, PAY_InitCallBack);
	}

	public void PAY_InitCallBack(bool callback)
	{
		isInitIAP = callback;
	}

	public  bool PAY_IsReady()
	{
		return isInitIAP;
	}
	/// <summary>
	/// 返回价格
	/// </summary>
	/// <returns>已经处理了货币符号</returns>
	public Hashtable PAY_GetAllProductPrice()
	{
		Hashtable map = new Hashtable();
		if(IAPCombo.Instance.productList!=null&&IAPCombo.Instance.productList.Count>0)
		{
			foreach(IAPProduct item in IAPCombo.Instance.productList)
			{	
				map.Add(item.productId, item.currencySymbol + item.price);
			}
		}
		return map;
	}
	/// <summary>
	/// Gcs the restore product.
	/// </summary>
	/// <param name="callback">返回购买成仅id列表，free购买列表也会正常返回</param>
	public void PAY_ResortProduct(Action<List<string>> callback){
		IAPCombo.Instance.Restore(callback);
	}

	public  void PAY_PurchaseConsumableProduct(string productId,Action<bool,object> callback)
	{
		IAPCombo.Instance.Purchase(productId, callback, true);
	}

	public  void PAY_PurchaseNonConsumableProduct(string productId,Action<bool,object> callback)
	{
		IAPCombo.Instance.Purchase(productId, callback, false);
	}
	#endregion
	#region GameCenter
	public bool GC_IsSupport()
	{
		return SocialGameCenter.Instance.IsValueable ();
	}

	public void GC_Init()
	{
		SocialGameCenter.Instance.InitAuthenticate ();
	}

	public void GC_ShowLeaderboard()
	{
		SocialGameCenter.Instance.ShowLeaderBoard ();
	}

	public void GC_ShowAchievements()
	{
		SocialGameCenter.Instance.ShowAchievements ();
	}

	public void GC_ReportGameScore(long score, string leaderboardID)
	{
		SocialGameCenter.Instance.ReportGameScore (score, leaderboardID);
	}

	public void GC_ReportAchievements(string achievementId, double progress= 100)
	{
		SocialGameCenter.Instance.ReportAchievements (achievementId, progress);
	}
	#endregion
	#region DiffuseInterface
	/// <summary>
	/// Dfs the share with pic.
	/// </summary>
	/// <param name="msg">Message.</param>
	/// <param name="url">URl.</param>
	/// <param name="picPath">路径一定要有file://头，不然图会有问题.</param>
	public void DF_ShareWithPic(string msg,string url,string picPath)
	{
		string path = string.Empty;
		if(picPath==string.Empty)
		{
			path = "file://" + Application.streamingAssetsPath + "/Icon-256.png";
		}
		else
		{
			path = picPath;
		}
		EtceteraAndroid.shareWithNativeShareIntent(msg + "\n" + url, msg, msg, path);
	}
	#endregion
	#region iCloud
	public void iCloud_Init()
	{
		iCloudGameData.Instance.Init();
	}

	public void iCloud_SetGameData(string key,string value)
	{
		iCloudGameData.Instance.SetGameData(key,value);
	}
	public string iCloud_GetGameData(string key)
	{
		return iCloudGameData.Instance.GetGameData(key);
	}
	
	public void iCloud_SetGameDataByte(string key,byte[] value)
	{
		iCloudGameData.Instance.SetGameDataByte(key,value);
	}

	public void iCloud_GetGameDataByte(string key,Action<byte[]> callback)
	{
		iCloudGameData.Instance.GetGameDataByte(key,callback);
	}
	#endregion
	#region Umeng
	public void UM_Init()
	{
		string channelId ="Google Play";
		#if UNITY_IOS 
		channelId ="Apple Store";
		#elif UNITY_ANDROID 
		channelId ="Google Play"; 
		#endif
		Umeng.Analytics.StartWithAppKeyAndChannelId (UmengAppId, channelId);
		Umeng.Analytics.UpdateOnlineConfig ();
	}
	/// <summary>
	/// Ums the event.
	/// </summary>
	/// <param name="enventId">Envent identifier.</param>
	public void UM_Event(string enventId)
	{
		Umeng.Analytics.Event (enventId);
	}
	
	public string UM_GetConfigParamForKey(string param)
	{
		string ret = string.Empty;
		string key = param + "_" + APPBetaNum;
		if(Umeng.Analytics.GetConfigParamForKey(key)!= null)
		{
			ret = Umeng.Analytics.GetConfigParamForKey(key);
		}
		return ret;
	}
	/// <summary>
	/// Ums the event with int.
	/// </summary>
	/// <param name="eventKey">Event key.</param>
	/// <param name="param">数值和aks后台划分的数值就统计</param>
	public void UM_EventWithInt(string eventKey,int param)
	{
		Umeng.Analytics.Event(eventKey ,param.ToString());
	}
	/// <summary>
	/// Ums the event begin.
	/// </summary>
	/// <param name="eventKey">Event key.</param>
	public void UM_EventBegin(string eventKey)
	{
		Umeng.Analytics.EventBegin (eventKey);
	}
	/// <summary>
	/// Ums the event end.
	/// </summary>
	/// <param name="eventKey">Event key.</param>
	public void UM_EventEnd(string eventKey)
	{
		Umeng.Analytics.EventEnd (eventKey);
	}
	#endregion
	#region tool
	/// <summary>
	/// Shows the dialog.
	/// </summary>
	/// <param name="title">Title.</param>
	/// <param name="msg">Message.</param>
	/// <param name="button">Button.</param>
	public void Tool_ShowDialog(string title, string msg, string button)
	{
		AppToolManager.instance.ShowDialog (title, msg,button);
	}
	/// <summary>
	/// 发送推送
	/// </summary>
	/// <param name="id">内容.</param>
	/// <param name="nextSpan">发送时间 例如  new TimeSpan (1,0,0,0) 1天</param>
   public void  Tool_SetLocalNotifications(string name,string msg,TimeSpan nextSpan)
	{
		AppToolManager.instance.SetLocalNotifications(name, msg, nextSpan);
	}

	/// <summary>
	/// Drops all local notifications.
	/// </summary>
	public void Tool_ClearLocalNotifications()
	{
		AppToolManager.instance.ClearLocalNotifications ();
	}
	/// <summary>
	/// Email the new support ticket.
	/// </summary>
	/// <param name="appName">App name.</param>
	/// <param name="email">Email.</param>
	/// <param name="secretMsg">Secret message.</param>
	public void Tool_EmailNewSupportTicket(string appName, string email,string secretMsg = "")
	{
		AppToolManager.instance.EmailNewSupportTicket (appName, email, secretMsg);
	}
	#endregion
}
