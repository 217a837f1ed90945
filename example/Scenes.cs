// The host's part: the loading scene and GameScene, built in code as Unity would load them from
// their scene files. Sprites and clips are blank placeholders named after their field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Panel names for each zoom-panel array field of GameManager, in array order. A name's
    /// position in its string is its index in the field, and each name becomes a Panel.
    /// </summary>
    static readonly Dictionary<string, string> zoomPanels = new Dictionary<string, string>
    {
        ["floor00Zoom00"] = "R00_ChocolateBox00_00 R00_Door00_00 R00_GiftBox00_00 R00_House00_00 R00_Shelf00_00",
        ["floor00Zoom01"] = "R00_Door00_01 R00_House00_01",
        ["floor01Zoom00"] = "R01_KitchenDoor00_00 R01_Light00_00 R01_OrangeChocolat00_00 R01_Register00_00 R01_Showcase00_00",
        ["floor01Zoom01"] = "R01_KitchenDoor00_01 R01_Register00_01",
        ["floor01Zoom02"] = "R01_KitchenDoor00_02 R01_Register00_02",
        ["floor02Zoom00"] = "R02_Cake00_00 R02_Desk00_00 R02_Fountain00_00 R02_Shelf01_00 R02_VipDoor00_00",
        ["floor02Zoom01"] = "R02_Cake00_01 R02_Desk00_01 R02_Fountain00_01 R02_VipDoor00_01",
        ["floor02Zoom02"] = "R02_Fountain00_02 R02_VipDoor00_02",
        ["floor02Zoom03"] = "R02_Fountain00_03",
        ["floor03Zoom00"] = "R03_Cake01_00 R03_Shelf02_00 R03_StorageDoor00_00 R03_Table00_00",
        ["floor03Zoom01"] = "R03_Cake01_01 R03_StorageDoor00_01 R03_Table00_01",
        ["floor03Zoom02"] = "R03_StorageDoor00_02",
        ["floor04Zoom00"] = "R04_Box00_00 R04_Calendar00_00 R04_Clock00_00 R04_Cow00_00",
        ["floor04Zoom01"] = "R04_Box00_01",
        ["floor05Zoom00"] = "R05_Bowl00_00 R05_Cake02_00 R05_Oven00_00 R05_RefrigeratorAll00_00 R05_Stove00_00",
        ["floor05Zoom01"] = "R05_Bowl00_01 R05_Cake02_01 R05_Freezer00_01 R05_Oven00_01 R05_Refrigerator00_01 R05_Stove00_01",
        ["floor05Zoom02"] = "R05_Bowl00_02 R05_Freezer00_02 R05_Oven00_02",
        ["floor05Zoom03"] = "R05_Bowl00_03 R05_Freezer00_03 R05_Oven00_03",
        ["floor05Zoom04"] = "R05_Bowl00_04",
        ["floor05Zoom05"] = "R05_Bowl00_05",
        ["floor06Zoom00"] = "R06_Bear00_00 R06_Cabinet00_00 R06_Map00_00 R06_Shelf03_00 R06_Table01_00",
        ["floor06Zoom01"] = "R06_Bear00_01 R06_Cabinet00_01 R06_Table01_01",
        ["floor06Zoom02"] = "R06_Bear00_02 R06_Table01_02",
        ["floor06Zoom03"] = "R06_Bear00_03",
    };

    /// <summary>
    /// Lengths for the other array fields, by field name. Build throws KeyNotFoundException for a
    /// Sprite[] or GameObject[] field found in neither table.
    /// </summary>
    static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
    {
        ["Image_Desk00"] = 5, ["Image_Storage00"] = 6, ["Image_Box"] = 4, ["Image_KitchenDoor00"] = 4,
        ["Image_VipDoor00"] = 9, ["Image_Bear00"] = 3, ["Image_Knob"] = 3,
        ["Image_FountainCt"] = 6, ["Image_CabinetCt"] = 5, ["Image_FreezerCt"] = 8,
        ["Sp_Desk00_Num"] = 3, ["Sp_Storage00_Num"] = 4, ["Sp_Box00_Num"] = 10, ["Sp_Box00_Alpha"] = 10,
        ["Sp_KitchenDoor00_Num"] = 8, ["Sp_VipDoor00_Num"] = 4, ["Sp_Bear00_Num"] = 10,
    };

    /// <summary>
    /// Feeds both ItemSprite and ItemTargetPanel, so the sprite and the target panel at the same
    /// index share one name.
    /// </summary>
    static readonly string[] itemNames =
    {
        "Item_Battery_00", "Item_CardKey_00", "Item_ChocoCup_00", "Item_ChocoMold_00", "Item_ChocoMold_01",
        "Item_ChocolateKey_00", "Item_Chocolate_00", "Item_Chocolate_01", "Item_Coin00_00", "Item_Coin01_00",
        "Item_CowPlate_00", "Item_Cup_00", "Item_DogPlate_00", "Item_Driver_00", "Item_ExtraItem_00",
        "Item_ExtraItem_01", "Item_ExtraItem_02", "Item_ExtraItem_03", "Item_ExtraItem_04",
        "Item_FondantChocolat_00", "Item_Handle_00", "Item_Knife_00", "Item_Knife_01", "Item_LastKey_00",
        "Item_Milk_00", "Item_Mold_00", "Item_PigPlate_00", "Item_Screw_00", "Item_SmallKey_00",
    };

    /// <summary>Registers both scenes with the engine stand-in, under the names the code loads them by.</summary>
    public static void Register()
    {
        Host.sceneBuilders["LoadingScene"] = BuildLoadingScene;
        Host.sceneBuilders["Scenes/GameScene"] = BuildGameScene;
    }

    static void BuildLoadingScene()
    {
        var loader = new GameObject("LoadScene");
        // LoadScene is added, and so already handed to Host.Awake, before the Slider exists and is
        // assigned to its slider field.
        loader.AddComponent<LoadScene>().slider = loader.AddComponent<Slider>();
        // Baselining last means the loading screen's objects are not reported as newly shown;
        // BuildGameScene ends the same way.
        Player.Baseline();
    }

    static GameObject Plain(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static GameObject WithImage(string name, bool active = true)
    {
        var o = Plain(name, active);
        o.AddComponent<Image>();
        return o;
    }

    static GameObject Panel(string name)
    {
        var o = WithImage(name);
        o.AddComponent<RectTransform>();
        var group = o.AddComponent<CanvasGroup>();
        // Starts at alpha 0 with input off, so Show skips it until its alpha rises, and Report
        // then prints it as faded in.
        group.alpha = 0;
        group.interactable = false;
        group.blocksRaycasts = false;
        return o;
    }

    static GameObject Rect(string name, float x, float y, float width, float height)
    {
        var o = Plain(name);
        var rect = o.AddComponent<RectTransform>();
        // Used for the panelObj rows and the three buttons; position and size are fixed numbers,
        // not read from any layout.
        rect.localPosition = new Vector3(x, y, 0);
        rect.sizeDelta = new Vector2(width, height);
        return o;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static Sprite Blank(string name)
    {
        return new Sprite { name = name };
    }

    // One GameManager field: an object (or array of them) named after the field, in its first state.
    static object Build(FieldInfo field)
    {
        string n = field.Name;
        // Dispatch checks the field type first, then names in a fixed order. Where rules overlap,
        // the earlier one wins; for example, Movie_Panel is caught by the exact-name rule before
        // the Movie_ prefix rule.
        if (field.FieldType == typeof(Sprite)) return Blank(n);
        if (field.FieldType == typeof(Sprite[]))
            return Enumerable.Range(0, arraySizes[n]).Select(i => Blank(n + "_" + i)).ToArray();
        if (field.FieldType == typeof(GameObject[]))
        {
            if (n == "roomObjects")
                return Enumerable.Range(0, 4).Select(i =>
                {
                    // Four rooms, Room00 to Room03, each with a sprite of its own name; only
                    // Room00 is shown at the start.
                    var room = WithImage("Room0" + i, i == 0);
                    room.AddComponent<RectTransform>();
                    room.GetComponent<Image>().sprite = Blank("Room0" + i);
                    return room;
                }).ToArray();
            if (zoomPanels.TryGetValue(n, out var names)) return names.Split(' ').Select(Panel).ToArray();
            // Remaining object arrays get field_index objects with an Image. Names ending in Ct
            // start hidden, so Image_FountainCt gives six inactive objects, Image_FountainCt_0 to
            // _5.
            return Enumerable.Range(0, arraySizes[n]).Select(i => WithImage(n + "_" + i, !n.EndsWith("Ct"))).ToArray();
        }
        if (n.StartsWith("FloorPanel")) return Panel(n);
        if (n.StartsWith("panelObj"))
        {
            // Substring(8) drops the eight letters of panelObj, and int.Parse throws if what
            // follows is not a number. The rows sit 280 apart: panelObj0 at y 420, panelObj1 at
            // 140, panelObj2 at -140, and panelObj3 at 0.
            int i = int.Parse(n.Substring(8));
            return Rect(n, 0, i == 3 ? 0 : 420 - 280 * i, 600, 100);
        }
        if (n == "turnLBtn" || n == "turnRBtn" || n == "zoomDBtn") return Rect(n, 0, 0, 100, 100);
        if (n == "Movie_Panel" || n == "fadeCanvas" || n == "MenuCanvas") return Plain(n, false);
        if (n.StartsWith("Movie_"))
        {
            var movie = Plain(n);
            movie.AddComponent<RectTransform>();
            // Movie_ objects other than Movie_Panel start active but at alpha 0.
            movie.AddComponent<CanvasGroup>().alpha = 0;
            return movie;
        }
        if (n == "NumText01")
        {
            var display = Plain(n);
            display.AddComponent<Text>().text = "0";
            return display;
        }
        if (n.StartsWith("Set_")) return WithImage(n, false);
        if (n.StartsWith("Btn_") || n.StartsWith("Image_"))
            return WithImage(n, !n.Contains("ExtraItem") && !n.EndsWith("Get_ChocolateKey_00"));
        // Every other field gets a plain GameObject, so each remaining public instance field of
        // GameManager must accept a GameObject, or SetValue throws ArgumentException.
        return Plain(n);
    }

    static void BuildGameScene()
    {
        // Built first because ItemManager, GameManager and Moviepop all receive it.
        var hintManager = Add<HintManager>("HintManager");

        var itemManager = Add<ItemManager>("ItemManager");
        itemManager.ItemPanel = Plain("ItemPanel", false);
        itemManager.itemBackPanel = Plain("itemBackPanel", false);
        itemManager.TextBox = Plain("TextBox", false);
        itemManager.ItemImagePanel = WithImage("ItemImagePanel");
        itemManager.Text = Plain("ItemText");
        itemManager.Text.AddComponent<Text>();
        itemManager.ItemSprite = itemNames.Select(Blank).ToArray();
        itemManager.ItemTargetPanel = itemNames.Select(n => Plain(n, false)).ToArray();
        itemManager.ItemListButton = Enumerable.Range(0, 5).Select(i => WithImage("ItemListButton0" + i)).ToArray();
        itemManager.hintManager = hintManager;

        var gameManager = Add<GameManager>("GameManager");
        // ItemManager and GameManager point at each other, so this link is made once both exist;
        // GameManager's ItemManager field is filled in the loop below.
        itemManager.GameObj = gameManager.gameObject;
        // GetFields with Public and Instance includes inherited public fields. The two fields
        // named here get the managers built above, and all others come from Build.
        foreach (var field in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.Name == "ItemManager") field.SetValue(gameManager, itemManager.gameObject);
            else if (field.Name == "hintManager") field.SetValue(gameManager, hintManager);
            else field.SetValue(gameManager, Build(field));
        }

        var moviepop = Add<Moviepop>("Moviepop");
        moviepop.hintCanvas = Plain("hintCanvas", false);
        moviepop.HintText = Plain("HintText");
        moviepop.HintText.AddComponent<Text>();
        moviepop.hintManager = hintManager;

        var sound = Add<SoundManager>("SoundManager");
        sound.seSource = sound.gameObject.AddComponent<AudioSource>();
        sound.bgmSource = Add<AudioSource>("BGM");
        // Each public AudioClip field gets a clip named after the field, so a PlayOneShot prints,
        // for example, sound: moveClip.
        foreach (var clip in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            clip.SetValue(sound, new AudioClip { name = clip.Name });

        // FadeManager's CanvasGroup starts at 0, so its fade runs from transparent to opaque.
        Add<FadeManager>("FadeManager").gameObject.AddComponent<CanvasGroup>().alpha = 0;
        Add<AdfurikunUtility>("AdfurikunUtility");
        Add<AdfurikunMovieNativeAdViewUtility>("AdfurikunMovieNativeAdViewUtility");
        Add<AdfurikunMovieRewardUtility>("AdfurikunMovieRewardUtility");
        Add<ReviewManager>("ReviewManager");
        Add<ReviewBtnObject>("ReviewBtnObject");
        Add<MemoryWarningReciever>("MemoryWarningReciever");
        Add<MysteryManager>("MysteryManager");
        Add<Gizmo>("Gizmo");
        var sliderScript = Add<SliderScript>("SliderScript");
        sliderScript.slider = sliderScript.gameObject.AddComponent<Slider>();
        Player.Baseline();
    }
}
