/*
 * Builds each scene with the same builders the example uses, advances it with Application.Frame
 * and checks the shown text, alphas and sprites and the static save data. Each test first sets the
 * static fields it reads, since DataBase, DataStickers and StageManager values stay set from one
 * test to the next, while each builder empties the scene list itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests {

	[Fact]
	public void TitleBlinksEveryHalfSecond() {
		Text text = Scenes.Title();
		for (int frame = 0; frame < 8; frame++) {
			Application.Frame(0.25f);
			// Frames 0 and 1 expect empty text, frames 2 and 3 the prompt, then the pattern
			// repeats: each state lasts two quarter-second frames, half a second.
			Assert.Equal(frame % 4 < 2 ? "" : "Press to Start", text.text);
		}
	}

	[Fact]
	public void ShopShowsPricesOwnedSkinsAndDiamonds() {
		DataBase.boughtSkins = new bool[30];
		DataBase.boughtSkins[4] = true;
		DataBase.diamonds = 7;
		DataBase.skinSelected = 0;
		SkinsController shop = Scenes.Skins();
		// The checks follow one frame, so values the controller sets in Start or Update are in
		// place.
		Application.Frame(0.25f);
		Assert.Equal("10", shop.textSkins[3].GetComponent<Text>().text);
		// Find skips inactive objects, so null means the bought skin's price object is hidden or
		// gone.
		Assert.Null(GameObject.Find("Price4"));
		Assert.Equal(0, shop.skinButton[4].color.a);
		Assert.Equal(1, shop.skinButton[3].color.a);
		Assert.Equal("7", GameObject.Find("Diamonds").GetComponent<Text>().text);
	}

	[Fact]
	public void BuyingChargesOnceAndSelects() {
		DataBase.boughtSkins = new bool[30];
		DataBase.diamonds = 5;
		DataBase.skinSelected = 0;
		SkinsController shop = Scenes.Skins();
		Application.Frame(0.25f);
		// With 5 diamonds, skin 3 is expected to be refused: nothing charged, bought or selected.
		shop.Skins(3);
		Assert.Equal(5, DataBase.diamonds);
		Assert.False(DataBase.boughtSkins[3]);
		Assert.Equal(0, DataBase.skinSelected);
		// Skin 2 is expected to cost all 5 diamonds; after the next frame only its border carries
		// the active sprite.
		shop.Skins(2);
		Application.Frame(0.25f);
		Assert.Equal(0, DataBase.diamonds);
		Assert.Single(shop.borderSkin, border => border.sprite == shop.activo);
		Assert.Same(shop.activo, shop.borderSkin[2].sprite);
		shop.Skins(0);
		Assert.Equal(0, DataBase.skinSelected);
		DataBase.diamonds = 5;
		// Refilled to 5, tapping the already bought skin 2 selects it without charging again.
		shop.Skins(2);
		Assert.Equal(2, DataBase.skinSelected);
		Assert.Equal(5, DataBase.diamonds);
	}

	[Fact]
	public void StageShowsChosenLevelAndGoesBack() {
		StageManager.numeroDeLevel = 1;
		StageManager stage = Scenes.Stage();
		Application.Frame(0.25f);
		// Only level 1, the chosen index, is expected active; the others stay hidden as Stage
		// built them.
		Assert.All(stage.levels, level => Assert.Equal(level == stage.levels[1], level.activeSelf));
		stage.Volver();
		Assert.Equal("MapMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WinShowsTheLevelsSticker() {
		StageManager.numeroDeLevel = 2;
		Image image = Scenes.Win();
		Application.Frame(0.25f);
		Assert.Equal("Sticker2", image.sprite.name);
	}

	[Fact]
	public void AlbumCountsAndShowsOwnedStickers() {
		DataStickers.stickers = new bool[10];
		DataStickers.stickers[0] = DataStickers.stickers[2] = true;
		Image[] slots = Scenes.Stickers();
		Application.Frame(0.25f);
		Assert.Equal("2 / 10 Stickers", GameObject.Find("NumberOfStickers").GetComponent<Text>().text);
		for (int i = 0; i < slots.Length; i++)
			Assert.Equal(i == 0 || i == 2 ? 1 : 0.5f, slots[i].color.a);
	}
}
