using UnityEngine;

public class TouchObjectEvent {
	
	static RaycastHit hit;
	public static float posObjX;
	public static float posObjY;
	static bool isBeganTouch;
	
	public static bool touchObjectBegan(GameObject obj) //return true or false if the object touched solved for example when the game objects must stop rotate if the object is clicked
	{
		return touchObject(TouchPhase.Began, obj);
	}
	
	public static bool touchObjectEnded(GameObject obj) //return true or false if the object touched solved for example when the game objects must left the rotation down
	{
		return touchObject(TouchPhase.Ended, obj);
	}
	public static bool touchObjectStationare(GameObject obj) //Unity also allows a stationary value that allows dragging applications
	{
		return touchObject(TouchPhase.Stationary, obj);
	}
	public static bool touchObjectMoved(GameObject obj) //The object moved is touching to dragg the object instead of naviagte with buttons aplication
	{
		return touchObject(TouchPhase.Moved, obj);
	}

	private static bool touchObject(TouchPhase phase, GameObject obj) //metodo funcionando con touches
		{	
		// Reset first so the static hit never keeps data from an earlier call when the raycast
		// misses.
		hit = new RaycastHit();
		// Only the first touch is checked, so a second finger on the object is never reported.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == phase){
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if(Physics.Raycast(ray, out hit))
			{
					// Objects are matched by name, so any object sharing obj's name also counts as
					// touched.
					if(hit.collider.gameObject.name == obj.name)
					{
						// Stores the ray origin, not the hit point, so the values are the
						// camera-side point under the finger.
						posObjX = ray.origin.x;
						posObjY = ray.origin.y;
						isBeganTouch = true;
						return true;
					} else 
						return false;	
			} else 
				return false;
		} else 
			return false;
	}

	public static bool touchObject(Vector3 inputPosition, GameObject obj) //this methods checx if  the mouse has touched the object
	{
		Ray ray = Camera.main.ScreenPointToRay(inputPosition);
		// Unlike the touch version, this only sees colliders within 500 units and leaves posObjX
		// and posObjY unchanged.
		if(Physics.Raycast(ray, out hit, 500.0f))
		{
			string objectName = hit.collider.name;
			if(obj.name == objectName)
			{
				return true;
			} else
				return false;
			
		}else
			return false;
	}

}
