/*
 * Drives the full map screen of a built GameScene and checks what it shows: the map texture taken
 * from the minimap camera, one pooled marker per hint in a fixed order, each placed where that
 * camera projects its target, drags that move the camera only between a press and a release, and
 * the skin hint panel. Each test builds its own scene. OpenMap also sets the main mission state
 * before Show, and ShownMarkers reads the markers back from the icon container's children.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's classes keep their state in statics, as in Unity; the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MapTests
{
	// The full-screen camera stands 50.4442 above the ground with a 100 degree view on 512 pixels.
	private static readonly float PixelsPerUnit = 512f / (2f * 50.4442f * MathF.Tan(50f * MathF.PI / 180f));

	/// <summary>
	/// Builds the level, then sets a received main mission (mission 2, step 1) between building the
	/// scene and Show, the order every caller here follows.
	/// </summary>
	private static GameScene OpenMap(string level)
	{
		GameScene scene = new GameScene(level, true, true);
		GameDataSave.ReceivedCurMissionMain = true;
		GameDataSave.MissionMainID = 2;
		GameDataSave.MissionTypeCurrentIndex = 1;
		scene.mapCtrl.Show();
		return scene;
	}

	private static UI_Map_Icon[] ShownMarkers(GameScene scene)
	{
		Transform icons = scene.mapCtrl.uiIconCtrl.transform;
		// Keeps child order and drops inactive children, so a hidden pooled marker is not counted
		// and the indexes used in the tests follow the container's order.
		return Enumerable.Range(0, icons.childCount).Select(i => icons.GetChild(i).GetComponent<UI_Map_Icon>())
			.Where(marker => marker.gameObject.activeInHierarchy).ToArray();
	}

	[Fact]
	public void ShowTakesTheWholeMapTextureAndHideClosesTheMapAndHudParts()
	{
		GameScene scene = new GameScene("Town", true, true);
		UI_Map_MapCtrl map = scene.mapCtrl;
		// A cropped rect is set first, so the assertion after Show can only pass if Show resets it
		// to the whole texture.
		map.mapTexture.uvRect = new Rect(0.2f, 0.2f, 0.5f, 0.5f);
		map.Show();
		Assert.Same(scene.miniMapCtrl.GetRenderTexture(), map.mapTexture.mainTexture);
		Assert.Equal(new Rect(0f, 0f, 1f, 1f), map.mapTexture.uvRect);
		Assert.Equal(100f, scene.miniMapCtrl.mapCamera.fieldOfView);
		Assert.True(map.uiMapMissionDescribe.IsShowing());
		// Four markers: player, enemy, main mission and dart, in the order the next test lists.
		Assert.Equal(4, ShownMarkers(scene).Length);
		Assert.False(map.AnimalSkinMapObject.active);

		map.Hide();
		Assert.False(map.gameObject.active);
		Assert.False(scene.uiCommon.objectCoinGem.active || scene.uiCommon.objectBlood.active || scene.uiCommon.objectBack.active);
		Assert.True(scene.uiCommon.uiMiniMapCtrl.gameObject.active);
	}

	[Fact]
	public void MarkersStandWhereTheMapCameraSeesThemAndTheArrowTurnsWithThePlayer()
	{
		GameScene scene = new GameScene("Town", true, true);
		// Adds 15 degrees to the arrow's turn; with the player's 30 this makes 45, asserted below
		// as a z angle of 315, which is -45 wrapped into 0..360.
		scene.uiCommon.uiMiniMapCtrl.uiMapCtrl.playerCorrectEuler = new Vector3(0f, 15f, 0f);
		scene.mapCtrl.Show();
		UI_Map_Icon[] markers = ShownMarkers(scene);
		Assert.Equal(new[] { MiniMapHintsType.Player, MiniMapHintsType.EnemyPos, MiniMapHintsType.MissionMainPos, MiniMapHintsType.Dart },
			markers.Select(marker => marker.hintsType));
		// The player is 40 units west and 12 north of the camera, turned 30 degrees plus 15 of correction.
		Assert.Equal(-40f * PixelsPerUnit, markers[0].transform.localPosition.x, 2);
		// PixelsPerUnit follows the camera's projection: the view spans 2 × 50.4442 × tan 50° ≈
		// 120.23 units over 512 pixels, about 4.26 pixels per unit, so 40 units west lands near
		// -170 pixels.
		Assert.Equal(12f * PixelsPerUnit, markers[0].transform.localPosition.y, 2);
		Assert.Equal(315f, markers[0].transform.localEulerAngles.z, 2);
		// The mission marker stands at its fixed place, 30 east and 28 south.
		Assert.Equal(30f * PixelsPerUnit, markers[2].transform.localPosition.x, 2);
		Assert.Equal(-28f * PixelsPerUnit, markers[2].transform.localPosition.y, 2);
	}

	[Fact]
	public void ReopeningReusesThePooledMarkersByType()
	{
		GameScene scene = OpenMap("Town");
		UI_Map_Icon[] first = ShownMarkers(scene);
		int objects = scene.mapCtrl.uiIconCtrl.transform.childCount;
		scene.mapCtrl.Hide();
		scene.mapCtrl.Show();
		// The same objects come back after Hide and Show, not new ones of the same type.
		Assert.Equal(first, ShownMarkers(scene));
		// A second Show without Hide must neither add children nor swap markers.
		scene.mapCtrl.Show();
		Assert.Equal(first, ShownMarkers(scene));
		Assert.Equal(objects, scene.mapCtrl.uiIconCtrl.transform.childCount);
	}

	[Fact]
	public void NoPlayerArrowWithoutPlayerAndNoMarkersInTheMine()
	{
		GameScene scene = new GameScene("Town", true, true);
		// Without a player transform the arrow is left out and only the other three markers show.
		scene.uiCommon.uiMiniMapCtrl.uiMapCtrl.playerTrans = null;
		scene.mapCtrl.Show();
		Assert.DoesNotContain(ShownMarkers(scene), marker => marker.hintsType == MiniMapHintsType.Player);
		Assert.Equal(3, ShownMarkers(scene).Length);

		// The Mine level shows no marker at all.
		Assert.Empty(ShownMarkers(OpenMap("Mine")));
	}

	[Fact]
	public void DragMovesTheCameraOnlyWhilePressed()
	{
		GameScene scene = OpenMap("Town");
		GameObject texture = scene.mapCtrl.mapTexture.gameObject;
		Transform camera = scene.miniMapCtrl.mapCamera.transform;
		// A drag before any press must leave the camera at its start of (100, -449.5558, 188).
		scene.Send(texture, "OnDrag", new Vector2(40f, -20f));
		Assert.Equal(new Vector3(100f, -449.5558f, 188f), camera.localPosition);
		scene.Send(texture, "OnPress", true);
		scene.Send(texture, "OnDrag", new Vector2(40f, -20f));
		scene.Send(texture, "OnPress", false);
		scene.Send(texture, "OnDrag", new Vector2(40f, -20f));
		// Only the pressed drag counts: x goes 100 − 40 = 60 and z goes 188 − (−20) = 208, so x
		// falls by the drag's x and z falls by its y; the drag after the release is ignored.
		Assert.Equal(new Vector3(60f, -449.5558f, 208f), camera.localPosition);
	}

	[Fact]
	public void MarkersFollowTheCameraEachFrame()
	{
		GameScene scene = OpenMap("Town");
		UI_Map_Icon enemy = ShownMarkers(scene)[1];
		float x = enemy.transform.localPosition.x;
		scene.Send(scene.mapCtrl.mapTexture.gameObject, "OnPress", true);
		scene.Send(scene.mapCtrl.mapTexture.gameObject, "OnDrag", new Vector2(10f, 0f));
		// The markers are read after Frame, which is where their new places are checked.
		scene.Frame();
		// The camera moved 10 units west, so the enemy marker shifts 10 units, about 42.6 pixels,
		// east.
		Assert.Equal(x + 10f * PixelsPerUnit, enemy.transform.localPosition.x, 2);
	}

	[Fact]
	public void SkinHintWritesTheTextMovesTheCircleAndPointsTheCamera()
	{
		GameScene scene = OpenMap("Town");
		scene.mapCtrl.ShowAnimalSkinPos(AnimalSkinMapType.FoxSkin);
		Assert.Equal("狐狸皮可以在镇外找到，也可以在商店的衣柜里找到!", scene.mapCtrl.lAnimalWords.text);
		Assert.True(scene.mapCtrl.CircleObject.activeInHierarchy);
		// The fox skin puts the circle at a fixed local spot and moves the map camera away from
		// its start, keeping the height of -449.5558.
		Assert.Equal(new Vector3(167.1f, -42.5f, 0f), scene.mapCtrl.CircleObject.transform.localPosition);
		Assert.Equal(new Vector3(392.2872f, -449.5558f, 264.9563f), scene.miniMapCtrl.mapCamera.transform.localPosition);
	}

	[Fact]
	public void OtherItemsHideTheCircleUntilASkinShowsItAndHideClosesTheHint()
	{
		GameScene scene = OpenMap("Town");
		UI_Map_MapCtrl map = scene.mapCtrl;
		map.ShowAnimalSkinPos(AnimalSkinMapType.PistolAmmo);
		Assert.Equal("手枪弹药可以从手枪敌人手中掉落，也可以在商店出售。", map.lAnimalWords.text);
		Assert.True(map.AnimalSkinMapObject.active);
		// A non-skin item shows its text and panel but hides the circle and leaves the camera at
		// its start.
		Assert.False(map.CircleObject.active);
		Assert.Equal(new Vector3(100f, -449.5558f, 188f), scene.miniMapCtrl.mapCamera.transform.localPosition);
		// A skin shown afterwards turns the circle back on.
		map.ShowAnimalSkinPos(AnimalSkinMapType.WolfSkin);
		Assert.True(map.CircleObject.active);
		map.HideAnimalSkinHints();
		Assert.False(map.AnimalSkinMapObject.active);
	}
}
