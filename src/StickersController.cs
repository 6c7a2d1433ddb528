/*
 * Counts the true entries in DataStickers.stickers and shows them as "n / total Stickers" in the
 * NumberOfStickers text, then gives this image full alpha only if sticker stickersNum is
 * collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class StickersController : MonoBehaviour {

	public int stickersNum;
	private Image image;
	private Color color;
	private Text numberOfStickers;
	private int counter;
	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
		numberOfStickers = GameObject.Find ("NumberOfStickers").GetComponent<Text> ();
		counter = 0;
		color= image.color;
		color.a = 1;

		for (int i = 0; i < DataStickers.stickers.Length; i++) 
		{
			if(DataStickers.stickers[i])
				counter++;
		}

		numberOfStickers.text = counter + " / " + DataStickers.stickers.Length + " Stickers";

		// Otherwise the image keeps its alpha from the scene.
		if (DataStickers.stickers [stickersNum]) 
		{
			image.color = color;
		}
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
