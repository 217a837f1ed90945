// One short test a job of the game, each through the game's own code as the example joins it.
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : GameTest
{
    [Fact]
    public void StartingLoadsGameSceneRequestsAdsShowsArrowsAndRestoresHintCount()
    {
        PlayerPrefs.SetInt("HintCt", 5);
        Player.Boot();
        var printed = Output();
        Assert.Contains("slider LoadScene = 0.9", printed);
        Assert.Equal("Scenes/GameScene", Host.sceneName);
        Assert.Contains("ad: banner requested", printed);
        Assert.Contains("ad: interstitial requested", printed);
        Assert.True(printed.IndexOf("shown turnLBtn") > printed.IndexOf("hidden turnLBtn"));
        Assert.True(Active("turnRBtn"));
        Assert.Equal(5, Get<HintManager>().getHintCt());
    }

    [Fact]
    public void TurningSlidesTheNextRoomInWrapsAtTheEndsAndIgnoresTapsDuringAMove()
    {
        Start();
        Tap("GameManager turnL");
        Assert.True(Active("Room03"));
        Assert.False(Active("Room00"));
        var game = Get<GameManager>();
        game.turnR();
        game.turnR();
        Host.RunUntilIdle(30);
        Assert.True(Active("Room00"));
        Assert.False(Active("Room01"));
    }

    [Fact]
    public void ZoomingFadesPanelsInAndOutAndTheSideRoomsOpenFromTheirDoors()
    {
        Start();
        Tap("GameManager pushZoom00Btn 1");
        Assert.Equal(1, Alpha("R00_Door00_00"));
        Assert.True(Active("zoomDBtn"));
        Assert.False(Active("turnLBtn"));
        Tap("GameManager zoomDown");
        Assert.Equal(0, Alpha("R00_Door00_00"));
        Assert.True(Active("turnLBtn"));
        foreach (var (door, panel, room) in new[] { ("Btn_R03_GoStorage", "FloorPanel04", "Room03"),
            ("Btn_R01_GoKitchen", "FloorPanel05", "Room01"), ("Btn_R02_GoVip", "FloorPanel06", "Room02") })
        {
            Tap("GameManager " + door);
            Assert.Equal(1, Alpha(panel));
            Assert.True(Active("zoomDBtn"));
            Tap("GameManager zoomDown");
            Assert.Equal(0, Alpha(panel));
            Assert.True(Active(room));
        }
    }

    [Fact]
    public void PickingUpPutsTheItemInTheFirstFreeSlotAndAdvancesTheHint()
    {
        Start();
        var printed = Tap("GameManager Btn_R02_Get_DogPlate_00");
        Assert.Equal("Item_DogPlate_00", Slots[0]);
        Assert.False(Active("Btn_Get_DogPlate_00"));
        Assert.False(Active("Image_Get_DogPlate_00"));
        Assert.Contains("sound: getItemClip", printed);
        Assert.Equal(0, Get<HintManager>().getHintCt());
        Tap("GameManager Btn_R02_Get_Knife_00");
        Assert.Equal("Item_Knife_00", Slots[1]);
        Assert.Equal(1, Get<HintManager>().getHintCt());
    }

    [Fact]
    public void AnInventorySlotSelectsOpensAndClosesAndTheKnifeTurnsOver()
    {
        Start("Item_Knife_00");
        Tap("ItemManager pushItemBtn00");
        Assert.Equal("Item_Knife_00", Get<ItemManager>().getSelectItemName());
        Assert.Equal(1, Find("ItemListButton00").GetComponent<Image>().color.a);
        Tap("ItemManager pushItemBtn00");
        Assert.True(Active("ItemPanel"));
        Assert.True(Active("Item_Knife_00"));
        Assert.Equal("It's a knife.", Text("ItemText"));
        Tap("GameManager Btn_Knife_00");
        Assert.True(Active("Item_Knife_01"));
        Assert.False(Active("Item_Knife_00"));
        Tap("ItemManager pushCloseBtn");
        Assert.False(Active("ItemPanel"));
        Assert.Equal("", Get<ItemManager>().getSelectItemName());
    }

    [Fact]
    public void TheSelectedItemIsUsedUpWhereItFitsAndAWrongItemChangesNothing()
    {
        Start("Item_DogPlate_00", "Item_Knife_00");
        Tap("GameManager Btn_R03_StorageDoor00_00", "ItemManager pushItemBtn01", "GameManager Btn_R03_StorageDoor00_01");
        Assert.False(Flag("setDogPlate00"));
        Assert.Equal("Item_DogPlate_00", Slots[0]);
        Tap("ItemManager pushItemBtn00", "GameManager Btn_R03_StorageDoor00_01");
        Assert.True(Flag("setDogPlate00"));
        Assert.Null(Slots[0]);
        Assert.True(Active("Set_DogPlate_00"));
        Assert.Equal(1, Alpha("R03_StorageDoor00_01"));
        Assert.Equal(0, Alpha("R03_StorageDoor00_00"));
    }

    [Fact]
    public void EachDialTapTurnsOneDialAndTheRightSettingOpens()
    {
        Start();
        Tap("GameManager Btn_R02_Desk00_00", "GameManager Btn_R02_Desk00Height 0");
        Assert.Equal("Sp_Desk00_Num_1", Find("Image_Desk00_0").GetComponent<Image>().sprite.name);
        Tap("GameManager Btn_R05_StoveKnob 2");
        Assert.Equal(-45, Find("Image_Knob_2").transform.eulerAngles.z);
        Dial("Btn_R02_Desk00Height", 1, 1, 0, 2, 1);
        Assert.True(Flag("checkDesk00"));
        Assert.Equal(1, Alpha("R02_Desk00_01"));
    }

    [Fact]
    public void TheRightTapOrderOpensTheFountain()
    {
        Start();
        Order("Btn_R02_FountainNum00", 1, 1, 0, 1, 0, 0);
        Assert.True(Flag("checkFountain"));
        Assert.Equal("sp_Room02_01", Find("Room02").GetComponent<Image>().sprite.name);
        Assert.Equal(1, Alpha("R02_Fountain00_02"));
    }

    [Fact]
    public void TheRegisterOpensOnItsCode()
    {
        Start();
        foreach (var digit in "25131") Tap("GameManager Btn_R01_RegisterNum " + digit);
        Assert.Equal("25131", Text("NumText01"));
        Tap("GameManager Btn_R01_Enter");
        Assert.True(Flag("Btn_R01_Register00_02"));
        Assert.Equal(1, Alpha("R01_Register00_02"));
    }

    [Fact]
    public void ACutSceneFadesItsFramesInOneAfterAnotherThenHandsOverItsItem()
    {
        Start("Item_Coin00_00");
        var printed = Tap("GameManager turnL", "GameManager Btn_R03_StorageDoor00_00", "GameManager Btn_R03_GoStorage", "GameManager Btn_R04_Cow00_00",
            "ItemManager pushItemBtn00", "GameManager Btn_R04_Cow00_01");
        var frames = new[] { "faded in Movie_Cow00_00", "faded in Movie_Cow00_01", "faded in Movie_Cow00_02", "hidden Movie_Panel" };
        Assert.All(frames, f => Assert.Contains(f, printed));
        Assert.True(frames.Select(f => printed.IndexOf(f)).SequenceEqual(frames.Select(f => printed.IndexOf(f)).OrderBy(i => i)));
        Assert.False(Active("Movie_Cow00_02"));
        Assert.Equal("Item_Chocolate_00", Slots[0]);
        Assert.True(Active("Item_Chocolate_00"));
    }

    [Fact]
    public void TheLastKeyOpensTheDoorToTheCreditSceneAndWithoutItTheDoorSaysNo()
    {
        Start("Item_LastKey_00");
        Tap("GameManager Btn_R00_Door00_00");
        Assert.Contains("sound: doNotOpenClip", Tap("GameManager Btn_R00_Door00_01"));
        Assert.Equal("Scenes/GameScene", Host.sceneName);
        var printed = Tap("ItemManager pushItemBtn00", "GameManager Btn_R00_Door00_01");
        Assert.Contains("sound: keyOpenClip", printed);
        Assert.Equal("CreditScene", Host.sceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("HappyEnd"));
    }

    [Fact]
    public void TheBonusStageGrantsAllProgressAndFiveMarshmallowsOpenTheDoor()
    {
        PlayerPrefs.SetInt("BonusGame", 1);
        Start("Item_LastKey_00");
        Assert.True(Flag("checkFreezer"));
        Assert.Null(Slots[0]);
        Assert.Equal("sp_Room06_01", Find("FloorPanel06").GetComponent<Image>().sprite.name);
        Tap("GameManager Btn_R01_Get_ExtraItem_00", "GameManager Btn_R02_Get_ExtraItem_01", "GameManager Btn_R03_Get_ExtraItem_02",
            "GameManager Btn_R04_Get_ExtraItem_03");
        Assert.False(Flag("isExtraEnd"));
        Assert.True(Active("Btn_Get_ExtraItem_04"));
        Tap("GameManager Btn_R06_Get_ExtraItem_04", "GameManager Btn_R00_Door00_00", "GameManager Btn_R00_Door00_01");
        Assert.Equal("CreditScene", Host.sceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("BonusEnd"));
    }

    [Fact]
    public void AFreshGameSceneResumesTheSlotsAndTheSolvedSteps()
    {
        Start();
        Tap("GameManager Btn_R02_Get_DogPlate_00", "GameManager Btn_R03_Get_PigPlate_00", "ItemManager pushItemBtn00");
        Dial("Btn_R02_Desk00Height", 2, 1, 0, 2, 1);
        Order("Btn_R02_FountainNum00", 1, 1, 0, 1, 0, 0);
        Host.Quit();
        Player.Boot();
        Assert.Equal(new[] { "Item_DogPlate_00", "Item_PigPlate_00", null, null, null }, Slots);
        Assert.Equal("", Get<ItemManager>().getSelectItemName());
        Assert.False(Active("Btn_Get_DogPlate_00"));
        Assert.Equal("sp_Room03_01", Find("Room03").GetComponent<Image>().sprite.name);
        Tap("GameManager turnR", "GameManager turnR", "GameManager Btn_R02_Desk00_00");
        Assert.Equal(1, Alpha("R02_Desk00_01"));
    }

    [Fact]
    public void AHintShowsAfterTheRewardFilmAnswersWithTheMusicPausedMeanwhile()
    {
        Start();
        var printed = Tap("HintManager setHintNum 1", "Moviepop PushAdsense");
        Assert.True(Active("hintCanvas"));
        Assert.Equal("Let's see the light.", Text("HintText"));
        Assert.True(printed.IndexOf("audio: BGM paused") < printed.IndexOf("audio: BGM resumed"));
    }

    [Fact]
    public void TheMenuOpensAndClosesAndTheAdItHidAComesBack()
    {
        Start();
        Assert.Contains("ad: set native movie at 20, 98 size 600 x 100", Tap("GameManager turnL"));
        var printed = Tap("GameManager menuOpen");
        Assert.True(Active("MenuCanvas"));
        Assert.Contains("ad: hide native movie", printed);
        Assert.Contains("ad: set native movie at 20, 518 size 600 x 100", printed);
        printed = Tap("GameManager menuClose");
        Assert.False(Active("MenuCanvas"));
        Assert.Contains("ad: set native movie at 20, 98 size 600 x 100", printed);
        Assert.Contains("ad: set native movie at 20, 518 size 600 x 100", Tap("GameManager showHintNative"));
    }

    [Fact]
    public void AdsAreAskedForAtTheFrameComputedFromThePanelAndTheScreen()
    {
        Application.systemLanguage = SystemLanguage.Japanese;
        Start();
        Assert.Contains("ad: add custom size ad at 20, 98 size 600 x 100", Tap("GameManager turnL"));
        Assert.Contains("ad: hide custom size ad 0", Tap("GameManager pushZoom00Btn 0"));
        Assert.Contains("ad: show custom size ad 0", Tap("GameManager zoomDown"));
        Assert.Contains("ad: set native movie frame at 20, 658 size 600 x 100", Tap("GameManager showNative 2"));
    }

    [Fact]
    public void TheReviewButtonsOpenTheStorePages()
    {
        Start();
        Assert.Contains("open URL: market://details?id=YOUR_PACKAGE_NAME", Tap("ReviewBtnObject goReviewBtn"));
        Assert.Contains("open URL: market://details?id=com.example.app", Tap("ReviewManager RequestReview"));
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.Contains("open URL: https://itunes.apple.com/jp/app/itunes-u/idYOUR_APP_ID?action=write-review", Tap("ReviewBtnObject goReviewBtn"));
    }

    [Fact]
    public void AMemoryWarningLogsCollectsAndUnloads()
    {
        Start();
        var printed = Tap("MemoryWarningReciever DidReceiveMemoryWarning low");
        Assert.Contains("メモリやばいってよ:low", printed);
        Assert.Contains("GCするよ", printed);
        Assert.Contains("使ってなさそうなアセットを開放するよ", printed);
    }

    [Fact]
    public void TheSliderStartsAtHalfAndLogsEachNewValue()
    {
        Start();
        Assert.Equal(0.5f, Find("SliderScript").GetComponent<Slider>().value);
        Assert.Contains("lever0.8", Tap("SliderScript value 0.8"));
    }

    [Fact]
    public void TheGizmoIsAYellowWireSphereAtTheObject()
    {
        Start();
        Assert.Contains("gizmo: wire sphere at (0, 0, 0) radius 0.3 " + Color.yellow, Tap("Gizmo OnDrawGizmos"));
    }

    [Fact]
    public void TheZoomChecksAnswerOnlyForTheirItem()
    {
        Start();
        var mystery = Get<MysteryManager>();
        Assert.True(mystery.isZoom_Door_00("Item_DoorKey_00"));
        Assert.False(mystery.isZoom_Door_00("Item_Mugcup_01"));
        Assert.True(mystery.isZoom_Machine_00_Shine("Item_Mugcup_01"));
        Assert.False(mystery.isZoom_Machine_00_Shine("Item_DoorKey_00"));
    }

    [Fact]
    public void EachSoundPlaysItsOwnClipOnce()
    {
        Start();
        var sounds = new[] { "PlaymoveAudio", "PlayDecisionAudio", "PlayGetItemAudio", "PlayOpenDoorAudio", "PlayDoNotOpenAudio",
            "PlayKeyOpen", "PlaySwitchOn", "PlayCoverOpenAudio", "PlayPushButtonAudio", "PlayKnobAudio", "PlayPutCupAudio" };
        var clips = sounds.Select(s => Tap("SoundManager " + s).Trim()).ToArray();
        Assert.All(clips, c => Assert.StartsWith("sound: ", c));
        Assert.Equal(sounds.Length, clips.Distinct().Count());
    }

    [Fact]
    public void AWholeGameCanBePlayedWithTapsAloneToTheCreditScene()
    {
        Start();
        foreach (var line in File.ReadAllLines("walkthrough.txt")) Player.Execute(line);
        Assert.Equal("CreditScene", Host.sceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("HappyEnd"));
        Assert.DoesNotContain("error", Output());
    }
}
