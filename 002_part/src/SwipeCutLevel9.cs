/*
 * Works like the Level5 swipe counter but is gated by Level9.StartCut. Each long enough swipe on
 * release raises Level9.ccount and shows the matching MLines sprite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SwipeCutLevel9 : MonoBehaviour {

	public float minSwipeDistY;
	public float minSwipeDistX;
	public Transform Swipe;
	public Sprite[] MLines;
	private Vector2 startPos;
	public virtual void Update () {
		if (Input.touchCount > 0 && Level9.StartCut==true)
		{
			// Reads touch index 0 only and remembers where it began in startPos until it ends.
			Touch touch = Input.touches[0];

			switch (touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;

			case TouchPhase.Ended:
				// Each distance is measured along one axis only. For example, x going from 300 to
				// 500 gives 200.
				float swipeDistVertical = ( new Vector3( 0, touch.position.y, 0) - new Vector3( 0, startPos.y, 0)).magnitude;
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;

				// A swipe that passes both thresholds is counted once, through the vertical
				// branch. Both signs give the same result.
				if (swipeDistVertical > minSwipeDistY)
				{
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y);

					if (swipeValue > 0)
					{
						Level9.ccount++;
						Swipe.GetComponent<UnityEngine.UI.Image>().sprite = MLines[Level9.ccount];
					}
					else if (swipeValue<0) {
						Level9.ccount++;
						Swipe.GetComponent<UnityEngine.UI.Image>().sprite = MLines[Level9.ccount];
					}
				}
				else if (swipeDistHorizontal > minSwipeDistX)
				{
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);

					if (swipeValue > 0)
					{
						Level9.ccount++;
						Swipe.GetComponent<UnityEngine.UI.Image>().sprite = MLines[Level9.ccount];
					}
					else if (swipeValue<0) {
						Level9.ccount++;
						Swipe.GetComponent<UnityEngine.UI.Image>().sprite = MLines[Level9.ccount];
					}

				}
				break;
			}
		}
	}
}
