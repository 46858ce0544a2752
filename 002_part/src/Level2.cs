/*
 * Runs the character pick screen. Buttons call CharacterNo to store the pick in gameStat, CharGrow
 * and CharReduce1 scale a figure, and Update lights the picked character's glow every frame. Main
 * clears every outfit and character choice in gameStat.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level2 : MonoBehaviour
{

	public Transform arrow;

	public Transform Glow1;

	public Transform Glow2;

	public Transform Glow3;

	public Level2()
	{
	}

	public virtual void Update()
	{
		// A charNo of 0, or any value above 3, matches no branch and leaves the glows as they
		// were.
		int num = gameStat.charNo;
		if (num == 1)
		{
			this.Glow1.GetComponent<CanvasGroup>().alpha = 1f;
			this.Glow2.GetComponent<CanvasGroup>().alpha = 0;
			this.Glow3.GetComponent<CanvasGroup>().alpha = 0;
			return;
		}
		if (num == 2)
		{
			this.Glow1.GetComponent<CanvasGroup>().alpha = 0;
			this.Glow2.GetComponent<CanvasGroup>().alpha = 1f;
			this.Glow3.GetComponent<CanvasGroup>().alpha = 0;
			return;
		}
		if (num == 3)
		{
			this.Glow1.GetComponent<CanvasGroup>().alpha = 0;
			this.Glow2.GetComponent<CanvasGroup>().alpha = 0;
			this.Glow3.GetComponent<CanvasGroup>().alpha = 1f;
		}
	}

	public virtual void CharGrow(Transform hit)
	{
		// Only x and y are set; z keeps its value.
		Vector3 scale = hit.localScale;
		scale.x = 1.2f;
		scale.y = 1.2f;
		hit.localScale = scale;
	}

	public virtual void CharReduce1(Transform hit2)
	{
		Vector3 scale = hit2.localScale;
		scale.x = 1.1f;
		scale.y = 1.1f;
		hit2.localScale = scale;
	}

	public virtual void CharacterNo(int cno)
	{
		gameStat.charNo = cno;
	}

	public virtual void Main()
	{
		gameStat.LevelShirt = 0;
		gameStat.LevelPant = 0;
		gameStat.shirtColor = 0;
		gameStat.shirtPock = 0;
		gameStat.shirtButt = 0;
		gameStat.shirtDesi = 0;
		gameStat.shirtCola = 0;
		gameStat.shirtPatte = 0;
		gameStat.pantColor = 0;
		gameStat.pantPock = 0;
		gameStat.pantBelt = 0;
		gameStat.pantPatte = 0;
		gameStat.charNo = 0;
	}
}
