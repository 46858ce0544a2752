/*
 * Runs a pants-preparation sequence: spray, iron, mark, then cut. UI callbacks Set1 through Set10
 * move it from stage to stage, swapping help text and showing or hiding CanvasGroups. Coroutines
 * add short delays before a stage opens. Update moves the iron box, marker and scissors with touch
 * input. Iron, repeated every half second once Main starts it, advances ironing progress and ends
 * the marking and cutting stages when the static counters pass 6.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public partial class Level9 : MonoBehaviour {

	public Transform loader;
	public Transform FLoader;
	/// <summary>
	/// Multiplies each touch delta in Update, so a 2-pixel drag moves IonBox 40 units at the
	/// default of 20.
	/// </summary>
	public float speed = 20f;
	/// <summary>
	/// Ironing progress, which also sets the loader's Y scale. Ironing ends once it exceeds 1.
	/// </summary>
	public float IonLoader;
	public float IonSpeed;
	public bool IonOn;
	public Transform IonBox;
	public Transform help;
	public Transform ClothColor;
	
	public Transform sp_btn;
	public Transform ion_btn;
	public Transform mar_btn;
	public Transform sc_btn;
	
	public Transform wrinkle;
		
	public Sprite water_splash;
	
	public int Stages;
	
	/// <summary>
	/// Static so that other scripts can advance them. Set7 and Set9 reset them to 1, and Iron ends
	/// the stage once the value exceeds 6.
	/// </summary>
	[System.NonSerialized]public static int mcount = 1;
	
	[System.NonSerialized]public static int ccount = 1;

	public Transform hitObj1;
	
	public bool Ioning;
	
	[System.NonSerialized]public static bool StartMark;
	
	public Transform Marker_line;
	
	public GameObject tutorial;
	
	public Transform Marked_line;
	
	public Transform SMarker;
	
	public Transform Scissr;
	
	public Transform Cut_line;
		
	[System.NonSerialized]public static bool StartCut;
	
	public Sprite cutCloth;
	
	public Transform Arrow;
	
	public int number = 0;
	public int sprayNumber = 0;
	
	public Animator sp_anim;
	public Animator Cut_line_anim;
	
	
	public virtual void  Start (){
		
		((Image)(Image)ClothColor.GetComponent(typeof(Image))).CrossFadeColor(gameStat.colors[gameStat.pantColor],0.4f,true,false);
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Spray water on cloth before ironing!";
		// The spray button becomes clickable only after a one-second delay.
		StartCoroutine(WaitTime2(1));
	}
	
	public virtual void  Set1 (){
		((CanvasGroup)(CanvasGroup)sp_btn.GetComponent(typeof(CanvasGroup))).interactable = true;
	}
	
	public virtual void  Set2 (){
		((CanvasGroup)(CanvasGroup)sp_btn.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)sp_btn.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)(CanvasGroup)sp_anim.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		// Picks the spray clip from SetSprayAnimation. Any other value plays no clip, but the
		// stage still moves on.
		if(sprayNumber == 0)
			((Animator)(Animator)sp_anim.GetComponent(typeof(Animator))).Play("spray_anim");
		else if(sprayNumber == 1)
			((Animator)(Animator)sp_anim.GetComponent(typeof(Animator))).Play("spray_anim1");
		// WaitTime runs Set4 only while Stages is 1, then sets it to 2, so the follow-up step
		// fires at most once per spray.
		Stages = 1;
		StartCoroutine(WaitTime(2));
	}
	
	public virtual void  Set4 (){
		((CanvasGroup)(CanvasGroup)sp_btn.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((Image)(Image)wrinkle.GetComponent(typeof(Image))).sprite = water_splash;
		((CanvasGroup)(CanvasGroup)sp_anim.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)ion_btn.GetComponent(typeof(CanvasGroup))).interactable = true;
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Iron cloth to remove wrinkles!";
	}
	
	public virtual void  Set5 (){
		((CanvasGroup)(CanvasGroup)ion_btn.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)(CanvasGroup)ion_btn.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Swipe cloth to iron!";
		((CanvasGroup)(CanvasGroup)IonBox.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		// From here Update lets touch drags move IonBox, and Iron can add progress.
		IonOn = true;
		((CanvasGroup)(CanvasGroup)FLoader.GetComponent(typeof(CanvasGroup))).alpha = 1f;
	}
	
	public virtual void  Set6 (){
		((CanvasGroup)(CanvasGroup)IonBox.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)FLoader.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)ion_btn.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)(CanvasGroup)mar_btn.GetComponent(typeof(CanvasGroup))).interactable = true;
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Click the marker to mark the cloth";
	}
	
	public virtual void  Set7 (){
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Swipe on lines to mark";
		((CanvasGroup)(CanvasGroup)mar_btn.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)mar_btn.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)(CanvasGroup)Marker_line.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		// Marking input starts one second later, when WaitTime3 sets StartMark. Resetting mcount
		// restarts the swipe count that Iron checks.
		StartCoroutine(WaitTime3(1));
		mcount = 1;
	}
	
	public virtual void  Set8 (){
		((CanvasGroup)(CanvasGroup)SMarker.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)Marker_line.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)mar_btn.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)(CanvasGroup)sc_btn.GetComponent(typeof(CanvasGroup))).interactable = true;
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Click the scissor to cut the cloth";
	}
	
	public virtual void  Set9 (){
		((Text)(Text)help.GetComponent(typeof(Text))).text = "Swipe on green lines to cut";
		((CanvasGroup)(CanvasGroup)sc_btn.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)sc_btn.GetComponent(typeof(CanvasGroup))).interactable = false;
		// WaitTime4 shows the cut lines and enables StartCut after one second.
		StartCoroutine(WaitTime4(1));
		ccount = 1;
	}
	
	public virtual void  Set10 (){
		((Image)(Image)ClothColor.GetComponent(typeof(Image))).sprite = cutCloth;
		((Text)(Text)help.GetComponent(typeof(Text))).text = "The pants are now ready for stitching!";
		((Transform)Scissr.transform).position = new Vector3(-999,-999,0);
		((CanvasGroup)(CanvasGroup)Scissr.GetComponent(typeof(CanvasGroup))).alpha = 0.0f;
		((CanvasGroup)(CanvasGroup)sc_btn.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		((CanvasGroup)(CanvasGroup)Marked_line.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)Cut_line.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)(CanvasGroup)Arrow.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)(CanvasGroup)Arrow.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)(CanvasGroup)Arrow.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
	}
	
	public virtual IEnumerator WaitTime ( float time  ){
		yield return new WaitForSeconds(time);
		// Does nothing if Stages has changed during the wait.
		if(Stages==1)
		{
			Set4();
			Stages=2;
		}
	}
	
	public virtual IEnumerator WaitTime2 ( float time  ){
		yield return new WaitForSeconds(time);
		Set1();
	}
	
	public virtual IEnumerator WaitTime3 ( float time  ){
		yield return new WaitForSeconds(time);
		StartMark = true;
	}
	
	public virtual IEnumerator WaitTime4 ( float time  ){
		yield return new WaitForSeconds(time);
		((CanvasGroup)(CanvasGroup)Cut_line.GetComponent(typeof(CanvasGroup))).alpha = 1f;
		StartCut = true;
	}
	
	//cutting animation
	public virtual void SetCutAnimation(int  num )
	{
		number = num;	
	}
	
	public virtual void SetSprayAnimation(int num)
	{
		sprayNumber = num;	
	}
	
	public virtual void  Update (){
		
		if(IonOn){
			// Only a moving first touch counts as ironing; any other frame clears Ioning, so Iron
			// adds no progress.
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					var deltaPosition  = Input.GetTouch(0).deltaPosition;
					Ioning = true;
					((Transform)IonBox).transform.Translate(deltaPosition.x*speed,deltaPosition.y*speed,0);
				}
				else
				{
					Ioning = false;
				}
		}
		
		if(StartMark)
		{
			((CanvasGroup)(CanvasGroup)SMarker.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			// The marker follows the pointer position whenever marking is active.
			Vector3 mousePos = Input.mousePosition;
			((Transform)SMarker).transform.position = mousePos;
			
			 // The first drag hides the tutorial. Without a drag, the marker is moved off-screen.
			 if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
			 	{ 
			 		 tutorial.SetActive(false);
			 	}
			 else
			 {
			  		((Transform)SMarker).transform.position = new Vector3(-999,-999,0);
			 }
		}
					
		if(StartCut)
		{
			((CanvasGroup)(CanvasGroup)Scissr.GetComponent(typeof(CanvasGroup))).alpha = 1f;
			Vector3 mousePos = Input.mousePosition;
			((Transform)Scissr).transform.position = mousePos;
			
			 if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
			 	{ 
			 		// Picks the scissor clip set through SetCutAnimation; other values play
			 		// nothing.
			 		if(number == 0)
			 			((Animator)(Animator)Cut_line_anim.GetComponent(typeof(Animator))).Play("scissor_anim");
			 		else if(number == 1)
			 			((Animator)(Animator)Cut_line_anim.GetComponent(typeof(Animator))).Play("scissor_anim1");
			 		
			 	}
			 else
			 {
			  		((Transform)Scissr).transform.position = new Vector3(-999,-999,0);
			 }
		}
	}
	
	public virtual void  Iron (){
	
	if(Ioning)
	{	
	if(IonOn){
	// Example: with IonSpeed 0.25, each tick during a drag adds 0.25. After four ticks IonLoader
	// is 1.0, which does not pass the check; the fifth tick reaches 1.25, so ironing ends after
	// about 2.5 seconds of swiping. The wrinkle alpha drops by the same amount each tick.
	IonLoader = IonLoader + IonSpeed;
	((CanvasGroup)(CanvasGroup)wrinkle.GetComponent(typeof(CanvasGroup))).alpha = ((CanvasGroup)(CanvasGroup)wrinkle.GetComponent(typeof(CanvasGroup))).alpha - IonSpeed;
	((Text)(Text)help.GetComponent(typeof(Text))).text = string.Empty;
	((Transform)loader).transform.localScale = new Vector3(((Transform)loader).transform.localScale.x,IonLoader,((Transform)loader).transform.localScale.z);
	}
	
    // Clearing IonOn stops both IonBox movement and further progress before Set6 opens the marker
    // stage.
    if(IonLoader>1){
	IonOn = false;
	Set6();
	Ioning = false;
	}
	
	}
	
	// Starting from 1, six counted swipes bring mcount to 7, and the next tick ends marking. The
	// cut stage below works the same way with ccount.
	if(StartMark && mcount > 6)
	{
		StartMark = false;
		Set8();
	}
	
	if(StartCut && ccount > 6)
	{
		StartCut = false;
		Set10();
	}
	}
	
	public virtual void  Main (){
		// Starts Iron after 2 seconds and repeats it every 0.5 seconds; Iron does not run until
		// Main is called.
		InvokeRepeating("Iron",2.0f,0.5f);
	}
}
