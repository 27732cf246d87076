/*
 * Shows on this object's UI2DSprite the sprite at a chosen list index.
 */
using System.Collections.Generic;
using UnityEngine;

/// 数字などのスプライトを切り替えて表示する
public class SpriteController : MonoBehaviour
{
	public List<Sprite> sprite;

	public void ChangeNum(int num)
	{
		GetComponent<UI2DSprite>().sprite2D = sprite[num];
	}
}
