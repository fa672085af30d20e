/*
 * Three-box version of the same per-frame loop. Touching a box plays its sprite animation and
 * turns its collider into a trigger. The box grows while the animation plays, and at frame 1 scale
 * is zeroed and the box is moved to (1500, 1500). Escape loads the main menu scene.
 */
using UnityEngine;

public class LevelEasy2 : MonoBehaviour {

	public Uni2DSprite box1, box2, box3;
	/// <summary>
	/// One growth accumulator serves all three boxes. Each playing box adds 1.2 × deltaTime, so
	/// with two playing it rises twice as fast, and any box reaching frame 1 zeroes it for all of
	/// them.
	/// </summary>
	private float scale;
	// Use this for initialization
	void Start () {
				CollidableSmapah.isAnorganikTrashed = false;
				CollidableSmapah.isOrganikTrashed = false;
		}
	
	void FixedUpdate () {
		
	}
	// Update is called once per frame
	void Update () {
				if (Lib.touchObject(box1.gameObject)) {
						box1.spriteAnimation.Play();	
						box1.collider.isTrigger = true;
				}
				if (box1.spriteAnimation.IsPlaying) {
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
				if (Lib.touchObject(box3.gameObject)) {
						box3.spriteAnimation.Play();
						box3.collider.isTrigger = true;
				}
				if (box3.spriteAnimation.IsPlaying) {
						scale+=1.2f * Time.deltaTime;
						box3.transform.localScale = new Vector3(box3.transform.localScale.x+scale,box3.transform.localScale.y+scale);
						
				}
				if (box3.spriteAnimation.FrameIndex == 1) {
						scale = 0;
						box3.transform.position = new Vector3(1500f,1500f,0f);
				}

				if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel ("MainMenuScene");
				}
		}
}
