/*
 * Touching box1 starts its sprite animation. The box grows every frame while the animation plays,
 * and once it reaches frame 1 the box is moved to (1500, 1500). Escape loads the main menu scene.
 */
using UnityEngine;

public class LevelEasy0 : MonoBehaviour {

		public Uni2DSprite box1;
	private bool isCklik = false;
		public ComponentPopUp componentPopUp;
		private float scale;
		// Use this for initialization
		void Start () {
				// Static fields keep their values across scene loads, so both flags are reset
				// here.
				CollidableSmapah.isAnorganikTrashed = false;
				CollidableSmapah.isOrganikTrashed = false;
		}
	
		// Update is called once per frame
		void Update () {
				if (Lib.touchObject(box1.gameObject)) {
						box1.spriteAnimation.Play();
			
				}
				if (box1.spriteAnimation.IsPlaying) {
						// scale keeps growing and is added to the current size each frame. After
						// 0.5 s it is about 0.55, which is then added on every frame.
						scale+=1.1f * Time.deltaTime;
						box1.transform.localScale = new Vector3(box1.transform.localScale.x+scale,box1.transform.localScale.y+scale);
			
				}
				if (box1.spriteAnimation.FrameIndex == 1) {
						box1.transform.position = new Vector3(1500f,1500f,0f);
				}
				Debug.Log (box1.spriteAnimation.FrameIndex);
				if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel ("MainMenuScene");
				}
		}
}
