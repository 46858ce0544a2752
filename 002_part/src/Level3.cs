using System;
using System.Collections;
using Boo.Lang.Runtime;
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
		shirtPP = (object[])Resources.LoadAll("pattern", typeof(Sprite));
		this.shirtP = (object[])Resources.LoadAll("pocket", typeof(Sprite));
		this.shirtB = (object[])Resources.LoadAll("button", typeof(Sprite));
		this.shirtD = (object[])Resources.LoadAll("design", typeof(Sprite));
		this.shirtC = (object[])Resources.LoadAll("colar", typeof(Sprite));
		this.pantPP = (object[])Resources.LoadAll("ppattern", typeof(Sprite));
		this.pantP = (object[])Resources.LoadAll("ppocket", typeof(Sprite));
		this.pantB = (object[])Resources.LoadAll("pbelt", typeof(Sprite));
		if (gameStat.LevelShirt == 1)
		{
			this.SetShirt();
		}
		if (gameStat.LevelPant == 1)
		{
			this.SetPant();
		}
		if (gameStat.LevelShirt == 1 && gameStat.LevelPant == 1)
		{
			((CanvasGroup)((Component)this.Arrow).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((CanvasGroup)((Component)this.Arrow).GetComponent(typeof(CanvasGroup))).interactable = true;
			((CanvasGroup)((Component)this.Arrow).GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		}
	}

	public virtual void SetShirt()
	{
		((CanvasGroup)((Component)this.sCl).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.sTick).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)this.ShirtDesign).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((Image)((Component)this.sColor).GetComponent(typeof(Image))).CrossFadeColor((Color)gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
		if (gameStat.shirtButt != 0)
		{
			((CanvasGroup)((Component)this.sButton).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component = (Image)((Component)this.sButton).GetComponent(typeof(Image));
			object component1 = this.shirtB[gameStat.shirtButt];
			if (!(component1 is Sprite))
				component1 = RuntimeServices.Coerce(component1, typeof(Sprite));
			component.sprite = (Sprite)component1;
		}
		if (gameStat.shirtPock != 0)
		{
			((CanvasGroup)((Component)this.sPocket).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image image = (Image)((Component)this.sPocket).GetComponent(typeof(Image));
			object component2 = this.shirtP[gameStat.shirtPock];
			if (!(component2 is Sprite))
				component2 = RuntimeServices.Coerce(component2, typeof(Sprite));
			image.sprite = (Sprite)component2;
		}
		if (gameStat.shirtDesi != 0)
		{
			((CanvasGroup)((Component)this.sDesign).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component3 = (Image)((Component)this.sDesign).GetComponent(typeof(Image));
			object component4 = this.shirtD[gameStat.shirtDesi];
			if (!(component4 is Sprite))
				component4 = RuntimeServices.Coerce(component4, typeof(Sprite));
			component3.sprite = (Sprite)component4;
		}
		if (gameStat.shirtCola != 0)
		{
			((CanvasGroup)((Component)this.sColar).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image image1 = (Image)((Component)this.sColar).GetComponent(typeof(Image));
			object component5 = this.shirtC[gameStat.shirtCola];
			if (!(component5 is Sprite))
				component5 = RuntimeServices.Coerce(component5, typeof(Sprite));
			image1.sprite = (Sprite)component5;
		}
		if (gameStat.shirtPatte != 0)
		{
			((CanvasGroup)((Component)this.sPattern).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Image component6 = (Image)((Component)this.sPattern).GetComponent(typeof(Image));
			object component7 = this.shirtPP[gameStat.shirtPatte];
			if (!(component7 is Sprite))
				component7 = RuntimeServices.Coerce(component7, typeof(Sprite));
			component6.sprite = (Sprite)component7;
		}
	}

	public virtual void SetPant()
	{
		((CanvasGroup)((Component)this.pCl).GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)((Component)this.pTick).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)((Component)this.PantDesign).GetComponent(typeof(CanvasGroup))).alpha = 1f;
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
	}

	public virtual void GoShirt(string lname)
	{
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

	public virtual IEnumerator WaitTime(float time, string lname)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(lname);
	}

	public virtual void Main()
	{
	}
}
