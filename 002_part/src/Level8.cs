/*
 * Cross-fades the cloth image to the chosen palette colour and saves that index as
 * gameStat.pantColor.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level8 : MonoBehaviour {

	public Transform arrow;
	public Transform ClothColor;
	
	public virtual void  ChangeColor ( int cno  ){
		ClothColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[cno],0.4f,true,false);
		gameStat.pantColor = cno;
	}
}
