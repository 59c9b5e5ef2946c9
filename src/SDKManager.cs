/*
 * Forwards game requests for ads, purchases, leaderboards, achievements, analytics, recording and
 * sharing to SdkBridge delegates, and routes their callbacks back to GameManager panels. It is
 * reached through a lazy singleton attached to the GameManager object. InitSDK initializes the
 * bridge and registers the product ids with the payment side.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class SDKManager : MonoBehaviour {

    string googleStoreUrl = "https://play.google.com/store/apps/details?id=com.meltavik.smashytown";
    static SDKManager m_Instance = null;
	/// <summary>
	/// Created on first access by adding this component to the GameManager's object, so
	/// GameManager.Instance must already exist.
	/// </summary>
	public static SDKManager Instance{
		get{
			if (null == m_Instance) { 
				m_Instance = GameManager.Instance.gameObject.AddComponent<SDKManager> ();
			}
			return m_Instance;
		}
	}


    public void InitSDK(){
        // Builds 12 ids from a fixed prefix plus a three-digit number from 001 through 012; for
        // example, carID 7 gives the suffix car007.
        string[] ids = new string[12];
        int carID = 1;
        for(int i = 0; i < 12; i++){
            ids[i] = "com.meltavik.smashytown.car"+string.Format("{0:d3}", carID);
            carID++;
        }
        SdkBridge.SDK_Init.Invoke();
        SdkBridge.PAY_Init.Invoke(ids);
    }

    public void DF_ShareWithPic(string msg, string url, string picPath) {
        SdkBridge.DF_ShareWithPic.Invoke(msg, url,picPath);
    }

    public bool EP_IsSupport(){
        return SdkBridge.EP_IsSupport.Invoke();
    }

    public bool EP_FaceCamIsSupport(){
        return SdkBridge.EP_FaceCamIsSupport.Invoke();
    }

    public bool EP_IsRecording(){
        return SdkBridge.EP_IsRecording.Invoke();
    }

    public void EP_StartRecord(){
        SdkBridge.EP_StartRecord.Invoke();
    }

    public void EP_StopRecord(){
        SdkBridge.EP_StopRecord.Invoke();
    }

    public void EP_ShowMainPage(){
        SdkBridge.EP_ShowMainPage.Invoke();
    }

    public void EP_OpenFaceCamera(){
        SdkBridge.EP_OpenFaceCamera.Invoke();
    }

    public void EP_CloseFaceCamera(){
        SdkBridge.EP_CloseFaceCamera.Invoke();
    }

    public void EP_ShowSharingModal(){
        SdkBridge.EP_ShowSharingModal.Invoke();
    }
    
    public void EP_SetMetadata(string key, object value){
        SdkBridge.EP_SetMetadata.Invoke(key, value);
    }

    public bool EP_FaceCamIsRecordingPermissionGranted(){
        return SdkBridge.EP_FaceCamIsRecordingPermissionGranted.Invoke();
    }

    public bool EP_FaceCamIsSessionRunning(){
        return SdkBridge.EP_FaceCamIsSessionRunning.Invoke();
    }

    public void EP_FaceCamRequestRecordingPermission(){
        SdkBridge.EP_FaceCamRequestRecordingPermission.Invoke();
    }

    public void UmengGameEvent(string eventKey)
    {
        SdkBridge.UM_Event.Invoke(eventKey);
    }

    public string GetUmengGameConfig(string key){
        // Returns the remote config string for the key; ShowInterstitial compares it with on.
        return SdkBridge.UM_GetConfigParamForKey.Invoke(key);
    }

    public void ShowInterstitial()
    {

        //有vip
        if (PlayerPrefs.GetInt("meltavik_vip", 0) > 0)
        {
            // A stored vip flag above zero skips every ad.
            return;
        }

        // A remote value of on enables mixing: integer Random.Range(0, 3) returns 0, 1 or 2, so
        // only 0 plays a video ad, one call in three; any other value always shows the
        // interstitial.
        if (GetUmengGameConfig("SDKCombo_ShowVideo").Equals("on"))
        { //第三方sdk优先
            if (UnityEngine.Random.Range(0, 3) < 1) //第三方广告
            {
                PlayVideoAd();

            }
            else //原生广告
            {
                SdkBridge.AD_ShowInterstitial.Invoke();
            }
        }else{ //原生广告
            SdkBridge.AD_ShowInterstitial.Invoke();
        }
    }

    public bool CanPlayVideoAd()
    {
        return SdkBridge.AD_CanPlayAd.Invoke();
    }

    public void PlayVideoAd()
    {
        // PlayVideoAdFinished is passed as the completion callback; only a result of 1 notifies
        // the end panel of a finished ad.
        SdkBridge.AD_PlayAd.Invoke(PlayVideoAdFinished);
    }

    protected void PlayVideoAdFinished(int result)
    {
        if (result == 1)//success
        {
            GameManager.Instance.endPanel.PlayAdsSuccess();
        }
        else
        {

        }
    }

    // use when connect store success
    public void ResortProduct()
    {
        SdkBridge.PAY_ResortProduct.Invoke(ResortProductCallBack);
    }

    protected void ResortProductCallBack(List<string> product)
    {
        // Each restored product key is reported to the character panel; an empty list does
        // nothing.
        if (product.Count > 0)
        {
            Debug.Log("ResortProduct ok");
            //遍历获得灭失的商品，并作行为
            foreach (string key in product)
            {
                GameManager.Instance.characterPanel.RestoreOK(key);
            }
        }
    }

    public void Purchase(string productKey, bool nonConsume)
    {
        // Both kinds share PurchaseCallBack, which on success passes the callback object's string
        // form to the character panel as the product key.
        if (nonConsume)
        {
            SdkBridge.PAY_PurchaseNonConsumableProduct.Invoke(productKey, PurchaseCallBack);
        }
        else
        {
            //PAY_PurchaseConsumableProduct = 消耗商品
            //PAY_PurchaseNonConsumableProduct = 永久商品，不可以消耗
            SdkBridge.PAY_PurchaseConsumableProduct.Invoke(productKey, PurchaseCallBack);
        }

    }

    protected void PurchaseCallBack(bool result, object callback)
    {
        if (result)
        {
            GameManager.Instance.characterPanel.PurchaseOK(callback.ToString());
        }
        else
        {

        }
    }

    public Hashtable GetAllProductPrice()
    {
        return SdkBridge.PAY_GetAllProductPrice.Invoke();
    }

    public bool GameServerIsConnected()
    {
        // Connection state is taken from the bridge's support check.
        return SdkBridge.GC_IsSupport.Invoke();
    }
    public void GameCenterConnect()
    {
       SdkBridge.GC_Init.Invoke();
    }

    public void GameCenterDisconnect()
    {
    }

    public void ShowLeaderboards()
    {
        SdkBridge.GC_ShowLeaderboard.Invoke();
    }

    /// <summary>
    /// Does nothing; ShowLeaderboards shows all of them.
    /// </summary>
    public void ShowLeaderboard(string leaderboardKey)
    {
    }

    public void SendLeaderboard(string leaderboardKey, int score)
    {
       // The bridge takes the score before the leaderboard key.
       SdkBridge.GC_ReportGameScore.Invoke(score, leaderboardKey);
    }

    public void ShowAchievements()
    {
        SdkBridge.GC_ShowAchievements.Invoke();
    }

    public void UnlockAchievement(string achievementKey)
    {
        // Always reports the value 100 with the key.
        SdkBridge.GC_ReportAchievements.Invoke(achievementKey, 100);
    }

    public void RateGame()
    {
        // Opens the fixed store page in the browser or store app.
        Application.OpenURL(googleStoreUrl);
    }

    public void sendHelpToEmail()
    {
    }


}
