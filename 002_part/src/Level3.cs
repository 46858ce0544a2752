/*
 * Drives the outfit hub screen. Start loads the shirt and pant part sprites and redraws each
 * garment that gameStat marks as done, meaning LevelShirt or LevelPant equals 1. It shows the
 * arrow once both garments are done. GoShirt and GoPant open the named editing scene after a 0.3
 * second wait, but only while that garment is not yet done.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level3 : MonoBehaviour
{

	public Transform sTick;

	public Transform pTick;

	public Transform ShirtDesign;

	public Transform PantDesign;

	public Transform sCl;

	public Transform pCl;

	public Transform Arrow;

	public Transform sColor;

	public Transform sButton;

	public Transform sColar;

	public Transform sDesign;

	public Transform sPattern;

	public Transform sPocket;

	public object[] shirtPP;

	public object[] shirtP;

	public object[] shirtB;

	public object[] shirtD;

	public object[] shirtC;

	public Transform pColor;

	public Transform pBelt;

	public Transform pPocket;

	public Transform pPattern;

	public object[] pantPP;

	public object[] pantP;

	public object[] pantB;

	public Level3()
	{
	}

	public virtual void Start()
	{
		// The sprites must load before SetShirt or SetPant, which index these arrays.
		shirtPP = Resources.LoadAll("pattern", typeof(Sprite));
		this.shirtP = Resources.LoadAll("pocket", typeof(Sprite));
		this.shirtB = Resources.LoadAll("button", typeof(Sprite));
		this.shirtD = Resources.LoadAll("design", typeof(Sprite));
		this.shirtC = Resources.LoadAll("colar", typeof(Sprite));
		this.pantPP = Resources.LoadAll("ppattern", typeof(Sprite));
		this.pantP = Resources.LoadAll("ppocket", typeof(Sprite));
		this.pantB = Resources.LoadAll("pbelt", typeof(Sprite));
		if (gameStat.LevelShirt == 1)
		{
			this.SetShirt();
		}
		if (gameStat.LevelPant == 1)
		{
			this.SetPant();
		}
		// The arrow stays hidden and unclickable until both garments are done.
		if (gameStat.LevelShirt == 1 && gameStat.LevelPant == 1)
		{
			this.Arrow.GetComponent<CanvasGroup>().alpha = 1f;
			this.Arrow.GetComponent<CanvasGroup>().interactable = true;
			this.Arrow.GetComponent<CanvasGroup>().blocksRaycasts = true;
		}
	}

	public virtual void SetShirt()
	{
		// Hides sCl and shows the tick and design preview, then tints sColor from gameStat.colors
		// and shows each chosen part. A number of 0 leaves that layer as it is; any other number
		// indexes the array directly, so shirtButt 3 shows shirtB[3].
		this.sCl.GetComponent<CanvasGroup>().alpha = 0;
		this.sTick.GetComponent<CanvasGroup>().alpha = 1f;
		this.ShirtDesign.GetComponent<CanvasGroup>().alpha = 1f;
		this.sColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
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

	public virtual void SetPant()
	{
		// Follows the same steps as SetShirt, applied to the pant layers, colour and parts.
		this.pCl.GetComponent<CanvasGroup>().alpha = 0;
		this.pTick.GetComponent<CanvasGroup>().alpha = 1f;
		this.PantDesign.GetComponent<CanvasGroup>().alpha = 1f;
		this.pColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.pantColor], 0.4f, true, false);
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
	}

	public virtual void GoShirt(string lname)
	{
		// When the shirt is already done (LevelShirt 1), the request is ignored and the click does
		// nothing.
		if (gameStat.LevelShirt != 1)
		{
			this.StartCoroutine(this.WaitTime(0.3f, lname));
		}
	}

	public virtual void GoPant(string lname)
	{
		if (gameStat.LevelPant != 1)
		{
			this.StartCoroutine(this.WaitTime(0.3f, lname));
		}
	}

	/// <summary>
	/// Waits the given seconds of scaled game time, then loads the scene named lname; the caller
	/// keeps running meanwhile.
	/// </summary>
	public virtual IEnumerator WaitTime(float time, string lname)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(lname);
	}

	public virtual void Main()
	{
	}
}
