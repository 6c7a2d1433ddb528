// Plays the host's part: builds each scene as its Unity scene file would, runs the frames, sends the taps.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// The GameObject constructor already puts the new object into the scene list, so this only has
	/// to attach one component of type T.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	public static Text Title() {
		// Each builder empties the shared scene list first, so objects of an earlier scene get no
		// Start or Update calls and do not turn up in Find or Print.
		GameObject.scene.Clear();
		Text text = Add<Text>("PressToStart");
		text.gameObject.AddComponent<TextParpadeo>();
		return text;
	}

	public static SkinsController Skins() {
		GameObject.scene.Clear();
		SkinsController shop = Add<SkinsController>("Shop");
		// Thirty entries, like DataBase.boughtSkins; index i of each of the three arrays belongs
		// to the same skin.
		shop.skinButton = new Image[30];
		shop.borderSkin = new Image[30];
		shop.textSkins = new GameObject[30];
		for (int i = 0; i < 30; i++) {
			shop.skinButton[i] = Add<Image>("Skin" + i);
			shop.borderSkin[i] = Add<Image>("Border" + i);
			shop.textSkins[i] = Add<Text>("Price" + i).gameObject;
		}
		shop.activo = new Sprite("activo");
		shop.noActivo = new Sprite("noActivo");
		Add<Text>("Diamonds").gameObject.AddComponent<TextDiamonds>();
		return shop;
	}

	public static StageManager Stage() {
		GameObject.scene.Clear();
		StageManager stage = Add<StageManager>("Stage");
		// One level object per sticker entry, ten in all, each made inactive so that only the one
		// chosen later shows.
		stage.levels = new GameObject[DataStickers.stickers.Length];
		for (int i = 0; i < stage.levels.Length; i++) {
			stage.levels[i] = new GameObject("Level" + i);
			stage.levels[i].SetActive(false);
		}
		return stage;
	}

	public static Image Win() {
		GameObject.scene.Clear();
		Image image = Add<Image>("Sticker");
		StickerControllerWinScene win = image.gameObject.AddComponent<StickerControllerWinScene>();
		// Sprite i is named "Sticker" + i, so a printout or test can tell which sticker was
		// picked.
		win.stickers = new Sprite[DataStickers.stickers.Length];
		for (int i = 0; i < win.stickers.Length; i++)
			win.stickers[i] = new Sprite("Sticker" + i);
		return image;
	}

	public static Image[] Stickers() {
		GameObject.scene.Clear();
		Add<Text>("NumberOfStickers");
		Image[] slots = new Image[DataStickers.stickers.Length];
		for (int i = 0; i < slots.Length; i++) {
			slots[i] = Add<Image>("Slot" + i);
			// Every slot starts at half alpha; the new Color sets only alpha.
			slots[i].color = new Color { a = 0.5f };
			// stickersNum gives each slot's controller the DataStickers index it stands for.
			slots[i].gameObject.AddComponent<StickersController>().stickersNum = i;
		}
		return slots;
	}

	// What the screen shows: each active object with its text, its sprite's name and its alpha.
	public static void Print() {
		// Objects print in scene-list order, which is creation order; an image without a sprite
		// prints an empty name.
		foreach (GameObject g in GameObject.scene.Where(g => g.activeSelf)) {
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			Console.WriteLine(g.name + (text != null ? " \"" + text.text + "\"" : "") + (image != null ? " " + image.sprite?.name + " alpha " + image.color.a : ""));
		}
	}

	public static void Main(string[] args) {
		// args[0] names the scene and every later argument is parsed as an integer up front, so a
		// non-number throws before any scene is built; for example "skins 20 3 5" sets 20
		// diamonds, then taps skins 3 and 5.
		int[] numbers = args.Skip(1).Select(int.Parse).ToArray();
		switch (args[0]) {
		case "title":
			Text text = Title();
			string shown = null;
			// Eight quarter-second frames cover two seconds; a line is printed only when the text
			// has changed, together with the clock time.
			for (int frame = 0; frame < 8; frame++) {
				Application.Frame(0.25f);
				if (text.text != shown)
					Console.WriteLine(Time.time + "s \"" + (shown = text.text) + "\"");
			}
			return;
		case "skins":
			SkinsController shop = Skins();
			// The diamond count is set after the scene is built but before its first frame, so the
			// controller's first Start and Update already see it.
			DataBase.diamonds = numbers[0];
			Application.Frame(0.25f);
			// Each further number is a tap on that skin, followed by one frame so the display can
			// catch up.
			foreach (int skin in numbers.Skip(1)) {
				shop.Skins(skin);
				Application.Frame(0.25f);
			}
			break;
		case "stage":
			StageManager stage = Stage();
			StageManager.numeroDeLevel = numbers[0];
			Application.Frame(0.25f);
			Print();
			// LoadLevel empties the scene, so this case returns instead of reaching the final
			// Print.
			stage.Volver();
			Console.WriteLine("Loads " + Application.loadedLevelName);
			return;
		case "win":
			Win();
			StageManager.numeroDeLevel = numbers[0];
			Application.Frame(0.25f);
			break;
		case "stickers":
			// Owned stickers are marked before the album is built and run, so its controllers see
			// them from their first frame.
			foreach (int owned in numbers)
				DataStickers.stickers[owned] = true;
			Stickers();
			Application.Frame(0.25f);
			break;
		}
		// Title and stage return early; the other cases print the screen after their last frame.
		Print();
	}
}
