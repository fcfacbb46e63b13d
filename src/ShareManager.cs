using System;
using UnityEngine;

/// <summary>
/// Opens a tweet with the share message and the store link from StartOptions: the Ending message
/// in the Ending scene, the GamePlay one elsewhere; JP texts for Japanese, US texts otherwise.
/// </summary>
public class ShareManager : MonoBehaviour
{
	public void Share()
	{
		StartOptions options = GameObject.Find("UI").GetComponent<StartOptions>();
		bool japanese = Application.systemLanguage == SystemLanguage.Japanese;
		string message;
		if (Application.loadedLevelName == "Ending")
		{
			message = japanese ? options.Share_ShareMessage_Ending_JP : options.Share_ShareMessage_Ending_US;
		}
		else
		{
			message = japanese ? options.Share_ShareMessage_GamePlay_JP : options.Share_ShareMessage_GamePlay_US;
		}
		string link = japanese ? options.Share_ShareManager_iOSURL_JP : options.Share_ShareManager_iOSURL_US;
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(message + " " + link));
	}
}
