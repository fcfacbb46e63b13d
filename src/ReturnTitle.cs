/*
 * Returns from gameplay to the title scene. On Android and iOS it first shows an interstitial ad
 * and reports an incremented back-to-title counter. It then hides the pause and tint panels,
 * unpauses, destroys this object and the UI root, loads the Title scene and stops the gameplay
 * music.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Analytics;
using System;
using UnityEngine.UI;


public class ReturnTitle : MonoBehaviour {
    
    public void TitleBack()
    {
        // Android and iPhone run identical ad-and-analytics steps, while every other platform only
        // logs a message. Each mobile branch needs an AdMobManager clone in the scene, or the
        // lookup throws.
        if (Application.platform == RuntimePlatform.Android)
        {
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            ++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd;
            string customEventName = "Title";
            var customParams = new Dictionary<string, object>();
            customParams.Add("AnTitle_BackAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd);
            Analytics.CustomEvent(customEventName, customParams);
        }
        else
        {
            if (Application.platform != RuntimePlatform.IPhonePlayer)
            {
                Debug.Log("TitleBack インタースティシャル広告実行タイミング");
            }
            else
            {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                ++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd;
                string customEventName = "Title";
                var customParams = new Dictionary<string, object>();
                customParams.Add("AnTitle_BackAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd);
                Analytics.CustomEvent(customEventName, customParams);
            }
        }
        // GameObject.Find returns only active objects, so a panel that is already hidden is
        // skipped rather than looked up twice.
        if (GameObject.Find("PausePanel") != null)
        {
            GameObject.Find("PausePanel").GetComponent<Transform>().gameObject.SetActive(false);
        }
        if (GameObject.Find("OptionsTint") != null)
        {
            GameObject.Find("OptionsTint").GetComponent<Transform>().gameObject.SetActive(false);
        }
        // Unpausing has to happen before the UI object is destroyed, because the Pause component
        // lives on it.
        GameObject.Find("UI").GetComponent<Pause>().UnPause();
        Debug.Log("Now scene is " + Application.loadedLevelName);
        Destroy(gameObject);
        Destroy(GameObject.Find("UI"));
        SceneManager.LoadScene("Title");
        SoundManager.Instance.StopBGM();
    }
}
