/*
 * Static helpers tell whether the mouse or the first touch is acting on a given object. They cast
 * a ray from the main camera and match the name of the collider it hits. inputUpScale is the
 * button helper: a press on the object enlarges it and records its name in sprName, and only a
 * later release over the same object returns true. All methods share the static hit, and sprName
 * holds one pressed button at a time.
 */
using UnityEngine;


public class TouchObjectEventInfinity{
	private static RaycastHit hit;
	public static float posObjX;
	public static float posObjY;
	private static bool isBeganTouch;
	static string sprName;
	
    public static bool touchObjectBegan(GameObject obj)
    {
        return touchObject(TouchPhase.Began, obj);
    }


    public static bool touchObjectEnded(GameObject obj)
    {
        return touchObject(TouchPhase.Ended, obj);
    }

    public static bool touchObjectStationare(GameObject obj)
    {
        return touchObject(TouchPhase.Stationary, obj);
    }

    public static bool touchObjectMoved(GameObject obj)
    {
        return touchObject(TouchPhase.Moved, obj);
    }
    /// <summary>
    /// Matches names exactly and checks only touch 0; on a match it keeps the ray origin x and y in
    /// posObjX and posObjY.
    /// </summary>
    static bool touchObject(TouchPhase phase, GameObject obj)
    {
		hit=new RaycastHit();
        //If user is touching the screen
        if ((Input.touchCount > 0) && (Input.GetTouch(0).phase == phase))
        {

            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);//Convert the touch in screen space to ray

            if (Physics.Raycast(ray,out hit))//Collides with Collider=
            {
				if(hit.collider.gameObject.name==obj.name){
				posObjX=ray.origin.x;
				posObjY=ray.origin.y;
                isBeganTouch=true;
                return true;
				}
			else
			{
				return false;}
            }
			else
            {
             return false;
            }

        }
        return false;
    }
	
	public static bool inputDown(string nama){
		if (Input.GetMouseButtonDown(0)) {
			return control(Input.mousePosition,nama);
			
		} 
		else
		{return false;}
	}
	public static bool inputUp(string nama){
		
		if (Input.GetMouseButtonUp(0)) {
			
						
			return control(Input.mousePosition,nama);
			
		} 
		else
		{return false;}
	}
	
	public static bool inputPress(string nama){
		
		if (Input.GetMouseButton(0)) {
			
	
			return control(Input.mousePosition,nama);
			
		} 
		else
		{return false;}
	}
	public static bool inputUpScale(GameObject obj,float sX,float sY,float sZ,float sX1,float sY1,float sZ1){
	
		if (Input.GetMouseButtonDown(0)) {
			
	
			return controlScale(Input.mousePosition,obj,"press",sX,sY,sZ,sX1,sY1,sZ1);
			
		} 
		else if (Input.GetMouseButtonUp(0)) {
			
	
			return controlScale(Input.mousePosition,obj,"up",sX,sY,sZ,sX1,sY1,sZ1);
			
		} 
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Matches by substring, so a name of btn is found in a collider named btnAgain.
	/// </summary>
	static bool control(Vector3 a,string name){
		
		Ray ray = Camera.main.ScreenPointToRay (a);
		if (Physics.Raycast (ray, out hit)) {
			
			string hitObj=hit.collider.name;	
			if(hitObj.Contains(name)) {
				
				return true;
			
			}
			
		}
		return false;
	}
	
	/// <summary>
	/// On every press or release, the object first goes back to the sX scale, and only then does
	/// this decide whether to enlarge it to the sX1 scale.
	/// </summary>
	static bool controlScale(Vector3 a,GameObject obj,string status,float sX,float sY,float sZ,float sX1,float sY1,float sZ1){
		
		
		Ray ray = Camera.main.ScreenPointToRay (a);
		obj.transform.localScale=new Vector3(sX,sY,sZ);
		// A release ends this button's press wherever it lands, so the next release counts only
		// after a new press on it.
		bool isPressed=sprName==obj.gameObject.name;
		if(status=="up" && isPressed)
			sprName=null;
		
		if (Physics.Raycast (ray, out hit)) {
			
			string hitObj=hit.collider.name;
			
			if(status=="press"){
				if(hitObj.Contains(obj.gameObject.name)) {
				sprName=obj.gameObject.name;
				Debug.Log("kampret");
				obj.transform.localScale=new Vector3(sX1,sY1,sZ1);	
				// A press never counts as a click by itself; it only arms the later release.
				return false;}
			}
			else
			{
				if(hitObj.Contains(obj.gameObject.name)) {
				obj.transform.localScale=new Vector3(sX,sY,sZ);
				if(isPressed){
				return true;}
			
				}
			}
			
		}
		return false;
	}
}
