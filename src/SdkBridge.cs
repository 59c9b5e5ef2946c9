using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
/// <summary>
/// Every field is bound once, when this type initializes, to SDKCombo.Instance. So the first touch
/// of any member here loads and instantiates the SDKCombo prefab from Resources, and that object is
/// kept across scenes. The delegates stay tied to that one object: an Instance created later is not
/// picked up. Fields set to null have no implementation and throw NullReferenceException if
/// invoked, so check them first. All fields are public and writable, so a caller can swap in its
/// own implementation. SDK_Init runs GameCenter, iCloud, Umeng and ad setup in that order, so
/// calling GC_Init, iCloud_Init, UM_Init or AD_Init after it repeats that step.
/// UM_GetConfigParamForKey appends the build tag, so "coins" looks up "coins_1_0_1", and a missing
/// key yields an empty string, never null. PAY_GetAllProductPrice returns an empty table until the
/// product list is filled, and a duplicate product id makes Hashtable.Add throw.
/// </summary>
public class SdkBridge {
	
	//_______________________ SDK Init
	public static Action SDK_Init = SDKCombo.Instance.SDKInit;
	//_______________________ 广告 _____________________ 
	/// <summary>
	/// 初始化广告
	/// </summary>
	public static Action AD_Init = SDKCombo.Instance.InitAds;
	/// <summary>
	/// 是否有视频可以播放
	/// </summary>
	public static Func<bool> AD_CanPlayAd = SDKCombo.Instance.CanPlayAds;
	/// <summary>
	/// Ads the play ad.
	/// </summary>
	/// <param name="callback"> -1 失败，1成功关闭 0关闭小厂可能成功</param>
	public static Action<Action<int>> AD_PlayAd = SDKCombo.Instance.PlayAds;
	/// <summary>
	/// 初始化视频广告
	/// </summary>
	public static Action AD_InitAdview = SDKCombo.Instance.InitAdView;
	/// <summary>
	/// 显示视频广告
	/// </summary>
	public static Action AD_ShowInterstitial = SDKCombo.Instance.ShowInterstitial;
	/// <summary>
	/// 显示横幅广告
	/// </summary>
	public static Action AD_ShowBanner = SDKCombo.Instance.ShowBanner;
	/// <summary>
	/// 隐藏横幅广告
	/// </summary>
	public static Action AD_HideBanner = SDKCombo.Instance.HideBanner;

	//_______________________ EveryPlay视频录制 _____________________ 
	/// <summary>
	/// 检查是否支持EveryPlay（暂时不支持windows平台，只支持iOS和安卓平台）
	/// </summary>
	public static Func<bool> EP_IsSupport = SDKCombo.Instance.EP_IsSupport;
	/// <summary>
	/// 检查是否正在录制视频
	/// </summary>
	public static Func<bool> EP_IsRecording = SDKCombo.Instance.EP_IsRecording;
	/// <summary>
	/// 检查是否支持FaceCameras（带有摄像头和麦克风）
	/// </summary>
	public static Func<bool> EP_FaceCamIsSupport = SDKCombo.Instance.EP_IsFaceCamSupport;
	/// <summary>
	/// 开始录制视频，用户和应用程序会被EveryPlay分别询问视频录制和GIF内存分别询问3次，以便于提示用户开始录制。应用的开发者应该通过添加EveryPlay关键词到Info.plist或者调用EveryPlay.AddProtectedSetting(关键词, 值)方法来绕过这个提示。未经过检查的关键词是：所有游戏均超过15分钟，游戏可以调用StartRecording()方法即开始录制
	/// </summary>
	public static Action EP_StartRecord = SDKCombo.Instance.EP_StartRecord;
	/// <summary>
	/// 结束录制视频，如果用户连续录制超过15分钟，EveryPlay会暂停游戏的主线程
	/// </summary>
	public static Action EP_StopRecord = SDKCombo.Instance.EP_StopRecord;
	/// <summary>
	/// 暂停录制视频，为了不录制意外的游戏片段
	/// </summary>
	public static Action EP_PauseRecord = SDKCombo.Instance.EP_PauseRecord;
	/// <summary>
	/// 继续录制视频，继续视频录制
	/// </summary>
	public static Action EP_ResumeRecording = SDKCombo.Instance.EP_ResumeRecording;
	/// <summary>
	/// 显示视频列表，用户可以播放或者上传刚刚录制的视频，如需要特殊显示个人的主页，可以使用ShowWithPath("/feed/game");
	/// </summary>
	public static Action EP_ShowMainPage = SDKCombo.Instance.EP_ShowMainPage;
	/// <summary>
	/// 播放最近的视频，需要记录或者上传
	/// </summary>
	public static Action EP_PlayLastRecord = SDKCombo.Instance.EP_PlayLastRecord;
	/// <summary>
	/// 打开摄像头，是可选项,如需要设置摄像头窗口的位置可以使用 Everyplay.FaceCamSetPreviewOrigin(Everyplay.FaceCamPreviewOrigin.BottomRight);
	/// </summary>
	public static Action EP_OpenFaceCamera = SDKCombo.Instance.EP_OpenFaceCamera;
	/// <summary>
	/// 关闭摄像头
	/// </summary>
	public static Action EP_CloseFaceCamera = SDKCombo.Instance.EP_CloseFaceCamera;
	/// <summary>
	/// 显示视频分享，但是录制自动停止之后，用户可以分享到社交网站上
	/// </summary>
	public static Action EP_ShowSharingModal = SDKCombo.Instance.EP_ShowSharingModal;
	/// <summary>
	/// 设置一个元数据信息，比如分数等，以便于上传视频服务器
	/// </summary>
	public static Action<string, System.Object> EP_SetMetadata = SDKCombo.Instance.EP_SetMetadata;
	/// <summary>
	/// 检查FaceCamera 是否申请了权限
	/// </summary>
	public static Func<bool> EP_FaceCamIsRecordingPermissionGranted = SDKCombo.Instance.EP_FaceCamIsRecordingPermissionGranted;
	/// <summary>
	/// 检查FaceCamera 会话是否运行
	/// </summary>
	public static Func<bool> EP_FaceCamIsSessionRunning = SDKCombo.Instance.EP_FaceCamIsSessionRunning;
	/// <summary>
	/// 当FaceCamIsRecordingPermissionGranted()为false的时候，游戏初使化会调用该方法，申请权限
	/// </summary>
	public static Action EP_FaceCamRequestRecordingPermission = SDKCombo.Instance.EP_FaceCamRequestRecordingPermission;
	//_______________________ IAP _____________________ 
	/// <summary>
	/// 初使化，初使化之后才能调用其他方法
	/// </summary>
	public static Action<string[]> PAY_Init = SDKCombo.Instance.PAY_Init;
	/// <summary>
	/// 是否可以购买操作
	/// </summary>
	public static Func<bool> PAY_IsReady = SDKCombo.Instance.PAY_IsReady;
	/// <summary>
	/// 获取价格，带有货币符
	/// </summary>
	public static Func<Hashtable> PAY_GetAllProductPrice=SDKCombo.Instance.PAY_GetAllProductPrice;
	/// <summary>
	/// Gcs the restore product.
	/// </summary>
	/// <param name="callback">返回购买成仅id列表，free购买列表也会正常返回</param>
	public static Action<Action<List<string>>> PAY_ResortProduct = SDKCombo.Instance.PAY_ResortProduct;
	/// <summary>
	/// Pays the purchase customer product.
	/// </summary>
	 /// <param name="callback">true代表成功, object type: useless</param>
	public static Action<string, Action<bool, object>> PAY_PurchaseConsumableProduct =  SDKCombo.Instance.PAY_PurchaseConsumableProduct;

	/// <summary>
	/// Same as the consumable purchase, except it passes false instead of true to
	/// IAPCombo.Purchase. PAY_IsReady only reflects the last value handed to the product-data
	/// callback from PAY_Init, so it stays false until that callback reports true.
	/// </summary>
	public static Action<string, Action<bool, object>> PAY_PurchaseNonConsumableProduct =  SDKCombo.Instance.PAY_PurchaseNonConsumableProduct;

	//_______________________ GameCenter _____________________ 
	public static Func<bool> GC_IsSupport = SDKCombo.Instance.GC_IsSupport;
	/// <summary>
	/// GameCenter的合法登陆
	/// </summary>
	public static Action GC_Init = SDKCombo.Instance.GC_Init;
	/// <summary>
	/// 扩展好友的留存,组装一个界面，显示排行榜
	/// </summary>
	public static Action GC_ShowLeaderboard = SDKCombo.Instance.GC_ShowLeaderboard;
	/// <summary>
	/// 更加丰富的奖励显示
	/// </summary>
	public static Action GC_ShowAchievements = SDKCombo.Instance.GC_ShowAchievements;
	/// <summary>
	/// 上传记录分数的所在的排行榜面板。主要用于打破记录时调用，必须先开Gamecanter Init
	/// </summary>
	public static Action<long, string> GC_ReportGameScore = SDKCombo.Instance.GC_ReportGameScore;
	/// <summary>
	/// 到达某个成就，报告一下。必须先开Gamecanter Init
	/// </summary>
	public static Action<string, double> GC_ReportAchievements = SDKCombo.Instance.GC_ReportAchievements;

	//_______________________ iCloud _____________________ 
	/// <summary>
	/// 云数据可以传任何类型的文件
	/// </summary>
	public static Action<string, byte[]> iCloud_SetGameDataByte = SDKCombo.Instance.iCloud_SetGameDataByte;

	/// <summary>
	/// The bytes come back through the callback, not as a return value, unlike the string read
	/// below.
	/// </summary>
	public static Action<string, Action<byte[]>> iCloud_GetGameDataByte = SDKCombo.Instance.iCloud_GetGameDataByte;
    /// <summary>
    /// SDK_Init already runs this, so calling it again repeats the setup.
    /// </summary>
    public static Action iCloud_Init = SDKCombo.Instance.iCloud_Init;
	public static Action<string, string> iCloud_SetGameData = SDKCombo.Instance.iCloud_SetGameData;
	public static Func<string, string> iCloud_GetGameData = SDKCombo.Instance.iCloud_GetGameData;
	//_______________________ 友盟统计 _____________________ 
	public static Action UM_Init = SDKCombo.Instance.UM_Init;
	/// <summary>
	/// Ums the event. 初使化统计
	/// </summary>
	public static Action<string> UM_Event = SDKCombo.Instance.UM_Event;
	/// <summary>
	/// Ums the get config parambm for key.AK配制参数， 建立url 参数 + “_” + BETA号
	/// </summary>
	public static Func<string, string> UM_GetConfigParamForKey = SDKCombo.Instance.UM_GetConfigParamForKey;
	/// <summary>
	/// Uss the event with lable. 打点统计 带label
	/// </summary>
	public static Action<string, string> UM_EventWithLable = null;
	/// <summary>
	/// Uss the event begin.打点统计开始，和end配对使用，不可分割
	/// </summary>
	public static  Action<string> UM_EventBegin = SDKCombo.Instance.UM_EventBegin;
	/// <summary>
	/// Uss the event emd.打点统计结束，和begin配对使用
	/// </summary>
	public static  Action<string> UM_EventEnd = SDKCombo.Instance.UM_EventEnd;
	/// <summary>
	/// Uss the event begin with lable.作用同上，只是多个lable标记
	/// </summary>
	public static  Action<string,string> UM_EventBeginWithLable = null;
	/// <summary>
	/// Uss the event end with lable.和上面配对使用
	/// </summary>
	public static Action<string,string> UM_EventEndWithLable = null;
	/// <summary>
	/// Uss the event with int.比如统计游戏的平均分来做参考
	/// </summary>
	public static Action<string,int> UM_EventWithInt = SDKCombo.Instance.UM_EventWithInt;
	/// <summary>
	/// Uss the get device info.根据字符串组装获取，部属唯一标签，获取维度信息，根据项目本身需求
	/// </summary>
	public static Func<string> UM_GetDeviceInfo = null;

	//_______________________ 社交分享_____________________ 
	/// <summary>
	/// 分享图片
	/// </summary>
	public static Action<string,string,string> DF_ShareWithPic = SDKCombo.Instance.DF_ShareWithPic;
	
	//_______________________ 工具箱_____________________ 
	/// <summary>
	/// Tools the show dialog.
	/// </summary>
	/// <param name="title">Title.</param>
	/// <param name="msg">Message.</param>
	/// <param name="button">Button.</param>
	public static Action<string,string,string> Tool_ShowDialog = SDKCombo.Instance.Tool_ShowDialog;
	/// <summary>
	/// Tools the set local notifications.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="msg">Message.</param>
	/// <param name="nextSpan">Next span.</param>
	public static Action<string,string,TimeSpan> Tool_SetLocalNotifications = SDKCombo.Instance.Tool_SetLocalNotifications;
	/// <summary>
	/// Tools the clear push.
	/// </summary>
	public static Action Tool_ClearLocalNotifications = SDKCombo.Instance.Tool_ClearLocalNotifications;
	/// <summary>
	/// Tools the email new support ticket.
	/// </summary>
	/// <param name="appName">App name.</param>
	/// <param name="email">Email.</param>
	/// <param name="secretMsg">Secret message.</param>
	public static Action<string,string,string> Tool_EmailNewSupportTicket = SDKCombo.Instance.Tool_EmailNewSupportTicket;
}
