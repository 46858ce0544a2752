/*
 * Lets the player dress a pair of trousers in three overlay layers: belt, pocket and pattern.
 * Start loads each layer's sprites from Resources, tints the cloth from gameStat and shows only
 * the Next button. The tray holds paired button pages. NextBtn and PrevBtn switch between the two
 * pages of a pair, and MoveTrayIn shows the chosen page and hides the one before it. Each Change
 * method either hides its layer for index 0 or shows the sprite at that index, and writes the
 * choice into gameStat.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level11 : MonoBehaviour {

public Transform pantCloth;
public Transform pantpattern;
public Transform pantpocket;
public Transform pantbelt;
/// <summary>
/// Filled by Resources.LoadAll in Start and cast to Sprite when used. Index 0 is never drawn,
/// because the Change methods treat 0 as removing the layer.
/// </summary>
public object[] pantPP;
public object[] pantP;
public object[] pantB;

public int TrayCount;
public Transform ButtonTray;
public Transform NextButton;
	public Transform PrevButton;
/// <summary>
/// Pages of the tray, paired as 0/1, 2/3, 4/5 and so on. CurButton is the page shown, and OutButton
/// is the page shown before it.
/// </summary>
public Transform[] Buttons;
	public int CurButton;
	public int OutButton;
	
	public virtual void Start () {
		ButtonTray.GetComponent<CanvasGroup>().alpha=0;
		ButtonTray.GetComponent<CanvasGroup>().interactable=false;
		ButtonTray.GetComponent<CanvasGroup>().blocksRaycasts=false;
		pantPP=Resources.LoadAll("ppattern", typeof(Sprite));
		pantP=Resources.LoadAll("ppocket", typeof(Sprite));
		pantB=Resources.LoadAll("pbelt", typeof(Sprite));
		SetColor ();
		NextButton.GetComponent<CanvasGroup>().alpha=1;
		NextButton.GetComponent<CanvasGroup>().interactable=true;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts=true;
		gameStat.LevelPant=1;

	}

	public virtual void SetColor () {
		pantCloth.GetComponent<UnityEngine.UI.Image>().CrossFadeColor(gameStat.colors[gameStat.pantColor],0.4f, true, false);

	}

	/// <summary>
	/// When cno equals the current page, the page is shown again and nothing is hidden. Otherwise
	/// the previous page is hidden. For example, with CurButton at 2, MoveTrayIn(3) shows page 3
	/// and hides page 2.
	/// </summary>
	public virtual void MoveTrayIn (int cno) {
		OutButton=CurButton;
			CurButton=cno;
			ButtonTray.GetComponent<CanvasGroup>().alpha=1;
			ButtonTray.GetComponent<CanvasGroup>().interactable=true;
		ButtonTray.GetComponent<CanvasGroup>().blocksRaycasts=true;

		Buttons[CurButton].GetComponent<CanvasGroup>().alpha=1;
		Buttons[CurButton].GetComponent<CanvasGroup>().interactable=true;
		Buttons[CurButton].GetComponent<CanvasGroup>().blocksRaycasts=true;

		if (!(CurButton==OutButton)) {
			Buttons[OutButton].GetComponent<CanvasGroup>().alpha=0;
			Buttons[OutButton].GetComponent<CanvasGroup>().interactable=false;
			Buttons[OutButton].GetComponent<CanvasGroup>().blocksRaycasts=false;
		}
	}

	/// <summary>
	/// Returns the Next/Prev buttons to the state Start leaves them in.
	/// </summary>
	public virtual void resetNP () {
		NextButton.GetComponent<CanvasGroup>().alpha=1;
		NextButton.GetComponent<CanvasGroup>().interactable=true;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts=true;

		PrevButton.GetComponent<CanvasGroup>().alpha=0;
		PrevButton.GetComponent<CanvasGroup>().interactable=false;
		PrevButton.GetComponent<CanvasGroup>().blocksRaycasts=false;
	}

	/// <summary>
	/// Moves from an even page to its odd partner, such as 4 to 5. Any other CurButton leaves x at
	/// 0, so the tray goes to page 0.
	/// </summary>
	public virtual void NextBtn () {
		var x=0;
		if (CurButton==0) {
			x=1;
		}
		else if (CurButton==2) {
			x=3;
		}
		else if (CurButton==4) {
			x=5;
		}
		else if (CurButton==6) {
			x=7;
		}
		else if (CurButton==8) {
			x=9;
		}
		MoveTrayIn (x);

		NextButton.GetComponent<CanvasGroup>().alpha=0;
		NextButton.GetComponent<CanvasGroup>().interactable=false;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts=false;

		PrevButton.GetComponent<CanvasGroup>().alpha=1;
		PrevButton.GetComponent<CanvasGroup>().interactable=true;
		PrevButton.GetComponent<CanvasGroup>().blocksRaycasts=true;
	}

	/// <summary>
	/// Moves from an odd page back to its even partner, such as 7 to 6. Any other value also lands
	/// on page 0.
	/// </summary>
	public virtual void PrevBtn () {
		var x=0;
		if (CurButton==1) {
			x=0;
		}
		else if (CurButton==3) {
			x=2;
		}
		else if (CurButton==5) {
			x=4;
		}
		else if (CurButton==7) {
			x=6;
		}
		else if (CurButton==9) {
			x=8;
		}
		MoveTrayIn (x);

		PrevButton.GetComponent<CanvasGroup>().alpha=0;
		PrevButton.GetComponent<CanvasGroup>().interactable=false;
		PrevButton.GetComponent<CanvasGroup>().blocksRaycasts=false;

		NextButton.GetComponent<CanvasGroup>().alpha=1;
		NextButton.GetComponent<CanvasGroup>().interactable=true;
		NextButton.GetComponent<CanvasGroup>().blocksRaycasts=true;
	}

	/// <summary>
	/// bno above 0 must be below the number of belt sprites loaded, or the lookup throws.
	/// </summary>
	public virtual void ChangeBelt (int bno) {
		if (!(bno==0)) {
			pantbelt.GetComponent<CanvasGroup> ().alpha = 1;
			pantbelt.GetComponent<UnityEngine.UI.Image>().sprite=(Sprite)pantB[bno];
			gameStat.pantBelt=bno;
		}
		else {
			pantbelt.GetComponent<CanvasGroup> ().alpha = 0;
			gameStat.pantBelt=bno;
		}
	}

	/// <summary>
	/// The same rule as ChangeBelt applies, using the pocket sprites and gameStat.pantPock.
	/// </summary>
	public virtual void ChangePocket (int pno) {
		if (!(pno==0)) {
			pantpocket.GetComponent<CanvasGroup> ().alpha = 1;
			pantpocket.GetComponent<UnityEngine.UI.Image>().sprite=(Sprite)pantP[pno];
			gameStat.pantPock=pno;
		}
		else {
			pantpocket.GetComponent<CanvasGroup> ().alpha = 0;
			gameStat.pantPock=pno;
		}
	}

	/// <summary>
	/// The same rule applies again, using the pattern sprites and gameStat.pantPatte.
	/// </summary>
	public virtual void ChangePattern (int pno) {
		if (!(pno==0)) {
			pantpattern.GetComponent<CanvasGroup> ().alpha = 1;
			pantpattern.GetComponent<UnityEngine.UI.Image>().sprite=(Sprite)pantPP[pno];
			gameStat.pantPatte=pno;
		}
		else {
			pantpattern.GetComponent<CanvasGroup> ().alpha = 0;
			gameStat.pantPatte=pno;
		}
	}

	/// <summary>
	/// Picks the layer by the page pair: pages 0 and 1 clear the belt, 2 and 3 the pocket, 4 and 5
	/// the pattern. Higher pages do nothing.
	/// </summary>
	public virtual void RemoveDress () {
		if (CurButton<2)
			ChangeBelt (0);
		else if (CurButton>1 && CurButton<4)
			ChangePocket (0);
		else if (CurButton>3 && CurButton<6)
			ChangePattern (0);
	}
}
