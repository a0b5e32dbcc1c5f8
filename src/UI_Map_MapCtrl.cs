/*
 * Drives the full-screen map panel. Show switches the shared MiniMapCtrl to its full-screen state,
 * puts its render texture on the panel, and brings up the mission description and the icon
 * markers. Hide pools the markers, deactivates the panel and hides the Coin_Gem, Blood and Back
 * common elements. ShowAnimalSkinPos fills a hint panel with where an item can be found. For the
 * five skin types it also places the circle and moves the full-screen camera to a preset position
 * and field of view.
 */
using UnityEngine;

public class UI_Map_MapCtrl : MonoBehaviour
{
	public UI_Map_IconCtrl uiIconCtrl;
	
	public UI_Map_MapMove uiMapMove;

	public UITexture mapTexture;
	
	public UI_Map_MissionDescribe uiMapMissionDescribe;

	public GameObject AnimalSkinMapObject;
	public GameObject CircleObject;
    public TweenScale CircleScale;
	public GameObject WordsObject;
	public UILabel lAnimalWords;
	
	//--------BearSkin-------
	private Vector3 BearSkinCamLocalPos = new Vector3(44.28215f, -449.5558f, 188.0149f);
    private float BearSkinCamFieldView = 100f;
    
    private Vector3 BearSkinCircleLocalPos = new Vector3(167.1f, -42.5f, 0);
	
	//--------Deer Skins-------
	private Vector3 DeerSkinCamLocalPos = new Vector3(44.28215f, -449.5558f, 188.0149f);
	private float DeerSkinCamFieldView = 100f;
    
    private Vector3 DeerSkinCircleLocalPos = new Vector3(167.1f, -42.5f, 0);
	
	//--------Fox Skins-------
	private Vector3 FoxSkinCamLocalPos = new Vector3(392.2872f, -449.5558f, 264.9563f);
	private float FoxSkinCamFieldView = 100f;
    
    private Vector3 FoxSkinCircleLocalPos = new Vector3(167.1f, -42.5f, 0);
	
	//--------Jaguar Skins-------
	private Vector3 JaguarSkinCamLocalPos = new Vector3(182.149f, -449.5558f, 189.3362f);
	private float JaguarSkinCamFieldView = 100f;
    
    private Vector3 JaguarSkinCircleLocalPos = new Vector3(167.1f, -42.5f, 0);
	
	//--------Wolf Skins-------
	private Vector3 WolfSkinCamLocalPos = new Vector3(175.0528f, -449.5558f, -76.31035f);
	private float WolfSkinCamFieldView = 100f;
    
    private Vector3 WolfSkinCircleLocalPos = new Vector3(167.1f, -42.5f, 0);
	
	void Start () 
	{
	}
	
	public void Show()
	{
		// Hide deactivated the whole panel; the parts below then hide what they don't need.
		gameObject.SetActiveRecursively(true);
		MiniMapCtrl.Instance.Show(MiniMapState.FullScreenMap);
		
		mapTexture.mainTexture = MiniMapCtrl.Instance.GetRenderTexture();
		// A UV rect of (0, 0, 1, 1) maps the whole render texture onto the panel, with no crop or
		// offset.
		mapTexture.uvRect = new Rect(0f,0f,1f,1f);
		
		uiMapMissionDescribe.Show();
		
		uiIconCtrl.Show();
		
		// Null hides the skin hint panel, so each opening of the map starts without it.
		ShowAnimalSkinPos(AnimalSkinMapType.Null);
	}
	
	public void Hide()
	{
		// Markers go back to the icon pool before the panel is deactivated.
		uiIconCtrl.DestroyAllHints();
		
		gameObject.SetActiveRecursively(false);
		
		UI_Manage.GetInstance().uiCommon.Hide(UICommonType.Coin_Gem);
		UI_Manage.GetInstance().uiCommon.Hide(UICommonType.Blood);
		UI_Manage.GetInstance().uiCommon.Hide(UICommonType.Back);
	}
	
	public void EnableButtons()
	{
	}
	
	public void DisableButtons()
	{
	}
	
	private void ButtonOnClicked(GameObject button)
	{
	}
	
	public void ShowAnimalSkinPos(AnimalSkinMapType animalType)
	{
		// An enum value with no case here leaves the panel, text and camera unchanged.
		switch(animalType)
		{
		// Null hides the whole hint panel; the label text and the camera are left as they were.
		case AnimalSkinMapType.Null:
			AnimalSkinMapObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.BearSkin:
			lAnimalWords.text = "熊的皮肤有时可以在森林里找到，或者在商店里的胸部！";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.transform.localPosition = BearSkinCircleLocalPos;
            // Skin cases move the full-screen camera to the matching preset above, after the
            // circle has been placed on the panel.
            MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap, BearSkinCamLocalPos, BearSkinCamFieldView);
			break;
		case AnimalSkinMapType.DeerSkin:
			lAnimalWords.text = "鹿皮可以在森林中找到，也可以在商店的胸部找到！";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.transform.localPosition = DeerSkinCircleLocalPos;
            MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap, DeerSkinCamLocalPos, DeerSkinCamFieldView);
			break;
		case AnimalSkinMapType.FoxSkin:
			lAnimalWords.text = "狐狸皮可以在镇外找到，也可以在商店的衣柜里找到!";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.transform.localPosition = FoxSkinCircleLocalPos;
            MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap, FoxSkinCamLocalPos, FoxSkinCamFieldView);
			break;
		case AnimalSkinMapType.JaguarSkin:
			lAnimalWords.text = "美洲虎皮有时可以在监狱里找到，也可以在商店的衣柜里找到!";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.transform.localPosition = JaguarSkinCircleLocalPos;
            MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap, JaguarSkinCamLocalPos, JaguarSkinCamFieldView);
			break;
		case AnimalSkinMapType.WolfSkin:
			lAnimalWords.text = "狼皮可以在墓地找到，也可以在商店的衣柜里找到!";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.transform.localPosition = WolfSkinCircleLocalPos;
            MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap, WolfSkinCamLocalPos, WolfSkinCamFieldView);
			break;
		// Item cases only set the text; the circle is turned off and the camera is not moved.
		case AnimalSkinMapType.BloodVial:
			lAnimalWords.text = "药瓶可以从任何人身上掉落，也可以在商店出售。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.BigBloodVial:
			lAnimalWords.text = "大血瓶可以从任何人身上掉落，也可以在商店出售。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.PistolAmmo:
			lAnimalWords.text = "手枪弹药可以从手枪敌人手中掉落，也可以在商店出售。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.ShotgunAmmo:
			lAnimalWords.text = "猎枪弹药可以从猎枪敌人手中掉落，也可以在商店出售。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.RifleAmmo:
			lAnimalWords.text = "步枪弹药可以从步枪敌人手中掉落，也可以在商店出售。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.GunPart1:
			lAnimalWords.text = "破碎的材料可以从容易的敌人身上掉落，也可以从商店的箱子里掉落。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.GunPart2:
			lAnimalWords.text = "小材料可以从敌人手中掉落，也可以从商店的箱子里掉落。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.GunPart3:
			lAnimalWords.text = "大型材料可以从真正的敌人手中掉落，也可以从商店的箱子里掉落.";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.GunPart4:
			lAnimalWords.text = "稀有材料可以从老板的敌人身上掉落，也可以从商店的衣柜里掉落。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.WHISKY:
			lAnimalWords.text = "威士忌酒瓶可以在西方的某个地方找到，被拍成高价出售。";
			AnimalSkinMapObject.SetActiveRecursively(true);
			CircleObject.SetActiveRecursively(false);
			break;
		}
	}
	
	public void HideAnimalSkinHints()
	{
		// Uses the legacy active flag, so the reset runs only while the hint panel is showing; the
		// camera keeps any skin preset it was moved to.
		if(AnimalSkinMapObject.active)
		{
			ShowAnimalSkinPos(AnimalSkinMapType.Null);
		}
	}
}
