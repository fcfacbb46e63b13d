/*
 * Handles the Yes button of the review request: counts and reports the choice, then opens the
 * store review URL from the StartOptions on the object named UI.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class UnityAdsExample : MonoBehaviour
{
    private GameObject UIObj;   //UIのGameObject

    public void ShowAd(){
    }
    //リスト追加を行う（レビューお願い表示からのリスト追加）
    public void ReviewAskButtonYes_EDVer(){
        // UI is looked up on every call, so the object must exist when the button is pressed; a
        // Windows player only records the analytics.
        UIObj = GameObject.Find("UI");           //UIをgameobjectにとる
        //▼アナリティクス
        SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes++;            //選択率
        Analytics.CustomEvent("Options", new Dictionary<string, object> { { "Review_Yes", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes } });
        //▲アナリティクス
        
        if (Application.platform == RuntimePlatform.Android) 
        { //AOS
            Application.OpenURL(UIObj.GetComponent<StartOptions>().Review_AURL);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        { //IOS
            Application.OpenURL(UIObj.GetComponent<StartOptions>().Review_iURL);
        }
        else if (Application.platform != RuntimePlatform.WindowsPlayer)
        { //エディタ
            Debug.Log("レビューページに飛ぶ");
        }

    }
}
