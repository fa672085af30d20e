/*
 * Tracks the first touch: on Began it stores the start position and time, and on Moved it measures
 * distance, angle and speed from that start and logs the speed.
 */
using UnityEngine;

public class SwipeEvent : MonoBehaviour
{
	private Vector2 startPosition;
	private float startTime;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount > 0)
        {
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
            {
				float deadDistance = 30.0f;
                Vector2 finalPosition = Input.GetTouch(0).position;
                Vector2 positionDifference = finalPosition - startPosition; 

                // For example, a start of (100, 100) and a current position of (118, 124) give a
                // difference of (18, 24) and a distance of 30, which passes the 30-pixel dead
                // zone.
                float totalDistance = Mathf.Sqrt(Mathf.Pow(positionDifference.x, 2) + Mathf.Pow(positionDifference.y, 2));
                float swipeAngle = Mathf.Atan(positionDifference.y/positionDifference.x) * Mathf.Rad2Deg;

				float endTime = Time.time;
				float totalTime = endTime - startTime;
				float swipeSpeed = totalDistance/totalTime;

				Debug.Log(swipeSpeed);
				if(totalDistance < deadDistance)
				{
					return;
				}
			}
		}
		if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                startPosition = Input.GetTouch(0).position;
				startTime = Time.time;
            }
        } 
	}
}
