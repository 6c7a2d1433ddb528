using UnityEngine;

public class StageManager : MonoBehaviour {

	public static int numeroDeLevel;
	public GameObject[] levels;
	// Use this for initialization
	void Start () {
		// numeroDeLevel is static, set before this scene loads, and indexes levels.
		CreateStage (numeroDeLevel);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CreateStage(int numeroDeLevel)
	{
		// The clone is instantiated and the scene's own entry is also activated.
		Instantiate (levels[numeroDeLevel].gameObject);
		levels [numeroDeLevel].gameObject.SetActive (true);
	} 

	public void Volver()
	{
		Application.LoadLevel ("MapMenu");
	}
}
