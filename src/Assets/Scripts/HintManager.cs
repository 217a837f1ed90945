/*
 * Supplies the hint or answer text for the player's current puzzle step in an escape game. Four
 * parallel 26-entry arrays (Japanese and English hints and answers) are indexed by the step count
 * passed to setHintCt, which also saves it to PlayerPrefs under "HintCt". setHintNum picks whether
 * getTextHintOrAns returns the hint (1) or the answer (2). Both text getters first check the
 * "BonusGame" PlayerPrefs flag, which replaces the step text with a fixed message, and then pick
 * the language from the system language.
 */
using UnityEngine;

public class HintManager : MonoBehaviour
{
    /// <summary>
    /// Current step index shared by getHintText and getAnswerText. Valid values run from 0 to 26:
    /// 26, the array length, means every step is done, and any other value makes the array lookup
    /// throw IndexOutOfRangeException.
    /// </summary>
    private int hintCt;
    /// <summary>
    /// Selects the text kind for getTextHintOrAns: 1 for hint, 2 for answer, and anything else,
    /// including the default 0, yields an empty string.
    /// </summary>
    private int intHintNum;
    /// <summary>
    /// Japanese hints, one per step. Entry i pairs with HintEnArray[i], AnswerArray[i] and
    /// AnswerEnArray[i], so adding or removing a step means changing all four arrays at the same
    /// index.
    /// </summary>
    private string[] HintArray =
{
        "ライトを見てみよう。",
        "犬のプレートをドアに使ったら、箱に入ったチョコレートの模様を見てみよう。",
        "持っているものをよく見てみよう。",
        "コインを使うところを探してみよう。",
        "持っているものをよく見てみよう。",
        "牛のプレートをドアに使ったら、ショーケースのチョコレートの名前と色と数を見てみよう。",
        "時計を見てみよう。",
        "チョコレートを入れるところを探してみよう。",
        "何か使えるものはないか探してみよう。",
        "型を使うところを探してみよう。",
        "型に入ったチョコレートを固めよう。",
        "鍵を使うところを探してみよう。",
        "ドライバーを使うところを探してみよう。",
        "オレンジショコラを見てみよう。",
        "豚がいたところを探してみよう。",
        "豚のプレートをドアに使ったら、チョコレートケーキの断面を見てみよう。",
        "棚に置かれたアルファベットのオブジェを見てみよう。",
        "取手を取り付けるところを探してみよう。",
        "持っているものを組み合わせてみよう。",
        "小さな鍵をレジに使ったら、カレンダーを見てみよう。",
        "電池をクマのぬいぐるみに使ったら、部屋中のエッフェル塔のオブジェを数えよう。",
        "コインを使うところを探してみよう。",
        "ミルクとカップを使うところを探してみよう。",
        "ショコラ・ショーの入ったカップを使うところを探してみよう。",
        "カードキーを冷凍庫に使ったら、ギフトボックスと地図を見てみよう。",
        "鍵を使って脱出しよう。"
};
    /// <summary>
    /// English hints, used whenever the system language is anything other than Japanese.
    /// </summary>
    private string[]HintEnArray =
{
        "Let's see the light.",
        "If you use a dog's plate as a door, let's see the pattern of the chocolate in the box.",
        "Let's take a closer look at what you have.",
        "Let's look for places to use coins",
        "Let's take a closer look at what you have.",
        "If you use a plate of cow on the door, let's see the name, color and number of showcase chocolate.",
        "Let's look at the watch.",
        "Let's look for places to put chocolate.",
        "Let's see if anything can be used.",
        "Let's find places to use molds",
        "Let's harden the chocolate in the mold",
        "Let's look for places to use keys",
        "Let's look for places to use the driver.",
        "Let's see Orange Chocolat",
        "Let's look for where pigs were",
        "If you use a pig plate as a door, let's see the section of the chocolate cake.",
        "Let's see the objects of the alphabet placed on the shelf.",
        "Let's find where to install the handle",
        "Let's combine what we have",
        "If you use a small key at the cashier, let's look at the calendar.",
        "If you use a battery for a stuffed bear, count the objects of the Eiffel Tower in the room.",
        "Let's look for places to use coins",
        "Let's look for places to use milk and cup.",
        "Let's find a place to use a cup containing a chocolate show.",
        "If you use the card key in the freezer, let's see the gift box and the map.",
        "Let's escape with the key."
};
    /// <summary>
    /// Japanese answers giving the full solution for the same step as the hint at that index.
    /// </summary>
    private string[] AnswerArray =
{
        "ライトの高さは「高中低高中」机に高さを入力しよう。",
        "チョコレートの模様は「丸四角六角（改行）三角六角四角」ドアに入力しよう。",
        "ナイフの裏側に書いてあるのは「EW38」箱に入力しよう。",
        "コインを牛に渡そう。",
        "袋に入ったチョコレートをタップして調べると、裏側にアイテムがあるので手に入れよう。",
        "FRAMBOISEの5個目はB、このように名前のアルファベットをそのチョコレートの数の位置で抜き出だそう。答えは「桃B　黄緑I　黄R　緑T」ドアに入力しよう",
        "時計は「13時30分45秒」コンロの3つのツマミを同じ角度になるように回そう。",
        "チョコレートをボウルに入れよう。",
        "冷蔵庫からアイテムを手に入れよう。",
        "ボウルのチョコレートを型に入れよう。",
        "型に入ったチョコレートを冷蔵庫に入れて一旦離れてみよう。",
        "チョコレートの家にチョコレートの鍵を使おう。",
        "チョコレートファウンテンにドライバーを使おう。",
        "オレンジショコラでチョコレートがついているのは「右右左右左左」チョコレートファウンテンに入力しよう。",
        "豚がいたテーブルからアイテムを手に入れよう。",
        "チョコレートケーキをナイフで切って断面の色を上の飾りの数の順で見ると「白黄赤（改行）赤紫黄（改行）白黄白」ドアに入力しよう。",
        "棚のアルファベットの位置でGHANAと入力すると「右上→左下→左上→右下→左上」キャビネットに入力しよう。",
        "取手をオーブンに取り付けたらネジをつけてドライバーを使おう。",
        "フォンダンショコラをナイフでカットしてアイテムを手に入れよう。",
        "レジの矢印の順にカレンダーの数字を見ると「25131」レジに入力しよう",
        "部屋中のエッフェル塔のオブジェの数は「白5　桃2　茶3」ぬいぐるみに入力しよう。",
        "コインを牛に渡そう。",
        "ミルクをボウルに使ってからカップを使おう。",
        "カップを奥の部屋のテーブルに置こう。",
        "国旗とギフトボックスを照らし合わせて、頭文字をギフトボックスの順番で見ると「FDSDSFSD」冷凍庫に入力しよう。",
        "鍵を使って脱出しよう。"

};
    /// <summary>
    /// English answers, read on every non-Japanese system.
    /// </summary>
    private string[]AnswerEnArray =
{
        "Let's enter the height on the desk \" high, medium, low, high, medium \" of the light. ",
        "Let's enter the chocolate pattern into the \" Round Square Hexagon (Line Feed) Triangle Hexagon Square \" door. ",
        "Let's write on the back of the knife into the \" EW 38 \" box. ",
        "Let me pass the coins to the cows.",
        "Tap on the chocolate in the bag and examine it, since you have items on the back side, let 's get it.",
        "FRAMBOISE's 5th is B, let's pull out the alphabet of the name like this at the position of that chocolate.The answer is \" Enter Peach B Yellow Green I Yellow R Green T \" Door",
        "Let's turn the three knobs of the stove at 13:30:45 seconds to the same angle. ",
        "Let's put the chocolate in the bowl.",
        "Let's get items from the refrigerator.",
        "Let's mold the bowl's chocolate",
        "Let's put away the chocolate in the shoulder in the refrigerator.",
        "Let's use the key of chocolate for the house of chocolate.",
        "Let's use a screwdriver for a chocolate fountain.",
        "Let's enter chocolate fountain with \" chocolate in orange chocolat \" with \" right, right, left, right, left, left \". ",
        "Let's get items from the table where the pigs were,",
        "When you cut the chocolate cake with a knife and look at the section color in the order of the top decorations, \" White Yellow Red (line feed) Red Purple Yellow (Line Feed) White Yellow White \" Enter into the door. ",
        "If you enter GHANA at the position of the shelf's alphabet, \" Enter right upper → lower left → upper left → lower right → upper left \" Enter into the cabinet. ",
        "Once you attach the handle to the oven, turn on the screws and use a screwdriver.",
        "Cut the fondant chocolate with a knife to get items",
        "If you look at the calendar numbers in the order of the cashier's arrow, \" 25131 \" Let's enter the cash register",
        "Enter the number of objects in the Eiffel Tower in the room to \" White 5 Peach 2 Tea 3 \" stuffed toy. ",
        "Let me pass the coins to the cows.",
        "Let's use the cup after using milk for the bowl.",
        "Let's put the cup in the table in the back room",
        "When you look at the initials in the order of gift boxes against the flag and gift box, enter \" FDSDSFSD \" in the freezer. ",
        "Let's escape with the key."
};
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Stores the step in PlayerPrefs, which keeps it across sessions, and in the field; the text
    /// getters read only the field.
    /// </summary>
    public void setHintCt(int intCt) {
        PlayerPrefs.SetInt("HintCt", intCt);
        hintCt = intCt;
    }

    /// <summary>
    /// Returns the hint for hintCt. Example: with BonusGame unset (GetInt returns 0), an English
    /// system and hintCt 3, the result is HintEnArray[3], the coin hint; with hintCt 26 it is the
    /// fixed closing message.
    /// </summary>
    public string getHintText() {
        // BonusGame equal to 1 overrides the step entirely and returns one fixed message, whatever
        // hintCt is.
        if (PlayerPrefs.GetInt("BonusGame")== 1) {
            // Only Japanese selects the Japanese arrays; every other system language falls through
            // to English.
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                return "Let's escape from the door looking for 5 items hidden somewhere.";
            } else {
                return "どこかに隠された５つのアイテムを探して扉から脱出しよう。";
            }
        } else {
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                // Reaching the length means the last step, index 25, has been passed, so a closing
                // message replaces the lookup.
                if (hintCt == HintEnArray.Length)
                {
                    return "It looks like nothing anymore. Let 's leave the room soon.";
                }
                else {
                    return HintEnArray[hintCt];
                }
            } else {
                if (hintCt == HintArray.Length)
                {
                    return "もう何もないみたい。早く部屋を出よう。";
                }
                else {
                    return HintArray[hintCt];
                }
            }
        }
    }

    public void setHintNum(int num) {
        intHintNum = num;
    }

    /// <summary>
    /// Mirrors getHintText with the answer arrays and the same hintCt, so the answer always belongs
    /// to the current step's hint. The bonus messages here differ slightly in wording from the hint
    /// versions.
    /// </summary>
    public string getAnswerText() {
        if (PlayerPrefs.GetInt("BonusGame") == 1) {
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                return "Let's get out of the room looking for 5 items hidden somewhere.";
            } else {
                return "どこかに隠された５つのアイテムを探して部屋から出よう。";
            }
        } else {
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                if (hintCt == AnswerEnArray.Length)
                {
                    return "It looks like nothing anymore. Let 's leave the room soon.";
                }
                else {
                    return AnswerEnArray[hintCt];
                }
            } else {
                if (hintCt == AnswerArray.Length)
                {
                    return "もう何もないみたい。早く部屋を出よう。";
                }
                else {
                    return AnswerArray[hintCt];
                }
            }
        }
    }

    /// <summary>
    /// Dispatches on intHintNum. Moviepop shows this text after a reward video, so setHintNum and
    /// setHintCt must be called before the video reports its result.
    /// </summary>
    public string getTextHintOrAns() {
        if (intHintNum == 1) {
            return getHintText();
        } else if (intHintNum == 2) {
            return getAnswerText();
        } else {
            return "";
        }
    }

    public int getHintCt() {
        return hintCt;
    }
}
