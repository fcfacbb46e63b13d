/*
 * Toggles the options, menu and pause panels assigned in the Inspector and handles the title share
 * button. The options and pause panels share one tint object, so hiding either one also hides the
 * tint. Pause toggles play effect 0 from the title sound manager when it is present, and otherwise
 * from SoundManager, which must then exist.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Analytics;
using System;

public class ShowPanels : MonoBehaviour 
{
	public GameObject optionsPanel;							//Store a reference to the Game Object OptionsPanel 
	public GameObject optionsTint;							//Store a reference to the Game Object OptionsTint 
	public GameObject menuPanel;							//Store a reference to the Game Object MenuPanel 
	public GameObject pausePanel;							//Store a reference to the Game Object PausePanel 


	public void ShowOptionsPanel()
	{
		optionsPanel.SetActive(true);
		optionsTint.SetActive(true);
	}


	public void HideOptionsPanel()
	{
		Debug.Log ("オプションから戻る");
		optionsPanel.SetActive (false);
		optionsTint.SetActive(false);
		
		//ローカルでは分からない。。。
		if (GameObject.Find ("select_Options")) 
		{
			// Also hides the options highlight renderer if that object is active in the scene.
			GameObject.Find ("select_Options").GetComponent<Renderer> ().enabled = false;
		}
	}

	public void ShowMenu()
	{
		menuPanel.SetActive(true);
	}


	public void HideMenu()
	{
		menuPanel.SetActive(false);
	}

	public void ShowPausePanel()
	{
		
		//Sound
		if (GameObject.Find ("SoundTitleManager")) 
		{
			SoundTitleManager.Instance.PlaySE (0);
		}

		else 
		{
			//UIManager
			SoundManager.Instance.PlaySE (0);
		}

		pausePanel.SetActive (true);
		optionsTint.SetActive(true);



	}

	public void HidePausePanel()
	{

		//Sound
		if (GameObject.Find ("SoundTitleManager")) 
		{
			SoundTitleManager.Instance.PlaySE (0);
		}
		else 
		{
			//UIManager
			SoundManager.Instance.PlaySE (0);
		}


		pausePanel.SetActive (false);
		optionsTint.SetActive(false);
	}


	public void Share()
	{
		
		//TitleManger
		if (GameObject.Find ("TitleManager")) 
		{
			//ロード終了フラグを参照
			if (GameObject.Find ("TitleManager").GetComponent<Title> ().NowLoading_EndFlag) 
			{

				// This runs only on the title scene once its loading flag is set: the share
				// highlight is shown, and Title is given a flag and a start time.
				GameObject.Find ("select_Share").GetComponent<Renderer> ().enabled = true;

				GameObject.Find ("TitleManager").GetComponent<Title> ().ShareSelect_OffFlag = true;
				// realtimeSinceStartup keeps counting while Time.timeScale is zero, so this time
				// stamp stays meaningful during a pause.
				GameObject.Find ("TitleManager").GetComponent<Title> ().ShareSelect_OffTime = Time.realtimeSinceStartup;


				//Sound
				if (GameObject.Find ("SoundTitleManager")) 
				{
					SoundTitleManager.Instance.PlaySE (0);
				}

				else 
				{
					//UIManager
					SoundManager.Instance.PlaySE (0);
				}


				// The share count is incremented and reported before the share itself starts.
				++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Share;
				string customEventName = "Title";
				var customParams = new Dictionary<string, object>();
				customParams.Add("AnTitle_Share", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Share);
				Analytics.CustomEvent (customEventName, customParams);

				GameObject.Find ("ShareManager").GetComponent<ShareManager>().Share ();
			}
		}

	}
}
