/// <summary>
/// Turns a one-finger swipe into a step of a shared counter. Once Level9.StartMark is set, the
/// first touch's position is stored on Began and compared on Ended. Any swipe longer than the
/// per-axis minimum, in any direction, increments Level9.mcount and shows MLines[mcount] on the
/// Swipe image.
/// </summary>
[System.Serializable]
public class SwipeController : UnityEngine.MonoBehaviour
{
	public System.Single minSwipeDistY = default(System.Single);
	public System.Single minSwipeDistX = default(System.Single);
	public UnityEngine.Transform Swipe;
	public UnityEngine.Sprite[] MLines;
	private UnityEngine.Vector2 startPos = default(UnityEngine.Vector2);
	public virtual void Update()
	{
		if (Level9.StartMark && UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.Touch touch = UnityEngine.Input.touches[0];
			switch (touch.phase)
			{
				case UnityEngine.TouchPhase.Began:
					this.startPos = touch.position;
					break;
				case UnityEngine.TouchPhase.Ended:
					// Each distance is the absolute difference on one axis: start (100,200) and
					// end (130,80) give vertical 120 and horizontal 30.
					System.Single swipeDistVertical = (new UnityEngine.Vector3(0, touch.position.y, 0) - new UnityEngine.Vector3(0, this.startPos.y, 0)).magnitude;
					System.Single swipeDistHorizontal = (new UnityEngine.Vector3(touch.position.x, 0, 0) - new UnityEngine.Vector3(this.startPos.x, 0, 0)).magnitude;
					System.Single swipeValue = default(System.Single);
					// Vertical is tested first, so a swipe long enough on both axes counts once.
					// All four directions act alike, and MLines needs an entry for every value
					// mcount reaches.
					if (swipeDistVertical > this.minSwipeDistY)
					{
						swipeValue = UnityEngine.Mathf.Sign(touch.position.y - this.startPos.y);
						if (swipeValue > 0)
						{
							// swipe up
							Level9.mcount++;
							this.Swipe.GetComponent<UnityEngine.UI.Image>().sprite = this.MLines[Level9.mcount];
						}
						else if (swipeValue < 0)
						{
							// swipe down
							Level9.mcount++;
							this.Swipe.GetComponent<UnityEngine.UI.Image>().sprite = this.MLines[Level9.mcount];
						}
					}
					else if (swipeDistHorizontal > this.minSwipeDistX)
					{
						swipeValue = UnityEngine.Mathf.Sign(touch.position.x - this.startPos.x);
						if (swipeValue > 0)
						{
							// swipe right
							Level9.mcount++;
							this.Swipe.GetComponent<UnityEngine.UI.Image>().sprite = this.MLines[Level9.mcount];
						}
						else if (swipeValue < 0)
						{
							// swipe left
							Level9.mcount++;
							this.Swipe.GetComponent<UnityEngine.UI.Image>().sprite = this.MLines[Level9.mcount];
						}
					}

					break;
			}
		}
	}

	public virtual void Main()
	{
	}
}
