/*
 * Lets the player cut ropes by tapping. Each frame, every touch that has just begun is ray-cast
 * from the main camera against every layer except the three HUD layers. The tag of the collider it
 * hits picks which entry of level1.rope gets its hinge joint's break force dropped to 1. Start
 * must run before Update or touchSlash, because both use the camera and the mask that Start
 * caches.
 */
using UnityEngine;

public class LibSlash : MonoBehaviour {
	private bool buttonClick;
	private Camera mainCamera;
	private bool mobile;
	private Vector3 initialSlashPos;
	private Vector2 initialTouchPos;
	private Vector2 initialClickCancelPos;
	private LayerMask layerNotHud;
	private LayerMask layerSlashable;
	public Uni2DSprite[] tali;

	public Level1 level1;


	void Awake () {

	}

	// Use this for initialization
	void Start () {
		// Each term sets one bit per HUD layer; a layer index of 9, for example, gives 1 << 9 =
		// 512.
		layerNotHud = (1 << LayerMask.NameToLayer("BackgroundHUD")) | (1 << LayerMask.NameToLayer("ForegroundHUD"))
				| (1 << LayerMask.NameToLayer("FinisherHUD"));
		// Inverting turns "only HUD layers" into "every layer but HUD", so rays pass through HUD
		// sprites to the objects behind them.
		layerNotHud = ~layerNotHud;

		layerSlashable = (1 << LayerMask.NameToLayer("Slashable"));

		// Find looks the camera up by object name, so renaming the scene's camera object leaves
		// Find returning null and the GetComponent call throws.
		mainCamera = GameObject.Find ("Main Camera").GetComponent<Camera>();
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only touches in the Began phase act, so a finger held down cuts once rather than every
		// frame.
		foreach(Touch t in Input.touches){
			if(t.phase == TouchPhase.Began){

				Ray ray = mainCamera.ScreenPointToRay(t.position);
				RaycastHit hit = new RaycastHit();
				
				// With unlimited length, Raycast reports the nearest collider on a non-HUD layer.
				if(Physics.Raycast(ray,out hit,float.PositiveInfinity,layerNotHud.value)){
						// Tags Sprite_bullet3 to Sprite_bullet16 map in order to rope indices 0 to
						// 13 (tag number minus 3), e.g. Sprite_bullet10 gives rope[7]; level1.rope
						// needs at least 14 entries or the later branches throw.
						if(hit.collider.tag == "Sprite_bullet3"){
							Debug.Log("asdghj");
							// A break force of 1 is so low that almost any load on the hinge
							// exceeds it, and the physics engine then breaks the joint.
							level1.rope[0].hingeJoint.breakForce = 1;
						}
					   else if(hit.collider.tag == "Sprite_bullet4"){
							Debug.Log("asdghj");
							level1.rope[1].hingeJoint.breakForce = 1;
						}
					    else if(hit.collider.tag == "Sprite_bullet5"){
							Debug.Log("asdghj");
							level1.rope[2].hingeJoint.breakForce = 1;
						}
					    else if(hit.collider.tag == "Sprite_bullet6"){
							Debug.Log("asdghj");
							level1.rope[3].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet7"){
							Debug.Log("asdghj");
							level1.rope[4].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet8"){
							Debug.Log("asdghj");
							level1.rope[5].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet9"){
							Debug.Log("asdghj");
							level1.rope[6].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet10"){
							Debug.Log("asdghj");
							level1.rope[7].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet11"){
							Debug.Log("asdghj");
							level1.rope[8].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet12"){
							Debug.Log("asdghj");
							level1.rope[9].hingeJoint.breakForce = 1;
					   }
						else if(hit.collider.tag == "Sprite_bullet13"){
							Debug.Log("asdghj");
							level1.rope[10].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet14"){
							Debug.Log("asdghj");
							level1.rope[11].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet15"){
							Debug.Log("asdghj");
							level1.rope[12].hingeJoint.breakForce = 1;
						}
						else if(hit.collider.tag == "Sprite_bullet16"){
							Debug.Log("asdghj");
							level1.rope[13].hingeJoint.breakForce = 1;
						}
				}


			}
		}

	}

	/// <summary>
	/// Returns true only when no touch began this frame; the first began touch is ray-cast and the
	/// method then returns false whatever was hit, so later touches in the same frame are not
	/// examined.
	/// </summary>
	public bool touchSlash(GameObject sprite){

		foreach(Touch t in Input.touches){
			if(t.phase == TouchPhase.Began){
				
				Ray ray = mainCamera.ScreenPointToRay(t.position);
				RaycastHit hit = new RaycastHit();
				
				if(Physics.Raycast(ray,out hit,float.PositiveInfinity,layerNotHud.value)){
					if(hit.collider.tag != sprite.name){
						
					   
					}
				}
				return false;
			}
		}
		return true;
	}
}
