using UnityEngine;

/// <summary>
/// Calling Flash spawns a new flash object each time, so rapid calls stack several fading overlays.
/// </summary>
public class ClashCamera : MonoBehaviour
{
	public void Flash()
	{
		FlashEffect.Play();
	}
}
internal class FlashEffect : MonoBehaviour
{
	private Texture2D texture;
	private float alpha;

	public static void Play()
	{
		GameObject go = new GameObject("Flash");
		go.AddComponent<FlashEffect>();
	}

	void Awake()
	{
		// A 4x4 white texture is enough because DrawTexture stretches it over the whole screen.
		texture = new Texture2D(4, 4, TextureFormat.RGB24, false);
		for (int y = 0; y < texture.height; y++)
		{
			for (int x = 0; x < texture.width; x++)
			{
				texture.SetPixel(x, y, Color.white);
			}
		}
		texture.Apply();
		
		alpha = 1.0f;
	}
	
	void OnGUI()
	{
		// Fades at two units per second, so a full flash lasts about half a second; clamping caps
		// the step at one on a long frame. OnGUI runs for several events a frame, so only the
		// Repaint event steps the fade.
		float delta = Mathf.Clamp01(Time.deltaTime * 2);
		if (Event.current.type == EventType.Repaint)
			alpha = Mathf.Clamp01(alpha - delta);
		GUI.color = new Color(1f, 1f, 1f, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
		
		// The object removes itself once fully faded; OnDestroy then frees the texture it created.
		if (alpha == 0)
			Destroy (gameObject);
	}
	
	void OnDestroy()
	{
		Destroy(texture);
	}
}
