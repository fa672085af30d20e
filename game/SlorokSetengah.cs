using UnityEngine;

public class SlorokSetengah : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A low friction of 0.02 is written to the collider's material on every frame.
		collider.material.dynamicFriction=0.02f;
		collider.material.staticFriction=0.02f;
	}
}
