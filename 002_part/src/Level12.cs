/*
 * Shows the finished outfit screen. On start it loads the part sprite sets from Resources, tints
 * the shirt and pant layers with the colours stored in gameStat, shows each chosen part layer and
 * reveals one of three character animations. UI events then call SetGlass and SetShoe to add
 * accessories, and MoveTrayIn and MoveTrayOut to show or hide trays. EndGame swaps the play
 * controls for replay and camera controls, and ScreenShot saves the screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level12 : MonoBehaviour
{

	public Animator Character;

	public Transform anim1;

	public Transform anim2;

	public Transform anim3;

	public Transform ButTray;

	public Transform Glass;

	public Transform Shoe;

	/// <summary>
	/// SetGlass picks from this array with a 1-based number, so number n shows element n-1.
	/// </summary>
	public Sprite[] Glasses;

	public Sprite[] Shoes;

	public Transform tray1;

	public Transform tray2;

	public Transform Arrow;

	public Transform Repla;

	public Transform Icon1;

	public Transform Icon2;

	public Transform sColor;

	public Transform sButton;

	public Transform sColar;

	public Transform sDesign;

	public Transform sPattern;

	public Transform sPocket;

	public Transform pColor;

	public Transform pBelt;

	public Transform pPocket;

	public Transform pPattern;

	public Transform explode;

	public Transform cam;

	/// <summary>
	/// LoadAssets fills this array. gameStat part numbers index it directly, with 0 meaning no part
	/// was chosen.
	/// </summary>
	public object[] shirtPP;

	public object[] shirtP;

	public object[] shirtB;

	public object[] shirtD;

	public object[] shirtC;

	public object[] pantPP;

	public object[] pantP;

	public object[] pantB;

	public Level12()
	{
	}

	public virtual void Start()
	{
		this.LoadAssets();
		// LoadAssets runs first so the outfit is built before the character appears. Any charNo
		// other than 1 or 2, including 0, shows anim3.
		if (gameStat.charNo == 1)
			this.anim1.GetComponent<CanvasGroup>().alpha = 1f;
		else if (gameStat.charNo == 2)
			this.anim2.GetComponent<CanvasGroup>().alpha = 1f;
		else
			this.anim3.GetComponent<CanvasGroup>().alpha = 1f;
	}

	public virtual void SetGlass(int gno)
	{
		this.Glass.GetComponent<CanvasGroup>().alpha = 1f;
		// gno is 1-based and must be from 1 to Glasses.Length; gno 1 shows Glasses[0].
		this.Glass.GetComponent<Image>().sprite = this.Glasses[gno - 1];
	}

	public virtual void SetShoe(int sno)
	{
		this.Shoe.GetComponent<CanvasGroup>().alpha = 1f;
		// sno is 1-based in the same way as SetGlass, so sno 2 shows Shoes[1].
		this.Shoe.GetComponent<Image>().sprite = this.Shoes[sno - 1];
	}

	public virtual void MoveTrayIn(Transform tray)
	{
		// The button tray is made visible along with the given tray. MoveTrayOut hides only the
		// given tray and leaves ButTray as it is.
		this.ButTray.GetComponent<CanvasGroup>().alpha = 1f;
		tray.GetComponent<CanvasGroup>().alpha = 1f;
		tray.GetComponent<CanvasGroup>().interactable = true;
		tray.GetComponent<CanvasGroup>().blocksRaycasts = true;
	}

	public virtual void MoveTrayOut(Transform tray)
	{
		tray.GetComponent<CanvasGroup>().alpha = 0;
		tray.GetComponent<CanvasGroup>().interactable = false;
		tray.GetComponent<CanvasGroup>().blocksRaycasts = false;
	}

	public virtual void EndGame()
	{
		// Hides and disables the button tray, both trays, the arrow and the icons. It then shows
		// and enables the replay and camera controls and shows the explode layer.
		this.ButTray.GetComponent<CanvasGroup>().alpha = 0;
		this.tray1.GetComponent<CanvasGroup>().alpha = 0;
		this.tray1.GetComponent<CanvasGroup>().interactable = false;
		this.tray1.GetComponent<CanvasGroup>().blocksRaycasts = false;
		this.tray2.GetComponent<CanvasGroup>().alpha = 0;
		this.tray2.GetComponent<CanvasGroup>().interactable = false;
		this.tray2.GetComponent<CanvasGroup>().blocksRaycasts = false;
		this.Arrow.GetComponent<CanvasGroup>().alpha = 0;
		this.Arrow.GetComponent<CanvasGroup>().interactable = false;
		this.Arrow.GetComponent<CanvasGroup>().blocksRaycasts = false;
		this.Icon1.GetComponent<CanvasGroup>().alpha = 0;
		this.Icon1.GetComponent<CanvasGroup>().interactable = false;
		this.Icon2.GetComponent<CanvasGroup>().blocksRaycasts = false;
		this.Icon2.GetComponent<CanvasGroup>().alpha = 0;
		this.Icon2.GetComponent<CanvasGroup>().interactable = false;
		this.Icon1.GetComponent<CanvasGroup>().blocksRaycasts = false;
		this.Repla.GetComponent<CanvasGroup>().alpha = 1f;
		this.Repla.GetComponent<CanvasGroup>().interactable = true;
		this.Repla.GetComponent<CanvasGroup>().blocksRaycasts = true;
		this.explode.GetComponent<CanvasGroup>().alpha = 1f;
		this.cam.GetComponent<CanvasGroup>().alpha = 1f;
		this.cam.GetComponent<CanvasGroup>().interactable = true;
		this.cam.GetComponent<CanvasGroup>().blocksRaycasts = true;
	}

	public virtual void LoadAssets()
	{
		// All eight sets load before any index below is used.
		this.pantPP = Resources.LoadAll("ppattern", typeof(Sprite));
		this.pantP = Resources.LoadAll("ppocket", typeof(Sprite));
		this.pantB = Resources.LoadAll("pbelt", typeof(Sprite));
		this.shirtPP = Resources.LoadAll("pattern", typeof(Sprite));
		this.shirtP = Resources.LoadAll("pocket", typeof(Sprite));
		this.shirtB = Resources.LoadAll("button", typeof(Sprite));
		this.shirtD = Resources.LoadAll("design", typeof(Sprite));
		this.shirtC = Resources.LoadAll("colar", typeof(Sprite));
		// CrossFadeColor fades the layer to the stored palette entry over 0.4 seconds, ignoring
		// time scale and leaving alpha unchanged.
		this.sColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
		this.pColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.pantColor], 0.4f, true, false);
		// A stored number of 0 means no part, so the layer keeps its scene alpha. Any other number
		// picks the sprite directly, so pantBelt 2 shows pantB[2].
		if (gameStat.pantBelt != 0)
		{
			this.pBelt.GetComponent<CanvasGroup>().alpha = 1f;
			this.pBelt.GetComponent<Image>().sprite = (Sprite)this.pantB[gameStat.pantBelt];
		}
		if (gameStat.pantPock != 0)
		{
			this.pPocket.GetComponent<CanvasGroup>().alpha = 1f;
			this.pPocket.GetComponent<Image>().sprite = (Sprite)this.pantP[gameStat.pantPock];
		}
		if (gameStat.pantPatte != 0)
		{
			this.pPattern.GetComponent<CanvasGroup>().alpha = 1f;
			this.pPattern.GetComponent<Image>().sprite = (Sprite)this.pantPP[gameStat.pantPatte];
		}
		if (gameStat.shirtButt != 0)
		{
			this.sButton.GetComponent<CanvasGroup>().alpha = 1f;
			this.sButton.GetComponent<Image>().sprite = (Sprite)this.shirtB[gameStat.shirtButt];
		}
		if (gameStat.shirtPock != 0)
		{
			this.sPocket.GetComponent<CanvasGroup>().alpha = 1f;
			this.sPocket.GetComponent<Image>().sprite = (Sprite)this.shirtP[gameStat.shirtPock];
		}
		if (gameStat.shirtDesi != 0)
		{
			this.sDesign.GetComponent<CanvasGroup>().alpha = 1f;
			this.sDesign.GetComponent<Image>().sprite = (Sprite)this.shirtD[gameStat.shirtDesi];
		}
		if (gameStat.shirtCola != 0)
		{
			this.sColar.GetComponent<CanvasGroup>().alpha = 1f;
			this.sColar.GetComponent<Image>().sprite = (Sprite)this.shirtC[gameStat.shirtCola];
		}
		if (gameStat.shirtPatte != 0)
		{
			this.sPattern.GetComponent<CanvasGroup>().alpha = 1f;
			this.sPattern.GetComponent<Image>().sprite = (Sprite)this.shirtPP[gameStat.shirtPatte];
		}
	}

	public virtual void ScreenShot()
	{
		// Writes a PNG named Screenshot.png into the folder given by Application.dataPath.
		Application.CaptureScreenshot(Application.dataPath + "/Screenshot.png");
	}

	public virtual void Main()
	{
	}
}
