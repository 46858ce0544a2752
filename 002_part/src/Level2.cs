using Boo.Lang.Runtime;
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
		int num = gameStat.charNo;
		if (num == 1)
		{
			((CanvasGroup)((Component)this.Glow1).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((CanvasGroup)((Component)this.Glow2).GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)((Component)this.Glow3).GetComponent(typeof(CanvasGroup))).alpha = 0;
			return;
		}
		if (num == 2)
		{
			((CanvasGroup)((Component)this.Glow1).GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)((Component)this.Glow2).GetComponent(typeof(CanvasGroup))).alpha = 1f;
			((CanvasGroup)((Component)this.Glow3).GetComponent(typeof(CanvasGroup))).alpha = 0;
			return;
		}
		if (num == 3)
		{
			((CanvasGroup)((Component)this.Glow1).GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)((Component)this.Glow2).GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)((Component)this.Glow3).GetComponent(typeof(CanvasGroup))).alpha = 1f;
		}
	}

	public virtual void CharGrow(Transform hit)
	{
		float single = 1.2f;
		Transform transforms = ((Component)hit).transform;
		Vector3 vector3 = ((Component)hit).transform.localScale;
		vector3.x = single;
		transforms.localScale = vector3;
		Vector3 vector32 = ((Component)hit).transform.localScale;
		float single3 = 1.2f;
		vector32.y = single3;
		((Component)hit).transform.localScale = vector32;
	}

	public virtual void CharReduce1(Transform hit2)
	{
		float single = 1.1f;
		Transform transforms = ((Component)hit2).transform;
		Vector3 vector3 = ((Component)hit2).transform.localScale;
		vector3.x = single;
		transforms.localScale = vector3;
		Vector3 vector32 = ((Component)hit2).transform.localScale;
		float single3 = 1.1f;
		vector32.y = single3;
		((Component)hit2).transform.localScale = vector32;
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
