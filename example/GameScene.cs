// Unity's part, played by the example: it builds what the scene and the UI_Shop prefab would hold,
// wires the fields that the editor would, loads the game's data, runs frames on the active objects
// and delivers NGUI's input. It holds no game rule.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Stands in for the engine around the game's classes: each new instance tears down the previous
/// scene's objects through the static roots list, rebuilds the objects and wires their fields, and
/// then Frame, RunFor and Send drive them.
/// </summary>
public class GameScene
{
	/// <summary>
	/// Every object made by Root, in creation order; Frame starts its walk here and the next
	/// constructor destroys them. Objects made by Child are reached through their parents instead.
	/// Static, so it outlives the GameScene that filled it.
	/// </summary>
	private static List<GameObject> roots = new List<GameObject>();
	/// <summary>
	/// Static so the guard holds across scenes: the first GameScene loads the VIP rows and every
	/// later one skips that call.
	/// </summary>
	private static bool vipLoaded = false;
	/// <summary>
	/// Objects already sent Start; HashSet.Add returns false for one already in the set, which is
	/// how Frame sends Start only once per object. It belongs to the instance, so the objects of a
	/// new scene start afresh.
	/// </summary>
	private HashSet<GameObject> started = new HashSet<GameObject>();

	/// <summary>
	/// Handles that Program reads after construction; the constructor and BuildMap fill them.
	/// </summary>
	public GameObject player;
	public UI_Common uiCommon;
	public MiniMapCtrl miniMapCtrl;
	public UI_Map_MapCtrl mapCtrl;
	public UI_Shop_Creator shopCreator;

	/// <summary>
	/// Loads the level: the last scene's objects are destroyed. MissionCtrl is in it while a mission
	/// runs, GameCtrl during gameplay.
	/// </summary>
	public GameScene(string level, bool inMission, bool inGameplay)
	{
		foreach (GameObject root in roots)
		{
			// Destroying a root takes its children with it, and clearing the list afterwards keeps
			// Frame from visiting the old objects.
			Object.Destroy(root);
		}
		roots.Clear();
		Application.LoadLevel(level);
		if (!vipLoaded)
		{
			// Its LoadData runs once a game; a second call finds the rows already there.
			VipDailyBonusLoader.LoadData();
			vipLoaded = true;
		}
		// These loaders run on every scene; BoxLoader, ClothesLoader and AchievementLoader start
		// from empty state each time, so pending box rewards, owned clothes and money spent all
		// reset with a new GameScene.
		BoxLoader.LoadData();
		ClothesLoader.LoadData();
		GunLoader.LoadData();
		KnifeLoader.LoadData();
		GoodsLoader.LoadData();
		AchievementLoader.LoadData();
		// Both controllers are roots, so Frame sends them Start and Update like any other object.
		if (inMission)
		{
			Root("MissionCtrl").AddComponent<MissionCtrl>();
		}
		if (inGameplay)
		{
			Root("GameCtrl").AddComponent<GameCtrl>();
		}

		player = Root("Player");
		player.transform.localPosition = new Vector3(60f, -500f, 200f);
		player.transform.localRotation = Quaternion.Euler(0f, 30f, 0f);
		// The enemy is kept only as a local; its transform is what the EnemyPos mini-map icon
		// follows below.
		GameObject enemy = Root("Enemy");
		enemy.transform.localPosition = new Vector3(20f, -500f, 170f);

		miniMapCtrl = Root("MiniMapCtrl").AddComponent<MiniMapCtrl>();
		// The mini-map camera is a child of the controller, looks straight down after the
		// 90-degree pitch and draws into a 512 by 512 render texture, which PrintMap compares with
		// the full map's texture.
		miniMapCtrl.mapCamera = Add<Camera>(miniMapCtrl.gameObject, "MapCamera");
		miniMapCtrl.mapCamera.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
		miniMapCtrl.mapCamera.targetTexture = new RenderTexture(512, 512, 24);
		// Both arrays hold two entries; Show is called only after they and the camera are set.
		miniMapCtrl.camLocalPos = new Vector3[] { new Vector3(60f, -449.5558f, 200f), new Vector3(100f, -449.5558f, 188f) };
		miniMapCtrl.camFieldView = new float[] { 40f, 100f };
		miniMapCtrl.Show(MiniMapState.MiniMap);

		GameObject uiRoot = Root("UI Root");
		UI_Manage uiManage = uiRoot.AddComponent<UI_Manage>();
		// One UI_Common is stored both on UI_Manage and in uiCommon, so the HUD flags that Program
		// prints are those of the object the UI code holds.
		uiCommon = uiManage.uiCommon = Add<UI_Common>(uiRoot, "UI_Common");
		uiCommon.objectCoinGem = Child(uiCommon.gameObject, "Coin_Gem");
		uiCommon.objectBlood = Child(uiCommon.gameObject, "Blood");
		uiCommon.objectBack = Child(uiCommon.gameObject, "Back");
		UI_MiniMapCtrl miniMap = uiCommon.uiMiniMapCtrl = Add<UI_MiniMapCtrl>(uiCommon.gameObject, "MiniMap");
		miniMap.uiMapCtrl = Add<UI_MiniMap_MapCtrl>(miniMap.gameObject, "MapCtrl");
		miniMap.uiMapCtrl.playerTrans = player.transform;
		miniMap.uiIconCtrl = Add<UI_MiniMap_IconCtrl>(miniMap.gameObject, "IconCtrl");
		// The enemy icon follows a transform and gets a zero position; the other two have no
		// target and a fixed world point instead.
		MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.EnemyPos, enemy.transform, Vector3.zero);
		MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.MissionMainPos, null, new Vector3(130f, -500f, 160f));
		MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.Dart, null, new Vector3(90f, -500f, 230f));

		BuildMap(uiRoot);

		shopCreator = Add<UI_Shop_Creator>(uiRoot, "UI_Shop_Creator");
		AudioController audio = Root("AudioController").AddComponent<AudioController>();
		audio.audioSource = audio.gameObject.AddComponent<AudioSource>();
		// PlaySound indexes clips by the AudioName value, so ui_button_close, value 0, plays the
		// single clip given here.
		audio.clips = new AudioClip[] { new AudioClip { name = "ui_button_close" } };
		// The shop prefab is built last and registered under this resource path rather than placed
		// in the scene.
		Resources.Register("UIPrefab/UI_Shop", BuildShopPrefab());
	}

	/// <summary>
	/// Builds the full-screen map panel under the UI root and leaves it inactive, so nothing in it
	/// runs until something activates it.
	/// </summary>
	private void BuildMap(GameObject uiRoot)
	{
		mapCtrl = Add<UI_Map_MapCtrl>(uiRoot, "UI_Map");
		mapCtrl.mapTexture = Add<UITexture>(mapCtrl.gameObject, "MapTexture");
		// UI_Map_MapMove sits on the texture's own object, which is why Program sends the press
		// and drag messages to mapTexture.gameObject.
		mapCtrl.uiMapMove = mapCtrl.mapTexture.gameObject.AddComponent<UI_Map_MapMove>();
		mapCtrl.uiMapMove.uiMapCtrl = mapCtrl;
		mapCtrl.uiMapMove.uiTexture = mapCtrl.mapTexture;
		UI_Map_IconCtrl iconCtrl = mapCtrl.uiIconCtrl = Add<UI_Map_IconCtrl>(mapCtrl.gameObject, "IconCtrl");
		iconCtrl.PlayerIcon = Add<UI_Map_Icon>(iconCtrl.gameObject, "PlayerIcon");
		// One marker template per hint type under Prefabs; each is named after its type, e.g.
		// "DartHints", and carries that type in hintsType.
		GameObject prefabs = iconCtrl.PrefabParents = Child(mapCtrl.gameObject, "Prefabs");
		iconCtrl.EnemyPosHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.EnemyPos);
		iconCtrl.MissionMainPosHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.MissionMainPos);
		iconCtrl.MissionBranchPosHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.MissionBranchPos);
		iconCtrl.ArrivePosHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.ArrivePos);
		iconCtrl.DartHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.Dart);
		iconCtrl.QuickDrawHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.QuickDraw);
		iconCtrl.RideHorseHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.RideHorse);
		iconCtrl.ShootPracticeHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.ShootPractice);
		iconCtrl.TwentyOneHintsPrefab = MarkerPrefab(prefabs, MiniMapHintsType.TwentyOne);
		UI_Map_MissionDescribe describe = mapCtrl.uiMapMissionDescribe = Add<UI_Map_MissionDescribe>(mapCtrl.gameObject, "MissionDescribe");
		describe.lMissionDescribe = Add<UILabel>(describe.gameObject, "Describe");
		describe.lMissionSpecial1 = Add<UILabel>(describe.gameObject, "Special1");
		describe.lMissionSpecial2 = Add<UILabel>(describe.gameObject, "Special2");
		// The item hint is a group object holding a scaling circle and a words label; the fields
		// keep both the components and their objects.
		mapCtrl.AnimalSkinMapObject = Child(mapCtrl.gameObject, "AnimalSkinMap");
		mapCtrl.CircleScale = Add<TweenScale>(mapCtrl.AnimalSkinMapObject, "Circle");
		mapCtrl.CircleObject = mapCtrl.CircleScale.gameObject;
		mapCtrl.lAnimalWords = Add<UILabel>(mapCtrl.AnimalSkinMapObject, "Words");
		mapCtrl.WordsObject = mapCtrl.lAnimalWords.gameObject;
		// Switched off last, after every field is set; Frame skips an inactive object and its
		// whole subtree, so the panel gets no Start or Update until it is shown.
		mapCtrl.gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// The prefab asset is built inactive so that only its copies wake, as in Unity.
	/// </summary>
	private GameObject BuildShopPrefab()
	{
		GameObject prefab = new GameObject("UI_Shop");
		// The prefab stays inactive while its parts are added.
		prefab.SetActive(false);
		UI_Shop shop = prefab.AddComponent<UI_Shop>();
		shop.uiAnimationCtrl = prefab.AddComponent<UI_AnimationCtrl>();
		shop.uiEquipmentList = Add<UI_Shop_EquipmentList>(prefab, "EquipmentList");
		shop.uiEquipmentList.lItemList = Add<UILabel>(shop.uiEquipmentList.gameObject, "Items");
		UI_Shop_BoxInfo boxInfo = Add<UI_Shop_BoxInfo>(prefab, "BoxInfo");
		boxInfo.lBoxName = Add<UILabel>(boxInfo.gameObject, "Name");
		boxInfo.objectLaterReward = Child(boxInfo.gameObject, "LaterReward");
		shop.objectTutorialHints = new GameObject[] { Child(prefab, "Hint_ChooseBox"), Child(prefab, "Hint_OpenBox") };

		UI_Shop_BoxOpen open = shop.uiBoxOpen = Add<UI_Shop_BoxOpen>(prefab, "BoxOpen");
		// Four materials, as BoxType has four values; their names are what Program prints as the
		// box material.
		open.WoodenMat = new Material { name = "WoodenMat" };
		open.BrozenMat = new Material { name = "BronzeMat" };
		open.SivlerMat = new Material { name = "SilverMat" };
		open.GoldenMat = new Material { name = "GoldenMat" };
		open.BoxRender1 = Add<MeshRenderer>(open.gameObject, "Box1");
		open.BoxRender2 = Add<MeshRenderer>(open.gameObject, "Box2");
		// The clip lengths, 1.3 s and 2 s, bound how long each clip runs in real time once played,
		// since AnimationIgnoreTimescale stops at state.length; Program's two waits add up to 2.2
		// s, past both.
		open.BoxAnimation = Animated(open.gameObject, "BoxAnimation", 1.3f);
		open.effectAnimation = Animated(open.gameObject, "FX_LightTurning", 2f);
		open.boxEffect = Child(open.gameObject, "BoxEffect");
		open.particle1 = Particles(open.gameObject, "Particle1");
		open.particle2 = Particles(open.gameObject, "Particle2");

		// One reward screen is shared: the shop and the opening panel hold the same
		// UI_Shop_BoxInfo_Get, and it points back at the shop and the box info.
		UI_Shop_BoxInfo_Get get = shop.uiBoxGet = open.uiBoxGet = Add<UI_Shop_BoxInfo_Get>(prefab, "BoxGet");
		get.uiShop = shop;
		get.uiBoxInfo = boxInfo;
		get.uiAnimationCtrl = get.gameObject.AddComponent<UI_AnimationCtrl>();
		// The two atlases sit on objects with no parent and outside roots, so Frame never visits
		// them.
		get.AtlasRgba1 = new GameObject("Atlas_Rgba1").AddComponent<UIAtlas>();
		get.AtlasRgba2 = new GameObject("Atlas_Rgba2").AddComponent<UIAtlas>();
		get.lTitle = Add<UILabel>(get.gameObject, "Title");
		get.lDescribe = Add<UILabel>(get.gameObject, "Describe");
		get.lItemName = Add<UILabel>(get.gameObject, "ItemName");
		get.sItem1 = Add<UISprite>(get.gameObject, "Item1");
		get.lItem1 = Add<UILabel>(get.gameObject, "Item1Num");
		get.objectRewardNow = Child(get.gameObject, "RewardNow");
		// OK sits under RewardNow, Drop and Later under RewardLater; Send reaches a button only
		// while its group is active, so a click on the hidden choice does nothing.
		get.buttonOk = Add<UIButton>(get.objectRewardNow, "OK");
		get.objectRewardLater = Child(get.gameObject, "RewardLater");
		get.buttonDrop = Add<UIButton>(get.objectRewardLater, "Drop");
		get.buttonLater = Add<UIButton>(get.objectRewardLater, "Later");

		UI_Shop_ClothesInfo clothes = shop.uiClothesInfo = Add<UI_Shop_ClothesInfo>(prefab, "ClothesInfo");
		clothes.sDefence = Add<UISprite>(clothes.gameObject, "DefenceIcon");
		clothes.lDefence = Add<UILabel>(clothes.gameObject, "Defence");
		clothes.objectProperty = Child(clothes.gameObject, "Property");
		clothes.sProperty = Add<UISprite>(clothes.objectProperty, "PropertyIcon");
		clothes.lProperty = Add<UILabel>(clothes.objectProperty, "PropertyNum");
		clothes.lPropertyDescribe = Add<UILabel>(clothes.gameObject, "PropertyDescribe");
		clothes.lPropertyNoSpeical = Add<UILabel>(clothes.gameObject, "PropertyNoSpecial");
		clothes.lVipDefence = Add<UILabel>(clothes.gameObject, "VipDefence");

		// The opening panel, the reward screen, the clothes info and both tutorial hints are
		// switched off before the prefab is turned on, so a copy starts with only the equipment
		// list and the box info showing.
		foreach (GameObject closed in new GameObject[] { open.gameObject, get.gameObject, clothes.gameObject, shop.objectTutorialHints[0], shop.objectTutorialHints[1] })
		{
			closed.SetActiveRecursively(false);
		}
		prefab.SetActive(true);
		return prefab;
	}

	/// <summary>
	/// Runs one frame: Start once, then Update, on every active object from the roots down.
	/// </summary>
	public void Frame()
	{
		// Iterates a copy of roots, so a change to the list during the frame does not break the
		// loop.
		foreach (GameObject root in roots.ToArray())
		{
			Frame(root);
		}
	}

	private void Frame(GameObject go)
	{
		// Checking only the object's own flag is enough: the walk never descends below an inactive
		// object, so every object reached has active ancestors.
		if (!go.active)
		{
			return;
		}
		// Start goes before the first Update of each object; e.g. a panel activated since the
		// previous frame gets Start and then Update in the first frame that reaches it.
		if (started.Add(go))
		{
			go.SendMessage("Start");
		}
		go.SendMessage("Update");
		// Children are gathered after this object's Update, so a child it adds then is visited in
		// this same frame, and the loop does not depend on the live child list while the children
		// run.
		Transform[] children = new Transform[go.transform.childCount];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = go.transform.GetChild(i);
		}
		foreach (Transform child in children)
		{
			Frame(child.gameObject);
		}
	}

	public void RunFor(float seconds)
	{
		// Real time, the clock AnimationIgnoreTimescale also uses: with at least 10 ms of sleep
		// per frame, RunFor(0.3f) runs about 30 frames at most, and none when seconds is zero or
		// less.
		float end = Time.realtimeSinceStartup + seconds;
		while (Time.realtimeSinceStartup < end)
		{
			Frame();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// NGUI's input: a touch reaches only an object that is shown. Returns whether it did.
	/// </summary>
	public bool Send(GameObject target, string message, object value = null)
	{
		// activeInHierarchy rather than active, so a target under a hidden parent gets nothing and
		// false comes back without any message.
		if (!target.activeInHierarchy)
		{
			return false;
		}
		target.SendMessage(message, value);
		return true;
	}

	private static GameObject Root(string name)
	{
		// Recorded in roots, so Frame starts from it and the next scene destroys it.
		GameObject go = new GameObject(name);
		roots.Add(go);
		return go;
	}

	private static GameObject Child(GameObject parent, string name)
	{
		// Not recorded in roots; it is reached and destroyed through its parent.
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	private static T Add<T>(GameObject parent, string name) where T : Component
	{
		// The component goes on a new child named name, not on parent itself.
		return Child(parent, name).AddComponent<T>();
	}

	private static void MiniMapIcon(UI_MiniMap_IconCtrl iconCtrl, MiniMapHintsType type, Transform target, Vector3 position)
	{
		// Named after the type, e.g. "EnemyPosIcon".
		UI_MiniMap_Icon icon = Add<UI_MiniMap_Icon>(iconCtrl.gameObject, type + "Icon");
		icon.hintsType = type;
		icon.followTarget = target;
		icon.targetPosition = position;
	}

	private static GameObject MarkerPrefab(GameObject prefabs, MiniMapHintsType type)
	{
		UI_Map_Icon marker = Add<UI_Map_Icon>(prefabs, type + "Hints");
		marker.hintsType = type;
		return marker.gameObject;
	}

	private static AnimationIgnoreTimescale Animated(GameObject parent, string clipName, float length)
	{
		AnimationIgnoreTimescale player = Add<AnimationIgnoreTimescale>(parent, clipName);
		// The Animation gets one clip with this name and length, so a Play call with the same name
		// finds it through target[clipName].
		player.target = player.gameObject.AddComponent<Animation>();
		player.target.clips = new AnimationClip[] { new AnimationClip { name = clipName, length = length } };
		return player;
	}

	private static ParticleIgnoreTimeScale Particles(GameObject parent, string name)
	{
		ParticleIgnoreTimeScale particle = Add<ParticleIgnoreTimeScale>(parent, name);
		particle.particle = particle.gameObject.AddComponent<ParticleSystem>();
		return particle;
	}
}
