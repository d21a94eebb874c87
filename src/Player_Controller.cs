/*
 * Drives one networked player or bot in a team-based hide-and-seek round. Red players are parented
 * under GameManager.GM.Seeker with an animated skin, and blue players under GameManager.GM.Hider,
 * disguised as an item prefab. Start reads the Photon instantiation data to choose the side, skin,
 * labels and which coroutine runs: PlayerThread for humans or AIThread for bots. Both coroutines
 * loop on fixed-update waits and switch render layers, while only the owner of the PhotonView
 * moves, clamps and times itself. Tags flow from Update's tap detection or from the bot logic into
 * Hit, which sends HitRPC to the target's view on all clients, where death and announcements are
 * resolved. The fields time, timef and AIHP are counters shared by several of these paths.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Player_Controller : MonoBehaviour
{
    /// <summary>
    /// Side of this player. Start sets it to red when the skin index is 1000 or less and to blue
    /// for item disguises, and it is compared throughout against GameManager.GM.Team, the local
    /// player's side.
    /// </summary>
    public PunTeams.Team PCTeam;
    /// <summary>
    /// Cleared by HitRPC, by a failed strike once HP runs out, or when bot HP reaches zero; the
    /// threads then count time past 3 and destroy the object.
    /// </summary>
    public ObscuredBool Alive = true;
    public string PlayerName = "Player";
    /// <summary>
    /// Start overwrites this: 0.9 for disguises, and 1.15 (MM.Type 12) or 1.05 for seekers.
    /// </summary>
    public ObscuredFloat move_speed = 1.0f;
    public ObscuredFloat rote_speed = 2.0f;
    /// <summary>
    /// Counts down by fixedDeltaTime on each owner pass while positive.
    /// </summary>
    public ObscuredFloat addSpeed = 0;
    /// <summary>
    /// Grows while a blue owner moves during the running round, capped at 0.45, and decays at three
    /// times that rate while still.
    /// </summary>
    public ObscuredFloat lowSpeed = 0;
    public Rigidbody rb;
    public Animator ani;
    public PhotonView pv;
    /// <summary>
    /// TM shows the name, optionally coloured from instantiation data; TM2 repeats the name; LM
    /// shows "Lv." plus instantiation data index 4.
    /// </summary>
    public TextMesh TM, TM2, LM;
    public Transform ViewPoint;
    /// <summary>
    /// Bot hit points, 5 by default. Start sets 1 for disguises. Seekers regain one per successful
    /// tag, up to 5, and lose one per miss once GameTimes exceeds 50.
    /// </summary>
    private int AIHP = 5;
    /// <summary>
    /// Shared counter. Bots use it as an idle delay that is reset to a random value and counted
    /// past 3. Once Alive is false, both threads destroy the object when it exceeds 3, so setting
    /// it to 3 means removal on the next pass and 0 means about three seconds.
    /// </summary>
    private ObscuredFloat time = 0;
    /// <summary>
    /// Tap cooldown for the local human seeker: Update ignores input until it reaches 0. AIThread
    /// reuses it as a one-second cadence for scanning moving hiders.
    /// </summary>
    public ObscuredFloat timef = 0;
    /// <summary>
    /// While positive, the seeker's walk sound is kept stopped; PlayerThread counts it down.
    /// </summary>
    public ObscuredFloat timejump = 0;
    /// <summary>
    /// Accumulated time a blue owner has spent moving faster than 1 unit per second; at 4.5 it
    /// awards a movement point and resets.
    /// </summary>
    private ObscuredFloat moving = 0;
    public int SkinItemLang = 1;
    /// <summary>
    /// Maximum pixel drift between press and release that still counts as a tap. It stays 20 until
    /// Start sets Screen.width / 100 for the local seeker, for example 10.8 on a 1080-pixel-wide
    /// screen.
    /// </summary>
    private ObscuredFloat punf = 20;
    public bool Lock;
    /// <summary>
    /// Seconds a remote disguise stays on layer 8 after spawning with flag index 5 set. Each
    /// non-owner pass waits 0.2 real seconds and subtracts sectime, so a value of 10 lasts about 50
    /// passes.
    /// </summary>
    private ObscuredFloat secrettime = 0;
    private float sectime = 0.2f;
    public bool Low;
    public AudioSource ASWalk;
    public Transform AITarget;
    /// <summary>
    /// Fetched in Start only for bots.
    /// </summary>
    private NavMeshAgent NMA;
    public bool AI;
    /// <summary>
    /// True when the target was chosen because it was seen moving. This raises the bot seeker's
    /// late-round strike odds from 3 in 10 to 8 in 10.
    /// </summary>
    private bool MoveTarget = false;
    public MeshRenderer MR;
    public bool secret = false;
    /// <summary>
    /// Successful tags by this local seeker, sent as the streak value in HitRPC.
    /// </summary>
    private int TagCount = 0;
    /// <summary>
    /// Transform of the item prefab created for disguised players; it stays null for seekers.
    /// </summary>
    private Transform ItemSkin;
    /// <summary>
    /// Assigned from the skin only for the local human seeker; PlayerThread scales Head.Head by
    /// life state.
    /// </summary>
    public HeadFind Head;

    /// <summary>
    /// Invoked half a second after Start for the local human seeker. It maps MM.Type 0 to 12 onto a
    /// fixed yaw of 0, 90, 180 or 270 degrees; for example, type 4 faces 270. Any other type leaves
    /// the rotation unchanged.
    /// </summary>
    private void RotateType() //초기 방향 설정
    {
        if (GameManager.GM.MM.Type == 0)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        }
        else if (GameManager.GM.MM.Type == 1)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));
        }
        else if (GameManager.GM.MM.Type == 2)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        else if (GameManager.GM.MM.Type == 3)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        else if (GameManager.GM.MM.Type == 4)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));
        }
        else if (GameManager.GM.MM.Type == 5)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        else if (GameManager.GM.MM.Type == 6)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        else if (GameManager.GM.MM.Type == 7)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        }
        else if (GameManager.GM.MM.Type == 8)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));
        }
        else if (GameManager.GM.MM.Type == 9)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));
        }
        else if (GameManager.GM.MM.Type == 10)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        else if (GameManager.GM.MM.Type == 11)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        else if (GameManager.GM.MM.Type == 12)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        }
    }

    /// <summary>
    /// Keeps the disguise item from sinking below floor level. With a mesh 1 unit tall, isize is
    /// 0.5 + 0.09 = 0.59, so an item at world y -0.7 is lifted to y 0, while one above 0 is snapped
    /// back to the player's origin. Items between those bounds are left alone.
    /// </summary>
    private void CheckZero()
    {
        if (ItemSkin != null)
        {
            float isize = 0.5f;
            if (MR != null)
            {
                isize = MR.bounds.size.y * 0.5f;
            }
            isize += 0.09f;
            // MM.Type 4 uses -5 as its floor level instead of 0.
            if (GameManager.GM.MM.Type == 4)
            {
                if (ItemSkin.position.y < -5 - isize)
                {
                    ItemSkin.position = new Vector3(ItemSkin.position.x, -5, ItemSkin.position.z);
                }
                else if (ItemSkin.position.y > -5)
                {
                    ItemSkin.localPosition = new Vector3(0, 0, 0);
                }
            }
            else
            {
                if (ItemSkin.position.y < -isize)
                {
                    ItemSkin.position = new Vector3(ItemSkin.position.x, 0, ItemSkin.position.z);
                }
                else if (ItemSkin.position.y > 0)
                {
                    ItemSkin.localPosition = new Vector3(0, 0, 0);
                }
            }
        }
    }

    /// <summary>
    /// True while an overlapping collider is not tagged Player; CheckLand treats it the same as
    /// missing ground.
    /// </summary>
    public bool center = false;

    /// <summary>
    /// Called once per overlapping collider each physics step, so with several overlaps the last
    /// one reported decides the value.
    /// </summary>
    public void OnTriggerStay(Collider coll)
    {
        if (coll != null)
        {
            if (coll.transform.tag.Equals("Player") == false)
            {
                center = true;
            }
            else
            {
                center = false;
            }
        }
        else
        {
            center = false;
        }
    }

    /// <summary>
    /// Only a non-Player collider leaving clears the flag; exits of Player-tagged colliders leave
    /// it unchanged.
    /// </summary>
    public void OnTriggerExit(Collider coll)
    {
        if (coll.transform.tag.Equals("Player") == false)
        {
            center = false;
        }
    }

    /// <summary>
    /// Permits one HitBoom throw, and HitBoom clears it.
    /// </summary>
    public bool boom = false;
    /// <summary>
    /// Consecutive failed land checks.
    /// </summary>
    private int checkcount = 0;

    /// <summary>
    /// Repeats every 2 seconds for the local human disguise. The ray starts 5 units above the
    /// player and reaches 15 down on the Land layer, so ground from 5 above to 10 below counts.
    /// Each failure, or a set center flag, shows the outmap warning. After 4 in a row, about 8
    /// seconds, the player is moved to a random ItemPostion spot at height 2.5, and JC.Lock() is
    /// called if Lock is set. Any success resets the count.
    /// </summary>
    private void CheckLand()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position + Vector3.up * 5, Vector3.down, out hit, 15.0f, 1 << LayerMask.NameToLayer("Land")) == false || center == true)
        {
            checkcount++;
            ViewManager.VM.Info.addText(LangManager.LM.getLang("outmap"), 2.5f);

            if (checkcount >= 4)
            {
                center = false;
                Vector3[] spots = GameManager.GM.MM.ItemPostion[GameManager.GM.MM.Type];
                // The integer Random.Range excludes its maximum, giving an index from 0 to Length
                // - 1.
                Vector3 spot = spots[Random.Range(0, spots.Length)];
                transform.position = new Vector3(spot.x, 2.5f, spot.z);
                checkcount = 0;
                if (Lock)
                {
                    GameManager.GM.JC.Lock();
                }
            }
        }
        else
        {
            checkcount = 0;
        }
    }

    /// <summary>
    /// Reads pv.instantiationData in a fixed layout: 0 is the name, 1 the skin index, 2 the bot
    /// flag, 3 the secret flag, 4 the level, and optional 5 a reveal flag and 6 an "r:g:b" name
    /// colour. Indices 0 to 4 must be present or the casts throw.
    /// </summary>
    private void Start()
    {
        // Remote copies are kinematic, so only the owner's physics moves the body.
        if (pv.isMine == false)
        {
            rb.isKinematic = true;
        }
        PlayerName = (string)pv.instantiationData[0];
        int SkinSave = (int)pv.instantiationData[1];
        AI = (bool)pv.instantiationData[2];
        secret = (bool)pv.instantiationData[3];

        if (SkinSave > 1000) //아이템 체크
        {
            move_speed = 0.9f;
            // For MM.Type 3 and SkinSave 1005, this gives 1005 - (1000 - 300) = 305, and the
            // prefab loaded is Player/Item/3/Item 5. The value is later used as a language key for
            // the item's name.
            SkinItemLang = SkinSave - (1000 - (GameManager.GM.MM.Type * 100));
            transform.parent = GameManager.GM.Hider;
            GameObject Item = (GameObject)Instantiate(Resources.Load("Player/Item/" + GameManager.GM.MM.Type + "/Item " + (SkinSave - 1000)), transform);
            Item.transform.localPosition = new Vector3(0, 0, 0);
            Item.transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
            Item.transform.rotation = transform.rotation;
            ItemSkin = Item.transform;
            PCTeam = PunTeams.Team.blue;

            // Index 5 is optional. When true, secrettime of 10 keeps remote views of this disguise
            // on layer 8 for about ten seconds, and the local human gets a count display of 11.
            if (pv.instantiationData.Length > 5)
            {
                if ((bool)pv.instantiationData[5] == true)
                {
                    secrettime = 10;
                    if (pv.isMine && AI == false)
                    {
                        ViewManager.VM.Count.setCount(11);
                    }
                }
            }

            // Child index 2 is expected to carry the item mesh. If it has no MeshRenderer, MR
            // stays null and the trigger box, shader swap and label height below are skipped.
            MR = transform.GetChild(2).GetComponent<MeshRenderer>();
            if (pv.isMine && AI == false)
            {
                GameManager.GM.JC.setController(2);
                GameManager.GM.HM.setHP(1);
                is_TriggerChecker its = Item.GetComponent<is_TriggerChecker>();
                // Without an is_TriggerChecker on the item, a trigger box scaled to 20% of its
                // created size is added, so OnTriggerStay can report overlaps.
                if (MR != null && its == null)
                {
                    BoxCollider bc = Item.AddComponent<BoxCollider>();
                    bc.isTrigger = true;
                    bc.size = bc.size * 0.2f;
                }
                InvokeRepeating("CheckLand", 2, 2);
            }
            // Disguised bots die to a single tag.
            AIHP = 1;
        }
        else
        {
            if (GameManager.GM.MM.Type == 12)
            {
                move_speed = 1.15f;
            }
            else
            {
                move_speed = 1.05f;
            }
            transform.parent = GameManager.GM.Seeker;
            GameObject Skin = (GameObject)Instantiate(Resources.Load("Player/Skin/Skin " + SkinSave), transform);
            Skin.transform.localPosition = new Vector3(0, 0, 0);
            Skin.transform.localScale = new Vector3(1, 1, 1);
            // Skins 181 to 190 use the second avatar; all others use the default one.
            if (SkinSave > 180 && SkinSave < 191)
            {
                ani.avatar = GameManager.GM.avatar2;
            }
            else
            {
                ani.avatar = GameManager.GM.avatar;
            }
            Skin.transform.rotation = transform.rotation;
            PCTeam = PunTeams.Team.red;

            if (pv.isMine && AI == false)
            {
                // Only the local human seeker enables its box collider, gets controller mode 1 and
                // 5 HP, and has its tap tolerance scaled to the screen.
                GetComponent<BoxCollider>().enabled = true;
                GameManager.GM.JC.setController(1);
                GameManager.GM.HM.setHP(5);
                Head = Skin.GetComponent<HeadFind>();
                Invoke("RotateType", 0.5f);
                punf = Screen.width / 100f;
            }
        }

        // Secret players hide their label unless they are seekers. For other disguises, viewers on
        // the same side or with no side see the shader swapped and the label raised to mesh height
        // plus 1, unless GM.Secret is set. Seekers, or secret sessions, get the label hidden.
        if (secret)
        {
            if (PCTeam != PunTeams.Team.red)
            {
                TM.gameObject.SetActive(false);
            }
        }
        else if (PCTeam == PunTeams.Team.blue)
        {
            if (PCTeam == GameManager.GM.Team || GameManager.GM.Team == PunTeams.Team.none)
            {
                if (GameManager.GM.Secret == false)
                {
                    if (MR != null)
                    {
                        MR.material.shader = GameManager.GM.shader;
                        TM.transform.localPosition = new Vector3(0, MR.bounds.size.y + 1, 0);
                    }
                }
                else
                {
                    TM.gameObject.SetActive(false);
                }
            }
            else if (GameManager.GM.Team == PunTeams.Team.red || GameManager.GM.Secret == true)
            {
                TM.gameObject.SetActive(false);
            }
        }
        TM.text = (string)pv.instantiationData[0];
        // An optional colour string such as "1:0.5:0" becomes Color(1, 0.5, 0). A missing part or
        // an unparsable number throws, the exception is swallowed, and the label keeps its colour.
        try
        {
            if (pv.instantiationData.Length >= 7)
            {
                string[] rgb = ((string)pv.instantiationData[6]).Split(':');
                TM.color = new Color(float.Parse(rgb[0]), float.Parse(rgb[1]), float.Parse(rgb[2]));
            }
        }
        catch (System.Exception exception) { exception.GetBaseException(); }
        TM2.text = (string)pv.instantiationData[0];
        LM.text = "Lv." + ((int)pv.instantiationData[4]).ToString();

        // Bots get a random starting delay from 0 to 2.5, a kinematic body and the AIThread.
        // Seeker bots shrink the first capsule found under child 2 to radius 0.29, and hider bots
        // get a zero stopping distance and a small agent.
        if (AI == false)
        {
            StartCoroutine("PlayerThread");
        }
        else
        {
            time = Random.Range(0, 2.5f);
            rb.isKinematic = true;
            NMA = GetComponent<NavMeshAgent>();
            StartCoroutine("AIThread");
            if (PCTeam == PunTeams.Team.red)
            {
                if (transform.GetChild(2).GetChild(0).GetComponent<CapsuleCollider>() != null)
                {
                    transform.GetChild(2).GetChild(0).GetComponent<CapsuleCollider>().radius = 0.29f;
                }
                else
                {
                    transform.GetChild(2).GetChild(1).GetComponent<CapsuleCollider>().radius = 0.29f;
                }
            }
            else
            {
                NMA.stoppingDistance = 0;
                NMA.height = 0.5f;
                NMA.radius = 0.15f;
            }
        }
    }

    #region AI

    /// <summary>
    /// Random.Range(0, 100) &lt;= 12 accepts 13 of 100 values, giving a 13% chance to aim at a
    /// random real hider when any exist. Otherwise it aims at a random child of the first object
    /// group for the current type. Inactive picks are retried recursively, and MoveTarget is
    /// cleared because the target was not seen moving.
    /// </summary>
    private GameObject AI_FindHiderTarget()
    {
        GameObject go;
        if (Random.Range(0, 100) <= 12 && GameManager.GM.Hider.childCount > 0)
        {
            go = GameManager.GM.Hider.GetChild(Random.Range(0, GameManager.GM.Hider.childCount)).gameObject;
        }
        else
        {
            go = GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.GetChild(Random.Range(0, GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.childCount)).gameObject;
        }

        if (go.GetActive() == true)
        {
            MoveTarget = false;
            return go;
        }
        else
        {
            return AI_FindHiderTarget();
        }
    }

    /// <summary>
    /// Random.Range(0, 5) &lt;= 3 accepts 4 of 5 values. In that case, a random child of the first
    /// object group is returned only when its GameObject is inactive; otherwise the method
    /// recurses. The remaining 20% use MM.getHidePoint().
    /// </summary>
    private Transform AI_FindHideTarget()
    {
        Transform ht;
        if (Random.Range(0, 5) <= 3)
        {
            ht = GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.GetChild(Random.Range(0, GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.childCount)).transform;
            if (ht.gameObject.GetActive() == false)
            {
                return ht;
            }
            else
            {
                return AI_FindHideTarget();
            }
        }
        else
        {
            ht = GameManager.GM.MM.getHidePoint();
            return ht;
        }
    }

    /// <summary>
    /// Any hider moving faster than 1 unit per second within 10 units becomes the target, with
    /// MoveTarget set. Later matches overwrite earlier ones, so the last qualifying child wins; if
    /// none qualify, the current target is kept. Every hider child needs a Rigidbody.
    /// </summary>
    private void CheckMoveHider()
    {
        for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
        {
            Transform t = GameManager.GM.Hider.GetChild(i);
            if (t.GetComponent<Rigidbody>().velocity.magnitude > 1 && Vector3.Distance(t.position, transform.position) < 10)
            {
                AITarget = t;
                MoveTarget = true;
            }
        }
    }

    /// <summary>
    /// Runs forever, once per fixed update. Every client keeps the render layer in sync, but only
    /// the master client steers bots, taking ownership of the view first. Other clients only force
    /// scale 0.8 and wait a real second per pass.
    /// </summary>
    private IEnumerator AIThread()
    {
        while (true)
        {
            // Layer 8 applies when the local player is a seeker in the ready phase and this bot is
            // a hider; otherwise layer 0. The layer is set only when it differs, avoiding a child
            // walk on each pass.
            if (GameManager.GM.GameReady != null && GameManager.GM.Team == PunTeams.Team.red && PCTeam == PunTeams.Team.blue)
            {
                if (gameObject.layer != 8)
                {
                    gameObject.layer = 8;
                    NGUITools.SetChildLayer(transform, 8);
                }
            }
            else
            {
                if (gameObject.layer != 0)
                {
                    gameObject.layer = 0;
                    NGUITools.SetChildLayer(transform, 0);
                }
            }
            if (PhotonNetwork.isMasterClient)
            {
                if (pv.isMine == false)
                {
                    pv.TransferOwnership(PhotonNetwork.player.ID);
                }

                if (Alive)
                {
                    if (GameManager.GM.GameStart != null && PCTeam == PunTeams.Team.red)
                    {
                        // The moving-hider scan and destination refresh run once timef drops to 0,
                        // then wait another second.
                        if (timef <= 0)
                        {
                            CheckMoveHider();
                            if (AITarget != null)
                            {
                                NMA.SetDestination(AITarget.position);
                            }
                            timef = 1;
                        }
                        else
                        {
                            timef -= Time.fixedDeltaTime;
                        }

                        if (AITarget == null)
                        {
                            // Without a target the bot idles until time passes 3. Resetting time
                            // to a value between -2 and 2.5 makes the next idle last roughly 0.5
                            // to 5 counted seconds.
                            if (time <= 3)
                            {
                                time += Time.deltaTime;
                            }
                            else
                            {
                                time = Random.Range(-2f, 2.5f);
                                AITarget = AI_FindHiderTarget().transform;
                                ani.SetFloat("Speed", 0);
                                NMA.SetDestination(AITarget.position);
                            }
                        }
                        else
                        {
                            // Arrival is measured on the ground plane within 3 units. The target
                            // is dropped before striking, so a fresh one is chosen afterwards.
                            // Once GameTimes exceeds 50, a strike follows a real-time wait of 1 to
                            // 2 seconds, with 8 in 10 odds for a target seen moving and 3 in 10
                            // otherwise. Earlier in the round it strikes immediately.
                            if (Vector3.Distance(new Vector3(transform.position.x, 0, transform.position.z), new Vector3(AITarget.position.x, 0, AITarget.position.z)) < 3)
                            {
                                Transform hi = AITarget;
                                AITarget = null;
                                NMA.SetDestination(transform.position);
                                ani.SetFloat("Speed", 0);
                                if (GameManager.GM.GameTimes > 50)
                                {
                                    if (MoveTarget == true)
                                    {
                                        if (Random.Range(0, 10) < 8)
                                        {
                                            yield return new WaitForSecondsRealtime(Random.Range(1f, 2f));
                                            Hit(hi);
                                        }
                                    }
                                    else
                                    {
                                        if (Random.Range(0, 10) < 3)
                                        {
                                            yield return new WaitForSecondsRealtime(Random.Range(1f, 2f));
                                            Hit(hi);
                                        }
                                    }
                                }
                                else
                                {
                                    Hit(hi);
                                }
                            }
                            else
                            {
                                ani.SetFloat("Speed", NMA.velocity.magnitude);
                            }
                        }
                    }
                    else if (GameManager.GM.GameReady != null && PCTeam == PunTeams.Team.blue)
                    {
                        // Hider bots in the ready phase walk to a hide target. Within 1 unit they
                        // copy its rotation and, once time passes 3, stop. Within 4 units of a
                        // target above y 1, the agent is warped to height 1.7 to reach it.
                        if (AITarget == null)
                        {
                            if (time <= 3)
                            {
                                time += Time.deltaTime;
                            }
                            else
                            {
                                time = Random.Range(-2f, 2.5f);
                                AITarget = AI_FindHideTarget();
                                NMA.SetDestination(AITarget.position);
                            }
                        }
                        else if (Vector3.Distance(transform.position, AITarget.position) < 1)
                        {
                            transform.rotation = AITarget.rotation;
                            if (time <= 3)
                            {
                                time += Time.deltaTime;
                            }
                            else
                            {
                                NMA.SetDestination(transform.position);
                                transform.rotation = AITarget.rotation;
                                NMA.Stop();
                            }
                        }
                        else if (Vector3.Distance(transform.position, AITarget.position) < 4)
                        {
                            if (AITarget.position.y > 1)
                            {
                                NMA.Warp(new Vector3(transform.position.x, 1.7f, transform.position.z));
                            }
                        }
                        // Whenever the agent stands still, it keeps facing the hide target's
                        // rotation.
                        if (NMA.velocity.magnitude <= 0 && AITarget != null)
                        {
                            transform.rotation = AITarget.rotation;
                        }
                    }
                    else if (GameManager.GM.GameStart != null && PCTeam == PunTeams.Team.blue)
                    {
                        // Once the round starts, hider bots stop moving. The try covers a missing
                        // hide target, whose exception is swallowed.
                        if (NMA.velocity.magnitude > 0)
                        {
                            NMA.Stop();
                            try
                            {
                                transform.rotation = AITarget.rotation;
                            }
                            catch (System.Exception exception) { exception.GetBaseException(); }
                        }
                    }
                }
                else
                {
                    // A dead bot is destroyed on the network by the master client once time passes
                    // 3.
                    if (time <= 3)
                    {
                        time += Time.fixedDeltaTime;
                    }
                    else
                    {
                        PhotonNetwork.Destroy(gameObject);
                    }
                }
            }
            else
            {
                if (transform.localScale.x != 0.8f)
                {
                    transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                }
                yield return new WaitForSecondsRealtime(1);
            }
            yield return new WaitForFixedUpdate();
        }
    }

    #endregion AI

    /// <summary>
    /// Only the local human seeker, with no cooldown and the round running, can tag. A press stores
    /// its position in tb, and a release within punf pixels of it counts as a tap passed to Hit.
    /// The editor reads the mouse; other platforms read the most recent touch.
    /// </summary>
    private void Update()
    {
        if (pv.isMine && AI == false && GameManager.GM.Team == PunTeams.Team.red && timef <= 0 && GameManager.GM.GameStart != null)
        {
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    tb = Input.mousePosition;
                }
                else if (Input.GetMouseButtonUp(0) && Vector2.Distance(tb, Input.mousePosition) < punf)
                {
                    Hit(Input.mousePosition);
                }
            }
            else
            {
                if (Input.touchCount > 0)
                {
                    // Only the newest touch is followed; other fingers are ignored.
                    Touch t = Input.GetTouch(Input.touchCount - 1);
                    if (t.phase == TouchPhase.Began)
                    {
                        tb = t.position;
                    }
                    else if (t.phase == TouchPhase.Ended && Vector2.Distance(tb, t.position) < punf)
                    {
                        Hit(t.position);
                    }
                }
            }
        }
    }

    private Vector3 tb;

    #region Thread

    /// <summary>
    /// Loop for human players. Owners run once per fixed update; non-owners additionally wait 0.2
    /// real seconds per pass.
    /// </summary>
    private IEnumerator PlayerThread()
    {
        while (true)
        {
            // Layer 8 applies when the local player is a seeker in the ready phase looking at a
            // hider, or when a remote disguise is still in its secret time. Otherwise, once the
            // round starts, layer 0 returns, and the owner attaches the camera and joystick to
            // this player if nothing is attached and Lock is false.
            if ((GameManager.GM.GameReady != null && GameManager.GM.Team == PunTeams.Team.red && PCTeam == PunTeams.Team.blue) || (secrettime > 0 && pv.isMine == false))
            {
                if (secrettime > 0)
                {
                    secrettime -= sectime;
                }
                if (gameObject.layer != 8)
                {
                    gameObject.layer = 8;
                    NGUITools.SetChildLayer(transform, 8);
                }
            }
            else
            {
                if (GameManager.GM.GameStart != null)
                {
                    if (gameObject.layer != 0)
                    {
                        gameObject.layer = 0;
                        NGUITools.SetChildLayer(transform, 0);
                    }
                    if (pv.isMine && GameManager.GM.fcamera.Target == null && Lock == false)
                    {
                        GameManager.GM.fcamera.Target = ViewPoint;
                        GameManager.GM.JC.PC = this;
                    }
                }
            }

            if (pv.isMine)
            {
                // Types 2, 5, 7, 8, 9 and 12 cap height at 5, and all others at 3.5.
                if (GameManager.GM.MM.Type == 2 || GameManager.GM.MM.Type == 5 || GameManager.GM.MM.Type == 7 || GameManager.GM.MM.Type == 8 || GameManager.GM.MM.Type == 9 || GameManager.GM.MM.Type == 12)
                {
                    if (transform.position.y > 5)
                    {
                        transform.position = new Vector3(transform.position.x, 5, transform.position.z);
                    }
                }
                else
                {
                    if (transform.position.y > 3.5f)
                    {
                        transform.position = new Vector3(transform.position.x, 3.5f, transform.position.z);
                    }
                }

                // Falling below -6 (type 4) or -1 (other types) resets the player to that type's
                // HiderPoint.
                if (GameManager.GM.MM.Type == 4)
                {
                    if (transform.position.y < -6)
                    {
                        transform.position = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type];
                    }
                }
                else
                {
                    if (transform.position.y < -1)
                    {
                        transform.position = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type];
                    }
                }

                // An animator Speed above 0 counts as walking.
                if (ani.GetFloat("Speed") > 0)
                {
                    if (PCTeam == PunTeams.Team.blue)
                    {
                        if (GameManager.GM.GameStart != null)
                        {
                            lowSpeed += Time.fixedDeltaTime * 0.01f;
                            if (lowSpeed >= 0.45f)
                            {
                                lowSpeed = 0.45f;
                            }
                        }
                    }
                    else
                    {
                        if (ASWalk.volume != 0.5f)
                        {
                            ASWalk.volume = 0.5f;
                        }
                        if (ASWalk.loop != true)
                        {
                            ASWalk.loop = true;
                        }

                        // The walk sound plays only while timejump is not positive, and is stopped
                        // if it plays while timejump is positive.
                        if (ASWalk.isPlaying == false && timejump <= 0)
                        {
                            ASWalk.Play();
                        }
                        else
                        {
                            if (ASWalk.isPlaying == true && timejump > 0)
                            {
                                ASWalk.Stop();
                            }
                        }
                    }
                    // Above 1 unit per second, each pass removes 2·fixedDeltaTime of the
                    // horizontal velocity, and above 2 a further 4·fixedDeltaTime. Both forces
                    // read rb.velocity before the physics step applies them, so at speed 3 with a
                    // 0.02 step, 0.12 + 0.24 = 0.36 is removed.
                    if (rb.velocity.magnitude > 1)
                    {
                        if (PCTeam == PunTeams.Team.blue && GameManager.GM.GameStart != null)
                        {
                            if (moving >= 4.5f)
                            {
                                // Movement points are withheld until GameTimes exceeds 4, though
                                // the accumulator still resets.
                                if (GameManager.GM.GameTimes > 4)
                                {
                                    GameManager.GM.getPointMoving(transform.position + transform.up);
                                }
                                moving = 0;
                            }
                            else
                            {
                                moving += Time.fixedDeltaTime;
                            }
                        }

                        rb.AddForce(new Vector3(rb.velocity.x, 0, rb.velocity.z) * -2 * Time.fixedDeltaTime, ForceMode.VelocityChange);

                        if (rb.velocity.magnitude > 2)
                        {
                            rb.AddForce(new Vector3(rb.velocity.x, 0, rb.velocity.z) * -4 * Time.fixedDeltaTime, ForceMode.VelocityChange);
                        }
                    }
                    else
                    {
                        moving = 0;
                    }
                }
                else
                {
                    // A still hider resets its movement accumulator; a still seeker stops its walk
                    // sound.
                    if (PCTeam == PunTeams.Team.blue)
                    {
                        if (GameManager.GM.GameStart != null && lowSpeed > 0)
                        {
                            lowSpeed -= Time.fixedDeltaTime * 0.03f;
                            if (lowSpeed < 0)
                            {
                                lowSpeed = 0;
                            }
                        }
                        moving = 0;
                    }
                    else if (ASWalk.isPlaying == true)
                    {
                        ASWalk.Stop();
                    }
                }

                // Cooldowns tick only on the owner. Because the check is >= 0, they can end
                // slightly negative.
                if (timef >= 0)
                {
                    timef -= Time.fixedDeltaTime;
                }
                if (timejump >= 0)
                {
                    timejump -= Time.fixedDeltaTime;
                }

                if (addSpeed > 0)
                {
                    addSpeed -= Time.fixedDeltaTime;
                }

                // Death sequence for the owner. The head is restored to scale 1, then, after time
                // passes 3, the controls are released and the local side becomes none. The owner's
                // view shows every non-secret hider's label and shader, the opserver notice
                // appears, and the object is destroyed on the network.
                if (Alive == false)
                {
                    if (Head != null)
                    {
                        if (Head.Head.localScale.x <= 0)
                        {
                            Head.Head.localScale = new Vector3(1, 1, 1);
                        }
                    }

                    if (time <= 3)
                    {
                        time += Time.fixedDeltaTime;
                    }
                    else
                    {
                        GameManager.GM.JC.setController(0);
                        // This GameManager call receives a random true or false only for a dead
                        // hider when GameTimes is at least 164, more than one player is in the
                        // game and rev is false; otherwise it receives false.
                        if (PCTeam == PunTeams.Team.blue && GameManager.GM.GameTimes >= 164 && GameManager.GM.inGamePlayerCount > 1 && GameManager.GM.rev == false)
                        {
                            if (Random.Range(0, 2) == 0)
                            {
                                GameManager.GM.AdmobCall(true);
                            }
                            else
                            {
                                GameManager.GM.AdmobCall(false);
                            }
                        }
                        else
                        {
                            GameManager.GM.AdmobCall(false);
                        }

                        GameManager.GM.Team = PunTeams.Team.none;
                        for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
                        {
                            Transform t = GameManager.GM.Hider.GetChild(i);
                            Player_Controller PC = t.GetComponent<Player_Controller>();

                            if (PC.secret == false)
                            {
                                PC.TM.gameObject.SetActive(true);
                                if (t.GetChild(2).GetComponent<MeshRenderer>() != null)
                                {
                                    Material m = t.GetChild(2).GetComponent<MeshRenderer>().material;
                                    m.shader = GameManager.GM.shader;
                                    PC.TM.transform.localPosition = new Vector3(0, PC.transform.GetChild(2).GetComponent<MeshRenderer>().bounds.size.y + 1, 0);
                                }
                            }
                        }

                        ViewManager.VM.Info.addDontVisibleText(LangManager.LM.getLang("opserver"), 1);

                        GameManager.GM.Gamein = false;
                        PhotonNetwork.Destroy(gameObject);
                    }
                }
                else
                {
                    // While alive during the running round, the head is scaled to 0 on the owner's
                    // view.
                    if (GameManager.GM.GameStart != null && Head != null)
                    {
                        if (Head.Head.localScale.x > 0)
                        {
                            Head.Head.localScale = new Vector3(0, 0, 0);
                        }
                    }
                }
            }
            else
            {
                // Non-owner view: forced to scale 0.8. Once dead, its children are destroyed and
                // it is moved under MM.Temp. The walk sound plays at volume 0.7 only for a moving
                // remote seeker, and only for viewers who are not seekers.
                if (transform.localScale.x != 0.8f)
                {
                    transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                }
                if (Alive == false)
                {
                    NGUITools.DestroyChildren(transform);
                    transform.parent = GameManager.GM.MM.Temp;
                }
                if (ASWalk.volume != 0.7f)
                {
                    ASWalk.volume = 0.7f;
                }

                if (ASWalk.isPlaying == false && ani.GetFloat("Speed") > 0 && GameManager.GM.Team != PunTeams.Team.red && PCTeam == PunTeams.Team.red)
                {
                    if (ASWalk.loop != true)
                    {
                        ASWalk.loop = true;
                    }

                    ASWalk.Play();
                }
                else
                {
                    if (ASWalk.isPlaying == true && ani.GetFloat("Speed") <= 0)
                    {
                        ASWalk.Stop();
                    }
                }
                yield return new WaitForSecondsRealtime(sectime);
            }
            yield return new WaitForFixedUpdate();
        }
    }

    #endregion Thread

    /// <summary>
    /// Plays effect 0 at the struck point on every client; it is sent for misses.
    /// </summary>
    [PunRPC]
    public void HitEffRPC(Vector3 o)
    {
        EffManager.EM.EffLoad(0, 0, o);
    }

    /// <summary>
    /// Runs on every client on the tagged player's view. o[0] is the hit point, o[1] the tagger's
    /// name and o[2] a streak count, which is optional for human targets. Effect 1 is played at the
    /// hit point on every client.
    /// </summary>
    [PunRPC]
    public void HitRPC(object[] o)
    {
        EffManager.EM.EffLoad(1, 0, (Vector3)o[0]);
        if (AI == false)
        {
            // Human targets are marked dead on every client. The owner sees who found them and a
            // ranking built from the remaining hider count. If HM.HPHit() returns true, the view
            // point lifts to (0, 9, -4), tilted 45 degrees, points are awarded at the camera
            // target and the local side becomes none.
            Alive = false;
            if (pv.isMine)
            {
                ViewManager.VM.Alert.addText(string.Format(LangManager.LM.getLang("findyou"), (string)o[1]), 5);
                ViewManager.VM.Info.addText(LangManager.LM.getLang("rank1") + GameManager.GM.Hider.childCount + LangManager.LM.getLang("rank2"), 10);
                if (GameManager.GM.HM.HPHit() == true)
                {
                    time = 3;
                    ViewPoint.localPosition = new Vector3(0, 9, -4);
                    ViewPoint.localRotation = Quaternion.Euler(new Vector3(45, 0, 0));
                    if (GameManager.GM.fcamera.Target != null)
                    {
                        GameManager.GM.getPointPlay(GameManager.GM.fcamera.Target.parent.position);
                    }
                    else
                    {
                        GameManager.GM.getPointPlay(GameManager.GM.fcamera.AL.position);
                    }
                    GameManager.GM.Team = PunTeams.Team.none;
                }
            }
            else
            {
                // Clients other than the tagger announce the find, and add tag-streak text when
                // the streak exceeds 3.
                if (((string)o[1]).Equals(GameManager.GM.NickName) == false)
                {
                    if (o.Length > 2)
                    {
                        if ((int)o[2] > 3)
                        {
                            ViewManager.VM.Info.addText((string)o[1] + " " + LangManager.LM.getTag((int)o[2]) + LangManager.LM.getLang("tag"), 4);
                        }
                    }
                    ViewManager.VM.Info2.addText(string.Format(LangManager.LM.getLang("found"), "-" + ((string)o[1]) + "-") + string.Format(LangManager.LM.getLang("found2"), PlayerName + " (" + LangManager.LM.getLang(SkinItemLang.ToString()) + ")"), 5);
                }
            }
        }
        else
        {
            if (((string)o[1]).Equals(GameManager.GM.NickName) == false)
            {
                if ((int)o[2] > 3)
                {
                    ViewManager.VM.Info.addText((string)o[1] + " " + LangManager.LM.getTag((int)o[2]) + LangManager.LM.getLang("tag"), 4);
                }
                ViewManager.VM.Info2.addText(string.Format(LangManager.LM.getLang("found"), "-" + ((string)o[1]) + "-") + string.Format(LangManager.LM.getLang("found2"), PlayerName + " (" + LangManager.LM.getLang(SkinItemLang.ToString()) + ")"), 5);
            }
            // Each tag costs a bot one HP. Disguised bots start at 1, and setting time to 3 lets
            // AIThread destroy them on the next master pass.
            AIHP--;
            if (AIHP <= 0)
            {
                Alive = false;
                time = 3;
            }
        }
    }

    /// <summary>
    /// The bot seeker's strike; a null target is ignored. A Player-tagged target gets HitRPC with
    /// streak 0, so no streak text appears, and the bot regains 1 HP up to 5. Anything else is a
    /// miss shown to all; once GameTimes exceeds 50 it costs HP, and at 0 the bot dies with time 0,
    /// so removal follows about three seconds later.
    /// </summary>
    public void Hit(Transform h)
    {
        if (h != null)
        {
            if (h.CompareTag("Player"))
            {
                ani.SetBool("Hit", true);
                object[] obj = new object[3];
                obj[0] = h.position;
                obj[1] = PlayerName;
                obj[2] = 0;
                h.GetComponent<PhotonView>().RPC("HitRPC", PhotonTargets.All, obj);
                if (AIHP < 5)
                {
                    AIHP++;
                }
            }
            else
            {
                ani.SetBool("Hit", true);
                pv.RPC("HitEffRPC", PhotonTargets.All, h.transform.position);
                if (GameManager.GM.GameTimes > 50)
                {
                    AIHP--;
                    if (AIHP <= 0)
                    {
                        Alive = false;
                        ani.SetBool("Alive", false);
                        time = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each client spawns its own Object/Boom at o[0] with rotation o[1], gives it velocity o[2] at
    /// once plus a spin about y, and links it back to this controller.
    /// </summary>
    [PunRPC]
    public void HitBoomRPC(object[] o)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Object/Boom"), (Vector3)o[0], (Quaternion)o[1]);
        Rigidbody rig = obj.GetComponent<Rigidbody>();
        rig.AddForce((Vector3)o[2], ForceMode.VelocityChange);
        rig.AddTorque(new Vector3(0, 15f, 0));
        obj.GetComponent<Object_Boom>().Setting(this);
    }

    /// <summary>
    /// Only the owning seeker with boom set can throw. The throw consumes boom, sets a one-second
    /// tap cooldown, spawns 1.5 units up and one unit ahead with velocity forward·20 + up, and
    /// hides both throw buttons.
    /// </summary>
    public void HitBoom()
    {
        if (PCTeam == PunTeams.Team.red && pv.isMine && boom == true)
        {
            boom = false;
            timef = 1;
            object[] obj = new object[3];
            obj[0] = new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z) + transform.forward;
            obj[1] = transform.rotation;
            obj[2] = transform.forward * 20 + transform.up * 1;
            pv.RPC("HitBoomRPC", PhotonTargets.All, obj);
            GameManager.GM.JC.BoomButton1.SetActive(false);
            GameManager.GM.JC.BoomButton2.SetActive(false);
        }
    }

    /// <summary>
    /// Taps count only in the middle band from 195/800 to 605/800 of the screen width, for example
    /// 390 to 1210 pixels on a 1600-wide screen, and only when a ray from the main camera hits
    /// something within 20 units.
    /// </summary>
    public void Hit(Vector3 screenPoint)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(screenPoint);

        if (screenPoint.x > Screen.width / 800f * 195 && screenPoint.x < Screen.width / 800f * 605 && Physics.Raycast(ray, out hit, 20))
        {
            // The point is pulled 0.1 back from the surface. It must lie within 4.7 of ViewPoint;
            // otherwise the tap only costs a 0.1 cooldown and shows the farrange notice.
            Vector3 point = (ray.origin + ray.direction * (hit.distance - 0.1f));
            if (Vector3.Distance(point, ViewPoint.position) < 4.7f)
            {
                // The cooldown is 1 second once GameTimes exceeds 50, and 0.6 before that.
                if (GameManager.GM.GameTimes > 50)
                {
                    timef = 1;
                }
                else
                {
                    timef = 0.6f;
                }

                if (hit.collider.CompareTag("Player"))
                {
                    Player_Controller PC = hit.transform.GetComponent<Player_Controller>();
                    // Only living hiders count. Tapping a dead player or a seeker spends the
                    // cooldown and does nothing else.
                    if (PC.Alive && PC.PCTeam == PunTeams.Team.blue)
                    {
                        ani.SetBool("Hit", true);
                        object[] obj = new object[3];
                        // Incremented before sending, so the first tag sends 1. Streak text
                        // appears locally from 2, while other clients show it only above 3.
                        TagCount++;
                        obj[0] = point;
                        obj[1] = PlayerName;
                        obj[2] = TagCount;
                        PC.pv.RPC("HitRPC", PhotonTargets.All, obj);
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(string.Format(LangManager.LM.getLang("hasfound"), (PC.PlayerName + " (" + LangManager.LM.getLang(PC.SkinItemLang.ToString()) + ")")));
                        if (TagCount >= 2)
                        {
                            sb.Append("\n");
                            sb.Append(LangManager.LM.getTag(TagCount));
                            sb.Append(LangManager.LM.getLang("tag"));
                        }
                        ViewManager.VM.Info.addText(sb.ToString(), 4);
                        // A successful tag heals 1 HP. When at most one hider child remains, the
                        // lasttag alert is shown as well.
                        GameManager.GM.HM.healHP(1);
                        if (GameManager.GM.Hider.childCount <= 1)
                        {
                            ViewManager.VM.Alert.addText(LangManager.LM.getLang("lasttag"), 4);
                            GameManager.GM.getPointPlay(point);
                        }
                        GameManager.GM.getPointPlay(point);
                    }
                }
                else
                {
                    // Tapping anything other than a player is a miss, with the effect shown to
                    // all. Once GameTimes exceeds 50 it costs HP, and if HM.HPHit() reports true
                    // the seeker dies with time 0, so PlayerThread removes it about three seconds
                    // later after moving the camera to the overhead view.
                    ani.SetBool("Hit", true);
                    pv.RPC("HitEffRPC", PhotonTargets.All, point);
                    if (GameManager.GM.GameTimes > 50 && GameManager.GM.HM.HPHit() == true)
                    {
                        Alive = false;
                        time = 0;
                        ani.SetBool("Alive", false);
                        ViewManager.VM.Alert.addText(LangManager.LM.getLang("dead"), 4);
                        ViewPoint.localPosition = new Vector3(0, 9, -4);
                        ViewPoint.localRotation = Quaternion.Euler(new Vector3(45, 0, 0));
                        GameManager.GM.Team = PunTeams.Team.none;
                    }
                }
            }
            else
            {
                timef = 0.1f;
                ViewManager.VM.Info.addText(LangManager.LM.getLang("farrange"), 2);
            }
        }
    }
}
