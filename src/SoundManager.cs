using UnityEngine;

/// <summary>
/// Sound for the game and the ending. It lives in the GameMain scene and is kept over scene loads.
/// </summary>
public class SoundManager : SoundManagerBase<SoundManager>
{
	public enum BGM_LIST
	{
		ROOMMAIN,
		ENDING,
	}
}
