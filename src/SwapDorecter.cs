/*
 * Moves the object sideways when a finger swipes. On Began it stores where the first touch
 * started; on Ended it checks the vertical and horizontal distances against their minimums. A
 * horizontal swipe moves the object 2 units right or left in local space. A vertical swipe passes
 * the check but moves it by zero.
 */
using UnityEngine;

public class SwapDorecter : MonoBehaviour {

	public float minSwipeDistY;
	public float minSwipeDistX;
	public float speed;
	private Vector2 startPos;
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount > 0)
			
		{
			
			Touch touch = Input.touches[0];
			
			switch (touch.phase)
				
			{
				
			case TouchPhase.Began:
				
				startPos = touch.position;
				
				break;
				
			case TouchPhase.Ended:
				
				// Only the y difference counts, so the magnitude equals its absolute value.
				float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
				
				if (swipeDistVertical > minSwipeDistY)
					
				{
					
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
					
					if (swipeValue > 0)
						
					{
						
						transform.Translate(new Vector3(0, 0, 0));
						
					}
					
					else if (swipeValue < 0)
						
					{
						
						transform.Translate(new Vector3(0, 0, 0));
						
					}
					
				}
				
				
				
				// Example: start x 100, end x 260, minSwipeDistX 50 gives 160 > 50; the sign is
				// +1, so the object moves 2 units right.
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				
				if (swipeDistHorizontal > minSwipeDistX)
					
				{
					
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
					
					if (swipeValue > 0)
						
					{
						
						transform.Translate(new Vector3(2, 0, 0));
						
					}
					
					else if (swipeValue < 0)
						
					{
						
						transform.Translate(new Vector3(-2, 0, 0));
						
					}
					
				}
				
				break;
				
				
				
			}
			
		}
		
	}
}
