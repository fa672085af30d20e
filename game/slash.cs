/*
 * Each frame, walks all active touches and, for one that moves or ends, raycasts from the main
 * camera through the touch point; any hit moves the assigned sprite to (100, 100, -1). Start
 * builds the layer masks and finds the camera, so Update depends on it having run first.
 */
using UnityEngine;

public class slash : MonoBehaviour {
bool buttonClick;
Camera mainCamera;
bool mobile;
Vector3 initialSlashPos;
Vector2 initialTouchPos, initialClickCancelPos;
LayerMask layerNotHud, layerSlashable;
public Uni2DSprite balok;
	Vector3 startTouch, endTouch;
	Ray ray1,ray2;
	// Use this for initialization
	void Start () {
		layerNotHud = 1 << LayerMask.NameToLayer("BackgroundHUD") | 1 << LayerMask.NameToLayer("ForegroundHUD") | 1 << LayerMask.NameToLayer("FinisherHUD");
		// Inverting the three HUD bits gives a mask of every other layer, so rays pass through HUD
		// objects.
		layerNotHud = ~layerNotHud;
		layerSlashable = 1 << LayerMask.NameToLayer("Slashable");
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		
		foreach (Touch touch in Input.touches) {
			
			if (touch.phase == TouchPhase.Moved) {
				RaycastHit hit = new RaycastHit();
				Ray ray = mainCamera.ScreenPointToRay(touch.position);
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, layerNotHud))
				{
					print ("hit");
					if (hit.collider.tag!="Sprite_balokc") print ("hit");
					balok.transform.position = new Vector3(100,100,-1);
				}
				print ("move "+touch.position);
			}
			if (touch.phase == TouchPhase.Ended) {
				
				 ray2 = mainCamera.ScreenPointToRay (touch.position);
				// The ray distance is the touch's horizontal pixel coordinate, so a touch at x =
				// 300 gives the point 300 units from the camera, then flattened to z = 0.
				endTouch = ray2.GetPoint(touch.position.x);
				 endTouch.z = 0;
				print ("end "+touch.position);
				RaycastHit hit = new RaycastHit();
				Ray ray = mainCamera.ScreenPointToRay(touch.position);
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, layerNotHud))
				{
					print ("hit");
					if (hit.collider.tag!="Sprite_balokc") print ("hit");
					balok.transform.position = new Vector3(100,100,-1);
				}
				
			}
			
			
		}
		
		
	}
	Vector3 Vector3_Direction(Vector3 dari, Vector3 ke)
	{
		// Unit vector from dari toward ke; Unity returns zero when the two points coincide.
		return (ke - dari).normalized;
	}
}
