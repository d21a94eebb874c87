/*
 * Holds bot display-name pools for each language type and hands out one name at random.
 * AINAME(type) allocates a fresh eight-slot array and fills only the slot for that type. It must
 * therefore be called with the current LangType before getAINAME, which reads only that slot.
 * Types 0 and 4 to 7 get a 68-name default list in their own slot, and type 3 gets an identical
 * copy in slot 3. Types 1 and 2 each get a separate 96-name list, and a negative type falls back
 * to type 0.
 */
using UnityEngine;
using System.Collections;
public partial class LangManager : MonoBehaviour
{
    public string getAINAME()
    {
        // Random.Range with integer arguments excludes the upper bound. With the 68-name default
        // list it returns 0 to 67, always a valid index, and with a 96-name list it returns 0 to
        // 95. ArrayList stores plain objects, hence the cast back to string.
        return (string)AIName[LangType][Random.Range(0, AIName[LangType].Count)];
    }
    /// <summary>
    /// Builds the name pool for one language type. Each call throws away the pools of earlier
    /// calls, so after it returns exactly one slot holds names, and getAINAME only works for that
    /// type.
    /// </summary>
    private void AINAME(int type)
    {
        // A new array is created on every call with all eight slots null. Indexes 0 to 7 are the
        // only valid slots, which caps the types the first branch can store.
        AIName = new ArrayList[8];
        // This branch covers type 0 and types 4 to 7, and it stores the list at AIName[type], not
        // AIName[0]. For example, type 5 fills slot 5 with these 68 names, and getAINAME then
        // finds them when LangType is 5.
        if (type == 0 || type >= 4)
        {
            AIName[type] = new ArrayList();
            // Selection is by random index over the whole list, so each entry has a 1 in 68
            // chance. Adding a duplicate name doubles its chance of being drawn.
            AIName[type].Add("Krrrrr");
            AIName[type].Add("Hide.io");
            AIName[type].Add("SpiderMAN");
            AIName[type].Add("489432");
            AIName[type].Add("MYMYMYMY");
            AIName[type].Add("hideseek");
            AIName[type].Add("sctire");
            AIName[type].Add("T.T");
            AIName[type].Add("Jez");
            AIName[type].Add("asdasd");
            AIName[type].Add("TORRRRR");
            AIName[type].Add("g");
            AIName[type].Add("kkk");
            AIName[type].Add("oh");
            AIName[type].Add("Mike");
            AIName[type].Add("shark");
            AIName[type].Add("SOSOS");
            AIName[type].Add("spainM");
            AIName[type].Add("TAIWAN");
            AIName[type].Add("tt");
            AIName[type].Add("2315");
            AIName[type].Add("ArenaCloser");
            AIName[type].Add("song");
            AIName[type].Add("jedi");
            AIName[type].Add("ddd");
            AIName[type].Add("Recca");
            AIName[type].Add("good");
            AIName[type].Add("PlzKillMe");
            AIName[type].Add("Adam");
            AIName[type].Add("RX93");
            AIName[type].Add("Stable");
            AIName[type].Add("P.Z.T");
            AIName[type].Add("Killer");
            AIName[type].Add("ㅜ.ㅜ");
            AIName[type].Add("ㅡㅡ");
            AIName[type].Add("My");
            AIName[type].Add("Baby");
            AIName[type].Add("fewrga");
            AIName[type].Add("wwwwwww");
            AIName[type].Add("K I L L");
            AIName[type].Add("P.....");
            AIName[type].Add("Maker");
            AIName[type].Add("Lelor");
            AIName[type].Add(":)");
            AIName[type].Add("lol");
            AIName[type].Add("foxman");
            AIName[type].Add("totos");
            AIName[type].Add("99281982");
            AIName[type].Add("omainK");
            AIName[type].Add("1.34");
            AIName[type].Add("bin");
            AIName[type].Add("RWWWQQ");
            AIName[type].Add("ToonCha");
            AIName[type].Add("????");
            AIName[type].Add("Nihao");
            AIName[type].Add("socool");
            AIName[type].Add("coooooool");
            AIName[type].Add("Market");
            AIName[type].Add("6.6");
            AIName[type].Add("weapon");
            AIName[type].Add("Dont Touch");
            AIName[type].Add("V");
            AIName[type].Add("DDT");
            AIName[type].Add("Soccer");
            AIName[type].Add("8866");
            AIName[type].Add(". . . .");
            AIName[type].Add("Rollor");
            AIName[type].Add("zzzzz");
        }
        else if (type == 1)
        {
            // Type 1 uses the fixed slot 1 and gets its own list, which differs from the default
            // one. Its 96 entries mean getAINAME with LangType 1 draws an index from 0 to 95.
            AIName[1] = new ArrayList();
            AIName[1].Add("박하늘");
            AIName[1].Add("숨바꼭질달인");
            AIName[1].Add("나찾아봐랔");
            AIName[1].Add("최보람");
            AIName[1].Add("스모키");
            AIName[1].Add("치키차카");
            AIName[1].Add("꼭꼭숨어라");
            AIName[1].Add("술래에요");
            AIName[1].Add("스테이지");
            AIName[1].Add("BJ도롱뇽");
            AIName[1].Add("만두가게");
            AIName[1].Add("그네그네");
            AIName[1].Add("ㅡ.ㅡ^");
            AIName[1].Add("나찾으면바보");
            AIName[1].Add("강력펀취");
            AIName[1].Add("엄마야");
            AIName[1].Add("흐흐흐");
            AIName[1].Add("sakdjs");
            AIName[1].Add("이게뭔겜");
            AIName[1].Add("슬픈OrOl");
            AIName[1].Add("염소가스");
            AIName[1].Add("오죽했으면");
            AIName[1].Add("뿌잉뿌잉");
            AIName[1].Add("ㅡㅡㅡㅡㅡ");
            AIName[1].Add("치게미니");
            AIName[1].Add("(ㅅ)(ㅅ)");
            AIName[1].Add("BJ방주");
            AIName[1].Add("치느님");
            AIName[1].Add("아메리카노");
            AIName[1].Add("끄앜ㅋㅋ");
            AIName[1].Add("ㅋㅋㅋㅋㅋㅋㅋ");
            AIName[1].Add("사물입니다");
            AIName[1].Add("접니다");
            AIName[1].Add("*별*");
            AIName[1].Add("Hide");
            AIName[1].Add("1박2일");
            AIName[1].Add("이수근");
            AIName[1].Add("만장일치");
            AIName[1].Add("1235423");
            AIName[1].Add("KEYBOARD");
            AIName[1].Add("이게뭐얔");
            AIName[1].Add("아무것도아닙니다");
            AIName[1].Add("못본척해줘");
            AIName[1].Add("너무하잖아");
            AIName[1].Add("마이클잭슨");
            AIName[1].Add("트와이스");
            AIName[1].Add("KIAAAAAAA!!");
            AIName[1].Add("먼지나요");
            AIName[1].Add("혼자있을꺼니까나가줘");
            AIName[1].Add("꺼졍");
            AIName[1].Add("NoNo");
            AIName[1].Add("뿌지직");
            AIName[1].Add("빨간구두");
            AIName[1].Add("^^;;");
            AIName[1].Add("엽떡맛있네");
            AIName[1].Add("노브랜드");
            AIName[1].Add("티확찢");
            AIName[1].Add("루시우");
            AIName[1].Add("재밌게놀아보자");
            AIName[1].Add("비싼시계");
            AIName[1].Add("빨리방학와랑");
            AIName[1].Add("쉣더쀡");
            AIName[1].Add("Death");
            AIName[1].Add("끼랑깨랑");
            AIName[1].Add("추워양");
            AIName[1].Add("횬다이");
            AIName[1].Add("GAMEOVER");
            AIName[1].Add("페이커");
            AIName[1].Add("정성을다하는국민의방");
            AIName[1].Add("사기꾼");
            AIName[1].Add("MC아리랑");
            AIName[1].Add("동전이되어라");
            AIName[1].Add("PLAY");
            AIName[1].Add("인터넷");
            AIName[1].Add("SKT TPA");
            AIName[1].Add("리무진");
            AIName[1].Add("오늘도멸치반찬");
            AIName[1].Add("ㅇㅇㅇ");
            AIName[1].Add("ㅇㅇ그건너ㅇㅇ");
            AIName[1].Add("T없Ol맑은OrOl");
            AIName[1].Add("다잡아줌");
            AIName[1].Add("롤롤롤");
            AIName[1].Add("곧크리스마스");
            AIName[1].Add("오이옝");
            AIName[1].Add("기말고사ㅠㅠ");
            AIName[1].Add("자격증");
            AIName[1].Add("푸르딩딩");
            AIName[1].Add("Malcom");
            AIName[1].Add("해리포터");
            AIName[1].Add("삶은감자");
            AIName[1].Add("내가바로");
            AIName[1].Add("1577");
            AIName[1].Add("공사중");
            AIName[1].Add("먼치킨");
            AIName[1].Add("와가테키오쿠라에");
            AIName[1].Add("펑하고터지리");
        }
        else if (type == 2)
        {
            // Type 2 fills the fixed slot 2 with a separate 96-name list. It is reached only when
            // the type is exactly 2, and a new name must be added here as well as in the type 1
            // list if the two are to stay the same length.
            AIName[2] = new ArrayList();
            AIName[2].Add("パクハヌル");
            AIName[2].Add("かくれんぼ達人");
            AIName[2].Add("私見つけブワラᆿ");
            AIName[2].Add("チェボラム");
            AIName[2].Add("スモーキー");
            AIName[2].Add("チキチャカ");
            AIName[2].Add("しっかり隠れなさい");
            AIName[2].Add("鬼です");
            AIName[2].Add("ステージ");
            AIName[2].Add("BJサンショウウオ");
            AIName[2].Add("餃子の店");
            AIName[2].Add("振動振動");
            AIName[2].Add("ㅡ。ㅡ^");
            AIName[2].Add("や見つかった場合バカ");
            AIName[2].Add("強力ポンチュウィ");
            AIName[2].Add("母よ");
            AIName[2].Add("をもたらす");
            AIName[2].Add("sakdjs");
            AIName[2].Add("これムォンゲム");
            AIName[2].Add("悲しいOrOl");
            AIName[2].Add("塩素ガス");
            AIName[2].Add("しまいにたら");
            AIName[2].Add("プインプイン");
            AIName[2].Add("ㅡーーーー");
            AIName[2].Add("打つミニ");
            AIName[2].Add("（っ）（っ）");
            AIName[2].Add("BJ避難所");
            AIName[2].Add("チヌ様");
            AIName[2].Add("アメリカーノ");
            AIName[2].Add("クアクww");
            AIName[2].Add("だよwwwwwwww");
            AIName[2].Add("物事です");
            AIName[2].Add("私です");
            AIName[2].Add("*星*");
            AIName[2].Add("Hide");
            AIName[2].Add("1泊2日");
            AIName[2].Add("イ・スクン");
            AIName[2].Add("満場一致");
            AIName[2].Add("1235423");
            AIName[2].Add("KEYBOARD");
            AIName[2].Add("これムォヤク");
            AIName[2].Add("何もありません");
            AIName[2].Add("ぬふりしてくれ");
            AIName[2].Add("あまりにもじゃない");
            AIName[2].Add("マイケル・ジャクソン");
            AIName[2].Add("トワイス");
            AIName[2].Add("KIAAAAAAA !!");
            AIName[2].Add("ほこりか");
            AIName[2].Add("一人で居るから私がくれ");
            AIName[2].Add("コジョン");
            AIName[2].Add("NoNo");
            AIName[2].Add("プジジク");
            AIName[2].Add("赤い靴");
            AIName[2].Add("^^ ;;");
            AIName[2].Add("ヨプトクおいしい");
            AIName[2].Add("ノーブランド");
            AIName[2].Add("Tファクチト");
            AIName[2].Add("ルシオ");
            AIName[2].Add("おもしろく遊んでみよう");
            AIName[2].Add("高価な時計");
            AIName[2].Add("早くバンハクワラング");
            AIName[2].Add("スェᆺドプウィᆨ");
            AIName[2].Add("Death");
            AIName[2].Add("キランケラン");
            AIName[2].Add("寒く量");
            AIName[2].Add("ヒョンダイ");
            AIName[2].Add("GAMEOVER");
            AIName[2].Add("ページカー");
            AIName[2].Add("真心を尽くす国民の部屋");
            AIName[2].Add("詐欺師");
            AIName[2].Add("MCアリラン");
            AIName[2].Add("コインがなれ");
            AIName[2].Add("PLAY");
            AIName[2].Add("インターネット");
            AIName[2].Add("SKT TPA");
            AIName[2].Add("リムジン");
            AIName[2].Add("今日もいわしおかず");
            AIName[2].Add("ㅇㅇㅇ");
            AIName[2].Add("ㅇㅇその横断ㅇㅇ");
            AIName[2].Add("TませOl晴れOrOl");
            AIName[2].Add("多キャッチズーム");
            AIName[2].Add("ロールロルロル");
            AIName[2].Add("すぐにクリスマス");
            AIName[2].Add("キュウリイェᆼ");
            AIName[2].Add("期末試験〓〓");
            AIName[2].Add("資格");
            AIName[2].Add("プルディンディン");
            AIName[2].Add("Malcom");
            AIName[2].Add("ハリー・ポッター");
            AIName[2].Add("ゆでたジャガイモ");
            AIName[2].Add("私はすぐに");
            AIName[2].Add("1577");
            AIName[2].Add("工事中");
            AIName[2].Add("マンチキン");
            AIName[2].Add("ワガドゥグテキ大倉に");
            AIName[2].Add("どーんとから地理");
        }
   else if(type == 3)
   {
            // Type 3 fills slot 3 with a list that repeats the first branch entry for entry: the
            // same 68 names in the same order. A change to the default names has to be made in
            // both places to keep the two pools matched.
            AIName[3] = new ArrayList();
            AIName[3].Add("Krrrrr");
            AIName[3].Add("Hide.io");
            AIName[3].Add("SpiderMAN");
            AIName[3].Add("489432");
            AIName[3].Add("MYMYMYMY");
            AIName[3].Add("hideseek");
            AIName[3].Add("sctire");
            AIName[3].Add("T.T");
            AIName[3].Add("Jez");
            AIName[3].Add("asdasd");
            AIName[3].Add("TORRRRR");
            AIName[3].Add("g");
            AIName[3].Add("kkk");
            AIName[3].Add("oh");
            AIName[3].Add("Mike");
            AIName[3].Add("shark");
            AIName[3].Add("SOSOS");
            AIName[3].Add("spainM");
            AIName[3].Add("TAIWAN");
            AIName[3].Add("tt");
            AIName[3].Add("2315");
            AIName[3].Add("ArenaCloser");
            AIName[3].Add("song");
            AIName[3].Add("jedi");
            AIName[3].Add("ddd");
            AIName[3].Add("Recca");
            AIName[3].Add("good");
            AIName[3].Add("PlzKillMe");
            AIName[3].Add("Adam");
            AIName[3].Add("RX93");
            AIName[3].Add("Stable");
            AIName[3].Add("P.Z.T");
            AIName[3].Add("Killer");
            AIName[3].Add("ㅜ.ㅜ");
            AIName[3].Add("ㅡㅡ");
            AIName[3].Add("My");
            AIName[3].Add("Baby");
            AIName[3].Add("fewrga");
            AIName[3].Add("wwwwwww");
            AIName[3].Add("K I L L");
            AIName[3].Add("P.....");
            AIName[3].Add("Maker");
            AIName[3].Add("Lelor");
            AIName[3].Add(":)");
            AIName[3].Add("lol");
            AIName[3].Add("foxman");
            AIName[3].Add("totos");
            AIName[3].Add("99281982");
            AIName[3].Add("omainK");
            AIName[3].Add("1.34");
            AIName[3].Add("bin");
            AIName[3].Add("RWWWQQ");
            AIName[3].Add("ToonCha");
            AIName[3].Add("????");
            AIName[3].Add("Nihao");
            AIName[3].Add("socool");
            AIName[3].Add("coooooool");
            AIName[3].Add("Market");
            AIName[3].Add("6.6");
            AIName[3].Add("weapon");
            AIName[3].Add("Dont Touch");
            AIName[3].Add("V");
            AIName[3].Add("DDT");
            AIName[3].Add("Soccer");
            AIName[3].Add("8866");
            AIName[3].Add(". . . .");
            AIName[3].Add("Rollor");
            AIName[3].Add("zzzzz");
        }
        else
        {
            // Only negative types reach this point, because 0 to 3 and everything from 4 up are
            // handled above. The recursive call allocates the array again and fills slot 0, so the
            // resulting pool is read by getAINAME only when LangType is 0.
            AINAME(0);
        }
    }
}
