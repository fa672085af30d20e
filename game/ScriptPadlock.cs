using UnityEngine;

public class ScriptPadlock : MonoBehaviour {
	public Uni2DSprite kanan;
	public Uni2DSprite kiri;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A tap moves the padlock far off screen to (1500, 1500) instead of disabling it.
		if(TouchObjectEvent.touchObjectBegan(gameObject))
		{
			transform.position=new Vector3(1500f,1500f,0f);
		}
	}
}
