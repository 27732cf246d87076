/*
 * Holds the scene references to the toolbar, the fade overlay and the dialogue label.
 */
using UnityEngine;

/// ステージのUIをまとめる（ツールバー、暗転、セリフ）
public class UI_Manager : MonoBehaviour
{
	public UI_Toolbar tool;
	public UI_Fade fade;
	/// 下ツールバーのセリフ欄
	public UILabel text;
}
