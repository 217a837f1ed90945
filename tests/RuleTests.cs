// The rules that the jobs rest on: answers, tap rows, the keypad, the slots, the texts and the reward film's answers.
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Status = AdfurikunMovieRewardUtility.ADF_MovieStatus;

public class RuleTests : GameTest
{
    public static TheoryData<string, string, int[]> Dials => new TheoryData<string, string, int[]>
    {
        { "Btn_R02_Desk00Height", "checkDesk00", new[] { 2, 1, 0, 2, 1 } },
        { "Btn_R03_Storage00", "checkStorage00", new[] { 0, 2, 3, 1, 3, 2 } },
        { "Btn_R04_Box", "checkBox00", new[] { 1, 9, 3, 8 } },
        { "Btn_R01_KitchenDoor00Alpha00", "checkKitchenDoor00", new[] { 1, 3, 6, 7 } },
        { "Btn_R02_VipDoor00Alpha00", "checkVipDoor00", new[] { 3, 0, 1, 1, 2, 0, 3, 0, 3 } },
        { "Btn_R06_Bear00Num", "checkBear00", new[] { 5, 2, 3 } },
        { "Btn_R05_StoveKnob", "isOkKnob", new[] { 1, 4, 6 } },
    };

    [Theory, MemberData(nameof(Dials))]
    public void EachDialAnswerOpensAndANearMissDoesNot(string method, string flag, int[] answer)
    {
        Start();
        var nearMiss = answer.ToArray();
        // Only the last dial is one below the answer. Every answer listed ends above zero, so the
        // near miss never goes negative.
        nearMiss[^1]--;
        Dial(method, nearMiss);
        Assert.False(Flag(flag));
        // One more tap on the last dial must raise it by exactly one. For example, the box goes
        // from 1,9,3,7 to 1,9,3,8.
        Tap("GameManager " + method + " " + (answer.Length - 1));
        Assert.True(Flag(flag));
    }

    public static TheoryData<string, string, string, string, int[]> TapRows => new TheoryData<string, string, string, string, int[]>
    {
        { "Btn_R02_FountainNum00", "Btn_R02_RestFountain00", "Image_FountainCt", "checkFountain", new[] { 1, 1, 0, 1, 0, 0 } },
        { "Btn_R06_CabinetNum00", "Btn_R06_resetCabinet", "Image_CabinetCt", "checkCabinet", new[] { 1, 2, 0, 3, 0 } },
        { "Btn_R05_Freezer00", "Btn_R05_RestFreezer00", "Image_FreezerCt", "checkFreezer", new[] { 2, 0, 1, 0, 1, 2, 1, 0 } },
    };

    [Theory, MemberData(nameof(TapRows))]
    public void AWrongFullRowClearsTheMarksAndStartsAgainAndTheResetClearsAtOnce(string method, string reset, string marks, string flag, int[] answer)
    {
        Start();
        var wrong = answer.ToArray();
        // This changes only the first tap and keeps it within 0..2. For example, the fountain's
        // first tap goes from 1 to 2 and the freezer's from 2 to 0.
        wrong[0] = (wrong[0] + 1) % 3;
        Order(method, wrong);
        Assert.False(Flag(flag));
        // A full wrong row must leave every mark off, not just the last one.
        Assert.All(Enumerable.Range(0, answer.Length), i => Assert.False(Active(marks + "_" + i)));
        Order(method, answer[0], answer[1]);
        // Marks count from zero, so the second tap lights mark _1.
        Assert.True(Active(marks + "_1"));
        // GetMethod(string) finds only public methods, so the reset must stay public under this
        // name.
        typeof(GameManager).GetMethod(reset).Invoke(Get<GameManager>(), null);
        Assert.False(Active(marks + "_0"));
        Assert.False(Active(marks + "_1"));
        // After the reset, the full answer must open from an empty row.
        Order(method, answer);
        Assert.True(Flag(flag));
    }

    [Fact]
    public void TheRegisterKeepsAtMostNineDigitsAndAWrongCodeShowsZero()
    {
        Start();
        foreach (var digit in "1234567890") Tap("GameManager Btn_R01_RegisterNum " + digit);
        // Only the last nine digits are kept, so the first "1" drops off.
        Assert.Equal("234567890", Text("NumText01"));
        Tap("GameManager Btn_R01_Enter");
        Assert.Equal("0", Text("NumText01"));
        Assert.False(Flag("Btn_R01_Register00_02"));
    }

    [Fact]
    public void ItemsFillTheSlotsInOrderLeaveThemWhenUsedAndASixthFindsNoSlot()
    {
        Start();
        Tap("GameManager Btn_R02_Get_DogPlate_00", "GameManager Btn_R02_Get_Knife_00", "GameManager Btn_R03_Get_PigPlate_00");
        // Each item takes the first empty slot of the five.
        Assert.Equal(new[] { "Item_DogPlate_00", "Item_Knife_00", "Item_PigPlate_00", null, null }, Slots);
        // Opening the storage door with the dog plate selected uses it up. Its slot empties and
        // its saved entry becomes an empty string.
        Tap("GameManager turnL", "GameManager Btn_R03_StorageDoor00_00", "ItemManager pushItemBtn00", "GameManager Btn_R03_StorageDoor00_01");
        Assert.Equal(new[] { null, "Item_Knife_00", "Item_PigPlate_00", null, null }, Slots);
        Assert.Equal("", PlayerPrefs.GetString("item0"));
        Tap("GameManager Btn_R06_Get_Cup_00", "GameManager Btn_R06_Get_Handle_00", "GameManager Btn_R01_Get_Battery_00",
            "GameManager Btn_R06_Get_Coin01_00");
        // The cup refills slot 0 and the handle and battery fill slots 3 and 4. The coin finds no
        // slot and appears nowhere.
        Assert.Equal(new[] { "Item_Cup_00", "Item_Knife_00", "Item_PigPlate_00", "Item_Handle_00", "Item_Battery_00" }, Slots);
    }

    [Fact]
    public void ASlotSelectsOpensAndClosesAndAnotherSlotTakesTheSelection()
    {
        // The language must be set before Start for the item texts to come out in Japanese.
        Application.systemLanguage = SystemLanguage.Japanese;
        Start("Item_Knife_00", "Item_SmallKey_00");
        Tap("ItemManager pushItemBtn00", "ItemManager pushItemBtn01");
        Assert.Equal("Item_SmallKey_00", Get<ItemManager>().getSelectItemName());
        // An unselected slot dims to alpha 0.4, and the selected one stays at 1.
        Assert.Equal(0.4f, Find("ItemListButton00").GetComponent<Image>().color.a);
        Assert.Equal(1, Find("ItemListButton01").GetComponent<Image>().color.a);
        // A second tap on the selected slot opens its panel. The longer text shows only the first
        // time.
        Tap("ItemManager pushItemBtn01");
        Assert.Equal("小さな鍵だ。\r\n（フォンダンショコラはスタッフが美味しくいただきました。）", Text("ItemText"));
        Tap("ItemManager pushItemBtn01");
        Assert.False(Active("ItemPanel"));
        Tap("ItemManager pushItemBtn01", "ItemManager pushItemBtn01");
        Assert.Equal("小さな鍵だ。", Text("ItemText"));
    }

    [Fact]
    public void TheBagTheMouldAndTheKnifeOnTheFondantGiveWhatTheyHold()
    {
        Start("Item_Chocolate_00", "Item_ChocoMold_00", "Item_FondantChocolat_00", "Item_Knife_00");
        Tap("ItemManager pushItemBtn01", "GameManager Btn_R05_Refrigerator00_01", "GameManager Btn_R05_Set_ChocoMold_00",
            "GameManager zoomDown", "GameManager Btn_R05_Refrigerator00_01", "GameManager Btn_R05_Get_ChocolateKey_00",
            "GameManager zoomDown", "GameManager Btn_R05_Refrigerator00_01");
        Assert.False(Active("Btn_Get_ChocolateKey_00"));
        // The fridge hands back the filled mould in place of the plain one, held in one slot only.
        Assert.Single(Slots, "Item_ChocoMold_01");
        Tap("ItemManager pushItemBtn00", "ItemManager pushItemBtn00", "GameManager Btn_Chocolate_01");
        Assert.True(Active("Item_Chocolate_01"));
        Tap("GameManager Btn_Item_Get_CowPlate_00");
        // Slots 0 to 3 are all held here, so the plate lands in slot 4.
        Assert.Equal("Item_CowPlate_00", Slots[4]);
        Tap("ItemManager pushCloseBtn", "ItemManager pushItemBtn01", "ItemManager pushItemBtn01", "GameManager Btn_ChocolateMold_01");
        Assert.Equal("Item_ChocolateKey_00", Slots[1]);
        Tap("ItemManager pushCloseBtn", "ItemManager pushItemBtn02", "ItemManager pushItemBtn02", "ItemManager pushItemBtn03",
            "GameManager Btn_FondantChocolat_00");
        // Cutting the fondant with the knife turns slot 2 into the small key and frees the knife's
        // slot.
        Assert.Equal(new[] { "Item_Chocolate_00", "Item_ChocolateKey_00", "Item_SmallKey_00", null, "Item_CowPlate_00" }, Slots);
    }

    string HintOrAnswer(int kind)
    {
        // Trim drops the whitespace around the printed text so the exact matches below hold.
        return Tap("HintManager setHintNum " + kind, "HintManager getTextHintOrAns").Trim();
    }

    [Fact]
    public void HintsAndAnswersFollowTheStepAndTheLanguageWithTheBonusAndPastTheEndTexts()
    {
        // The step must be saved before Start so that it is loaded as step 1.
        PlayerPrefs.SetInt("HintCt", 1);
        Start();
        Assert.Equal("If you use a dog's plate as a door, let's see the pattern of the chocolate in the box.", HintOrAnswer(1));
        Assert.Equal("Let's enter the chocolate pattern into the \" Round Square Hexagon (Line Feed) Triangle Hexagon Square \" door.", HintOrAnswer(2));
        // Kind 0 asks for neither a hint nor an answer, so it yields nothing.
        Assert.Equal("", HintOrAnswer(0));
        foreach (var (step, order) in new[] { (0, "high, medium, low, high, medium"), (13, "right, right, left, right, left, left"),
            (16, "right upper → lower left → upper left → lower right → upper left") })
        {
            Tap("HintManager setHintCt " + step);
            Assert.Contains(order, HintOrAnswer(2));
        }
        Tap("HintManager setHintCt 1");
        Application.systemLanguage = SystemLanguage.Japanese;
        Assert.Equal("犬のプレートをドアに使ったら、箱に入ったチョコレートの模様を見てみよう。", HintOrAnswer(1));
        Assert.Equal("チョコレートの模様は「丸四角六角（改行）三角六角四角」ドアに入力しよう。", HintOrAnswer(2));
        // Step 26 is past the last step and gives the closing text.
        Tap("HintManager setHintCt 26");
        Assert.Equal("もう何もないみたい。早く部屋を出よう。", HintOrAnswer(2));
        Application.systemLanguage = SystemLanguage.English;
        Assert.Equal("It looks like nothing anymore. Let 's leave the room soon.", HintOrAnswer(1));
        // The bonus flag is read at call time and overrides the step's text.
        PlayerPrefs.SetInt("BonusGame", 1);
        Assert.Equal("Let's escape from the door looking for 5 items hidden somewhere.", HintOrAnswer(1));
        Assert.Equal("Let's get out of the room looking for 5 items hidden somewhere.", HintOrAnswer(2));
        Application.systemLanguage = SystemLanguage.Japanese;
        Assert.Equal("どこかに隠された５つのアイテムを探して扉から脱出しよう。", HintOrAnswer(1));
    }

    [Fact]
    public void OfflineTheHintAsksForTheInternetAndNoFilmIsAskedFor()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Start();
        var printed = Tap("HintManager setHintNum 1", "Moviepop PushAdsense");
        Assert.True(Active("hintCanvas"));
        Assert.StartsWith("ヒントもしくは答えを見る場合は、インターネットに接続されている必要があります。", Text("HintText"));
        // Offline, no film may be played and the music must not be paused.
        Assert.DoesNotContain("ad: play reward movie", printed);
        Assert.DoesNotContain("paused", printed);
    }

    [Theory]
    [InlineData(Status.MOVIE_FINISHED, true, true, false)]
    [InlineData(Status.PREPARE_FINISHED, false, false, true)]
    [InlineData(Status.PREPARE_ERROR, true, false, true)]
    [InlineData(Status.ANYTIME_SKIP, false, false, false)]
    public void TheRewardFilmsAnswerDecidesTheHintTheInterstitialAndTheMusic(Status status, bool shown, bool interstitial, bool resumed)
    {
        Start();
        Tap("HintManager setHintNum 1");
        // The callback takes the status as an int followed by two strings.
        Find("Moviepop").SendMessage("MovieRewardCallback", new ArrayList { (int)status, "", "" });
        var printed = Output();
        Assert.Equal(shown, Active("hintCanvas"));
        // When the hint is not shown, its text must stay empty.
        Assert.Equal(shown ? "Let's see the light." : "", Text("HintText"));
        Assert.Equal(interstitial, printed.Contains("ad: show interstitial"));
        Assert.Equal(resumed, printed.Contains("audio: BGM resumed"));
    }
}
