/*
 * While the left mouse button is held, this moves objTempSampah sideways by speed each frame if
 * the ray hits a collider whose name contains the left or the right button's name.
 */
using UnityEngine;

public class move : MonoBehaviour {
	
	public Uni2DSprite btnLeft;
	public Uni2DSprite btnRight;
	public GameObject objTempSampah;
	public float speed;
	public RaycastHit hit;

	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
		if (Input.GetMouseButton (0)) {
			
						

			control (Input.mousePosition);
			
		} 
	
	}
	void control(Vector3 a){
		
		
		Ray ray = Camera.main.ScreenPointToRay (a);
		
		if (Physics.Raycast (ray, out hit)) {
			
			string hitObj=hit.collider.name;

			if(hitObj.Contains(btnLeft.name)) {
				
				
				objTempSampah.transform.Translate(Vector3.left*speed);
				
			}
			
			if(hitObj.Contains(btnRight.name)) {
				
				objTempSampah.transform.Translate(Vector3.right*speed);
				
				
			}
			
			
		}
		
	}
}
