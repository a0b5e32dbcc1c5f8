/*
 * Builds the shop UI on demand and forwards calls to its single UI_Shop instance. Init either
 * adopts an existing child named after prefabName or creates one from the UIPrefab folder. Hide
 * and the button, tutorial and VIP methods null-check the instance before forwarding.
 */
using System;

using UnityEngine;


public class UI_Shop_Creator : MonoBehaviour, UIBase
{
    public UICreator creator = new UICreator();
    string prefabName = "UI_Shop"; // UI name


    static System.Object _lock = new System.Object();

    public void Init()
    {

        // The static lock serializes Init across all creator instances, and the child search means
        // a shop already under this transform is reused rather than created twice.
        lock (_lock)
        {
            this.gameObject.active = true;
            if (MonoInstance<UI_Shop>.instance == null)
            {
                int cnt = this.transform.childCount;
                bool bExist = false;
                for (int i = 0; i < cnt; ++i)
                {
                    if (transform.GetChild(i).name.Equals(prefabName))
                    {
                        bExist = true;
                        MonoInstance<UI_Shop>.instance = this.transform.GetChild(i).GetComponent<UI_Shop>();
                        break;
                    }
                }
                if (!bExist)
                {
                    creator.createUI(this.transform, "UIPrefab/" + prefabName);
                }

            }
        }
    }

    #region load 继承方式

    public void Show(object param)
    {
        // Init runs on every Show, so the child search only happens while no instance is set.
        Init();
        MonoInstance<UI_Shop>.instance.Show(param);
    }

    public void Hide(object param)
    {
        if (MonoInstance<UI_Shop>.instance != null)
        {
            MonoInstance<UI_Shop>.instance.Hide(param);
        }
        // When the creator is set to destroy, the hide animation is cut short with
        // AnimationOutFinished before destroyUI; this holder object is kept active either way.
        if (creator.willDestroy)
        {
            if (MonoInstance<UI_Shop>.instance != null)
            {
                MonoInstance<UI_Shop>.instance.AnimationOutFinished();
            }
            creator.destroyUI();
        }
        this.gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_Shop>.instance != null)
        {
            MonoInstance<UI_Shop>.instance.EnableButtons();
        }
    }
    public void DisableButtons()
    {
        if (MonoInstance<UI_Shop>.instance != null)
        {
            MonoInstance<UI_Shop>.instance.DisableButtons();
        }
    }

    public void SetTutorialStep(UIShopTutorialStep tutorialStep)
    {
        if (MonoInstance<UI_Shop>.instance != null)
        {
            MonoInstance<UI_Shop>.instance.SetTutorialStep(tutorialStep);
        }
    }

    public void UpdateVipDefence()
    {
        if (MonoInstance<UI_Shop>.instance != null)
        {
            MonoInstance<UI_Shop>.instance.UpdateVipDefence();
        }
    }

    #endregion

}
