using UnityEngine;

/// <summary>
/// It only holds goBG. Start and Update are empty, so it has no behaviour of its own.
/// </summary>
public class ScriptMapMove : MonoBehaviour {
	public GameObject goBG;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
