using UnityEngine;

/// <summary>
/// The panel of one box in the shop; it marks a box type that holds a postponed reward.
/// </summary>
public class UI_Shop_BoxInfo : MonoBehaviour
{
    public UILabel lBoxName;

    public GameObject objectLaterReward;

    public void UpdateState(int boxID)
    {
        BoxOriData boxOriData = BoxLoader.GetBoxOriData(boxID);
        lBoxName.text = boxOriData.name;
        objectLaterReward.SetActiveRecursively(BoxLoader.HasLaterReward(boxOriData.boxType));
    }
}
