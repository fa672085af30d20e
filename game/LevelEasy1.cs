/*
 * Two-box version of the tap, grow and remove loop. A touch plays the box's animation and makes
 * its collider a trigger. The box grows while the animation plays, and at frame 1 it is moved to
 * (1500, 1500) and scale is zeroed. Escape loads the main menu.
 */
using UnityEngine;

public class LevelEasy1 : MonoBehaviour {

	public Uni2DSprite box1,box2;
	private float scale;
	// Use this for initialization
	void Start () {
				CollidableSmapah.isAnorganikTrashed = false;
				CollidableSmapah.isOrganikTrashed = false;
		}
	
		// Update is called once per frame
		void Update () {
				if (Lib.touchObject(box1.gameObject)) {
						box1.spriteAnimation.Play();	
						// A trigger collider no longer collides with other physics bodies.
						box1.collider.isTrigger = true;
				}
				if (box1.spriteAnimation.IsPlaying) {
						// Both boxes share one scale. If both are playing, it rises twice per
						// frame and both boxes add the combined value.
						scale+=1.2f * Time.deltaTime;
						box1.transform.localScale = new Vector3(box1.transform.localScale.x+scale,box1.transform.localScale.y+scale);
			
				}
				if (box1.spriteAnimation.FrameIndex == 1) {
						scale = 0;
						box1.transform.position = new Vector3(1500f,1500f,0f);
				}
				if (Lib.touchObject(box2.gameObject)) {
						box2.spriteAnimation.Play();
						box2.collider.isTrigger = true;
				}
				if (box2.spriteAnimation.IsPlaying) {
						scale+=1.2f * Time.deltaTime;
						box2.transform.localScale = new Vector3(box2.transform.localScale.x+scale,box2.transform.localScale.y+scale);
			
				}
				if (box2.spriteAnimation.FrameIndex == 1) {
						scale = 0;
						box2.transform.position = new Vector3(1500f,1500f,0f);
				}
		
				if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel ("MainMenuScene");
				}
		}
}
