/*
 * Keeps its GameObject alive across scene loads, starting from its first Start call.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	void Start () {
		DontDestroyOnLoad(this.gameObject);
	}
}
