/*
 * Keeps the music and effect volume sliders, an AudioMixer and the sound manager's stored volumes
 * in step. Start copies the stored BGM and SE values into whichever slider pair is present. The
 * two setters write each new value to the mixer and store it back into whichever sound manager
 * singleton exists.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SetAudioLevels : MonoBehaviour {

	public AudioMixer mainMixer;

	void Awake()
	{
		
	}

	void Start()
	{
		
		//OptionesScreenでの位置調整＆TitleManager

		if (GameObject.Find ("MusicVolSliderOptions")) 
		{
			if (GameObject.Find ("SoundTitleManager")) 
			{
				// If both manager objects exist, the SoundManager values assigned next overwrite
				// these.
				GameObject.Find ("MusicVolSliderOptions").GetComponent<Slider> ().value = SoundTitleManager.Instance.volume.BGM;
				GameObject.Find ("SfxVolSliderOptions").GetComponent<Slider> ().value = SoundTitleManager.Instance.volume.SE;
			}

			//UIManager
			if(GameObject.Find ("SoundManager"))
			{
				GameObject.Find ("MusicVolSliderOptions").GetComponent<Slider> ().value = SoundManager.Instance.volume.BGM;
				GameObject.Find ("SfxVolSliderOptions").GetComponent<Slider> ().value = SoundManager.Instance.volume.SE;
			}
		}

		
		//MusicVolSlider
		//SfxVolSlider
		if (GameObject.Find ("MusicVolSlider")) 
		{
			if (GameObject.Find ("SoundTitleManager")) {
				GameObject.Find ("MusicVolSlider").GetComponent<Slider> ().value = SoundTitleManager.Instance.volume.BGM;
				GameObject.Find ("SfxVolSlider").GetComponent<Slider> ().value = SoundTitleManager.Instance.volume.SE;
			}

			//UIManager
			if(GameObject.Find ("SoundManager")) 
			{
				GameObject.Find ("MusicVolSlider").GetComponent<Slider> ().value = SoundManager.Instance.volume.BGM;
				GameObject.Find ("SfxVolSlider").GetComponent<Slider> ().value = SoundManager.Instance.volume.SE;
			}
		}
	}


	public void SetMusicLevel(float musicLvl)
	{
		// If neither manager object is found, nothing happens, not even the mixer change.
		if(GameObject.Find ("SoundManager")) 
		{
			// The value is passed to the exposed musicVol parameter unchanged, so the caller's
			// range must be in the units that parameter uses.
			mainMixer.SetFloat ("musicVol", musicLvl );

			//Save
			SoundManager.Instance.volume.BGM = musicLvl;

			Debug.Log ("volume.BGM" + SoundManager.Instance.volume.BGM);
		}

		//titleManager
		if (GameObject.Find ("SoundTitleManager")) 
		{
			mainMixer.SetFloat ("musicVol", musicLvl );

			//Save
			SoundTitleManager.Instance.volume.BGM = musicLvl;

			Debug.Log ("volume.BGM" + SoundTitleManager.Instance.volume.BGM);
		}
	}
	
	public void SetSfxLevel(float sfxLevel)
	{
		if(GameObject.Find ("SoundManager")) 
		{
			mainMixer.SetFloat ("sfxVol", sfxLevel );

			//Save
			SoundManager.Instance.volume.SE = sfxLevel;

			// A test effect plays on each change so the new level can be heard.
			SoundManager.Instance.PlaySETest (0);

			Debug.Log ("volume.SE" + SoundManager.Instance.volume.SE);
		}

		//titleManager
		if (GameObject.Find ("SoundTitleManager")) 
		{
			mainMixer.SetFloat ("sfxVol", sfxLevel );

			//Save
			SoundTitleManager.Instance.volume.SE = sfxLevel;

			SoundTitleManager.Instance.PlaySETest (0);

			Debug.Log ("volume.SE" + SoundTitleManager.Instance.volume.SE);
		}
	}
}
