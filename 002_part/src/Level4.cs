/*
 * Tints the cloth preview to the chosen palette colour over 0.4 seconds and stores that index as
 * the shirt colour.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level4 : MonoBehaviour
{

	public Transform arrow;

	public Transform ClothColor;

	public Level4()
	{
	}

	public virtual void ChangeColor(int cno)
	{
		this.ClothColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[cno], 0.4f, true, false);
		gameStat.shirtColor = cno;
	}

	public virtual void Main()
	{
	}
}
