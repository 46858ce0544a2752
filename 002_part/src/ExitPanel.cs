/*
 * Shows a panel when Escape is pressed and hides it on request by switching its CanvasGroup
 * visibility and input together, and ExitApp quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitPanel : MonoBehaviour {
	public Transform Panel;
	public virtual void ExitApp(){
		Application.Quit ();

	}
	public virtual void QuitPanel(){
		// Alpha, interactable and blocksRaycasts change together, so the hidden panel cannot catch
		// clicks.
		Panel.GetComponent<CanvasGroup> ().alpha=0;
		Panel.GetComponent<CanvasGroup> ().interactable=false;
		Panel.GetComponent<CanvasGroup> ().blocksRaycasts=false;
	}

	public virtual void PanelIn(){
		Panel.GetComponent<CanvasGroup> ().alpha=1;
		Panel.GetComponent<CanvasGroup> ().interactable=true;
		Panel.GetComponent<CanvasGroup> ().blocksRaycasts=true;
	}

	public virtual void  Update (){
		if (Input.GetKeyDown (KeyCode.Escape))
			PanelIn ();
	}
}
