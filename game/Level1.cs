/*
 * Each frame, each of the five boxes is checked on its own, and a touch that has just begun on a
 * box moves that box to the fixed point (500, 1500, 0).
 */
using UnityEngine;

public class Level1 : MonoBehaviour {

	public Uni2DSprite box2,box5,box10,box11,box12;
	public Uni2DSprite[] rope;
	public Uni2DSprite sampah;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Lib.touchObject(box2.gameObject)){
			// The raycast reports only the nearest collider along the touch ray, so one touch
			// moves at most one box.
			box2.transform.position = new Vector3(500,1500,0);
		}
		if(Lib.touchObject(box5.gameObject)){
			box5.transform.position = new Vector3(500,1500,0);
		}
		if(Lib.touchObject(box10.gameObject)){
			box10.transform.position = new Vector3(500,1500,0);
		}
		if(Lib.touchObject(box11.gameObject)){
			box11.transform.position = new Vector3(500,1500,0);
		}
		if(Lib.touchObject(box12.gameObject)){
			box12.transform.position = new Vector3(500,1500,0);
		}
	}
}
