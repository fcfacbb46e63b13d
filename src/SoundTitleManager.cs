using UnityEngine;

/// <summary>
/// Sound for the Title scene. Unlike SoundManager it belongs to its scene and goes with it.
/// </summary>
public class SoundTitleManager : SoundManagerBase<SoundTitleManager>
{
	protected override void Awake()
	{
		CreateSources();
	}
}
