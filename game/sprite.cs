/*
 * Scores a falling item when it collides. At start it finds three audio sources by object name. On
 * hitting the floor or either bin, the item destroys itself and adjusts the shared score or timer.
 */
using UnityEngine;

public class sprite : MonoBehaviour {
	private Uni2DSprite sampah;
	
	
	AudioSource drop;
	AudioSource minus;
	AudioSource ting;
	

	// Use this for initialization
	void Start () {
	drop=GameObject.Find("Drop").GetComponent<AudioSource>();
	minus=GameObject.Find("Jatuh").GetComponent<AudioSource>();
	ting=GameObject.Find("Ting").GetComponent<AudioSource>();
	
		sampah=GetComponent<Uni2DSprite>();
		
		// A bounciness of one half lets items rebound off colliders that don't destroy them.
		collider.material.bounciness=0.5f;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Scoring relies on the names SpawnSampah gives each item and on the names of the bins and the
	/// floor.
	/// </summary>
	public void OnCollisionEnter(Collision other) {
		
	
		
		if(other.gameObject.name=="Floor" 
		|| other.gameObject.name=="CollOrganik"
		|| other.gameObject.name=="CollUnorganik" 
		)
		{
			// Destroy takes effect after this frame's updates, so the scoring checks below still
			// run for this collision.
			Destroy(gameObject);
		
		}
		
		if(sampah.gameObject.name=="Organik" && other.gameObject.name=="CollOrganik")
		{
			Debug.Log("organik");
			if(EventBtnSound.isSoundPlay){
			AudioSource.PlayClipAtPoint(ting.clip, transform.position);}
			GameplayInfinity.score+=10;
		}else 
		{}
		if(sampah.gameObject.name=="UnOrganik" && other.gameObject.name=="CollUnorganik")
		{
			Debug.Log("unorganik");
			if(EventBtnSound.isSoundPlay){
			AudioSource.PlayClipAtPoint(ting.clip, transform.position);}
			GameplayInfinity.score+=10;
		}else
		{
		}
		
		// Example: an Organik item that lands in CollUnorganik or on the Floor costs 1 point,
		// while the right bin gives 10.
		if(sampah.gameObject.name=="Organik" && other.gameObject.name=="CollUnorganik"
		|| sampah.gameObject.name=="UnOrganik" && other.gameObject.name=="CollOrganik"
		|| sampah.gameObject.name=="Organik" && other.gameObject.name=="Floor" 
		|| sampah.gameObject.name=="UnOrganik" && other.gameObject.name=="Floor")
		{
			if(EventBtnSound.isSoundPlay){
			AudioSource.PlayClipAtPoint(minus.clip, transform.position);}
			GameplayInfinity.score-=1;
		}
		
		// A Bintang item adds 5 seconds to the round in either bin and changes nothing when it
		// lands on the floor.
		if(sampah.gameObject.name=="Bintang" && other.gameObject.name=="CollUnorganik"
		|| sampah.gameObject.name=="Bintang" && other.gameObject.name=="CollOrganik")
		{
			Debug.Log("unorganik");
			GameplayInfinity.myTimer+=5;
			if(EventBtnSound.isSoundPlay){
			AudioSource.PlayClipAtPoint(ting.clip, transform.position);}
		}else
		{
		}

	}
	
	

}
