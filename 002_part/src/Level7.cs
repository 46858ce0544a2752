/*
 * Runs a shirt-customising screen: Start applies the saved cloth colour, loads five sprite sets
 * from Resources and sets gameStat.LevelShirt to 1. Each Change method then shows or hides one
 * overlay layer and records the chosen index in gameStat. A paged tray of option panels is driven
 * by NextBtn and PrevBtn through MoveTrayIn, which keeps CurButton and OutButton in step so only
 * one panel stays visible. RemoveDress clears whichever layer the current panel pair belongs to.
 */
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
	
	/// <summary>
	/// Start fills shirtPP, shirtP, shirtB, shirtD and shirtC from the "pattern", "pocket",
	/// "button", "colar" and "design" folders, in that order. They stay null until then, so the
	/// Change methods can only be used after Start has run.
	/// </summary>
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
	/// <summary>
	/// Indexes Buttons. Panels pair up as 0-1, 2-3, 4-5, 6-7 and 8-9; the even index is the first
	/// page of a pair and the odd index is the second.
	/// </summary>
	public int	CurButton;	//currentbutton
	public int	OutButton;	//the Outbutton
	
	public virtual void  Start (){
		// A zero flair value starts with the whole tray hidden and unclickable; MoveTrayIn makes
		// it visible again later.
		if(gameStat.shirtFlair == 0){
			ButtonTray.GetComponent<CanvasGroup>().alpha = 0f;
			ButtonTray.GetComponent<CanvasGroup>().interactable = false;
		 	ButtonTray.GetComponent<CanvasGroup>().blocksRaycasts = false;
		}
		else{
		ButtonTray.GetComponent<CanvasGroup>().alpha = 1;
		ButtonTray.GetComponent<CanvasGroup>().interactable = true;
		ButtonTray.GetComponent<CanvasGroup>().blocksRaycasts = true;	
		}
		shirtPP = Resources.LoadAll("pattern", typeof(Sprite));
		shirtP = Resources.LoadAll("pocket", typeof(Sprite));
		shirtB = Resources.LoadAll("button", typeof(Sprite));
		shirtD = Resources.LoadAll("colar", typeof(Sprite));
		shirtC = Resources.LoadAll("design", typeof(Sprite));
		
		SetColor();
		
		//reset arrow on start
		NextButton.GetComponent<CanvasGroup>().alpha = 1f;
		NextButton.GetComponent<CanvasGroup>().interactable = true;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts = true;
		
		gameStat.LevelShirt = 1;
	}

	public virtual void  SetColor (){
		shirtCloth.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.shirtColor],0.4f,true,false);
	}
	
	/// <summary>
	/// Example: with CurButton 2, MoveTrayIn(3) sets OutButton to 2, shows Buttons[3] and hides
	/// Buttons[2]. Any cno must be a valid index into Buttons.
	/// </summary>
	public virtual void  MoveTrayIn ( int cno  ){
		OutButton = CurButton;
		CurButton = cno;
		ButtonTray.GetComponent<CanvasGroup>().alpha = 1;
		ButtonTray.GetComponent<CanvasGroup>().interactable = true;
		ButtonTray.GetComponent<CanvasGroup>().blocksRaycasts = true;	
		Buttons[CurButton].GetComponent<CanvasGroup>().alpha = 1;
		Buttons[CurButton].GetComponent<CanvasGroup>().interactable = true;
		Buttons[CurButton].GetComponent<CanvasGroup>().blocksRaycasts = true;
		// If cno equals the current panel, the hide step is skipped so that the panel just shown
		// stays visible.
		if(CurButton!=OutButton){
			Buttons[OutButton].GetComponent<CanvasGroup>().alpha = 0;
			Buttons[OutButton].GetComponent<CanvasGroup>().interactable = false;
			Buttons[OutButton].GetComponent<CanvasGroup>().blocksRaycasts = false;	
			}
	}
	
	/// <summary>
	/// Puts the arrows back in the same state Start and PrevBtn leave them in: Next visible, Prev
	/// hidden.
	/// </summary>
	public virtual void  resetNP (){
		//reset arrow on next
		NextButton.GetComponent<CanvasGroup>().alpha = 1;
		NextButton.GetComponent<CanvasGroup>().interactable = true;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts = true;
		
		//reset arrow on prev
		PrevButton.GetComponent<CanvasGroup>().alpha = 0;
		PrevButton.GetComponent<CanvasGroup>().interactable = false;
		PrevButton.GetComponent<CanvasGroup>().blocksRaycasts = false;		
	}
	
	public virtual void  NextBtn (){
		int num  = default(int);
		// Moves from an even panel to its odd partner, for example 4 becomes 5. Any other
		// CurButton leaves num at 0, which moves the tray to Buttons[0].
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
		NextButton.GetComponent<CanvasGroup>().alpha = 0;
		NextButton.GetComponent<CanvasGroup>().interactable = false;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts = false;
		
		//show arrow on prev
		PrevButton.GetComponent<CanvasGroup>().alpha = 1;
		PrevButton.GetComponent<CanvasGroup>().interactable = true;
		PrevButton.GetComponent<CanvasGroup>().blocksRaycasts = true;		
	}
	
	public virtual void  PrevBtn (){
		int num  = default(int);
		// Moves from an odd panel back to its even partner, for example 9 becomes 8. An even
		// CurButton leaves num at 0.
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
		PrevButton.GetComponent<CanvasGroup>().alpha = 0;
		PrevButton.GetComponent<CanvasGroup>().interactable = false;
		PrevButton.GetComponent<CanvasGroup>().blocksRaycasts = false;
		
		//show arrow on next
		NextButton.GetComponent<CanvasGroup>().alpha = 1;
		NextButton.GetComponent<CanvasGroup>().interactable = true;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts = true;	
	}
	
	public virtual void  ChangeButton ( int bno  ){
		
		
		// Index 0 means "none": the layer is faded out and 0 is still saved. Any other index picks
		// that sprite from the loaded array and must be below the array's length. The pocket,
		// design, pattern and collar methods follow the same rule.
		if(bno != 0)
		{
			shirtbutton.GetComponent<CanvasGroup>().alpha = 1f;
			shirtbutton.GetComponent<Image>().sprite = (Sprite)shirtB[bno];
			gameStat.shirtButt = bno;
		}
		else{
			shirtbutton.GetComponent<CanvasGroup>().alpha = 0f;
			gameStat.shirtButt = bno;
		}
	}
	
	public virtual void  ChangePocket ( int pno  ){
			
		if(pno != 0)
		{
			shirtpocket.GetComponent<CanvasGroup>().alpha = 1f;
			shirtpocket.GetComponent<Image>().sprite = (Sprite)shirtP[pno];
			gameStat.shirtPock = pno;
		}
		else{
			shirtpocket.GetComponent<CanvasGroup>().alpha = 0f;
			gameStat.shirtPock = pno;
		}
	}
	
	public virtual void  ChangeDesign ( int dno  ){
			
		if(dno != 0)
		{
			shirtdesign.GetComponent<CanvasGroup>().alpha = 1f;
			shirtdesign.GetComponent<Image>().sprite = (Sprite)shirtC[dno];
			gameStat.shirtDesi = dno;
		}
		else{
			shirtdesign.GetComponent<CanvasGroup>().alpha = 0f;
			gameStat.shirtDesi = dno;
		}
	}
	
	public virtual void  ChangePattern ( int pno  ){
		
		if(pno != 0)
		{
			shirtpattern.GetComponent<CanvasGroup>().alpha = 1f;
			shirtpattern.GetComponent<Image>().sprite = (Sprite)shirtPP[pno];
			gameStat.shirtPatte = pno;
		}
		else{
			shirtpattern.GetComponent<CanvasGroup>().alpha = 0f;
			gameStat.shirtPatte = pno;
		}
	}
	
	public virtual void  ChangeColar ( int cno  ){
		if(cno != 0)
		{
			shirtcolar.GetComponent<CanvasGroup>().alpha = 1f;
			shirtcolar.GetComponent<Image>().sprite = (Sprite)shirtD[cno];
			gameStat.shirtCola = cno;
		}
		else{
			shirtcolar.GetComponent<CanvasGroup>().alpha = 0f;
			gameStat.shirtCola = cno;
		}
	}
	
	 public virtual void  RemoveDress (){
		// Chooses the layer from the pair that holds the current panel. For example, CurButton 5
		// falls in 4-5 and clears the pocket. Values of 10 or more clear nothing.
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
