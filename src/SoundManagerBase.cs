using System.Collections;
using UnityEngine;

/// <summary>
/// The music and sound-effect player behind SoundManager and SoundTitleManager. Clips come from
/// the Inspector arrays; volume.BGM and volume.SE (0 to 1) are applied to what they play.
/// </summary>
public class SoundManagerBase<T> : SingletonMonoBehaviour<T> where T : MonoBehaviour
{
	[System.Serializable]
	public class SoundVolume
	{
		public float BGM = 1.0f;
		public float SE = 1.0f;
	}

	public SoundVolume volume = new SoundVolume();
	public AudioClip[] BGM;
	public AudioClip[] SE;
	public float fadeTime = 1.0f;

	private AudioSource BGMsource;
	private AudioSource SEsource;
	private bool fading;

	protected override void Awake()
	{
		base.Awake();
		CreateSources();
	}

	protected void CreateSources()
	{
		BGMsource = gameObject.AddComponent<AudioSource>();
		BGMsource.loop = true;
		SEsource = gameObject.AddComponent<AudioSource>();
	}

	void Update()
	{
		// A fade owns the music volume until it has finished.
		if (!fading)
		{
			BGMsource.volume = volume.BGM;
		}
	}

	public void PlayBGM(int index)
	{
		BGMsource.Stop();
		BGMsource.clip = BGM[index];
		BGMsource.volume = volume.BGM;
		BGMsource.Play();
	}

	/// <summary>Fades the current music out over fadeTime, then plays the given one.</summary>
	public void PlayBGM_Fade(int index)
	{
		StartCoroutine(FadeOutAndPlay(index));
	}

	IEnumerator FadeOutAndPlay(int index)
	{
		fading = true;
		float startVolume = BGMsource.volume;
		for (float t = 0; t < fadeTime; t += Time.deltaTime)
		{
			BGMsource.volume = startVolume * (1 - t / fadeTime);
			yield return null;
		}
		fading = false;
		PlayBGM(index);
	}

	public void StopBGM()
	{
		BGMsource.Stop();
	}

	public void PlaySE(int index)
	{
		SEsource.PlayOneShot(SE[index], volume.SE);
	}

	/// <summary>Plays a sample at the current level, cutting the previous sample short.</summary>
	public void PlaySETest(int index)
	{
		SEsource.Stop();
		PlaySE(index);
	}
}
