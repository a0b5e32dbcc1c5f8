/*
 * Opens and closes the shop screen: Show activates it, refreshes the item list and plays the
 * scale-in, while Hide plays the scale-out, whose end callback deactivates the object. The static
 * instance from MonoInstance lets other code reach it.
 */
using UnityEngine;

public enum ShopWindow
{
    Box,
    Clothes,
    Guns,
    Knifes,
    Goods,
}

public enum UIShopTutorialStep
{
    Null,
    ChooseBox,
    OpenBox,
}

/// <summary>
/// The shop screen, created on demand by UI_Shop_Creator.
/// </summary>
public class UI_Shop : MonoInstance<UI_Shop>
{
    public UI_AnimationCtrl uiAnimationCtrl;

    public UI_Shop_EquipmentList uiEquipmentList;

    public UI_Shop_BoxOpen uiBoxOpen;

    public UI_Shop_BoxInfo_Get uiBoxGet;

    public UI_Shop_ClothesInfo uiClothesInfo;

    /// <summary>
    /// The hint of each tutorial step after Null, in the order of UIShopTutorialStep.
    /// </summary>
    public GameObject[] objectTutorialHints;

    public void Show(object param)
    {
        gameObject.SetActive(true);
        uiEquipmentList.UpdateItemState();
        // The shown callback is null; passing AnimationOutFinished as the hidden one is what turns
        // the object off after Hide.
        uiAnimationCtrl.Show(UIAnimationType.Alpha_Scale, null, AnimationOutFinished);
    }

    public void Hide(object param)
    {
        uiAnimationCtrl.Hide(false);
    }

    public void AnimationOutFinished()
    {
        gameObject.SetActive(false);
    }

    public void EnableButtons()
    {
        uiBoxOpen.EnableButtons();
        uiBoxGet.EnableButtons();
    }

    public void DisableButtons()
    {
        uiBoxOpen.DisableButtons();
        uiBoxGet.DisableButtons();
    }

    public void SetTutorialStep(UIShopTutorialStep tutorialStep)
    {
        for (int i = 0; i < objectTutorialHints.Length; i++)
        {
            // Hint i matches step i + 1, so Null shows none and ChooseBox shows only the first
            // hint.
            objectTutorialHints[i].SetActiveRecursively(i + 1 == (int)tutorialStep);
        }
    }

    public void UpdateVipDefence()
    {
        uiClothesInfo.UpdateVipDefenceNum();
    }
}
