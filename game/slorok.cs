using UnityEngine;

public class slorok : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{	
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Set every frame so the surface stays frictionless even if the material is changed
		// elsewhere.
		collider.material.dynamicFriction = 0f;
		collider.material.staticFriction = 0f;	
	}
}
