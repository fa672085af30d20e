/*
 * Holds a prefDim GameObject reference; Start and Update do nothing.
 */
using UnityEngine;

public class ComponentPopUp : MonoBehaviour {

	public GameObject prefDim;
	
	void Start () {
	
	}
	
	void Update () {	
		
	}
}
