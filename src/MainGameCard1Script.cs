/*
 * Runs one round of a 75-number bingo game for up to four cards: it fills card 1 with numbers,
 * draws balls on a timer, marks the cells the player taps, checks winning patterns and shows the
 * results. Awake starts a ready countdown that sets istart, and Update then schedules BallCreate
 * every 3 s; each draw adds a ball named by its number, moves older balls down and highlights
 * matching cells on every card in play, reaching the card 2–4 scripts through GameObject.Find.
 * Taps go to BtnCLickEvent, which records the cell index in btnfalse and calls Checkpattern; a
 * completed pattern leads through WinPattrern and WaitWin to the results, while a BINGO press with
 * no pattern starts a timed penalty. Daubs also charge a power meter whose random reward is spent
 * by SeekBtnClick. After 30 balls a 10-second timer runs, with an offer to buy five more balls,
 * and when it expires the round ends through WaitLoseCan. IsStop is the shared pause flag: Update
 * and BallCreate do nothing while it is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainGameCard1Script : MonoBehaviour {
	/// <summary>
	/// Background sprites indexed by the stored LvlCategouryNo; Awake and WaitLoseCan read the same
	/// index, so every category value that can be stored needs an entry here.
	/// </summary>
	public Sprite[]	bgSprite;
	public Image	BGImg;

	/// <summary>
	/// Which of the four cards are in play. Card1 guards the checks on this class's own card,
	/// Card2–Card4 gate the code that reaches the other card scripts, and WaitWin and
	/// WaitInstantWin read the whole set to decide when the round ends.
	/// </summary>
	public bool Card1;
	public bool Card2;
	public bool Card3;
	public bool Card4;

	/// <summary>
	/// Number board: each child holds a Text child with a number, and BallCreate enables that
	/// child's Image when the number is drawn; the parent's Animator slides the board in and out.
	/// </summary>
	public GameObject alltext;

	/// <summary>
	/// Child 0 is the label ("Balls" or "Time") and child 1 the count; its Button and Animator are
	/// switched on only while the buy-more offer stands.
	/// </summary>
	public GameObject BallButton;
	public GameObject MoreBallText;

	/// <summary>
	/// Shown by the timeout branch of Update for each card in play whose win canvas is not up when
	/// the last-ball timer runs out.
	/// </summary>
	public GameObject NoBingoObj1;
	public GameObject NoBingoObj2;
	public GameObject NoBingoObj3;
	public GameObject NoBingoObj4;

	/// <summary>
	/// Card 1's cell buttons. SetNoOnButton fills indices 0–24 column by column (0–4 are the first
	/// column), and index 12 is the centre cell, which the answer lists, highlights and bonus
	/// placement skip.
	/// </summary>
	public GameObject[]	allbtn;

	/// <summary>
	/// AS plays the countdown, the go sound and the called numbers; AS1 plays the tap, right,
	/// wrong, coin, win and lose sounds. Update sets both volumes to 1 or 0 from Glob.ismusic every
	/// frame.
	/// </summary>
	public AudioSource	AS;
	public AudioSource 	AS1;

	/// <summary>
	/// Pool of the numbers 1–75 at indices 0–74; SetNoOnButton sets an entry to 0 once it is used,
	/// so no number lands on the card twice.
	/// </summary>
	public List <int>rownolist = new List<int>();
	/// <summary>
	/// Number calls kept in the same order as ballsprite: a normal draw uses one index for both,
	/// and removing the drawn clip and sprite together keeps the lists aligned. Clip names are
	/// matched against the number text in a forced draw.
	/// </summary>
	public List <AudioClip>NumberAudio = new List<AudioClip>();

	/// <summary>
	/// Set once a second ball exists; from then on Update eases every ball toward its BallPos each
	/// frame.
	/// </summary>
	private bool IsLearp;
	/// <summary>
	/// Balls drawn so far. Update ends drawing when it reaches 30, and AddMoreBtnClick lowers it by
	/// 5 so the same check fires again after five more draws.
	/// </summary>
	private int ballcount = 0;

	/// <summary>
	/// Card 1's 24 numbers in cell order, with the centre cell's number removed.
	/// </summary>
	public List <int>ListAnsForAllButton = new List<int>();

	public List <int> ListAnsForAllButton2 = new List<int>();
	public List <int> ListAnsForAllButton3 = new List<int>();
	public List <int> ListAnsForAllButton4 = new List<int>();

	public Sprite redcircle;
	/// <summary>
	/// Sprite for the brief wrong-tap mark created in BtnCLickEvent.
	/// </summary>
	public Sprite wronging;

	/// <summary>
	/// Digit image on each card's penalty overlay; it steps from NoImg[4] down to NoImg[0] and is
	/// set to NoImg[5] when the penalty ends.
	/// </summary>
	public GameObject BadBingoNoImg1;
	public GameObject BadBingoNoImg2;
	public GameObject BadBingoNoImg3;
	public GameObject BadBingoNoImg4;

	/// <summary>
	/// While active, Escape does not open the exit dialog.
	/// </summary>
	public GameObject HelpCan;

	/// <summary>
	/// Ready-countdown canvas; Escape is ignored while it is active.
	/// </summary>
	public Canvas RDTS;
	/// <summary>
	/// Per-card win canvases. The timeout branch in Update skips cards whose canvas is active, and
	/// WaitWin and WaitInstantWin turn them on as cards finish.
	/// </summary>
	public Canvas WinCan;
	public Canvas WinCan2;
	public Canvas WinCan3;
	public Canvas WinCan4;

	/// <summary>
	/// Per-card penalty overlays shown while a false bingo call counts down; Update hides them when
	/// the last-ball timer ends.
	/// </summary>
	public Canvas Bedstorycan;
	public Canvas Bedstorycan2;
	public Canvas Bedstorycan3;
	public Canvas Bedstorycan4;


	/// <summary>
	/// Results canvas used for both endings: WaitLoseCan fills it after a timeout and
	/// WaitLoseCanLoad after a win.
	/// </summary>
	public Canvas LoseCan;
	public Canvas ExitCan;
	public Canvas PuaseCan;

	public Image readyforstar;


	/// <summary>
	/// Ball objects in draw order. BallPos[i] is the anchored target of allball[i], so BallCreate
	/// grows both lists together.
	/// </summary>
	public List <GameObject>allball = new List<GameObject>();
	public List <Vector3>BallPos = new List<Vector3>();
	/// <summary>
	/// Sprites of balls not yet drawn. Each sprite's name is its number as text, which is compared
	/// with cell and board text and read with int.Parse.
	/// </summary>
	public List<Sprite> ballsprite = new List<Sprite>();

	/// <summary>
	/// Numbers drawn but not yet daubed on card 1; a tap counts only if the cell's number is here,
	/// and a daub removes it.
	/// </summary>
	public List <string>ansnamelist = new List<string>();

	/// <summary>
	/// Filled with each drawn number alongside ansnamelist, one list for each of the other cards.
	/// </summary>
	public List <string>ansnamelist2 = new List<string>();
	public List <string>ansnamelist3 = new List<string>();
	public List <string>ansnamelist4 = new List<string>();

	/// <summary>
	/// Penalty countdown index for each card, from 4 down to 0; reset to 4 when that card's penalty
	/// ends.
	/// </summary>
	private int bedtimecount = 4;
	private int bedtimecount2 = 4;
	private int bedtimecount3 = 4;
	private int bedtimecount4 = 4;

	private float timecount = 6f;
	/// <summary>
	/// Seconds left on the last-ball timer; AddMoreBtnClick resets it to 10.
	/// </summary>
	private float losetimecount = 10f;

	/// <summary>
	/// Balls left to draw as shown on BallButton: 30 at the start and 5 after a purchase.
	/// </summary>
	private int leftTotalBallCount = 30;
	private int tc = 0;
	/// <summary>
	/// Start guards: 1 while a card's penalty chain runs, so Update starts it only once per false
	/// call.
	/// </summary>
	private int bedstorycount = 0;
	private int bedstorycount2 = 0;
	private int bedstorycount3 = 0;
	private int bedstorycount4 = 0;
	/// <summary>
	/// Whole seconds shown on the last-ball timer; reaching 0 ends the round.
	/// </summary>
	private int losesecond = 0;
	private bool IsLosTimeCount;

	/// <summary>
	/// Indices of daubed card-1 cells in tap order; Checkpattern compares them with the ptr lists.
	/// </summary>
	public List <int> btnfalse = new List<int>();

	/// <summary>
	/// Ready-countdown step from 5 down to 0; it indexes noforready and NoImg1.
	/// </summary>
	private int readycount = 5;

	/// <summary>
	/// Purchases of five extra balls this round; the offer appears only while this is below 2.
	/// </summary>
	public int AddMoreBallCount = 0;


	/// <summary>
	/// Winning patterns for card 1, each a list of cell indices in the numbering BtnCLickEvent
	/// receives. A pattern is complete when every index in it is in btnfalse; Checkpattern tries
	/// them from ptr1 to ptr20.
	/// </summary>
	public List <int>ptr1 = new List<int> ();
	public List <int>ptr2 = new List<int> ();
	public List <int>ptr3 = new List<int> ();
	public List <int>ptr4 = new List<int> ();
	public List <int>ptr5 = new List<int> ();
	public List <int>ptr6 = new List<int> ();
	public List <int>ptr7 = new List<int> ();
	public List <int>ptr8 = new List<int> ();
	public List <int>ptr9 = new List<int> ();
	public List <int>ptr10 = new List<int> ();
	public List <int>ptr11 = new List<int> ();
	public List <int>ptr12 = new List<int> ();
	public List <int>ptr13 = new List<int> ();
	public List <int>ptr14 = new List<int> ();
	public List <int>ptr15 = new List<int> ();
	public List <int>ptr16 = new List<int> ();
	public List <int>ptr17 = new List<int> ();
	public List <int>ptr18 = new List<int> ();
	public List <int>ptr19 = new List<int> ();
	public List <int>ptr20 = new List<int> ();

	/// <summary>
	/// Becomes 1 once Update schedules BallCreate, so the repeating draw is set up only once.
	/// </summary>
	private int drawcount = 0;
	/// <summary>
	/// Set at the end of the ready countdown; no ball is scheduled before it.
	/// </summary>
	private bool istart = false;

	/// <summary>
	/// Power button. Child 0 is the fill image, child 1 the reward icon, children 2 and 3 turn
	/// black at the half and full marks, and child 4 is shown in Start when no power lives are
	/// stored.
	/// </summary>
	public GameObject seekbarobj;
	/// <summary>
	/// Fill stage: 0 fills to the half mark, 1 fills to full; SeekBtnClick sets it back to 0.
	/// </summary>
	private int seekcount = 0;
	/// <summary>
	/// Set by each right daub; FillAmt keeps advancing the fill only while it is true and clears it
	/// at each mark.
	/// </summary>
	public bool ISseek;
	/// <summary>
	/// Cell chosen for a coin box or instant-win object; it is drawn again while it is 12, so the
	/// centre cell never gets one.
	/// </summary>
	private int coinboxint;

	/// <summary>
	/// Coin boxes collected this round, one coin each; the results double it when twoxcoincount is
	/// 1.
	/// </summary>
	public 	int	singlecoin = 0;
	/// <summary>
	/// Grows by 20 per bingo. It is paid as coins and card points, and the results divide it by 20
	/// to show the number of bingos.
	/// </summary>
	public int bingowincount = 0;
	/// <summary>
	/// 1 once a double-coin reward is used; the results then pay singlecoin twice.
	/// </summary>
	public int twoxcoincount = 0;
	/// <summary>
	/// Set to 1 together with zx when an instant-win cell is daubed; WaitLoseCanLoad picks its coin
	/// branch from these.
	/// </summary>
	public int instantwincount = 0;
	public int zx = 0;

	/// <summary>
	/// Daubs this round, shown as XP on the results and doubled there when twoxpcount is 1.
	/// </summary>
	public int xpcoincount = 0;
	public int twoxpcount = 0;

	public int TotalDaubsCount = 0;

	/// <summary>
	/// Results labels: 0 coins, 1 card points, 2 XP, 3 daubs, 4 bingos.
	/// </summary>
	public Text[] WinCanText;
	/// <summary>
	/// Shown by Update each time 30 stored XP roll over into a level.
	/// </summary>
	public GameObject LvlCompleteTxt;
	public GameObject StatNoImg;

	/// <summary>
	/// NoImg holds the penalty digits at indices 0–4 plus the resting image at 5; NoImg1 holds the
	/// ready-countdown digits at 0–5.
	/// </summary>
	public Sprite[] NoImg;
	public Sprite[] NoImg1;

	/// <summary>
	/// Rating prompt, shown with the results while ratueusyes is 0.
	/// </summary>
	public GameObject RateusCam;


	public AudioClip WinAS;
	public AudioClip LoseAS;
	public AudioClip TapAS;
	public AudioClip CoinAS;
	public AudioClip WrongAS;
	public AudioClip SeekBtnAS;
	public AudioClip CurrectAS;
	public AudioClip GoAs;
	/// <summary>
	/// Countdown sounds indexed by readycount, 5 down to 0.
	/// </summary>
	public AudioClip[] noforready;

	/// <summary>
	/// 1 while the exit dialog opened by Escape is up, so holding the key does not reopen it every
	/// frame; WaitExitNo clears it.
	/// </summary>
	private int exitshown = 0;
	private int offercount = 0;
	/// <summary>
	/// Makes the timeout ending run once per round.
	/// </summary>
	private int losecount = 0;

	/// <summary>
	/// Always equal to allball.Count; the newest ball sits at index animatedballcount - 1 and keeps
	/// its animation until the next draw.
	/// </summary>
	private int animatedballcount = 0;
	/// <summary>
	/// Draws in a row that matched nothing on card 1; at 3 the next draw is forced onto an undrawn
	/// card-1 number.
	/// </summary>
	private int misscount = 0;
	/// <summary>
	/// True for a forced draw, which finds its sprite and clip by name instead of by index.
	/// </summary>
	private bool isdummycreate = false;

	/// <summary>
	/// Power button background for each reward: pwsp1 coin, pwsp2 double XP, pwsp3 double coins,
	/// pwsp4 instant win; obtnsp is put back when a reward is spent.
	/// </summary>
	public Sprite 	pwsp1;
	public Sprite 	pwsp2;
	public Sprite	pwsp3;
	public Sprite 	pwsp4;
	public Sprite	obtnsp;

	/// <summary>
	/// Marker sprites put on xxpcircle[1] and xxpcircle[0] when double coins or double XP is used.
	/// </summary>
	public Sprite xcoin;
	public Sprite xpcoin;

	/// <summary>
	/// Reward icons shown on the power button's child 1 by PowerUpCRT.
	/// </summary>
	public Sprite CoinIcon;
	public Sprite TwoXCoinIcon;
	public Sprite TwoXPIcon;
	public Sprite InstanceWinIcon;

	public List <GameObject>xxpcircle = new List<GameObject>();

	/// <summary>
	/// Its child 1 shows the stored power lives, refreshed by Update while the round is not paused.
	/// </summary>
	public GameObject PowerSet;

	/// <summary>
	/// Reward roll, 1 to 100.
	/// </summary>
	private int rndpw;

	/// <summary>
	/// Instant wins so far across cards; together with bingoclickcount it decides when every card
	/// in play is done.
	/// </summary>
	public int instantclickcount = 0;
	public int bingoclickcount = 0;
	/// <summary>
	/// Card numbers that already have a bingo; WinPattrern ignores a repeat.
	/// </summary>
	public List <int> wincardlist = new List<int>();

	/// <summary>
	/// Pending coin-box reward for each card, set together by PowerUpCRT and cleared card by card
	/// when SeekBtnClick places the box.
	/// </summary>
	public bool iscoin = false;
	public bool iscoin2 = false;
	public bool iscoin3 = false;
	public bool iscoin4 = false;

	/// <summary>
	/// Pending doubler rewards; SeekBtnClick applies them instead of placing objects.
	/// </summary>
	public bool is2xcoin = false;
	public bool isxp2 = false;

	/// <summary>
	/// Pending instant-win object for each card, placed by SeekBtnClick when no coin box is pending
	/// for that card.
	/// </summary>
	public bool isinstantwin = false;
	public bool isinstantwin2 = false;
	public bool isinstantwin3 = false;
	public bool isinstantwin4 = false;

	/// <summary>
	/// Set when double XP or double coins has been rolled; since this class never clears them, each
	/// doubler is given at most once per round and a later roll of it becomes a coin box.
	/// </summary>
	public bool as1 = false;
	public bool as2 = false;
	/// <summary>
	/// True while the bar drains after a use; daubs then do not start FillAmt.
	/// </summary>
	public bool iswaitloseamount = false;

	/// <summary>
	/// Card-1 numbers not yet drawn, centre excluded; BallCreate removes each as it is drawn and
	/// takes forced draws from it.
	/// </summary>
	public List <int>AnsNumberForCard1 = new List<int>();

	/// <summary>
	/// Set by BingoBtnClick and cleared when card 1's penalty ends; while set, any Checkpattern
	/// call that finds no complete pattern requests the penalty.
	/// </summary>
	private bool ischk = false;

	/// <summary>
	/// Match counters for ptr1–ptr20, used only inside Checkpattern and zeroed before it returns.
	/// </summary>
	public int p1 = 0;
	public int p2 = 0;
	public int p3 = 0;
	public int p4 = 0;
	public int p5 = 0;
	public int p6 = 0;
	public int p7 = 0;
	public int p8 = 0;
	public int p9 = 0;
	public int p10 = 0;
	public int p11 = 0;
	public int p12 = 0;
	public int p13 = 0;
	public int p14 = 0;
	public int p15 = 0;
	public int p16 = 0;
	public int p17 = 0;
	public int p18 = 0;
	public int p19 = 0;
	public int p20 = 0;

	/// <summary>
	/// Pause flag read by Update and BallCreate; while set, draws fired by InvokeRepeating are
	/// skipped, the timers stand still and the balls do not move.
	/// </summary>
	public bool IsStop = false;

	/// <summary>
	/// Penalty requests for each card, set by BedBingoStory and read by Update.
	/// </summary>
	public bool isbedstory = false;
	public bool isbedstory2 = false;
	public bool isbedstory3 = false;
	public bool isbedstory4 = false;

	public Sprite BordBtnUp;
	public Sprite BordBtnDown;

	public Button BordBtn;

	/// <summary>
	/// The countdown starts here and runs while Start fills the card; drawing waits for istart.
	/// </summary>
	void Awake(){
	// The stored LvlCategouryNo must be a valid index into bgSprite.
	BGImg.sprite = bgSprite[PlayerPrefs.GetInt("LvlCategouryNo")];

	StartCoroutine (WaitReadyTOStart ());
	}
	// Use this for initialization
	void Start () {
	// Per-round counters start at zero.
	IsStop = false;

	twoxcoincount = 0;
	singlecoin = 0;
	bingowincount = 0;
	instantwincount = 0;
	zx = 0;

	xpcoincount = 0;
	twoxpcount = 0;

	TotalDaubsCount = 0;

	AddMoreBallCount = 0;
	// Fills card 1 and places the starting coin box; it must run once, because rownolist is
	// appended to and never cleared.
	SetNoOnButton ();
	
	// With no stored power lives the button is left clickable with child 4 shown, so a click
	// reaches the no-lives branch of SeekBtnClick; otherwise it stays locked, which is what lets
	// FillAmt charge it.
	if (PlayerPrefs.GetInt ("LifeforPower") == 0) {
		seekbarobj.GetComponent<Button> ().interactable = true;
		seekbarobj.transform.GetChild (4).gameObject.SetActive (true);
		} else {
		seekbarobj.GetComponent<Button> ().interactable = false;
		seekbarobj.transform.GetChild (4).gameObject.SetActive (false);
		}


	// Creates ratueusyes with 0 on first run, so the rating prompt appears on results until RateUs
	// stores 1.
	if (PlayerPrefs.HasKey("ratueusyes")) {
		
		} else {
		PlayerPrefs.SetInt ("ratueusyes", 0);
		}




	BallButton.transform.GetChild (1).GetComponent<Text> ().text = leftTotalBallCount.ToString();
	}

	/// <summary>
	/// Counts down from readycount (5) to 0, one step roughly every 0.95 s, by restarting itself;
	/// the sprite for a step is set only after its sound has played. The ball timer in Update waits
	/// for istart, which is set only after the final "go" step.
	/// </summary>
	IEnumerator WaitReadyTOStart(){
	RDTS.gameObject.SetActive (true);
	AS.clip = noforready [readycount];
	AS.Play ();
	yield return new WaitForSeconds (0.95f);
	StatNoImg.GetComponent<Image> ().sprite = NoImg1[readycount];
	StatNoImg.GetComponent<Image> ().SetNativeSize ();
	if (readycount>0) {
		readycount--;
		StartCoroutine (WaitReadyTOStart ());
		} else {
		StartCoroutine (WAitFalReadytoStart ());
		}



	}

	/// <summary>
	/// Plays the go sound, then after 0.95 s hides the countdown canvas and sets istart, so the
	/// next unpaused Update schedules the first draw.
	/// </summary>
	IEnumerator WAitFalReadytoStart(){
	AS.clip = GoAs;
	AS.Play ();
	yield return new WaitForSeconds (0.95f);
	RDTS.gameObject.SetActive (false);
	istart = true;
	}
/// <summary>
/// Closes the exit dialog: the animator's IsGo is cleared first, and WaitExitNo hides the canvas
/// and unpauses after the close animation.
/// </summary>
public void EscapNoBtnClick(){
AS1.clip = TapAS;
AS1.Play ();
ExitCan.GetComponent<Animator> ().SetBool ("IsGo", false);
StartCoroutine (WaitExitNo());
}
/// <summary>
/// Waits for the exit animation to close before hiding the canvas and unpausing; clearing
/// exitshown lets Escape open the exit dialog again.
/// </summary>
IEnumerator WaitExitNo(){
yield return new WaitForSeconds (0.5f);
ExitCan.gameObject.SetActive (false);
exitshown = 0;
IsStop = false;
}

/// <summary>
/// Leaves the round for scene 0: shows an interstitial through Glob, sets HomeManager's flags for
/// the next scene and loads after 0.5 s so the dialog can animate shut. Coins from this round are
/// not added on this path.
/// </summary>
public void EscapYasBtnClick(){
HomeManager.iSPlayingopen = true;
Glob.ShowInter ();
AS1.clip = TapAS;
AS1.Play ();
ExitCan.GetComponent<Animator> ().SetBool ("IsGo", false);
HomeManager.IsCardSelection = true;
StartCoroutine (WaitLoadBack());
}

/// <summary>
/// Shared return to scene 0 after 0.5 s, used by the exit, home and lobby buttons and by
/// WaitLoadNext when card points run short.
/// </summary>
IEnumerator WaitLoadBack(){
yield return new WaitForSeconds (0.5f);
Application.LoadLevel (0);
}
//Click Home Button
public void GotoHome(){
Glob.ShowInter ();
AS1.clip = TapAS;
AS1.Play ();
ExitCan.GetComponent<Animator> ().SetBool ("IsGo", false);
HomeManager.IsCardSelection = true;
StartCoroutine (WaitLoadBack());
}
	// Update is called once per frame
	void Update () {

		//Back To Home
		if (Input.GetKey (KeyCode.Escape) && !RDTS.gameObject.activeSelf && !PuaseCan.gameObject.activeSelf && !LoseCan.gameObject.activeSelf && !GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.gameObject.activeSelf && !HelpCan.activeSelf && exitshown == 0) {
// Escape opens the exit dialog only when no other overlay is up; GetKey is true on every frame the
// key is held, so exitshown stops it from reopening. StoreManager is looked up by name on each
// check.
AS1.clip = TapAS;
AS1.Play ();
ExitCan.gameObject.SetActive (true);
ExitCan.GetComponent<Animator> ().SetBool ("IsGo", true);

IsStop = true;
exitshown = 1;
}


// Holding Delete erases every stored PlayerPrefs key, including coins, XP, levels and power lives.
if (Input.GetKey (KeyCode.Delete)) {
PlayerPrefs.DeleteAll ();
}

// Volume follows Glob.ismusic every frame, so a change elsewhere takes effect at once.
if (Glob.ismusic) {
AS.volume = 1f;
AS1.volume = 1f;
} else {
AS.volume = 0f;
AS1.volume = 0f;
}


// One level per frame for each 30 stored XP: with 65 XP, Levelno rises on this frame (35 left) and
// on the next (5 left), replaying the level text each time.
if (PlayerPrefs.GetInt ("XpPrefs") >= 30) {
PlayerPrefs.SetInt ("Levelno", PlayerPrefs.GetInt ("Levelno") + 1);
PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") - 30);
LvlCompleteTxt.transform.GetChild (0).GetComponent<Text> ().text = "Level " + PlayerPrefs.GetInt ("Levelno") + " Completed!";
LvlCompleteTxt.GetComponent<Animator> ().SetTrigger ("IsGo");
}

// Everything below freezes while IsStop is set, including the lose timer, the start of a penalty
// and ball movement.
if (!IsStop) {

			// Power lives are shown fresh every frame, since SeekBtnClick and wins change them.
			PowerSet.transform.GetChild (1).GetComponent<Text> ().text = PlayerPrefs.GetInt ("LifeforPower").ToString ();





			// drawcount makes sure the repeating draw is set up only once: the first ball comes
			// after 2 s, then one every 3 s.
			if (drawcount == 0 && istart) {
			InvokeRepeating ("BallCreate",2f,3f);
			drawcount++;
			}


			// Stays true on every frame while ballcount is 30, so IsLosTimeCount is set again even
			// after the ending clears it; offercount and losecount keep the offer and the ending
			// from repeating.
			if (ballcount == 30) {
			CancelInvoke ("BallCreate");
			IsLosTimeCount = true;
			}

//Time Start
			if (IsLosTimeCount) {
				// offercount makes the buy-more check run once per countdown. The offer needs at
				// least 100 coins and fewer than 2 purchases in this game.
				if (offercount == 0) {
					if (PlayerPrefs.GetInt ("CoinPrefs") >= 100 && AddMoreBallCount < 2) {
						BallButton.GetComponent<Button> ().interactable = true;
						BallButton.GetComponent<Animator> ().enabled = true;
						MoreBallText.SetActive (true);
					}
					offercount = 1;
				}
			// The timer stops decreasing once it drops below 1, and FloorToInt then gives 0, so
			// losesecond lands on 0 and does not go negative: 10 s counts down as 9, 8, … 0.
			if (losetimecount >= 1) {
			losetimecount -= Time.deltaTime;
			losesecond = Mathf.FloorToInt (losetimecount);
			}

//ending Time
			if (losesecond == 0) {
					// Timeout ending: the count shows 0 while the timer stays at zero.
					BallButton.transform.GetChild (1).GetComponent<Text> ().text = "0";
					// Runs once: the buy button is locked, every card in play that has not won
					// swaps its penalty overlay for the no-bingo mark, and WaitLoseCan shows the
					// results 3 s later.
					if (losecount == 0) {
						BallButton.GetComponent<Button> ().interactable = false;
						if (Card1 && !WinCan.gameObject.activeSelf) {
							Bedstorycan.gameObject.SetActive (false);
							NoBingoObj1.SetActive (true);
						}
						if (Card2 && !WinCan2.gameObject.activeSelf) {
							Bedstorycan2.gameObject.SetActive (false);
							NoBingoObj2.SetActive (true);
						}

						if (Card3 && !WinCan3.gameObject.activeSelf) {
							Bedstorycan3.gameObject.SetActive (false);
							NoBingoObj3.SetActive (true);
						}

						if (Card4 && !WinCan4.gameObject.activeSelf) {
							Bedstorycan4.gameObject.SetActive (false);
							NoBingoObj4.SetActive (true);
						}
						
						losecount++;
						StartCoroutine (WaitLoseCan ());
					}
			IsLosTimeCount = false;
			} else {
					// While counting, the ball button shows the seconds left instead of the ball
					// count.
					BallButton.transform.GetChild (0).GetComponent<Text> ().text = "Time";
					BallButton.transform.GetChild (1).GetComponent<Text> ().text = losesecond.ToString ();
					}
			}

//player bed story
			if (isbedstory && bedstorycount == 0) {
			// bedstorycount blocks a second start while this card's countdown is running.
			bedstorycount++;
			Bedstorycan.gameObject.SetActive (true);
			StartCoroutine (BadBingoStry1 ());
			}


			// Cards 2–4 follow the same pattern; their flags are set through BedBingoStory with
			// ids 2–4.
			if (isbedstory2 && bedstorycount2 == 0) {
			bedstorycount2++;
			Bedstorycan2.gameObject.SetActive (true);
			StartCoroutine (BadBingoStry2 ());
			}

			if (isbedstory3 && bedstorycount3 == 0) {
			bedstorycount3++;
			Bedstorycan3.gameObject.SetActive (true);
			StartCoroutine (BadBingoStry3 ());
			}

			if (isbedstory4 && bedstorycount4 == 0) {
			bedstorycount4++;
			Bedstorycan4.gameObject.SetActive (true

			);
			StartCoroutine (BadBingoStry4 ());
			}



//Learp
			if (IsLearp) {
				// Lerp with factor 10·deltaTime closes a fixed share of the gap each frame, so
				// balls slide fast at first and settle on their targets well within the 3 s
				// between draws.
				for (int i = 0; i < allball.Count; i++) {
					allball [i].transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.Lerp (allball [i].transform.GetComponent<RectTransform> ().anchoredPosition, BallPos [i], 10f * Time.deltaTime);
					// Balls spawn at y = 82 and each later draw lowers the older ones by 88, so
					// after four more draws a ball's target is 82 − 4 × 88 = −270, and its image
					// is hidden once it gets there.
					if (allball [i].transform.GetComponent<RectTransform> ().anchoredPosition.y <= -270f) {
						allball [i].transform.GetComponent<Image> ().enabled = false;
					}
				}




			}




}
}

/// <summary>
/// Steps card 1's penalty digit once a second: NoImg[4] at 1 s, then [3], [2], [1], [0], and
/// FalseBadBingoStry1 one second after that, so a false call lasts about 6 s.
/// </summary>
IEnumerator BadBingoStry1(){
yield return new WaitForSeconds (1f);
BadBingoNoImg1.GetComponent<Image> ().sprite = NoImg [bedtimecount];
if (bedtimecount > 0) {
	bedtimecount -= 1;
	StartCoroutine (BadBingoStry1 ());
	} else {
	StartCoroutine (FalseBadBingoStry1 ());
	}


}

/// <summary>
/// Ends the penalty. It sets the image back to NoImg[5] and clears ischk and isbedstory, which
/// allows another bingo call. It also resets the counter to 4 and bedstorycount to 0 so the next
/// false call replays the full countdown.
/// </summary>
IEnumerator FalseBadBingoStry1(){
yield return new WaitForSeconds (1f);
Bedstorycan.gameObject.SetActive (false);
BadBingoNoImg1.GetComponent<Image> ().sprite = NoImg [5];
ischk = false;
isbedstory = false;
bedtimecount = 4;
bedstorycount = 0;
}

/// <summary>
/// Same countdown on card 2's overlay.
/// </summary>
IEnumerator BadBingoStry2(){
yield return new WaitForSeconds (1f);
BadBingoNoImg2.GetComponent<Image> ().sprite = NoImg [bedtimecount2];
if (bedtimecount2 > 0) {
	bedtimecount2 -= 1;
	StartCoroutine (BadBingoStry2 ());
	} else {
	StartCoroutine (FalseBadBingoStry2 ());
	}


}

/// <summary>
/// Card 2's call flag lives on MainGameCard2Script, so the reset clears ischk2 there through
/// GameObject.Find.
/// </summary>
IEnumerator FalseBadBingoStry2(){
yield return new WaitForSeconds (1f);
Bedstorycan2.gameObject.SetActive (false);
BadBingoNoImg2.GetComponent<Image> ().sprite = NoImg [5];
GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().ischk2 = false;
isbedstory2 = false;
bedtimecount2 = 4;
bedstorycount2 = 0;

}

/// <summary>
/// Same countdown on card 3's overlay.
/// </summary>
IEnumerator BadBingoStry3(){
yield return new WaitForSeconds (1f);
BadBingoNoImg3.GetComponent<Image> ().sprite = NoImg [bedtimecount3];
if (bedtimecount3 > 0) {
	bedtimecount3 -= 1;
	StartCoroutine (BadBingoStry3 ());
	} else {
	StartCoroutine (FalseBadBingoStry3 ());
	}


}

/// <summary>
/// Clears ischk3 on MainGameCard3Script, found by name.
/// </summary>
IEnumerator FalseBadBingoStry3(){
yield return new WaitForSeconds (1f);
Bedstorycan3.gameObject.SetActive (false);
BadBingoNoImg3.GetComponent<Image> ().sprite = NoImg [5];
GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().ischk3 = false;
isbedstory3 = false;
bedtimecount3 = 4;
bedstorycount3 = 0;
}



/// <summary>
/// Same countdown on card 4's overlay.
/// </summary>
IEnumerator BadBingoStry4(){
yield return new WaitForSeconds (1f);
BadBingoNoImg4.GetComponent<Image> ().sprite = NoImg [bedtimecount4];
if (bedtimecount4 > 0) {
bedtimecount4 -= 1;
StartCoroutine (BadBingoStry4 ());
} else {
StartCoroutine (FalseBadBingoStry4 ());
	}


}

/// <summary>
/// Clears ischk4 on MainGameCard4Script, found by name.
/// </summary>
IEnumerator FalseBadBingoStry4(){
yield return new WaitForSeconds (1f);
Bedstorycan4.gameObject.SetActive (false);
BadBingoNoImg4.GetComponent<Image> ().sprite = NoImg [5];
GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().ischk4 = false;
isbedstory4 = false;
bedtimecount4 = 4;
bedstorycount4 = 0;
}



	/// <summary>
	/// Buys five more balls for 100 coins. ballcount drops from 30 to 25 so Update's 30-ball check
	/// fires again after five draws, the timer stops and is reset to 10 s, and a new repeating draw
	/// starts 2 s later. Example: a second purchase makes AddMoreBallCount 2, so the offer never
	/// returns and at most 40 balls are drawn.
	/// </summary>
	public void AddMoreBtnClick(){
AS.clip = CoinAS;
AS.Play ();
iTween.PunchScale (EventSystem.current.currentSelectedGameObject, new Vector3 (1f, 1f, 1f), 1.2f);
GameObject staegameobj = Instantiate (Resources.Load ("starclickParty")) as GameObject;
staegameobj.transform.position = BallButton.transform.position;
Destroy (staegameobj, 0.5f);
IsLosTimeCount = false;
// The coin check was made in Update when the offer was switched on.
PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") - 100);
AddMoreBallCount = AddMoreBallCount + 1;
BallButton.GetComponent<Button> ().interactable = false;
MoreBallText.SetActive (false);
BallButton.GetComponent<Animator> ().enabled = false;
// Clearing offercount lets the buy-more offer be checked again when these 5 balls run out.
offercount = 0;
losetimecount = 10;
leftTotalBallCount = 5;
ballcount -= 5;
BallButton.transform.GetChild (0).GetComponent<Text> ().text = "Balls";
BallButton.transform.GetChild (1).GetComponent<Text> ().text = leftTotalBallCount.ToString();
InvokeRepeating ("BallCreate",2f,3f);
}



	/// <summary>
	/// Ends the round at once by pausing and running the same results path as the expired timer.
	/// </summary>
	public void TimerGameOverBtnClick(){
AS1.clip = TapAS; AS1.Play ();
IsStop = true;
StartCoroutine (WaitLoseCan());
}
/// <summary>
/// Results after a timeout, 3 s later. Only coin-box coins are paid, doubled with twoxcoincount (3
/// boxes with double coins pay 6); the card-point label reads +0 and the XP label shows daubs,
/// doubled if double XP was used. CardPoint and TotalBingo are not changed here.
/// </summary>
IEnumerator WaitLoseCan(){
yield return new WaitForSeconds (3f);

if (twoxcoincount == 0) {
PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin));
} else {
PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin * 2));
}

AS1.clip = LoseAS;
AS1.Play ();

// ratueusyes stays 0 until RateUs, so the prompt comes back after every round until then.
if (PlayerPrefs.GetInt ("ratueusyes") == 0) {
RateusCam.SetActive (true);
}



LoseCan.gameObject.SetActive (true);
LoseCan.transform.GetChild (0).GetComponent<Image> ().sprite = bgSprite [PlayerPrefs.GetInt ("LvlCategouryNo")];

if (twoxcoincount == 0) {
WinCanText [0].text = "+" + singlecoin.ToString ();
} else {
WinCanText [0].text = "+" + (singlecoin * 2).ToString ();
}
WinCanText [1].text = "+0";


if (twoxpcount == 0) {
WinCanText [2].text = "+" + xpcoincount.ToString ();
} else {
WinCanText [2].text = "+" + (xpcoincount * 2).ToString ();
}

WinCanText [3].text = TotalDaubsCount.ToString ();

// Each bingo added 20, so dividing gives the count: 40 shows 2.
WinCanText [4].text = (bingowincount / 20).ToString();
}


	/// <summary>
	/// Builds card 1. Column i draws from rownolist indices 15i to 15i+14, so the first column gets
	/// 1–15 and the middle one 31–45. Cell t = 5i + j is filled column by column; the centre (t =
	/// 12) keeps its number on screen but is dropped from both answer lists, and the starting coin
	/// box goes on any other cell.
	/// </summary>
	public void SetNoOnButton(){
for (int i = 0; i < 75; i++) {
rownolist.Add (i+1);
}
int t = 0;
for (int i = 0; i < 5; i++) {

for (int j = 0; j < 5; j++) {
// Integer Random.Range excludes its upper bound, so each column has 15 possible indices.
int rnd = Random.Range (i * 15, (i + 1) * 15);
// Retries until an unused number comes up; a column takes only 5 of its 15, so a free one always
// remains.
while (rownolist [rnd] == 0) {
rnd = Random.Range (i * 15, (i + 1) * 15);
}
allbtn [t].transform.GetChild(0).GetComponent<Text> ().text = rownolist [rnd].ToString();
ListAnsForAllButton.Add (rownolist [rnd]);
AnsNumberForCard1.Add (rownolist [rnd]);
rownolist [rnd] = 0;
t = t + 1;
}

}

// Index 12 is removed once, after all 25 numbers were added.
ListAnsForAllButton.RemoveAt (12);
AnsNumberForCard1.RemoveAt (12);
coinboxint = Random.Range (0, allbtn.Length);
while (coinboxint == 12) {
	coinboxint = Random.Range (0, allbtn.Length);
	}
// The coin box becomes the first sibling, so the cell's number Text moves to child 1;
// BtnCLickEvent depends on this child order.
GameObject coinbox = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
coinbox.transform.SetParent (allbtn [coinboxint].transform);
coinbox.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
coinbox.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1f);
coinbox.transform.SetAsFirstSibling ();



}

	/// <summary>
	/// Draws one ball, fired by InvokeRepeating every 3 s. It returns at once while paused, so a
	/// pause skips draws rather than delaying them. A normal draw takes a random index into the
	/// remaining balls; after three misses in a row on card 1 it forces an undrawn card-1 number.
	/// The ball is added at the spawn point, older balls get targets 88 lower, the board and
	/// counter update, and matching cells on every card in play are highlighted for 2 s.
	/// </summary>
	public void BallCreate(){

if (!IsStop) {
// Stops the previous newest ball's animation and sets its scale back to 1 before the new ball
// appears.
if (animatedballcount > 0) {
allball [animatedballcount - 1].GetComponent<Animator> ().enabled = false;
allball [animatedballcount - 1].GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
}


int rnd = 0;
// Forced draw: three misses in a row guarantee a card-1 number on the fourth; misscount only moves
// while Card1 is true.
if (misscount == 3) {
int dummyrnd = Random.Range (0, AnsNumberForCard1.Count);
rnd = AnsNumberForCard1 [dummyrnd];
misscount = 0;
isdummycreate = true;
} else {
// The index is into the balls not yet drawn, so each number comes up at most once.
rnd = Random.Range (0, ballsprite.Count);
isdummycreate = false;
}
GameObject ball = Instantiate (Resources.Load ("Ball"))as GameObject;
if (!isdummycreate) {
AS.clip = NumberAudio [rnd];
AS.Play ();
ball.transform.GetComponent<Image> ().sprite = ballsprite [rnd];
ball.transform.SetParent (GameObject.Find ("AllBall").transform);
ball.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0f, 82f, 0f);
ball.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1f);
allball.Add (ball);
BallPos.Add (ball.transform.GetComponent<RectTransform> ().anchoredPosition);
ballcount += 1;
animatedballcount += 1;
ansnamelist.Add (ball.transform.GetComponent<Image> ().sprite.name);
ansnamelist2.Add (ball.transform.GetComponent<Image> ().sprite.name);
ansnamelist3.Add (ball.transform.GetComponent<Image> ().sprite.name);
ansnamelist4.Add (ball.transform.GetComponent<Image> ().sprite.name);

// Removing the sprite and the clip together keeps the two lists parallel for the next draw.
ballsprite.Remove (ball.transform.GetComponent<Image> ().sprite);
NumberAudio.Remove (AS.clip);
} else {
	// Finds the clip and the sprite whose names equal the forced number; both lists name entries
	// by their number as text.
	for (int i = 0; i < NumberAudio.Count; i++) {
	if (NumberAudio[i].name == rnd.ToString()) {
		AS.clip = NumberAudio [i];
		AS.Play ();
		}
	}
for (int i = 0; i < ballsprite.Count; i++) {
	if (ballsprite [i].name == rnd.ToString ()) {
		ball.transform.GetComponent<Image> ().sprite = ballsprite [i];
		}
	}
ball.transform.SetParent (GameObject.Find ("AllBall").transform);
ball.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0f, 82f, 0f);
ball.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1f);
allball.Add (ball);
BallPos.Add (ball.transform.GetComponent<RectTransform> ().anchoredPosition);
ballcount += 1;
animatedballcount += 1;
ansnamelist.Add (ball.transform.GetComponent<Image> ().sprite.name);
ansnamelist2.Add (ball.transform.GetComponent<Image> ().sprite.name);
ansnamelist3.Add (ball.transform.GetComponent<Image> ().sprite.name);
ansnamelist4.Add (ball.transform.GetComponent<Image> ().sprite.name);
ballsprite.Remove (ball.transform.GetComponent<Image> ().sprite);
NumberAudio.Remove (AS.clip);
}
// From the second ball on, every ball except the newest gets a target 88 below where it is now;
// Update then eases each one there.
if (ballcount > 1) {
IsLearp = true;

for (int i = 0; i < allball.Count; i++) {
				if (allball.Count != i + 1) {
					BallPos [i] = new Vector3 (allball [i].transform.GetComponent<RectTransform> ().anchoredPosition.x, allball [i].transform.GetComponent<RectTransform> ().anchoredPosition.y - 88f, 0f);
				}
			}
		}

	leftTotalBallCount -= 1;
	BallButton.transform.GetChild (1).GetComponent<Text> ().text = leftTotalBallCount.ToString();
	// Marks the drawn number on the board by enabling the matching entry's Image.
	for (int i = 0; i < alltext.transform.childCount; i++) {
		if (alltext.transform.GetChild (i).GetChild (0).GetComponent<Text> ().text == ball.transform.GetComponent<Image> ().sprite.name) {
		alltext.transform.GetChild (i).GetComponent<Image> ().enabled = true;
			}
		}



	bool ischkiscard1 = false;
	if (Card1) {
	for (int i = 0; i < allbtn.Length; i++) {
	// The centre cell is skipped, since its number was left out of the answer lists.
	if (i != 12) {
	if (ball.transform.GetComponent<Image> ().sprite.name == allbtn [i].GetComponentInChildren<Text> ().text) {
	ischkiscard1 = true;
	misscount = 0;
	// Keeps AnsNumberForCard1 to undrawn numbers, so a forced draw never repeats one.
	AnsNumberForCard1.Remove(int.Parse (ball.transform.GetComponent<Image>().sprite.name));
	GameObject rdobj = Instantiate (Resources.Load ("HighLightImg")) as GameObject;
	rdobj.transform.SetParent (allbtn [i].transform.parent);
	rdobj.transform.localScale = new Vector3 (1f, 1f, 1f);
	rdobj.transform.position = allbtn [i].transform.position;
	Destroy (rdobj, 2f);
	}
	}

	}
	// Only a draw that hits no card-1 cell counts as a miss.
	if (!ischkiscard1) {
	misscount = misscount + 1;
	}
	}

	// Cards 2–4 are only highlighted here; each access finds their script by name.
	if (Card2) {
	for (int i = 0; i < GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn.Length; i++) {
	if (i != 12) {
	if (ball.transform.GetComponent<Image> ().sprite.name == GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn [i].GetComponentInChildren<Text> ().text) {
	GameObject rdobj = Instantiate (Resources.Load ("HighLightImg")) as GameObject;
	rdobj.transform.SetParent (GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn [i].transform.parent);
	rdobj.transform.localScale = new Vector3 (1f, 1f, 1f);
	rdobj.transform.position = GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn [i].transform.position;
	Destroy (rdobj, 2f);
				}
			}
		}

	}

	if (Card3) {
	for (int i = 0; i < GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn.Length; i++) {
	if (i != 12) {
	if (ball.transform.GetComponent<Image> ().sprite.name == GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn [i].GetComponentInChildren<Text> ().text) {
	GameObject rdobj = Instantiate (Resources.Load ("HighLightImg")) as GameObject;
	rdobj.transform.SetParent (GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn [i].transform.parent);
	rdobj.transform.localScale = new Vector3 (1f, 1f, 1f);
	rdobj.transform.position = GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn [i].transform.position;
	Destroy (rdobj, 2f);
				}
			}
		}
	}


	if (Card4) {
	for (int i = 0; i < GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn.Length; i++) {
	if (i != 12) {
	if (ball.transform.GetComponent<Image> ().sprite.name == GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn [i].GetComponentInChildren<Text> ().text) {
	GameObject rdobj = Instantiate (Resources.Load ("HighLightImg")) as GameObject;
	rdobj.transform.SetParent (GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn [i].transform.parent);
	rdobj.transform.localScale = new Vector3 (1f, 1f, 1f);
	rdobj.transform.position = GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn [i].transform.position;
	Destroy (rdobj, 2f);
				}
			}
		}
	}

rnd = 0;
}

}


	/// <summary>
	/// Handles a tap on a card-1 cell. index comes from the button's click event and is stored in
	/// btnfalse for the pattern checks, so it must use the same numbering as the ptr lists. Child
	/// count 1 means the cell holds only its number Text; 2 means a coin box or instant-win object
	/// sits before it as first sibling. A tap is right only if the number was drawn and not yet
	/// daubed.
	/// </summary>
	public void BtnCLickEvent(int index){
int childcount = EventSystem.current.currentSelectedGameObject.transform.childCount;

if (childcount == 1) {
if (ansnamelist.Contains (EventSystem.current.currentSelectedGameObject.transform.GetChild (0).GetComponent<Text> ().text)) {

AS1.clip = CurrectAS;
AS1.Play ();
GameObject staegameobj = Instantiate (Resources.Load ("starclickParty")) as GameObject;
staegameobj.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
Destroy (staegameobj, 0.5f);

GameObject rd = Instantiate (Resources.Load ("rdimg")) as GameObject;
// rdimg becomes the first sibling, pushing the number Text from child 0 to child 1, which is why
// the removal below reads child 1.
rd.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
rd.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
rd.transform.SetAsFirstSibling ();


ansnamelist.Remove (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).GetComponent<Text> ().text);


// A daubed cell cannot be tapped again, and its extra child keeps it out of power-up placement,
// which needs childCount 1.
EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button> ().interactable = false;



// Each daub is one XP for the results label and one in stored XpPrefs, where Update turns every 30
// into a level.
xpcoincount = xpcoincount + 1;
PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") + 1);
TotalDaubsCount = TotalDaubsCount + 1;
btnfalse.Add (index);
// A daub that completes a pattern wins right here, without the BINGO button.
Checkpattern ();
// Each right daub pushes the power meter one stage, unless the bar is still draining.
ISseek = true;
if (!iswaitloseamount) {
StartCoroutine (FillAmt ());
}
} else {
AS1.clip = WrongAS;
AS1.Play ();
// At most one wrong mark exists at a time: it is found by name and lasts 0.15 s.
if (!GameObject.Find ("wrongimg")) {
GameObject wrongimg = new GameObject ("wrongimg");
wrongimg.AddComponent<Image> ();
wrongimg.GetComponent<Image> ().sprite = wronging;
wrongimg.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
wrongimg.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
wrongimg.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.9f, 0.9f, 0f);
wrongimg.transform.SetAsFirstSibling ();
Destroy (wrongimg, 0.15f);
					}
				}
} else if (childcount == 2) {
	// With a bonus object at child 0 the number Text is child 1; once rdimg is inserted first, the
	// bonus moves to child 1 and the number to child 2, as read below.
	if (ansnamelist.Contains (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).GetComponent<Text> ().text)) {
		GameObject rd = Instantiate (Resources.Load ("rdimg")) as GameObject;
		rd.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
		rd.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
		rd.transform.SetAsFirstSibling ();

		ansnamelist.Remove (EventSystem.current.currentSelectedGameObject.transform.GetChild (2).GetComponent<Text> ().text);

		xpcoincount = xpcoincount + 1;
		PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") + 1);
		TotalDaubsCount = TotalDaubsCount + 1;
		btnfalse.Add (index);
		Checkpattern ();

		// Coin box: one coin, paid out in the results.
		if (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).gameObject.name == "CoinBoxObj(Clone)") {
			AS1.clip = CoinAS;
			AS1.Play ();

			GameObject staregm = Instantiate (Resources.Load ("starparticleobje")) as GameObject;
			staregm.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
			staregm.transform.localPosition = Vector3.zero;
			staregm.transform.localScale = Vector3.one;
			Destroy (staregm, 0.5f);

			singlecoin = singlecoin + 1;
		}

		// Instant win: counts as a win for card 1 and goes through WaitInstantWin, not
		// WinPattrern.
		if (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).gameObject.name == "InstantWin(Clone)") {
			instantwincount = 1;
			zx = 1;
			instantclickcount++;
			GameAreWin (1);		
		}
		// The spent bonus object is removed, leaving rdimg and the number.
		Destroy (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).gameObject);
		EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button> ().interactable = false;

		ISseek = true;
		if (!iswaitloseamount) {
		StartCoroutine (FillAmt ());
		}
	} else {
		AS1.clip = WrongAS;
		AS1.Play ();
		if (!GameObject.Find ("wrongimg")) {
			GameObject wrongimg = new GameObject ("wrongimg");
			wrongimg.AddComponent<Image> ();
			wrongimg.GetComponent<Image> ().sprite = wronging;
			wrongimg.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
			wrongimg.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
			wrongimg.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.9f, 0.9f, 0f);
			wrongimg.transform.SetAsFirstSibling ();
			Destroy (wrongimg, 0.15f);
		}
	}
}
}





	/// <summary>
	/// Advances the power meter once per frame, restarting itself until a mark is reached. Stage 0
	/// adds 1 per second up to 0.5 (about 0.5 s from empty); stage 1 adds 2 per second up to 1
	/// (about 0.25 s) and then rolls a reward. Each stage ends by clearing ISseek, so it takes its
	/// own daub: from an empty bar, two daubs charge it. The chain also ends once the button is
	/// clickable.
	/// </summary>
	public IEnumerator FillAmt(){
			yield return new WaitForEndOfFrame ();
				if (!seekbarobj.GetComponent<Button> ().interactable && ISseek) {
					if (seekcount == 0) {
						seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount += 1f * Time.deltaTime;
						if (seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount >= 0.5f) {
							seekbarobj.transform.GetChild (2).GetComponent<Image> ().color = new Color (0f, 0f, 0f);
							seekcount++;
							ISseek = false;
						}
					StartCoroutine (FillAmt ());
					} else if (seekcount == 1) {
						seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount += 2f * Time.deltaTime;
						if (seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount >= 1) {
							seekbarobj.transform.GetChild (3).GetComponent<Image> ().color = new Color (0f, 0f, 0f);
							StartCoroutine (PowerUpCRT ());
							ISseek = false;
						}
					StartCoroutine (FillAmt ());
					}

				}

	}


	/// <summary>
	/// Rolls a reward 0.2 s after the bar fills. Random.Range(1, 101) gives 1–100: 1–80 is a coin
	/// box for every card, 96–100 an instant win for every card, and 81–95 picks double XP or
	/// double coins with equal odds, falling back to a coin box if that doubler was already given.
	/// Example: roll 88, then 1 with as2 false, gives double coins. Making the button clickable
	/// stops FillAmt.
	/// </summary>
	private IEnumerator PowerUpCRT(){
	yield return new WaitForSeconds (0.2f);
	rndpw = Random.Range (1, 101);
	if (rndpw <= 80) {
	seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = CoinIcon;
	seekbarobj.GetComponent<Image> ().sprite = pwsp1;
	seekbarobj.transform.GetChild (0).gameObject.SetActive(false);
	seekbarobj.transform.GetChild (1).gameObject.SetActive(true);
	iscoin = true;
	iscoin2 = true;
	iscoin3 = true;
	iscoin4 = true;
	} else if (rndpw > 80 && rndpw <= 95) {
	int rnd = Random.Range (0, 2);
	if(rnd == 0 && !as1){
	seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = TwoXPIcon;
	seekbarobj.GetComponent<Image> ().sprite = pwsp2;
	seekbarobj.transform.GetChild (0).gameObject.SetActive(false);
	seekbarobj.transform.GetChild (1).gameObject.SetActive(true);
	isxp2 = true;
	as1 = true;
	} else if(rnd == 1 && !as2){
	seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = TwoXCoinIcon;
	seekbarobj.GetComponent<Image> ().sprite = pwsp3;
	seekbarobj.transform.GetChild (0).gameObject.SetActive(false);
	seekbarobj.transform.GetChild (1).gameObject.SetActive(true);
	is2xcoin = true;
	as2 = true;
	}  else {
	seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = CoinIcon;
	seekbarobj.GetComponent<Image> ().sprite = pwsp1;
	seekbarobj.transform.GetChild (0).gameObject.SetActive(false);
	seekbarobj.transform.GetChild (1).gameObject.SetActive(true);
	iscoin = true;
	iscoin2 = true;
	iscoin3 = true;
	iscoin4 = true;
	}
	} else if (rndpw > 95 && rndpw <= 100) {
	seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = InstanceWinIcon;
	seekbarobj.GetComponent<Image> ().sprite = pwsp4;
	seekbarobj.transform.GetChild (0).gameObject.SetActive(false);
	seekbarobj.transform.GetChild (1).gameObject.SetActive(true);
	isinstantwin = true;
	isinstantwin2 = true;
	isinstantwin3 = true;
	isinstantwin4 = true;
	}
	seekbarobj.GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Drains the bar after a use at 0.3 per second until it is at or below 0.08, about 3 s from
	/// full; it also stops if the button becomes clickable.
	/// </summary>
	private IEnumerator WaitLoseFillAmountOfSeekBar(){
	yield return new WaitForEndOfFrame ();
	if (!seekbarobj.GetComponent<Button> ().interactable && iswaitloseamount) {
	seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount -= 0.3f * Time.smoothDeltaTime;
		if (seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount <= 0.08f) {
		iswaitloseamount = false;
		}
	StartCoroutine (WaitLoseFillAmountOfSeekBar ());
	}

	}
	/// <summary>
	/// Spends one stored power life on the reward PowerUpCRT rolled. With no lives it opens the
	/// store's not-enough-power canvas and pauses the round instead. Objects are placed when no
	/// doubler is pending; otherwise the pending doubler is applied, double XP ahead of double
	/// coins.
	/// </summary>
	public void SeekBtnClick(){
	AS1.clip = SeekBtnAS;
	AS1.Play ();
	if (PlayerPrefs.GetInt ("LifeforPower") > 0) {
	PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") - 1);
	seekbarobj.GetComponent<Button>().interactable = false;
	seekbarobj.transform.GetChild (1).gameObject.SetActive(false);
	seekbarobj.GetComponent<Image> ().sprite = obtnsp;
	iswaitloseamount = true;
	// Turns the two stage markers back from black.
	seekbarobj.transform.GetChild (2).GetComponent<Image> ().color = new Color (255, 255f, 255f);
	seekbarobj.transform.GetChild (3).GetComponent<Image> ().color = new Color (255f, 255f, 255f);
	seekbarobj.transform.GetChild (0).gameObject.SetActive(true);
	StartCoroutine (WaitLoseFillAmountOfSeekBar ());
	// The next charge starts again at stage 0.
	seekcount = 0;
	
	GameObject staegameobj = Instantiate (Resources.Load ("starclickParty")) as GameObject;
	staegameobj.transform.position = seekbarobj.transform.position;
	Destroy (staegameobj, 0.5f);

		if (!is2xcoin && !isxp2) {
			if (Card1) {
		// Up to allbtn.Length random tries for a free cell, one holding only its number Text; the
		// centre is redrawn away. The first free cell gets the coin box if one is pending,
		// otherwise the instant-win object, and the loop stops. If every try lands on a taken
		// cell, nothing is placed and the flag stays set.
		for (int i = 0; i < allbtn.Length; i++) {
						coinboxint = Random.Range (0, allbtn.Length);
						while (coinboxint == 12) {
							coinboxint = Random.Range (0, allbtn.Length);	
						}
						if (allbtn [coinboxint].transform.childCount == 1) {
							if (iscoin) {
					GameObject coinbox = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
					coinbox.transform.SetParent (allbtn [coinboxint].transform);
					coinbox.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					coinbox.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1.2f);
					coinbox.transform.SetAsFirstSibling ();
					iscoin = false;
					break;
							} else if (isinstantwin) {
					GameObject insntobj = Instantiate (Resources.Load ("InstantWin")) as GameObject;
					insntobj.transform.SetParent (allbtn [coinboxint].transform);
					insntobj.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					insntobj.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.4f, 0.4f, 0.4f);
					insntobj.transform.SetAsFirstSibling ();
					isinstantwin = false;
					break;
							}
						} else {
							coinboxint = Random.Range (0, allbtn.Length);
							while (coinboxint == 12) {
							coinboxint = Random.Range (0, allbtn.Length);	
							}
						}

				}

				}
				// Cards 2–4 repeat the placement on the other scripts' buttons, storing the chosen
				// cell in their coinboxint fields.
				if (Card2) {
		for (int i = 0; i < GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn.Length; i++) {
			GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2 = Random.Range (0, GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn.Length);
			while (GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2 == 12) {
			GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2 = Random.Range (0, GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn.Length);	
			}
			if (GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn [GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2].transform.childCount == 1) {
				if (iscoin2) {
					GameObject coinbox = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
					coinbox.transform.SetParent (GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn [GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2].transform);
					coinbox.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					coinbox.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1.2f);
					coinbox.transform.SetAsFirstSibling ();
					iscoin2 = false;
					break;
				} else if (isinstantwin2) {
					GameObject insntobj = Instantiate (Resources.Load ("InstantWin")) as GameObject;
					insntobj.transform.SetParent (GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn [GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2].transform);
					insntobj.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					insntobj.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.4f, 0.4f, 0.4f);
					insntobj.transform.SetAsFirstSibling ();
					isinstantwin2 = false;

					break;
				}
			} else {
				GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2 = Random.Range (0, GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn.Length);
				while (GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2 == 12) {
			GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().coinboxint2 = Random.Range (0, GameObject.Find("SceneManagerCard2").GetComponent<MainGameCard2Script>().allbtn.Length);	
			}

			}


		}

		}

				if (Card3) {
		for (int i = 0; i < GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn.Length; i++) {
			GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3 = Random.Range (0, GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn.Length);
			while (GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3 == 12) {
			GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3 = Random.Range (0, GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn.Length);	
			}
			if (GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn [GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3].transform.childCount == 1) {
				if (iscoin3) {
					GameObject coinbox = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
					coinbox.transform.SetParent (GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn [GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3].transform);
					coinbox.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					coinbox.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1.2f);
					coinbox.transform.SetAsFirstSibling ();
					iscoin3 = false;
					break;
				} else if (isinstantwin3) {
					GameObject insntobj = Instantiate (Resources.Load ("InstantWin")) as GameObject;
					insntobj.transform.SetParent (GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn [GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3].transform);
					insntobj.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					insntobj.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.4f, 0.4f, 0.4f);
					insntobj.transform.SetAsFirstSibling ();
					isinstantwin3 = false;

					break;
				}
			} else {
				GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3 = Random.Range (0, GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn.Length);
				while (GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3 == 12) {
			GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().coinboxint3 = Random.Range (0, GameObject.Find("SceneManagerCard3").GetComponent<MainGameCard3Script>().allbtn.Length);	
			}

			}


		}


		}


				if (Card4) {
		for (int i = 0; i < GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn.Length; i++) {
			GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4 = Random.Range (0, GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn.Length);
			while (GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4 == 12) {
			GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4 = Random.Range (0, GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn.Length);	
			}
			if (GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn [GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4].transform.childCount == 1) {
				if (iscoin4) {
					GameObject coinbox = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
					coinbox.transform.SetParent (GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn [GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4].transform);
					coinbox.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					coinbox.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1.2f);
					coinbox.transform.SetAsFirstSibling ();
					iscoin4 = false;
					break;
				} else if (isinstantwin4) {
					GameObject insntobj = Instantiate (Resources.Load ("InstantWin")) as GameObject;
					insntobj.transform.SetParent (GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn [GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4].transform);
					insntobj.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					insntobj.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.4f, 0.4f, 0.4f);
					insntobj.transform.SetAsFirstSibling ();
					isinstantwin4 = false;

					break;
				}
			} else {
				GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4 = Random.Range (0, GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn.Length);
				while (GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4 == 12) {
			GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().coinboxint4 = Random.Range (0, GameObject.Find("SceneManagerCard4").GetComponent<MainGameCard4Script>().allbtn.Length);	
			}

			}


		}

		}

		} else if(isxp2){
		xxpcircle[0].GetComponent<Image>().sprite = xpcoin;

		twoxpcount = 1;
		// Double XP doubles the stored total at once, e.g. 12 becomes 24; twoxpcount only doubles
		// the XP shown on the results.
		PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs")*2);
		isxp2 = false;

		} else if (is2xcoin) {
		xxpcircle[1].GetComponent<Image>().sprite = xcoin;

		// Double coins is paid later: the results double singlecoin only, not the bingo coins.
		twoxcoincount = 1;
		is2xcoin = false;

		}


	} else {
	GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughPowerCan.gameObject.SetActive(true);
	IsStop = true;
	}

	}






		/// <summary>
		/// The BINGO button. A complete pattern has already been reported by the daub that made it,
		/// and a card that already won is ignored by WinPattrern without a penalty, so the press
		/// has an effect of its own mainly when no pattern is complete: ischk then makes
		/// Checkpattern start card 1's penalty.
		/// </summary>
		public void BingoBtnClick(){
AS1.clip = TapAS;
AS1.Play ();

				ischk = true;

Checkpattern ();
		}


		/// <summary>
		/// Tests card 1's 20 patterns in order. For pattern k, counter pk grows by one for each
		/// daubed index found in ptrk (the inner break counts each daub once), and when pk equals
		/// ptrk.Count the pattern is complete. Example: with a five-cell pattern whose five cells
		/// are all in btnfalse, pk reaches 5 and WinPattrern(k, 1) runs. The first complete pattern
		/// wins and the method returns; if none is complete and ischk is set, the penalty is
		/// requested. Counters are zeroed on every exit.
		/// </summary>
		public void Checkpattern(){
		
		for (int i = 0; i < btnfalse.Count; i++) {

		for (int j = 0; j < ptr1.Count; j++) {
		if (btnfalse [i] == ptr1 [j]) {
		p1++;
		break;
			}
			}

		// Checked after each daub, so completion is caught as soon as the last needed index is
		// counted.
		if (p1 == ptr1.Count) {
		WinPattrern (1, 1);
			p1 = 0;
			p2 = 0;
			p3 = 0;
			p4 = 0;
			p5 = 0;
			p6 = 0;
			p7 = 0;
			p8 = 0;
			p9 = 0;
			p10 = 0;
			p11 = 0;
			p12 = 0;
			p13 = 0;
			p14 = 0;
			p15 = 0;
			p16 = 0;
			p17 = 0;
			p18 = 0;
			p19 = 0;
			p20 = 0;
			return;
		}

	}

		// Patterns 2–20 repeat the same test with their own list and counter.
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr2.Count; j++) {
			if (btnfalse [i] == ptr2 [j]) {
				p2++;
				break;
				}
			}

			if (p2 == ptr2.Count) {
				WinPattrern (2, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr3.Count; j++) {
			if (btnfalse [i] == ptr3 [j]) {
				p3++;
				break;
				}
			}

			if (p3 == ptr3.Count) {
				WinPattrern (3, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr4.Count; j++) {
			if (btnfalse [i] == ptr4 [j]) {
				p4++;
				break;
				}
			}

			if (p4 == ptr4.Count) {
				WinPattrern (4, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr5.Count; j++) {
			if (btnfalse [i] == ptr5 [j]) {
				p5++;
				break;
				}
			}

			if (p5 == ptr5.Count) {
				WinPattrern (5, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr6.Count; j++) {
			if (btnfalse [i] == ptr6 [j]) {
				p6++;
				break;
				}
			}

			if (p6 == ptr6.Count) {
				WinPattrern (6, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr7.Count; j++) {
			if (btnfalse [i] == ptr7 [j]) {
				p7++;
				break;
				}
			}

			if (p7 == ptr7.Count) {
				WinPattrern (7, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr8.Count; j++) {
			if (btnfalse [i] == ptr8 [j]) {
				p8++;
				break;
				}
			}

			if (p8 == ptr8.Count) {
				WinPattrern (8, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr9.Count; j++) {
			if (btnfalse [i] == ptr9 [j]) {
				p9++;
				break;
				}
			}

			if (p9 == ptr9.Count) {
				WinPattrern (9, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr10.Count; j++) {
			if (btnfalse [i] == ptr10 [j]) {
				p10++;
				break;
				}
			}

			if (p10 == ptr10.Count) {
				WinPattrern (10, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}


		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr11.Count; j++) {
			if (btnfalse [i] == ptr11 [j]) {
				p11++;
				break;
				}
			}

			if (p11 == ptr11.Count) {
				WinPattrern (11, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr12.Count; j++) {
			if (btnfalse [i] == ptr12 [j]) {
				p12++;
				break;
				}
			}

			if (p12 == ptr12.Count) {
				WinPattrern (12, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr13.Count; j++) {
			if (btnfalse [i] == ptr13 [j]) {
				p13++;
				break;
				}
			}

			if (p13 == ptr13.Count) {
				WinPattrern (13, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr14.Count; j++) {
			if (btnfalse [i] == ptr14 [j]) {
				p14++;
				break;
				}
			}

			if (p14 == ptr14.Count) {
				WinPattrern (14, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr15.Count; j++) {
			if (btnfalse [i] == ptr15 [j]) {
				p15++;
				break;
				}
			}

			if (p15 == ptr15.Count) {
				WinPattrern (15, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr16.Count; j++) {
			if (btnfalse [i] == ptr16 [j]) {
				p16++;
				break;
				}
			}

			if (p16 == ptr16.Count) {
				WinPattrern (16, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr17.Count; j++) {
			if (btnfalse [i] == ptr17 [j]) {
				p17++;
				break;
				}
			}

			if (p17 == ptr17.Count) {
				WinPattrern (17, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr18.Count; j++) {
			if (btnfalse [i] == ptr18 [j]) {
				p18++;
				break;
				}
			}

			if (p18 == ptr18.Count) {
				WinPattrern (18, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr19.Count; j++) {
			if (btnfalse [i] == ptr19 [j]) {
				p19++;
				break;
				}
			}

			if (p19 == ptr19.Count) {
				WinPattrern (19, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}
		for (int i = 0; i < btnfalse.Count; i++) {

			for (int j = 0; j < ptr20.Count; j++) {
			if (btnfalse [i] == ptr20 [j]) {
				p20++;
				break;
				}
			}

			if (p20 == ptr20.Count) {
				WinPattrern (20, 1);
				p1 = 0;
				p2 = 0;
				p3 = 0;
				p4 = 0;
				p5 = 0;
				p6 = 0;
				p7 = 0;
				p8 = 0;
				p9 = 0;
				p10 = 0;
				p11 = 0;
				p12 = 0;
				p13 = 0;
				p14 = 0;
				p15 = 0;
				p16 = 0;
				p17 = 0;
				p18 = 0;
				p19 = 0;
				p20 = 0;
				return;
			}

		}

	// Reached only when no pattern is complete.
	if (ischk) {
	BedBingoStory (1);
	}

	p1=0;
	p2=0;
	p3=0;
	p4=0;
	p5=0;
	p6=0;
	p7=0;
	p8=0;
	p9=0;
	p10=0;
	p11=0;
	p12=0;
	p13=0;
	p14=0;
	p15=0;
	p16=0;
	p17=0;
	p18=0;
	p19=0;
	p20=0;





		}

/// <summary>
/// Each bingo is worth 20 card points and coins. bingoclickcount counts wins across cards so
/// WaitWin can tell when every card is finished. A card wins once: its completed pattern is found
/// again by later checks, which are ignored.
/// </summary>
public void WinPattrern(int ptrno,int cardwinNo){
				if (wincardlist.Contains (cardwinNo)) {
				return;
				}
				// The card is recorded before the branches, so any later call for it returns at
				// the check above.
				wincardlist.Add (cardwinNo);
				if (cardwinNo == 1) {
				bingowincount += 20;

				bingoclickcount++;
					StartCoroutine (WaitWin (cardwinNo));
				} else if (cardwinNo == 2) {
				bingoclickcount++;
				bingowincount += 20;

					StartCoroutine (WaitWin (cardwinNo));
				} else if (cardwinNo == 3) {
				bingoclickcount++;
				bingowincount += 20;
					StartCoroutine (WaitWin (cardwinNo));
				} else if (cardwinNo == 4) {
				bingoclickcount++;
				bingowincount += 20;
					StartCoroutine (WaitWin (cardwinNo));
				}

}


/// <summary>
/// Shows a bingo's result 1 s later and grants 3 power lives. Card 1 alone ends the round at once.
/// With 2–4 cards each win shows its own canvas, and the round ends once bingo wins plus instant
/// wins equal the number of cards; e.g. three cards with one instant win end on the second bingo.
/// Card sets other than 1, 1–2, 1–3 and 1–4 match no branch and get only the sound and lives.
/// </summary>
IEnumerator WaitWin(int bingono){
yield return new WaitForSeconds (1f);
AS1.clip = WinAS;
AS1.Play ();
PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") + 3);

if (Card1 && !Card2 && !Card3 && !Card4) {
IsStop = true;
CancelInvoke ("BallCreate");
WinCan.gameObject.SetActive (true);
// The results follow 2 s later through WaitLoseCanLoad.
StartCoroutine (WaitLoseCanLoad ());
} else if (Card1 && Card2 && !Card3 && !Card4) {
	// Two cards, first win: only that card's canvas shows and drawing goes on.
	if (bingono == 1 && bingoclickcount == 1 && instantclickcount == 0) {
		WinCan.gameObject.SetActive (true);
	} else if (bingono == 2 && bingoclickcount == 1 && instantclickcount == 0) {
		WinCan2.gameObject.SetActive (true);
	} else if (bingoclickcount == 2) {
		// Second bingo: any canvas not yet shown is turned on and drawing stops.
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		WinCan.gameObject.SetActive (true);
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 1 && bingowincount > 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}
} else if (Card1 && Card2 && Card3 && !Card4) {
	// With three cards, a win below the total shows only its own canvas: the terms cover the first
	// or second bingo with no instant win, or the first bingo after one instant win.
	if (bingono == 1 && bingoclickcount > 0 && bingoclickcount < 3 && instantclickcount == 0  || bingono == 1 && bingoclickcount == 1 && instantclickcount == 1) {
		WinCan.gameObject.SetActive (true);
	} else if (bingono == 2 && bingoclickcount > 0 && bingoclickcount < 3 && instantclickcount == 0 || bingono == 2 && bingoclickcount == 1 && instantclickcount == 1) {
		WinCan2.gameObject.SetActive (true);
	} else if (bingono == 3 && bingoclickcount > 0 && bingoclickcount < 3 && instantclickcount == 0 || bingono == 3 && bingoclickcount == 1 && instantclickcount == 1) {
		WinCan3.gameObject.SetActive (true);
	} else if (bingoclickcount == 3 && instantclickcount == 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		WinCan.gameObject.SetActive (true);
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 1 && bingoclickcount == 2) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 2 && bingoclickcount == 1) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}
} else if (Card1 && Card2 && Card3 && Card4) {
	// With four cards, a win below the total shows only its own canvas; each term is a mix of
	// bingos and instant wins that adds up to less than four.
	if (bingono == 1 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0 || bingono == 1 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1 || bingono == 1 && bingoclickcount == 1 && instantclickcount == 2) {
		WinCan.gameObject.SetActive (true);
	} else if (bingono == 2 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0 || bingono == 2 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1 || bingono == 2 && bingoclickcount == 1 && instantclickcount == 2) {
		WinCan2.gameObject.SetActive (true);
	} else if (bingono == 3 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0 || bingono == 3 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1 || bingono == 3 && bingoclickcount == 1 && instantclickcount == 2) {
		WinCan3.gameObject.SetActive (true);
	} else if (bingono == 4 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0 || bingono == 4 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1 || bingono == 4 && bingoclickcount == 1 && instantclickcount == 2) {
		WinCan4.gameObject.SetActive (true);
	} else if (bingoclickcount == 4 && instantclickcount == 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		WinCan.gameObject.SetActive (true);
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 1 && bingoclickcount == 3) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 2 && bingoclickcount == 2) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}else if (instantclickcount == 3 && bingoclickcount == 1) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}
}
}


/// <summary>
/// Runs the instant-win result for the given card 1 s later.
/// </summary>
public void GameAreWin(int instantcard){
StartCoroutine (WaitInstantWin (instantcard));
}

/// <summary>
/// Mirror of WaitWin for instant wins, with the counters swapped; the same sum rule ends the round,
/// e.g. four cards with two bingos end on the second instant win.
/// </summary>
IEnumerator WaitInstantWin(int instwincard){
yield return new WaitForSeconds (1f);
AS1.clip = WinAS;
AS1.Play ();
PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") + 3);

if (Card1 && !Card2 && !Card3 && !Card4) {
IsStop = true;
CancelInvoke ("BallCreate");
WinCan.gameObject.SetActive (true);
StartCoroutine (WaitLoseCanLoad ());
} else if (Card1 && Card2 && !Card3 && !Card4) {
	// bingowincount == 0 means no bingo yet, since it grows by 20 per bingo.
	if (instwincard == 1 && instantclickcount == 1 && bingowincount == 0) {
		WinCan.gameObject.SetActive (true);
	} else if (instwincard == 2 && instantclickcount == 1 && bingowincount == 0) {
		WinCan2.gameObject.SetActive (true);
	} else if (instantclickcount == 2 && bingowincount == 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 1 && bingowincount > 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}
} else if (Card1 && Card2 && Card3 && !Card4) {
	if (instwincard == 1 && instantclickcount > 0 && instantclickcount < 3 && bingowincount == 0 || instwincard == 1 && instantclickcount == 1 && bingoclickcount == 1) {
		WinCan.gameObject.SetActive (true);
	} else if (instwincard == 2 && instantclickcount > 0 && instantclickcount < 3 && bingowincount == 0 || instwincard == 2 && instantclickcount == 1 && bingoclickcount == 1) {
		WinCan2.gameObject.SetActive (true);
	} else if (instwincard == 3 && instantclickcount > 0 && instantclickcount < 3 && bingowincount == 0 || instwincard == 3 && instantclickcount == 1 && bingoclickcount == 1) {
		WinCan3.gameObject.SetActive (true);
	} else if (instantclickcount == 3 && bingowincount == 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 2 && bingoclickcount == 1) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}  else if (instantclickcount == 1 && bingoclickcount == 2) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}
} else if (Card1 && Card2 && Card3 && Card4) {
	if (instwincard == 1 && instantclickcount > 0 && instantclickcount < 4 && bingowincount == 0 || instwincard == 1 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1 || instwincard == 1 && instantclickcount == 1 && bingoclickcount == 2) {
		WinCan.gameObject.SetActive (true);
	} else if (instwincard == 2 && instantclickcount > 0 && instantclickcount < 4 && bingowincount == 0 || instwincard == 2 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1 || instwincard == 2 && instantclickcount == 1 && bingoclickcount == 2) {
		WinCan2.gameObject.SetActive (true);
	} else if (instwincard == 3 && instantclickcount > 0 && instantclickcount < 4 && bingowincount == 0 || instwincard == 3 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1 || instwincard == 3 && instantclickcount == 1 && bingoclickcount == 2) {
		WinCan3.gameObject.SetActive (true);
	} else if (instwincard == 4 && instantclickcount > 0 && instantclickcount < 4 && bingowincount == 0 || instwincard == 4 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1 || instwincard == 4 && instantclickcount == 1 && bingoclickcount == 2) {
		WinCan4.gameObject.SetActive (true);
	} else if (instantclickcount == 4 && bingowincount == 0) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 3 && bingoclickcount == 1) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	} else if (instantclickcount == 2 && bingoclickcount == 2) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}else if (instantclickcount == 1 && bingoclickcount == 3) {
		if (!WinCan.gameObject.activeSelf) {
			WinCan.gameObject.SetActive (true);
		}
		if (!WinCan2.gameObject.activeSelf) {
			WinCan2.gameObject.SetActive (true);
		}
		if (!WinCan3.gameObject.activeSelf) {
			WinCan3.gameObject.SetActive (true);
		}
		if (!WinCan4.gameObject.activeSelf) {
			WinCan4.gameObject.SetActive (true);
		}
		IsStop = true;
		CancelInvoke ("BallCreate");
		StartCoroutine (WaitLoseCanLoad ());
	}
}
}




/// <summary>
/// Results after a win, 2 s after the last canvas: shows the results canvas and an interstitial,
/// pays coins and adds card points and the bingo total. In each coin branch the payout is
/// singlecoin, doubled when twoxcoincount is 1, plus bingowincount; e.g. 4 coin boxes with double
/// coins and two bingos pay 8 + 40 = 48.
/// </summary>
IEnumerator WaitLoseCanLoad(){
yield return new WaitForSeconds (2f);
LoseCan.gameObject.SetActive (true);
Glob.ShowInter ();
if (PlayerPrefs.GetInt ("ratueusyes") == 0) {
RateusCam.SetActive (true);
}
// The branches split on double coins and on an instant win (zx); with an instant win and no bingo,
// bingowincount is 0, so the sum keeps the same form.
if (twoxcoincount == 0 && zx == 0) {
		PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin + bingowincount));
		WinCanText [0].text = "+" + (singlecoin + bingowincount).ToString ();

	} else if(twoxcoincount == 1 && zx == 0) {
	PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin * 2 + bingowincount ));
	WinCanText [0].text = "+" + (singlecoin*2 + bingowincount ).ToString ();
	}  else if(instantwincount == 1 && zx == 1 && bingowincount == 0) {
		if (twoxcoincount == 0) {
		PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + singlecoin);
		WinCanText [0].text = "+" + singlecoin.ToString ();
		} else {
		PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + singlecoin * 2);
		WinCanText [0].text = "+" + (singlecoin*2).ToString ();
		}
	} else if(instantwincount == 1 && zx == 1 && bingowincount > 0) {
		if (twoxcoincount == 0) {
		PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin + bingowincount ));
		WinCanText [0].text = "+" + (singlecoin + bingowincount ).ToString ();
		} else {
		PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin * 2 + bingowincount ));
		WinCanText [0].text = "+" + (singlecoin*2 + bingowincount ).ToString ();
		}

	}

// Sets the coin label again, with the same value, for the cases without an instant win.
if (twoxcoincount == 0 && zx == 0) {
WinCanText [0].text = "+" + (singlecoin + bingowincount).ToString ();
} else if (twoxcoincount == 1 && zx == 0) {
WinCanText [0].text = "+" + (singlecoin*2 + bingowincount ).ToString ();
}


// Card points grow by 20 per bingo; WaitLoadNext spends them on the next round.
PlayerPrefs.SetInt ("CardPoint", PlayerPrefs.GetInt ("CardPoint") + bingowincount);

WinCanText [1].text = bingowincount.ToString ();

	if (twoxpcount == 0) {
		WinCanText [2].text = "+" + xpcoincount.ToString ();
	} else {
		WinCanText [2].text = "+" + (xpcoincount*2).ToString ();
	}

WinCanText [3].text = TotalDaubsCount.ToString ();

WinCanText [4].text = (bingowincount / 20).ToString();
// The stored bingo total grows by this round's bingos: 40 adds 2.
PlayerPrefs.SetInt ("TotalBingo", PlayerPrefs.GetInt ("TotalBingo") + bingowincount / 20);
}

	/// <summary>
	/// Requests a penalty for card id 1–4; Update starts the matching countdown on its next
	/// unpaused frame. Other ids do nothing, and within this class only id 1 is passed.
	/// </summary>
	public void BedBingoStory(int id){
		if (id == 1) {
			isbedstory = true;
		}
		if (id == 2) {
			isbedstory2 = true;

		}
		if (id == 3) {
			isbedstory3 = true;
		}
		if (id == 4) {
			isbedstory4 = true;

		}
}
	/// <summary>
	/// Replays the round after 0.6 s if enough card points remain.
	/// </summary>
	public void PlayAgainBtnclick(){
	AS1.clip = TapAS;
	AS1.Play ();
	StartCoroutine (WaitLoadNext ());
	}
	/// <summary>
	/// Each card in play costs 10 card points, so 1 card needs 10 and 4 need 40. With enough points
	/// they are spent, TotalCardPlay grows by the card count and the scene reloads; otherwise the
	/// player goes back to scene 0. Example: three cards with 25 points return to scene 0.
	/// </summary>
	IEnumerator WaitLoadNext(){
	yield return new WaitForSeconds (0.6f);

		if (CardSelectScript.selectcard == 1) {
			if (PlayerPrefs.GetInt ("CardPoint") >= 10) {
				PlayerPrefs.SetInt ("CardPoint", PlayerPrefs.GetInt ("CardPoint") - 10);
				PlayerPrefs.SetInt ("TotalCardPlay", PlayerPrefs.GetInt ("TotalCardPlay") + 1);
				Application.LoadLevel (Application.loadedLevel);
			} else {
				
				StartCoroutine (WaitLoadBack ());
			}
		} else if(CardSelectScript.selectcard == 2){
			if (PlayerPrefs.GetInt ("CardPoint") >= 20) {
				PlayerPrefs.SetInt ("CardPoint", PlayerPrefs.GetInt ("CardPoint") - 20);
				PlayerPrefs.SetInt ("TotalCardPlay", PlayerPrefs.GetInt ("TotalCardPlay") + 2);
				Application.LoadLevel (Application.loadedLevel);
			} else {
				StartCoroutine (WaitLoadBack ());
			}
		} else if(CardSelectScript.selectcard == 3){
			if (PlayerPrefs.GetInt ("CardPoint") >= 30) {
				PlayerPrefs.SetInt ("CardPoint", PlayerPrefs.GetInt ("CardPoint") - 30);
				PlayerPrefs.SetInt ("TotalCardPlay", PlayerPrefs.GetInt ("TotalCardPlay") + 3);
			Application.LoadLevel (Application.loadedLevel);
			} else {
			StartCoroutine (WaitLoadBack ());
				}
		} else if(CardSelectScript.selectcard == 4){
			if (PlayerPrefs.GetInt ("CardPoint") >= 40) {
				PlayerPrefs.SetInt ("CardPoint", PlayerPrefs.GetInt ("CardPoint") - 40);
				PlayerPrefs.SetInt ("TotalCardPlay", PlayerPrefs.GetInt ("TotalCardPlay") + 4);
				Application.LoadLevel (Application.loadedLevel);
			} else {
				StartCoroutine (WaitLoadBack ());
		}
		}
	}

	/// <summary>
	/// Toggles the number board: reads IsBord from the board's parent Animator, sets the opposite
	/// and swaps the button sprite to match.
	/// </summary>
	public void NumberBordBtnClick(){
	AS.clip = TapAS;
	AS.Play ();
	if (!alltext.transform.parent.GetComponent<Animator> ().GetBool ("IsBord")) {
	BordBtn.GetComponent<Image> ().sprite = BordBtnDown;
	alltext.transform.parent.GetComponent<Animator>().SetBool("IsBord",true);
	
	} else {
	BordBtn.GetComponent<Image> ().sprite = BordBtnUp;
	alltext.transform.parent.GetComponent<Animator>().SetBool("IsBord",false);
	
	}	
	}

	/// <summary>
	/// Pausing only sets IsStop and opens the canvas; the scheduled draws keep firing and skip
	/// themselves, and coroutines such as the penalty countdown keep running.
	/// </summary>
	public void PuaseBtnClick(){
	IsStop = true;
	AS1.clip = TapAS;
	AS1.Play ();
	PuaseCan.gameObject.SetActive (true);
	PuaseCan.GetComponent<Animator> ().SetBool ("IsGo", true);
	}

	/// <summary>
	/// Unpauses only after the close animation, in WaitPauseClose.
	/// </summary>
	public void PuaseBackToGameBtnClick(){
	AS1.clip = TapAS;
	AS1.Play ();
	PuaseCan.GetComponent<Animator> ().SetBool ("IsGo", false);
	StartCoroutine (WaitPauseClose());
	}
	IEnumerator WaitPauseClose(){
	yield return new WaitForSeconds (0.5f);
	PuaseCan.gameObject.SetActive (false);
	IsStop = false;
	}
	/// <summary>
	/// Leaves for scene 0 without paying this round's coins.
	/// </summary>
	public void PuaseGoToLobbyBtnClick(){
	AS1.clip = TapAS;
	AS1.Play ();
	PuaseCan.GetComponent<Animator> ().SetBool ("IsGo", false);
	StartCoroutine (WaitLoadBack());
	}
	/// <summary>
	/// Opens the exit dialog and pauses; unlike the Escape path it leaves exitshown at 0.
	/// </summary>
	public void HomeBtnClick(){
	AS1.clip = TapAS;
	AS1.Play ();
	ExitCan.gameObject.SetActive (true);
	ExitCan.GetComponent<Animator> ().SetBool ("IsGo", true);
	IsStop = true;
	}
		/// <summary>
		/// Hides the rating prompt; it returns after the next round while ratueusyes is 0.
		/// </summary>
		public void CLoseRateUs(){
		RateusCam.SetActive (false);
		}

	/// <summary>
	/// Stores ratueusyes = 1 so the prompt is not shown again, opens the external page and hides
	/// the prompt.
	/// </summary>
	public void RateUs(){
	PlayerPrefs.SetInt ("ratueusyes", 1);
	Application.OpenURL ("market://details?id=com.example.app");
	RateusCam.SetActive (false);
	}
}
