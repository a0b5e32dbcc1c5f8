/// <summary>
/// Holds the Chinese-language text for missions as static data: titles, speaker lines, two
/// optional-objective lines per mission, loading-screen tips, fixed prompts and per-step objective
/// lines. All six mission arrays have 17 entries, the same count as cases 0 to 16 in each of the
/// two lookup methods, so keeping the counts equal means extending every table and both switches
/// together. Step text is not stored in arrays. It is chosen by a switch on a mission number and an
/// if-else chain on a step index, and string.Empty is returned for any pair with no text. No state
/// is kept between calls.
/// </summary>
public class MissionString {



    /// <summary>
    /// The explicit size 17 must equal the number of initializer entries or the declaration does
    /// not compile, so adding a title means raising the size as well.
    /// </summary>
    public static string[] MissionMainTitle = new string [17]{
    "狗屎运",
    "射击新星",
    "赏金猎人",
    "丢了马",
    "沉醉威士忌",
    "沮丧的一天",
    "亲爱的鹿",
    "被分离的牛仔",
    "寻宝猎人",
    "赏金猎人 II",
    "黄金三镖客",
    "结束了吗?",
    "混乱复兴",
    "迷失的牛仔",
    "Quentin的困境",
    "新手的重新开始",
    "日落黄沙"
    };

    /// <summary>
    /// Each entry opens with a bracket-tagged speaker name closed by [-], then the spoken line; the
    /// tags are ordinary characters in the string and reach callers unchanged. Entries 0 and 15
    /// read almost alike but differ in punctuation and one word, so they are separate values.
    /// </summary>
    public static string[] MissionMainDescribe = new string [17]{"[36D80F]弗兰克[-]: 啊,你回来了! 去干掉一些坏家伙吧,怎么样?",
"[36D80F]夏娃[-]: 觉得有些无聊? 去射击场打几把!",
"[36D80F]布隆迪[-]: 想发财吗?我有个好活儿要介绍给你!",
"[36D80F]罗斯[-]: 我的一匹马在野外走丢了, 你能找到它将它带回来吗?",
"[36D80F]史密斯[-]: 这附近有一些不起眼的收藏品, 你可以去弄点儿回来，肯定能卖个好价钱的.",
"[36D80F]赫克托[-]: 嘿, 兄弟! 敢不敢进去,可能会发生一些奇怪的事情哟, 呵呵...",
"[36D80F]昆廷[-]:如果你有鹿皮的话, 我愿意花高价买下它们.",
"[36D80F]查克[-]: 我哥哥和我被坏人分开了, 你能找到他把他带回来吗?",
"[36D80F]赫克托[-]: 嘿，又见面了! 我听说矿山里有许多许多的宝藏,你知道的,呵呵...",
"[36D80F]布隆迪[-]: 上次在森林里看到了一个大坏蛋,去把它抓起来!",
"[36D80F]弗兰克[-]: 虽然很讨厌，但不得不说, 我们需要你去杀死那座墓地里的所有东西!",
"[36D80F]夏娃[-]: 我们都被困在了这个西部世界, 我们总是一遍又一遍地重复着同样的事情, 请帮我们找到出去的路!",
"[36D80F]夏娃[-]:不,你不应该回来的, 有些事不太对劲, 这个世界完全不对!",
"[36D80F]史密斯[-]:嘿, 你是...新人? 真奇怪, 我认得你的脸，但我之前并没有见过你.",
"[36D80F]昆廷[-]: 我真的不记得我是怎么走到这一步的, 还有那些动物, 他们, 他们不应该出现在这里的!",
"[36D80F]弗兰克[-]: 啊, 你回来了! 去干掉一些坏蛋吧, 怎么样?",
"[36D80F]威廉[-]: 好吧, 这个很简单, 杀掉所有人就行."
    };

    /// <summary>
    /// Same 17 positions as MissionMainTitle; the title at position n shares that position with
    /// MissionBranchDescribe[n] and with case n of GetLittleMissionBranchDescribe.
    /// </summary>
    public static string[] MissionBranchTitle = new string [17]
    {"贪婪的赌徒",
"飞镖",
"漫游骑手",
"快速还是死亡",
"林中之死",
"墓地幽灵",
"荒野之狼",
"裸熊",
"被监禁的美洲豹",
"被分离的牛仔 II",
"赏金猎人 III",
"僵尸杀手",
"怪物猎人",
"杀戮机器",
"陌生人任务",
"昆廷的迷失",
"幽灵与荣耀"

    };


    /// <summary>
    /// Same speaker-tag layout as MissionMainDescribe; the entry at position 4 ends with a trailing
    /// space that is part of the text.
    /// </summary>
    public static string[] MissionBranchDescribe = new string [17]
    {
        "[36D80F]克里斯[-]: 那些家伙总是在那里玩牌，我要他们离开!",
"[36D80F]克里斯[-]: 那些飞镖可不只是装饰,去玩几轮吧.",
"[36D80F]罗斯[-]: 尝试挑战记录，成为一名真正的漫游骑手!",
"[36D80F]夏娃[-]: 决斗一直是这里最受欢迎的消遣方式，如果你不怕死的话.",
"[36D80F]弗兰克[-]: 森林最近不太平静，如果你有时间就去看看. ",
"[36D80F]弗兰克[-]: 了解了解, 这次是墓地. 小心, 你的敌人可不只有人类哦.",
"[36D80F]昆廷[-]: 嘿, 是时候进行一些野外狩猎了,去猎杀一些荒野狼然后把它们的毛皮带回来.",
"[36D80F]昆廷[-]: 你在森林里见过熊吗? 我听说一张熊皮所价值的黄金足够你休息好长一段时间了!",
"[36D80F]昆廷[-]: 看起来你已经得到很好的训练了, 但这次,你一定要特别小心, 敌人是敏捷邪恶的, 但这些危险也是值得的.",
"[36D80F]诺里斯[-]: 嘿,是我, 诺里斯, 谢谢你上次救了我的命, 但我有好长一段时间没见过我哥哥了,你能帮我找到他吗?",
"[36D80F]布隆迪[-]: 还在四处闲逛啊? 我听说YKW的头值很多钱, 上次查看的时候, 他是躲在一个山洞里.",
"[36D80F]威廉[-]: 在3分钟之内, 杀死所有僵尸.",
"[36D80F]威廉[-]: 在3分钟之内, 杀死所有怪物.",
"[36D80F]威廉[-]: 在3分钟之内, 杀死所有敌人.",
"[36D80F]陌生人[-]: 你必须快点儿, 他正处于危险中, 我们也一样!",
"[36D80F]昆廷[-]: 我好像有什么东西落在那个山洞里了, 你能帮忙吗?",
"[36D80F]弗兰克[-]: 我有没有告诉过你要去墓地看看? 该死的，我年龄太大了，去不了了!"

    };
    /// <summary>
    /// First of two optional-objective lines per main mission, read by position; position 11 holds
    /// an empty string here and in SpecialMissionMainDescibe2.
    /// </summary>
    public static string[] SpecialMissionMainDescibe1 = new string[17]{
        "2次爆头",
        "来一次10连击",
        "超过 50%的命中率",
        "150秒内完成",
        "180秒内完成",
        "用小刀杀死3只僵尸或者更多",
        "用一颗子弹打死一只鹿",
"3次爆头",
"超过 60%命中率",
"骑马杀死峡谷中的敌人",
"5次爆头",
"",
"超过 70% 命中率",
"用小刀杀死8个敌人或者更多",
"200秒内完成",
"15次爆头",
"骑马杀死所有敌人"
        
    };


/// <summary>
/// Second optional-objective line for each main mission; the field name is used exactly as spelled,
/// so any reference must match it character for character.
/// </summary>
public static string[]SpecialMissionMainDescibe2  = new string [17]{
    "超过50% 命中率",
"赢得1000黄金",
"只使用手枪",
"110秒内完成",
"只使用猎枪",
"不使用血瓶",
"超过70%命中率",
"只使用猎枪",
"不使用血瓶",
"只使用手枪",
"用小刀杀死5个敌人或者更多",
"",
"只使用猎枪",
"10次爆头",
"不使用血瓶",
"超过 80% 命中率",
"只使用手枪"
};

    /// <summary>
    /// First optional-objective line for each branch mission, in the same position order as
    /// MissionBranchTitle.
    /// </summary>
    public static string[] SpecialMissionBranchDescibe1 = new string[17]{
        "5回合内完成",
        "2回合内完成",
        "赢得金牌",
        "一口气完成",
        "只使用手枪",
        "4 次爆头",
        "120秒内完成",
        "120秒内完成",
        "120秒内完成",
        "超过 70% 命中率",
        "用小刀杀死3个敌人或者更多",
        "用小刀杀死5个僵尸或者更多",
        "用小刀杀死5个怪物或者更多",
        "用小刀杀死5个敌人或者更多",
        "3分钟内完成",
        "只使用猎枪",
        "不使用血瓶"
        
    };


    /// <summary>
    /// Second branch objective per position; the first three positions repeat the same wording,
    /// each stored as its own entry.
    /// </summary>
    public static string[]SpecialMissionBranchDescibe2  = new string [17]{
    "赢得1000黄金",
"赢得1000黄金",
"赢得1000黄金",
"赢得1500黄金",
"超过 60% 命中率",
"不使用血瓶",
"不受伤",
"不受伤",
"不受伤",
"只使用手枪",
"10次爆头",
"不使用血瓶",
"不使用血瓶",
"只使用猎枪",
"超过80%命中率",
"15次爆头",
"只使用手枪"
};


    /// <summary>
    /// Unlike the mission tables this array has no explicit size; its length, 30, comes from the
    /// initializer, so tips can be added or removed without changing a count, and code that picks a
    /// tip by index stays in range by bounding it with Length.
    /// </summary>
    public static string[] LoadingTips = new string[]{
        "感觉处理这些敌人有些棘手? 升级你的武器获取更多攻击伤害!",
        "敌人或者宝箱中会掉落材料, 使用这些材料来升级你的枪支.",
        "从商店出售的宝箱中，你能够找到许多财宝和资源.",
        "有些动物只会在一天中的某个特定的时间段出现, 确保你不会错过它们.",
        "不要距离你的敌人太远, 如果你的射击距离太远的话，枪支的伤害也会随之减少.",
        "这个城镇有名字吗, 好吧, 它就叫做城镇, 城镇， 城镇, 开心吗?",
        "不管你被带到了这个世界的哪个地方, 都能够在酒馆中恢复回来,酒馆总是最安全可靠的地方.",
        "小镇旁边的峡谷很宽，可以通向很多方向，就像你在地图上看到的那样.",
        "废弃的监狱，曾经是那些令人发指的不法之徒的藏身之地。现在?为什么不自己去看看呢?",
        "如果你想呼吸点新鲜空气，那就去森林里走走吧.",
        "墓地里似乎从来没有阳光，有人说那是因为那里有阴郁的生物.",
        "小心那个神秘洞穴里的怪物，使用高伤害武器是非常必要的!",
        "穿套装可以带给你一些特殊的能量增长.",
        "瓶装威士忌，你知道的，藏在这个世界的每一个角落，价值很高，我是说，很高!",
        "弗兰克, 城镇治安官, 你不能对城镇治安官不敬.",
        "克里斯是酒吧老板，不是酒保，他讨厌别人那样叫他.",
        "夏娃,多么美丽的名字啊，你一定想知道她为什么会来到这里.",
        "罗斯,一位淳朴的马夫，不特别，不英勇，甚至不知道他为什么在这里.",
        "老好人史密斯,最早来到这里的人之一,你不会想要在他工作的时候打扰他的.",
        "布兰迪总是待在酒吧里, 似乎从来没有清醒过, 如果你知道他经历过什么，你会很惊讶的.",
        "赫克托耳r是你一生中必须遇到的人，邪恶奸诈，令人毛骨悚然.",
        "昆廷...等等，这是谁起的名字?你真的没名字了?!顺便说一下，他是个商人.",
        "查克是新来的牛仔，和他哥哥在一起，我想他是来寻找宝藏的.",
        "你几乎没办法将诺里斯称之为牛仔,也许得叫他胆小鬼!",
        "如果你在这里待的时间够长，你就会遇到William, 一个你肯定在别的地方会常常见到的人.",
        "你很容易就能够在城镇外面找到狐狸, 它的毛皮可以用来扩大你的血瓶容量.",
        "在森林中很容易找到鹿, 它的毛皮可以用来扩大你的大血瓶容量.",
        "狼，通常呆在墓地，你可以用它们的毛皮来扩大你的手枪弹药容量.",
        "熊，体型庞大，脾气暴躁，有时可以在森林里找到，它们的毛皮很好用，足以扩大你的猎枪的弹药容量.",
        "美洲虎是一种罕见的动物，有时会在监狱里被发现，你可以用它的毛皮来扩大你的步枪弹药容量."

    };

    /// <summary>
    /// The fixed prompts below carry no bracket tags, unlike the mission text above.
    /// </summary>
    public static string  MissionArrivePos = "沿着迷你地图，到达目的地！";
    public static string  MissionArriveScene = "跟随迷你地图，到达目标场景!";
    public static string  MissionAcceptPos = "遵循迷你地图，到达目的地并接受任务!";
    public static string  MissionKillEnemy = "小心，敌人来了！";
    public static string  MissionSmallGame = "赢得迷你游戏！";
    /// <summary>
    /// This field and MissionFindHorseCanNotRide hold identical text but are separate fields, so
    /// editing one leaves the other as it was.
    /// </summary>
    public static string  MissionFindHorse ="去，在现场找到那匹马!";
    public static string  CanNotRideHorse ="你不能在这里骑马！";
    public static string  MissionFindHorseCanNotRide = "去，在现场找到那匹马!";
    public static string  MissionFindHorseMustRide = "你必须骑马去村庄!";


    /// <summary>
    /// Returns the objective line for step index of main mission ID. The switch picks the mission,
    /// an if-else chain picks the step, and a matched step returns at once; an unmatched index
    /// reaches break and falls through to the final return. Example: ID 3 with index 2 returns the
    /// line about bringing the horse back, while ID 3 with index 3 matches nothing and yields
    /// string.Empty.
    /// </summary>
    public static string  GetLittleMissionMainDescribe(int ID,int index)
    {
        // An ID outside 0 to 16, negatives included, matches no case and goes straight to the
        // string.Empty return.
        switch(ID)
        {
            case 0:
            // Mission 0 has two steps, indices 0 and 1.
            if(index==0)
                return "去查看那间 [17B5FF]破屋子[-]";
            else if(index==1)
                return "杀死所有 [E71E1D]敌人[-]";

            // break runs only when no index in the chain matched, because every matched index has
            // already returned.
            break;

            case 1:
            if(index==0)
                return "去 [36D80F]赶尽杀绝游戏";
            else if(index==1)
                return "在赶尽杀绝游戏中至少通关 [E71E1D]2 回合[-]";

            break;

            // Four steps; indices 1 and 3 both ask for all enemies to be killed, with wording that
            // differs by a single word.
            case 2:
            if(index==0)
                return "前往 [17B5FF]峡谷[-]";
            else if(index==1)
                return "杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
                return "去 [17B5FF]峡谷的另一边[-]";
            else if(index==3)
                return "杀死所有的 [E71E1D]敌人[-]";

            break;

            // Three steps, indices 0 to 2.
            case 3:
            if(index==0)
            return "去 [17B5FF]监狱[-]";
            else if(index==1)
            return "找到 [36D80F]马[-]";
            else if(index==2)
            return "将马带回到[36D80F]Ross[-]那里";

            break;

            case 4:
            if(index==0)
            return "在 [17B5FF]沙漠[-]找到[36D80F]威士忌[-]并进行射击";
            else if(index==1)
            return "在 [17B5FF]森林[-]找到[36D80F]威士忌[-]并进行射击";
            else if(index==2)
            return "在 [17B5FF]墓地[-]找到[36D80F]威士忌[-]并进行射击";

            break;

            case 5:
            // Indices 2 to 4 return nearly the same text (index 3 adds a space), so a caller
            // moving between them shows almost unchanged wording.
            if(index==0)
            return "进入[17B5FF]墓地[-]";
            else if(index==1)
            return "查看[17B5FF]房子[-]";
            else if(index==2)
            return "杀死所有[E71E1D]僵尸[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]僵尸[-]";
            else if(index==4)
            return "杀死所有[E71E1D]僵尸[-]";
            break;

            case 6:
            if(index==0)
            return "向着[17B5FF]森林[-]前进";
            else if(index==1)
            return "收集3张 [36D80F]鹿皮[-]";
            else if(index==2)
            return "返回[36D80F]Quentin[-]那里";

            break;

            case 7:
            if(index==0)
            return "去 [17B5FF]监狱[-]";
            else if(index==1)
            return "清扫这些 [E71E1D]敌人[-]并找到 [36D80F]Norris[-]";
            else if(index==2)
            return "摆脱 [E71E1D]敌人[-] 然后返回到 [36D80F]Chuck[-]那里";

            break;

            case 8:
            // Six steps, indices 0 to 5, alternating between moving on and clearing what is there.
            if(index==0)
            return "查看[17B5FF]洞穴[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]怪兽[-]";
            else if(index==2)
            return "去 [17B5FF]洞穴[-]的更深处";
            else if(index==3)
            return "杀死所有的 [E71E1D]怪兽[-]";
            else if(index==4)
            return "查看 [17B5FF]出口区域[-]";
            else if(index==5)
            return "杀死所有的 [E71E1D]怪物boss[-]";

            break;

            case 9:
            if(index==0)
            return "向着[17B5FF]森林[-]前进";
            else if(index==1)
            return "摆脱 [E71E1D]敌人[-]";
            else if(index==2)
            return "去 [17B5FF]森林[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==4)
            return "杀死所有[E71E1D]敌人[-]";
            break;


            case 10:
            if(index==0)
            return "向着 [17B5FF]墓地[-]前进";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "进入 [17B5FF]墓地[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人和僵尸[-]";
            else if(index==4)
            return "杀死所有 [E71E1D]敌人和僵尸[-]";
            else if(index==5)
            return "杀死所有 [E71E1D]敌人和僵尸[-]";

            break;

            case 11:
            if(index==0)
            return "离开酒吧";
            else if(index==1)
            return "杀死镇上的所有 [E71E1D]人[-]";
            else if(index==2)
            return "离开城镇";

            break;


            case 12:
            if(index==0)
            return "查看酒吧里出了什么事";
            else if(index==1)
            return "杀死出现的 [E71E1D]邪恶动物[-]";
            else if(index==2)
            return "杀死所有的 [E71E1D]敌人[-]";
            else if(index==3)
            return "杀死所有的 [E71E1D]敌人[-]";

            break;

            case 13:
            // The longest main chain, indices 0 to 10; indices 2 to 10 form three runs of search,
            // clear and talk, bring back, one run per place.
            if(index==0)
            return "在其他地方找到[36D80F]3个迷失牛仔[-]";
            else if(index==1)
            return "杀死峡谷里的所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "查看[17B5FF]墓地找到 [36D80F]迷失的牛仔[-][-]";
            else if(index==3)
            return "清除[E71E1D]敌人[-]并与 [36D80F]迷失的牛仔[-]交谈";
            else if(index==4)
            return "将[36D80F]迷失的牛仔[-]带回";
            else if(index==5)
            return "查看 [17B5FF]监狱[-] 找到另一个 [36D80F]迷失的牛仔[-]";
            else if(index==6)
            return "清除 [E71E1D]敌人[-] 和 [36D80F]迷失的牛仔[-]交谈";
            else if(index==7)
            return "将 [36D80F]迷失的牛仔[-] 带回";
            else if(index==8)
            return "查看 [17B5FF]森林[-]找到最后一个 [36D80F]迷失的牛仔[-][-]";
            else if(index==9)
            return "清除 [E71E1D]敌人[-]和 [36D80F]迷失的牛仔[-]谈话";
            else if(index==10)
            return "将 [36D80F]迷失的牛仔[-]带回";

            break;


            case 14:
            if(index==0)
            return "杀死所有[E71E1D]动物[-] 并收集它们的 [36D80F]皮毛[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]动物[-]并收集它们的 [36D80F]皮毛[-]";
            else if(index==2)
            return "杀死所有 [E71E1D]动物[-] 并收集它们的 [36D80F]皮毛[-]";
            else if(index==3)
            return "杀死所有的 [E71E1D]动物[-] 并收集它们的 [36D80F]皮毛[-]";

            break;

            case 15:
            // Mission 15 opens with the same two step texts as mission 0: indices 0 and 1 here
            // match case 0 exactly.
            if(index==0)
            return "去查看那间 [17B5FF]破屋子[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==3)
            return "某种似曾相识的感觉? 返回到 [36D80F]Frank[-]那里";
            else if(index==4)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==5)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==6)
            return "杀死所有 [E71E1D]敌人[-]";
            break;

            case 16:
            if(index==0)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==4)
            return "杀死所有 [E71E1D]敌人[-]";
            break;




        }


        // Shared fallback for an unknown ID and for a known ID with an index past its last step,
        // so the return value cannot tell the two apart. Every case numbers its steps contiguously
        // from 0, so walking index upward from 0 until the first empty result visits each step of
        // a mission exactly once.
        return string.Empty;

    }


    /// <summary>
    /// Branch counterpart of GetLittleMissionMainDescribe with the same shape: switch on ID,
    /// if-else on index, string.Empty when nothing matches. Example: ID 9 with index 7 returns the
    /// last of its eight steps, and index 8 returns string.Empty.
    /// </summary>
    public static string  GetLittleMissionBranchDescribe(int ID,int index)
    {

        switch(ID)
        {

            case 0:
            // Missions 0 through 3 each have two steps: go to the mini-game, then meet its win
            // condition.
            if(index==0)
            return "去 [36D80F]21点[-]";
            else if(index==1)
            return "玩 [36D80F]21点[-]游戏并赢 [E71E1D]2回合[-]";

            break;

       case 1:
            if(index==0)
            return "去 [36D80F]飞镖游戏";
            else if(index==1)
            return "在 [E71E1D]4回合[-]内完成飞镖游戏";

            break;


       case 2:
            if(index==0)
            return "去[36D80F]骑手范围[-] 游戏";
            else if(index==1)
            return "在竞赛中至少获得[E71E1D]银奖[-]";

            break;

        case 3:
            if(index==0)
            return "去 [36D80F]快速拔枪游戏";
            else if(index==1)
            return "通过快速拔枪游戏的全部[E71E1D]5 回合[-]";

            break;

        case 4:
            if(index==0)
            return "去 [17B5FF]森林[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人[-]";


            break;

            case 5:
            if(index==0)
            return "去 [17B5FF]墓地[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人和僵尸[-]";
            else if(index==2)
            return "杀死所有[E71E1D]敌人和僵尸[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人和僵尸[-]";


            break;

            case 6:
            // Indices 1 and 2 ask for five wolf pelts with identical text, so the index alone
            // separates the two steps.
            if(index==0)
            return "进入 [17B5FF]墓地[-]";
            else if(index==1)
            return "收集5张 [36D80F]狼皮[-]";
            else if(index==2)
            return "收集5张 [36D80F]狼皮[-]";
            else if(index==3)
            return "返回到 [36D80F]Quentin[-]那儿";


            break;


            case 7:
            if(index==0)
            return "去 [17B5FF]森林[-]";
            else if(index==1)
            return "收集1张 [36D80F]熊皮[-]";
            else if(index==2)
            return "返回到 [36D80F]Quentin[-]那儿";


            break;


            case 8:
            if(index==0)
            return "去 [17B5FF]监狱[-]";
            else if(index==1)
            return "收集1张 [36D80F]美洲豹皮[-]";
            else if(index==2)
            return "返回到 [36D80F]Quentin[-]那儿";


            break;


            case 9:
            // Eight steps, indices 0 to 7, moving between two places before returning.
            if(index==0)
            return "去 [17B5FF]墓地[-]";
            else if(index==1)
            return "杀死所有[E71E1D]僵尸";
            else if(index==2)
            return "去找 [36D80F]Chuck[-]";
            else if(index==3)
            return "Chuck不在这儿, 去 [17B5FF]洞穴[-]";
            else if(index==4)
            return "杀死所有[E71E1D]怪兽[-]";
            else if(index==5)
            return "找到 [36D80F]Chuck[-]";
            else if(index==6)
            return "清除所有[E71E1D]怪兽[-]并和 [36D80F]Chuck[-]交谈";
            else if(index==7)
            return "摆脱 [E71E1D]怪兽[-] 并返回到 [36D80F]Norris[-]那儿";

            break;


            case 10:
            if(index==0)
            return "去查看 [17B5FF]洞穴[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人和怪兽[-]";
            else if(index==2)
            return "去[17B5FF]洞穴[-]更深处";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人和怪兽[-]";
            else if(index==4)
            return "杀死所有 [E71E1D]敌人和怪兽[-]";
            else if(index==5)
            return "杀死所有 [E71E1D]敌人和怪兽[-]";

            break;

            case 11:
            // All five indices return the same timed objective, so here the index counts steps
            // while the wording never changes.
            if(index==0)
            return "在3分钟之内杀死所有 [E71E1D]僵尸[-]";
            else if(index==1)
            return "在3分钟之内杀死所有 [E71E1D]僵尸[-]";
            else if(index==2)
            return "在3分钟之内杀死所有 [E71E1D]僵尸[-]";
            else if(index==3)
            return "在3分钟之内杀死所有 [E71E1D]僵尸[-]";
            else if(index==4)
            return "在3分钟之内杀死所有 [E71E1D]僵尸[-]";

            break;

            case 12:
            // Seven indices, 0 to 6, all returning the same timed objective.
            if(index==0)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";
            else if(index==1)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";
            else if(index==2)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";
            else if(index==3)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";
            else if(index==4)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";
            else if(index==5)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";
            else if(index==6)
            return "在3分钟之内杀死所有 [E71E1D]怪物[-]";

            break;


            case 13:
            if(index==0)
            return "在3分钟之内杀死所有 [E71E1D]敌人[-]";
            else if(index==1)
            return "在3分钟之内杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "在3分钟之内杀死所有 [E71E1D]敌人[-]";
            else if(index==3)
            return "在3分钟之内杀死所有 [E71E1D]敌人[-]";
            else if(index==4)
            return "在3分钟之内杀死所有 [E71E1D]敌人[-]";
            else if(index==5)
            return "在3分钟之内杀死所有 [E71E1D]敌人[-]";


            break;

            case 14:
            // Five steps, indices 0 to 4, ending with a return step.
            if(index==0)
            return "去[17B5FF]森林[-] 找到另一个陌生人";
            else if(index==1)
            return "杀死途中的所有[E71E1D]敌人[-]";
            else if(index==2)
            return "去 [17B5FF]森林[-]找到另一个陌生人";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人[-] 找到另一个陌生人";
            else if(index==4)
            return "回到陌生人身边";

            break;

            case 15:
            if(index==0)
            return "查看 [17B5FF]洞穴[-]";
            else if(index==1)
            return "查看 [17B5FF]洞穴[-]";
            else if(index==2)
            return "杀死所有的 [E71E1D]敌人[-]并查看掉落物";
            else if(index==3)
            return "去[17B5FF]洞穴[-]更深处";
            else if(index==4)
            return "杀死所有 [E71E1D]敌人[-]并查看他们的掉落物";
            else if(index==5)
            return "杀死所有 [E71E1D]敌人[-]并查看他们的掉落物";
            else if(index==6)
            return "杀死所有 [E71E1D]敌人[-]并查看他们的掉落物";
            else if(index==7)
            return "返回到 [36D80F]Quentin[-]那儿";

            break;

            case 16:
            // Ten steps, the longest branch chain, indices 0 to 9; indices 8 and 9 return
            // identical text, and index 4 differs from them by one space.
            if(index==0)
            return "去 [17B5FF]墓地[-]";
            else if(index==1)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==2)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==3)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==4)
            return "返回到 [36D80F]坦白的[-]那儿";
            else if(index==5)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==6)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==7)
            return "杀死所有 [E71E1D]敌人[-]";
            else if(index==8)
            return "返回到[36D80F]坦白的[-]那儿";
            else if(index==9)
            return "返回到[36D80F]坦白的[-]那儿";

            break;

        }


        // Reached for an ID outside 0 to 16 or an index past a mission's last step; as in the main
        // lookup, both give string.Empty.
        return string.Empty;
    }
}
