/*
 * Picks one display language from the device's system language when the component wakes, builds an
 * in-memory table of key-to-text strings for that language only, and answers text lookups from it.
 * Awake sets the static LM reference, maps Application.systemLanguage to an index from 0 to 6 in
 * LangType, then passes that same index to LangCreate, LangItemCreate and AINAME in that order.
 * LangCreate assigns a fresh eight-slot Lang array and fills only the slot for the index, so the
 * other slots stay null. getLang reads Lang[LangType] and returns the stored text, or the key
 * itself when that table has no such entry. It depends on Lang being allocated, so it must not run
 * before Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class LangManager : MonoBehaviour {
	/// <summary>
	/// Set to the instance in its Awake, so it is null until that runs. When more than one
	/// LangManager wakes, each Awake overwrites it, and the last one to wake is the one other code
	/// reaches through LangManager.LM.
	/// </summary>
	public static LangManager LM;
	// The text tables by language (see LangCreate / LangItemCreate); only Lang[LangType] is filled.
	public Dictionary<string,string>[] Lang;
	// The AI nicknames by language (see AINAME / getAINAME).
	public System.Collections.ArrayList[] AIName;
	// 0 English, 1 Korean, 2 Japanese, 3 Thai, 4 Indonesian, 5 German, 6 French.
	public int LangType;

	/// <summary>
	/// Unity calls Awake once per instance when it loads, before that instance's Start. The
	/// language is chosen and the tables are built here, so getLang on this instance only works
	/// after this has run.
	/// </summary>
	void Awake () {
		// Assigned before any table is built, so LM already points here even if a later Add call
		// throws partway through LangCreate.
		LM=this;
		// Each case yields the index of the matching branch in LangCreate. For example, a device
		// reporting SystemLanguage.Japanese gives LangType 2, and LangCreate(2) then fills Lang[2]
		// with the Japanese strings. A new language needs both a case here and a branch there,
		// under the same number.
		switch(Application.systemLanguage){
			case SystemLanguage.Korean: LangType=1; break;
			case SystemLanguage.Japanese: LangType=2; break;
			case SystemLanguage.Thai: LangType=3; break;
			case SystemLanguage.Indonesian: LangType=4; break;
			case SystemLanguage.German: LangType=5; break;
			case SystemLanguage.French: LangType=6; break;
			// English and every other language.
			default: LangType=0; break;
		}
		// LangCreate goes first because it assigns a brand-new array to Lang, which discards
		// anything stored in Lang before it. The next two calls receive the same index, so all
		// three work on the one chosen language.
		LangCreate(LangType);
		LangItemCreate(LangType);
		AINAME(LangType);
	}

	/// <summary>
	/// The text of key in the current language; the key itself when that language lacks it.
	/// </summary>
	public string getLang (string key) {
		// Receives the value from TryGetValue. It stays unset when the key is absent, but in that
		// case it is never returned.
		string text;
		// The null test on the slot runs first, so a language slot that LangCreate never filled
		// falls through to the key instead of throwing. Lang itself and the range of LangType are
		// not checked, so Lang must already be allocated and LangType must lie in 0 to 7. A null
		// key makes TryGetValue throw an ArgumentNullException. Worked case: with LangType 0, key
		// "start" returns "Game Start".
		if(Lang[LangType]!=null && Lang[LangType].TryGetValue(key, out text)){
			// The value comes back exactly as stored, including any \n line breaks, {0}
			// placeholders or bracketed prefixes it contains.
			return text;
		}
		// A key with no entry shows up as its raw key, not as an empty string or an exception. For
		// example, with LangType 0, "campobject" is added in tables 1 to 6 but not in table 0, so
		// it comes back as "campobject".
		return key;
	}


    /// <summary>
    /// Builds the text table for one language index. It replaces Lang with a new array and fills
    /// exactly one slot with a new Dictionary, chosen by an if-else chain on type: 0 is English
    /// through 6 French, as the LangType field describes. Each branch adds its keys with
    /// Dictionary.Add. Lookups later go through getLang by key, so the order of the Add calls has
    /// no effect on any result.
    /// </summary>
    void LangCreate(int type ) {

        // There are eight slots, but only indices 0 to 6 have branches, so index 7 is always left
        // null here. This assignment runs on every call, so calling LangCreate a second time
        // throws away any table built earlier.
        Lang = new Dictionary<string, string>[8];

        // Only the branch matching type runs, so at most one language's strings are held at a
        // time. The other slots remain null, which is why getLang tests the slot for null before
        // using it.
        if (type == 0)
        {
            //en
            Lang[0] = new Dictionary<string, string>();
            // Dictionary.Add throws an ArgumentException when the same key is added twice to one
            // table, so each key may appear only once per branch. A repeated key would stop
            // LangCreate partway and leave the table incomplete. Keys are compared
            // case-sensitively and ordinally, so "Server" and "server" count as different entries.
            Lang[0].Add("needcoin", "Insufficient coins!");
            // The \n escape puts a line break inside the text, so this value shows as two lines
            // wherever it is displayed unchanged.
            Lang[0].Add("opserve", "Game has already started\nJoin the next game");
            Lang[0].Add("start", "Game Start");
            Lang[0].Add("hidewin", "Hide Team Win");
            // hidewin, seekwin and timeover are three independent entries. timeover repeats the
            // hide-team wording after a line break, so changing one entry leaves the others as
            // they are.
            Lang[0].Add("seekwin", "Tagger Team Win");
            Lang[0].Add("timeover", "TimeOver\nHide Team Win");
            Lang[0].Add("gamewait", "Waiting for game to start");
            Lang[0].Add("taggerinfo", "Remember the space while others hide and find the hiders");
            Lang[0].Add("punch", "When you find the hidden object, touch it to punch");
            Lang[0].Add("hideinfo", "Hide to avoid the it");
            Lang[0].Add("taggerteam", "Tagger Team");
            Lang[0].Add("hideteam", "Hide Team");
            Lang[0].Add("opserver", "Spectating");
            // {0} is a .NET composite-format placeholder, and getLang returns it unfilled. A
            // caller has to substitute a value, for example with string.Format(text, name), before
            // showing it, or the braces appear literally.
            Lang[0].Add("findyou", "{0} found you");
            // found and found2 split one sentence into two format strings. Formatting found with
            // "A" and found2 with "B" and joining them gives "A found B" here. In table 1 the verb
            // sits in found2 instead, so each language can place it where its word order needs it.
            Lang[0].Add("found", "{0} found ");
            Lang[0].Add("found2", "{0}");
            Lang[0].Add("hasfound", "{0} has found");
            Lang[0].Add("dead", "All health have been consumed");
            // These place names share one flat key space with every other text in the branch. A
            // new entry must not reuse any existing key in the same branch, or Add throws.
            Lang[0].Add("house", "House");
            Lang[0].Add("office", "Office");
            Lang[0].Add("camp", "Camp");
            Lang[0].Add("demol", "Demolition");
            Lang[0].Add("cons", "Construction Site");



            Lang[0].Add("street", "Street");
            Lang[0].Add("castle", "Castle");
            Lang[0].Add("sewer", "Sewer");
            Lang[0].Add("school", "School");
            Lang[0].Add("air", "Airport");



            Lang[0].Add("object", "object");
            Lang[0].Add("join", "Join Game");
            Lang[0].Add("seekskin", "Pickup\nTagger Skin");
            Lang[0].Add("officeobject", "Office Object");
            Lang[0].Add("officeobject2", "1.Office Object");
            Lang[0].Add("houseobject", "House Object");
            Lang[0].Add("objectpick", "Pickup\nObject");
            Lang[0].Add("objectchange", "Object switch");
            // The trailing space leaves a gap before whatever is appended to the value; for
            // example, appending 3 gives "Remnant : 3".
            Lang[0].Add("limitobject", "Remnant : ");
            // A two-line value split by \n. Each of the seven tables adds its own text under this
            // same adview key.
            Lang[0].Add("adview", "Watch advertisement\nGetting Coins!");
            Lang[0].Add("2min", "2 minutes remain");
            // getLang matches on the key string alone and gives the key no meaning. The text
            // stored under a key can therefore be reworded without touching any caller that asks
            // for it.
            Lang[0].Add("1min", "45 seconds remain");
            Lang[0].Add("1mininfo", "Now, Tagger's health is not consumed");
            Lang[0].Add("nickname", "Nickname");
            Lang[0].Add("ok", "Ok");
            Lang[0].Add("cancle", "Cancle");
            // The leading space separates this value from text placed before it: a name such as
            // Player1 followed by it reads "Player1 Welcome!".
            Lang[0].Add("nickcreate", " Welcome!");
            Lang[0].Add("nickexist", "nickname already exists");
            Lang[0].Add("serverconnect", "Server Connecting");
            Lang[0].Add("serverconnectx", "lost connection with the server");
            // Server is a label of its own. Server0 through Server10 form a run of eleven keys
            // that each table from 0 to 6 defines. A key built as "Server" + i, for i from 0 to
            // 10, therefore resolves in whichever language is loaded, while i of 11 or more falls
            // back to the raw key in getLang.
            Lang[0].Add("Server", "Server");
            Lang[0].Add("Server0", "Best");
            Lang[0].Add("Server1", "East United States");
            Lang[0].Add("Server2", "Europe");
            Lang[0].Add("Server3", "Japan");
            Lang[0].Add("Server4", "South Asia");
            Lang[0].Add("Server5", "Pirate Server");
            Lang[0].Add("Server6", "Canada");
            Lang[0].Add("Server7", "South America");
            Lang[0].Add("Server8", "West United States");
            Lang[0].Add("Server9", "Korea");
            Lang[0].Add("Server10", "India");

            Lang[0].Add("restart", "Restart the game");
            // joingame keeps a single {0} slot in every table from 0 to 6, so one formatting call
            // with one argument suits all languages. A value with more slots than supplied
            // arguments would make string.Format throw a FormatException.
            Lang[0].Add("joingame", "{0} joined the game");
            Lang[0].Add("ui_secret", "SecretMode");
            Lang[0].Add("ui_option", "Option");
            Lang[0].Add("ui_server", "Server");
            Lang[0].Add("ui_secretinfo", "If you check it, you do not show your nickname and team mark to your team when in the hiding team\nbut you do not see your entire team's mark (abusing, friend play prevention)");
            Lang[0].Add("heal", "Health has been recovered");
            Lang[0].Add("nick3", "Make the nickname at least 3 letters");
            Lang[0].Add("room3", "Please Enter Channel Name!");
            Lang[0].Add("nickn", "Spaces cannot be used");
            Lang[0].Add("nickx", "Characters which are not allowed are included");
            // hint and hintget open and close a bracket around text placed between them: "Hint :
            // [" + "chair" + "] " gives "Hint : [chair] ". In table 1 the closing part also
            // carries the rest of the sentence.
            Lang[0].Add("hint", "Hint : [");
            Lang[0].Add("hintget", "] ");
            Lang[0].Add("userlist", "User List");
            Lang[0].Add("gamelist", "Game Player");
            // The bracketed prefix is stored as part of the value and getLang returns it
            // unchanged, so whatever receives this string gets the prefix along with the visible
            // words.
            Lang[0].Add("exit", "[FF3636]Really quit the game?");
            // mexit and mexitn begin with the same bracketed prefix. mexitn adds a \n so that its
            // question sits on a second line.
            Lang[0].Add("mexit", "[FF3636]Due to exiting while in game -50 coin!");
            Lang[0].Add("mexitn", "[FF3636]If you exit while in game -50 coin\nDo you want to exit to the menu?");
            Lang[0].Add("shop", "Shop");
            Lang[0].Add("nickchange", "Change Name");
            Lang[0].Add("joymode", "Joystick Mode");
            Lang[0].Add("joy1", "Single Joystick");
            Lang[0].Add("joy2", "Dual Joystick");
            Lang[0].Add("joy3", "DualTouch Joystick");
            Lang[0].Add("joy4", "ButtonTouch Joystick");
            Lang[0].Add("revive", "Object revival");
            Lang[0].Add("reconnect", "Reconnect");
            Lang[0].Add("rev", "You have revived");

            // t2 to t11 form a numbered series of ten keys, each starting with a bracketed prefix.
            // A key built as "t" + n resolves only for n from 2 to 11; other numbers fall back to
            // the raw key. Pairing one with tag below, for example t3 then tag, yields
            // "[6799FF]Triple Tag" in this table.
            Lang[0].Add("t2", "[B2EBF4]Double");
            Lang[0].Add("t3", "[6799FF]Triple");
            Lang[0].Add("t4", "[86E57F]Quadra");
            Lang[0].Add("t5", "[F29661]Penta");
            Lang[0].Add("t6", "[FFA7A7]Hexa");
            Lang[0].Add("t7", "[CC3D3D]Hepta");
            Lang[0].Add("t8", "[993800]Octa");
            Lang[0].Add("t9", "[FFB2D9]Nona");
            Lang[0].Add("t10", "[D1B2FF]Deca");
            Lang[0].Add("t11", "[8041D9]Crazy");
            // The leading space keeps this word apart from a preceding t-series value when the two
            // are concatenated.
            Lang[0].Add("tag", " Tag");

            Lang[0].Add("room", "Channel");
            Lang[0].Add("public", "Public Random");
            Lang[0].Add("roomin", "Join");
            // The value opens with a "[b]" prefix, which, like the bracketed prefixes on other
            // keys, is returned as part of the text.
            Lang[0].Add("roominfo", "[b]Connecting to channel with the entered name\nIf there are no relevant channels\na channel with the entered name will be created");
            Lang[0].Add("roomsec", "Secret Channel");
            Lang[0].Add("roomvis", "If checked, random access is not possible");
            Lang[0].Add("connecting", "Connecting");
            Lang[0].Add("notroomjoin", "Channel is full!\nConnect to Another public Channel");
            Lang[0].Add("chatenter", "enter a chat");
            Lang[0].Add("channelinput", "enter your channel number");


            Lang[0].Add("outmap", "Out of map Or overlaps with other Object");
            Lang[0].Add("farrange", "distance is too far");
            Lang[0].Add("village", "Village");
            // The \n splits the notice into two lines at the point between the two sentences.
            Lang[0].Add("serverfull", "The server is full. Connect in single mode\nPlease reconnect after a while");
            Lang[0].Add("single", "Single Mode");

            // rank1 and rank2 bracket a value placed between them: rank1 + X + rank2 gives
            // "[86E57F]Tagged X !" here. Later tables keep only the prefix in rank1 and move the
            // words into rank2, so the inserted value can sit where each language puts it.
            Lang[0].Add("rank1", "[86E57F]Tagged ");
            Lang[0].Add("rank2", " !");
            Lang[0].Add("dungeon", "Dungeon");
            Lang[0].Add("unlock", "Unlock\nAll Object");

            // unlock2, slot15 and boost carry a bracketed prefix like the t-series. Their shorter
            // counterparts unlock, slot and boost2 have none.
            Lang[0].Add("unlock2", "[D1B2FF]All Object are unlocked");
            Lang[0].Add("slot15", "[D1B2FF]Skin slots have been expanded to 15");
            Lang[0].Add("slot", "Expanded to 15 skin slots");
            Lang[0].Add("charsel", "Tagger skins are required to enter the game");
            Lang[0].Add("boost", "[D1B2FF]Coin 2x Boost activated");
            Lang[0].Add("boost2", "Coin 2x\nBoost");
            Lang[0].Add("lasttag", "[D1B2FF]Last Tag!");
            Lang[0].Add("secview", "Object found was canceled in Secretmode");

            Lang[0].Add("nonrev", "If it is less than 2 minutes, it will not be resurrected");
            Lang[0].Add("nickcolor", "Change name color");
            Lang[0].Add("sjoin", "Change channel");
            Lang[0].Add("rooting", "Rooted devices connect to pirate servers. To connect to a normal server, turn off the routing and connect");
            Lang[0].Add("adviewdelete", "Watch advertisement\nRemove objects");
            Lang[0].Add("deleteobject", "Remove objects");
        }
        else if (type == 1)
        {
            //kr
            Lang[1] = new Dictionary<string, string>();
            // Table 1 uses the same key names as table 0 with Korean values, so a caller's key
            // works whichever language Awake chose. It also adds campobject, which table 0 does
            // not add.
            Lang[1].Add("needcoin", "코인이 부족합니다");
            Lang[1].Add("opserve", "게임이 진행중입니다\n다음게임부터 참여합니다");
            Lang[1].Add("start", "숨바꼭질 시작");
            Lang[1].Add("hidewin", "숨는 팀 승리!");
            Lang[1].Add("seekwin", "술래 팀 승리!");
            Lang[1].Add("timeover", "TimeOver\n숨는 팀 승리!");

            Lang[1].Add("gamewait", "게임시작 대기중입니다");
            Lang[1].Add("taggerinfo", "다른사람이 숨는 동안 맵을 기억하고 숨은 사람을 찾으세요!");
            Lang[1].Add("punch", "숨어있는 사물을 찾으면\n터치로 펀치를 날려주세요!");
            Lang[1].Add("hideinfo", "술래들을 피해 숨으세요!");
            Lang[1].Add("taggerteam", "술래 팀");
            Lang[1].Add("hideteam", "숨는 팀");
            Lang[1].Add("opserver", "관전중입니다");
            Lang[1].Add("findyou", "{0} 님께서 당신을 찾았습니다");
            // Here found holds only the first name and a trailing space, while found2 holds the
            // second name followed by the verb. Joining the two formatted values therefore puts
            // the verb at the end of the sentence.
            Lang[1].Add("found", "{0} 님께서 ");
            Lang[1].Add("found2", "{0} 님을 찾았습니다");
            Lang[1].Add("hasfound", "{0} 님을 찾았습니다");
            Lang[1].Add("dead", "체력이 모두 소모되었습니다");
            Lang[1].Add("house", "집");
            Lang[1].Add("office", "사무실");
            Lang[1].Add("camp", "캠프");
            Lang[1].Add("demol", "폐허");
            Lang[1].Add("cons", "공사장");


            Lang[1].Add("street", "번화가");
            Lang[1].Add("castle", "성");
            Lang[1].Add("sewer", "지하");
            Lang[1].Add("school", "학교");
            Lang[1].Add("air", "공항");

            Lang[1].Add("object", "사물");
            Lang[1].Add("join", "게임참가");
            Lang[1].Add("seekskin", "술래스킨 뽑기");
            Lang[1].Add("officeobject", "사무실 사물");
            Lang[1].Add("officeobject2", "1.사무실 사물");
            Lang[1].Add("houseobject", "집 사물");
            Lang[1].Add("campobject", "캠프 사물");
            Lang[1].Add("objectpick", "사물뽑기");
            Lang[1].Add("objectchange", "사물바꾸기");
            Lang[1].Add("limitobject", "남은 사물 : ");
            Lang[1].Add("adview", "광고보고\n코인획득");
            Lang[1].Add("2min", "2분 남았습니다");
            Lang[1].Add("1min", "45초 남았습니다");
            Lang[1].Add("1mininfo", "지금부터 술래는 체력이 소모되지 않습니다");
            Lang[1].Add("nickname", "닉네임 설정");
            Lang[1].Add("ok", "확인");
            Lang[1].Add("cancle", "취소");
            Lang[1].Add("nickcreate", "님 환영합니다");
            Lang[1].Add("nickexist", "이미 존재하는 닉네임입니다");
            Lang[1].Add("serverconnect", "서버와 접속중입니다");
            Lang[1].Add("serverconnectx", "서버와 연결이 끊어졌습니다");
            Lang[1].Add("Server", "서버");
            Lang[1].Add("Server0", "최적의");
            Lang[1].Add("Server1", "미국동부");
            Lang[1].Add("Server2", "유럽");
            Lang[1].Add("Server3", "아시아");
            Lang[1].Add("Server4", "동남아시아");
            Lang[1].Add("Server5", "해적서버");
            Lang[1].Add("Server6", "캐나다");
            Lang[1].Add("Server7", "남미");
            Lang[1].Add("Server8", "미국서부");
            Lang[1].Add("Server9", "대한민국");
            Lang[1].Add("Server10", "인도");
            Lang[1].Add("restart", "게임을 재시작합니다");
            Lang[1].Add("joingame", "{0}님께서 게임에 참여하셨습니다");
            Lang[1].Add("ui_secret", "시크릿모드");
            Lang[1].Add("ui_option", "옵션");
            Lang[1].Add("ui_server", "서버변경");
            Lang[1].Add("ui_secretinfo", "체크하면 숨는 팀일때 같은 팀에게 닉네임과 팀표시를 하지 않지만\n자신도 같은팀이 모두 표시되지 않습니다(어뷰징, 친플방지)");
            Lang[1].Add("heal", "체력이 회복되었습니다");
            Lang[1].Add("nick3", "닉네임을 3글자 이상으로 해주세요");
            Lang[1].Add("room3", "채널명을 입력해주세요");
            Lang[1].Add("nickn", "공백은 사용할 수 없습니다");
            Lang[1].Add("nickx", "사용할 수 없는 문자가 포함되어 있습니다");
            Lang[1].Add("hint", "힌트 : [");
            // hintget here holds the closing bracket followed by a verb phrase, so the sentence
            // completes after the inserted hint text.
            Lang[1].Add("hintget", "] 알아냈습니다");
            Lang[1].Add("userlist", "유저리스트");
            Lang[1].Add("gamelist", "게임플레이어");
            Lang[1].Add("exit", "[FF3636]정말로 게임을 종료하시겠습니까?");
            Lang[1].Add("mexit", "[FF3636]게임 중 종료로 인해 -50골드!");
            // The \n right after the prefix and the one at the end add a line break before and
            // after the message text.
            Lang[1].Add("mexitn", "[FF3636]\n게임 중에 종료하면 -50골드!\n메뉴로 나가시겠습니까?\n");
            Lang[1].Add("shop", "상점");
            Lang[1].Add("nickchange", "닉네임변경");
            Lang[1].Add("joymode", "조이스틱 설정");
            Lang[1].Add("joy1", "싱글 조이스틱");
            Lang[1].Add("joy2", "듀얼 조이스틱");
            Lang[1].Add("joy3", "듀얼터치 조이스틱");
            Lang[1].Add("joy4", "버튼터치 조이스틱");
            Lang[1].Add("revive", "사물부활");
            Lang[1].Add("reconnect", "재연결");
            Lang[1].Add("rev", "부활했습니다");

            Lang[1].Add("t2", "[B2EBF4]더블");
            Lang[1].Add("t3", "[6799FF]트리플");
            Lang[1].Add("t4", "[86E57F]쿼드라");
            Lang[1].Add("t5", "[F29661]펜타");
            Lang[1].Add("t6", "[FFA7A7]헥사");
            Lang[1].Add("t7", "[CC3D3D]헵타");
            Lang[1].Add("t8", "[993800]옥타");
            Lang[1].Add("t9", "[FFB2D9]노나");
            Lang[1].Add("t10", "[D1B2FF]데카");
            Lang[1].Add("t11", "[8041D9]전설");
            Lang[1].Add("tag", " 태그");

            Lang[1].Add("room", " 채널");
            Lang[1].Add("public", "공개랜덤");
            Lang[1].Add("roomin", "입장");
            Lang[1].Add("roominfo", "[b]입력한 이름으로 채널을 접속합니다\n해당 채널이 없으면 입력한 이름의 채널을 만듭니다");
            Lang[1].Add("roomsec", "비밀채널");
            Lang[1].Add("roomvis", "체크하면 랜덤접속자가 입장불가능합니다");
            Lang[1].Add("connecting", "접속합니다");
            Lang[1].Add("notroomjoin", "채널이 가득찼습니다\n다른[공개랜덤]채널로 입장합니다");
            Lang[1].Add("chatenter", "대화를 입력해 주세요");
            Lang[1].Add("channelinput", "채널번호를 입력해주세요");


            Lang[1].Add("outmap", "맵을 이탈했거나 다른사물과 겹쳐졌습니다");
            Lang[1].Add("farrange", "거리가 너무 멉니다");
            Lang[1].Add("village", "마을");
            Lang[1].Add("serverfull", "서버가 가득찼습니다. 싱글모드로 연결됩니다\n잠시후 재접속 해주세요");
            Lang[1].Add("single", "싱글모드");


            // rank1 holds only the bracketed prefix, so with rank1 + X + rank2 the inserted value
            // comes straight after the prefix and rank2 supplies all the words.
            Lang[1].Add("rank1", "[86E57F]");
            Lang[1].Add("rank2", "등으로 잡혔어요!");
            Lang[1].Add("dungeon", "던전");
            Lang[1].Add("unlock", "모든사물\n잠금해제");

            Lang[1].Add("unlock2", "[D1B2FF]모든사물의 잠금이 해제되었습니다");
            Lang[1].Add("slot15", "[D1B2FF]술래 스킨슬롯이 15개로 확장되었습니다");
            Lang[1].Add("slot", "술래슬롯\n15개확장");
            Lang[1].Add("charsel", "술래 스킨을 선택해야 게임입장이 가능합니다");
            Lang[1].Add("boost", "[D1B2FF]코인 2배획득 부스터!");
            Lang[1].Add("boost2", "코인 2배획득\n부스터");
            Lang[1].Add("lasttag", "[D1B2FF]라스트 태그!");
            Lang[1].Add("secview", "보려는 사물이 시크릿모드여서 취소되었습니다");
            Lang[1].Add("nonrev", "2분 미만일때는 부활이 되지 않습니다");
            Lang[1].Add("nickcolor", "닉네임 색바꾸기");
            Lang[1].Add("sjoin", "빠른채널변경");
            Lang[1].Add("rooting", "루팅된 기기는 해적서버로 연결됩니다. 일반서버로 접속하시려면 루팅을 해제하시고 접속해주세요");
            Lang[1].Add("adviewdelete", "광고보고\n사물제거");

            Lang[1].Add("deleteobject", "사물이 제거되었습니다");
        }
        else if (type == 2)
        {
            //jp
            Lang[2] = new Dictionary<string, string>();
            // Table 2 is filled when Awake maps SystemLanguage.Japanese to index 2. It uses the
            // key names of the tables above, including campobject, with Japanese values.
            Lang[2].Add("needcoin", "コインが不足してます。");
            Lang[2].Add("opserve", "ゲームが進行中です。\n次のゲームに参加します。");
            Lang[2].Add("start", "隠れん坊 スタート");
            Lang[2].Add("hidewin", "隠れるチーム勝利!");
            Lang[2].Add("seekwin", "鬼チーム勝利!");
            Lang[2].Add("timeover", "TimeOver\n隠れるチーム勝利!");
            Lang[2].Add("gamewait", "ゲームスタート待機中です。");
            Lang[2].Add("taggerinfo", "他の人が隠れる間、室内を記憶しながら隠れる人を探してください！");
            Lang[2].Add("punch", "隠れているモノを探したらタッチしてパンチを投げてください！");
            Lang[2].Add("hideinfo", "鬼から逃げだし隠れてください!");
            Lang[2].Add("taggerteam", "鬼チーム");
            Lang[2].Add("hideteam", "隠れチーム");
            Lang[2].Add("opserver", "観戦中です。");
            Lang[2].Add("findyou", "{0} 様よりあなたを探しています。");
            Lang[2].Add("found", "{0} 様より ");
            Lang[2].Add("found2", "{0} 様を探しました。");
            Lang[2].Add("hasfound", "{0} 様を探しました。");
            Lang[2].Add("dead", "体力を全て消耗しました。");
            Lang[2].Add("house", "家");
            Lang[2].Add("office", "事務室");
            Lang[2].Add("camp", "キャンプ");
            Lang[2].Add("demol", "廃墟");
            Lang[2].Add("cons", "工事現場");


            Lang[2].Add("street", "繁華街");
            Lang[2].Add("castle", "城");
            Lang[2].Add("sewer", "下水道");
            Lang[2].Add("school", "学校");
            Lang[2].Add("air", "空港");

            Lang[2].Add("object", "モノ");
            Lang[2].Add("join", "ゲーム\n参加");
            Lang[2].Add("seekskin", "鬼スキンを抜く");
            Lang[2].Add("officeobject", "事務室のモノ");
            Lang[2].Add("officeobject2", "1.事務室のモノ");
            Lang[2].Add("houseobject", "家のモノ");
            Lang[2].Add("campobject", "キャンプのモノ");
            Lang[2].Add("objectpick", "モノを抜く");
            Lang[2].Add("objectchange", "モノの変更");
            Lang[2].Add("limitobject", "残りのモノ : ");
            Lang[2].Add("adview", "広告を見て\nコイン獲得");
            Lang[2].Add("2min", "2分残りました");
            Lang[2].Add("1min", "45秒残りました");
            Lang[2].Add("1mininfo", "鬼は今から体力を消耗しません。");
            Lang[2].Add("nickname", "ニックネーム設定");
            Lang[2].Add("ok", "確認");
            Lang[2].Add("cancle", "キャンセル");
            Lang[2].Add("nickcreate", "様、歓迎いたします。");
            Lang[2].Add("nickexist", "すでに存在するニックネームです。");
            Lang[2].Add("serverconnect", "サーバーに接続中です。");
            Lang[2].Add("serverconnectx", "サーバーとの連結が切れました。");
            Lang[2].Add("Server", "サーバー");
            Lang[2].Add("Server0", "最適の");
            Lang[2].Add("Server1", "アメリカ東部");
            Lang[2].Add("Server2", "ヨーロッパ");
            Lang[2].Add("Server3", "日本");
            Lang[2].Add("Server4", "アジア");
            Lang[2].Add("Server5", "海賊サーバー");
            Lang[2].Add("Server6", "カナダ");
            Lang[2].Add("Server7", "南米");
            Lang[2].Add("Server8", "アメリカ西部");
            Lang[2].Add("Server9", "韓國");
            Lang[2].Add("Server10", "中東");
            Lang[2].Add("restart", "ゲームを再スタートします。");
            Lang[2].Add("joingame", "{0} さんがゲームに参加");
            Lang[2].Add("ui_secret", "シクリットモード");
            Lang[2].Add("ui_option", "オプション");
            Lang[2].Add("ui_server", "サーバーの変更");
            Lang[2].Add("ui_secretinfo", "隠れチームの時にはチェックしたら同じチーム員にニックネームとチーム表示をしませんが\n自分も同じチームが全て表示されません。(神も同じチームが全て表示されません(アビューズ行為・仲間プレイ防止)");
            Lang[2].Add("heal", "体力が回復しました。");
            Lang[2].Add("nick3", "ニックネームを3字以上記載してください。");
            Lang[2].Add("room3", "チャンネル名を入力してください。");
            Lang[2].Add("nickn", "空白は使用できません。");
            Lang[2].Add("nickx", "使用できない文字が含まれています。");
            // hint opens a bracket, and hintget on the next line closes it and adds a verb phrase,
            // the same split used in table 1.
            Lang[2].Add("hint", "ヒント : [");
            Lang[2].Add("hintget", "] 分かりました。");
            Lang[2].Add("userlist", "ユーザーリスト");
            Lang[2].Add("gamelist", "ゲームプレーヤー");
            Lang[2].Add("exit", "[FF3636]ほんとうにゲームを終了しますか？");
            Lang[2].Add("mexit", "[FF3636]ゲーム中終了より -50ゴールド!");
            Lang[2].Add("mexitn", "[FF3636]\nゲーム中に終了したら -50ゴールド!\nメニュに戻りますか？\n");
            Lang[2].Add("shop", "商店");
            Lang[2].Add("nickchange", "ニックネーム変更");
            Lang[2].Add("joymode", "ジョイスティック設定");
            Lang[2].Add("joy1", "シングルジョイスティック");
            Lang[2].Add("joy2", "デュアルジョイスティック");
            Lang[2].Add("joy3", "デュアルジョイステック");
            Lang[2].Add("joy4", "ボタンジョイステック");
            Lang[2].Add("revive", "モノ復活");
            Lang[2].Add("reconnect", "再接続");
            Lang[2].Add("rev", "復活しました");

            Lang[2].Add("t2", "[B2EBF4]ダブル");
            Lang[2].Add("t3", "[6799FF]トリプル");
            Lang[2].Add("t4", "[86E57F]クアドラ");
            Lang[2].Add("t5", "[F29661]ペンタ");
            Lang[2].Add("t6", "[FFA7A7]ヘキサ");
            Lang[2].Add("t7", "[CC3D3D]ヘプタ");
            Lang[2].Add("t8", "[993800]オクタ");
            Lang[2].Add("t9", "[FFB2D9]ノナ");
            Lang[2].Add("t10", "[D1B2FF]デカ");
            Lang[2].Add("t11", "[8041D9]伝説");
            Lang[2].Add("tag", " タグ");

            Lang[2].Add("room", " チャンネル");
            Lang[2].Add("public", "公開ランダム");
            Lang[2].Add("roomin", "入場");
            Lang[2].Add("roominfo", "[b]入力した名前でチャンネルに接続します\n該当チャンネルがなかったら入力した名前のチャンネルをつくります。");
            Lang[2].Add("roomsec", "秘密チャンネル");
            Lang[2].Add("roomvis", "チェックしたらランダム接続者の入場が不可能です。");
            Lang[2].Add("connecting", "接続します。");
            Lang[2].Add("notroomjoin", "チャンネルがいっぱい!\n[公開ランダム]チャンネルに入場します。");
            Lang[2].Add("chatenter", "文字を入力してください。");
            Lang[2].Add("channelinput", "チャンネル番号を入力してください。");


            Lang[2].Add("outmap", "マップをはずれました。");
            Lang[2].Add("farrange", "距離が届きません。");
            Lang[2].Add("village", "町");
            Lang[2].Add("serverfull", "サーバーが混みあってます。シングルモードに接続します。\n後ほど再接続してください");
            Lang[2].Add("single", "Single Mode");

            Lang[2].Add("rank1", "[86E57F]");
            Lang[2].Add("rank2", "等に乗った!");
            Lang[2].Add("dungeon", "ダンジョン");
            Lang[2].Add("unlock", "すべての物事\nロックを解除");

            Lang[2].Add("unlock2", "[D1B2FF]すべての物事のロックが解除されました");
            Lang[2].Add("slot15", "[D1B2FF]キャラクタースロットが15個に拡張され");
            Lang[2].Add("slot", "キャラクタ\n15個の拡張");
            Lang[2].Add("charsel", "酒石器を選択するためにはゲーム入場できます");
            Lang[2].Add("boost", "[D1B2FF]コイン2倍獲得を有効");
            Lang[2].Add("boost2", "コイン\n2倍獲得");
            Lang[2].Add("lasttag", "[D1B2FF]ラストタグ!");
            Lang[2].Add("secview", "表示するものがシークレットモードとキャンセルされました");

            Lang[2].Add("nonrev", "2分未満であるときは、復活がされていません");
            // This value ends with a tab character, which getLang returns along with the text.
            Lang[2].Add("nickcolor", "ニックネーム色を変更\t");
            Lang[2].Add("sjoin", "チャンネル変更");
            Lang[2].Add("rooting", "ルーティングされた機器は、海賊サーバーに接続されます。一般的なサーバーに接続するには、ルーティングを無効にし接続してください");
            Lang[2].Add("adviewdelete", "広告を見て\n物事を削除");
            Lang[2].Add("deleteobject", "物事が削除されました");

        }
        else if(type == 3)
        {
            //th
            Lang[3] = new Dictionary<string, string>();
            // Several values in table 3 begin with a space, as this one does. The space is part of
            // the stored text and is returned by getLang.
            Lang[3].Add("needcoin", " เหรียญไม่เพียงพอ");
            Lang[3].Add("opserve", " เกมได้เริ่มไปแล้ว\nรอเล่นเกมหน้า");
            Lang[3].Add("start", " เกมซ่อนแอบ เริ่มต้นแล้ว");
            Lang[3].Add("hidewin", " ทีมซ่อนแอบชนะ!");
            Lang[3].Add("seekwin", " ทีมตามหาชนะ!");
            Lang[3].Add("timeover", " หมดเวลา\nทีมซ่อนแอบชนะ!");


            Lang[3].Add("gamewait", " รอเริ่มเกม");
            Lang[3].Add("taggerinfo", "จำแผนที่ให้ได้ระหว่างที่คนอื่นกำลังซ่อนแอบ และออกไปตามหาพวกเขา!");
            Lang[3].Add("punch", "หากพบของที่ซ่อนอยู่\nให้แตะเพื่อต่อยสิ่งของนั้น");
            Lang[3].Add("hideinfo", "ซ่อนให้ดีเพื่อหลบทีมตามหา!");
            Lang[3].Add("taggerteam", "ทีมตามหา");
            Lang[3].Add("hideteam", "ทีมซ่อนแอบ");
            Lang[3].Add("opserver", "กำลังแอบดู");
            Lang[3].Add("findyou", "{0} ได้เจอคุณแล้ว");
            Lang[3].Add("found", "{0} ได้เจอ ");
            Lang[3].Add("found2", "{0} แล้ว");
            Lang[3].Add("hasfound", "{0} ถูกเจอแล้ว");
            Lang[3].Add("dead", "คุณใช้พลังหมดแล้ว");
            Lang[3].Add("house", "บ้าน");
            Lang[3].Add("office", "ออฟฟิศ");
            Lang[3].Add("camp", "แคมป์");
            Lang[3].Add("demol", "พื้นที่รกร้าง");
            Lang[3].Add("cons", "พื้นที่ก่อสร้าง");



            Lang[3].Add("street", "ถนนใหญ่หรูหรา");
            Lang[3].Add("castle", "ปราสาท");
            Lang[3].Add("sewer", "ท่อน้ำทิ้ง");
            Lang[3].Add("school", "โรงเรียน");
            Lang[3].Add("air", "สนามบิน");


            Lang[3].Add("object", "สิ่งของ");
            Lang[3].Add("join", "เข้าร่วมเกม");
            Lang[3].Add("seekskin", "เลือกสกินตามหา");
            Lang[3].Add("officeobject", "สิ่งของในออฟฟิศ");
            Lang[3].Add("officeobject2", "1.สิ่งของในออฟฟิศ");
            Lang[3].Add("houseobject", "สิ่งของในบ้าน");
            Lang[3].Add("campobject", "สิ่งของในแคมป์");
            Lang[3].Add("objectpick", "เลือกสิ่งของ");
            Lang[3].Add("objectchange", "เปลี่ยนแปลงสิ่งของ");
            Lang[3].Add("limitobject", "สิ่งของที่เหลือ :  ");
            Lang[3].Add("adview", "ชมโฆษณา\nเพื่อรับเหรียญ");
            Lang[3].Add("2min", "เหลือเวลาอีก 2นาที");
            Lang[3].Add("1min", "เหลือเวลาอีก 45วินาที");
            Lang[3].Add("1mininfo", "ตอนนี้มีพลังไม่เพียงพอต่อการตามหา");
            Lang[3].Add("nickname", "ตั้งค่าชื่อเล่น");
            Lang[3].Add("ok", "ยืนยัน");
            Lang[3].Add("cancle", "ยกเลิก");
            Lang[3].Add("nickcreate", "ยินดีต้อนรับ");
            Lang[3].Add("nickexist", "ชื่อเล่นนี้มีผู้ใช้แล้ว");
            Lang[3].Add("serverconnect", "กำลังเชื่อมต่อเซิฟเวอร์");
            Lang[3].Add("serverconnectx", "การเชื่อมต่อเซิฟเวอร์ผิดพลาด");
            Lang[3].Add("Server", "เซิฟเวอร์");
            Lang[3].Add("Server0", "ที่ดีที่สุด");
            Lang[3].Add("Server1", "อเมริกาตะวันออก");
            Lang[3].Add("Server2", "ยุโรป");
            Lang[3].Add("Server3", "เอเชีย");
            Lang[3].Add("Server4", "เอเชียตะวันออก");
            Lang[3].Add("Server5", "เซิร์ฟเวอร์โจรสลัด");
            Lang[3].Add("Server6", "แคนาดา");
            Lang[3].Add("Server7", "อเมริกาใต้");
            Lang[3].Add("Server8", "อเมริกาตะวันตก");
            Lang[3].Add("Server9", "เกาหลี");
            Lang[3].Add("Server10", "ตะวันออกกลาง");
            Lang[3].Add("restart", "เริ่มเกมใหม่");
            Lang[3].Add("joingame", "{0} ได้เข้าร่วมเกม");
            Lang[3].Add("ui_secret", "โหมดลับ");
            Lang[3].Add("ui_option", "ตัวเลือก");
            Lang[3].Add("ui_server", "เปลี่ยนเซิฟเวอร์");
            Lang[3].Add("ui_secretinfo", "เมื่อเป็นทีมซ่อนแอบจะไม่แสดงชื่อเล่นและทีมกับเพื่อนทีมเดียวกัน\nชื่อเล่นของเพื่อนร่วมทีมก็ไม่ถูกแสดงเช่นเดียวกัน (ป้องกันการดูถูก, ป้องกันการเพิ่มเพื่อน)");
            Lang[3].Add("heal", "ได้รับการเยียวยาพลังแล้ว");
            Lang[3].Add("nick3", "กรุณาใส่ชื่อเล่นมากกว่า 3 ตัวอักษร");
            Lang[3].Add("room3", "กรุณาใส่ชื่อห้อง");
            Lang[3].Add("nickn", "ไม่สามารถเว้นวรรคได้");
            Lang[3].Add("nickx", "มีตัวอักษรที่ไม่สามารถใช้ได้รวมอยู่");
            // In table 3 the leading words come before the bracket in hint, and hintget adds a
            // word after the closing bracket. Joined output therefore reads the words, the
            // bracketed text, then that word.
            Lang[3].Add("hint", "ได้รับคำใบ้ : [");
            Lang[3].Add("hintget", "]แล้ว");
            Lang[3].Add("userlist", "รายชื่อยูสเซอร์");
            Lang[3].Add("gamelist", "รายชื่อเกมเพลย์เออร์");
            Lang[3].Add("exit", "[FF3636]ต้องการออกจากเกมหรือไม่?");
            Lang[3].Add("mexit", "[FF3636]เลิกระหว่างเกมหัก –50โกลด์!");
            Lang[3].Add("mexitn", "[FF3636]\nเลิกระหว่างเกมหัก –50โกลด์!");
            Lang[3].Add("shop", "ร้านค้า");
            // The t-series is added here, before nickchange, rather than after rev as in tables 0
            // to 2. Dictionary lookups depend only on the key, so where an Add call sits has no
            // effect.
            Lang[3].Add("t2", "[B2EBF4]Double");
            Lang[3].Add("t3", "[6799FF]Triple");
            Lang[3].Add("t4", "[86E57F]Quadra");
            Lang[3].Add("t5", "[F29661]Penta");
            Lang[3].Add("t6", "[FFA7A7]Hexa");
            Lang[3].Add("t7", "[CC3D3D]Hepta");
            Lang[3].Add("t8", "[993800]Octa");
            Lang[3].Add("t9", "[FFB2D9]Nona");
            Lang[3].Add("t10", "[D1B2FF]Deca");
            Lang[3].Add("t11", "[8041D9]Crazy");
                                              
            Lang[3].Add("nickchange", "เปลี่ยนชื่อเล่น");
            Lang[3].Add("joymode", "ตั้งค่าจอยสติ๊ก");
            Lang[3].Add("joy1", "ซิงเกิ้ลจอยสติ๊ก");
            Lang[3].Add("joy2", "ดูออลจอยสติ๊ก");
            Lang[3].Add("joy3", "ดูออลทัชจอยสติ๊ก");
            Lang[3].Add("joy4", "บัททอนทัชจอยสติ๊ก");
            Lang[3].Add("revive", "ฟื้นฟูสิ่งของ");
            Lang[3].Add("reconnect", "ทำการเชื่อมต่ออีกครั้ง");
            Lang[3].Add("rev", "ทำการฟื้นฟูเรียบร้อย");
            // tag is added after the t-series and the joystick keys, keeping the t-series-then-tag
            // pairing available in table 3.
            Lang[3].Add("tag", " แท็ก");

            Lang[3].Add("room", " ห้อง");
            Lang[3].Add("public", "ห้องแรนดอม");
            Lang[3].Add("roomin", "เข้าห้อง");
            Lang[3].Add("roominfo", "[b]ทำการเชื่อมต่อห้องที่ป้อนชื่อ\nหากไม่มีห้องนั้น จะทำการสร้างห้องใหม่ทันที");
            Lang[3].Add("roomsec", "ห้องลับ");
            Lang[3].Add("roomvis", "กดถูกหากไม่ต้องการให้ผู้ที่ใช้การแรนดอมเข้าห้อง");
            Lang[3].Add("connecting", "ทำการเชื่อมต่อเรียบร้อย");
            Lang[3].Add("notroomjoin", "ห้องเต็มแล้ว\nทำการย้ายไป[ห้องแรนดอม]");
            Lang[3].Add("chatenter", "กรุณาใส่ข้อความสนทนา");
            Lang[3].Add("channelinput", "กรุณาใส่หมายเลขห้อง");

            Lang[3].Add("outmap", "ออกนอกแผนที่แล้ว");
            Lang[3].Add("farrange", "ระยะทางไกลมาก");
            Lang[3].Add("village", "หมู่บ้าน");
            Lang[3].Add("serverfull", "เซิฟเวอร์เต็มแล้ว ทำการเชื่อมต่อซิงเกิ้ลโหมด\nกรุณาเชื่อมต่อใหม่อีกสักครู่");
            Lang[3].Add("single", "ซิงเกิ้ลโหมด");

            Lang[3].Add("rank1", "[86E57F]");
            Lang[3].Add("rank2", "ถูกจับได้");
            Lang[3].Add("dungeon", "ดันเจี้ยน");
            Lang[3].Add("unlock", "ปลดล็อคสิ่งของทุกอย่าง");

            Lang[3].Add("unlock2", "[D1B2FF]สิ่งของได้ถูกปลดล็อคหมดแล้ว");
            Lang[3].Add("slot15", "[D1B2FF]ได้เพิ่มสกินสล็อตตามหาเป็น 15อัน");
            Lang[3].Add("slot", "เพิ่มสล็อตตามหาเป็น 15อัน");
            Lang[3].Add("charsel", "ต้องเลือกสกินตามหาถึงจะเข้าเกมได้");
            Lang[3].Add("boost", "[D1B2FF]บูสเตอร์ได้รับเหรียญ 2เท่า!");
            Lang[3].Add("boost2", "เหรียญเข้าซื้อกิจการครั้งที่สอง");
            Lang[3].Add("lasttag", "[D1B2FF]แท็กสุดท้าย!");
            Lang[3].Add("secview", "สิ่งของที่จะดูถูกยกเลิก\nเพราะสิ่งของนั้นอยู่ในโหมดลับ");

            Lang[3].Add("nonrev", "ไม่สามารถฟื้นฟูได้หากเวลาน้อยกว่า 2นาที");
            Lang[3].Add("nickcolor", "เปลี่ยนสีชื่อ");
            Lang[3].Add("sjoin", "เปลี่ยนห้องอย่างรวดเร็ว");

            Lang[3].Add("rooting", "อุปกรณ์ฝังรากเชื่อมต่อกับเซิร์ฟเวอร์โจรสลัด เพื่อเชื่อมต่อกับเซิร์ฟเวอร์ปกติปิดเส้นทางและเชื่อมต่อ");
            Lang[3].Add("adviewdelete", "การลบสิ่งที่โฆษณารายงาน");
            Lang[3].Add("deleteobject", "วัตถุนี้ได้ถูกลบออก");
        }
        else if (type == 4)
        {
            //ind
            Lang[4] = new Dictionary<string, string>();
            // Table 4 is filled when Awake maps SystemLanguage.Indonesian to index 4.
            Lang[4].Add("needcoin", "koin kurang");
            Lang[4].Add("opserve", " permainan sedang berlangsung\nbermain permainan selanjutnya");
            Lang[4].Add("start", "petak umpet dimulai");
            Lang[4].Add("hidewin", "tim yang bersembunyi menang!");
            Lang[4].Add("seekwin", "tim pencari menang!");
            Lang[4].Add("timeover", "TimeOver\nTim yang bersembunyi menang!");
            Lang[4].Add("gamewait", "sedang memuat permainan");
            Lang[4].Add("taggerinfo", "selama orang lain sedang bersembunyi ingatlah peta dan carilah orang yang sedang bersembunyi!");
            Lang[4].Add("punch", "jika menemukan objek milik orang yang sedang bersembunyi tolong tekan untuk memukul");
            Lang[4].Add("hideinfo", "silahkan menghindari para pencari dengan bersembunyi");
            Lang[4].Add("taggerteam", "tim pencari");
            Lang[4].Add("hideteam", "tim yang bersembunyi");
            Lang[4].Add("opserver", "sedang menyaksikan pertandingan");
            Lang[4].Add("findyou", "{0} telah menemukan kamu");
            // found keeps just the name and a comma, and found2 carries the verb after the second
            // name. Formatting with "A" and "B" and joining gives "A,B telah ditemukan".
            Lang[4].Add("found", "{0},");
            Lang[4].Add("found2", "{0} telah ditemukan");
            Lang[4].Add("hasfound", "{0} telah ditemukan");
            Lang[4].Add("dead", "memakai semua kekuatan");
            Lang[4].Add("house", "rumah");
            Lang[4].Add("office", "kantor");
            Lang[4].Add("camp", "camp");
            Lang[4].Add("demol", "puing-puing");
            Lang[4].Add("cons", "tempat konstruksi");


            Lang[4].Add("street", "pusat perbelanjaan dan hiburan");
            Lang[4].Add("castle", "Castle");
            Lang[4].Add("sewer", "penjahit");
            Lang[4].Add("school", "sekolah");
            Lang[4].Add("air", "bandara");


            Lang[4].Add("object", "objek");
            Lang[4].Add("join", "ikut bermain");
            Lang[4].Add("seekskin", "memilih skin pencari");
            Lang[4].Add("officeobject", "objek kantor");
            Lang[4].Add("officeobject2", "1.objek kantor");
            Lang[4].Add("houseobject", "objek rumah");
            Lang[4].Add("campobject", "objek camp");
            Lang[4].Add("objectpick", "memilih objek");
            Lang[4].Add("objectchange", "mengganti objek");
            Lang[4].Add("limitobject", "objek yang tersisa : ");
            Lang[4].Add("adview", "melihat pemberitahuan\nmenerima koin");
            Lang[4].Add("2min", "sisa 2 menit");
            Lang[4].Add("1min", "sisa 45 detik");
            Lang[4].Add("1mininfo", "dari sekarang pencari sedang menggunakan kekuatan");
            Lang[4].Add("nickname", "pengaturan nama");
            Lang[4].Add("ok", "ok");
            Lang[4].Add("cancle", "batal");
            Lang[4].Add("nickcreate", " penyambutan kamu");
            Lang[4].Add("nickexist", "nama yang sudah dipakai");
            Lang[4].Add("serverconnect", "sedang menghubungkan dengan server");
            Lang[4].Add("serverconnectx", "koneksi dengan server terputus");
            Lang[4].Add("Server", "server");
            Lang[4].Add("Server0", "optimal");
            Lang[4].Add("Server1", "Amerika Timur");
            Lang[4].Add("Server2", "Eropa");
            Lang[4].Add("Server3", "Asia");
            Lang[4].Add("Server4", "Afrika Selatan");
            Lang[4].Add("Server5", "Pirates server");
            Lang[4].Add("Server6", "Kanada");
            Lang[4].Add("Server7", "Amerika Selatan");
            Lang[4].Add("Server8", "Amerika Barat");
            Lang[4].Add("Server9", "Korea");
            Lang[4].Add("Server10", "Timur Tengah");
            Lang[4].Add("restart", "Permainan mulai lagi");
            Lang[4].Add("joingame", "{0} telah berpartisipasi pada permainan");
            Lang[4].Add("ui_secret", "mode rahasia");
            Lang[4].Add("ui_option", "pilihan");
            Lang[4].Add("ui_server", "perubahan server");
            Lang[4].Add("ui_secretinfo", "jika kamu mengecek walaupun tidak menandai tim dengan nama untuk tim yang sama ketika pekerjaan tim yang bersembunyi \n kamu juga tidak ditandai tim yang sama");
            Lang[4].Add("heal", "kekuatan kamu pulih");
            Lang[4].Add("nick3", "silahkan tulis nickname lebih dari 3 huruf");
            Lang[4].Add("room3", "silahkan masukan nama channel");
            Lang[4].Add("nickn", "tidak bisa menggunakan spasi");
            Lang[4].Add("nickx", "termasuk pesan yang tidak dapat digunakan");
            // The hint pair keeps its bracket here too, with hintget adding a word directly after
            // the closing bracket.
            Lang[4].Add("hint", "petunjuk : [");
            Lang[4].Add("hintget", "]mengetahui");
            Lang[4].Add("userlist", "daftar pengguna");
            Lang[4].Add("gamelist", "pemain");
            Lang[4].Add("exit", "[FF3636]Apakah kamu benar-benar akan menutup permainan?");
            Lang[4].Add("mexit", "[FF3636]ketika bermain mengurangi jenis -50 gold!");
            Lang[4].Add("mexitn", "[FF3636]jika menjeniskan ketika bermain -50 gold! \napakah kamu mau ke menu?\n");
            Lang[4].Add("shop", "toko");
            Lang[4].Add("nickchange", "merubah nama");
            Lang[4].Add("joymode", "pengaturan joystik");
            Lang[4].Add("joy1", "Single joystik");
            Lang[4].Add("joy2", "Dual joystik");
            Lang[4].Add("joy3", "Dual touch joystik");
            Lang[4].Add("joy4", "Tombol joystik");
            Lang[4].Add("revive", "bangkit kembali");
            Lang[4].Add("reconnect", "menyambungkan lagi");
            Lang[4].Add("rev", "telah bangkit lagi");

            Lang[4].Add("tag", " tag");
            Lang[4].Add("room", " channel");
            Lang[4].Add("public", "public");
            Lang[4].Add("roomin", "masuk");
            Lang[4].Add("roominfo", "[b]menyambungkan channel dengan nama yang telah dimasukkan channel tidak tersedia, membuat channel tersebut");
            Lang[4].Add("roomsec", "channel rahasia");
            Lang[4].Add("roomvis", "jika mengecek pengunjung acak tidak dapat masuk");
            Lang[4].Add("connecting", "menyambungkan");
            Lang[4].Add("notroomjoin", "channel telah penuh masuk ke channel lain (public)");
            Lang[4].Add("chatenter", "silahkan masukkan percakapan");
            Lang[4].Add("channelinput", "silahkan masukkan nomor channel");




            Lang[4].Add("outmap", "melanggar batas peta");
            Lang[4].Add("farrange", "jarak terlalu jauh");
            Lang[4].Add("village", "desa");
            Lang[4].Add("serverfull", "server telah penuh. Mode single disambungkan nsilahkan coba lagi nanti");
            Lang[4].Add("single", "mode single");



            Lang[4].Add("rank1", "[86E57F]");
            Lang[4].Add("rank2", ", Nomor urut yang kamu dapatkan");
            Lang[4].Add("dungeon", "Dubgeon");
            Lang[4].Add("unlock", "semua objek\ntidak terkunci");

            Lang[4].Add("unlock2", "[D1B2FF]semua objek tidak terkunci");
            Lang[4].Add("slot15", "[D1B2FF]slot skin pencari dikembangkan 15");
            Lang[4].Add("slot", "slot pencarian\n15kembangkan ulang");
            Lang[4].Add("charsel", "harus memilih skin pencari maka dapat masuk permainan");
            Lang[4].Add("boost", "[D1B2FF]boost coin 2 kali lipat!");
            Lang[4].Add("boost2", "Coin akuisisi\ndua kali");
            Lang[4].Add("lasttag", "[D1B2FF]last tag!");
            Lang[4].Add("secview", "objek yang diatur dibatalkan karena mode rahasia");

            Lang[4].Add("nonrev", "ketika dibawah 2 menit tidak bangkit lagi");
            Lang[4].Add("nickcolor", "mengganti warna nickname");
            Lang[4].Add("sjoin", "merubah channel cepat");
            // Table 4 adds its t-series near the end of the branch. As elsewhere, position has no
            // bearing on lookups.
            Lang[4].Add("t2", "[B2EBF4]Double");
            Lang[4].Add("t3", "[6799FF]Triple");
            Lang[4].Add("t4", "[86E57F]Quadra");
            Lang[4].Add("t5", "[F29661]Penta");
            Lang[4].Add("t6", "[FFA7A7]Hexa");
            Lang[4].Add("t7", "[CC3D3D]Hepta");
            Lang[4].Add("t8", "[993800]Octa");
            Lang[4].Add("t9", "[FFB2D9]Nona");
            Lang[4].Add("t10", "[D1B2FF]Deca");
            Lang[4].Add("t11", "[8041D9]Crazy");
            Lang[4].Add("rooting", "perangkat berakar terhubung ke server bajak laut. Untuk menyambung ke server normal, matikan routing dan terhubung.");
            Lang[4].Add("adviewdelete", "Menghapus Pelaporan\niklan hal");
        
            Lang[4].Add("deleteobject", "Objek ini telah dihapus");
        }
        else if (type == 5)
        {
            //de
            Lang[5] = new Dictionary<string, string>();
            // Table 5 is chosen by Awake for SystemLanguage.German. Only this one table is built,
            // so getLang has no per-key fallback to the English table, only to the key itself.
            // Whatever text is stored here is what callers receive.
            Lang[5].Add("needcoin", "Unzureichende Münzen!");
            Lang[5].Add("opserve", "Spiel hat bereits begonnen\nJoin das nächste Spiel");
            Lang[5].Add("start", "Spielstart");
            Lang[5].Add("hidewin", "Hide Team Win");
            Lang[5].Add("seekwin", "Tagger Team Win");
            Lang[5].Add("timeover", "TimeOver\nHide Team Win");
            Lang[5].Add("gamewait", "Warten auf Spiel zu starten");
            Lang[5].Add("taggerinfo", "Erinnere dich an den Raum, während andere verstecken und die Hider finden");
            Lang[5].Add("punch", "Wenn du das Wimmelbild findest, berühre es, um zu schlagen");
            Lang[5].Add("hideinfo", "Hide, um es zu vermeiden");
            Lang[5].Add("taggerteam", "Tagger Team");
            Lang[5].Add("hideteam", "Team ausblenden");
            Lang[5].Add("opserver", "Spectating");
            Lang[5].Add("findyou", "{0} gefunden dich");
            Lang[5].Add("found", "{0} gefunden ");
            Lang[5].Add("found2", "{0}");
            Lang[5].Add("hasfound", "{0} hat gefunden");
            Lang[5].Add("dead", "Alle Gesundheit wurde verbraucht");
            Lang[5].Add("house", "Haus");
            Lang[5].Add("office", "Büro");
            Lang[5].Add("camp", "Camp");
            Lang[5].Add("demol", "Demolition");
            Lang[5].Add("cons", "Baustelle");


            Lang[5].Add("street", "Straße");
            Lang[5].Add("castle", "Schloss");
            Lang[5].Add("sewer", "Abwasserkanal");
            Lang[5].Add("school", "Schule");
            Lang[5].Add("air", "Flughafen");

            Lang[5].Add("object", "Objekt");


            Lang[5].Add("join", "Join Game");
            Lang[5].Add("seekskin", "TaggerSkin Pick");
            Lang[5].Add("officeobject", "Office Object");
            Lang[5].Add("officeobject2", "1.Office Object");
            Lang[5].Add("houseobject", "Hausobjekt");
            Lang[5].Add("campobject", "Campbjekt");
            Lang[5].Add("objectpick", "Objekt Pick");
            Lang[5].Add("objectchange", "Objektschalter");
            Lang[5].Add("limitobject", "Rest:");
            Lang[5].Add("adview", "Watch-Werbung\nearn-Münzen");
            Lang[5].Add("2min", "2 Minuten links");
            Lang[5].Add("1min", "45 Sekunden übrig");
            Lang[5].Add("1mininfo", "Von nun an wird die Gesundheit des Taggers nicht verbraucht");
            Lang[5].Add("nickname", "Spitzname");
            Lang[5].Add("ok", "Ok");
            Lang[5].Add("cancle", "Cancle");
            Lang[5].Add("nickcreate", "Willkommen!");
            Lang[5].Add("nickexist", "Nickname existiert bereits");
            Lang[5].Add("serverconnect", "Server Connecting");
            Lang[5].Add("serverconnectx", "verlorene Verbindung mit dem Server");
            Lang[5].Add("Server", "Server");
            Lang[5].Add("Server0", "Best");
            Lang[5].Add("Server1", "East United States");
            Lang[5].Add("Server2", "Europa");
            Lang[5].Add("Server3", "Japan");
            Lang[5].Add("Server4", "Südasien");
            Lang[5].Add("Server5", "Piraten-Server");
            Lang[5].Add("Server6", "Kanada");
            Lang[5].Add("Server7", "Südamerika");
            Lang[5].Add("Server8", "West Vereinigte Staaten");
            Lang[5].Add("Server9", "Korea");
            Lang[5].Add("Server10", "Indien");
            Lang[5].Add("restart", "Game Restart");
            Lang[5].Add("joingame", "{0} beigetreten das Spiel");
            Lang[5].Add("ui_secret", "SecretMode");
            Lang[5].Add("ui_option", "Option");
            Lang[5].Add("ui_server", "Server");
            Lang[5].Add("ui_secretinfo", "Wenn du es überprüft hast, zeigst du deinem Spitznamen und deinem Team nicht deinem Team, wenn du das versteckte Team nimmst, aber du siehst nicht dein ganzes Team (Missbrauch, Freundschaftsverhinderung)");
            Lang[5].Add("heal", "Gesundheit wurde erholt");
            Lang[5].Add("nick3", "Machen Sie den Spitznamen mindestens 3 Buchstaben");
            Lang[5].Add("room3", "Bitte Kanalname eingeben!");
            Lang[5].Add("nickn", "Leerzeichen können nicht verwendet werden");
            Lang[5].Add("nickx", "Zeichen, die nicht erlaubt sind, sind enthalten");
            // Here hintget is only the closing bracket, so nothing follows the inserted text;
            // table 6 splits its hint pair the same way.
            Lang[5].Add("hint", "Hinweis: [");
            Lang[5].Add("hintget", "]");
            Lang[5].Add("userlist", "User List");
            Lang[5].Add("gamelist", "Game Player");
            Lang[5].Add("exit", "[FF3636]Game Exit?");
            Lang[5].Add("mexit", "[FF3636]Wegen des Verlassens während des Spiels -50 Gold!");
            Lang[5].Add("mexitn", "[FF3636]Wenn du beenden wirst im Spiel -50 Gold \nWenn du das Menü verlassen möchtest?");
            Lang[5].Add("shop", "Shop");
            Lang[5].Add("nickchange", "Namensänderung");
            Lang[5].Add("joymode", "Joystick-Modus");
            Lang[5].Add("joy1", "Single Joystick");
            Lang[5].Add("joy2", "Dual Joystick");
            Lang[5].Add("joy3", "DualTouch Joystick");
            Lang[5].Add("joy4", "ButtonTouch Joystick");
            Lang[5].Add("revive", "Objektwiederbelebung");
            Lang[5].Add("reconnect", "Reconnect");
            Lang[5].Add("rev", "Du hast wiederbelebt");

            // In this table a space follows each bracketed prefix, and that space is part of each
            // returned value.
            Lang[5].Add("t2", "[B2EBF4] Double");
            Lang[5].Add("t3", "[6799FF] Triple");
            Lang[5].Add("t4", "[86E57F] Quadra");
            Lang[5].Add("t5", "[F29661] Penta");
            Lang[5].Add("t6", "[FFA7A7] Hexa");
            Lang[5].Add("t7", "[CC3D3D] Hepta");
            Lang[5].Add("t8", "[993800] Octa");
            Lang[5].Add("t9", "[FFB2D9] Nona");
            Lang[5].Add("t10", "[D1B2FF] Deca");
            Lang[5].Add("t11", "[8041D9] verrückt");
            Lang[5].Add("tag", "Tag");
            Lang[5].Add("room", "Kanal");
            Lang[5].Add("public", "Public Random");
            Lang[5].Add("roomin", "Join");
            Lang[5].Add("roominfo", "[b] Verbindung zum Kanal mit dem eingegebenen Namen herstellen\nWenn keine relevanten Kanäle vorhanden sind, wird der Kanal mit dem eingegebenen Namen erstellt");
            Lang[5].Add("roomsec", "Secret Channel");
            Lang[5].Add("roomvis", "If checked, zufälliger Zugriff ist nicht möglich");
            Lang[5].Add("connecting", "Verbinden");
            Lang[5].Add("notroomjoin", "Kanal ist voll!\nVerbindung zum öffentlichen zufälligen Raum");
            Lang[5].Add("chatenter", "Chat eingeben");
            Lang[5].Add("channelinput", "Kanalnummer eingeben");

            Lang[5].Add("outmap", "Out of map");
            Lang[5].Add("farrange", "Abstand ist weit");
            Lang[5].Add("village", "Dorf");
            Lang[5].Add("serverfull", "Der Server ist voll. Verbinden im Single-Modus\nBitte wieder nach einer Weile wiederherstellen");
            Lang[5].Add("single", "Single Mode");

            Lang[5].Add("rank1", "[86E57F] Tagged");
            Lang[5].Add("rank2", "!");
            Lang[5].Add("dungeon", "Dungeon");
            Lang[5].Add("unlock", "Unlock\nAll Object");

            Lang[5].Add("unlock2", "[D1B2FF] Alle Objekte sind freigeschaltet");
            Lang[5].Add("slot15", "[D1B2FF] Skin Slots wurden auf 15");
            Lang[5].Add("slot", "Expanded to 15 Skin Slots");
            Lang[5].Add("charsel", "Tagger Skins sind erforderlich, um das Spiel zu betreten");
            Lang[5].Add("boost", "[D1B2FF]Münze 2x Erfassung aktiviert");
            Lang[5].Add("boost2", "Münze zweimal\nErwerb");
            Lang[5].Add("lasttag", "[D1B2FF] Last Tag!");
            Lang[5].Add("secview", "Objekt gefunden wurde im Secretmode abgesagt");

            Lang[5].Add("nonrev", "Wenn es weniger als 2 Minuten ist, wird es nicht wieder auferstanden");
            Lang[5].Add("nickcolor", "Namensfarbe ändern");
            Lang[5].Add("sjoin", "Channel Change");
            Lang[5].Add("rooting", "Rooted-Geräte verbinden mit Piraten-Servern. Um eine Verbindung zu einem normalen Server herzustellen, schalten Sie das Routing aus und verbinden Sie");
            Lang[5].Add("adviewdelete", "Entfernen Berichterstattung\nWerbung Dinge");
    
            Lang[5].Add("deleteobject", "Diese Aufgabe wurde entfernt");
        }
        else if (type == 6)
        {
            //fr
            Lang[6] = new Dictionary<string, string>();
            // Table 6 is chosen by Awake for SystemLanguage.French. It is the last index with a
            // branch; any other type falls to the else branch below.
            Lang[6].Add("needcoin", "La pénurie de coin");
            Lang[6].Add("opserve", "Le jeu a déjà commencé\nRejoignez le prochain jeu");
            Lang[6].Add("start", "Démarrer le jeu");
            Lang[6].Add("hidewin", "Cacher victoire équipe");
            Lang[6].Add("seekwin", "Tagger victoire équipe");
            Lang[6].Add("timeover", "TimeOver\nCacher victoire équipe");
            Lang[6].Add("gamewait", "En attente de jeu pour commencer");
            Lang[6].Add("taggerinfo", "Rappelez-vous l'espace tandis que d'autres se cachent et trouvent les caches");
            Lang[6].Add("punch", "Lorsque vous trouvez l'objet caché, le toucher pour poinçonner");
            Lang[6].Add("hideinfo", "Se cacher");
            Lang[6].Add("taggerteam", "Tagger équipe");
            Lang[6].Add("hideteam", "Cacher équipe");
            Lang[6].Add("opserver", "Spectating");
            Lang[6].Add("findyou", "{0} trouvé vous");
            Lang[6].Add("found", "{0} trouvé");
            Lang[6].Add("found2", "{0}");
            Lang[6].Add("hasfound", "{0} a trouvé");
            Lang[6].Add("dead", "Toute la santé a été consommée");
            Lang[6].Add("house", "Maison");
            Lang[6].Add("office", "Bureau");
            Lang[6].Add("camp", "Camp");
            Lang[6].Add("demol", "Démolition");
            Lang[6].Add("cons", "Chantier de construction");


            Lang[6].Add("street", "Rue");
            Lang[6].Add("castle", "Château");
            Lang[6].Add("sewer", "Égout");
            Lang[6].Add("school", "école");
            Lang[6].Add("air", "Aéroport");

            Lang[6].Add("object", "objet");
            Lang[6].Add("join", "Rejoindre le jeu");
            Lang[6].Add("seekskin", "Pick up Tagger Skin");
            Lang[6].Add("officeobject", "Bureau objet");
            Lang[6].Add("officeobject2", "1.Bureau objet");
            Lang[6].Add("houseobject", "Maison objet");
            Lang[6].Add("campobject", "Camp objet");
            Lang[6].Add("objectpick", "Pick up objet");
            Lang[6].Add("objectchange", "Changement des objet");
            Lang[6].Add("limitobject", "Reste : ");
            Lang[6].Add("adview", "AD\nCoins obtenant");
            Lang[6].Add("2min", "2 minutes restent");
            Lang[6].Add("1min", "45 secondes restent");
            Lang[6].Add("1mininfo", "La santé de Tagger n'est pas consommée");
            Lang[6].Add("nickname", "Surnom");
            Lang[6].Add("ok", "Ok");
            Lang[6].Add("cancle", "Cancle");
            Lang[6].Add("nickcreate", " Welcome!");
            Lang[6].Add("nickexist", "le surnom existe déjà");
            Lang[6].Add("serverconnect", "Connexion du serveur");
            Lang[6].Add("serverconnectx", "Connexion perdue avec le serveur");
            Lang[6].Add("Server", "Serveur");
            Lang[6].Add("Server0", "Le meilleur");
            Lang[6].Add("Server1", "Est des États-Unis");
            Lang[6].Add("Server2", "Europe");
            Lang[6].Add("Server3", "Japon");
            Lang[6].Add("Server4", "Asie du Sud-Est");
            Lang[6].Add("Server5", "Australie");
            Lang[6].Add("Server6", "Canada");
            Lang[6].Add("Server7", "Amérique du Sud");
            Lang[6].Add("Server8", "Ouest américain");
            Lang[6].Add("Server9", "République de Corée");
            Lang[6].Add("Server10", "Inde");
            Lang[6].Add("restart", "Redémarrez le jeu");
            Lang[6].Add("joingame", "{0} a rejoint le jeu");
            Lang[6].Add("ui_secret", "SecretMode");
            Lang[6].Add("ui_option", "Option");
            Lang[6].Add("ui_server", "Serveur");
            Lang[6].Add("ui_secretinfo", "Si vous le vérifiez, vous ne montrez pas votre pseudo et votre marque d'équipe à votre équipe lors de l'équipe cachée, mais vous ne voyez pas la marque de votre équipe entière (abus, prévention du jeu par les amis)");
            Lang[6].Add("heal", "La santé a été récupérée");
            Lang[6].Add("nick3", "Prenez le surnom au moins 3 lettres");
            Lang[6].Add("room3", "Entrez le nom de la chaîne!");
            Lang[6].Add("nickn", "Les espaces ne peuvent pas être utilisés");
            Lang[6].Add("nickx", "Les personnages qui ne sont pas autorisés sont inclus");
            Lang[6].Add("hint", "Hint : [");
            Lang[6].Add("hintget", "]");
            Lang[6].Add("userlist", "liste d'utilisateur");
            Lang[6].Add("gamelist", "Joueur jeu");
            Lang[6].Add("exit", "[FF3636]Vraiment quitter le jeu?");
            Lang[6].Add("mexit", "[FF3636]En raison de la sortie alors que dans le jeu -50 coin");
            Lang[6].Add("mexitn", "[FF3636]Si vous quittez alors dans le jeu -50 coin\nVoulez-vous quitter le menu?");
            Lang[6].Add("shop", "boutique");
            Lang[6].Add("nickchange", "Changer de Surnom");
            Lang[6].Add("joymode", "Mode Joystick");
            Lang[6].Add("joy1", "Single Joystick");
            Lang[6].Add("joy2", "Dual Joystick");
            Lang[6].Add("joy3", "DualTouch Joystick");
            Lang[6].Add("joy4", "ButtonTouch Joystick");
            Lang[6].Add("revive", "résurrection");
            Lang[6].Add("reconnect", "Reconnectez");
            Lang[6].Add("rev", "il a été ressuscitée");

            Lang[6].Add("t2", "[B2EBF4]Double");
            Lang[6].Add("t3", "[6799FF]Triple");
            Lang[6].Add("t4", "[86E57F]Quadra");
            Lang[6].Add("t5", "[F29661]Penta");
            Lang[6].Add("t6", "[FFA7A7]Hexa");
            Lang[6].Add("t7", "[CC3D3D]Hepta");
            Lang[6].Add("t8", "[993800]Octa");
            Lang[6].Add("t9", "[FFB2D9]Nona");
            Lang[6].Add("t10", "[D1B2FF]Deca");
            Lang[6].Add("t11", "[8041D9]Crazy");
            Lang[6].Add("tag", " Tag");
            Lang[6].Add("room", " canal");
            Lang[6].Add("public", "Public");
            Lang[6].Add("roomin", "Joindre");
            Lang[6].Add("roominfo", "[b]Connexion à canal avec le nom entré S'il n'y a pas de canaux appropriés un canal avec le nom entré sera créé");
            Lang[6].Add("roomsec", "canal secrets");
            Lang[6].Add("roomvis", "S'il est vérifié, l'accès aléatoire n'est pas possible");
            Lang[6].Add("connecting", "De liaison");
            Lang[6].Add("notroomjoin", "La chaîne est pleine!\nSe connecter à une autre chaîne publique");
            Lang[6].Add("chatenter", "Entrez un chat");
            Lang[6].Add("channelinput", "S'il vous plaît entrer le numéro de canal");

            Lang[6].Add("outmap", "Out of map ou se chevauche avec d'autres objets");
            Lang[6].Add("farrange", "La distance est trop loin");
            Lang[6].Add("village", "Village");
            Lang[6].Add("serverfull", "Le serveur est plein. Connexion en mode unique\nRebranchez-vous après un certain temps");
            Lang[6].Add("single", "Mode unique");


            Lang[6].Add("rank1", "[86E57F]Tagged");
            Lang[6].Add("rank2", " ");
            Lang[6].Add("dungeon", "Cachot");
            Lang[6].Add("unlock", "Débloquer\nTout objet");

            Lang[6].Add("unlock2", "[D1B2FF]Tous les objets sont débloqués");
            Lang[6].Add("slot15", "[D1B2FF]Skin slots have been expanded to 15");
            Lang[6].Add("slot", "Expanded to 15 skin Slot");
            Lang[6].Add("charsel", "Des skins tagger sont nécessaires pour entrer dans le jeu");
            Lang[6].Add("boost", "[D1B2FF]Coin 2x Boost activé");
            Lang[6].Add("boost2", "Coin 2x Boost");
            Lang[6].Add("lasttag", "[D1B2FF]Dernière Tag!");
            Lang[6].Add("secview", "L'objet trouvé a été annulé dans Secretmode");

            Lang[6].Add("nonrev", "Si c'est moins de 2 minutes, il ne sera pas ressuscité");
            Lang[6].Add("nickcolor", "Changer la couleur du surnom");
            Lang[6].Add("sjoin", "Change channel");
            Lang[6].Add("rooting", "Les périphériques enracinés se connectent aux serveurs pirates. Pour vous connecter à un serveur normal, désactivez le routage et connectez-vous");
            Lang[6].Add("adviewdelete", "Regarder l'annonce\nRetirer les objets");

            // This is the last Add of the last branch. Once it runs, the method returns with
            // Lang[6] as the only non-null slot.
            Lang[6].Add("deleteobject", "Supprimer des objets");
        }
        else
        {
            // Any type outside 0 to 6 rebuilds with index 0. The recursive call allocates another
            // array and fills only Lang[0] with the English strings, ending after one step because
            // 0 matches the first branch. LangCreate does not change LangType. Awake only ever
            // passes 0 to 6, so it never reaches this branch.
            LangCreate(0);
        }

    }



   
}
