/*
 * Keeps a five-slot item inventory shown as buttons, and saves each slot's item name in
 * PlayerPrefs under keys item0 to item4. Start hides every button and then re-adds each saved name
 * through setItemList, which places it in the first button with no sprite and saves it again under
 * that slot's key. Taps go through checkBtnItem, where each slot moves from not selected to
 * selected to showing a detail panel with a description. Opening that panel hides any ad areas
 * that GameManager reports as showing, and closeItemPanel shows the same ones again, so every open
 * must be followed by a close. Other scripts add and remove items by sprite name, and read the
 * selected item's name.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ItemManager : MonoBehaviour
{
    /// <summary>
    /// Activated together with itemBackPanel by visibleItemPanel, and deactivated by
    /// closeItemPanel.
    /// </summary>
    public GameObject ItemPanel;
    public GameObject itemBackPanel;
    /// <summary>
    /// Only its Image sprite is touched here: closeItemPanel sets it to null.
    /// </summary>
    public GameObject ItemImagePanel;
    /// <summary>
    /// Catalogue of every item sprite. A sprite's name is the item's identity everywhere: it is
    /// saved in PlayerPrefs, compared by delItemList, returned by getSelectItemName and matched
    /// against ItemTargetPanel object names.
    /// </summary>
    public Sprite[] ItemSprite;
    /// <summary>
    /// One detail object per item. visibleItemPanel activates the one whose GameObject name equals
    /// the sprite name, and closeItemPanel deactivates all of them.
    /// </summary>
    public GameObject[] ItemTargetPanel;
    /// <summary>
    /// Slot buttons. Index i pairs with StateBtn[i] and strItemNum[i], and both of those arrays
    /// hold five entries.
    /// </summary>
    public GameObject[] ItemListButton;
    /// <summary>
    /// Must carry a GameManager component. Start reads it, and every ad show or hide call goes
    /// through it.
    /// </summary>
    public GameObject GameObj;
    private GameManager gameManager;
    public HintManager hintManager;
    private GameObject selectItemPanel;
    private bool isFadeIn = false;
    private float fadeSpeed = 0.01f;
    private float alfa;

    /// <summary>
    /// Shown when a matching detail panel is found and hidden on close. Text's UI Text component
    /// holds the description and is emptied on close.
    /// </summary>
    public GameObject TextBox; 
    public GameObject Text;

    //変数のフラグを持って置くだけだから、何でもいいよ
    public enum btnState
    {
        NO_SELECT,       //未選択
        SELECT,          //選択済
        ITEM_PANEL,        //IemPannel出現中
    }
    /// <summary>
    /// One state per slot, so at most five buttons can be tracked.
    /// </summary>
    private btnState[] StateBtn = new btnState[5];

    //今どこが選択されているか持って置く。
    private enum selectBtn
    {
        /// <summary>
        /// btn00 to btn04 are 0 to 4 and are cast to int to index the slot arrays. noBtn (5) means
        /// nothing is selected and is checked before any such cast.
        /// </summary>
        btn00,
        btn01,
        btn02,
        btn03,
        btn04,
        noBtn,
    }
    /// <summary>
    /// The slot last highlighted, or noBtn. checkBtnItem reads it to dim the previous slot when a
    /// different one is tapped.
    /// </summary>
    private selectBtn selectBtnNum = selectBtn.noBtn;
    //ボタンの番号は二つあると間違えやすいので明確に変数を分ける。
    private selectBtn[] setBtnNum = new selectBtn[] { selectBtn.btn00, selectBtn.btn01, selectBtn.btn02, selectBtn.btn03, selectBtn.btn04, selectBtn.noBtn };
    //現在選択中のアイテム名
    private string selectSpriteName = "";

    //アドグリ用
    private bool itemAdfuri0 = false;
    /// <summary>
    /// Together with itemAdfuri0, these record which of the four ad areas visibleItemPanel hid, so
    /// that closeItemPanel shows only those again and then clears each flag.
    /// </summary>
    private bool itemAdfuri1 = false;
    private bool itemAdfuri2 = false;
    private bool itemAdfuri3 = false;

    //アイテム番号保存用
    private string[] strItemNum = new string[]
    {
        "item0",
        "item1",
        "item2",
        "item3",
        "item4"
    };


    void Start()
    {
        // Must run before any panel opens, because the ad handling in visibleItemPanel and
        // closeItemPanel calls gameManager.
        gameManager = GameObj.GetComponent<GameManager>();
        // Hides all slots so that only restored items become visible; setItemList activates each
        // slot it fills.
        for (int i = 0; i < ItemListButton.Length; i++)
        {
            ItemListButton[i].SetActive(false);
        }

        //アイテムの読み込み
        for (int i = 0; i < strItemNum.Length; i++)
        {

            //アイテム番号が存在しているなら
            if (PlayerPrefs.GetString(strItemNum[i], "") != "")
            {
                // The key is deleted before setItemList runs because the item may land in a
                // different slot, which then saves under its own key. If the buttons start with no
                // sprite, saved items item1 and item3 with no item0 come back in slots 0 and 1.
                string tarSpriteName = PlayerPrefs.GetString(strItemNum[i]);
                //一回アイテム番号を削除する
                PlayerPrefs.DeleteKey(strItemNum[i]);
                //アイテムを作る。
                setItemList(tarSpriteName);
            }
        }
    }

    /// <summary>
    /// 選択ステータスバトン
    /// アイテムボタンが押された際どう遷移するかの関数
    /// アイテムボタン自体の遷移で二つの選択対象が存在することを回避したかった。
    /// </summary>
    /// <param name="btnNum"></param>
    private void checkBtnItem(int btnNum) 
    {
        // The state of the tapped slot decides the step: a first tap highlights, a second opens
        // the detail panel, a third closes it.
        switch (StateBtn[btnNum])
        {
            //現在非選択状態の場合
            case btnState.NO_SELECT:
                //どこかのボタンが押されている場合
                if (selectBtnNum != /*使用可能*/  selectBtn.noBtn)
                {
                    // If the previously selected slot has its panel open, the panel and the hidden
                    // ads are restored before that slot is dimmed.
                    if (StateBtn[(int)selectBtnNum] == btnState.ITEM_PANEL)
                    {
                        closeItemPanel();
                    }
                    StateBtn[(int)selectBtnNum] = btnState.NO_SELECT;
                    // An alpha of 0.4 is the dimmed look used for every slot that is not selected.
                    ItemListButton[(int)selectBtnNum].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
                }

                StateBtn[btnNum] = btnState.SELECT;
                ItemListButton[btnNum].GetComponent<Image>().color = new Color(255f, 255f, 255f, 1f);
                // Recorded so that getSelectItemName can report the item; the button's sprite name
                // is the item name.
                selectSpriteName = ItemListButton[btnNum].GetComponent<Image>().sprite.name;
                selectBtnNum = setBtnNum[btnNum];
                break;
            case btnState.SELECT:
                closeItemPanel();
                visibleItemPanel(ItemListButton[btnNum].GetComponent<Image>().sprite.name);
                StateBtn[btnNum] = btnState.ITEM_PANEL;
                break;
            // Third tap: closes the panel and clears the selection. closeItemPanel has already
            // dimmed the button.
            case btnState.ITEM_PANEL:
                closeItemPanel();
                StateBtn[btnNum] = btnState.NO_SELECT;
                selectBtnNum = selectBtn.noBtn;
                break;
        }
    }
    /// <summary>
    /// Each of these parameterless handlers, one per slot, forwards its fixed slot index.
    /// </summary>
    public void pushItemBtn00()
    {
            checkBtnItem(0);
    }
    public void pushItemBtn01()
    {
            checkBtnItem(1);
    }
    public void pushItemBtn02()
    {
            checkBtnItem(2);
    }
    public void pushItemBtn03()
    {
            checkBtnItem(3);
    }
    public void pushItemBtn04()
    {
            checkBtnItem(4);
    }

    //アイテムリストにアイテムを設定する。
    //nullのボタンがあればそこに。無ければ処理を止める。
    public void setItemList(string targetStr)
    {
        // Takes the first slot whose sprite is null. If the name is not in ItemSprite, or every
        // slot is full, nothing is added and nothing is saved.
        for (int i = 0; i < ItemListButton.Length; i++)
        {
            if (ItemListButton[i].GetComponent<Image>().sprite == null)
            {
                for (int n = 0; n < ItemSprite.Length; n++)
                {
                    if (ItemSprite[n].name == targetStr)
                    {
                        Resources.UnloadUnusedAssets();
                        // A new item starts not selected and is dimmed like the other unselected
                        // slots.
                        StateBtn[i] = btnState.NO_SELECT;
                        ItemListButton[i].SetActive(true);
                        ItemListButton[i].GetComponent<Image>().sprite = ItemSprite[n]; //アイテムのスプライト設定
                        ItemListButton[i].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
                        //アイテム番号を保存
                        PlayerPrefs.SetString(strItemNum[i], targetStr);
                        PlayerPrefs.Save();
                        // Returning here fills exactly one slot per call, so adding the same name
                        // twice fills two slots.
                        return;
                    }
                }
            }
        }
    }

    //アイテムパネルを表示する。
    public void visibleItemPanel(string targetStr)
    {
        // Opening the panel also clears GameManager's flag for each ad area that is showing.
        ItemPanel.SetActive(true);
        itemBackPanel.SetActive(true);

        //今ボタンが出てるなら一回しまう。
        //アドグリが見える状態なら。
        if(gameManager.getNowAdfuri00() == true)
        {
            // Each of the four blocks works the same way. On a non-Japanese system language it
            // calls gameManager.hideNative; on a Japanese one it hides the AdfurikunUtility
            // custom-size ad whose id comes from getAd0 to getAd3. A second call before closing
            // finds the GameManager flags already false and leaves the itemAdfuri flags set.
            itemAdfuri0 = true;
            gameManager.setNowAdfuri00(false);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.hideNative();
            } else {
                AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd0());
            }
        }
        if (gameManager.getNowAdfuri01() == true)
        {
            itemAdfuri1 = true;
            gameManager.setNowAdfuri01(false);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.hideNative();
            } else {
                AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd1());
            }
        }
        if (gameManager.getNowAdfuri2() == true)
        {
            itemAdfuri2 = true;
            gameManager.setNowAdfuri2(false);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.hideNative();
            } else {
                AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd2());
            }
        }
        if (gameManager.getNowAdfuri3() == true)
        {
            itemAdfuri3 = true;
            gameManager.setNowAdfuri3(false);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.hideNative();
            } else {
                AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd3());
            }
        }

        //selectItemPanelを選択しているものにする
        for (int i = 0; i < ItemTargetPanel.Length; i++)
        {
            // If no detail object has this name, the panel opens with no detail shown, TextBox
            // stays hidden and the text is not set.
            if (ItemTargetPanel[i].name == targetStr)
            {
                ItemTargetPanel[i].SetActive(true);
                selectItemPanel = ItemTargetPanel[i];
                TextBox.SetActive(true);

                //ここからアイテムごとの詳細説明switch
                ////ー＞[1]日本語 [2]英語
                if (Application.systemLanguage == SystemLanguage.Japanese) {
                    // A name with no case here leaves the text as it was, which after a close is
                    // empty.
                    switch (targetStr)
                    {
                        case "Item_Battery_00":
                            Text.GetComponent<Text>().text = "電池だ。";
                            break;

                        case "Item_CardKey_00":
                            Text.GetComponent<Text>().text = "カードキーだ。";
                            break;

                        case "Item_ChocoCup_00":
                            Text.GetComponent<Text>().text = "ショコラ・ショー（ホットチョコレート）の入ったカップだ。";
                            break;

                        case "Item_ChocoMold_00":
                            Text.GetComponent<Text>().text = "チョコレートの入った型だ。";
                            break;

                        case "Item_ChocoMold_01":
                            Text.GetComponent<Text>().text = "チョコレートの鍵が入った型だ。";
                            break;

                        case "Item_ChocolateKey_00":
                            Text.GetComponent<Text>().text = "チョコレートの鍵だ。";
                            break;

                        case "Item_Chocolate_00":
                            Text.GetComponent<Text>().text = "袋に入ったチョコレートだ。";
                            break;

                        case "Item_Chocolate_01":
                            Text.GetComponent<Text>().text = "袋に入ったチョコレートだ。";
                            break;

                        case "Item_Coin00_00":
                            Text.GetComponent<Text>().text = "コインだ。";
                            break;

                        case "Item_Coin01_00":
                            Text.GetComponent<Text>().text = "コインだ。";
                            break;

                        case "Item_CowPlate_00":
                            Text.GetComponent<Text>().text = "牛のプレートだ。";
                            break;

                        case "Item_Cup_00":
                            Text.GetComponent<Text>().text = "空のカップだ。";
                            break;

                        case "Item_DogPlate_00":
                            Text.GetComponent<Text>().text = "犬のプレートだ。";
                            break;

                        case "Item_Driver_00":
                            Text.GetComponent<Text>().text = "ドライバーだ。";
                            break;

                        // All five ExtraItem variants share the same description.
                        case "Item_ExtraItem_00":
                            Text.GetComponent<Text>().text = "マシュマロだ。";
                            break;
                        case "Item_ExtraItem_01":
                            Text.GetComponent<Text>().text = "マシュマロだ。";
                            break;
                        case "Item_ExtraItem_02":
                            Text.GetComponent<Text>().text = "マシュマロだ。";
                            break;
                        case "Item_ExtraItem_03":
                            Text.GetComponent<Text>().text = "マシュマロだ。";
                            break;
                        case "Item_ExtraItem_04":
                            Text.GetComponent<Text>().text = "マシュマロだ。";
                            break;

                        case "Item_FondantChocolat_00":
                            Text.GetComponent<Text>().text = "フォンダンショコラだ。";
                            break;

                        case "Item_Handle_00":
                            Text.GetComponent<Text>().text = "取手だ。";
                            break;

                        case "Item_Knife_00":
                            Text.GetComponent<Text>().text = "ナイフだ。";
                            break;

                        case "Item_Knife_01":
                            Text.GetComponent<Text>().text = "ナイフだ。";
                            break;

                        case "Item_LastKey_00":
                            Text.GetComponent<Text>().text = "どこかの鍵だ。";
                            break;

                        case "Item_Milk_00":
                            Text.GetComponent<Text>().text = "ミルクだ。";
                            break;

                        case "Item_Mold_00":
                            Text.GetComponent<Text>().text = "型だ。";
                            break;

                        case "Item_PigPlate_00":
                            Text.GetComponent<Text>().text = "豚のプレートだ。";
                            break;

                        case "Item_Screw_00":
                            Text.GetComponent<Text>().text = "ネジだ。";
                            break;

                        case "Item_SmallKey_00":
                            // The longer first-time message appears only once across sessions,
                            // tracked by the PlayerPrefs flag "firstSmallKey". The English branch
                            // neither reads nor sets that flag.
                            if(getBoolCheck("firstSmallKey") == false)
                            {
                                Text.GetComponent<Text>().text = "小さな鍵だ。\r\n（フォンダンショコラはスタッフが美味しくいただきました。）";
                                setBoolCheck("firstSmallKey", true);
                            } else {
                                Text.GetComponent<Text>().text = "小さな鍵だ。";
                            }
                            break;
                    }
                } else {
                    // Same item names as the Japanese switch, with English text. This branch is
                    // used for any system language other than Japanese.
                    switch (targetStr)
                    {
                        case "Item_Battery_00":
                            Text.GetComponent<Text>().text = "It is a battery.";
                            break;

                        case "Item_CardKey_00":
                            Text.GetComponent<Text>().text = "It is a card key.";
                            break;

                        case "Item_ChocoCup_00":
                            Text.GetComponent<Text>().text = "It is a cup containing a chocolate show (hot chocolate).";
                            break;

                        case "Item_ChocoMold_00":
                            Text.GetComponent<Text>().text = "It is a mold with chocolate.";
                            break;

                        case "Item_ChocoMold_01":
                            Text.GetComponent<Text>().text = "It is a mold with the key of chocolate.";
                            break;

                        case "Item_ChocolateKey_00":
                            Text.GetComponent<Text>().text = "It's the key to chocolate.";
                            break;

                        case "Item_Chocolate_00":
                            Text.GetComponent<Text>().text = "It is a chocolate in a bag.";
                            break;

                        case "Item_Chocolate_01":
                            Text.GetComponent<Text>().text = "It is a chocolate in a bag.";
                            break;

                        case "Item_Coin00_00":
                            Text.GetComponent<Text>().text = "It's a coin.";
                            break;

                        case "Item_Coin01_00":
                            Text.GetComponent<Text>().text = "It's a coin.";
                            break;

                        case "Item_CowPlate_00":
                            Text.GetComponent<Text>().text = "It is a plate of cows.";
                            break;

                        case "Item_Cup_00":
                            Text.GetComponent<Text>().text = "It is an empty cup.";
                            break;

                        case "Item_DogPlate_00":
                            Text.GetComponent<Text>().text = "It is a plate of a dog.";
                            break;

                        case "Item_Driver_00":
                            Text.GetComponent<Text>().text = "It's a driver.";
                            break;

                        case "Item_ExtraItem_00":
                            Text.GetComponent<Text>().text = "It's marshmallow.";
                            break;
                        case "Item_ExtraItem_01":
                            Text.GetComponent<Text>().text = "It's marshmallow.";
                            break;
                        case "Item_ExtraItem_02":
                            Text.GetComponent<Text>().text = "It's marshmallow.";
                            break;
                        case "Item_ExtraItem_03":
                            Text.GetComponent<Text>().text = "It's marshmallow.";
                            break;
                        case "Item_ExtraItem_04":
                            Text.GetComponent<Text>().text = "It's marshmallow.";
                            break;

                        case "Item_FondantChocolat_00":
                            Text.GetComponent<Text>().text = "It is fondant chocolat.";
                            break;

                        case "Item_Handle_00":
                            Text.GetComponent<Text>().text = "It's a hand.";
                            break;

                        case "Item_Knife_00":
                            Text.GetComponent<Text>().text = "It's a knife.";
                            break;

                        case "Item_Knife_01":
                            Text.GetComponent<Text>().text = "It's a knife.";
                            break;

                        case "Item_LastKey_00":
                            Text.GetComponent<Text>().text = "It's a key somewhere.";
                            break;

                        case "Item_Milk_00":
                            Text.GetComponent<Text>().text = "It's milk.";
                            break;

                        case "Item_Mold_00":
                            Text.GetComponent<Text>().text = "It is a mold.";
                            break;

                        case "Item_PigPlate_00":
                            Text.GetComponent<Text>().text = "It is a pig plate.";
                            break;

                        case "Item_Screw_00":
                            Text.GetComponent<Text>().text = "It is a screw.";
                            break;

                        case "Item_SmallKey_00":
                            Text.GetComponent<Text>().text = "It's a small key.";
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The path for the close button plays a sound first. checkBtnItem calls closeItemPanel
    /// directly, without the sound.
    /// </summary>
    public void pushCloseBtn() {
        SoundManager.Instance.PlaymoveAudio();
        closeItemPanel();
    }

    //アイテムパネル閉じる
    public void closeItemPanel()
    {
        // Mirrors visibleItemPanel for each flagged ad area. The non-Japanese branch passes index
        // 0 to 3 to gameManager.showNative, and the Japanese branch shows the matching
        // AdfurikunUtility ad again.
        if (itemAdfuri0 == true) {
            itemAdfuri0 = false;
            gameManager.setNowAdfuri00(true);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.showNative(0);
            } else {
                AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd0());
            }
        }
        if (itemAdfuri1 == true)
        {
            itemAdfuri1 = false;
            gameManager.setNowAdfuri01(true);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.showNative(1);
            } else {
                AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd1());
            }
        }
        if (itemAdfuri2 == true)
        {
            itemAdfuri2 = false;
            gameManager.setNowAdfuri2(true);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.showNative(2);
            } else {
                AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd2());
            }
        }
        if (itemAdfuri3 == true)
        {
            itemAdfuri3 = false;
            gameManager.setNowAdfuri3(true);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                gameManager.showNative(3);
            } else {
                AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd3());
            }
        }

        // Resets the panel's UI so the next open starts from empty text and hidden details.
        ItemImagePanel.GetComponent<Image>().sprite = null;
        ItemPanel.SetActive(false);
        itemBackPanel.SetActive(false);
        Text.GetComponent<Text>().text = "";
        TextBox.SetActive(false);
        selectItemPanel = null;

        //全て未表示にする
        for (int i = 0; i < ItemTargetPanel.Length; i++)
        {
            ItemTargetPanel[i].SetActive(false);
        }
        //選択済みボタンを非選択状態にする
        for (int i = 0; i < ItemListButton.Length; i++)
        {
            // Resets every slot, not only the open one. selectBtnNum is left unchanged here, so a
            // later tap on another slot dims the old slot again with no visible change.
            StateBtn[i] = btnState.NO_SELECT;
            ItemListButton[i].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
            selectSpriteName = "";
        }
    }

    //アイテムリストのアイテムを削除する
    public void delItemList(string targetName)
    {
        // Removes only the first slot whose sprite name matches, and leaves an open detail panel
        // and StateBtn as they are.
        for (int i = 0; i < ItemListButton.Length; i++)
        {
            if (ItemListButton[i].GetComponent<Image>().sprite != null &&
                ItemListButton[i].GetComponent<Image>().sprite.name == targetName)
            {
                ItemListButton[i].SetActive(false);
                // A null sprite marks the slot as free, so setItemList can reuse it.
                ItemListButton[i].GetComponent<Image>().sprite = null;
                ItemListButton[i].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
                // When the removed item was the selected one, the selection is cleared, and
                // getSelectItemName then returns "".
                if (i == (int)selectBtnNum)
                {
                    selectSpriteName = "";
                    selectBtnNum = selectBtn.noBtn;
                }

                //アイテム番号を削除
                PlayerPrefs.SetString(strItemNum[i], "");
                PlayerPrefs.DeleteKey(strItemNum[i]);
                return;
            }
        }
    }

    //文字列でスプライトを見つける。
    private Sprite getSprite(string tarSpriteName)
    {
        // Linear search where the first match wins; returns null when no sprite has the name.
        Sprite res = null;
        for (int i = 0; i < ItemSprite.Length; i++)
        {
            if (ItemSprite[i].name == tarSpriteName)
            {
                res = ItemSprite[i];
                break;
            }
        }
        return res;
    }

    //現在選択してるアイテムのスプライトの名前を取得
    public string getSelectItemName(){
        // Returns "" when nothing is selected. closeItemPanel and delItemList clear it, and the
        // slot whose detail panel is open also leaves it empty.
        return selectSpriteName;
    }

    private bool checkArrayNum(int[] checkTarArray, int[] checkAnsArray)
    {
        // Compares element by element for the length of checkTarArray, so checkAnsArray must be at
        // least that long. It does not stop at the first mismatch, and an empty target returns
        // true.
        int count = 0;
        bool isCheck = true;
        foreach (int n in checkTarArray)
        {
            if (n != checkAnsArray[count])
            {
                isCheck = false;
            }
            count++;
        }
        return isCheck;
    }


    private bool getBoolCheck(string strBoolName)
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset flag reads false, and any
        // stored value other than 1 also reads false.
        if (PlayerPrefs.GetInt(strBoolName) == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private void setBoolCheck(string strBoolName, bool isTar)
    {
        if (isTar)
        {
            // Stores the flag as 1 or 0. Unlike setItemList, this does not call PlayerPrefs.Save.
            PlayerPrefs.SetInt(strBoolName, 1);
        }
        else
        {
            PlayerPrefs.SetInt(strBoolName, 0);
        }
    }

    public bool getBoolCheck1(string strBoolName)
    {
        // Public duplicate of getBoolCheck, so other scripts read the same PlayerPrefs flags with
        // the same rule.
        if (PlayerPrefs.GetInt(strBoolName) == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void setBoolCheck1(string strBoolName, bool isTar)
    {
        // Public duplicate of setBoolCheck, writing 1 or 0 to the same keys.
        if (isTar)
        {
            PlayerPrefs.SetInt(strBoolName, 1);
        }
        else
        {
            PlayerPrefs.SetInt(strBoolName, 0);
        }
    }




}
