/*
 * Drives a sewing step. Start hides the shirt and line and tints the cloth from the shared
 * gameStat colour. Picking a bobbin through selectBobin stores its index, shows its sprite,
 * reveals the shirt and line, and points Arrow4 at the machine. sewShirt then runs the machine
 * animation and sound. The WaitTime coroutine calls SetFinal after a fixed delay, which stops
 * them, marks the level ended and shows the final panel with ArrowLast.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public partial class Level10 : MonoBehaviour {
/// <summary>
/// Index into Bobins. selectBobin sets it together with LColor, so the bobbin sprite and the thread
/// tint come from the same choice.
/// </summary>
public int bobinColor;
public Sprite[] Bobins;

public Transform hidePanel;
public Transform Arrow1,Arrow2,Arrow3,Arrow4,HitObj1,HitObj2,bobin;
public CanvasGroup Shirt,Line;
public Animator Machine;
public Transform finalPanel;
public Transform ClothColor,LineColor;
public Transform ClothColor2,LineColor2;
/// <summary>
/// Chooses the thread tint in SetLineColor. Only 0 to 9 have a case, and any other value leaves
/// both line images unchanged.
/// </summary>
public int LColor;
/// <summary>
/// Set to true only in SetFinal.
/// </summary>
public bool LevelEnd=false;
public Transform help;
public Transform ArrowLast;
	
	public virtual void Start () {
		Shirt.alpha=0;
		Line.alpha=0;
		SetColor ();

	}
	/// <summary>
	/// Set2 must run after bobinColor is assigned because it reads it. tno must be a valid index
	/// into Bobins, or Set2 throws.
	/// </summary>
	public virtual void selectBobin (int tno) {
		bobinColor=tno;
		LColor=tno;
		Set2 ();
		SetLineColor();

	}

	/// <summary>
	/// Hides Arrow1 to Arrow3 and shows only Arrow4, so the next prompt is the sewing step.
	/// </summary>
	public virtual void Set2 () {
		bobin.GetComponent<CanvasGroup>().alpha=1;
		bobin.GetComponent<UnityEngine.UI.Image>().sprite=Bobins[bobinColor];
		Shirt.alpha=1;
		Line.alpha=1;
		Arrow1.GetComponent<CanvasGroup>().alpha=0;
		Arrow2.GetComponent<CanvasGroup>().alpha=0;
		Arrow3.GetComponent<CanvasGroup>().alpha=0;
		Arrow4.GetComponent<CanvasGroup>().alpha=1;
	}

	/// <summary>
	/// Turns the "SewOn" animator flag on and starts the machine audio. After 3.667 seconds
	/// WaitTime calls SetFinal, which reverses both.
	/// </summary>
	public virtual void sewShirt () {
		Arrow4.GetComponent<CanvasGroup>().alpha=0;
		Machine.SetBool("SewOn",true);
		Machine.GetComponent<AudioSource>().Play();
		StartCoroutine(WaitTime (3.667f));
	}

	/// <summary>
	/// Hides the shirt and line again so the final panel stands alone. ArrowLast is also made
	/// clickable, not only visible.
	/// </summary>
	public virtual void SetFinal () {
		Machine.SetBool("SewOn",false);
		Machine.GetComponent<AudioSource>().Stop();
		LevelEnd=true;
		finalPanel.GetComponent<CanvasGroup>().alpha=1;
		Shirt.alpha=0;
		Line.alpha=0;
		ArrowLast.GetComponent<CanvasGroup>().alpha=1;
		ArrowLast.GetComponent<CanvasGroup>().interactable=true;
		ArrowLast.GetComponent<CanvasGroup>().blocksRaycasts=true;

	}

	/// <summary>
	/// Both cloth images fade over 0.4 seconds to gameStat.colors[gameStat.pantColor], ignoring
	/// time scale. useAlpha is false, so only RGB is faded. pantColor must index into colors.
	/// </summary>
	public virtual void SetColor () {
		ClothColor.GetComponent<UnityEngine.UI.Image>().CrossFadeColor(gameStat.colors[gameStat.pantColor],0.4f, true, false);
		ClothColor2.GetComponent<UnityEngine.UI.Image>().CrossFadeColor(gameStat.colors[gameStat.pantColor],0.4f, true, false);
	}

	/// <summary>
	/// Each case fades LineColor and LineColor2 to the same fixed RGB with full alpha. For example,
	/// LColor 2 gives (132, 217, 0).
	/// </summary>
	public virtual void SetLineColor () {
		switch (LColor) {
		case 0:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (240, 88, 44, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (240, 88, 44, 255), 0.4f, true, false);
			break;
		case 1:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (230, 91, 255, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (230, 91, 255, 255), 0.4f, true, false);
			break;
		case 2:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (132, 217, 0, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (132, 217, 0, 255), 0.4f, true, false);
			break;
		case 3:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (255, 145, 0, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (255, 145, 0, 255), 0.4f, true, false);
			break;
		case 4:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (180, 69, 242, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (180, 69, 242, 255), 0.4f, true, false);
			break;
		case 5:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (0, 134, 0, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (0, 134, 0, 255), 0.4f, true, false);
			break;
		case 6:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (46, 73, 255, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (46, 73, 255, 255), 0.4f, true, false);
			break;
		case 7:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (70, 203, 255, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (70, 203, 255, 255), 0.4f, true, false);
			break;
		case 8:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (249, 243, 0, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (249, 243, 0, 255), 0.4f, true, false);
			break;
		case 9:
			LineColor.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (0, 0, 0, 255), 0.4f, true, false);
			LineColor2.GetComponent<UnityEngine.UI.Image> ().CrossFadeColor (new Color32 (0, 0, 0, 255), 0.4f, true, false);
			break;
		}
	}

	/// <summary>
	/// Runs as a coroutine started by sewShirt and waits the given seconds in scaled time before
	/// finishing the level.
	/// </summary>
	public virtual IEnumerator WaitTime (float time) {
		yield return new WaitForSeconds (time);
		SetFinal ();
	}

		
}
