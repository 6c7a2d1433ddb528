using UnityEngine;
using UnityEngine.UI;

public class TextDiamonds : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rewritten every frame so spends and rewards show without an event.
		GetComponent<Text> ().text = DataBase.diamonds.ToString ("0");
	}
}
