using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level7 : MonoBehaviour {
	public Transform shirtCloth;
	public Transform shirtpattern;
	public Transform shirtpocket;
	public Transform shirtbutton;
	public Transform shirtcolar;
	public Transform shirtdesign;
	
	public object[] shirtPP;
	
	public object[] shirtP;
	
	public object[] shirtB;
	
	public object[] shirtD;
	
	public object[] shirtC;
	
	public int	TrayCount;
	public Transform	ButtonTray;	//holds all button
	public Transform	NextButton;	//the button next button
	public Transform	PrevButton;	//the button previous button
	public Transform[]	Buttons;	//all the buttons you want to move in a direction
	public int	CurButton;	//currentbutton
	public int	OutButton;	//the Outbutton
	
	public virtual void  Start (){
		if(gameStat.shirtFlair == 0){
			((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).alpha = 0f;
			((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).interactable = false;
		 	((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		}
		else{
		((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;	
		}
		shirtPP = (object[])Resources.LoadAll("pattern", typeof(Sprite));
		shirtP = (object[])Resources.LoadAll("pocket", typeof(Sprite));
		shirtB = (object[])Resources.LoadAll("button", typeof(Sprite));
		shirtD = (object[])Resources.LoadAll("colar", typeof(Sprite));
		shirtC = (object[])Resources.LoadAll("design", typeof(Sprite));
		
		SetColor();
		
		//reset arrow on start
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		
		gameStat.LevelShirt = 1;
	}

	public virtual void  SetColor (){
		((Image)(Image)shirtCloth.GetComponent(typeof(Image))).CrossFadeColor(gameStat.colors[gameStat.shirtColor],0.4f,true,false);
	}
	
	public virtual void  MoveTrayIn ( int cno  ){
		OutButton = CurButton;
		CurButton = cno;
		((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)ButtonTray.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;	
		((CanvasGroup)(CanvasGroup)Buttons[CurButton].GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)Buttons[CurButton].GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)Buttons[CurButton].GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		if(CurButton!=OutButton){
			((CanvasGroup)(CanvasGroup)Buttons[OutButton].GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)(CanvasGroup)Buttons[OutButton].GetComponent(typeof(CanvasGroup))).interactable = false;
			((CanvasGroup)(CanvasGroup)Buttons[OutButton].GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;	
			}
	}
	
	public virtual void  resetNP (){
		//reset arrow on next
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		
		//reset arrow on prev
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;		
	}
	
	public virtual void  NextBtn (){
		int num  = default(int);
		if(CurButton == 0)
			num = 1;
		else if(CurButton == 2)
			num = 3;
		else if(CurButton == 4)
			num = 5;
		else if(CurButton == 6)
			num = 7;
		else if(CurButton == 8)
			num = 9;
		MoveTrayIn(num);
		
		//hide arrow on next
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		
		//show arrow on prev
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;		
	}
	
	public virtual void  PrevBtn (){
		int num  = default(int);
		if(CurButton == 1)
			num = 0;
		else if(CurButton == 3)
			num = 2;
		else if(CurButton == 5)
			num = 4;
		else if(CurButton == 7)
			num = 6;
		else if(CurButton == 9)
			num = 8;
		MoveTrayIn(num);
		
		//hide arrow on prev
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)(CanvasGroup)PrevButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		
		//show arrow on next
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)NextButton.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;	
	}
	
	public virtual void  ChangeButton ( int bno  ){
		
		
		if(bno != 0)
		{
			((CanvasGroup)(CanvasGroup)shirtbutton.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((Image)(Image)shirtbutton.GetComponent(typeof(Image))).sprite = (Sprite)shirtB[bno];
			gameStat.shirtButt = bno;
		}
		else{
			((CanvasGroup)(CanvasGroup)shirtbutton.GetComponent(typeof(CanvasGroup))).alpha = 0f;
			gameStat.shirtButt = bno;
		}
	}
	
	public virtual void  ChangePocket ( int pno  ){
			
		if(pno != 0)
		{
			((CanvasGroup)(CanvasGroup)shirtpocket.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((Image)(Image)shirtpocket.GetComponent(typeof(Image))).sprite = (Sprite)shirtP[pno];
			gameStat.shirtPock = pno;
		}
		else{
			((CanvasGroup)(CanvasGroup)shirtpocket.GetComponent(typeof(CanvasGroup))).alpha = 0f;
			gameStat.shirtPock = pno;
		}
	}
	
	public virtual void  ChangeDesign ( int dno  ){
			
		if(dno != 0)
		{
			((CanvasGroup)(CanvasGroup)shirtdesign.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((Image)(Image)shirtdesign.GetComponent(typeof(Image))).sprite = (Sprite)shirtC[dno];
			gameStat.shirtDesi = dno;
		}
		else{
			((CanvasGroup)(CanvasGroup)shirtdesign.GetComponent(typeof(CanvasGroup))).alpha = 0f;
			gameStat.shirtDesi = dno;
		}
	}
	
	public virtual void  ChangePattern ( int pno  ){
		
		if(pno != 0)
		{
			((CanvasGroup)(CanvasGroup)shirtpattern.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((Image)(Image)shirtpattern.GetComponent(typeof(Image))).sprite = (Sprite)shirtPP[pno];
			gameStat.shirtPatte = pno;
		}
		else{
			((CanvasGroup)(CanvasGroup)shirtpattern.GetComponent(typeof(CanvasGroup))).alpha = 0f;
			gameStat.shirtPatte = pno;
		}
	}
	
	public virtual void  ChangeColar ( int cno  ){
		if(cno != 0)
		{
			((CanvasGroup)(CanvasGroup)shirtcolar.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((Image)(Image)shirtcolar.GetComponent(typeof(Image))).sprite = (Sprite)shirtD[cno];
			gameStat.shirtCola = cno;
		}
		else{
			((CanvasGroup)(CanvasGroup)shirtcolar.GetComponent(typeof(CanvasGroup))).alpha = 0f;
			gameStat.shirtCola = cno;
		}
	}
	
	 public virtual void  RemoveDress (){
		if(CurButton <2 )
		 ChangeButton ( 0 );
		 else if(CurButton >1  && CurButton <4)
		 ChangeColar ( 0 );
		 else if(CurButton >3  && CurButton <6)
		 ChangePocket ( 0 );
		 else if(CurButton >5  && CurButton <8)
		 ChangeDesign ( 0 );
		 else if(CurButton >7  && CurButton <10)
		 ChangePattern ( 0 );
	}
}
