/*
 * Rebuilds one label text from the loaders each time the window changes or UpdateItemState is
 * called from outside, such as when the shop opens. Boxes, clothes, guns and knives get one line
 * each with a mark; goods show the carried count against capacity.
 */
using UnityEngine;

/// <summary>
/// The item list of one shop window, one line an item with its owned or reward-waiting mark.
/// </summary>
public class UI_Shop_EquipmentList : MonoBehaviour
{
    public UILabel lItemList;

    /// <summary>
    /// Box is shown until SetEquipList picks another window.
    /// </summary>
    private ShopWindow shopWindow = ShopWindow.Box;

    public void SetEquipList(ShopWindow _shopWindow)
    {
        shopWindow = _shopWindow;
        UpdateItemState();
    }

    public void UpdateItemState()
    {
        // Every branch closes each line with a newline, so a non-empty text ends with one.
        string text = string.Empty;
        switch (shopWindow)
        {
            case ShopWindow.Box:
                foreach (int id in BoxLoader.GetBoxIDs())
                {
                    BoxOriData boxOriData = BoxLoader.GetBoxOriData(id);
                    text += boxOriData.name + (BoxLoader.HasLaterReward(boxOriData.boxType) ? " (奖励待领取)" : string.Empty) + "\n";
                }
                break;
            case ShopWindow.Clothes:
                foreach (int id in ClothesLoader.GetClothesIDs())
                {
                    text += ClothesLoader.GetClothesOriDataID(id).name + OwnMark(ClothesLoader.GetClothesRealtimeData(id).own);
                }
                break;
            case ShopWindow.Guns:
                foreach (int id in GunLoader.GetGunIDs())
                {
                    text += GunLoader.GetGunOriData(id).name + OwnMark(GunLoader.GetGunRealtimeData(id).own);
                }
                break;
            case ShopWindow.Knifes:
                foreach (int id in KnifeLoader.GetKnifeIDs())
                {
                    text += KnifeLoader.GetKnifeOriData(id).name + OwnMark(KnifeLoader.GetKnifeRealtimeData(id).own);
                }
                break;
            case ShopWindow.Goods:
                foreach (int id in GoodsLoader.GetGoodsIDs())
                {
                    GoodsOriData goodsOriData = GoodsLoader.GetGoodsOriData(id);
                    // A kind holding 3 with capacity 10 reads as its name then "3/10"; the count
                    // is looked up by drop type, not by ID.
                    text += goodsOriData.name + " " + GoodsLoader.GetGoodsRealtimeData(goodsOriData.dropGoodsType).num + "/" + goodsOriData.capacity + "\n";
                }
                break;
        }
        lItemList.text = text;
    }

    private string OwnMark(bool own)
    {
        // Owned items get the mark; either way the line is closed with a newline.
        return (own ? " (已拥有)" : string.Empty) + "\n";
    }
}
