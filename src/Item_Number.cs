using UnityEngine;

/// <summary>
/// An item-bar slot. SetItem(n) shows sprite n of the list: 0 is the empty slot, 1 the item.
/// </summary>
public class Item_Number : MonoBehaviour
{
	public Sprite[] sprites;

	public void SetItem(int number)
	{
		GetComponent<SpriteRenderer>().sprite = sprites[number];
	}
}
