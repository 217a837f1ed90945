/*
 * Runs a point-and-click escape scene in Unity. It slides between room views, fades zoom panels in
 * and out, checks puzzle inputs, hands items to ItemManager, and shows or hides ad views depending
 * on what is on screen. Progress is stored in PlayerPrefs as 0/1 ints through getBoolCheck and
 * setBoolCheck, and saveLoad replays those flags onto the scene at start. Every slide or fade
 * clears isMove, starts a DOTween tween and sets isMove back in the tween's completion callback,
 * so another slide or fade requested mid-transition is dropped. fadeInModule and fadeOutPanel pass
 * a numeric code to setFadeInConf and setFadeOutConf, which then set the zoom level, swap floor
 * panels or schedule the next cutscene frame by method name with Invoke. Ad slots are tracked in
 * static flags: a native movie view is used when the system language is not Japanese, and a
 * custom-size ad otherwise.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Public GameObject and Sprite fields are serialized by Unity and must be assigned on the scene
/// object. An unassigned one surfaces as an exception the first time the code touches it, which for
/// saveLoad and setBonusStageLoad is during Start.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Depth of the current zoom: NORMAL is the room or floor view, and ZOOM1 to ZOOM5 are
    /// successive panels opened on top of it. setFadeInConf raises it with codes 1 to 5, and
    /// zoomDown lowers it one level per press.
    /// </summary>
    public enum zoomState{
        NORMAL,
        ZOOM1,
        ZOOM2,
        ZOOM3,
        ZOOM4,
        ZOOM5,
    }
    /// <summary>
    /// Rooms the turn buttons cycle through; roomNum indexes this array and wraps at both ends.
    /// Entries 1, 2 and 3 are also hidden and shown directly when floors 05, 06 and 04 are entered
    /// and left, and saveLoad swaps the sprites of entries 2 and 3, so the array needs at least
    /// four entries in that order.
    /// </summary>
    public GameObject[] roomObjects;
    /// <summary>
    /// Rectangles that place the ad views. panelObj00, 01, 02 and 3 go with slot ids ad0, ad1, ad2
    /// and ad3 and with the flags isNowAdfuri00, 01, 02 and 3. Only their localPosition and
    /// RectTransform.sizeDelta are read, to turn them into a screen pixel rectangle.
    /// </summary>
    public GameObject panelObj00;
    public GameObject panelObj01;
    public GameObject panelObj02;
    public GameObject panelObj3;

    public GameObject ItemManager;
    public HintManager hintManager;
    public GameObject Text;
    public GameObject fadeCanvas;
    public GameObject GameCanvas;

    GameObject nowRoomObj;
    GameObject nextRoomObj;
    GameObject fadeInObj; 
    /// <summary>
    /// Panel currently open at zoom levels 1 to 4. setFadeInConf codes 1 to 4 record it and codes 9
    /// to 11 replace it, and zoomDown fades out the one matching the current level. fadeInObj01
    /// also holds the floor panel while a floor is open, because codes 6 to 8 store it there.
    /// </summary>
    GameObject fadeInObj01;
    GameObject fadeInObj02;
    GameObject fadeInObj03;
    GameObject fadeInObj04;

    GameObject tmpFadeInObj00;
    GameObject tmpFadeInObj01;
    bool isSound = true;

    public GameObject turnLBtn;
    public GameObject turnRBtn;
    public GameObject zoomDBtn;

    /// <summary>
    /// Zoom panels per room. floorNN is the room or floor number and ZoomMM is a progress stage, so
    /// a later state of the same spot sits in a higher ZoomMM array. For example, the desk is
    /// floor02Zoom00[1] before its puzzle is solved and floor02Zoom01[1] afterwards. Floors 00 to
    /// 03 match roomNum 0 to 3 in getZoom0Panel and getZoom1Panel.
    /// </summary>
    public GameObject[] floor00Zoom00;
    public GameObject[] floor00Zoom01;
    public GameObject[] floor01Zoom00;
    public GameObject[] floor01Zoom01;
    public GameObject[] floor01Zoom02;
    public GameObject[] floor02Zoom00;
    public GameObject[] floor02Zoom01;
    public GameObject[] floor02Zoom02;
    public GameObject[] floor02Zoom03;
    public GameObject[] floor03Zoom00;
    public GameObject[] floor03Zoom01;
    public GameObject[] floor03Zoom02;
    public GameObject[] floor04Zoom00;
    public GameObject[] floor04Zoom01;
    public GameObject[] floor05Zoom00;
    public GameObject[] floor05Zoom01;
    public GameObject[] floor05Zoom02;
    public GameObject[] floor05Zoom03;
    public GameObject[] floor05Zoom04;
    public GameObject[] floor05Zoom05;
    public GameObject[] floor06Zoom00;
    public GameObject[] floor06Zoom01;
    public GameObject[] floor06Zoom02;
    public GameObject[] floor06Zoom03;

    /// <summary>
    /// Full-screen floors opened from a room: FloorPanel04 from room 3, FloorPanel05 from room 1
    /// and FloorPanel06 from room 2. While one is open, isNextStage and the matching isFloor flag
    /// are set, and only the zoom-down button is offered.
    /// </summary>
    public GameObject FloorPanel04;
    public GameObject FloorPanel05;
    public GameObject FloorPanel06;
    public GameObject MenuCanvas;

    /// <summary>
    /// Cutscene frames. A chain sets Movie_Panel active and fades in frame 00. Each later frame is
    /// faded in over the previous one by a method that setFadeInConf Invokes. The chain's end
    /// method deactivates every frame of that chain and Movie_Panel together.
    /// </summary>
    public GameObject Movie_Panel;
    public GameObject Movie_Bowl00_00;
    public GameObject Movie_Bowl00_01;
    public GameObject Movie_Bowl01_00;
    public GameObject Movie_Bowl01_01;
    public GameObject Movie_Bowl02_00;
    public GameObject Movie_Bowl02_01;
    public GameObject Movie_Bowl03_00;
    public GameObject Movie_Bowl03_01;
    public GameObject Movie_Chocolate00;
    public GameObject Movie_Chocolate01;
    public GameObject Movie_Cow00_00;
    public GameObject Movie_Cow00_01;
    public GameObject Movie_Cow00_02;
    public GameObject Movie_Cow01_00;
    public GameObject Movie_Cow01_01;
    public GameObject Movie_Cow01_02;
    public GameObject Movie_Door00;
    public GameObject Movie_Door01;
    public GameObject Movie_Driver00_00;
    public GameObject Movie_Driver00_01;
    public GameObject Movie_Driver01_00;
    public GameObject Movie_Driver01_01;
    public GameObject Movie_Fondant00;
    public GameObject Movie_Fondant01;
    public GameObject Movie_Fountain00;
    public GameObject Movie_Fountain01;
    public GameObject Movie_Fountain02;
    public GameObject Movie_Table00;
    public GameObject Movie_Table01;
    public GameObject Movie_Table02;
    public GameObject Movie_Table03;

    /// <summary>
    /// Ad slot state is static, so it outlives this component and any reload of the scene within
    /// one run. Each isFirstAdfuri flag is cleared the first time its slot is created with addTest.
    /// After that, the slot is only shown again with showCustomSizeAd and its saved id.
    /// </summary>
    public static bool isFirstAdfuri = true;
    public static bool isNowAdfuri00 = false;
    public static bool isNowAdfuri01 = false;
    public static bool isNowAdfuri02 = false;
    public static bool isNowAdfuri3 = false;
    /// <summary>
    /// Next ad slot id to hand out. Slots get ids in the order they are first created: with the
    /// menu opened first and room 3 visited second, ad3 is 0 and ad0 is 1.
    /// </summary>
    public static int intAdCt = 0;
    /// <summary>
    /// Native movie view looked up by object name in Start. Only this one instance is held, and the
    /// hide-and-load calls for every slot go to it.
    /// </summary>
    private static AdfurikunMovieNativeAdViewUtility adMovieNativeUtil;

    public static bool isFirstAdfuri01 = true;
    public static bool isFirstAdfuri02 = true;
    public static bool isFirstAdfuri3 = true;

    /// <summary>
    /// Cached from the ItemManager object in Start; the item handlers use it to ask which item is
    /// selected and to open or close item views.
    /// </summary>
    ItemManager itemManager;
    /// <summary>
    /// Index into roomObjects of the room now shown. It also selects the room in getZoom0Panel and
    /// getZoom1Panel, which only handle 0 to 3.
    /// </summary>
    int roomNum = 0;
    /// <summary>
    /// True while a zoom panel is open; visibleBtn then shows zoom-down instead of the two turn
    /// buttons.
    /// </summary>
    bool isZoomUp = false;
    /// <summary>
    /// Set when a floor panel is entered and cleared by setFadeOutConf codes 6, 8 and 9. While it
    /// is set, turnL and turnR leave roomNum alone, and getZoom0Panel and getZoom1Panel return
    /// null.
    /// </summary>
    bool isNextStage = false;

    /// <summary>
    /// Current zoom depth. Some handlers set it ahead of a fade, as Btn_R06_Bear00_02 does, because
    /// the fade code they use does not set it.
    /// </summary>
    zoomState nowZoomState = zoomState.NORMAL;
    zoomState BackZoomState = zoomState.NORMAL;
    /// <summary>
    /// Input gate. It is false from Start until startConf runs and during every slide or fade, and
    /// true again in each completion callback. turnL, turnR, zoomDown, fadeInModule and
    /// fadeOutPanel do nothing while it is false.
    /// </summary>
    bool isMove;

    /// <summary>
    /// Which of ad slots 0 to 2 menuOpen hid, so menuClose can show exactly those again and clear
    /// the mark.
    /// </summary>
    bool menuAdfuri0 = false;
    bool menuAdfuri1 = false;
    bool menuAdfuri2 = false;

    /// <summary>
    /// Slot ids handed out from intAdCt; each keeps the default 0 until its slot's first creation.
    /// </summary>
    public static int ad0;
    public static int ad1;
    public static int ad2;
    public static int ad3;

    /// <summary>
    /// Which floor panel is open; visibleBtn and zoomDown test them in the order 04, 05, 06.
    /// </summary>
    bool isFloor04 = false;
    bool isFloor05 = false;
    bool isFloor06 = false;

    /// <summary>
    /// Pickups offered only in the bonus run; setBonusStageLoad turns them on and hides those
    /// already collected.
    /// </summary>
    public GameObject Btn_Get_ExtraItem_00;
    public GameObject Btn_Get_ExtraItem_01;
    public GameObject Btn_Get_ExtraItem_02;
    public GameObject Btn_Get_ExtraItem_03;
    public GameObject Btn_Get_ExtraItem_04;
    public GameObject Image_Get_Battery_00;
    public GameObject Image_Get_ChocolateKey_00;
    public GameObject Image_Get_Coin00_00;
    public GameObject Image_Get_Coin01_00;
    public GameObject Image_Get_CowPlate_00;
    public GameObject Image_Get_Cup_00;
    public GameObject Image_Get_DogPlate_00;
    public GameObject Image_Get_Driver_00;
    public GameObject Image_Get_ExtraItem_00;
    public GameObject Image_Get_ExtraItem_01;
    public GameObject Image_Get_ExtraItem_02;
    public GameObject Image_Get_ExtraItem_03;
    public GameObject Image_Get_ExtraItem_04;
    public GameObject Image_Get_FondantChocolat_00;
    public GameObject Image_Get_Handle_00;
    public GameObject Image_Get_Knife_00;
    public GameObject Image_Get_LastKey_00;
    public GameObject Image_Get_Mold_00;
    public GameObject Image_Get_PigPlate_00;
    public GameObject Set_Battery_00;
    public GameObject Set_CardKey_00;
    public GameObject Set_ChocoMold_00;
    public GameObject Set_CowPlate_00;
    public GameObject Set_DogPlate_00;
    public GameObject Set_PigPlate_00;
    public GameObject Set_SmallKey_00;

    // Start is called before the first frame update
    void Start()
    {
        // Input stays closed and the navigation buttons stay hidden until startConf runs two
        // seconds later.
        isMove = false;
        // Frees assets no longer referenced; visibleBtn and menuOpen do the same on later view
        // changes.
        Resources.UnloadUnusedAssets();
        inVisibleBtn();
        // vSyncCount must be 0 for Unity to honour targetFrameRate; the scene then runs at 24
        // frames per second.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 24;
        
        //FadeIn
        fadeCanvas.SetActive(true);

        //Ad Banner
        AdMobManager.Instance.RequestBanner();

        // Requests an interstitial through AdMobManager alongside the banner; nothing in this
        // class shows it.
        AdMobManager.Instance.RequestInterStitial();

        // Find the object by name, not by type
        adMovieNativeUtil = GameObject.Find("AdfurikunMovieNativeAdViewUtility").GetComponent<AdfurikunMovieNativeAdViewUtility>();
        adMovieNativeUtil.loadMovieNativeAdView();
        
        nowZoomState = zoomState.NORMAL;

        if(PlayerPrefs.GetInt("saveDestroy") == 1){
            PlayerPrefs.SetInt("start",1);
        }
        // Restores the hint step from the saved HintCt value, which is 0 when none has been
        // stored.
        hintManager.setHintCt(PlayerPrefs.GetInt("HintCt", 0));

        // itemManager must be set here, before any handler calls getSelectItemName or
        // closeItemPanel on it.
        itemManager = this.ItemManager.GetComponent<ItemManager>();

        PlayerPrefs.SetString("TwitterText", "【脱出ゲーム Chocolat】 Android版 https://links.example/android iOS版 https://links.example/ios #脱出ゲーム #escape #脱出");
        
        PlayerPrefs.SetString("iOS_Review", "https://itunes.apple.com/jp/app/itunes-u/idYOUR_APP_ID?action=write-review");
        PlayerPrefs.SetString("Android_Review", "market://details?id=YOUR_PACKAGE_NAME");

        // In a bonus run, every progress and item flag is written as 1 before saveLoad runs.
        // saveLoad then hides every normal pickup and applies every late room sprite.
        if (PlayerPrefs.GetInt("BonusGame") == 1)
        {
            setBonusStageLoad();
            delItem("Item_LastKey_00");
        }

        saveLoad();
        // startConf is called by name after two seconds; renaming that method breaks this call
        // without a compile error.
        Invoke("startConf",2f);
    }

    /// <summary>
    /// Ends the start delay: shows the navigation buttons for the current state and opens the input
    /// gate.
    /// </summary>
    void startConf(){
        visibleBtn();
        isMove = true;
    }

    /// <summary>
    /// Replays saved progress onto a freshly loaded scene. Each Item_ flag that is 1 hides that
    /// item's pickup button and image. The flags stay 1 after an item is used, because delItem does
    /// not clear them, so used items are not offered again.
    /// </summary>
    void saveLoad(){
        if(getBoolCheck("Item_DogPlate_00")){
            this.Btn_Get_DogPlate_00.SetActive(false);
            this.Image_Get_DogPlate_00.SetActive(false);
        }

        if(getBoolCheck("Item_Knife_00")){
            this.Btn_Get_Knife_00.SetActive(false);
            this.Image_Get_Knife_00.SetActive(false);
        }

        if(getBoolCheck("Item_Coin00_00")){
            this.Btn_Get_Coin00_00.SetActive(false);
            this.Image_Get_Coin00_00.SetActive(false);
        }

        if(getBoolCheck("Item_CowPlate_00")){
            this.Btn_Get_CowPlate_00.SetActive(false);
            this.Image_Get_CowPlate_00.SetActive(false);
        }

        if(getBoolCheck("Item_Mold_00")){
            this.Btn_Get_Mold_00.SetActive(false);
            this.Image_Get_Mold_00.SetActive(false);
        }
        
        if(getBoolCheck("Item_ChocolateKey_00")){
            this.Btn_Get_ChocolateKey_00.SetActive(false);
            this.Image_Get_ChocolateKey_00.SetActive(false);
        }

        if(getBoolCheck("Item_Driver_00")){
            this.Btn_Get_Driver_00.SetActive(false);
            this.Image_Get_Driver_00.SetActive(false);
        }

        if(getBoolCheck("Item_PigPlate_00")){
            this.Btn_Get_PigPlate_00.SetActive(false);
            this.Image_Get_PigPlate_00.SetActive(false);
        }

        if(getBoolCheck("Item_Cup_00")){
            this.Btn_Get_Cup_00.SetActive(false);
            this.Image_Get_Cup_00.SetActive(false);
        }
        
        if(getBoolCheck("Item_Handle_00")){
            this.Btn_Get_Handle_00.SetActive(false);
            this.Image_Get_Handle_00.SetActive(false);
        }
        
        if(getBoolCheck("Item_FondantChocolat_00")){
            this.Btn_Get_FondantChocolat_00.SetActive(false);
            this.Image_Get_FondantChocolat_00.SetActive(false);
        }

        if(getBoolCheck("Item_Battery_00")){
            this.Btn_Get_Battery_00.SetActive(false);
            this.Image_Get_Battery_00.SetActive(false);
        }

        if(getBoolCheck("Item_Coin01_00")){
            this.Btn_Get_Coin01_00.SetActive(false);
            this.Image_Get_Coin01_00.SetActive(false);
        }

        // The last key's pickup button is the separate field Btn_R05_LastKey_00, not a Btn_Get_
        // field.
        if (getBoolCheck("Item_LastKey_00"))
        {
            this.Btn_R05_LastKey_00.SetActive(false);
            this.Image_Get_LastKey_00.SetActive(false);
        }
        
        // Same sprite pair that Btn_R02_FountainNum00 sets when the fountain puzzle is solved.
        // Room 2's sprite is replaced again below if setChocoCup00 is also 1.
        if(getBoolCheck("checkFountain")){
            this.roomObjects[2].GetComponent<Image>().sprite = sp_Room02_01;
            this.roomObjects[3].GetComponent<Image>().sprite = sp_Room03_01;
        }

        // If both isOkKnob and setHandle00 are 1, the later check wins and FloorPanel05 ends on
        // sp_Room05_02.
        if(getBoolCheck("isOkKnob")){
            this.FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;
        }

        if(getBoolCheck("setHandle00")){
            this.FloorPanel05.GetComponent<Image>().sprite = sp_Room05_02;          
        }

        // Same pair of sprites that Btn_R06_Table01_01 sets when the cup is placed.
        if(getBoolCheck("setChocoCup00")){
            this.FloorPanel06.GetComponent<Image>().sprite = sp_Room06_01;
            this.roomObjects[2].GetComponent<Image>().sprite = sp_Room02_02;
        }
    }

    /// <summary>
    /// Marks the whole main story as done for the bonus run with 35 progress writes and 23 item
    /// writes, each of which calls PlayerPrefs.Save through setBoolCheck. setFondantChocolat is
    /// written twice, so 57 distinct keys end at 1.
    /// </summary>
    void setBonusStageLoad(){
        setBoolCheck("checkDesk00",true);
        setBoolCheck("setCake00" , true);
        setBoolCheck("setCake01" , true);
        setBoolCheck("setDogPlate00" , true);
        setBoolCheck("checkStorage00" , true);
        setBoolCheck("setFondantChocolat" , true);
        setBoolCheck("checkBox00" , true);
        setBoolCheck("setCoin01" , true);
        setBoolCheck("setCoin00" , true);
        setBoolCheck("setCowPlate00" , true);
        setBoolCheck("checkKitchenDoor00" , true);
        setBoolCheck("setCake02" , true);
        setBoolCheck("isOkKnob" , true);
        setBoolCheck("setChocolate00" , true);
        setBoolCheck("setMold00" , true);
        setBoolCheck("setMilk00" , true);
        setBoolCheck("setCup00" , true);
        setBoolCheck("setChocoMold00" , true);
        setBoolCheck("setChocolateKey00" , true);
        setBoolCheck("setDriver00" , true);
        setBoolCheck("checkFountain" , true);
        setBoolCheck("setPigPlate00" , true);
        setBoolCheck("checkVipDoor00" , true);
        setBoolCheck("checkCabinet" , true);
        setBoolCheck("setHandle00" , true);
        setBoolCheck("setScrew00" , true);
        setBoolCheck("setDriver01" , true);
        setBoolCheck("setFondantChocolat" , true);
        setBoolCheck("setSmallKey" , true);
        setBoolCheck("Btn_R01_Register00_02" , true);
        setBoolCheck("setBattery00" , true);
        setBoolCheck("checkBear00" , true);
        setBoolCheck("setChocoCup00" , true);
        setBoolCheck("setCardKey00" , true);
        setBoolCheck("checkFreezer" , true);

        setBoolCheck("Item_DogPlate_00" , true);
        setBoolCheck("Item_Knife_00" , true);
        setBoolCheck("Item_Knife_01" , true);
        setBoolCheck("Item_Coin00_00" , true);
        setBoolCheck("Item_Chocolate_00" , true);
        setBoolCheck("Item_Chocolate_01" , true);
        setBoolCheck("Item_CowPlate_00" , true);
        setBoolCheck("Item_Mold_00" , true);
        setBoolCheck("Item_ChocoMold_00" , true);
        setBoolCheck("Item_ChocolateKey_00" , true);
        setBoolCheck("Item_Driver_00" , true);
        setBoolCheck("Item_Screw_00" , true);
        setBoolCheck("Item_PigPlate_00" , true);
        setBoolCheck("Item_Handle_00" , true);
        setBoolCheck("Item_Cup_00" , true);
        setBoolCheck("Item_FondantChocolat_00" , true);
        setBoolCheck("Item_SmallKey_00" , true);
        setBoolCheck("Item_Battery_00" , true);
        setBoolCheck("Item_Coin01_00" , true);
        setBoolCheck("Item_Milk_00" , true);
        setBoolCheck("Item_ChocoCup_00" , true);
        setBoolCheck("Item_CardKey_00" , true);
        // Item_LastKey_00 is set so saveLoad hides the last-key pickup, then the key is removed
        // from the inventory list. The flag stays 1 because delItem only touches ItemManager.
        setBoolCheck("Item_LastKey_00", true);
        delItem("Item_LastKey_00");

        // All five extra pickups are switched on first. Each one whose Item_ExtraItem flag is
        // already 1 is then switched off again, so a resumed bonus run only offers the ones still
        // missing.
        Btn_Get_ExtraItem_00.SetActive(true);
        Btn_Get_ExtraItem_01.SetActive(true);
        Btn_Get_ExtraItem_02.SetActive(true);
        Btn_Get_ExtraItem_03.SetActive(true);
        Btn_Get_ExtraItem_04.SetActive(true);
        
        Image_Get_ExtraItem_00.SetActive(true);
        Image_Get_ExtraItem_01.SetActive(true);
        Image_Get_ExtraItem_02.SetActive(true);
        Image_Get_ExtraItem_03.SetActive(true);
        Image_Get_ExtraItem_04.SetActive(true);

        if(getBoolCheck("Item_ExtraItem_00")){
            this.Image_Get_ExtraItem_00.SetActive(false);    
            this.Btn_Get_ExtraItem_00.SetActive(false);    
        }

        if(getBoolCheck("Item_ExtraItem_01")){
            this.Image_Get_ExtraItem_01.SetActive(false);    
            this.Btn_Get_ExtraItem_01.SetActive(false);    
        }

        if(getBoolCheck("Item_ExtraItem_02")){
            this.Image_Get_ExtraItem_02.SetActive(false);    
            this.Btn_Get_ExtraItem_02.SetActive(false);    
        }

        if(getBoolCheck("Item_ExtraItem_03")){
            this.Image_Get_ExtraItem_03.SetActive(false);    
            this.Btn_Get_ExtraItem_03.SetActive(false);    
        }

        if(getBoolCheck("Item_ExtraItem_04")){
            this.Image_Get_ExtraItem_04.SetActive(false);    
            this.Btn_Get_ExtraItem_04.SetActive(false);    
        }
    }

    /// <summary>
    /// Hides both turn buttons and zoom-down. Called whenever a fade starts or a puzzle is solved,
    /// and undone by visibleBtn.
    /// </summary>
    void inVisibleBtn(){
        this.turnLBtn.SetActive(false);
        this.turnRBtn.SetActive(false);
        this.zoomDBtn.SetActive(false);
    }

    /// <summary>
    /// Shows zoom-down alone while zoomed in, or the two turn buttons otherwise. Any open floor
    /// then forces the zoom-down layout even with isZoomUp false. For example, after entering
    /// FloorPanel05 (isZoomUp false, isFloor05 true) the turn buttons are hidden and only zoom-down
    /// shows.
    /// </summary>
    void visibleBtn(){
        Resources.UnloadUnusedAssets();

        if(isZoomUp){
            this.turnLBtn.SetActive(false);
            this.turnRBtn.SetActive(false);
            this.zoomDBtn.SetActive(true);
        }else{
            this.turnLBtn.SetActive(true);
            this.turnRBtn.SetActive(true);
            this.zoomDBtn.SetActive(false);
        }

        if(isFloor04){
            this.turnLBtn.SetActive(false);
            this.turnRBtn.SetActive(false);
            this.zoomDBtn.SetActive(true);
        }else if(isFloor05){
            this.turnLBtn.SetActive(false);
            this.turnRBtn.SetActive(false);
            this.zoomDBtn.SetActive(true);
        }else if(isFloor06){
            this.turnLBtn.SetActive(false);
            this.turnRBtn.SetActive(false);
            this.zoomDBtn.SetActive(true);
        }
    }

   /// <summary>
   /// Hides the menu's own ad on slot 3 first, then shows each slot that menuOpen hid and clears
   /// its menu mark. With a Japanese system language the saved slot id is reshown with
   /// showCustomSizeAd; otherwise the native movie is placed on that slot's panel and played.
   /// </summary>
   public void menuClose(){
       SoundManager.Instance.PlayDecisionAudio();
        if (isNowAdfuri3)
        {
            isNowAdfuri3 = false;
            closeAdfuriMovie();
        }

        this.MenuCanvas.SetActive(false);
        if(this.menuAdfuri1){
            isNowAdfuri01 = true;
            this.menuAdfuri1 = false;
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                setAdfuriNativeMovie(this.panelObj01);
            }
            else
            {
                AdfurikunUtility.instance.showCustomSizeAd(ad1);
            }
        }
        if(this.menuAdfuri0){
            isNowAdfuri00 = true;

            this.menuAdfuri0 = false;
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                setAdfuriNativeMovie(this.panelObj00);
            }
            else
            {
                AdfurikunUtility.instance.showCustomSizeAd(ad0);
            }
        }
        if(this.menuAdfuri2){
            isNowAdfuri02 = true;
            this.menuAdfuri2 = false;
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                setAdfuriNativeMovie(this.panelObj02);
            }
            else
            {
                AdfurikunUtility.instance.showCustomSizeAd(ad2);
            }
        }
    }

    /// <summary>
    /// Opens the menu and, outside the editor, parks the room ads. For each of slots 0 to 2 marked
    /// as showing, the flag is cleared, a menu mark is set and the view is hidden. The native path
    /// follows hide with load so the view is prepared before its next play. Slot 3 is then shown on
    /// panelObj3 unless already marked as showing. In the editor only the menu canvas opens.
    /// </summary>
    public void menuOpen(){
        SoundManager.Instance.PlayDecisionAudio();
        Resources.UnloadUnusedAssets();
        this.MenuCanvas.SetActive(true);

        if (!UnityEngine.Application.isEditor)
        {
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                this.menuAdfuri0 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();

                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
            }

            if (isNowAdfuri01)
            {
                isNowAdfuri01 = false;
                this.menuAdfuri1 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();

                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                }
            }

            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                this.menuAdfuri2 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }

            if (!isNowAdfuri3)
            {
                setAdFuriPanel3(this.panelObj3);
                isNowAdfuri3 = true;
            }
        }
    }

    /// <summary>
    /// Accessors for the static ad flags and slot ids, for callers that hold a GameManager
    /// instance; they read and write the same statics the handlers here use.
    /// </summary>
    public static bool getFirstAdfuri()
    {
        return isFirstAdfuri;
    }

    public bool getNowAdfuri00()
    {
        return isNowAdfuri00;
    }

    public bool getNowAdfuri01()
    {
        return isNowAdfuri01;
    }

    public bool getNowAdfuri2()
    {
        return isNowAdfuri02;
    }

    public bool getNowAdfuri3()
    {
        return isNowAdfuri3;
    }

    public void setNowAdfuri00(bool isAdfuri00)
    {
        isNowAdfuri00 = isAdfuri00;
    }

    public void setNowAdfuri01(bool isAdfuri01)
    {
        isNowAdfuri01 = isAdfuri01;
    }

    public void setNowAdfuri2(bool isAdfuri2)
    {
        isNowAdfuri02 = isAdfuri2;
    }

    public void setNowAdfuri3(bool isAdfuri3)
    {
        isNowAdfuri3 = isAdfuri3;
    }

    /// <summary>
    /// Plays the native movie view on the panel for slot 0 to 3; other values do nothing. No
    /// isNowAdfuri flag is changed, so the caller keeps those in step.
    /// </summary>
    public void showNative(int intAd)
    {
        switch (intAd)
        {
            case 0:
                setAdfuriNativeMovie(this.panelObj00);
                break;

            case 1:
                setAdfuriNativeMovie(this.panelObj01);
                break;

            case 2:
                setAdfuriNativeMovie(this.panelObj02);
                break;

            case 3:
                setAdfuriNativeMovie(this.panelObj3);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Hides the native view and reloads it, the same pair every hide path here uses; flags are
    /// left to the caller.
    /// </summary>
    public void hideNative()
    {
        adMovieNativeUtil.hideMovieNativeAdView();
        adMovieNativeUtil.loadMovieNativeAdView();
    }

    /// <summary>
    /// On the first call per run, claims the next slot id for ad0, turns panelObj00's rectangle
    /// into screen pixels and creates the custom-size ad there with addTest. Later calls only
    /// reshow slot ad0 when isNowAdfuri00 is false, so the rectangle measured on the first call is
    /// kept for the rest of the run. Returns at once in the editor.
    /// </summary>
    public void setAdFuriPanel00(GameObject tarObj)
    {
        Debug.Log("kiteru!");
        if (UnityEngine.Application.isEditor)
        {
            return;
        }

        if (GameManager.getFirstAdfuri())
        {
            isFirstAdfuri = false;
            ad0 = intAdCt;
            intAdCt++;

            float height = 0;
            float width = 0;
            float rWidth = 0;
            float rHeight = 0;
            // Scale factors from layout units to pixels: the iPhone branch uses Screen.height /
            // 1136 for both axes, and the Android branch uses Screen.width / 640 for both. On a
            // 1136-pixel-high screen heightscale is 1; on a 1080-wide screen width2 is 1.6875.
            float heightscale = Screen.height / 1136f;
            float width2 = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                height = Screen.height / 2;
                height = tarObj.transform.localPosition.y * heightscale - height;
                height += tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale / 2;
                height = -height;

                // Left edge in pixels from the screen's left side: with width 640, x = 0 and
                // sizeDelta.x = 400 it goes 320, 320, then 120.
                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * heightscale + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale / 2;

                // The ad size is the panel's sizeDelta scaled by the same factor as its position.
                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("kiteru! Android");
                // Both sign branches below reduce to Screen.height / 2 - y * width2 - sizeDelta.y
                // * width2 / 2, the same top edge as on iPhone with width2 as the factor. With
                // height 1920, width 1080, y = 100 and sizeDelta.y = 200, the result is 960 -
                // 168.75 - 168.75 = 622.5.
                height = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    height -= tarObj.transform.localPosition.y * width2;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }
                else
                {
                    height = tarObj.transform.localPosition.y * width2 - height;
                    height = -height;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * width2 + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * width2 / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * width2;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * width2;
            }

            // On any platform other than iPhone or Android, the four values stay 0 and addTest is
            // still called with them.
            if (!Application.isEditor)
            {
                isNowAdfuri00 = true;
                AdfurikunUtility.instance.addTest(width, height, rWidth, rHeight);
            }
        }
        else
        {
            // Reshows the slot made on the first call; nothing happens if it is already marked as
            // showing.
            if (!Application.isEditor)
            {
                if (!isNowAdfuri00)
                {
                    isNowAdfuri00 = true;
                    AdfurikunUtility.instance.showCustomSizeAd(ad0);
                }
            }
        }
    }

    /// <summary>
    /// Same sequence as setAdFuriPanel00 for ad1, isNowAdfuri01 and isFirstAdfuri01, with identical
    /// pixel math.
    /// </summary>
    public void setAdFuriPanel01(GameObject tarObj)
    {
        if (UnityEngine.Application.isEditor)
        {
            return;
        }

        if (GameManager.isFirstAdfuri01)
        {
            isFirstAdfuri01 = false;
            ad1 = intAdCt;
            intAdCt++;

            float height = 0;
            float width = 0;
            float rWidth = 0;
            float rHeight = 0;
            float heightscale = Screen.height / 1136f;
            float width2 = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                height = Screen.height / 2;
                height = tarObj.transform.localPosition.y * heightscale - height;
                height += tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale / 2;
                height = -height;

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * heightscale + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                height = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    height -= tarObj.transform.localPosition.y * width2;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }
                else
                {
                    height = tarObj.transform.localPosition.y * width2 - height;
                    height = -height;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * width2 + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * width2 / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * width2;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * width2;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri01 = true;
                AdfurikunUtility.instance.addTest(width, height, rWidth, rHeight);
            }
        }
        else
        {
            if (!Application.isEditor)
            {
                if (!isNowAdfuri01)
                {
                    isNowAdfuri01 = true;
                    AdfurikunUtility.instance.showCustomSizeAd(ad1);
                }
            }
        }
    }

    /// <summary>
    /// Same sequence as setAdFuriPanel00 for ad2, isNowAdfuri02 and isFirstAdfuri02, with identical
    /// pixel math.
    /// </summary>
    public void setAdFuriPanel02(GameObject tarObj)
    {
        if (UnityEngine.Application.isEditor)
        {
            return;
        }

        if (GameManager.isFirstAdfuri02)
        {
            isFirstAdfuri02 = false;
            ad2 = intAdCt;
            intAdCt++;

            float height = 0;
            float width = 0;
            float rWidth = 0;
            float rHeight = 0;
            float heightscale = Screen.height / 1136f;
            float width2 = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                height = Screen.height / 2;
                height = tarObj.transform.localPosition.y * heightscale - height;
                height += tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale / 2;
                height = -height;

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * heightscale + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                height = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    height -= tarObj.transform.localPosition.y * width2;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }
                else
                {
                    height = tarObj.transform.localPosition.y * width2 - height;
                    height = -height;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * width2 + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * width2 / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * width2;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * width2;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri02 = true;
                AdfurikunUtility.instance.addTest(width, height, rWidth, rHeight);
            }
        }
        else
        {
            if (!Application.isEditor)
            {
                if (!isNowAdfuri02)
                {
                    isNowAdfuri02 = true;
                    AdfurikunUtility.instance.showCustomSizeAd(ad2);
                }
            }
        }
    }

    /// <summary>
    /// Slot ids read back for callers outside; each returns 0 until its slot has been created.
    /// </summary>
    public int getAd0()
    {
        return ad0;
    }

    public int getAd1()
    {
        return ad1;
    }

    public int getAd2()
    {
        return ad2;
    }

    public int getAd3()
    {
        return ad3;
    }

    /// <summary>
    /// Same measuring as the other setAdFuriPanel methods for slot 3, but the language decides the
    /// view. Outside Japanese, the native movie plays on panelObj3 even on the first call; the slot
    /// id is still claimed there and the measured rectangle goes unused. In Japanese, the first
    /// call creates the slot with addTest and later calls reshow ad3.
    /// </summary>
    public void setAdFuriPanel3(GameObject tarObj)
    {
        if (UnityEngine.Application.isEditor)
        {
            return;
        }

        if (GameManager.isFirstAdfuri3)
        {
            isFirstAdfuri3 = false;
            ad3 = intAdCt;
            intAdCt++;

            float height = 0;
            float width = 0;
            float rWidth = 0;
            float rHeight = 0;
            float heightscale = Screen.height / 1136f;
            float width2 = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                height = Screen.height / 2;
                height = tarObj.transform.localPosition.y * heightscale - height;
                height += tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale / 2;
                height = -height;

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * heightscale + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * heightscale;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * heightscale;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                height = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    height -= tarObj.transform.localPosition.y * width2;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }
                else
                {
                    height = tarObj.transform.localPosition.y * width2 - height;
                    height = -height;
                    height -= tarObj.GetComponent<RectTransform>().sizeDelta.y * width2 / 2;
                }

                width = Screen.width / 2;
                width = tarObj.transform.localPosition.x * width2 + width;
                width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * width2 / 2;

                rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * width2;
                rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * width2;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri3 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    setAdfuriNativeMovie(this.panelObj3);
                }
                else
                {
                    AdfurikunUtility.instance.addTest(width, height, rWidth, rHeight);
                }
            }
        }
        else
        {
            if (!Application.isEditor)
            {
                if (!isNowAdfuri3)
                {
                    isNowAdfuri3 = true;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        setAdfuriNativeMovie(this.panelObj3);
                    }
                    else
                    {
                        AdfurikunUtility.instance.showCustomSizeAd(ad3);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places and plays the single native movie view over tarObj. Unlike setAdFuriPanel, it
    /// measures on every call, has no editor guard and uses Screen.width / 640 on all platforms,
    /// with the same top-edge and left-edge formulas. It sets no flag, so callers set the matching
    /// isNowAdfuri flag themselves.
    /// </summary>
    public void setAdfuriNativeMovie(GameObject tarObj)
    {
        float rHeight = 0f;
        float rWidth = 0f;
        float proportion = Screen.width / 640f;

        float height = 0f;
        float width = 0f;

        height = Screen.height / 2;
        height = tarObj.transform.localPosition.y * proportion - height;
        height += tarObj.GetComponent<RectTransform>().sizeDelta.y * proportion / 2;
        height = -height;

        width = Screen.width / 2;
        width = tarObj.transform.localPosition.x * proportion + width;
        width -= tarObj.GetComponent<RectTransform>().sizeDelta.x * proportion / 2;

        rHeight = tarObj.GetComponent<RectTransform>().sizeDelta.y * proportion;
        rWidth = tarObj.GetComponent<RectTransform>().sizeDelta.x * proportion;

        // The view's rectangle and its frame are both set before play is called.
        adMovieNativeUtil.setMovieNativeAdView(width, height, rWidth, rHeight);
        adMovieNativeUtil.setMovieNativeAdViewFrame(width, height, rWidth, rHeight);
        adMovieNativeUtil.playMovieNativeAdView();
    }

    /// <summary>
    /// Hides the menu ad: the native view for a non-Japanese system language, otherwise custom slot
    /// ad3. isNowAdfuri3 is not touched here; menuClose clears it before calling.
    /// </summary>
    public void closeAdfuriMovie()
    {
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            adMovieNativeUtil.hideMovieNativeAdView();
            adMovieNativeUtil.loadMovieNativeAdView();
        }
        else
        {
            AdfurikunUtility.instance.hideCustomSizeAd(ad3);
        }
    }
    /// <summary>
    /// Same as closeAdfuriMovie, with disposeResource between hide and load on the native path.
    /// </summary>
    public void closeAdfuriMovieGoTitle()
    {
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            adMovieNativeUtil.hideMovieNativeAdView();
            adMovieNativeUtil.disposeResource();
            adMovieNativeUtil.loadMovieNativeAdView();
        }
        else
        {
            AdfurikunUtility.instance.hideCustomSizeAd(ad3);
        }
    }
    /// <summary>
    /// setAdFuriPanel3 already marks slot 3 as showing outside the editor. Setting the flag again
    /// afterwards also leaves it marked in the editor, where that method returns early.
    /// </summary>
    public void showHintNative()
    {
        setAdFuriPanel3(this.panelObj3);
        isNowAdfuri3 = true;
    }

    /// <summary>
    /// Slides one room to the left. roomNum steps down and wraps, so with four rooms 0 goes to 3.
    /// The current room tweens its local x to 906 over 0.3 s while the next enters from -604 and
    /// reaches world x 0 in 0.2 s. isMove only reopens in setAfterMove, after the longer 0.3 s
    /// tween.
    /// </summary>
    public void turnL(){
        if(isMove){
            isMove = false;
            SoundManager.Instance.PlaymoveAudio();

            if(!isNextStage){
                int tmpNum = this.roomNum;

                if(this.roomNum == 0){
                    this.roomNum = this.roomObjects.Length - 1;
                }else{
                    this.roomNum--;
                }

                // The leaving room is taken from the index saved before roomNum moved.
                this.nowRoomObj = roomObjects[tmpNum];
                this.nextRoomObj = roomObjects[this.roomNum];
                this.nextRoomObj.SetActive(false);
            }
            // Ad slots 0 and 2 are hidden on each turn; slot 1 is not touched.
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
            }
            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }

            this.nextRoomObj.SetActive(true);
            this.nextRoomObj.transform.localPosition = new Vector3(-604,0,0);
            this.nowRoomObj.GetComponent<RectTransform>().DOLocalMoveX(906,0.3f).OnComplete(() => {
                setAfterMove();
            });
            this.nextRoomObj.GetComponent<RectTransform>().DOMoveX(0,0.2f);
            // Button press pulse: the button grows to 0.18 over 0.1 s, then moveAfter shrinks it
            // to 0.16. moveAfter therefore runs while the rooms are still sliding.
            this.turnLBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.18f,0.18f,0),0.1f).OnComplete(() => {
                moveAfter(this.turnLBtn,this.nextRoomObj);
            });
        }
    }

    /// <summary>
    /// Completion of the leaving room's tween: reopens input and deactivates the room now off
    /// screen.
    /// </summary>
    void setAfterMove()
    {
        this.isMove = true;
        this.nowRoomObj.SetActive(false);
    }

    /// <summary>
    /// Mirror of turnL. roomNum steps up and wraps from the last index to 0, the next room enters
    /// from 604 and the current one leaves to -906.
    /// </summary>
    public void turnR(){
        if(isMove){
            isMove = false;
            SoundManager.Instance.PlaymoveAudio();
            
            if(!isNextStage){
                int tmpNum = this.roomNum;

                if(this.roomNum == this.roomObjects.Length - 1){
                    this.roomNum = 0;
                }else{
                    this.roomNum++;
                }

                nowRoomObj = roomObjects[tmpNum];
                nextRoomObj = roomObjects[this.roomNum];
                nextRoomObj.SetActive(false);
            }
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
            }
            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }
            this.nextRoomObj.SetActive(true);
            this.nextRoomObj.transform.localPosition = new Vector3(604,0,0);
            this.nowRoomObj.GetComponent<RectTransform>().DOLocalMoveX(-906,0.3f).OnComplete(() => {
                setAfterMove();
            });
            this.nextRoomObj.GetComponent<RectTransform>().DOMoveX(0,0.2f);

            this.turnRBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.18f,0.18f,0),0.1f).OnComplete(() => {
                moveAfter(this.turnRBtn,this.nextRoomObj);
            });
        }
    }

    /// <summary>
    /// Arriving at the room object named Room03 brings up ad slot 0 on panelObj00: as a native
    /// movie outside Japanese, or through setAdFuriPanel00 in Japanese. The match is by exact
    /// object name.
    /// </summary>
    void moveAfter(GameObject tarBtn, GameObject tarRoomObj){
        tarBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.16f,0.16f,0),0.1f);

        if(tarRoomObj.name == "Room03"){
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                isNowAdfuri00 = true;
                this.setAdfuriNativeMovie(this.panelObj00);
            }
            else
            {
                setAdFuriPanel00(this.panelObj00);
            }
        }
    }

    /// <summary>
    /// Steps back one zoom level. The state changes at once, and the panel recorded for that level
    /// fades out through fadeOutPanel, whose completion sets the same state again. ZOOM5 only
    /// lowers the state. At NORMAL on a floor, the room the floor was entered from is reactivated
    /// first so it is in place once the floor has faded: room 3 for floor 04, room 1 for 05, room 2
    /// for 06.
    /// </summary>
    public void zoomDown(){
        if(isMove){
            SoundManager.Instance.PlaymoveAudio();
            // The pulse and sound happen on every press while input is open, including at NORMAL
            // outside a floor, where nothing else changes.
            this.zoomDBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.18f,0.18f,0),0.1f).OnComplete(() => {
                this.zoomDBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.16f,0.16f,0),0.1f);
            });

            switch (nowZoomState)
            {
                case GameManager.zoomState.ZOOM1:
                    nowZoomState = zoomState.NORMAL;
                    fadeOutPanel(fadeInObj01, 1);
                    break;
                case GameManager.zoomState.ZOOM2:
                    nowZoomState = zoomState.ZOOM1;
                    fadeOutPanel(fadeInObj02, 2);
                    break;
                case GameManager.zoomState.ZOOM3:
                    fadeOutPanel(fadeInObj03, 3);
                    nowZoomState = zoomState.ZOOM2;
                    break;
                case GameManager.zoomState.ZOOM4:
                    fadeOutPanel(fadeInObj04, 4);
                    nowZoomState = zoomState.ZOOM3;
                    break;
                case GameManager.zoomState.ZOOM5:
                    nowZoomState = zoomState.ZOOM4;
                    break;
                case GameManager.zoomState.NORMAL:
                    if (isFloor04)
                    {
                        roomObjects[3].SetActive(true);
                        fadeOutPanel(FloorPanel04, 6);
                    }
                    else if (isFloor05)
                    {
                        roomObjects[1].SetActive(true);
                        fadeOutPanel(FloorPanel05, 8);
                    }
                    else if (isFloor06)
                    {
                        roomObjects[2].SetActive(true);
                        fadeOutPanel(FloorPanel06, 9);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Fades tarObj out over 0.4 s and hands zmNum to setFadeOutConf. Outside the editor it first
    /// adjusts ads according to the level being left. Code 1 (back to a room or floor) works
    /// through the ad branches below. Code 2 shows slot 1 when returning to one of the listed
    /// freezer or refrigerator panels. Code 8 hides slot 2 when leaving floor 05.
    /// </summary>
    public void fadeOutPanel(GameObject tarObj, int zmNum){
        if (isMove){
            isMove = false;
            Debug.Log("zmNum:" + zmNum + " tarObj.name:" + tarObj.name);

            // Code 1 takes only one branch: a showing slot 1 wins over slot 2, and the name lists
            // are only checked when neither is showing.
            if (zmNum == 1)
            {
                if (!Application.isEditor)
                {
                    if (isNowAdfuri01)
                    {
                        isNowAdfuri01 = false;
                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        }
                        else
                        {
                            AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                        }
                        // When the panel being left is the whole-refrigerator panel, slot 1 is
                        // swapped for slot 2.
                        if (tarObj.name == "R05_RefrigeratorAll00_00")
                        {
                            if (Application.systemLanguage != SystemLanguage.Japanese)
                            {
                                isNowAdfuri02 = true;
                                this.setAdfuriNativeMovie(this.panelObj02);
                            }
                            else
                            {
                                setAdFuriPanel02(this.panelObj02);
                            }
                        }

                        Resources.UnloadUnusedAssets();
                    }
                    else if (isNowAdfuri02)
                    {
                        isNowAdfuri02 = false;
                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        }
                        else
                        {
                            AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                        }
                        Resources.UnloadUnusedAssets();
                    }
                    else
                    {
                        // Names are matched exactly; a renamed panel object drops out of these
                        // lists and no longer brings up its ad.
                        if (tarObj.name == "R03_Cake01_00" || tarObj.name == "R03_Shelf02_00" || tarObj.name == "R03_StorageDoor00_00" || tarObj.name == "R03_Table00_00" || tarObj.name == "R03_Cake01_01" || tarObj.name == "R03_StorageDoor00_01" || tarObj.name == "R03_Table00_01" || tarObj.name == "R03_StorageDoor00_02")
                        {
                            isNowAdfuri00 = true;
                            if (Application.systemLanguage != SystemLanguage.Japanese)
                            {
                                setAdfuriNativeMovie(panelObj00);
                            }
                            else
                            {
                                AdfurikunUtility.instance.showCustomSizeAd(ad0);
                            }
                        }

                        if (tarObj.name == "R05_Bowl00_00" ||
                            tarObj.name == "R05_Cake02_00" ||
                            tarObj.name == "R05_Oven00_00" ||
                            tarObj.name == "R05_RefrigeratorAll00_00" ||
                            tarObj.name == "R05_Stove00_00" ||
                            tarObj.name == "R05_Bowl00_01" ||
                            tarObj.name == "R05_Cake02_01" ||
                            tarObj.name == "R05_Oven00_01" ||
                            tarObj.name == "R05_Stove00_01" ||
                            tarObj.name == "R05_Bowl00_02" ||
                            tarObj.name == "R05_Oven00_02" ||
                            tarObj.name == "R05_Bowl00_03" ||
                            tarObj.name == "R05_Oven00_03" ||
                            tarObj.name == "R05_Bowl00_04" ||
                            tarObj.name == "R05_Bowl00_05" )
                        {
                            Resources.UnloadUnusedAssets();
                            if (Application.systemLanguage != SystemLanguage.Japanese)
                            {
                                isNowAdfuri02 = true;
                                this.setAdfuriNativeMovie(this.panelObj02);
                            }
                            else
                            {
                                setAdFuriPanel02(this.panelObj02);
                            }
                        }
                    }
                }
            }
            else if (zmNum == 2)
            {
                if (!Application.isEditor)
                {
                    if(tarObj.name == "R05_Freezer00_01" || tarObj.name == "R05_Refrigerator00_01" || tarObj.name == "R05_Freezer00_02" || tarObj.name == "R05_Freezer00_03")
                    {
                        isNowAdfuri01 = true;
                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            setAdfuriNativeMovie(panelObj01);
                        }
                        else
                        {
                            AdfurikunUtility.instance.showCustomSizeAd(ad1);
                        }
                    }
                }
            }
            else if(zmNum == 8 && !Application.isEditor)
            {
                if (isNowAdfuri02)
                {
                    isNowAdfuri02 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                    }

                }
            }

            // The panel is moved to the origin before the fade and is left there at alpha 0;
            // setFadeOutConf then stops it taking input.
            tarObj.transform.localPosition = new Vector3(0,0,0);
            tarObj.GetComponent<CanvasGroup>().DOFade(0f,0.4f).OnComplete(() => {
                setFadeOutConf(tarObj,zmNum);
            });
        }
    }

    /// <summary>
    /// Finishes a fade-out: turns off the panel's interaction and raycast blocking and reopens
    /// input. Codes 1 to 5 set the zoom level one below the panel left. Codes 6, 8 and 9 close
    /// floors 04, 05 and 06: they clear isNextStage and the floor flag and force whichever panel
    /// fadeInObj01 holds to alpha 0 with input off. Code 6 also shows slot 0 again for room 3.
    /// visibleBtn runs last so the buttons match the new state.
    /// </summary>
    void setFadeOutConf(GameObject tarObj, int zmNum){
        tarObj.GetComponent<CanvasGroup>().interactable = false;
        tarObj.GetComponent<CanvasGroup>().blocksRaycasts = false;
        this.isMove = true;
        switch (zmNum)
        {
            case 1:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                break;
            case 2:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM1;
                break;
            case 3:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM2;
                break;
            case 4:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM3;
                break;
            case 5:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM4;
                break;
            case 6:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor04 = false;
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    isNowAdfuri00 = true;
                    this.setAdfuriNativeMovie(this.panelObj00);
                }
                else
                {
                    setAdFuriPanel00(this.panelObj00);
                }
                break;
            case 7:
                nowZoomState = zoomState.ZOOM1;
                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;
                break;
            case 8:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor05 = false;
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                break;
            case 9:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor06 = false;
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                break;
            default:
                break;
        }
        this.visibleBtn();
    }

    /// <summary>
    /// Fades tarObj in over 0.4 s and hands fadeNum to setFadeInConf. Outside the editor it first
    /// hides any of ad slots 0 to 2 marked as showing; slot 3 is left alone. The navigation buttons
    /// stay hidden until a later visibleBtn call, which the cutscene codes in setFadeInConf do not
    /// make. They therefore stay hidden for a whole chain, until its end method or final code-9
    /// fade shows them.
    /// </summary>
    public void fadeInModule(GameObject tarObj, int fadeNum){
        if(isMove){
            isMove = false;
            if (!Application.isEditor)
            {
                if (isNowAdfuri00)
                {
                    isNowAdfuri00 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                    }
                }
                if (isNowAdfuri01)
                {
                    isNowAdfuri01 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                    }
                }
                if (isNowAdfuri02)
                {
                    isNowAdfuri02 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                    }
                }
            }
            inVisibleBtn();
            // Recentring before the fade means a panel parked anywhere in the layout is shown at
            // the origin.
            tarObj.transform.localPosition = new Vector3(0,0,0);
            tarObj.GetComponent<CanvasGroup>().DOFade(1f,0.4f).OnComplete(() => {
                setFadeInConf(tarObj,fadeNum);
            });
        }
    }

    /// <summary>
    /// Finishes a fade-in: the new panel takes input and the gate reopens. The Invoked cutscene
    /// steps rely on this, since each calls fadeInModule again and would be ignored while isMove is
    /// false. The whole-refrigerator panel also brings up ad slot 1.
    /// </summary>
    void setFadeInConf(GameObject tarObj, int zmNum){
        tarObj.GetComponent<CanvasGroup>().interactable = true;
        tarObj.GetComponent<CanvasGroup>().blocksRaycasts = true;
        this.isMove = true;

        if (tarObj.name == "R05_RefrigeratorAll00_00")
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                isNowAdfuri01 = true;
                setAdfuriNativeMovie(panelObj01);
            }
            else
            {
                setAdFuriPanel01(this.panelObj01);
            }
        }


        // Codes 1 to 5 open zoom levels 1 to 5, recording the panel in fadeInObj01 to 04 for
        // zoomDown; level 5 records none.
        switch (zmNum)
        {
            case 1:
                isZoomUp = true;
                fadeInObj01 = tarObj;
                nowZoomState = zoomState.ZOOM1;
                this.visibleBtn();
                break;
            case 2:
                isZoomUp = true;
                fadeInObj02 = tarObj;
                nowZoomState = zoomState.ZOOM2;
                this.visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;
            case 3:
                isZoomUp = true;
                fadeInObj03 = tarObj;
                nowZoomState = zoomState.ZOOM3;
                this.visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;
            case 4:
                isZoomUp = true;
                fadeInObj04 = tarObj;
                nowZoomState = zoomState.ZOOM4;
                this.visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;
            case 5:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM5;
                this.visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;
            // Codes 6, 7 and 8 enter floors 04, 05 and 06. The source room (3, 1 or 2) is
            // deactivated, the panel held in fadeInObj01 is hidden, and the floor itself becomes
            // fadeInObj01 at zoom NORMAL. Code 7 also brings up ad slot 2.
            case 6:
                roomObjects[3].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                this.visibleBtn();
                break;
            case 7:
                roomObjects[1].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                this.visibleBtn();

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    isNowAdfuri02 = true;
                    this.setAdfuriNativeMovie(this.panelObj02);
                }
                else
                {
                    setAdFuriPanel02(this.panelObj02);
                }
                break;
            case 8:
                roomObjects[2].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                this.visibleBtn();
                break;
            // Codes 9, 10 and 11 swap the panel at level 1, 2 or 3 for tarObj without changing the
            // zoom level. The old panel is hidden only after the new one has fully faded in.
            // Handlers use them to replace a spot with its next stage, such as the closed desk
            // with the open one.
            case 9:
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = true;
                this.visibleBtn();
                break;
            case 10:
                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj02 = tarObj;
                isZoomUp = true;
                this.visibleBtn();
                break;
            case 11:
                fadeInObj03.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj03.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj03.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj03 = tarObj;
                isZoomUp = true;
                this.visibleBtn();
                break;
            // Cutscene steps: each code Invokes the next frame, or the chain's end method, by name
            // 1.6 s after the frame has faded in. For example, Btn_R04_Cow00_01 with coin 00 gives
            // 12; then movie_Movie_Cow00_01 fades with 13 and movie_Movie_Cow00_02 with 14, and
            // endMovie_Cow00 runs, about 6 s in all. The strings must match method names on this
            // class.
            case 12:
                Invoke("movie_Movie_Cow00_01",1.6f);
                break;
            case 13:
                Invoke("movie_Movie_Cow00_02",1.6f);
                break;
            case 14:
                Invoke("endMovie_Cow00",1.6f);
                break;
            case 15:
                Invoke("movie_Movie_Bowl00_01",1.6f);
                break;
            case 16:
                Invoke("endMovie_Bowl00",1.6f);
                break;
            case 17:
                Invoke("movie_Movie_Bowl01_01",1.6f);
                break;
            case 18:
                Invoke("endMovie_Bowl01",1.6f);
                break;
            case 19:
                Invoke("movie_Movie_Chocolate01",1.6f);
                break;
            case 20:
                Invoke("endMovie_Chocolate00",1.6f);
                break;
            case 21:
                Invoke("movie_Movie_Driver00_01",1.6f);
                break;
            case 22:
                Invoke("endMovie_Driver00_00",1.6f);
                break;
            case 23:
                Invoke("movie_Movie_Fountain00",1.6f);
                break;
            case 24:
                Invoke("movie_Movie_Fountain01",1.6f);
                break;
            case 25:
                Invoke("endMovie_Fountain00",1.6f);
                break;
            case 26:
                Invoke("movie_Movie_Driver01_00",1.6f);
                break;
            case 27:
                Invoke("endMovie_Driver01_00",1.6f);
                break;
            case 28:
                Invoke("movie_Movie_Fondant00",1.6f);
                break;
            case 29:
                Invoke("endMovie_Fondant00",1.6f);
                break;
            // Code 30 collapses two levels into one after the battery is placed: tarObj replaces
            // the level-1 panel and the level-2 panel is hidden. It leaves nowZoomState alone,
            // which is why Btn_R06_Bear00_02 sets ZOOM1 beforehand.
            case 30:
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;
                isZoomUp = true;
                this.visibleBtn();
                break;
            case 31:
                Invoke("movie_Movie_Cow01_01",1.6f);
                break;
            case 32:
                Invoke("movie_Movie_Cow01_02",1.6f);
                break;
            case 33:
                Invoke("endMovie_Cow01",1.6f);
                break;
            case 34:
                Invoke("movie_Movie_Bowl02_01",1.6f);
                break;
            case 35:
                Invoke("endMovie_Bowl02",1.6f);
                break;
            case 36:
                Invoke("movie_Movie_Bowl03_01",1.6f);
                break;
            case 37:
                Invoke("endMovie_Bowl03",1.6f);
                break;
            // Code 38 swaps the level-1 panel as code 9 does, and starts the table cutscene after
            // 1 s; movie_Movie_Table01 activates Movie_Panel itself.
            case 38:
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = true;
                Invoke("movie_Movie_Table01",1f);
                break;
            case 40:
                Invoke("movie_Movie_Table02",1.6f);
                break;
            case 41:
                Invoke("movie_Movie_Table03",1.6f);
                break;
            case 42:
                Invoke("endMovie_Table00",1.6f);
                break;
            // Codes 43 to 46 belong to the exit door: 43 and 44 step the key cutscene, 45 ends
            // with Btn_R00_End and 46 with Btn_R00_Extra.
            case 43:
                Invoke("movieMovie_Door01",1.6f);
                break;
            case 44:
                Invoke("nextDoor",1.6f);
                break;
            case 45:
                Invoke("Btn_R00_End", 1.6f);
                break;
            case 46:
                Invoke("Btn_R00_Extra", 1.6f);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// True only when every element of checkTarArray equals the element at the same index in
    /// checkAnsArray. All elements are compared, with no early exit, and the answer array must be
    /// at least as long as the target. For example, {2,1,0,2,0} against {2,1,0,2,1} fails on the
    /// last element.
    /// </summary>
    bool checkArrayNum(int[] checkTarArray, int[] checkAnsArray){
        int tmpNum = 0;
        bool isJoint = true;
        foreach (int intTmp in checkTarArray)
        {
            if (intTmp != checkAnsArray[tmpNum])
            {
                isJoint = false;
            }
            tmpNum++;
        }
        return isJoint;
    }

    /// <summary>
    /// A missing key reads as 0, so a flag is false until something writes 1; any value other than
    /// 1 also reads as false.
    /// </summary>
    bool getBoolCheck(string strBoolName){
        if(PlayerPrefs.GetInt(strBoolName) == 1){
            return true;
        }else{
            return false;
        }
    }

    /// <summary>
    /// Writes 1 or 0 and saves at once, so each solved step survives the app being closed right
    /// after.
    /// </summary>
    void setBoolCheck(string strBoolName, bool isTar){
        if(isTar){
            PlayerPrefs.SetInt(strBoolName,1);
        }else{
            PlayerPrefs.SetInt(strBoolName,0);
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// The flag is written first, so saveLoad will hide the pickup on the next load even if the
    /// player quits before the item is used.
    /// </summary>
    void getItem(string strItemName){
        setBoolCheck(strItemName, true);
        ItemManager.GetComponent<ItemManager>().setItemList(strItemName);
        SoundManager.Instance.PlayGetItemAudio();
    }

    /// <summary>
    /// Removes the item from the inventory only. Its Item_ flag stays 1, which saveLoad and the
    /// hint checks read as picked up.
    /// </summary>
    void delItem(string strItemName){
        ItemManager.GetComponent<ItemManager>().delItemList(strItemName);
    }

    //First move
    GameObject getZoom0Panel(int zoomNum){
        // Returns null when a floor is open or roomNum is outside 0 to 3.
        GameObject tarObj = null;
        if (!isNextStage)
        {
            switch (roomNum)
            {
                case 0:
                    tarObj = floor00Zoom00[zoomNum];
                    break;
                case 1:
                    tarObj = floor01Zoom00[zoomNum];
                    break;
                case 2:
                    tarObj = floor02Zoom00[zoomNum];
                    break;
                case 3:
                    tarObj = floor03Zoom00[zoomNum];
                    break;
                default:
                    break;
            }
        }
        return tarObj;
    }

    //Second move
    GameObject getZoom1Panel(int zoomNum){
        // Same selection as getZoom0Panel from the second-stage arrays, with the same null cases.
        GameObject tarObj = null;
        if (!isNextStage)
        {
            switch (roomNum)
            {
                case 0:
                    tarObj = floor00Zoom01[zoomNum];
                    break;
                case 1:
                    tarObj = floor01Zoom01[zoomNum];
                    break;
                case 2:
                    tarObj = floor02Zoom01[zoomNum];
                    break;
                case 3:
                    tarObj = floor03Zoom01[zoomNum];
                    break;
                default:
                    break;
            }
        }
        return tarObj;
    }

    public void pushZoom00Btn(int zoomNum){
        // Opens a first-stage panel of the current room as zoom level 1; the index chooses the
        // spot within the room.
        fadeInModule(getZoom0Panel(zoomNum),1);
    }
    
    public void pushZoom01Btn(int zoomNum){
        // Opens a second-stage panel of the current room as zoom level 2.
        fadeInModule(getZoom1Panel(zoomNum),2);
    }
    

    //ExtraItem Btn
    public void Btn_R01_Get_ExtraItem_00(){
        // Each extra pickup saves its flag through getItem, then checks whether all five are in
        // hand.
        this.Btn_Get_ExtraItem_00.SetActive(false);
        this.Image_Get_ExtraItem_00.SetActive(false);
        getItem("Item_ExtraItem_00");
        endCheck();
    }

    public void Btn_R02_Get_ExtraItem_01(){
        this.Btn_Get_ExtraItem_01.SetActive(false);
        this.Image_Get_ExtraItem_01.SetActive(false);
        getItem("Item_ExtraItem_01");
        endCheck();
    }

    public void Btn_R03_Get_ExtraItem_02(){
        this.Btn_Get_ExtraItem_02.SetActive(false);
        this.Image_Get_ExtraItem_02.SetActive(false);
        getItem("Item_ExtraItem_02");
        endCheck();
    }

    public void Btn_R04_Get_ExtraItem_03(){
        this.Btn_Get_ExtraItem_03.SetActive(false);
        this.Image_Get_ExtraItem_03.SetActive(false);
        getItem("Item_ExtraItem_03");
        endCheck();
    }

    public void Btn_R06_Get_ExtraItem_04(){
        this.Btn_Get_ExtraItem_04.SetActive(false);
        this.Image_Get_ExtraItem_04.SetActive(false);
        getItem("Item_ExtraItem_04");
        endCheck();
    }
    

    /// <summary>
    /// isExtraEnd is set once all five extra items have been picked up, in any order; nothing here
    /// clears it.
    /// </summary>
    public void endCheck(){
        if(getBoolCheck("Item_ExtraItem_00") && 
            getBoolCheck("Item_ExtraItem_01") &&
            getBoolCheck("Item_ExtraItem_02") &&
            getBoolCheck("Item_ExtraItem_03") &&
            getBoolCheck("Item_ExtraItem_04")
        ){
            setBoolCheck("isExtraEnd", true);
        }
    }

    //Room00
    //Room00 Zoom1 Btn
    public void Btn_R00_Door00_00(){
        Debug.Log("Btn_R00_Door00_00");
        fadeInModule(floor00Zoom00[1],1);
    }

    public void Btn_R00_Door00_01(){
        // With isExtraEnd set, the door opens straight to the bonus ending with code 46. Otherwise
        // the last key must be the selected item. isSetLastKey is then saved, and the key cutscene
        // runs through codes 43 and 44 to nextDoor, which opens the same panel with code 45 and
        // leads to Btn_R00_End. Any other selection plays the locked sound.
        if (getBoolCheck("isExtraEnd"))
        {
            SoundManager.Instance.PlayOpenDoorAudio();
            fadeInModule(floor00Zoom01[0], 46);
        }
        else
        {
            if (itemManager.getSelectItemName() == "Item_LastKey_00")
            {
                setBoolCheck("isSetLastKey", true);
                Movie_Panel.SetActive(true);
                fadeInModule(Movie_Door00, 43);
            }
            else
            {
                SoundManager.Instance.PlayDoNotOpenAudio();
            }
        }
        
    }

    void movieMovie_Door01(){
        SoundManager.Instance.PlayKeyOpen();
        fadeInModule(Movie_Door01, 44);
    }

    /// <summary>
    /// Clears the key cutscene before the door panel fades in.
    /// </summary>
    void nextDoor(){
        Movie_Panel.SetActive(false);
        Movie_Door00.SetActive(false);
        Movie_Door01.SetActive(false);
        SoundManager.Instance.PlayOpenDoorAudio();
        fadeInModule(floor00Zoom01[0], 45);
    }

    public void Btn_R00_End(){
        // Starts the scene change with a 1.2 s fade and sets HappyEnd; Btn_R00_Extra does the same
        // with BonusEnd.
        FadeManager.Instance.LoadScene("CreditScene", 1.2f);
        PlayerPrefs.SetInt("HappyEnd",1);
    }

    public void Btn_R00_Extra(){
        FadeManager.Instance.LoadScene("CreditScene", 1.2f);
        PlayerPrefs.SetInt("BonusEnd",1);
    }

    public void Btn_R00_ChocolateBox00_00(){
        fadeInModule(floor00Zoom00[0],1);
    }

    public void Btn_R00_GiftBox00_00(){
        fadeInModule(floor00Zoom00[2],1);
    }

    //R00 棚00_ 00
    public void Btn_R00_Shelf00_00(){
        fadeInModule(floor00Zoom00[4],1);
    }

    //Room01
    //Room01 Zoom1 Btn
    public void Btn_R01_Light00_00(){
        fadeInModule(floor01Zoom00[1],1);
    }

    public void Btn_R01_OrangeChocolat00_00(){
        fadeInModule(floor01Zoom00[2],1);
    }

    public void Btn_R01_Showcase00_00(){
        fadeInModule(floor01Zoom00[4],1);
    }

    //Room02
    //Room02 Zoom1 Btn
    //R02本棚00_ 00
    public void Btn_R02_Shelf01_00(){
        fadeInModule(floor02Zoom00[3],1);
    }

    //Room03
    //Room03 Zoom1 Btn
    public void Btn_R03_Shelf02_00(){
        fadeInModule(floor03Zoom00[1],1);
    }

    //Room04
    //Room04 Zoom1 Btn
    public void Btn_R04_Calendar00_00(){
        fadeInModule(floor04Zoom00[1],1);
    }
    public void Btn_R04_Clock00_00(){
        fadeInModule(floor04Zoom00[2],1);
    }
    //Room05
    //Room05 Zoom1 Btn
    //R05冷蔵庫_00
    public void Btn_R05_RefrigeratorAll00_00(){
        fadeInModule(floor05Zoom00[3],1);
    }
    //Room06
    //Room06 Zoom1 Btn
    //R06地図00_ 00
    public void Btn_R06_Map00_00(){
        fadeInModule(floor06Zoom00[2],1);
    }

    //R06本棚03_ 00
    public void Btn_R06_Shelf03_00(){
        fadeInModule(floor06Zoom00[3],1);
    }

    //Room02
    //Room02 Zoom1 Desk 机
    public void Btn_R02_Desk00_00(){
        // Reopens the desk at the stage that matches saved progress.
        if(getBoolCheck("checkDesk00")){
            fadeInModule(floor02Zoom01[1],1);
        }else{
            fadeInModule(floor02Zoom00[1],1);
        }
    }
    public void Btn_R02_Desk00_01(){
        fadeInModule(floor02Zoom01[1],9);
    }
    public void Btn_R02_Desk00Height(int btnNum){
        // Each press cycles one of five wheels through 0, 1, 2 and back to 0, and the whole row is
        // checked after every press. From all zeros, the answer {2,1,0,2,1} needs two presses on
        // wheel 0, one on wheel 1, none on wheel 2, two on wheel 3 and one on wheel 4. Once
        // solved, the saved flag blocks further presses. 0.5 s later nextDesk00 plays the cover
        // sound, and 1 s after that the open desk replaces the closed one with code 9.
        if(!getBoolCheck("checkDesk00")){
            SoundManager.Instance.PlaySwitchOn();
            intDesk00Ct[btnNum] = countDesk00Num(btnNum,intDesk00Ct[btnNum]);
            if(checkArrayNum(intDesk00Ct,intDesk00AnsCt)){
                setBoolCheck("checkDesk00", true);
                inVisibleBtn();
                Invoke("nextDesk00",0.5f);
            }
        }
    }

    /// <summary>
    /// Wheel positions live only in memory and start at 0 on every scene load; only the solved flag
    /// is saved.
    /// </summary>
    int[] intDesk00Ct = new int[5];
    int[] intDesk00AnsCt = new int[5]{2,1,0,2,1};
    /// <summary>
    /// Advances one wheel, wrapping after 2, and shows sprite tarCt from Sp_Desk00_Num, which needs
    /// at least three entries; SetNativeSize resizes the image to that sprite.
    /// </summary>
    int countDesk00Num(int btnNum,int tarCt){
        tarCt++;
        if(tarCt > 2){
            tarCt = 0;
        }
        
        this.Image_Desk00[btnNum].GetComponent<Image>().sprite = Sp_Desk00_Num[tarCt];
        this.Image_Desk00[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    void nextDesk00(){
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R02_Desk00_01",1f);
    }

    public GameObject Btn_Get_DogPlate_00;
    public GameObject Btn_Get_Knife_00;
    public GameObject[] Image_Desk00;
    public Sprite[] Sp_Desk00_Num;
    //犬皿_00
    public void Btn_R02_Get_DogPlate_00(){
        // Hint step 1 is given when the second of the dog plate and the knife is picked up,
        // whichever comes last.
        this.Btn_Get_DogPlate_00.SetActive(false);
        this.Image_Get_DogPlate_00.SetActive(false);
        getItem("Item_DogPlate_00");
        if(getBoolCheck("Item_Knife_00")){
            hintManager.setHintCt(1);
        }
    }
    //ナイフ_00
    public void Btn_R02_Get_Knife_00(){
        this.Btn_Get_Knife_00.SetActive(false);
        this.Image_Get_Knife_00.SetActive(false);
        getItem("Item_Knife_00");
        if(getBoolCheck("Item_DogPlate_00")){
            hintManager.setHintCt(1);
        }
    }
    //ケーキ00_ 00
    public void Btn_R02_Cake00_00(){
        if(getBoolCheck("setCake00")){
            fadeInModule(floor02Zoom01[0],1);
        }else{
            fadeInModule(floor02Zoom00[0],1);
        }
    }

    public void Btn_R02_Cake00_01(){
        // The knife is not removed from the inventory here, so it stays available for the other
        // cakes and the fondant.
        if(itemManager.getSelectItemName() == "Item_Knife_00"){
            itemManager.closeItemPanel();
            setBoolCheck("setCake00",true);
            fadeInModule(floor02Zoom01[0],9);
        }
    }
    //Room03
    //ケーキ01_00
    public void Btn_R03_Cake01_00(){
        if(getBoolCheck("setCake01")){
            fadeInModule(floor03Zoom01[0],1);
        }else{
            fadeInModule(floor03Zoom00[0],1);
        }
    }

    public void Btn_R03_Cake01_01(){
        if(itemManager.getSelectItemName() == "Item_Knife_00"){
            itemManager.closeItemPanel();
            setBoolCheck("setCake01",true);
            fadeInModule(floor03Zoom01[0],9);
        }
    }
    //金庫扉00_ 00
    public void Btn_R03_StorageDoor00_00(){
        // Three stages, checked from most advanced: code solved, plate placed, untouched.
        if(getBoolCheck("checkStorage00")){
            fadeInModule(floor03Zoom02[0],1);
        }else if(getBoolCheck("setDogPlate00")){
            fadeInModule(floor03Zoom01[1],1);
        }else{
            fadeInModule(floor03Zoom00[2],1);
        }
    }

    public void Btn_R03_StorageDoor00_01(){
        // The plate is consumed and shown on the door; 1.2 s later delayDogPlate swaps in the
        // keypad view with code 9.
        if(itemManager.getSelectItemName() == "Item_DogPlate_00"){
            delItem("Item_DogPlate_00");
            itemManager.closeItemPanel();
            setBoolCheck("setDogPlate00",true);
            SoundManager.Instance.PlaySwitchOn();
            this.Set_DogPlate_00.SetActive(true);
            Invoke("delayDogPlate",1.2f);
        }
    }

    void delayDogPlate(){
        fadeInModule(floor03Zoom01[1],9);
    }
    
    public void Btn_R03_StorageDoor00_02(){
        fadeInModule(floor03Zoom02[0],9);
    }

    int[] intStorage00Ct = new int[6];
    int[] intStorage00AnsCt = new int[6]{0,2,3,1,3,2};
    /// <summary>
    /// Same scheme as the desk, with six dials of 0 to 3 and the answer {0,2,3,1,3,2}; solving also
    /// passes hint step 2.
    /// </summary>
    public void Btn_R03_Storage00(int btnNum){
        if(!getBoolCheck("checkStorage00")){
            SoundManager.Instance.PlayPushButtonAudio();
            intStorage00Ct[btnNum] = countStorage00Num(btnNum,intStorage00Ct[btnNum]);
            if(checkArrayNum(intStorage00Ct,intStorage00AnsCt)){
                setBoolCheck("checkStorage00", true);
                inVisibleBtn();
                hintManager.setHintCt(2);
                Invoke("nextStorage00",0.5f);
            }
        }
    }
    /// <summary>
    /// Wraps after 3, so Sp_Storage00_Num needs at least four sprites.
    /// </summary>
    int countStorage00Num(int btnNum,int tarCt){
        tarCt++;
        if(tarCt > 3){
            tarCt = 0;
        }
        this.Image_Storage00[btnNum].GetComponent<Image>().sprite = Sp_Storage00_Num[tarCt];
        return tarCt;
    }

    void nextStorage00(){
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R03_StorageDoor00_02",1f);
    }

    //R03 Game Btn
    public void Btn_R03_GoStorage(){
        // isNextStage and isFloor04 are set before the fade, so setFadeInConf code 6 calls
        // visibleBtn with the floor already marked.
        this.isNextStage = true;
        this.isFloor04 = true;
        fadeInModule(FloorPanel04,6);
    }

    public GameObject[] Image_Storage00;
    public Sprite[] Sp_Storage00_Num;

    //ナイフ01
    public void Btn_Knife_00(){
        // From the knife's item view: with the fondant selected, both items are consumed and the
        // fondant cutscene starts (codes 28 and 29, ending with the small key). Otherwise the view
        // switches to Item_Knife_01, and Btn_Knife_01 switches back.
        if (itemManager.getSelectItemName() == "Item_FondantChocolat_00")
        {
            delItem("Item_Knife_00");
            delItem("Item_FondantChocolat_00");
	        itemManager.closeItemPanel();
            setBoolCheck("setFondantChocolat", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Fondant00,28);
        }else{
            itemManager.closeItemPanel();
            itemManager.visibleItemPanel("Item_Knife_01");
        }
    }
    //ナイフ02
    public void Btn_Knife_01(){
        if (itemManager.getSelectItemName() == "Item_FondantChocolat_00")
        {
            delItem("Item_Knife_00");
            delItem("Item_FondantChocolat_00");
	        itemManager.closeItemPanel();
            setBoolCheck("setFondantChocolat", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Fondant00,28);
        }else{
            itemManager.closeItemPanel();
            itemManager.visibleItemPanel("Item_Knife_00");
        }
    }
    //Room04
    //箱00_00
    int[] intBox00Ct = new int[4];
    /// <summary>
    /// Four dials of 0 to 9 with the answer {1,9,3,8}. Dials 0 and 1 show Sp_Box00_Alpha sprites
    /// and dials 2 and 3 show Sp_Box00_Num, so both arrays need ten entries.
    /// </summary>
    int[] intBox00AnsCt = new int[4]{1,9,3,8};
    public void Btn_R04_Box(int btnNum){
        if(!getBoolCheck("checkBox00")){
            SoundManager.Instance.PlayPushButtonAudio();
            intBox00Ct[btnNum] = countBoxNum(btnNum,intBox00Ct[btnNum]);
            if(checkArrayNum(intBox00Ct,intBox00AnsCt)){
                setBoolCheck("checkBox00", true);
                inVisibleBtn();
                Invoke("nextBox",0.5f);
            }
        }
    }

    int countBoxNum(int btnNum, int tarCt){
        tarCt++;
        if(tarCt > 9){
            tarCt = 0;
        }
        if(btnNum>=2){
            this.Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box00_Num[tarCt];
        }else{
            this.Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box00_Alpha[tarCt];
        }
        this.Image_Box[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    void nextBox(){
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R04_Box00_01",1f);
    }
    public GameObject[] Image_Box;
    public Sprite[] Sp_Box00_Num;
    public Sprite[] Sp_Box00_Alpha;
    
    public void Btn_R04_Box00_00(){
        if(getBoolCheck("checkBox00")){
            fadeInModule(floor04Zoom01[0],1);
        }else{
            fadeInModule(floor04Zoom00[0],1);
        }
    }

    public void Btn_R04_Box00_01(){
        fadeInModule(floor04Zoom01[0],9);
    }

    public void Btn_R04_Get_Coin00_00(){
        this.Btn_Get_Coin00_00.SetActive(false);
        this.Image_Get_Coin00_00.SetActive(false);
        // Hint step 3 is passed before the coin is added to the inventory.
        hintManager.setHintCt(3);
        getItem("Item_Coin00_00");
    }

    public void Btn_R04_Cow00_00(){
        fadeInModule(floor04Zoom00[3],1);
    }

    public void Btn_R04_Cow00_01(){
        // Coin 01 is checked first: it plays the Cow01 cutscene (codes 31 to 33) and gives milk.
        // Coin 00 plays Cow00 (codes 12 to 14) and gives chocolate. Either coin is consumed; any
        // other selection does nothing.
        if (itemManager.getSelectItemName() == "Item_Coin01_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Coin01_00");
            setBoolCheck("setCoin01", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Cow01_00 ,31);
        }
        else
        {
            if (itemManager.getSelectItemName() == "Item_Coin00_00")
            {
                itemManager.closeItemPanel();
                delItem("Item_Coin00_00");
                setBoolCheck("setCoin00", true);
                Movie_Panel.SetActive(true);
                fadeInModule(Movie_Cow00_00, 12);
            }
        }
    }

    void movie_Movie_Cow00_01(){
        fadeInModule(Movie_Cow00_01,13);
    }
    void movie_Movie_Cow00_02(){
        fadeInModule(Movie_Cow00_02,14);
    }

    /// <summary>
    /// The cow panel stays open under the finished cutscene. This method only clears the frames,
    /// grants the chocolate with hint step 4, opens its item view and restores the buttons hidden
    /// since the cutscene's first fade.
    /// </summary>
    void endMovie_Cow00(){
        Movie_Cow00_00.SetActive(false);
        Movie_Cow00_01.SetActive(false);
        Movie_Cow00_02.SetActive(false);
        Movie_Panel.SetActive(false);
        this.getItem("Item_Chocolate_00");
        hintManager.setHintCt(4);
        itemManager.visibleItemPanel("Item_Chocolate_00");
        visibleBtn();
    }

    void movie_Movie_Cow01_01(){
        fadeInModule(Movie_Cow01_01,32);
    }

    void movie_Movie_Cow01_02(){
        fadeInModule(Movie_Cow01_02,33);
    }

    /// <summary>
    /// Same ending as endMovie_Cow00 for the second coin, granting milk with hint step 22.
    /// </summary>
    void endMovie_Cow01(){
        Movie_Cow01_00.SetActive(false);
        Movie_Cow01_01.SetActive(false);
        Movie_Cow01_02.SetActive(false);
        Movie_Panel.SetActive(false);
        this.getItem("Item_Milk_00");
        hintManager.setHintCt(22);
        itemManager.visibleItemPanel("Item_Milk_00");
        visibleBtn();
    }

    public void Btn_Chocolate_01(){
        // Switches the item view to the other chocolate picture.
        itemManager.closeItemPanel();
        itemManager.visibleItemPanel("Item_Chocolate_01");
    }

    public GameObject Btn_Get_CowPlate_00;
    public void Btn_Item_Get_CowPlate_00(){
        // Picked up from an item view rather than a room, so that view is closed and the cow
        // plate's own view is opened.
        this.Btn_Get_CowPlate_00.SetActive(false);
        this.Image_Get_CowPlate_00.SetActive(false);
        itemManager.closeItemPanel();
        hintManager.setHintCt(5);
        this.getItem("Item_CowPlate_00");
        itemManager.visibleItemPanel("Item_CowPlate_00");
    }

    //Room01
    //キッチン扉00_ 00
    public void Btn_R01_KitchenDoor00_00(){
        // Three stages, checked from most advanced: code solved, plate placed, untouched.
        if(getBoolCheck("checkKitchenDoor00")){
            fadeInModule(floor01Zoom02[0],1);
        }else if(getBoolCheck("setCowPlate00")){
            fadeInModule(floor01Zoom01[0],1);
        }else{
            fadeInModule(floor01Zoom00[0],1);
        }
    }

    public void Btn_R01_KitchenDoor00_01(){
        if(itemManager.getSelectItemName() == "Item_CowPlate_00"){
            delItem("Item_CowPlate_00");
            itemManager.closeItemPanel();
            setBoolCheck("setCowPlate00",true);
            SoundManager.Instance.PlaySwitchOn();
            this.Set_CowPlate_00.SetActive(true);
            Invoke("delayCowPlate",1.2f);
        }
    }

    void delayCowPlate(){
        fadeInModule(floor01Zoom01[0],9);
    }
    
    int[] intKitchenDoor00Ct = new int[4];
    int[] intKitchenDoor00AnsCt = new int[4]{1,3,6,7};
    /// <summary>
    /// Four dials of 0 to 7 with the answer {1,3,6,7}; solving passes hint step 6.
    /// </summary>
    public void Btn_R01_KitchenDoor00Alpha00(int btnNum){
        if(!getBoolCheck("checkKitchenDoor00")){
            SoundManager.Instance.PlayPushButtonAudio();
            intKitchenDoor00Ct[btnNum] = countKitchenDoor00Num(btnNum,intKitchenDoor00Ct[btnNum]);
            if(checkArrayNum(intKitchenDoor00Ct,intKitchenDoor00AnsCt)){
                setBoolCheck("checkKitchenDoor00", true);
                inVisibleBtn();
                hintManager.setHintCt(6);
                Invoke("nextKitchenDoor00",0.5f);
            }
        }
    }

    int countKitchenDoor00Num(int btnNum,int tarCt){
        tarCt++;
        if(tarCt > 7){
            tarCt = 0;
        }
        this.Image_KitchenDoor00[btnNum].GetComponent<Image>().sprite = Sp_KitchenDoor00_Num[tarCt];
        this.Image_KitchenDoor00[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    void nextKitchenDoor00(){
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R01_KitchenDoor00_02",1f);
    }

    public void Btn_R01_KitchenDoor00_02(){
        fadeInModule(floor01Zoom02[0],9);
    }

    //R01 Game Btn
    public void Btn_R01_GoKitchen(){
        // Code 7 deactivates room 1 under the kitchen floor and brings up ad slot 2.
        this.isNextStage = true;
        this.isFloor05 = true;
        fadeInModule(FloorPanel05,7);
    }

    public GameObject Btn_Get_Coin00_00;
    public GameObject Btn_Get_Mold_00;
    public GameObject[] Image_KitchenDoor00;
    public Sprite[] Sp_KitchenDoor00_Num;
    
    public GameObject[] Image_Knob;
    public Sprite sp_Room05_01;

    //Room05

    //ケーキ02_00
    public void Btn_R05_Cake02_00(){
        // The cake is opened at its cut stage once setCake02 is saved.
        if(getBoolCheck("setCake02")){
            fadeInModule(floor05Zoom01[1],1);
        }else{
            fadeInModule(floor05Zoom00[1],1);
        }
    }

    public void Btn_R05_Cake02_01(){
        if(itemManager.getSelectItemName() == "Item_Knife_00"){
            itemManager.closeItemPanel();
            setBoolCheck("setCake02",true);
            fadeInModule(floor05Zoom01[1],9);
        }
    }

    public void Btn_R05_Get_Mold_00(){
        // Hint step 9 is passed when chocolate is already in the bowl. Btn_R05_Bowl00_02 gives 9
        // or 8 by the reverse check, so step 9 follows whichever of the two happens second.
        this.Btn_Get_Mold_00.SetActive(false);
        this.Image_Get_Mold_00.SetActive(false);
        if(getBoolCheck("setChocolate00")){
            hintManager.setHintCt(9);
        }
        getItem("Item_Mold_00");
    }

    public GameObject Btn_Item_ChocolateMold_01;
    public GameObject Btn_Set_ChocoMold_00;
    public GameObject Btn_Get_ChocolateKey_00;
    public GameObject Btn_Get_Driver_00;
    public Sprite sp_Room02_01;
    public Sprite sp_Room03_01;

    //コンロ00_ 00
    public void Btn_R05_Stove00_00(){
        if(getBoolCheck("isOkKnob")){
            fadeInModule(floor05Zoom01[5],1);
        }else{
            fadeInModule(floor05Zoom00[4],1);
        }
    }
    
    /// <summary>
    /// Each click turns the knob image by minus 45 degrees around z and counts 0 to 7, so the count
    /// wraps together with a full turn. The image's current angle is read back each time, so its
    /// starting angle in the scene is the base. Answer {1,4,6}: knob 0 one click, knob 1 four (180
    /// degrees), knob 2 six (270 degrees).
    /// </summary>
    public void Btn_R05_StoveKnob(int btnNum){
        if(!getBoolCheck("isOkKnob")){
            SoundManager.Instance.PlayKnobAudio();
            intKnobCt[btnNum] = intKnobCt[btnNum] + 1;
            if(intKnobCt[btnNum] > 7){
                intKnobCt[btnNum] = 0;
            }
            float tmpFloat = Image_Knob[btnNum].transform.eulerAngles.z;
            Vector3 tmpVec = new Vector3 (0.0f, 0.0f, tmpFloat - 45);
            this.Image_Knob [btnNum].transform.eulerAngles = tmpVec;
            
            // Solving saves the flag, hides all buttons, passes hint step 7, swaps the floor
            // sprite and, 0.8 s later, opens the lit stove with code 9.
            if(checkArrayNum(intKnobCt,intKnobAnsCt)){
                setBoolCheck("isOkKnob",true);
                SoundManager.Instance.PlayCoverOpenAudio();
                zoomDBtn.SetActive(false);
                inVisibleBtn();
                hintManager.setHintCt(7);
                FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;
                Invoke("Btn_R05_Stove00_01",0.8f);
            }
        }
    }

    int[] intKnobCt = new int[3];
    int[] intKnobAnsCt = new int[3]{1,4,6};

    public void Btn_R05_Stove00_01(){
        fadeInModule(floor05Zoom01[5],9);
    }

    //ボウル00_00
    public void Btn_R05_Bowl00_00(){
        // Six bowl stages, unlocked in turn by knob, chocolate, mold, milk and cup; the most
        // advanced saved step wins.
        if(getBoolCheck("setCup00")){
            fadeInModule(floor05Zoom05[0],1);
        }else if(getBoolCheck("setMilk00")){
            fadeInModule(floor05Zoom04[0],1);
        }else if(getBoolCheck("setMold00")){
            fadeInModule(floor05Zoom03[0],1);
        }else if(getBoolCheck("setChocolate00")){
            fadeInModule(floor05Zoom02[0],1);
        }else if(getBoolCheck("isOkKnob")){
            fadeInModule(floor05Zoom01[0],1);
        }else{
            fadeInModule(floor05Zoom00[0],1);
        }
    }
    
    public void Btn_R05_Bowl00_01(){
        
    }

    //チョコ
    public void Btn_R05_Bowl00_02(){
        // Chocolate into the bowl: it is consumed, cutscene codes 15 and 16 run, and
        // endMovie_Bowl00 then swaps in the next bowl stage with code 9.
        if(itemManager.getSelectItemName() == "Item_Chocolate_00"){
            delItem("Item_Chocolate_00");
            itemManager.closeItemPanel();
            setBoolCheck("setChocolate00",true);
            if(getBoolCheck("Item_Mold_00")){
                hintManager.setHintCt(9);
            }else{
                hintManager.setHintCt(8);
            }
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Bowl00_00,15);
        }
    }
    
    void movie_Movie_Bowl00_01(){
        fadeInModule(Movie_Bowl00_01,16);
    }

    /// <summary>
    /// Runs 1.6 s after the last frame's fade reopened input, so its fadeInModule is accepted
    /// unless another transition has started in the meantime.
    /// </summary>
    void endMovie_Bowl00(){
        Movie_Bowl00_00.SetActive(false);
        Movie_Bowl00_01.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor05Zoom02[0],9);
    }

    public void Btn_R05_Bowl00_03(){
        // Mold into the bowl: it is consumed and cutscene codes 17 and 18 run; endMovie_Bowl01
        // grants Item_ChocoMold_00 with hint step 10.
        if(itemManager.getSelectItemName() == "Item_Mold_00"){
            delItem("Item_Mold_00");
            itemManager.closeItemPanel();
            setBoolCheck("setMold00",true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Bowl01_00,17);
        }
    }

    void movie_Movie_Bowl01_01(){
        fadeInModule(Movie_Bowl01_01,18);
    }

    void endMovie_Bowl01(){
        Movie_Bowl01_00.SetActive(false);
        Movie_Bowl01_01.SetActive(false);
        Movie_Panel.SetActive(false);
        hintManager.setHintCt(10);
        getItem("Item_ChocoMold_00");
        itemManager.visibleItemPanel("Item_ChocoMold_00");
        fadeInModule(floor05Zoom03[0],9);
    }

    public void Btn_ChocolateMold_01(){
        // Using Item_ChocoMold_01 from its item view consumes it and yields Item_ChocolateKey_00
        // with hint step 11.
        this.Btn_Item_ChocolateMold_01.SetActive(false);
        delItem("Item_ChocoMold_01");
        itemManager.closeItemPanel();
        getItem("Item_ChocolateKey_00");
        hintManager.setHintCt(11);
        itemManager.visibleItemPanel("Item_ChocolateKey_00");
    }

    public GameObject Btn_Get_Handle_00;
    public GameObject Btn_Get_PigPlate_00;
    public Sprite sp_Room02_02;
    public Sprite sp_Room05_02;
    public Sprite sp_Room06_01;
    //ミルク
    public void Btn_R05_Bowl00_04(){
        // Milk into the bowl: it is consumed, cutscene codes 34 and 35 run, and endMovie_Bowl02
        // shows the next bowl stage with code 9.
        if(itemManager.getSelectItemName() == "Item_Milk_00"){
            delItem("Item_Milk_00");
            itemManager.closeItemPanel();
            setBoolCheck("setMilk00",true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Bowl02_00,34);
        }
    }

    void movie_Movie_Bowl02_01(){
        fadeInModule(Movie_Bowl02_01,35);
    }

    void endMovie_Bowl02(){
        Movie_Bowl02_00.SetActive(false);
        Movie_Bowl02_01.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor05Zoom04[0],9);
    }

    //カップ
    public void Btn_R05_Bowl00_05(){
        // Cup into the bowl: it is consumed, cutscene codes 36 and 37 run, and endMovie_Bowl03
        // grants Item_ChocoCup_00 with hint step 23.
        if(itemManager.getSelectItemName() == "Item_Cup_00"){
            delItem("Item_Cup_00");
            itemManager.closeItemPanel();
            setBoolCheck("setCup00",true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Bowl03_00,36);
        }
    }

    void movie_Movie_Bowl03_01(){
        fadeInModule(Movie_Bowl03_01,37);
    }

    void endMovie_Bowl03(){
        Movie_Bowl03_00.SetActive(false);
        Movie_Bowl03_01.SetActive(false);
        Movie_Panel.SetActive(false);
        hintManager.setHintCt(23);
        getItem("Item_ChocoCup_00");
        itemManager.visibleItemPanel("Item_ChocoCup_00");
        fadeInModule(floor05Zoom05[0],9);
    }

    public void Btn_R05_Set_ChocoMold_00(){
        // Placing the mold only changes what is shown and saves setChocoMold00.
        // Btn_R05_Refrigerator00_01 reads that flag to offer the pickup the next time the panel is
        // opened.
        if(itemManager.getSelectItemName() == "Item_ChocoMold_00"){
            delItem("Item_ChocoMold_00");
            itemManager.closeItemPanel();
            this.Btn_Set_ChocoMold_00.SetActive(false);
            this.Set_ChocoMold_00.SetActive(true);
            setBoolCheck("setChocoMold00",true);
        }
    }
    //冷蔵庫00_01
    public void Btn_R05_Refrigerator00_01(){
        // Opens the refrigerator's inner panel at level 2, then, right after starting the fade,
        // sets the mold and pickup objects from saved flags. Once Item_ChocolateKey_00 or
        // Item_ChocoMold_01 has ever been obtained, all of them are hidden; after the mold is
        // placed, only the pickup shows.
        fadeInModule(floor05Zoom01[4],2);
        if(getBoolCheck("Item_ChocolateKey_00") || getBoolCheck("Item_ChocoMold_01")){
            this.Set_ChocoMold_00.SetActive(false);
            this.Btn_Set_ChocoMold_00.SetActive(false);
            this.Image_Get_ChocolateKey_00.SetActive(false);
            this.Btn_Get_ChocolateKey_00.SetActive(false);
            this.Image_Get_ChocolateKey_00.SetActive(false);
        }else if(getBoolCheck("setChocoMold00")){
            this.Set_ChocoMold_00.SetActive(false);
            this.Btn_Set_ChocoMold_00.SetActive(false);
            this.Btn_Get_ChocolateKey_00.SetActive(true);
            this.Image_Get_ChocolateKey_00.SetActive(true);
        }
    }

    public void Btn_R05_Get_ChocolateKey_00(){
        // This pickup grants Item_ChocoMold_01, not the key; the key comes from
        // Btn_ChocolateMold_01.
        this.Btn_Get_ChocolateKey_00.SetActive(false);
        this.Image_Get_ChocolateKey_00.SetActive(false);
        getItem("Item_ChocoMold_01");
    }

    //Room00
    public void Btn_R00_House00_00(){
        if(getBoolCheck("setChocolateKey00")){
            fadeInModule(floor00Zoom01[1],1);
        }else{
            fadeInModule(floor00Zoom00[3],1);
        }
    }

    /// <summary>
    /// Chocolate key into the house: it is consumed, cutscene codes 19 and 20 run with the cover
    /// sound on the second frame, and the opened house then appears with code 9.
    /// </summary>
    public void Btn_R00_House00_01(){
        if(itemManager.getSelectItemName() == "Item_ChocolateKey_00"){
            delItem("Item_ChocolateKey_00");
            itemManager.closeItemPanel();
            setBoolCheck("setChocolateKey00",true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Chocolate00,19);
        }
    }

    void movie_Movie_Chocolate01(){
        SoundManager.Instance.PlayCoverOpenAudio();
        fadeInModule(Movie_Chocolate01,20);
    }

    void endMovie_Chocolate00(){
        Movie_Chocolate00.SetActive(false);
        Movie_Chocolate01.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor00Zoom01[1],9);
    }
    
    public void Btn_R00_Get_Driver_00(){
        this.Btn_Get_Driver_00.SetActive(false);
        this.Image_Get_Driver_00.SetActive(false);
        hintManager.setHintCt(12);
        getItem("Item_Driver_00");
    }

    //Room02
    //噴水00_00
    public void Btn_R02_Fountain00_00(){
        // Four fountain stages, checked from most advanced: cup placed, puzzle solved, screwdriver
        // used, untouched.
        if(getBoolCheck("setChocoCup00")){
            fadeInModule(floor02Zoom03[0],1);
        }
        else if(getBoolCheck("checkFountain")){
            fadeInModule(floor02Zoom02[0],1);
        }else if(getBoolCheck("setDriver00")){
            fadeInModule(floor02Zoom01[2],1);
        }else{
            fadeInModule(floor02Zoom00[2],1);
        }
    }

    public void Btn_R02_Fountain00_01(){
        // The screwdriver is kept here; the oven consumes it later.
        if(itemManager.getSelectItemName() == "Item_Driver_00"){
            itemManager.closeItemPanel();
            setBoolCheck("setDriver00",true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Driver00_00,21);
        }
    }

    void movie_Movie_Driver00_01(){
        fadeInModule(Movie_Driver00_01,22);
    }

    /// <summary>
    /// Grants the screw from the fountain with hint step 13.
    /// </summary>
    void endMovie_Driver00_00(){
        Movie_Driver00_00.SetActive(false);
        Movie_Driver00_01.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_Screw_00");
        hintManager.setHintCt(13);
        itemManager.visibleItemPanel("Item_Screw_00");
        fadeInModule(floor02Zoom01[2],9);
    }

    public GameObject[] Image_FountainCt;
    int btnFountainCount = 0;

    bool isBtnFountainTab = true;
    bool isFountainPatarn = true;
    /// <summary>
    /// Six-press answer for the fountain buttons. Each press lights the next Image_FountainCt
    /// marker, so at least six markers are needed.
    /// </summary>
    int[] intFountainAnsCt = new int[6]{1,1,0,1,0,0};

    public void Btn_R02_FountainNum00(int btnNum){
        // isBtnFountainTab is false during the 0.4 s reset after a wrong sequence, so presses in
        // that window are ignored. On success the cutscene runs through codes 23 to 25 and both
        // room sprites are swapped.
        if(!getBoolCheck("checkFountain") && isBtnFountainTab){
            Image_FountainCt[btnFountainCount].SetActive(true);
            SoundManager.Instance.PlayPushButtonAudio();
            if(checkFountainPatarn(btnNum)){
                inVisibleBtn();
                setBoolCheck("checkFountain", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                hintManager.setHintCt(14);
                Movie_Panel.SetActive(true);
                fadeInModule(Movie_Fountain00,23);

                roomObjects[2].GetComponent<Image>().sprite = sp_Room02_01;
                roomObjects[3].GetComponent<Image>().sprite = sp_Room03_01;
            }
        }
    }

    /// <summary>
    /// Checks one press against its position. A mismatch sticks until reset, but the player still
    /// enters all six presses before learning the result. On the sixth press with no mismatch it
    /// returns true without advancing. Otherwise the count advances and, after the sixth press,
    /// wraps to 0, locks input and Invokes resetFountain. For example, 1,1,0,1,0,1 fails on the
    /// last press and resets 0.4 s later.
    /// </summary>
    bool checkFountainPatarn(int intPatarn){
        if(intFountainAnsCt[btnFountainCount] != intPatarn){
            isFountainPatarn = false;
        }

        if(btnFountainCount == intFountainAnsCt.Length - 1){
            if(isFountainPatarn){
                return true;
            }
        }
        
        btnFountainCount++;

        if(btnFountainCount > intFountainAnsCt.Length - 1){
            btnFountainCount = 0;
            isBtnFountainTab = false;
            Invoke("resetFountain",0.4f);
        }
        
        return false;
    }

    /// <summary>
    /// Clears all markers and the mismatch state and reopens input; the reset button calls it too.
    /// </summary>
    public void resetFountain(){
        for(int a = 0; a < Image_FountainCt.Length ;a++){
            Image_FountainCt[a].SetActive(false);
        }
        btnFountainCount = 0;
        isFountainPatarn = true;
        isBtnFountainTab = true;
    }
    public void Btn_R02_RestFountain00(){
        SoundManager.Instance.PlayPushButtonAudio();
        resetFountain();
    }

    /// <summary>
    /// Method names are one step behind the frames: movie_Movie_Fountain00 shows frame 01, and
    /// movie_Movie_Fountain01 shows frame 02.
    /// </summary>
    void movie_Movie_Fountain00(){
        fadeInModule(Movie_Fountain01,24);
    }

    void movie_Movie_Fountain01(){
        fadeInModule(Movie_Fountain02,25);
    }

    void endMovie_Fountain00(){
        Movie_Fountain00.SetActive(false);
        Movie_Fountain01.SetActive(false);
        Movie_Fountain02.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor02Zoom02[0],9);
    }

    public void Btn_R02_Fountain00_02(){
        fadeInModule(floor02Zoom02[0],9);
    }

    //Room03
    //テーブル00_00
    public void Btn_R03_Table00_00(){
        // The table's second stage depends only on the fountain being solved.
        if(getBoolCheck("checkFountain")){
            fadeInModule(floor03Zoom01[2],1);
        }else{
            fadeInModule(floor03Zoom00[3],1);
        }
    }

    public void Btn_R03_Get_PigPlate_00(){
        // Hint step 15 is passed when the pig plate is picked up.
        this.Btn_Get_PigPlate_00.SetActive(false);
        this.Image_Get_PigPlate_00.SetActive(false);
        hintManager.setHintCt(15);
        getItem("Item_PigPlate_00");
    }

    //VIP扉00
    public void Btn_R02_VipDoor00_00(){
        // Three stages, checked from most advanced: code solved, plate placed, untouched.
        if(getBoolCheck("checkVipDoor00")){
            fadeInModule(floor02Zoom02[1],1);
        }else if(getBoolCheck("setPigPlate00")){
            fadeInModule(floor02Zoom01[3],1);
        }else{
            fadeInModule(floor02Zoom00[4],1);
        }
    }

    public void Btn_R02_VipDoor00_01(){
        // The plate is consumed and shown on the door; 1.2 s later delayPigPlate swaps in the
        // keypad view with code 9.
        if(itemManager.getSelectItemName() == "Item_PigPlate_00"){
            delItem("Item_PigPlate_00");
            itemManager.closeItemPanel();
            setBoolCheck("setPigPlate00",true);
            SoundManager.Instance.PlaySwitchOn();
            this.Set_PigPlate_00.SetActive(true);
            Invoke("delayPigPlate",1.2f);
        }
    }

    void delayPigPlate(){
        fadeInModule(floor02Zoom01[3],9);
    }

    public void Btn_R02_VipDoor00_02(){
        fadeInModule(floor02Zoom02[1],9);
    }

    int[] intVipDoor00Ct = new int[9];
    /// <summary>
    /// Nine dials of 0 to 3; solving passes hint step 16.
    /// </summary>
    int[] intVipDoor00AnsCt = new int[9]{3,0,1,1,2,0,3,0,3};

    public void Btn_R02_VipDoor00Alpha00(int btnNum){
        if(!getBoolCheck("checkVipDoor00")){
            SoundManager.Instance.PlayPushButtonAudio();
            intVipDoor00Ct[btnNum] = countVipDoor00Num(btnNum,intVipDoor00Ct[btnNum]);
            if(checkArrayNum(intVipDoor00Ct,intVipDoor00AnsCt)){
                setBoolCheck("checkVipDoor00", true);
                inVisibleBtn();
                hintManager.setHintCt(16);
                Invoke("nextVipDoor00",0.5f);
            }
        }
    }

    /// <summary>
    /// Wraps after 3, so Sp_VipDoor00_Num needs at least four sprites.
    /// </summary>
    int countVipDoor00Num(int btnNum,int tarCt){
        tarCt++;
        if(tarCt > 3){
            tarCt = 0;
        }
        this.Image_VipDoor00[btnNum].GetComponent<Image>().sprite = Sp_VipDoor00_Num[tarCt];
        this.Image_VipDoor00[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    void nextVipDoor00(){
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R02_VipDoor00_02",1f);
    }

    //R02 Game Btn
    public void Btn_R02_GoVip(){
        // Code 8 deactivates room 2 under the VIP floor.
        this.isNextStage = true;
        this.isFloor06 = true;
        fadeInModule(FloorPanel06,8);
    }

    /// <summary>
    /// Builds the register display as text. A lone 0 is replaced by the first key and later keys
    /// are appended. Once the text is longer than 8 characters, the oldest one is dropped before
    /// appending, so at most 9 show. For example, 123456789 followed by 0 gives 234567890, and
    /// pressing 0 on a fresh display keeps 0.
    /// </summary>
    public void Btn_R01_RegisterNum(string btnNum){
        SoundManager.Instance.PlayPushButtonAudio();
        if(NumText01.GetComponent<Text>().text.Length > 8){
            NumText01.GetComponent<Text>().text = NumText01.GetComponent<Text>().text.Substring(1);
        }
        if(NumText01.GetComponent<Text>().text == "0"){
            NumText01.GetComponent<Text>().text = btnNum;
        }else{
            NumText01.GetComponent<Text>().text = NumText01.GetComponent<Text>().text + btnNum;
        }
    }

    public void Btn_R01_Enter(){
        SoundManager.Instance.PlayPushButtonAudio();
        // Compares the whole text with 25131; anything else resets the display to 0. On a match,
        // the solved flag is saved and 1 s later the open register replaces the current panel with
        // code 9.
        if(NumText01.GetComponent<Text>().text == "25131"){
            zoomDBtn.SetActive(false);

            setBoolCheck("Btn_R01_Register00_02",true);
            SoundManager.Instance.PlayCoverOpenAudio();
            Invoke("openRegsiter00",1f);
        }else{
            NumText01.GetComponent<Text>().text = "0";
        }
    }

    void openRegsiter00(){
        fadeInModule(floor01Zoom02[1],9);
    }


    //Room06
    //キャビネットナンバー00_00
    public void Btn_R06_CabinetNum00(int btnNum){
        // Same press-sequence scheme as the fountain, with five presses and the answer
        // {1,2,0,3,0}; success opens the cabinet 1.2 s later.
        if(!getBoolCheck("checkCabinet") && isBtnCabinetTab){
            Image_CabinetCt[btnCabinetCount].SetActive(true);
            SoundManager.Instance.PlayPushButtonAudio();
            if(checkCabinetPatarn(btnNum)){
                inVisibleBtn();
                setBoolCheck("checkCabinet", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                Invoke("Btn_R06_Cabinet00_01",1.2f);
            }
        }
    }

    bool checkCabinetPatarn(int intPatarn){
        // Same checker as checkFountainPatarn, over intCabinetAnsCt and the cabinet markers.
        if(intCabinetAnsCt[btnCabinetCount] != intPatarn){
            isCabinetPatarn = false;
        }

        if(btnCabinetCount == intCabinetAnsCt.Length - 1){
            if(isCabinetPatarn){
                return true;
            }
        }
        
        btnCabinetCount++;

        if(btnCabinetCount > intCabinetAnsCt.Length - 1){
            btnCabinetCount = 0;
            isBtnCabinetTab = false;
            Invoke("resetCabinet",0.4f);
        }
        
        return false;
    }

    public void resetCabinet(){
        for(int a = 0; a < Image_CabinetCt.Length ;a++){
            Image_CabinetCt[a].SetActive(false);
        }
        btnCabinetCount = 0;
        isCabinetPatarn = true;
        isBtnCabinetTab = true;
    }
    public void Btn_R06_resetCabinet(){
        SoundManager.Instance.PlayPushButtonAudio();
        resetCabinet();
    }

    public GameObject[] Image_CabinetCt;
    int btnCabinetCount = 0;

    bool isBtnCabinetTab = true;
    bool isCabinetPatarn = true;
    int[] intCabinetAnsCt = new int[5]{1,2,0,3,0};

    /// <summary>
    /// The cabinet opens at its unlocked stage once checkCabinet is saved.
    /// </summary>
    public void Btn_R06_Cabinet00_00(){
        if(getBoolCheck("checkCabinet")){
            fadeInModule(floor06Zoom01[1],1);
        }else{
            fadeInModule(floor06Zoom00[1],1);
        }
    }

    public void Btn_R06_Cabinet00_01(){
        fadeInModule(floor06Zoom01[1],9);
    }


    //カップ
    public void Btn_R06_Get_Cup_00(){
        // Hint step 17 is given when the second of the cup and the handle is picked up.
        this.Btn_Get_Cup_00.SetActive(false);
        this.Image_Get_Cup_00.SetActive(false);
        getItem("Item_Cup_00");
        if(getBoolCheck("Item_Handle_00")){
            hintManager.setHintCt(17);
        }
    }

    public GameObject Btn_Get_Cup_00;
    public void Btn_R06_Get_Handle_00(){
        this.Btn_Get_Handle_00.SetActive(false);
        this.Image_Get_Handle_00.SetActive(false);
        getItem("Item_Handle_00");
        if(getBoolCheck("Item_Cup_00")){
            hintManager.setHintCt(17);
        }
    }

    /// <summary>
    /// Four oven stages, checked from most advanced: screwdriver used, screw fitted, handle fitted,
    /// untouched.
    /// </summary>
    public void Btn_R05_Oven00_00(){
        if(getBoolCheck("setDriver01")){
            fadeInModule(floor05Zoom03[2],1);
        }else if(getBoolCheck("setScrew00")){
            fadeInModule(floor05Zoom02[2],1);
        }else if(getBoolCheck("setHandle00")){
            fadeInModule(floor05Zoom01[3],1);
        }else{
            fadeInModule(floor05Zoom00[2],1);
        }
    }

    public void Btn_R05_Oven00_01(){
        // The handle is consumed, and the floor sprite changes to sp_Room05_02, the one saveLoad
        // restores for setHandle00.
        if(itemManager.getSelectItemName() == "Item_Handle_00"){
            delItem("Item_Handle_00");
            itemManager.closeItemPanel();
            setBoolCheck("setHandle00",true);
            FloorPanel05.GetComponent<Image>().sprite = sp_Room05_02;
            fadeInModule(floor05Zoom01[3],9);
        }
    }

    public void Btn_R05_Oven00_02(){
        // The screw is consumed and the next oven stage replaces the current one with code 9.
        if(itemManager.getSelectItemName() == "Item_Screw_00"){
            delItem("Item_Screw_00");
            itemManager.closeItemPanel();
            setBoolCheck("setScrew00",true);
            fadeInModule(floor05Zoom02[2],9);
        }
    }

    public void Btn_R05_Oven00_03(){
        // The screwdriver is consumed; cutscene codes 26 and 27 run, then the opened oven appears
        // with the cover sound.
        if(itemManager.getSelectItemName() == "Item_Driver_00"){
            delItem("Item_Driver_00");
            itemManager.closeItemPanel();
            setBoolCheck("setDriver01",true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Driver01_00,26);
        }
    }

    void movie_Movie_Driver01_00(){
        fadeInModule(Movie_Driver01_01,27);
    }

    void endMovie_Driver01_00(){
        Movie_Driver01_00.SetActive(false);
        Movie_Driver01_01.SetActive(false);
        Movie_Panel.SetActive(false);
        SoundManager.Instance.PlayCoverOpenAudio();
        fadeInModule(floor05Zoom03[2],9);
    }

    public GameObject Btn_Get_FondantChocolat_00;
    public void Btn_R06_Get_FondantChocolat_00(){
        // Hint step 18 is passed when the fondant is picked up.
        this.Btn_Get_FondantChocolat_00.SetActive(false);
        this.Image_Get_FondantChocolat_00.SetActive(false);
        hintManager.setHintCt(18);
        getItem("Item_FondantChocolat_00");
    }

    public void Btn_FondantChocolat_00(){
        // Same result as using the fondant from the knife's view: both items are consumed and the
        // same cutscene runs.
        if(itemManager.getSelectItemName() == "Item_Knife_00"){
            this.delItem("Item_Knife_00");
            this.delItem("Item_FondantChocolat_00");
            itemManager.closeItemPanel();
            setBoolCheck("setFondantChocolat", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Fondant00,28);
        }
    }

    void movie_Movie_Fondant00(){
        fadeInModule(Movie_Fondant01,29);
    }

    /// <summary>
    /// Grants the small key with hint step 19. Like endMovie_Cow00, it leaves the current panel
    /// open and only restores the buttons.
    /// </summary>
    void endMovie_Fondant00(){
        Movie_Fondant00.SetActive(false);
        Movie_Fondant01.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_SmallKey_00");
        hintManager.setHintCt(19);
        itemManager.visibleItemPanel("Item_SmallKey_00");
        visibleBtn();
    }

    public void Btn_R01_Register00_00(){
        // Three stages, checked from most advanced: code entered, small key used, untouched.
        if(getBoolCheck("Btn_R01_Register00_02")){
            fadeInModule(floor01Zoom02[1],1);
        }else if(getBoolCheck("setSmallKey")){
            fadeInModule(floor01Zoom01[1],1);
        }else{
            fadeInModule(floor01Zoom00[3],1);
        }
    }

    public void Btn_R01_Register00_01(){
        // The small key is consumed and shown in the lock; 1.2 s later the keypad view replaces it
        // with code 9.
        if(itemManager.getSelectItemName() == "Item_SmallKey_00"){
            this.delItem("Item_SmallKey_00");
            itemManager.closeItemPanel();
            setBoolCheck("setSmallKey", true);
            this.Set_SmallKey_00.SetActive(true);
            Invoke("delaySmallKey",1.2f);
        }
    }

    void delaySmallKey(){
        SoundManager.Instance.PlaySwitchOn();
        fadeInModule(floor01Zoom01[1],9);
    }

    public void Btn_R01_Register00_02(){
        // Opens the register's inside as zoom level 3.
        fadeInModule(floor01Zoom02[1],3);
    }

    public GameObject NumText01;
    public GameObject Btn_Get_Battery_00;

    public void Btn_R06_Bear00_00(){
        // Three bear stages, checked from most advanced: code solved, battery placed, untouched.
        if(getBoolCheck("checkBear00")){
            fadeInModule(floor06Zoom03[0],1);
        }else if(getBoolCheck("setBattery00")){
            fadeInModule(floor06Zoom02[0],1);
        }else{
            fadeInModule(floor06Zoom00[0],1);
        }
    }

    public void Btn_R06_Bear00_01(){
        // Opens the bear's battery spot as zoom level 2.
        fadeInModule(floor06Zoom01[0],2);
    }

    public void Btn_R01_Get_Battery_00(){
        // The battery comes from room 1 and passes hint step 20.
        this.Btn_Get_Battery_00.SetActive(false);
        this.Image_Get_Battery_00.SetActive(false);
        hintManager.setHintCt(20);
        getItem("Item_Battery_00");
    }

    public GameObject Btn_Bear00_02;
    public void Btn_R06_Bear00_02(){
        // The battery is consumed and shown in place, and its placement button is removed. The
        // ZOOM1 state set here stands after delayBattery's code 30 collapses the two open levels.
        if(itemManager.getSelectItemName() == "Item_Battery_00"){
            this.Btn_Bear00_02.SetActive(false);
            this.delItem("Item_Battery_00");
            itemManager.closeItemPanel();
            setBoolCheck("setBattery00",true);
            SoundManager.Instance.PlaySwitchOn();
            nowZoomState = zoomState.ZOOM1;
            this.Set_Battery_00.SetActive(true);
            Invoke("delayBattery",1.2f);
        }
    }

    void delayBattery(){
        fadeInModule(floor06Zoom02[0],30);
    }
    
    int[] intBear00Ct = new int[3];
    /// <summary>
    /// Three dials of 0 to 9 with the answer {5,2,3}; Sp_Bear00_Num needs ten sprites.
    /// </summary>
    int[] intBear00AnsCt = new int[3]{5,2,3};

    public GameObject[] Image_Bear00;
    public Sprite[] Sp_Bear00_Num;

    public void Btn_R06_Bear00Num(int btnNum){
        if(!getBoolCheck("checkBear00")){
            SoundManager.Instance.PlayPushButtonAudio();
            intBear00Ct[btnNum] = countBear00Num(btnNum,intBear00Ct[btnNum]);
            if(checkArrayNum(intBear00Ct,intBear00AnsCt)){
                setBoolCheck("checkBear00", true);
                inVisibleBtn();
                Invoke("nextBear00",0.5f);
            }
        }
    }

    int countBear00Num(int btnNum,int tarCt){
        tarCt++;
        if(tarCt > 9){
            tarCt = 0;
        }
        this.Image_Bear00[btnNum].GetComponent<Image>().sprite = Sp_Bear00_Num[tarCt];
        this.Image_Bear00[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    void nextBear00(){
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R06_Bear00_03",1f);
    }

    public void Btn_R06_Bear00_03(){
        fadeInModule(floor06Zoom03[0],9);
    }

    public void Btn_R06_Get_Coin01_00(){
        // Hint step 21 is passed when the second coin is picked up.
        this.Btn_Get_Coin01_00.SetActive(false);
        this.Image_Get_Coin01_00.SetActive(false);
        hintManager.setHintCt(21);
        getItem("Item_Coin01_00");
    }

    public GameObject Btn_Get_Coin01_00;
    public GameObject Btn_R05_LastKey_00;

    public void Btn_R06_Table01_00(){
        // The table shows its cup stage once setChocoCup00 is saved.
        if(getBoolCheck("setChocoCup00")){
            fadeInModule(floor06Zoom02[1],1);
        }else{
            fadeInModule(floor06Zoom00[4],1);
        }
    }

    public void Btn_R06_Table01_01(){
        // The cup is placed: it is consumed, the room sprites are swapped as saveLoad does for
        // setChocoCup00, and code 38 starts the table cutscene.
        if(itemManager.getSelectItemName() == "Item_ChocoCup_00"){
            delItem("Item_ChocoCup_00");
            itemManager.closeItemPanel();
            setBoolCheck("setChocoCup00",true);
            FloorPanel06.GetComponent<Image>().sprite = sp_Room06_01;
            roomObjects[2].GetComponent<Image>().sprite = sp_Room02_02;
            SoundManager.Instance.PlayPutCupAudio();
            fadeInModule(floor06Zoom01[2],38);
        }
    }

    void movie_Movie_Table01(){
        Movie_Panel.SetActive(true);
        fadeInModule(Movie_Table01,40);
    }

    void movie_Movie_Table02(){
        fadeInModule(Movie_Table02,41);
    }

    void movie_Movie_Table03(){
        fadeInModule(Movie_Table03,42);
    }

    /// <summary>
    /// Grants the card key with hint step 24 and shows the finished table with code 9.
    /// </summary>
    void endMovie_Table00(){
        Movie_Table00.SetActive(false);
        Movie_Table01.SetActive(false);
        Movie_Table02.SetActive(false);
        Movie_Table03.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_CardKey_00");
        hintManager.setHintCt(24);
        itemManager.visibleItemPanel("Item_CardKey_00");
        fadeInModule(floor06Zoom02[1],9);
    }

    public GameObject[] Image_VipDoor00;
    public Sprite[] Sp_VipDoor00_Num;

    public void Btn_R05_Freezer00_01(){
        // All freezer stages open at zoom level 2: solved, card placed, untouched.
        if(getBoolCheck("checkFreezer")){
            fadeInModule(floor05Zoom03[1],2);
        }else if(getBoolCheck("setCardKey00")){
            fadeInModule(floor05Zoom02[1],2);
        }else{
            fadeInModule(floor05Zoom01[2],2);
        }
    }

    public void Btn_R05_Freezer00_02(){
        // The card key is consumed; 1.2 s later code 10 swaps the level-2 panel for the keypad.
        if(itemManager.getSelectItemName() == "Item_CardKey_00"){
            this.delItem("Item_CardKey_00");
            itemManager.closeItemPanel();
            setBoolCheck("setCardKey00", true);
            this.Set_CardKey_00.SetActive(true);
            Invoke("delayCardKey",1.2f);
        }
    }

    void delayCardKey(){
        SoundManager.Instance.PlaySwitchOn();
        fadeInModule(floor05Zoom02[1],10);
    }
    
    public void Btn_R05_Freezer00(int btnNum){
        // Same press-sequence scheme as the fountain; success opens the freezer with code 10 after
        // 1.2 s.
        if(!getBoolCheck("checkFreezer") && isBtnFreezerTab){
            Image_FreezerCt[btnFreezerCount].SetActive(true);
            SoundManager.Instance.PlayPushButtonAudio();
            if(checkFreezerPatarn(btnNum)){
                inVisibleBtn();
                setBoolCheck("checkFreezer", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                Invoke("Btn_R05_Freezer00_03",1.2f);
            }
        }
    }

    public GameObject[] Image_FreezerCt;
    int btnFreezerCount = 0;

    bool isBtnFreezerTab = true;
    bool isFreezerPatarn = true;
    /// <summary>
    /// Eight presses with the answer {2,0,1,0,1,2,1,0}; at least eight Image_FreezerCt markers are
    /// needed.
    /// </summary>
    int[] intFreezerAnsCt = new int[8]{2,0,1,0,1,2,1,0};

    bool checkFreezerPatarn(int intPatarn){
        // Same checker as checkFountainPatarn, over intFreezerAnsCt and the freezer markers.
        if(intFreezerAnsCt[btnFreezerCount] != intPatarn){
            isFreezerPatarn = false;
        }

        if(btnFreezerCount == intFreezerAnsCt.Length - 1){
            if(isFreezerPatarn){
                return true;
            }
        }
        
        btnFreezerCount++;

        if(btnFreezerCount > intFreezerAnsCt.Length - 1){
            btnFreezerCount = 0;
            isBtnFreezerTab = false;
            Invoke("resetFreezer",0.4f);
        }
        
        return false;
    }

    public void resetFreezer(){
        for(int a = 0; a < Image_FreezerCt.Length ;a++){
            Image_FreezerCt[a].SetActive(false);
        }
        btnFreezerCount = 0;
        isFreezerPatarn = true;
        isBtnFreezerTab = true;
    }
    public void Btn_R05_RestFreezer00(){
        SoundManager.Instance.PlayPushButtonAudio();
        resetFreezer();
    }

    public void Btn_R05_Freezer00_03(){
        fadeInModule(floor05Zoom03[1],10);
    }

    public void Btn_R05_Get_LastKey_00(){
        // Last key pickup with hint step 25; the exit door checks for it as the selected item.
        this.Btn_R05_LastKey_00.SetActive(false);
        this.Image_Get_LastKey_00.SetActive(false);
        hintManager.setHintCt(25);
        getItem("Item_LastKey_00");
    }

}
