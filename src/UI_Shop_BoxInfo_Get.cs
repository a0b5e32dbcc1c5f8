/*
 * Shows the result of opening a shop box: it picks the item the box yields, grants it or holds it
 * back, and offers OK, drop and later buttons. Show records the box ID, activates the panel,
 * registers the escape handler and calls UpdateState. UpdateState either restores a reward held
 * back earlier for that box type or rolls a new drop level, then fills the icon and labels. It
 * writes ownership, or the held-back slot, into the shared BoxRealtimeData. The button handler
 * reads the same boxID to clear that slot when the drop button is used, and Hide pops the escape
 * listener that Show pushed.
 */
using System;


using UnityEngine;


public class UI_Shop_BoxInfo_Get : MonoBehaviour {

    
    public UI_Shop uiShop;

    public UI_AnimationCtrl uiAnimationCtrl;

    public UI_Shop_BoxInfo uiBoxInfo;

    public UIAtlas AtlasRgba1;

    public UIAtlas AtlasRgba2;

    public UIButton buttonOk;

    public UIButton buttonDrop;

    public UIButton buttonLater;


    public UILabel lTitle;

    public UILabel lDescribe;

    public UILabel lItemName;


    public UISprite sItem1;

    public UILabel lItem1;


    /// <summary>
    /// Hidden when the reward is granted at once; it stays visible only for goods that do not fit.
    /// </summary>
    public GameObject objectRewardLater;

    /// <summary>
    /// Hidden only when goods do not fit and the drop is held back for later.
    /// </summary>
    public GameObject objectRewardNow;

    

    /// <summary>
    /// Set by Show and reused by the drop button to find which box type's held-back slot to clear.
    /// </summary>
    private int boxID;







	// Use this for initialization
	void Start () {
        // All three buttons share one handler, which tells them apart by comparing the clicked
        // GameObject.
        UIEventListener.Get(buttonOk.gameObject).onClick = ButtonOnClicked;
        UIEventListener.Get(buttonDrop.gameObject).onClick = ButtonOnClicked;
        UIEventListener.Get(buttonLater.gameObject).onClick = ButtonOnClicked;
	}

    public void Show(int _BoxID)
    {
        boxID = _BoxID;
        // Activating recursively also re-shows objectRewardNow and objectRewardLater, and
        // UpdateState then hides one of them, so this must run before UpdateState.
        gameObject.SetActiveRecursively(true);
        UI_Manage.GetInstance().PushInputEscapeLisener(KeyEscapeClicked);
        UpdateState(_BoxID);
        // AnimationOutFinished is handed in as the closing callback; it is the same method
        // Hide(true) calls directly to deactivate without animating.
        uiAnimationCtrl.Show(UIAnimationType.Alpha_Scale, null, AnimationOutFinished);
    }

    public void Hide(bool enforce)
    {
        // enforce skips the hide animation and deactivates immediately; either way the escape
        // listener pushed by Show is popped.
        if (enforce)
        {
            AnimationOutFinished();
        }
        else
        {
            uiAnimationCtrl.Hide(false);
        }
        UI_Manage.GetInstance().PopInputEscapeLisener(KeyEscapeClicked);
    }

    public void AnimationOutFinished()
    {
        gameObject.SetActiveRecursively(false);
    }

    private void UpdateState(int _BoxID)
    {
        boxID = _BoxID;
        BoxOriData boxOriData = BoxLoader.GetBoxOriData(boxID);
        BoxRealtimeData boxRealtimeData = BoxLoader.GetBoxRealtimeData();
        // These defaults hold when no held-back reward exists for this box type; otherwise the
        // switch below copies the stored drop out of BoxRealtimeData, so an earlier reward is
        // shown again instead of a new roll.
        bool hasLaterReward = false;
        BoxDropType boxDropType = BoxDropType.Null;
        int boxDropID = 0;
        int boxDropNum = 0;
        switch (boxOriData.boxType)
        {
            case BoxType.Wooden:
                if (boxRealtimeData.HasLaterRewardWooden)
                {
                    hasLaterReward = true;
                    boxDropType = boxRealtimeData.boxDropTypeWooden;
                    boxDropID = boxRealtimeData.boxDropIDWooden;
                    boxDropNum = boxRealtimeData.boxDropNumWooden;
                }
                break;
            case BoxType.Bronze:
                if (boxRealtimeData.HasLaterRewardBronze)
                {
                    hasLaterReward = true;
                    boxDropType = boxRealtimeData.boxDropTypeBronze;
                    boxDropID = boxRealtimeData.boxDropIDBronze;
                    boxDropNum = boxRealtimeData.boxDropNumBronze;
                }
                break;
            case BoxType.Silver:
                if (boxRealtimeData.HasLaterRewardSilver)
                {
                    hasLaterReward = true;
                    boxDropType = boxRealtimeData.boxDropTypeSilver;
                    boxDropID = boxRealtimeData.boxDropIDSilver;
                    boxDropNum = boxRealtimeData.boxDropNumSilver;
                }
                break;
            case BoxType.Gold:
                if (boxRealtimeData.HasLaterRewardGold)
                {
                    hasLaterReward = true;
                    boxDropType = boxRealtimeData.boxDropTypeGold;
                    boxDropID = boxRealtimeData.boxDropIDGold;
                    boxDropNum = boxRealtimeData.boxDropNumGold;
                }
                break;
        }
        // A fresh drop is rolled only when nothing was held back.
        if (!hasLaterReward)
        {
            float veryRareRatio = 0.05f;
            float rareRatio = 0.15f;
            float uncommonRatio = 0.25f;
            float commonRatio = 0.55f;

            // Owning the VeryRare or Rare drop for this box type sets that level's chance to zero
            // and moves its share to lower levels; in each of the four branches the four ratios
            // sum to 1, e.g. owning neither gives 0.04, 0.15, 0.25 and 0.56.
            bool hasVeryRare = BoxLoader.IsBoxDropOwend(boxOriData.boxType, BoxDropLevel.VeryRare);
            bool hasRare = BoxLoader.IsBoxDropOwend(boxOriData.boxType, BoxDropLevel.Rare);
            if (hasVeryRare)
            {
                veryRareRatio = 0f;
                if (hasRare)
                {
                    rareRatio = 0f;
                    uncommonRatio = 0.35f;
                    commonRatio = 0.65f;
                }
                else
                {
                    rareRatio = 0.15f;
                    uncommonRatio = 0.3f;
                    commonRatio = 0.55f;
                }
            }
            else
            {
                veryRareRatio = 0.04f;
                if (hasRare)
                {
                    rareRatio = 0f;
                    uncommonRatio = 0.3f;
                    commonRatio = 0.66f;
                }
                else
                {
                    rareRatio = 0.15f;
                    uncommonRatio = 0.25f;
                    commonRatio = 0.56f;
                }
            }


            BoxDropLevel boxDropLevel = BoxDropLevel.Common;
            // The ratios are used as cumulative thresholds: with the neither-owned values the
            // bounds are 0.04, 0.19 and 0.44, so a roll of 0.3 is past 0.19 but under 0.44 and
            // yields Uncommon, and any roll from 0.44 up is Common.
            float ratio = UnityEngine.Random.Range(0f, 1f);
            if (ratio < veryRareRatio)
            {
                boxDropLevel = BoxDropLevel.VeryRare;
            }
            else if (ratio < veryRareRatio + rareRatio)
            {
                boxDropLevel = BoxDropLevel.Rare;
            }
            else if (ratio < veryRareRatio + rareRatio + uncommonRatio)
            {
                boxDropLevel = BoxDropLevel.Uncommon;
            }
            else
            {
                boxDropLevel = BoxDropLevel.Common;
            }

            // GetBoxDropItem fills the drop type, ID and count through the ref parameters for the
            // chosen level.
            BoxLoader.GetBoxDropItem(boxOriData.boxType, boxDropLevel, ref boxDropType, ref boxDropID, ref boxDropNum);
        }

        // Clothes, guns and knives are marked owned at once and the later area is hidden; goods go
        // through a space check first. A drop type not listed here, such as Null, leaves the icon
        // and labels as they were.
        switch (boxDropType)
        {
            case BoxDropType.Clothes:
                objectRewardLater.SetActiveRecursively(false);
                sItem1.atlas = AtlasRgba2;
                sItem1.spriteName = MyString.ClothesUIName[ClothesLoader.GetClothesOriDataID(boxDropID).src_index];
                sItem1.MakePixelPerfect();
                lItem1.text = string.Empty;
                lItemName.text = ClothesLoader.GetClothesOriDataID(boxDropID).name;
                ClothesLoader.GetClothesRealtimeData(boxDropID).own = true;
                break;
            case BoxDropType.Guns:
                objectRewardLater.SetActiveRecursively(false);
                sItem1.atlas = AtlasRgba2;
                // Gun sprites are looked up by boxDropID divided by 11 with integer division, so
                // IDs 22 to 32 all map to index 2; knife sprites below start at index 22 of the
                // same table.
                sItem1.spriteName = MyString.UIShopWeaponName[boxDropID/11];
                sItem1.MakePixelPerfect();
                lItem1.text = string.Empty;
                lItemName.text = GunLoader.GetGunOriData(boxDropID).name;
                GunLoader.GetGunRealtimeData(boxDropID).own = true;
                break;
            case BoxDropType.Knifes:
                objectRewardLater.SetActiveRecursively(false);
                sItem1.atlas = AtlasRgba2;
                sItem1.spriteName = MyString.UIShopWeaponName[22 + boxDropID];
                sItem1.MakePixelPerfect();
                lItem1.text = string.Empty;
                lItemName.text = KnifeLoader.GetKnifeOriData(boxDropID).name;
                KnifeLoader.GetKnifeRealtimeData(boxDropID).own = true;
                break;
            case BoxDropType.Goods:
                GoodsOriData goodsOriData = GoodsLoader.GetGoodsOriData(boxDropID);
                sItem1.atlas = AtlasRgba1;
                sItem1.spriteName = MyString.GetDropItemUIName(goodsOriData.dropGoodsType);
                sItem1.MakePixelPerfect();
                lItem1.text = "x" + boxDropNum.ToString();
                lItemName.text = goodsOriData.name;
                // If the goods fit, they are added and this box type's held-back flag is cleared.
                // Otherwise the now area is hidden and the drop is saved into the per-type slot,
                // which the first switch in this method reads on the next Show for that box type.
                if (GoodsLoader.GetGoodHasEnooughSpace(goodsOriData.dropGoodsType, boxDropNum))
                {
                    objectRewardLater.SetActiveRecursively(false);
                    MissionCtrl.AddPlayerGoods(goodsOriData.dropGoodsType, boxDropNum);
                    switch (boxOriData.boxType)
                    {
                        case BoxType.Wooden:
                            boxRealtimeData.HasLaterRewardWooden = false;
                            break;
                        case BoxType.Bronze:
                            boxRealtimeData.HasLaterRewardBronze = false;
                            break;
                        case BoxType.Silver:
                            boxRealtimeData.HasLaterRewardSilver = false;
                            break;
                        case BoxType.Gold:
                            boxRealtimeData.HasLaterRewardGold = false;
                            break;
                    }
                }
                else
                {
                    objectRewardNow.SetActiveRecursively(false);
                    switch (boxOriData.boxType)
                    {
                        case BoxType.Wooden:
                            boxRealtimeData.HasLaterRewardWooden = true;
                            boxRealtimeData.boxDropTypeWooden = boxDropType;
                            boxRealtimeData.boxDropIDWooden = boxDropID;
                            boxRealtimeData.boxDropNumWooden = boxDropNum;
                            break;
                        case BoxType.Bronze:
                            boxRealtimeData.HasLaterRewardBronze = true;
                            boxRealtimeData.boxDropTypeBronze = boxDropType;
                            boxRealtimeData.boxDropIDBronze = boxDropID;
                            boxRealtimeData.boxDropNumBronze = boxDropNum;
                            break;
                        case BoxType.Silver:
                            boxRealtimeData.HasLaterRewardSilver = true;
                            boxRealtimeData.boxDropTypeSilver = boxDropType;
                            boxRealtimeData.boxDropIDSilver = boxDropID;
                            boxRealtimeData.boxDropNumSilver = boxDropNum;
                            break;
                        case BoxType.Gold:
                            boxRealtimeData.HasLaterRewardGold = true;
                            boxRealtimeData.boxDropTypeGold = boxDropType;
                            boxRealtimeData.boxDropIDGold = boxDropID;
                            boxRealtimeData.boxDropNumGold = boxDropNum;
                            break;
                    }
                }
                
                break;
        }
        
        // Title and description text depend only on the box type.
        switch (boxOriData.boxType)
        {
            case BoxType.Wooden:
                lTitle.text = "木箱";
                lDescribe.text = "你在木箱中发现了这个:";
                break;
            case BoxType.Bronze:
                lTitle.text = "青铜箱";
                lDescribe.text = "你在青铜箱中发现了这个:";
                break;
            case BoxType.Silver:
                lTitle.text = "银箱";
                lDescribe.text = "你在银箱中发现了这个:";
                break;
            case BoxType.Gold:
                lTitle.text = "黄金箱";
                lDescribe.text = "你在黄金箱中发现了这个:";
                break;
        }
        // Refreshes the box info panel and the equipment list so they reflect the new ownership or
        // held-back state.
        uiBoxInfo.UpdateState(boxID);
        uiShop.uiEquipmentList.UpdateItemState();
    }


    /// <summary>
    /// All three buttons are enabled and disabled together.
    /// </summary>
    public void EnableButtons()
    {
        buttonOk.isEnabled = true;
        buttonDrop.isEnabled = true;
        buttonLater.isEnabled = true;
    }

    public void DisableButtons()
    {
        buttonOk.isEnabled = false;
        buttonDrop.isEnabled = false;
        buttonLater.isEnabled = false;
    }

    public void KeyEscapeClicked()
    {
        
    }

    /// <summary>
    /// OK only closes, so a held-back goods reward stays stored. Drop clears this box type's
    /// held-back flag, which discards the reward. Later leaves the flag set, so the reward comes
    /// back the next time that box type is opened. Drop and Later also reload the equipment list
    /// with the Box window.
    /// </summary>
    void ButtonOnClicked(GameObject button)
    {
        if (button == buttonOk.gameObject)
        {
            AudioController.GetInstance().PlaySound(AudioName.ui_button_close, 1f);
            Hide(false);
        }
        else if (button == buttonDrop.gameObject)
        {
            AudioController.GetInstance().PlaySound(AudioName.ui_button_close, 1f);
            BoxOriData boxOriData = BoxLoader.GetBoxOriData(boxID);
            BoxRealtimeData boxRealtimeData = BoxLoader.GetBoxRealtimeData();
            switch (boxOriData.boxType)
            {
                case BoxType.Wooden:
                    boxRealtimeData.HasLaterRewardWooden = false;
                    break;
                case BoxType.Bronze:
                    boxRealtimeData.HasLaterRewardBronze = false;
                    break;
                case BoxType.Silver:
                    boxRealtimeData.HasLaterRewardSilver = false;
                    break;
                case BoxType.Gold:
                    boxRealtimeData.HasLaterRewardGold = false;
                    break;
            }
            uiShop.uiEquipmentList.SetEquipList(ShopWindow.Box);
            Hide(false);
        }
        else if (button == buttonLater.gameObject)
        {
            AudioController.GetInstance().PlaySound(AudioName.ui_button_close, 1f);
            uiShop.uiEquipmentList.SetEquipList(ShopWindow.Box);
            Hide(false);
        }
        
    }
}
