/*
 * Fills the clothing summary panel for a head, body and pants combination: the total defence from
 * the three pieces' hp, the set bonus when they form a suit, and the VIP defence bonus.
 * UpdateState does the work and ends by calling UpdateVipDefenceNum, which also asks GameCtrl,
 * when one exists, to recompute player properties.
 */
using UnityEngine;


public class UI_Shop_ClothesInfo : MonoBehaviour
{

    public UISprite sDefence;

    public UILabel lDefence;


    public GameObject objectProperty;

    public UISprite sProperty;

    public UILabel lProperty;

    public UILabel lPropertyDescribe;

    public UILabel lPropertyNoSpeical;


    public UILabel lVipDefence;



    public void Show(int headID, int bodyID, int pantID)
    {
        gameObject.SetActiveRecursively(true);
        UpdateState(headID, bodyID, pantID);
    }

    public void UpdateState(int headID, int bodyID, int pantID)
    {
        ClothesOriData clothesOriData = ClothesLoader.GetClothesOriDataID(headID);
        // Defence is the plain sum of the three hp values, e.g. 10 + 20 + 30 is shown as 60.
        int hpSum = clothesOriData.hp;
        hpSum += ClothesLoader.GetClothesOriDataID(bodyID).hp;
        hpSum += ClothesLoader.GetClothesOriDataID(pantID).hp;
        lDefence.text = hpSum.ToString();

        // Only a full suit shows a bonus, and the bonus is read from the head piece's data. Every
        // percentage type is shown as "+n%", while HpAdd shows a bare "+n"; each type uses its own
        // index into ClothesSuitIcon.
        if (ClothesLoader.IsSuit(headID,bodyID,pantID))
        {
            objectProperty.gameObject.SetActiveRecursively(true);
            lPropertyDescribe.gameObject.SetActiveRecursively(true);
            lPropertyNoSpeical.gameObject.SetActiveRecursively(false);
            switch (clothesOriData.specAddtype)
            {
                // A suit without a special type hides the bonus row and shows the no-special label
                // instead.
                case PropertyAddType.Null:
                    objectProperty.gameObject.SetActiveRecursively(false);
                    lPropertyDescribe.gameObject.SetActiveRecursively(false);
                    lPropertyNoSpeical.gameObject.SetActiveRecursively(true);
                    lPropertyDescribe.text = "没有特殊能力。";
                    break;
                case PropertyAddType.HpAdd:
                    sProperty.spriteName = MyString.ClothesSuitIcon[0];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString();
                    lPropertyDescribe.text = "生命值增长:";
                    break;
                case PropertyAddType.HeadshotUp:
                    sProperty.spriteName = MyString.ClothesSuitIcon[1];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString() + "%";
                    lPropertyDescribe.text = "增加爆头伤害:";
                    break;
                case PropertyAddType.KnifeUp:
                    sProperty.spriteName = MyString.ClothesSuitIcon[2];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString() + "%";
                    lPropertyDescribe.text = "增加小刀伤害:";
                    break;
                case PropertyAddType.HumanUp:
                    sProperty.spriteName = MyString.ClothesSuitIcon[3];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString() + "%";
                    lPropertyDescribe.text = "枪伤害提高 (对人类):";
                    break;
                case PropertyAddType.NonhumanUp:
                    sProperty.spriteName = MyString.ClothesSuitIcon[4];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString() + "%";
                    lPropertyDescribe.text = "枪伤害提高 (其他-人类):";
                    break;
                case PropertyAddType.MoveUp:
                    sProperty.spriteName = MyString.ClothesSuitIcon[5];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString() + "%";
                    lPropertyDescribe.text = "移动速度增加:";
                    break;
                case PropertyAddType.GoldUp:
                    sProperty.spriteName = MyString.ClothesSuitIcon[6];
                    lProperty.text = "+" + clothesOriData.spec_num.ToString() + "%";
                    lPropertyDescribe.text = "更多金币 (探索&迷你游戏):";
                    break;
            }

        }
        else
        {
            // When the pieces are not a suit, all three bonus elements are hidden.
            objectProperty.gameObject.SetActiveRecursively(false);
            lPropertyDescribe.gameObject.SetActiveRecursively(false);
            lPropertyNoSpeical.gameObject.SetActiveRecursively(false);
        }

        UpdateVipDefenceNum();
    }

    public void UpdateVipDefenceNum()
    {
        // The VIP level decides the extra defence, shown with a leading "+".
        int vipLevel = VipDailyBonusLoader.GetVipLevel();
        lVipDefence.text = "+" + VipDailyBonusLoader.GetVipDefence(vipLevel);
        // GameCtrl may be absent, so the player property refresh is skipped when there is no
        // instance.
        if (GameCtrl.GetInstance() != null)
        {
            GameCtrl.GetInstance().UpdatePlayerProperty();
        }
        
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }


    
}
