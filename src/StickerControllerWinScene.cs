using UnityEngine;
using UnityEngine.UI;

public class StickerControllerWinScene : MonoBehaviour {

	public Sprite[] stickers;
	// Use this for initialization
	void Start () {
		Debug.Log (StageManager.numeroDeLevel);
		// Uses the level number as the sticker index, so stickers must cover every level.
		GetComponent<Image> ().sprite = stickers [StageManager.numeroDeLevel];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
