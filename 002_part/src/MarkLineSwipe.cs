/*
 * Counts swipes while Level5.StartMark is set: the touch start is saved on Began and measured on
 * Ended. Any swipe past a threshold, in any direction, increments Level5.mcount and shows
 * MLines[mcount]. MLines must therefore hold an entry for every count reached.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MarkLineSwipe : MonoBehaviour {
	public float minSwipeDistY ;
	
	public float minSwipeDistX;
	
	public Transform Swipe;
	
	public Sprite[] MLines;
	
	
	private Vector2 startPos;
 
	public virtual void  Update (){
		if(Level5.StartMark)
		{
			if (Input.touchCount > 0)
			{
				Touch touch  = Input.touches[0];
				switch (touch.phase)
				{
					case TouchPhase.Began :
						startPos = touch.position;
					break;
					
						case TouchPhase.Ended :
					var  swipeDist  = ( new Vector3( 0 , touch.position.y , 0 ) - new Vector3( 0 , startPos.y , 0 ) ).magnitude ;
					var  swipeDistH  = ( new Vector3( touch.position.x , 0, 0 ) - new Vector3( startPos.x , 0 , 0 ) ).magnitude ;
					// The vertical distance is checked first. For example, a start at (100,100)
					// and an end at (300,160), with both thresholds at 50, counts as vertical
					// because 60 exceeds 50. Either way the count rises by exactly one.
					if (swipeDist > minSwipeDistY)
					{
						var swipeValue  = Mathf.Sign( touch.position.y - startPos.y ) ;
						if (swipeValue > 0){
							Debug.Log("Oh?");
						Level5.mcount = Level5.mcount + 1;
						Swipe.GetComponent<Image>().sprite = MLines[Level5.mcount];
						}//up swipe
						else if (swipeValue < 0){
							Level5.mcount = Level5.mcount + 1;
							Swipe.GetComponent<Image>().sprite = MLines[Level5.mcount];
						}//down swipe
					}
					else if (swipeDistH > minSwipeDistX)
					{
						var swipeValue  = Mathf.Sign( touch.position.x - startPos.x ) ;
						if (swipeValue > 0)
						{
							Level5.mcount = Level5.mcount + 1;
							Swipe.GetComponent<Image>().sprite = MLines[Level5.mcount];
						}//right swipe
						else if (swipeValue < 0)
						{
							Level5.mcount = Level5.mcount + 1;
							Swipe.GetComponent<Image>().sprite = MLines[Level5.mcount];
						}//left swipe
					}
					break;
				}
			}
		}
	}
}
