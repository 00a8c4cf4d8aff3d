/*
 * Deals and plays one bingo card, card 4, whose shared state sits in a MainGameCard1Script
 * component on a scene object named SceneManagerCard1, which must exist and be active. At Start,
 * SetNoOnButton fills 25 buttons with random numbers, one column of five for each block of 15. It
 * copies the numbers into that component's answer list and hides a coin box under one square that
 * is not the centre. Each click on a square is passed to BtnCLickEvent, which checks the label
 * against the shared ansnamelist4, marks a hit, records the square's index and calls Checkpattern.
 * Checkpattern compares the recorded indexes with twenty shared patterns and reports the first
 * complete one, or a bad claim after BingoBtnClick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

public class MainGameCard4Script : MonoBehaviour
{
    /// <summary>
    /// The card's squares, filled in column order: indexes 0 to 4 are the first column, 5 to 9 the
    /// second, and so on. SetNoOnButton writes to indexes 0 to 24, so at least 25 buttons are
    /// required. Each button's label Text starts as child 0.
    /// </summary>
    public  GameObject[] allbtn;
    /// <summary>
    /// Index into allbtn of the square holding the coin box. It is drawn from the whole array with
    /// 12 excluded, so it never lands on the centre square.
    /// </summary>
    public  int coinboxint4;
    /// <summary>
    /// Set by BingoBtnClick so that a Checkpattern call that finds no complete pattern reports a
    /// bad claim. This class never sets it back to false.
    /// </summary>
    public  bool ischk4;

    /// <summary>
    /// Pool of numbers 1 to 75 for the draw. Taken numbers are set to zero.
    /// </summary>
    public List<int> rownolist = new List<int>();
    /// <summary>
    /// Indexes of squares hit so far, in click order. Checkpattern reads it on every call, and this
    /// class never clears it.
    /// </summary>
    public List<int> btnfalse = new List<int>();
    /// <summary>
    /// Per-pattern match counters for Checkpattern: pN counts how many entries of btnfalse appear
    /// in ptrN. They are cleared when a pattern wins and at the end of the check, so each call
    /// counts from zero.
    /// </summary>
    public int p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20;
    /// <summary>
    /// Deals the card once, when the component starts. SetNoOnButton appends to rownolist and to
    /// the shared answer list without clearing them, so it expects a single call.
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
    /// Builds the number pool, draws 25 distinct numbers into the buttons and the shared answer
    /// list, and places the coin box. The answer list ends up in the same column-major order as
    /// allbtn, minus the centre entry.
    /// </summary>
    public void SetNoOnButton()
    {

        // Index i-1 holds the number i, so the list holds 1 to 75. The draw below overwrites used
        // entries with zero instead of removing them, so the indexes stay aligned with the numbers.
        for (int i = 1; i < 76; i++)
        {
            rownolist.Add(i);
        }

        // j walks allbtn while k picks the column and l counts five rows, so button j gets column
        // k = j / 5.
        int j = 0;
        for (int k = 0; k < 5; k++)
        {
            for (int l = 0; l < 5; l++)
            {
                // Range with int arguments excludes the maximum. For k = 2, Range(30, 45) gives
                // indexes 30 to 44, which hold the numbers 31 to 45.
                int rndnm = UnityEngine.Random.Range((k * 15), ((k + 1) * 15));
                // Redraws until it hits an index whose number has not been taken. Each column has
                // 15 candidates and takes only 5, so free entries always remain.
                while (rownolist[rndnm] == 0)
                {
                    rndnm = UnityEngine.Random.Range((k * 15), ((k + 1) * 15));
                }
                // At this point the label is the button's only child, so child 0 is the Text.
                allbtn[j].transform.GetChild(0).GetComponent<Text>().text = rownolist[rndnm].ToString();
                // Stores the number as an int on the shared component, at the same position as the
                // button in allbtn.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ListAnsForAllButton4.Add(rownolist[rndnm]);
                // Zeroing the entry marks it as taken without shifting the entries after it, which
                // keeps index i holding the number i + 1 for the untaken ones.
                rownolist[rndnm] = 0;
                j++;
            }
        }
        // Index 12 is the thirteenth of the five-by-five numbers added, the middle of the middle
        // column. Its number is dropped from the shared answer list, which then holds 24 numbers.
        // The draw has already zeroed that number in rownolist, so it is not drawn again.
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ListAnsForAllButton4.RemoveAt(12);
        // Picks the coin box square from every index of allbtn, then redraws while it equals 12,
        // so the centre is never chosen.
        coinboxint4 = UnityEngine.Random.Range(0, allbtn.Length);
        while (coinboxint4 == 12)
        {
            coinboxint4 = UnityEngine.Random.Range(0, allbtn.Length);
        }
        // The coin box is loaded from Resources and made the button's first child. That moves the
        // label to child 1 and gives this square two children, which BtnCLickEvent reads as the
        // coin box case.
        GameObject go = Instantiate(Resources.Load("CoinBoxObj") as GameObject);
        go.transform.SetParent(allbtn[coinboxint4].transform);
        go.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        // Scales the coin box to 1.2 in x and y, centred on the square.
        go.transform.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
        go.transform.SetAsFirstSibling();

    }
    /// <summary>
    /// Click handler for a square. index is the square's position as passed by the caller, and it
    /// is what gets recorded in btnfalse. The square is found as the EventSystem's currently
    /// selected object, and the branch is chosen by its child count.
    /// </summary>
    public void BtnCLickEvent(int index)
    {
        // One child means the label alone. Two children means a bonus object at child 0 with the
        // label at child 1. Any other count falls through both branches and the click does
        // nothing.
        int childcount = EventSystem.current.currentSelectedGameObject.transform.childCount;




        if (childcount == 1)
        {
            // A hit is decided by the label's text string being present in ansnamelist4, not by
            // the number stored in ListAnsForAllButton4.
            if (GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist4.Contains(EventSystem.current.currentSelectedGameObject.transform.GetChild(0).GetComponent<Text>().text))
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().CurrectAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                // The star effect is placed at the square's world position and removed after half
                // a second.
                GameObject obj = Instantiate(Resources.Load("starclickParty")) as GameObject;
                obj.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
                Destroy(obj, 0.5f);


                // The mark image is inserted as first sibling, which pushes the label from index 0
                // to index 1. That is why the removal below reads GetChild(1).
                GameObject go = Instantiate(Resources.Load("rdimg") as GameObject);
                go.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                go.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                go.transform.SetAsFirstSibling();
                // Removing the label text from ansnamelist4 makes the same number fail the
                // Contains test on any later click.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist4.Remove(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text);
                // A marked square stops responding to clicks, so its index is only added once
                // through this branch.
                EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button>().interactable = false;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount++;

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount++;
                // The XP total is kept in PlayerPrefs under XpPrefs. A missing key reads as 0, so
                // the first hit stores 1.
                PlayerPrefs.SetInt("XpPrefs", PlayerPrefs.GetInt("XpPrefs") + 1);
                // The index is recorded before Checkpattern runs, so this hit counts in the
                // pattern check it triggers.
                btnfalse.Add(index);
                Checkpattern();
                // Both branches end by setting ISseek. FillAmt is started only while
                // iswaitloseamount is false.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ISseek = true;
                if (!GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().iswaitloseamount)
                {
                    // FillAmt belongs to the shared component, but StartCoroutine is called on
                    // this card, so the coroutine runs on this component and stops if this card is
                    // disabled or destroyed.
                    StartCoroutine(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().FillAmt());
                }

            }
            else
            {
                // A miss only plays the wrong sound and flashes an image. Nothing is recorded and
                // the square stays clickable.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WrongAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                // GameObject.Find searches the whole scene, so only one wrongimg flash can exist
                // at a time across all cards. Clicks made during the flash get the sound but no
                // image.
                if (!GameObject.Find("wrongimg"))
                {
                    GameObject go = new GameObject("wrongimg");
                    go.AddComponent<Image>();
                    go.GetComponent<Image>().sprite = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().wronging;
                    go.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    go.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    // The flash is added as first child at 0.9 scale and destroyed after 0.15
                    // seconds.
                    go.transform.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0f);
                    go.transform.SetAsFirstSibling();
                    Destroy(go, 0.15f);
                }
            }
        }
        else if (childcount == 2)
        {
            // Coin box case. The label is child 1 here because the bonus object sits at child 0.
            if (GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist4.Contains(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text))
            {
                // A hit on a bonus square plays the coin sound instead of the correct sound, and
                // it shows no star click effect.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().CoinAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();


                // After this insert, the square's children are ordered mark image, bonus object,
                // label. So the removal reads the label at index 2, and the bonus checks read
                // the bonus at index 1.
                GameObject go = Instantiate(Resources.Load("rdimg") as GameObject);
                go.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                go.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                go.transform.SetAsFirstSibling();
                // After the mark image is inserted the label is child 2, so its text is what gets
                // removed from ansnamelist4.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist4.Remove(EventSystem.current.currentSelectedGameObject.transform.GetChild(2).GetComponent<Text>().text);
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount++;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount++;
                PlayerPrefs.SetInt("XpPrefs", PlayerPrefs.GetInt("XpPrefs") + 1);
                // As in the single-child branch, the index is recorded before Checkpattern runs.
                btnfalse.Add(index);
                Checkpattern();

                // Instantiate names a copy after its prefab with "(Clone)" appended, so the bonus
                // type is told apart by that name at child 1.
                if (EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject.name == "CoinBoxObj(Clone)")
                {
                    GameObject partclecoin = Instantiate(Resources.Load("starparticleobje") as GameObject);
                    partclecoin.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    partclecoin.transform.localPosition = Vector3.zero;
                    partclecoin.transform.localScale = Vector3.one;
                    Destroy(partclecoin, 0.5f);
                    // Each coin box hit adds one to singlecoin on the shared component.
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().singlecoin++;

                }
                // Instant win bonus: sets instantwincount and zx to 1, counts the click, then
                // reports this card through GameAreWin.
                if (EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject.name == "InstantWin(Clone)")
                {
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantwincount = 1;
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().zx = 1;
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantclickcount++;
                    // An instant win reports this card, number 4, as the winner right away, after
                    // the pattern check above has already run.
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().GameAreWin(4);
                }
                // Destroy takes effect after the current frame, so the bonus child is still
                // counted during the rest of this call. After that the square is left with the
                // mark image and the label.
                Destroy(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject);
                // The button is disabled only after Checkpattern and the bonus handling have run.
                EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button>().interactable = false;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ISseek = true;
                if (!GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().iswaitloseamount)
                {
                    StartCoroutine(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().FillAmt());
                }

            }
            else
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WrongAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                if (!GameObject.Find("wrongimg"))
                {
                    GameObject go = new GameObject("wrongimg");
                    go.AddComponent<Image>();
                    go.GetComponent<Image>().sprite = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().wronging;
                    go.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    go.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    go.transform.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0f);
                    go.transform.SetAsFirstSibling();
                    Destroy(go, 0.15f);
                }
            }
        }
    }
    /// <summary>
    /// Bingo claim button. It plays the tap sound, arms the bad-claim report, then runs the same
    /// pattern check that follows every hit.
    /// </summary>
    public void BingoBtnClick()
    {
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip = GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TapAS;
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

        // Checkpattern reads this flag only when no pattern is complete, so a valid claim still
        // ends in WinPattrern.
        ischk4 = true;
        Checkpattern();
    }

    /// <summary>
    /// Checks the twenty shared patterns ptr1 to ptr20 in order against btnfalse. The first one
    /// whose entries are all covered is reported through WinPattrern with its number and card 4,
    /// and the method returns. When none is complete it reports a bad claim if ischk4 is set.
    /// Because btnfalse is never cleared, a completed pattern is found again on each later call,
    /// and patterns after it in the order are not reached while it stays complete.
    /// </summary>
    public void Checkpattern()
    {

        // For each recorded square index, p1 goes up by one if that index appears anywhere in
        // ptr1. For example, with ptr1 holding {0, 5, 10, 15, 20} and btnfalse holding {3, 0, 5,
        // 10, 15, 20}, p1 reaches 5 on the sixth entry. An empty btnfalse skips every loop, so
        // nothing can win.
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1[j])
                {
                    p1++;
                    // The break stops a recorded index from counting twice when the pattern list
                    // holds the same value twice. The same index appearing twice in btnfalse would
                    // still count twice.
                    break;
                }
            }

            // The completeness test runs after each recorded index rather than once after the
            // loop, so the win is reported as soon as the count reaches the pattern's size.
            if (p1 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(1, 4);
                // After a win the counters are cleared so the next call starts from zero, then the
                // method returns, skipping the remaining patterns and the bad-claim check.
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0;
                return;
            }

        }
        // Pattern 2 repeats the same count-and-compare steps with p2 and ptr2. Each block below
        // does the same for its own counter and list, in numeric order, which sets which pattern
        // wins when several are complete.
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2[j])
                {
                    p2++;
                    break;
                }
            }
            if (p2 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(2, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }

        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3[j])
                {
                    p3++;
                    break;
                }
            }
            if (p3 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(3, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4[j])
                {
                    p4++;
                    break;
                }
            }
            if (p4 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(4, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }

        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5[j])
                {
                    p5++;
                    break;
                }
            }
            if (p5 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(5, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }

        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6[j])
                {
                    p6++;
                    break;
                }
            }
            if (p6 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(6, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7[j])
                {
                    p7++;
                    break;
                }
            }
            if (p7 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(7, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }

        // Pattern 8. Like every block, it is reached only when none of the earlier patterns is
        // complete.
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8[j])
                {
                    p8++;
                    break;
                }
            }
            if (p8 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(8, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }

        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9[j])
                {
                    p9++;
                    break;
                }
            }
            if (p9 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(9, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;

            }
        }

        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10[j])
                {
                    p10++;
                    break;
                }
            }
            if (p10 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(10, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11[j])
                {
                    p11++;
                    break;
                }
            }

            if (p11 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(11, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;

            }
        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12[j])
                {
                    p12++;
                    break;
                }
            }

            if (p12 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(12, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;

            }
        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13[j])
                {
                    p13++;
                    break;
                }
            }

            // Pattern 13 is complete when p13 reaches ptr13's count, and then it is reported as
            // pattern 13 of card 4.
            if (p13 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(13, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;

            }
        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14[j])
                {
                    p14++;
                    break;
                }
            }

            if (p14 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(14, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;

            }
        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15[j])
                {
                    p15++;
                    break;
                }
            }

            if (p15 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(15, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16[j])
                {
                    p16++;
                    break;
                }
            }
            if (p16 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(16, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }

        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17[j])
                {
                    p17++;
                    break;
                }
            }
            if (p17 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(17, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18[j])
                {
                    p18++;
                    break;
                }
            }
            if (p18 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(18, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19[j])
                {
                    p19++;
                    break;
                }
            }
            if (p19 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(19, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }
        // Pattern 20 is the last one checked. Getting past this loop means no pattern is complete
        // for the current btnfalse.
        for (int i = 0; i < btnfalse.Count; i++)
        {
            for (int j = 0; j < GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20.Count; j++)
            {
                if (btnfalse[i] == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20[j])
                {
                    p20++;
                    break;
                }
            }
            if (p20 == GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20.Count)
            {
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(20, 4);
                p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;
                return;
            }
        }

        // Only a claim from BingoBtnClick is reported as bad. A hit that completes nothing just
        // falls through to the reset below.
        if(ischk4)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().BedBingoStory(4);
        }

        // Clears the partial counts gathered by the failed checks, so the next call counts from
        // zero again.
        p1 = 0; p2 = 0; p3 = 0; p4 = 0; p5 = 0; p6 = 0; p7 = 0; p8 = 0; p9 = 0; p10 = 0; p11 = 0; p12 = 0; p13 = 0; p14 = 0; p15 = 0; p16 = 0; p17 = 0; p18 = 0; p19 = 0; p20 = 0;


    }
}
