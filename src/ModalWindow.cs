/*
 * BringIn shows the window by activating its GameObject; IsMaking is a shared static flag.
 */
using UnityEngine;

// 入力を遮るモーダルウィンドウ(ローディング表示).
public class ModalWindow : MonoBehaviour
{
	//モーダルウィンドウを作成中か
	public static bool IsMaking;

	//前面に出す
	public void BringIn()
	{
		gameObject.SetActive( true );
	}
}
