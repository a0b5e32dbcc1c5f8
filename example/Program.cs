// The example: it plays Unity's part through GameScene and calls the screens as the rest of the game
// would, then prints what they show. Every value printed comes from the game's classes.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each command builds its own GameScene, drives one screen through its public methods and
/// GameScene's frames and input, and prints the results.
/// </summary>
public static class Program
{
	/// <summary>
	/// Returns 0 when a command ran and 1 otherwise, after printing the usage.
	/// </summary>
	public static int Main(string[] args)
	{
		try
		{
			// With no arguments the empty string matches no case, and an unknown word does the
			// same, so control falls through to the usage.
			switch (args.Length > 0 ? args[0] : string.Empty)
			{
				case "map":
					// The last argument is a value name of AnimalSkinMapType, e.g. "BearSkin".
					Map(args[1], int.Parse(args[2]), int.Parse(args[3]), (AnimalSkinMapType)Enum.Parse(typeof(AnimalSkinMapType), args[4]));
					return 0;
				case "box":
					// The optional fourth argument is how many times the box is opened; it
					// defaults to 1.
					Box(int.Parse(args[1]), args[2], args.Length > 3 ? int.Parse(args[3]) : 1);
					return 0;
				case "clothes":
					Clothes(int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]));
					return 0;
				case "shop":
					Shop();
					return 0;
				case "vip":
					Vip(int.Parse(args[1]), int.Parse(args[2]));
					return 0;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is KeyNotFoundException)
		{
			// A missing argument, a non-number, an unknown enum name or an ID absent from a
			// loader's dictionary ends here; any other exception is not caught.
			Console.WriteLine("error: " + e.Message);
		}
		Console.WriteLine("usage: map <main|branch|none> <missionID> <step> <AnimalSkinMapType>");
		Console.WriteLine("       box <boxID> <ok|drop|later> [opens]");
		Console.WriteLine("       clothes <headID> <bodyID> <pantID>");
		Console.WriteLine("       shop");
		Console.WriteLine("       vip <spentGems> <spentGold>");
		return 1;
	}

	private static void Map(string mission, int missionID, int step, AnimalSkinMapType item)
	{
		// "none" builds the scene without MissionCtrl; "main" marks the main mission as received,
		// and any other word, such as "branch", leaves it unmarked while MissionCtrl is still
		// added.
		GameScene scene = new GameScene("Town", mission != "none", true);
		GameDataSave.ReceivedCurMissionMain = mission == "main";
		// Both IDs take the same number, so whichever mission kind is read finds it.
		GameDataSave.MissionMainID = missionID;
		GameDataSave.MissionBranchID = missionID;
		GameDataSave.MissionTypeCurrentIndex = step;
		UI_Map_MapCtrl map = scene.mapCtrl;

		Console.WriteLine("== open the map");
		map.Show();
		// A frame after Show lets newly active objects get Start and Update before anything is
		// printed.
		scene.Frame();
		PrintMap(scene);

		Console.WriteLine("== drag the map by (40, -20)");
		// Press, drag and release go through Send to the texture's object, so they land only while
		// the map is shown.
		scene.Send(map.mapTexture.gameObject, "OnPress", true);
		scene.Send(map.mapTexture.gameObject, "OnDrag", new Vector2(40f, -20f));
		scene.Send(map.mapTexture.gameObject, "OnPress", false);
		scene.Frame();
		PrintMap(scene);

		Console.WriteLine("== show where to find " + item);
		map.ShowAnimalSkinPos(item);
		scene.Frame();
		PrintMap(scene);

		Console.WriteLine("== close the hint, close the map");
		map.HideAnimalSkinHints();
		map.Hide();
		// The HUD flags are read right after Hide, with no frame in between.
		Console.WriteLine("map panel active: " + map.gameObject.active + "; HUD Coin_Gem " + scene.uiCommon.objectCoinGem.active
			+ ", Blood " + scene.uiCommon.objectBlood.active + ", Back " + scene.uiCommon.objectBack.active);

		Console.WriteLine("== open the map again");
		// Reopened to print the map's state after the hint and the map were closed.
		map.Show();
		scene.Frame();
		PrintMap(scene);
	}

	private static void PrintMap(GameScene scene)
	{
		UI_Map_MapCtrl map = scene.mapCtrl;
		Camera camera = scene.miniMapCtrl.mapCamera;
		// "is the map camera's" only when the map texture is the very render texture the mini-map
		// camera draws into.
		Console.WriteLine("camera " + camera.transform.localPosition + " field of view " + camera.fieldOfView
			+ "; map texture " + (map.mapTexture.mainTexture == scene.miniMapCtrl.GetRenderTexture() ? "is the map camera's" : "is another")
			+ ", uv (" + map.mapTexture.uvRect.x + ", " + map.mapTexture.uvRect.y + ", " + map.mapTexture.uvRect.width + ", " + map.mapTexture.uvRect.height + ")");
		UI_Map_MissionDescribe describe = map.uiMapMissionDescribe;
		Console.WriteLine(describe.IsShowing()
			? "mission: " + describe.lMissionDescribe.text + " | " + describe.lMissionSpecial1.text + " | " + describe.lMissionSpecial2.text
			: "mission text hidden");
		// Lists every child of the icon controller, PlayerIcon included; an inactive one prints as
		// pooled, and the z angle is rounded to whole degrees.
		Transform icons = map.uiIconCtrl.transform;
		for (int i = 0; i < icons.childCount; i++)
		{
			UI_Map_Icon marker = icons.GetChild(i).GetComponent<UI_Map_Icon>();
			Console.WriteLine("marker " + marker.name + " (" + marker.hintsType + ") " + (marker.gameObject.active
				? "at " + marker.transform.localPosition + " turned " + marker.transform.localEulerAngles.z.ToString("F0")
				: "pooled"));
		}
		Console.WriteLine(map.AnimalSkinMapObject.active
			? "item hint: " + map.lAnimalWords.text + (map.CircleObject.active ? " circle at " + map.CircleObject.transform.localPosition : " no circle")
			: "no item hint");
	}

	private static void Box(int boxID, string button, int opens)
	{
		GameScene scene = new GameScene("Town", false, true);
		// Show(null) and then 0.3 s of frames, so the shop copy gets Start and Update before it is
		// fetched through MonoInstance.
		scene.shopCreator.Show(null);
		scene.RunFor(0.3f);
		UI_Shop shop = MonoInstance<UI_Shop>.instance;
		for (int n = 1; n <= opens; n++)
		{
			Console.WriteLine("== open box " + boxID + " (" + n + ")");
			shop.uiBoxOpen.Show(boxID);
			Console.WriteLine("box material: " + shop.uiBoxOpen.BoxRender1.sharedMaterial?.name);
			// The two waits add up to 2.2 s of real time, the times the printed lines name: the
			// first falls inside the 2 s effect clip, the second after both clips.
			scene.RunFor(1.0f);
			Console.WriteLine("after 1.0 s: opening " + shop.uiBoxOpen.gameObject.active + ", effect " + shop.uiBoxOpen.boxEffect.active + ", reward screen " + shop.uiBoxGet.gameObject.active);
			scene.RunFor(1.2f);
			UI_Shop_BoxInfo_Get get = shop.uiBoxGet;
			Console.WriteLine("after 2.2 s: opening " + shop.uiBoxOpen.gameObject.active + ", reward screen " + get.gameObject.active);
			Console.WriteLine(get.lTitle.text + " / " + get.lDescribe.text + " " + get.lItemName.text + " " + get.lItem1.text
				+ " (sprite " + get.sItem1.spriteName + " of " + get.sItem1.atlas.name + ")");
			Console.WriteLine("take now: " + get.objectRewardNow.active + ", keep for later: " + get.objectRewardLater.active
				+ ", box marked as holding a reward: " + shop.uiBoxGet.uiBoxInfo.objectLaterReward.active);
			// Any word but ok and drop presses Later.
			UIButton pressed = button == "ok" ? get.buttonOk : button == "drop" ? get.buttonDrop : get.buttonLater;
			// Send returns false when the button's group is hidden, which prints the
			// nothing-happens note.
			Console.WriteLine("click " + button + (scene.Send(pressed.gameObject, "OnClick") ? string.Empty : ": the button is not shown, nothing happens"));
			scene.RunFor(0.4f);
			Console.WriteLine("reward screen " + get.gameObject.active);
			// Lists the equipment for every ShopWindow value after each opening.
			foreach (ShopWindow window in Enum.GetValues(typeof(ShopWindow)))
			{
				shop.uiEquipmentList.SetEquipList(window);
				Console.WriteLine(window + ": " + shop.uiEquipmentList.lItemList.text.TrimEnd().Replace("\n", "; "));
			}
		}
	}

	private static void Clothes(int headID, int bodyID, int pantID)
	{
		GameScene scene = new GameScene("Town", false, true);
		// No frames run after Show here, so the shop copy gets no Start or Update before the
		// clothes info is filled.
		scene.shopCreator.Show(null);
		UI_Shop_ClothesInfo info = MonoInstance<UI_Shop>.instance.uiClothesInfo;
		info.Show(headID, bodyID, pantID);
		Console.WriteLine("defence " + info.lDefence.text);
		Console.WriteLine("suit bonus: " + (info.objectProperty.active ? info.sProperty.spriteName + " " + info.lProperty.text : "no icon")
			+ (info.lPropertyDescribe.gameObject.active ? ", " + info.lPropertyDescribe.text : ", no bonus text")
			+ (info.lPropertyNoSpeical.gameObject.active ? ", 'no special' label shown" : string.Empty));
		// GameCtrl exists because the scene was built with inGameplay true.
		PropertyAdd add = GameCtrl.GetInstance().playerPropertyAdd;
		Console.WriteLine("VIP defence " + info.lVipDefence.text + "; player bonus after refresh: free continues " + add.FreeContinueTimes
			+ ", hp +" + add.HpIncrease + ", damage +" + add.AllDamageUp + ", defence +" + add.defence);
	}

	private static void Shop()
	{
		GameScene scene = new GameScene("Town", false, true);
		UI_Shop_Creator creator = scene.shopCreator;
		Console.WriteLine("== hide before show");
		// Hide comes before any Show; PrintShop copes with there being no shop instance yet.
		creator.Hide(null);
		PrintShop(creator);
		Console.WriteLine("== show");
		creator.Show(null);
		scene.RunFor(0.3f);
		PrintShop(creator);
		UI_Shop shop = MonoInstance<UI_Shop>.instance;
		// These three calls run with no frame between them, and their effects are read at once.
		creator.DisableButtons();
		creator.SetTutorialStep(UIShopTutorialStep.OpenBox);
		creator.UpdateVipDefence();
		Console.WriteLine("after DisableButtons: OK button enabled " + shop.uiBoxGet.buttonOk.isEnabled
			+ "; tutorial hints shown: " + shop.objectTutorialHints[0].active + ", " + shop.objectTutorialHints[1].active
			+ "; VIP defence " + shop.uiClothesInfo.lVipDefence.text);
		Console.WriteLine("== hide with willDestroy");
		// willDestroy is set on the creator's inner creator before this Hide; the next Show is
		// then printed the same way as the first.
		creator.creator.willDestroy = true;
		creator.Hide(null);
		PrintShop(creator);
		Console.WriteLine("== show again");
		creator.Show(null);
		scene.RunFor(0.3f);
		PrintShop(creator);
	}

	private static void PrintShop(UI_Shop_Creator creator)
	{
		// Prints none when MonoInstance holds no shop.
		UI_Shop shop = MonoInstance<UI_Shop>.instance;
		Console.WriteLine("children of the creator: " + creator.transform.childCount + "; shop "
			+ (shop == null ? "none" : shop.name + " active " + shop.gameObject.active + " scale " + shop.transform.localScale
				+ "; list: " + shop.uiEquipmentList.lItemList.text.TrimEnd().Replace("\n", "; ")));
	}

	private static void Vip(int gems, int gold)
	{
		// The scene is not kept; it is built for its loaders and GameCtrl.
		new GameScene("Town", false, true);
		AchievementRealtimeData spent = AchievementLoader.GetAchievementRealtimeData();
		// Set after the scene because AchievementLoader.LoadData replaces the record; values set
		// before it would be lost.
		spent.spend_gem = gems;
		spent.spend_gold = gold;
		int level = VipDailyBonusLoader.GetVipLevel();
		// The next level is asked for with level + 1 even when level is the top one.
		Console.WriteLine("points " + VipDailyBonusLoader.GetVipPoints() + ", level " + level + ", needed for it " + VipDailyBonusLoader.GetCurLevelNeedPoints(level)
			+ "; top level " + VipDailyBonusLoader.IsCurLevelIsMaxLevel(level) + ", next level needs " + VipDailyBonusLoader.GetCurLevelNeedPoints(level + 1));
		List<int> ids = new List<int>();
		List<int> nums = new List<int>();
		// ids and nums are filled as pairs by index; each ID is then looked up in GoodsLoader for
		// its name.
		VipDailyBonusLoader.GetLevelReward(level, ref ids, ref nums);
		Console.Write("daily reward (" + (VipDailyBonusLoader.HaveReward(level) ? "has one" : "none") + "):");
		for (int i = 0; i < ids.Count; i++)
		{
			Console.Write(" " + GoodsLoader.GetGoodsOriData(ids[i]).name + " x" + nums[i]);
		}
		Console.WriteLine();
		Console.WriteLine("text: " + VipDailyBonusLoader.GetCurLevelDescribe(level).Replace("\n", " | "));
		// Refreshed before playerPropertyAdd is read, so the bonus reflects the spending set
		// above.
		GameCtrl.GetInstance().UpdatePlayerProperty();
		PropertyAdd add = GameCtrl.GetInstance().playerPropertyAdd;
		Console.WriteLine("player bonus: free continues " + add.FreeContinueTimes + ", hp +" + add.HpIncrease + ", damage +" + add.AllDamageUp
			+ ", defence +" + add.defence + "; VIP defence " + VipDailyBonusLoader.GetVipDefence(level));
	}
}
