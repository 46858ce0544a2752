using System;
using Boo.Lang.Runtime;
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
		if (gameStat.charNo == 1)
			((CanvasGroup)((Component)this.anim1).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		else if (gameStat.charNo == 2)
			((CanvasGroup)((Component)this.anim2).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		else
			((CanvasGroup)((Component)this.anim3).GetComponent(typeof(CanvasGroup))).alpha = 1f;
	}

	public virtual void SetGlass(int gno)
	{
		((CanvasGroup)((Component)this.Glass).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((Image)((Component)this.Glass).GetComponent(typeof(Image))).sprite = this.Glasses[gno - 1];
	}

	public virtual void SetShoe(int sno)
	{
		((CanvasGroup)((Component)this.Shoe).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((Image)((Component)this.Shoe).GetComponent(typeof(Image))).sprite = this.Shoes[sno - 1];
	}

	public virtual void MoveTrayIn(Transform tray)
	{
		((CanvasGroup)((Component)this.ButTray).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)tray).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)tray).GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)((Component)tray).GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
	}

	public virtual void MoveTrayOut(Transform tray)
	{
		((CanvasGroup)((Component)tray).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)tray).GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)((Component)tray).GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
	}

	public virtual void EndGame()
	{
		((CanvasGroup)((Component)this.ButTray).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.tray1).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.tray1).GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)((Component)this.tray1).GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		((CanvasGroup)((Component)this.tray2).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.tray2).GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)((Component)this.tray2).GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		((CanvasGroup)((Component)this.Arrow).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.Arrow).GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)((Component)this.Arrow).GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		((CanvasGroup)((Component)this.Icon1).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.Icon1).GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)((Component)this.Icon2).GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		((CanvasGroup)((Component)this.Icon2).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.Icon2).GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)((Component)this.Icon1).GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		((CanvasGroup)((Component)this.Repla).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)this.Repla).GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)((Component)this.Repla).GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		((CanvasGroup)((Component)this.explode).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)this.cam).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)this.cam).GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)((Component)this.cam).GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
	}

	public virtual void LoadAssets()
	{
		this.pantPP = (object[])Resources.LoadAll("ppattern", typeof(Sprite));
		this.pantP = (object[])Resources.LoadAll("ppocket", typeof(Sprite));
		this.pantB = (object[])Resources.LoadAll("pbelt", typeof(Sprite));
		this.shirtPP = (object[])Resources.LoadAll("pattern", typeof(Sprite));
		this.shirtP = (object[])Resources.LoadAll("pocket", typeof(Sprite));
		this.shirtB = (object[])Resources.LoadAll("button", typeof(Sprite));
		this.shirtD = (object[])Resources.LoadAll("design", typeof(Sprite));
		this.shirtC = (object[])Resources.LoadAll("colar", typeof(Sprite));
		((Image)((Component)this.sColor).GetComponent(typeof(Image))).CrossFadeColor((Color)gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
		((Image)((Component)this.pColor).GetComponent(typeof(Image))).CrossFadeColor((Color)gameStat.colors[gameStat.pantColor], 0.4f, true, false);
		if (gameStat.pantBelt != 0)
		{
			((CanvasGroup)((Component)this.pBelt).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component = (Image)((Component)this.pBelt).GetComponent(typeof(Image));
			object component1 = this.pantB[gameStat.pantBelt];
			if (!(component1 is Sprite))
				component1 = RuntimeServices.Coerce(component1, typeof(Sprite));
			component.sprite = (Sprite)component1;
		}
		if (gameStat.pantPock != 0)
		{
			((CanvasGroup)((Component)this.pPocket).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image image = (Image)((Component)this.pPocket).GetComponent(typeof(Image));
			object component2 = this.pantP[gameStat.pantPock];
			if (!(component2 is Sprite))
				component2 = RuntimeServices.Coerce(component2, typeof(Sprite));
			image.sprite = (Sprite)component2;
		}
		if (gameStat.pantPatte != 0)
		{
			((CanvasGroup)((Component)this.pPattern).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component3 = (Image)((Component)this.pPattern).GetComponent(typeof(Image));
			object component4 = this.pantPP[gameStat.pantPatte];
			if (!(component4 is Sprite))
				component4 = RuntimeServices.Coerce(component4, typeof(Sprite));
			component3.sprite = (Sprite)component4;
		}
		if (gameStat.shirtButt != 0)
		{
			((CanvasGroup)((Component)this.sButton).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image image1 = (Image)((Component)this.sButton).GetComponent(typeof(Image));
			object component5 = this.shirtB[gameStat.shirtButt];
			if (!(component5 is Sprite))
				component5 = RuntimeServices.Coerce(component5, typeof(Sprite));
			image1.sprite = (Sprite)component5;
		}
		if (gameStat.shirtPock != 0)
		{
			((CanvasGroup)((Component)this.sPocket).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component6 = (Image)((Component)this.sPocket).GetComponent(typeof(Image));
			object component7 = this.shirtP[gameStat.shirtPock];
			if (!(component7 is Sprite))
				component7 = RuntimeServices.Coerce(component7, typeof(Sprite));
			component6.sprite = (Sprite)component7;
		}
		if (gameStat.shirtDesi != 0)
		{
			((CanvasGroup)((Component)this.sDesign).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component8 = (Image)((Component)this.sDesign).GetComponent(typeof(Image));
			object component9 = this.shirtD[gameStat.shirtDesi];
			if (!(component9 is Sprite))
				component9 = RuntimeServices.Coerce(component9, typeof(Sprite));
			component8.sprite = (Sprite)component9;
		}
		if (gameStat.shirtCola != 0)
		{
			((CanvasGroup)((Component)this.sColar).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image image2 = (Image)((Component)this.sColar).GetComponent(typeof(Image));
			object component10 = this.shirtC[gameStat.shirtCola];
			if (!(component10 is Sprite))
				component10 = RuntimeServices.Coerce(component10, typeof(Sprite));
			image2.sprite = (Sprite)component10;
		}
		if (gameStat.shirtPatte != 0)
		{
			((CanvasGroup)((Component)this.sPattern).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component11 = (Image)((Component)this.sPattern).GetComponent(typeof(Image));
			object component12 = this.shirtPP[gameStat.shirtPatte];
			if (!(component12 is Sprite))
				component12 = RuntimeServices.Coerce(component12, typeof(Sprite));
			component11.sprite = (Sprite)component12;
		}
	}

	public virtual void ScreenShot()
	{
		Application.CaptureScreenshot(RuntimeServices.op_Addition(Application.dataPath, "/Screenshot.png"));
	}

	public virtual void Main()
	{
	}
}
