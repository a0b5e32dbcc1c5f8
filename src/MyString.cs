/// <summary>
/// The data paths under Resources and the sprite names of the shop's atlases.
/// </summary>
public class MyString
{
    public static string VipDailyBonusDir = "Data/VipDailyBonus";
    public static string BoxDir = "Data/Box";
    public static string BoxDropDir = "Data/BoxDrop";
    public static string ClothesDir = "Data/Clothes";
    public static string GunDir = "Data/Gun";
    public static string KnifeDir = "Data/Knife";
    public static string GoodsDir = "Data/Goods";

    /// <summary>
    /// Clothes sprites, by the clothes' src_index.
    /// </summary>
    public static string[] ClothesUIName = new string[]
    {
        "Clothes_CowboyHat", "Clothes_CowboyShirt", "Clothes_CowboyPants",
        "Clothes_HunterHat", "Clothes_HunterCoat", "Clothes_HunterPants",
    };

    /// <summary>
    /// Weapon sprites: one a gun kind (gun ID / 11) from 0 to 21, then the knives from 22.
    /// </summary>
    public static string[] UIShopWeaponName = new string[]
    {
        "Gun_00", "Gun_01", "Gun_02", "Gun_03", "Gun_04", "Gun_05", "Gun_06", "Gun_07", "Gun_08", "Gun_09", "Gun_10",
        "Gun_11", "Gun_12", "Gun_13", "Gun_14", "Gun_15", "Gun_16", "Gun_17", "Gun_18", "Gun_19", "Gun_20", "Gun_21",
        "Knife_00", "Knife_01",
    };

    /// <summary>
    /// Suit bonus icons, in the order of PropertyAddType after Null.
    /// </summary>
    public static string[] ClothesSuitIcon = new string[7]
    {
        "Suit_HpAdd", "Suit_HeadshotUp", "Suit_KnifeUp", "Suit_HumanUp", "Suit_NonhumanUp", "Suit_MoveUp", "Suit_GoldUp",
    };

    public static string GetDropItemUIName(DropGoodsType goodsType)
    {
        return "Goods_" + goodsType.ToString();
    }
}
