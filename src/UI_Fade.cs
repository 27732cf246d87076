/*
 * Fades a full-screen sprite between two colours in coroutines that the caller must start: Init
 * shows the overlay clear, FadeIn goes from start_color to end_color, and FadeOut goes back.
 */
using System.Collections;

using UnityEngine;

/// 画面全体の暗転
public class UI_Fade : MonoBehaviour
{
	public FadeSprite i_fade;
	
	/// 暗転スプライト（フェードの開始色と終了色を持つ）
	public class FadeSprite : UI2DSprite
	{
		public Color start_color = Color.black;
		public Color end_color   = Color.clear;
	}
	
	/// 黒から透明へのフェード設定に戻し、画面を見える状態にする
	public void Init()
	{
		i_fade.gameObject.SetActive( true );
		i_fade.start_color = Color.black;
		i_fade.end_color   = Color.clear;
		i_fade.color       = i_fade.end_color;
	}
	
	/// start_colorからend_colorへ
	public IEnumerator FadeIn( float sec )
	{
		yield return Fade( i_fade.start_color, i_fade.end_color, sec );
	}
	
	/// end_colorからstart_color（黒）へ戻す
	public IEnumerator FadeOut( float sec )
	{
		yield return Fade( i_fade.end_color, i_fade.start_color, sec );
	}
	
	IEnumerator Fade( Color from, Color to, float sec )
	{
		float time = 0f;
		i_fade.color = from;
		while(time < sec)
		{
			yield return null;
			time += Time.deltaTime;
			// With sec 0.5 and 0.2 s frames, the factor runs 0.4, 0.8, 1.2, and Color.Lerp clamps
			// the last one to 1; with sec 0 or less, the loop never runs and only the assignment
			// below sets the colour.
			i_fade.color = Color.Lerp( from, to, time / sec );
		}
		i_fade.color = to;
	}
}
