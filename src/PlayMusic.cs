/*
 * Empty MonoBehaviour with no fields or methods, so it adds no behavior.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class PlayMusic : MonoBehaviour {
}
