/*
 * After each scene load, adds an EventSystem with standalone and touch input modules if the scene
 * has none, so UI input keeps working.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// イベントシステムの登録が必要
public class EventSystemChecker : MonoBehaviour {

	// シーンが切り替わるタイミングで呼ばれるメソッド
	private void OnLevelWasLoaded() {
		
		// EventSystemがヒエラルキービューにあるかどうかを検索
		if (!FindObjectOfType<EventSystem>()) {
			// なければ作る処理
			var eventObj = new GameObject ("EventSystem");
			eventObj.AddComponent<EventSystem> ();
			eventObj.AddComponent<StandaloneInputModule> ().forceModuleActive = true;
			eventObj.AddComponent<TouchInputModule> ();
		}
	}
}
