using UnityEngine;

public class sampahJatuh : MonoBehaviour {
	public GameObject[] prefSampahOrganik;
	public GameObject[] prefSampahUnorganik;
	public GameObject prefBintang;
	
	public float speed=0.1f;
	public float spawnRate=1.5f;
	public float timeScale=1f;
	private float nextSpawnTime;
	
	GameObject sampah;
	
	bool isMod;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Items spawn only after the six-second intro and while the state is "Gameplay".
		if(Time.timeSinceLevelLoad > 6 && GameplayInfinity.currentState == "Gameplay"){
			if(nextSpawnTime<Time.time){
				SpawnSampah();
				// nextSpawnTime starts at 0, so the first item spawns at once. After that, one
				// spawns every spawnRate seconds.
				nextSpawnTime=Time.time+spawnRate;
			}
			
			int x = (int)Time.timeSinceLevelLoad;
			// True on every frame during each tenth second. isMod stays set until that second
			// ends, so timeScale grows once in it.
			if(x%10==0){
				if(!isMod){
					isMod=true;
					Debug.Log("asf "+x);
					
					timeScale+=0.003f;
				}
				
				
				
			}
			else
				isMod=false;
			
			
		}
		
	}
	void SpawnSampah(){
		// The integer upper bound is exclusive. Both prefab arrays need at least 6 entries.
		int num=Random.Range(0,6);
		int num1=Random.Range(0,6);
		int num2=Random.Range(0,15);
		int num3=Random.Range(0,15);
		// num3 is 0–14. Eight values are even and give organic items. Seven are odd and give
		// inorganic ones.
		if(num3%2==0)
		{
			sampah=Instantiate(prefSampahOrganik[num],transform.position,Quaternion.identity) as GameObject;
			sampah.gameObject.name="Organik";
		}
		else 
		{
			sampah=Instantiate(prefSampahUnorganik[num1],transform.position,Quaternion.identity) as GameObject;
			sampah.gameObject.name="UnOrganik";
		}
		
		// Five is odd, so this star (1 in 15) spawns in addition to an inorganic item.
		if(num3==5){
			sampah=Instantiate(prefBintang,transform.position,Quaternion.identity) as GameObject;
			sampah.gameObject.name="Bintang";
		}
		
	}
}
