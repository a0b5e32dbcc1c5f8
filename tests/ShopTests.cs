/*
 * Opens the shop in a Town scene through its creator and checks box opening, the rewards a gold
 * box draws, goods that wait in a box slot, the clothes panel, and how the creator keeps a single
 * shop child. Reward tests fix the random roll by seeding Random with NextRoll before the screen
 * draws, then run one frame. Timing tests advance the scene by seconds with RunFor. The scene is
 * kept in a static field so that helpers and tests send messages and run frames on the one opened
 * last.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Every OpenShop replaces it, so Send, Frame and RunFor in a test act on the scene that test's
    /// OpenShop made.
    /// </summary>
    private static GameScene scene;

    private static UI_Shop OpenShop(bool inGameplay = true)
    {
        scene = new GameScene("Town", false, inGameplay);
        scene.shopCreator.Show(null);
        // The shop comes back through the static instance that the creator's Show fills.
        return MonoInstance<UI_Shop>.instance;
    }

    /// <summary>
    /// Seeds Random so that the reward's rarity roll, its first draw, falls in [low, high).
    /// </summary>
    private static void NextRoll(float low, float high)
    {
        // The seed has no upper bound: a window that no seed's first draw falls into would loop
        // forever, and narrow windows such as the theory's 0.005 need many seeds.
        for (int seed = 0; ; seed++)
        {
            Random.InitState(seed);
            float roll = Random.Range(0f, 1f);
            if (roll >= low && roll < high)
            {
                // Seeding again with the found seed replays the same sequence, so the draw used
                // for the search is not lost and the shop's first draw is that same roll.
                Random.InitState(seed);
                return;
            }
        }
    }

    private static UI_Shop_BoxInfo_Get ShowReward(UI_Shop shop, int boxID, float low, float high)
    {
        NextRoll(low, high);
        shop.uiBoxGet.Show(boxID);
        scene.Frame();
        return shop.uiBoxGet;
    }

    [Fact]
    public void BoxOpeningRunsItsTimelineThenOpensTheRewardOfThatBox()
    {
        UI_Shop shop = OpenShop();
        // Box 2 puts the silver material on both renderers and its silver title on the reward
        // screen.
        shop.uiBoxOpen.Show(2);
        Assert.Equal("SilverMat", shop.uiBoxOpen.BoxRender1.sharedMaterial.name);
        Assert.Equal("SilverMat", shop.uiBoxOpen.BoxRender2.sharedMaterial.name);
        // Timeline: the effect is still off at 1.2 seconds and on by 1.55; by 2.15 the opening has
        // closed and the reward screen has taken over.
        scene.RunFor(1.2f);
        Assert.False(shop.uiBoxOpen.boxEffect.active);
        scene.RunFor(0.35f);
        Assert.True(shop.uiBoxOpen.boxEffect.active);
        Assert.False(shop.uiBoxGet.gameObject.active);
        scene.RunFor(0.6f);
        Assert.False(shop.uiBoxOpen.gameObject.active);
        Assert.True(shop.uiBoxGet.gameObject.active);
        Assert.Equal("银箱", shop.uiBoxGet.lTitle.text);
    }

    [Fact]
    public void TheOpeningHandsOverOnce()
    {
        UI_Shop shop = OpenShop();
        // A roll in the upper half gives the box's common reward.
        NextRoll(0.5f, 1f);
        shop.uiBoxOpen.Show(0);
        // Three seconds cover the timeline traced in the previous test, which hands over by 2.15;
        // the count of 2 afterwards is the single handover.
        scene.RunFor(3f);
        Assert.Equal(2, GoodsLoader.GetGoodsRealtimeData(DropGoodsType.BloodVial).num);
    }

    [Fact]
    public void RewardGrantsTheDrawnClothesAndOkClosesTheScreen()
    {
        // Box 3 is the gold box; a roll below 0.04 falls in the very rare tier, clothes 3 to 5.
        UI_Shop_BoxInfo_Get get = ShowReward(OpenShop(), 3, 0f, 0.04f);
        Assert.Equal("你在黄金箱中发现了这个:", get.lDescribe.text);
        // Single throws unless exactly one of the three clothes carries the shown name, which pins
        // down the piece that was drawn.
        int id = new[] { 3, 4, 5 }.Single(clothes => ClothesLoader.GetClothesOriDataID(clothes).name == get.lItemName.text);
        Assert.True(ClothesLoader.GetClothesRealtimeData(id).own);
        Assert.Equal(MyString.ClothesUIName[id], get.sItem1.spriteName);
        // The clothes are granted at once, so the part for later rewards stays hidden.
        Assert.False(get.objectRewardLater.active);
        scene.Send(get.buttonOk.gameObject, "OnClick");
        // The screen closes after its 0.4-second hide.
        scene.RunFor(0.4f);
        Assert.False(get.gameObject.active);
    }

    // Gold box tiers: very rare drops clothes 3-5, rare gun 22 or knife 1, uncommon 稀有材料, common 大血瓶.
    [Theory]
    [InlineData(false, false, 0.03f, "VeryRare")]
    [InlineData(false, false, 0.045f, "Rare")]
    [InlineData(false, false, 0.3f, "Uncommon")]
    [InlineData(false, false, 0.45f, "Common")]
    [InlineData(true, false, 0.01f, "Rare")]
    [InlineData(true, false, 0.44f, "Uncommon")]
    [InlineData(true, false, 0.46f, "Common")]
    [InlineData(false, true, 0.03f, "VeryRare")]
    [InlineData(false, true, 0.05f, "Uncommon")]
    [InlineData(false, true, 0.35f, "Common")]
    [InlineData(true, true, 0.01f, "Uncommon")]
    [InlineData(true, true, 0.34f, "Uncommon")]
    [InlineData(true, true, 0.36f, "Common")]
    public void OwnedTiersGiveTheirShareToTheLowerOnes(bool veryRareOwned, bool rareOwned, float roll, string tier)
    {
        // Each row gives the very rare clothes owned, the rare gun and knife owned, a roll and the
        // tier expected. With nothing owned, 0.03, 0.045, 0.3 and 0.45 hit the four tiers in
        // order. Owning a tier sends rolls that would hit it to the tiers below: with both top
        // tiers owned, 0.01 and 0.34 give Uncommon and 0.36 gives Common.
        UI_Shop shop = OpenShop();
        foreach (int clothes in new[] { 3, 4, 5 })
        {
            ClothesLoader.GetClothesRealtimeData(clothes).own = veryRareOwned;
        }
        GunLoader.GetGunRealtimeData(22).own = rareOwned;
        KnifeLoader.GetKnifeRealtimeData(1).own = rareOwned;
        // The window is 0.005 wide, so the first draw lies in [roll, roll + 0.005).
        string item = ShowReward(shop, 3, roll, roll + 0.005f).lItemName.text;
        string[] names = tier == "VeryRare" ? new[] { "猎人帽", "猎人衣", "猎人裤" } : tier == "Rare" ? new[] { "杠杆步枪", "弯刀" }
            : tier == "Uncommon" ? new[] { "稀有材料" } : new[] { "大血瓶" };
        Assert.Contains(item, names);
    }

    [Fact]
    public void GunsAndKnivesDrawnAreOwnedAndNotDrawnAgain()
    {
        UI_Shop shop = OpenShop();
        // Two rolls in the rare tier: the first item becomes owned, so the second must be the
        // other of gun 22 and knife 1.
        UI_Shop_BoxInfo_Get get = ShowReward(shop, 3, 0.045f, 0.05f);
        string first = get.lItemName.text;
        get = ShowReward(shop, 3, 0.045f, 0.05f);
        Assert.NotEqual(first, get.lItemName.text);
        // The sprite follows the second item: the knife's icon or gun 22's.
        Assert.Equal(get.lItemName.text == "弯刀" ? "Knife_01" : "Gun_02", get.sItem1.spriteName);
        Assert.True(GunLoader.GetGunRealtimeData(22).own);
        Assert.True(KnifeLoader.GetKnifeRealtimeData(1).own);
        shop.uiEquipmentList.SetEquipList(ShopWindow.Knifes);
        // The knife list marks knife 1, which was drawn above, as owned.
        Assert.Equal("猎刀\n弯刀 (已拥有)\n", shop.uiEquipmentList.lItemList.text);
    }

    [Fact]
    public void GoodsWithoutRoomWaitInTheirBoxSlotUntilDropped()
    {
        UI_Shop shop = OpenShop();
        // With 4 big blood vials already held, the box's two find no room, so they go to the later
        // slot and the held count stays 4.
        MissionCtrl.AddPlayerGoods(DropGoodsType.BigBloodVial, 4);
        UI_Shop_BoxInfo_Get get = ShowReward(shop, 3, 0.5f, 1f);
        Assert.Equal("大血瓶", get.lItemName.text);
        Assert.Equal("x2", get.lItem1.text);
        Assert.False(get.objectRewardNow.active);
        Assert.True(get.objectRewardLater.active);
        Assert.True(shop.uiBoxGet.uiBoxInfo.objectLaterReward.active);
        Assert.Equal(4, GoodsLoader.GetGoodsRealtimeData(DropGoodsType.BigBloodVial).num);

        scene.Send(get.buttonLater.gameObject, "OnClick");
        // After Later, the gold box line in the list shows its pending reward.
        Assert.Equal("木箱\n青铜箱\n银箱\n黄金箱 (奖励待领取)\n", shop.uiEquipmentList.lItemList.text);

        // A roll for clothes: the kept reward comes back instead of a new draw.
        get = ShowReward(shop, 3, 0f, 0.04f);
        Assert.Equal("大血瓶", get.lItemName.text);
        Assert.All(new[] { 3, 4, 5 }, clothes => Assert.False(ClothesLoader.GetClothesRealtimeData(clothes).own));
        // The kept reward belongs to the gold slot; the wooden box slot is left empty.
        Assert.False(BoxLoader.GetBoxRealtimeData().HasLaterRewardWooden);

        scene.Send(get.buttonDrop.gameObject, "OnClick");
        Assert.False(BoxLoader.GetBoxRealtimeData().HasLaterRewardGold);
        // Dropping empties the gold slot and gives nothing, so the count stays at 4.
        Assert.Equal(4, GoodsLoader.GetGoodsRealtimeData(DropGoodsType.BigBloodVial).num);
    }

    [Fact]
    public void ClothesInfoSumsDefenceShowsTheSuitBonusAndRefreshesThePlayer()
    {
        UI_Shop shop = OpenShop();
        // 2400 spent gems make VIP level 5, whose defence bonus is 8; that gives "+8" on the panel
        // and 0.08 on the player.
        AchievementLoader.GetAchievementRealtimeData().spend_gem = 2400;
        UI_Shop_ClothesInfo info = shop.uiClothesInfo;
        info.Show(0, 1, 2);
        Assert.Equal("45", info.lDefence.text);
        Assert.True(info.objectProperty.active);
        Assert.Equal("Suit_HpAdd", info.sProperty.spriteName);
        Assert.Equal("+20", info.lProperty.text);
        Assert.Equal("生命值增长:", info.lPropertyDescribe.text);
        Assert.False(info.lPropertyNoSpeical.gameObject.active);
        Assert.Equal("+8", info.lVipDefence.text);
        Assert.Equal(0.08f, GameCtrl.GetInstance().playerPropertyAdd.defence);
    }

    [Fact]
    public void SuitWithoutBonusShowsNoSpecialAndMixedPiecesShowNoBonus()
    {
        UI_Shop_ClothesInfo info = OpenShop(false).uiClothesInfo;
        // Clothes 3 to 5 form a suit with defence 50 and no bonus, so only the no-special label
        // shows.
        info.Show(3, 4, 5);
        Assert.Equal("50", info.lDefence.text);
        Assert.False(info.objectProperty.active || info.lPropertyDescribe.gameObject.active);
        Assert.True(info.lPropertyNoSpeical.gameObject.active);

        // The bonus suit is shown first, so the mixed set that follows must turn off what this one
        // turned on.
        info.Show(0, 1, 2);
        info.Show(0, 4, 5);
        // Mixed pieces show their summed defence of 48 and none of the three bonus parts.
        Assert.Equal("48", info.lDefence.text);
        Assert.False(info.objectProperty.active || info.lPropertyDescribe.gameObject.active || info.lPropertyNoSpeical.gameObject.active);
        Assert.Equal("+0", info.lVipDefence.text);
    }

    [Fact]
    public void CreatorMakesTheShopOnceAndForwardsTheCalls()
    {
        UI_Shop shop = OpenShop();
        UI_Shop_Creator creator = scene.shopCreator;
        Assert.Equal(1, creator.transform.childCount);
        Assert.Equal("UI_Shop", shop.name);
        // The creator's calls reach the shop it made.
        creator.DisableButtons();
        Assert.False(shop.uiBoxGet.buttonOk.isEnabled);
        creator.SetTutorialStep(UIShopTutorialStep.ChooseBox);
        Assert.True(shop.objectTutorialHints[0].active);
        // Hide takes 0.4 seconds before the shop is inactive.
        creator.Hide(null);
        scene.RunFor(0.4f);
        Assert.False(shop.gameObject.active);
        // Showing again reuses the same shop and the same single child.
        creator.Show(null);
        Assert.Same(shop, MonoInstance<UI_Shop>.instance);
        Assert.True(shop.gameObject.active);
        Assert.Equal(1, creator.transform.childCount);
    }

    [Fact]
    public void CreatorReusesTheChildByNameAndMakesItAgainAfterDestroying()
    {
        UI_Shop shop = OpenShop();
        UI_Shop_Creator creator = scene.shopCreator;
        // With the instance cleared, Show must find the existing shop again by its child's name.
        MonoInstance<UI_Shop>.instance = null;
        creator.Show(null);
        Assert.Same(shop, MonoInstance<UI_Shop>.instance);
        Assert.Equal(1, creator.transform.childCount);

        // With willDestroy set, Hide removes the child and clears the instance at once, without
        // running frames, and the next Show builds a new shop.
        creator.creator.willDestroy = true;
        creator.Hide(null);
        Assert.Null(MonoInstance<UI_Shop>.instance);
        Assert.Equal(0, creator.transform.childCount);
        creator.Show(null);
        Assert.NotSame(shop, MonoInstance<UI_Shop>.instance);
        Assert.Equal(1, creator.transform.childCount);
    }
}
