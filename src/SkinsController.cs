/*
 * Handles the skin shop. On Start it sizes and fills a price table, writes prices into the labels,
 * and for each skin already owned in DataBase makes its button image fully transparent and
 * destroys its price label. Every frame it puts the noActivo sprite on all borders, then the
 * activo sprite on the border at DataBase.skinSelected. Skins(int) is the button handler: index 0
 * is selected with no purchase check, and any other index is bought if unowned and affordable,
 * then selected once owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinsController : MonoBehaviour {

	public Image[] skinButton;
	public Image[] borderSkin;
	public GameObject[] textSkins;
	public Sprite activo;
	public Sprite noActivo;
	private int[] prices;
	private Color color;


	// Use this for initialization
	void Start () {
		
		// InitPrices writes indices 0 through 29, so skinButton must hold at least 30 entries.
		prices = new int[skinButton.Length];
		InitPrices ();


		// Starts at 1, so skin 0, priced 0, keeps its label's scene text.
		for (int i = 1; i < textSkins.Length; i++) 
		{
			textSkins[i].GetComponent<Text>().text = prices[i].ToString("0");
		}

		for (int i = 0; i < DataBase.boughtSkins.Length; i++) 
		{
			if (DataBase.boughtSkins[i]) 
			{
				color = skinButton[i].color;
				color.a = 0;
				skinButton[i].color = color;
				Destroy(textSkins[i] );
			}
		}



	}
	
	// Update is called once per frame
	void Update () {
		
		for(int i = 0 ; i < borderSkin.Length ; i++)
			borderSkin[i].sprite = noActivo;
		
		// Clearing every border first leaves only the selected one highlighted.
		borderSkin [DataBase.skinSelected].sprite = activo;

	}

	void InitPrices()
	{
		prices [0] = 0;	
		prices [1] = 2;	
		prices [2] = 5;	
		prices [3] = 10;	
		prices [4] = 20;	
		prices [5] = 30;	
		prices [6] = 40;	
		prices [7] = 50;	
		prices [8] = 60;	
		prices [9] = 70;	
		prices [10] = 80;	
		prices [11] = 90;	
		prices [12] = 100;	
		prices [13] = 110;	
		prices [14] = 120;	
		prices [15] = 130;	
		prices [16] = 140;	
		prices [17] = 150;	
		prices [18] = 160;	
		prices [19] = 170;	
		prices [20] = 180;	
		prices [21] = 190;	
		prices [22] = 200;	
		prices [23] = 210;	
		prices [24] = 220;	
		prices [25] = 230;	
		prices [26] = 240;	
		prices [27] = 250;	
		prices [28] = 260;	
		prices [29] = 270;	

	}

	public void Skins(int skins)
	{
		if (skins == 0) 
		{
			DataBase.skinSelected = skins;
		} 
		else 
		{
			if(!DataBase.boughtSkins [skins] && DataBase.diamonds >= prices[skins])
			{
				DataBase.diamonds -= prices[skins];
				DataBase.boughtSkins[skins] = true;
				DataBase.skinSelected = skins;

				color = skinButton[skins].color;
				color.a = 0;
				skinButton[skins].color = color;
				Destroy(textSkins[skins] );
			}

			// Also runs right after a purchase and just reselects the same skin; an unowned skin
			// that couldn't be afforded is never selected.
			if(DataBase.boughtSkins [skins])
			{
				DataBase.skinSelected = skins;
			}
		}

	}
}
