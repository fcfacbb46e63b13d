/*
 * Drives a review request dialog. Awake finds the UI root and the dialog, rewrites the dialog and
 * button labels for the device language, and then hides the dialog. Update watches ReviewAskFlag
 * on the StartOptions component of the UI root and shows the dialog while a shared display counter
 * is 1 or lower, reporting each display. The yes and no buttons count the choice, report it to
 * analytics and hide the dialog, and yes also opens the store review link for the running
 * platform.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class ReviewAsk : MonoBehaviour {

	/// <summary>
	/// Found once in Awake while the dialog is still active, because GameObject.Find cannot locate
	/// it after Awake hides it.
	/// </summary>
	GameObject	Obj_ReviewAsk;        
	GameObject	UIObj;

	void Awake()
	{
		//オブジェクトの取得
		UIObj = GameObject.Find ("UI");

		Obj_ReviewAsk = GameObject.Find ("ReviewAsk");

		// The enum name of the system language selects the text. Japanese keeps the labels already
		// in the scene, and any unlisted language falls to the English branch.
		string language = Application.systemLanguage.ToString();

		if (language == "Japanese") 
		{

		}
		else if (language == "Korean")
		{
			//★ReviewAskText
			GameObject GameObject_ReviewAsk_Text = GameObject.Find ("ReviewAskText"); 
			GameObject_ReviewAsk_Text.GetComponent<Text>().text = "이 게임을 리뷰 해 주실 수 있습니까?\n\n끝까지 놀아 주셔서 감사합니다!\n앞으로도 재미있는 게임을 제작 해 나가기 때문에, 만약 좋으면 ★5 리뷰를 해 주실 수 있으면 격려가됩니다.\n도움을 주셔서 감사합니다!";
			// Each language sets its own font size for the same text box: 26 for Korean, 30 for
			// the Chinese variants and 27 for English.
			GameObject_ReviewAsk_Text.GetComponent<Text>().fontSize = 26;

			GameObject GameObject_ReviewAskButtonYes = GameObject.Find ("ReviewAskButtonYesText"); 
			GameObject_ReviewAskButtonYes.GetComponent<Text>().text = "응원";

			GameObject GameObject_ReviewAskButtonNo = GameObject.Find ("ReviewAskButtonNoText"); 
			GameObject_ReviewAskButtonNo.GetComponent<Text>().text = "그만둔다";


		}
		else if (language == "Chinese")
		{
			//★ReviewAskText
			GameObject GameObject_ReviewAsk_Text = GameObject.Find ("ReviewAskText"); 
			GameObject_ReviewAsk_Text.GetComponent<Text>().text = "为这个应用软件评分\n\n感谢您玩这个游戏进行！\n为了创造有趣的游戏，从现在开始，你能请回顾★5吗？\n感谢您的支持！";
			GameObject_ReviewAsk_Text.GetComponent<Text>().fontSize = 30;

			GameObject GameObject_ReviewAskButtonYes = GameObject.Find ("ReviewAskButtonYesText"); 
			GameObject_ReviewAskButtonYes.GetComponent<Text>().text = "支持";

			GameObject GameObject_ReviewAskButtonNo = GameObject.Find ("ReviewAskButtonNoText"); 
			GameObject_ReviewAskButtonNo.GetComponent<Text>().text = "拒绝";


		}
		else if (language == "ChineseSimplified")
		{
			//★ReviewAskText
			GameObject GameObject_ReviewAsk_Text = GameObject.Find ("ReviewAskText"); 
			// ChineseSimplified gets exactly the same strings as Chinese, and only the traditional
			// branch uses different characters.
			GameObject_ReviewAsk_Text.GetComponent<Text>().text = "为这个应用软件评分\n\n感谢您玩这个游戏进行！\n为了创造有趣的游戏，从现在开始，你能请回顾★5吗？\n感谢您的支持！";
			GameObject_ReviewAsk_Text.GetComponent<Text>().fontSize = 30;

			GameObject GameObject_ReviewAskButtonYes = GameObject.Find ("ReviewAskButtonYesText"); 
			GameObject_ReviewAskButtonYes.GetComponent<Text>().text = "支持";

			GameObject GameObject_ReviewAskButtonNo = GameObject.Find ("ReviewAskButtonNoText"); 
			GameObject_ReviewAskButtonNo.GetComponent<Text>().text = "拒绝";


		}
		else if (language == "ChineseTraditional")
		{
			//★ReviewAskText
			GameObject GameObject_ReviewAsk_Text = GameObject.Find ("ReviewAskText"); 
			GameObject_ReviewAsk_Text.GetComponent<Text>().text = "為這個應用軟件評分\n\n感謝您玩這個遊戲進行！\n為了創造有趣的遊戲，從現在開始，你能請回顧★5嗎？\n感謝您的支持！";
			GameObject_ReviewAsk_Text.GetComponent<Text>().fontSize = 30;

			GameObject GameObject_ReviewAskButtonYes = GameObject.Find ("ReviewAskButtonYesText"); 
			GameObject_ReviewAskButtonYes.GetComponent<Text>().text = "支持";

			GameObject GameObject_ReviewAskButtonNo = GameObject.Find ("ReviewAskButtonNoText"); 
			GameObject_ReviewAskButtonNo.GetComponent<Text>().text = "拒絕";
		}
		else 
		{
			GameObject GameObject_ReviewAsk_Text = GameObject.Find ("ReviewAskText"); 
			GameObject_ReviewAsk_Text.GetComponent<Text>().text = "Rate this app\n\nIn order to make interesting games from now on, can you please review ★5?\nIt won't take more than a minute.\nThanks for your support!";
			GameObject_ReviewAsk_Text.GetComponent<Text>().fontSize = 27;

			GameObject GameObject_ReviewAskButtonYes = GameObject.Find ("ReviewAskButtonYesText"); 
			GameObject_ReviewAskButtonYes.GetComponent<Text>().text = "RATE IT NOW";

			GameObject GameObject_ReviewAskButtonNo = GameObject.Find ("ReviewAskButtonNoText"); 
			GameObject_ReviewAskButtonNo.GetComponent<Text>().text = "NO, THANKS";

		}


		// The dialog is hidden only after the labels are set, since GameObject.Find skips inactive
		// objects and the text children could not be found afterwards.
		Obj_ReviewAsk.GetComponent<Transform> ().gameObject.SetActive (false);
	}

	void Update()
	{
		// Because the flag is cleared below, each time it becomes true produces at most one
		// display.
		if (UIObj.GetComponent<StartOptions> ().ReviewAskFlag)
		{
			// For example, with the counter starting at 0, the dialog shows at 0 (counter becomes
			// 1) and again at 1 (becomes 2), so twice in total, and never after that.
			if (SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display <= 1) 
			{
				Obj_ReviewAsk.GetComponent<Transform> ().gameObject.SetActive (true);

				++SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display;

				string customEventName = "Options";
				var customParams = new Dictionary<string, object>();
				customParams.Add("Review_Display", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display);
				Analytics.CustomEvent (customEventName, customParams);

				Debug.Log ("Review_Display:" + SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display);
			}

			// The flag is cleared even when the limit blocks the display, so a blocked request is
			// dropped rather than retried.
			UIObj.GetComponent<StartOptions> ().ReviewAskFlag = false;
		}
	}

	public void ReviewAskButtonYes ()
	{

		++SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes;

		string customEventName = "Options";
		var customParams = new Dictionary<string, object>();
		customParams.Add("Review_Yes", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes);
		Analytics.CustomEvent (customEventName, customParams);

		{

			Obj_ReviewAsk.GetComponent<Transform> ().gameObject.SetActive (false);

			// Android and iOS open the matching review link from StartOptions, other platforms
			// except Windows players only log a message, and Windows does nothing more.
			if (Application.platform == RuntimePlatform.Android) 
			{
				Application.OpenURL (UIObj.GetComponent<StartOptions> ().Review_AURL);
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer) 
			{

				Application.OpenURL (UIObj.GetComponent<StartOptions> ().Review_iURL);
			}
			else if (Application.platform != RuntimePlatform.WindowsPlayer) 
			{
				Debug.Log ("レビューページに飛ぶ");
			}
		}
	}

	public void ReviewAskButtonNo ()
	{
		// Follows the same count-and-report pattern as the yes button, but it only hides the
		// dialog.
		++SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_No;

		string customEventName = "Options";
		var customParams = new Dictionary<string, object>();
		customParams.Add("Review_No", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_No);
		Analytics.CustomEvent (customEventName, customParams);

		{

			Obj_ReviewAsk.GetComponent<Transform> ().gameObject.SetActive (false);

		}

	}
}
