using UnityEngine;

public class BBC : MonoBehaviour {

    private float distance;

    private bool hasSwipped;

    Touch initialTouch = new Touch();

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {

                // The Began touch becomes the swipe origin, and with several fingers the last one
                // to begin overwrites it.
                initialTouch = touch;

            }

            else if (touch.phase == TouchPhase.Moved)
            {

                // Origin minus current, so a positive deltaX means the finger moved left and a
                // positive deltaY means it moved down.
                float deltaX = initialTouch.position.x - touch.position.x;

                float deltaY = initialTouch.position.y - touch.position.y;

                // Length in pixels, so a move of 60 by 80 gives 100, which is not enough because
                // the threshold must be exceeded.
                distance = Mathf.Sqrt((deltaX * deltaX) + (deltaY * deltaY));

                // Equal horizontal and vertical movement counts as vertical.
                bool swipedSideways = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);

                //check if the swipe is long enough in either direction, we're doing more of a "swipe" here rather than a drag.

                if (distance > 100f)
                {

                    if (swipedSideways && deltaX > 0)
                    {

                    }

                    else if (swipedSideways && deltaX <= 0)
                    {

                    }

                    else if (!swipedSideways && deltaY > 0)
                    {

                    }

                    else if (!swipedSideways && deltaY <= 0)
                    {

                    }

                    hasSwipped = true;

                }

            }

            else if (touch.phase == TouchPhase.Ended)
            {

                initialTouch = new Touch();    // gotta remember to reset this on touch end.

            }

        }

    }

}
