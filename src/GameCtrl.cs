using UnityEngine;

/// <summary>
/// Present in the scene during gameplay only.
/// </summary>
public class GameCtrl : MonoBehaviour
{
    private static GameCtrl instance;

    public PropertyAdd playerPropertyAdd = new PropertyAdd();

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public static GameCtrl GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Computes the player's bonuses afresh, so none is counted twice.
    /// </summary>
    public void UpdatePlayerProperty()
    {
        playerPropertyAdd = new PropertyAdd();
        VipDailyBonusLoader.SetVipPropertyAdd(VipDailyBonusLoader.GetVipLevel(), playerPropertyAdd);
    }
}
