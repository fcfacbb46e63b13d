using UnityEngine;

/// <summary>
/// A lock dial. SetNumber(n) shows sprite n of the list, the face for the value n.
/// </summary>
public class Roll_Number : MonoBehaviour
{
	public Sprite[] sprites;

	public void SetNumber(int number)
	{
		GetComponent<SpriteRenderer>().sprite = sprites[number];
	}
}
