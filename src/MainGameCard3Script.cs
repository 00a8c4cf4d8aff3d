/*
 * Builds and runs one 5×5 number card. At start it deals 25 distinct numbers from 1 to 75 onto the
 * buttons in allbtn, five per column, each column taking its own band of fifteen numbers. It
 * reports those numbers to the MainGameCard1Script on the SceneManagerCard1 object and puts a coin
 * box on one random cell other than the centre. Taps go to BtnCLickEvent, which checks the cell's
 * text against that script's ansnamelist3, marks a hit, updates the shared counters and sounds,
 * records the button index in btnfalse and then calls Checkpattern. Checkpattern compares btnfalse
 * with the shared lists ptr1 to ptr20 and reports the first fully covered one through WinPattrern;
 * BingoBtnClick runs the same check with ischk3 set, so a check that finds nothing reaches
 * BedBingoStory. Shared state is reached through GameObject.Find("SceneManagerCard1") on each use,
 * so that object and its script must exist whenever these methods run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


/// <summary>
/// One card of the game; every call into the shared script passes 3, the same number carried by
/// this card's fields ischk3, coinboxint3, ansnamelist3 and ListAnsForAllButton3.
/// </summary>
public class MainGameCard3Script : MonoBehaviour
{
    
   
    /// <summary>
    /// Pool of candidate numbers filled by SetNoOnButton. Index n starts out holding n + 1, so
    /// indices 0–74 hold 1–75. A drawn entry is overwritten with 0, which is how the draw loop
    /// recognises numbers already used.
    /// </summary>
    public List<int> rownolist = new List<int>();


    /// <summary>
    /// Indices of the buttons marked by a correct tap, in tap order, as passed to BtnCLickEvent.
    /// Checkpattern counts how many of them fall inside each shared pattern list.
    /// </summary>
    public List<int> btnfalse = new List<int>();

    


    /// <summary>
    /// Card buttons in column-major order: positions 0–4 are the first column, 5–9 the second, and
    /// so on. SetNoOnButton writes to positions 0–24, so at least 25 are needed, and each must
    /// start with a Text as its only child.
    /// </summary>
    public GameObject[] allbtn;

    /// <summary>
    /// Index into allbtn of the cell that gets the coin box, drawn from 0 to allbtn.Length − 1 with
    /// 12, the centre cell, excluded.
    /// </summary>
    public int coinboxint3;
    /// <summary>
    /// Set by BingoBtnClick and not cleared anywhere in this class. Once it is true, any later
    /// Checkpattern call that finds no complete pattern, including calls from ordinary taps,
    /// reaches BedBingoStory(3).
    /// </summary>
    public bool ischk3;


    /// <summary>
    /// One match counter per pattern, p1 for ptr1 through p20 for ptr20. Each exit path of
    /// Checkpattern zeroes the counters raised up to that point, so a new call starts counting from
    /// zero.
    /// </summary>
    public int p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20;



    /// <summary>
    /// Deals the card once the component starts; SceneManagerCard1 must already be in the scene by
    /// then.
    /// </summary>
    void Start()
    {
        SetNoOnButton();
    }

    // Update is called once per frame
    void Update()
    {
             
    }
    /// <summary>
    /// Deals the card and places the coin box. It draws numbers column by column and writes each
    /// one to its button. It also appends each number to the shared ListAnsForAllButton3, in the
    /// same order as the buttons, and then drops the centre entry.
    /// </summary>
    public void SetNoOnButton()
    {
        // Appends 1..75 to rownolist. The draw below indexes only the first 75 entries.
        for (int i = 1; i < 76; i++)
        {
            rownolist.Add(i);
        }
        int count = 0;
        // The outer loop i is the column and the inner loop j is the row; count walks allbtn from
        // 0 to 24 in step with them.
        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                // Random.Range with int arguments excludes the upper bound. For i = 2 it returns
                // 30..44, the indices holding 31..45, so each column gets only its own band of
                // fifteen numbers.
                int numb = Random.Range((i * 15), ((i + 1) * 15));
                // Redraws while the picked entry is already zeroed. This always ends, because a
                // column takes just five of its fifteen numbers.
                while (rownolist[numb] == 0)
                {
                    numb = Random.Range((i * 15), ((i + 1) * 15));
                }
                // The button's first child is its Text. At this point the button has no other
                // children, so child 0 is the label.
                allbtn[count].transform.GetChild(0).GetComponent<Text>().text = rownolist[numb].ToString();

                // The shared list receives the numbers in button order, so before the RemoveAt
                // below, entry k matches allbtn[k].
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ListAnsForAllButton3.Add(rownolist[numb]);
                // Zeroing the entry stops the same number from being dealt twice.
                rownolist[numb] = 0;
                count++;
            }
        }
        // Entry 12 is the thirteenth number added: column i = 2, row j = 2, the centre cell. After
        // removal the list holds 24 numbers, and from index 12 on its entries sit one place below
        // their buttons. The centre button still shows its dealt number.
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ListAnsForAllButton3.RemoveAt(12);



        // Retries until the index is not 12, so the coin box never lands on the centre cell.
        coinboxint3 = Random.Range(0, allbtn.Length);
        while (coinboxint3==12)
        {
            coinboxint3 = Random.Range(0, allbtn.Length);
        }

        // The coin box is a prefab loaded from a Resources folder under the name CoinBoxObj; its
        // instance name becomes "CoinBoxObj(Clone)", which BtnCLickEvent checks for.
        GameObject coinbox = Instantiate(Resources.Load("CoinBoxObj") as GameObject);
        coinbox.transform.SetParent(allbtn[coinboxint3].transform);
        coinbox.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        coinbox.transform.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1);
        // Making the coin box child 0 pushes the label to child 1. BtnCLickEvent relies on exactly
        // this layout when a button has two children.
        coinbox.transform.SetAsFirstSibling();


       
    }

    /// <summary>
    /// Handles a tap on a card button. The button comes from
    /// EventSystem.current.currentSelectedGameObject; index is used only as the value stored in
    /// btnfalse. A button with one child is a plain cell with its label at child 0. A button with
    /// two children has an extra object at child 0 and its label at child 1. Any other child count
    /// does nothing.
    /// </summary>
    public void BtnCLickEvent(int index)
    {
        // The child count picks the branch. Adding or removing children on a button changes which
        // branch it takes and which child indices hold the label.
        int childcount = EventSystem.current.currentSelectedGameObject.transform.childCount;

        if (childcount == 1)
        {
            // A tap counts as a hit only if the label text is present in the shared string list
            // ansnamelist3.
            if (GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist3.Contains(EventSystem.current.currentSelectedGameObject.transform.GetChild(0).GetComponent<Text>().text))
            {
                
                // Plays the hit clip on the shared AudioSource AS1, replacing whatever clip it
                // held.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().CurrectAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                // Short particle effect placed at the tapped button, removed after half a second.
                GameObject starparty = Instantiate(Resources.Load("starclickParty")) as GameObject;
                starparty.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
                Destroy(starparty, 0.5f);

                // The mark image becomes child 0 and moves the label to child 1, which is why the
                // removal below reads GetChild(1).
                GameObject img = Instantiate(Resources.Load("rdimg") as GameObject);
                img.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                img.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                img.transform.SetAsFirstSibling();





                // Removes the label text from ansnamelist3, so the same number cannot score again
                // on this card.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist3.Remove(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text);

                // Disabling the button blocks further taps on this cell, which keeps its index
                // from entering btnfalse a second time through normal input.
                EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button>().interactable = false;

                // Increments the shared daub and XP counters and adds one to the persistent
                // XpPrefs value stored in PlayerPrefs.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount + 1;

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount + 1;
                PlayerPrefs.SetInt("XpPrefs", PlayerPrefs.GetInt("XpPrefs") + 1);
                                

                // The index must be stored before Checkpattern runs, because Checkpattern reads
                // only btnfalse.
                btnfalse.Add(index);

                // Runs the pattern check with the new mark included.
                Checkpattern();

                // Sets ISseek on the shared script. FillAmt runs as a coroutine owned by this
                // component, and only while iswaitloseamount is false.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ISseek = true; 
                if (!GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().iswaitloseamount)
                {
                    StartCoroutine(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().FillAmt());    
                }

            }
            else
            {
                // On a miss, plays the wrong clip and briefly flashes the wronging sprite over the
                // button.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WrongAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                // Find searches the whole scene by name, so only one wrong image can exist at a
                // time across all cards. A second miss within its 0.15 s lifetime only plays the
                // sound.
                if (!GameObject.Find("wrongimg"))
                {
                    // Adding an Image gives the new object a RectTransform, which the
                    // anchoredPosition and localScale lines below require.
                    GameObject wrongimg = new GameObject("wrongimg");
                    wrongimg.AddComponent<Image>();
                    wrongimg.GetComponent<Image>().sprite = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().wronging;

                    wrongimg.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    wrongimg.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    wrongimg.transform.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.0f);
                    // The wrong image becomes child 0 until it is destroyed, so during those 0.15
                    // s the button has one more child than usual.
                    wrongimg.transform.SetAsFirstSibling();

                    Destroy(wrongimg, 0.15f);
                    
                }

            }
        }
        else if (childcount == 2)
        {
            // In this branch the extra object is child 0, so the label sits at child 1.
            if (GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist3.Contains(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text))
            {
                // A hit on a cell carrying an extra object plays the coin clip instead of the
                // plain hit clip.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().CoinAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                // Inserting the mark image as child 0 shifts the layout to mark (0), extra object
                // (1), label (2). The GetChild(2) removal and the GetChild(1) name checks and
                // Destroy below all depend on this order.
                GameObject img = Instantiate(Resources.Load("rdimg") as GameObject);
                img.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                img.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                img.transform.SetAsFirstSibling();


                // The label is now child 2; its text is removed from ansnamelist3 exactly as in
                // the one-child branch.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist3.Remove(EventSystem.current.currentSelectedGameObject.transform.GetChild(2).GetComponent<Text>().text);

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount + 1;

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount + 1;
                PlayerPrefs.SetInt("XpPrefs", PlayerPrefs.GetInt("XpPrefs") + 1);

                // Records the tap before Checkpattern, as in the one-child branch.
                btnfalse.Add(index);

                Checkpattern();

                // Identifies the coin box by its instance name. On a match it shows a star effect
                // for half a second and adds one to the shared singlecoin count.
                if (EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject.name == "CoinBoxObj(Clone)")
                {
                    GameObject star = Instantiate(Resources.Load("starparticleobje") as GameObject);
                    star.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    star.transform.localPosition = Vector3.zero;
                    star.transform.localScale = Vector3.one;
                    Destroy(star, 0.5f);

                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().singlecoin = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().singlecoin + 1;
                }

                // The InstantWin object is placed by MainGameCard1Script.SeekBtnClick. It is
                // recognised only by its clone name.
                if (EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject.name == "InstantWin(Clone)")
                {
                 // Sets instantwincount and zx to 1, increments instantclickcount and calls
                 // GameAreWin(3). Checkpattern has already run above, so any pattern win from this
                 // same tap is reported first.
                 GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantwincount = 1;
                 GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().zx = 1;

                 GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantclickcount = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantclickcount + 1;
                 GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().GameAreWin(3);
                }


                // Removes the extra object at child 1, whether it was a coin box, an InstantWin or
                // something else. Destroy takes effect at the end of the frame, so the child
                // indices used earlier in this call stay valid.
                Destroy(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject);

                // Disables the button so this cell cannot be scored again.
                EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button>().interactable = false;

                // Same ISseek and FillAmt step as in the one-child branch.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ISseek = true;
                if (!GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().iswaitloseamount)
                {
                    StartCoroutine(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().FillAmt());

                }
            }
            else
            {
                // The miss path matches the one-child branch: the wrong sound, plus a single
                // scene-wide wrong image lasting 0.15 s.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WrongAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                if (!GameObject.Find("wrongimg"))
                {
                    GameObject wrongimg = new GameObject("wrongimg");
                    wrongimg.AddComponent<Image>();
                    wrongimg.GetComponent<Image>().sprite = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().wronging;

                    wrongimg.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    wrongimg.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    wrongimg.transform.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.0f);
                    wrongimg.transform.SetAsFirstSibling();

                    // The flash image removes itself after 0.15 s, which brings the button back to
                    // its earlier child count.
                    Destroy(wrongimg, 0.15f);
                }

            }
        }
    }
   
    /// <summary>
    /// Handler for the card's Bingo button. It plays the tap clip, sets ischk3 and then runs the
    /// same pattern check used after every hit.
    /// </summary>
    public void BingoBtnClick()
    {
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TapAS;
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

        // Must be set before Checkpattern, because that method reads the flag only at its end.
        ischk3 = true;
        Checkpattern();        
    }
    /// <summary>
    /// Checks the marked indices against the shared pattern lists ptr1 to ptr20 in that order. For
    /// each list it counts how many entries of btnfalse appear in it. When the count equals the
    /// list's length, it calls WinPattrern with the pattern number and 3, zeroes the counters and
    /// returns, so at most one pattern is reported per call. With btnfalse empty no loop body runs,
    /// so no pattern can win.
    /// </summary>
    public void Checkpattern()
    {
        // The break after the first match counts each marked index once, even if ptr1 lists it
        // more than once.
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1[j])
                {
                    p1++;
                    break;
                }

            }
            // Tested after each marked index, so a win fires as soon as the count is reached. For
            // example, with ptr1 = {0,1,2,3,4} and btnfalse = {7,0,1,2,3,4}, p1 reaches 5 on the
            // sixth entry. If ptr1 is empty, its Count of 0 is matched on the first marked index.
            if (p1 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1.Count)
            {
                // Reports pattern 1 for card 3 to the shared script.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(1, 3);

                // Only p1 has been raised when this block returns, so zeroing up to p17 leaves
                // every counter at zero.
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0;
                // Returning here skips patterns 2–20 and the BedBingoStory call, so a
                // lower-numbered complete pattern hides any higher one.
                return;
            }
        }

        // Pattern 2 repeats the same scheme with ptr2 and p2. Each later block down to ptr20 does
        // the same with its own list, counter and pattern number.
        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2[b])
                {
                    p2++;
                    break;
                }

            }
            // Any block is reached only when no earlier pattern was complete, because each earlier
            // success returns.
            if (p2 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(2, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3[b])
                {
                    p3++;
                    break;
                }
            }
            if (p3 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(3, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4[b])
                {
                    p4++;
                    break;
                }
            }
            if (p4 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(4, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5[b])
                {
                    p5++;
                    break;
                }
            }
            if (p5 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(5, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6[b])
                {
                    p6++;
                    break;
                }
            }
            if (p6 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(6, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7[b])
                {
                    p7++;
                    break;
                }
            }
            if (p7 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(7, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8[b])
                {
                    p8++;
                    break;
                }
            }
            if (p8 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(8, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9[b])
                {
                    p9++;
                    break;
                }
            }
            if (p9 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(9, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10[b])
                {
                    p10++;
                    break;
                }
            }
            if (p10 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(10, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        // Same scheme for pattern 11; its full reset zeroes every counter the earlier blocks
        // raised.
        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11[b])
                {
                    p11++;
                    break;
                }
            }
            if (p11 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(11, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12[b])
                {
                    p12++;
                    break;
                }
            }
            if (p12 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(12, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13[b])
                {
                    p13++;
                    break;
                }
            }
            if (p13 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(13, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14[b])
                {
                    p14++;
                    break;
                }
            }
            if (p14 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(14, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15[b])
                {
                    p15++;
                    break;
                }
            }
            if (p15 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(15, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16[b])
                {
                    p16++;
                    break;
                }
            }
            if (p16 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(16, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17[b])
                {
                    p17++;
                    break;
                }
            }
            if (p17 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(17, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18[b])
                {
                    p18++;
                    break;
                }
            }
            if (p18 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(18, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19[b])
                {
                    p19++;
                    break;
                }
            }
            if (p19 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(19, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        // Last pattern checked. Getting past this loop means none of ptr1 to ptr20 was fully
        // covered.
        for (int a = 0; a < btnfalse.Count; a++)
        {
            for (int b = 0; b < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20.Count; b++)
            {
                if (btnfalse[a] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20[b])
                {
                    p20++;
                    break;
                }
            }
            if (p20 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(20, 3);

                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0;
                p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        // Reached only when no pattern was complete. BedBingoStory(3) is called only once ischk3
        // has been set.
        if (ischk3)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().BedBingoStory(3);
        }

        // Zeroes all twenty counters, since every block above ran to the end without a win and
        // raised its own counter.
        p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; 
        p18 = 0; p19 = 0; p20 = 0;
    }
 }
