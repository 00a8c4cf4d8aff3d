/*
 * Fills a second 5×5 bingo card with random numbers, puts a coin box on one cell, handles cell
 * clicks and checks for completed patterns. Most shared state and effects live on the
 * MainGameCard1Script found on the SceneManagerCard1 object. At Start, SetNoOnButton writes the
 * numbers into the text children of allbtn and appends them to that script's ListAnsForAllButton2.
 * A cell click goes to BtnCLickEvent, which compares the cell text with ansnamelist2, marks the
 * cell, records its index in btnfalse and then calls Checkpattern. Checkpattern tests btnfalse
 * against the lists ptr1 to ptr20 and reports the first full match through WinPattrern; the Bingo
 * button sets ischk2 first, so a check that finds no full pattern calls BedBingoStory. Child order
 * under each button matters, because several steps find the number text by its child index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Nearly every step looks up SceneManagerCard1 by name with GameObject.Find and reads
/// MainGameCard1Script from it, so that object must be active whenever these methods run.
/// </summary>
public class MainGameCard2Script : MonoBehaviour
{

    /// <summary>
    /// Twenty-five cell buttons in fill order, index r*5+c for pass r and slot c of SetNoOnButton.
    /// Each needs a Button component and must start with its number Text as child 0.
    /// </summary>
    public GameObject[] allbtn;
    /// <summary>
    /// Pool of the numbers 1 to 75 where list index k first holds k+1; a picked entry is set to 0
    /// so it cannot be picked again.
    /// </summary>
    public List<int> rownolist = new List<int>();
    /// <summary>
    /// Index in allbtn of the cell holding the coin box, chosen so it is never 12, the centre cell
    /// whose number is dropped.
    /// </summary>
    public int coinboxint2;

	/// <summary>
	/// Indices of marked cells in the order they were marked; Checkpattern sees marked cells only
	/// through this list.
	/// </summary>
	public List<int> btnfalse = new List<int>();
    /// <summary>
    /// Set by the Bingo button; while true, a Checkpattern call that finds no complete pattern
    /// calls BedBingoStory(2).
    /// </summary>
    public bool ischk2;
    /// <summary>
    /// Match counters for ptr1 to ptr20, one per pattern; each is zero at the start of a
    /// Checkpattern call and is reset before that call returns.
    /// </summary>
    public int p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20;

    // Start is called before the first frame update
    void Start()
    {
        // Fills the card once when the component starts, so SceneManagerCard1 must already be
        // active at that point.
        SetNoOnButton();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Deals 25 distinct numbers. Pass r of the outer loop takes its five numbers from r*15+1 to
    /// r*15+15, writes each to the next button's text and appends it to ListAnsForAllButton2, then
    /// places the coin box.
    /// </summary>
    public void SetNoOnButton(){
        // After this loop rownolist[k] equals k+1 for k from 0 to 74.
        for (int i = 1; i < 76; i++)
        {
            rownolist.Add(i);
        }

        int allbtnNumber=0;
        for (int r = 0; r < 5; r++)
        {
            for (int c = 0; c < 5; c++)
            {
                // Integer Random.Range excludes the upper bound, so for r=2 it yields indices 30
                // to 44, which hold the numbers 31 to 45.
                int random=Random.Range(r*15,(r+1)*15);
                // 0 marks a number already used, and real numbers start at 1, so the two cannot
                // clash. When the fifth pick in a band is made, at most four of its fifteen are
                // used, so the retry loop always ends.
                while (rownolist[random]==0)
                {
                    random = Random.Range(r * 15, (r + 1) * 15);
                }
                // Writes the number into child 0, which is the Text while nothing else has been
                // put in front of it.
                allbtn[allbtnNumber].transform.GetChild(0).GetComponent<Text>().text=rownolist[random].ToString();
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ListAnsForAllButton2.Add(rownolist[random]);
                rownolist[random]=0;
                allbtnNumber++;
            }
        }
        // Index 12 is the thirteenth number this method added (r=2, c=2) only when
        // ListAnsForAllButton2 was empty before the call.
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ListAnsForAllButton2.RemoveAt(12);
        // Picks any cell index from 0 to allbtn.Length-1 and retries on 12 so the coin box never
        // sits on the centre cell.
        coinboxint2=Random.Range(0,allbtn.Length);
        while(coinboxint2==12){
            coinboxint2=Random.Range(0,allbtn.Length);
        }
        // The prefab is loaded by name from a Resources folder, and Unity names the copy
        // CoinBoxObj(Clone), the name BtnCLickEvent checks later.
        GameObject coinbox=(GameObject)Instantiate(Resources.Load("CoinBoxObj"));
        coinbox.transform.SetParent(allbtn[coinboxint2].transform);
        coinbox.transform.GetComponent<RectTransform>().anchoredPosition=Vector3.zero;
        coinbox.transform.GetComponent<RectTransform>().localScale=new Vector3(1.2f,1.2f,1);
        // Moving the coin box to child 0 pushes the number Text to child 1 and gives the button
        // two children, which is how BtnCLickEvent tells coin cells apart.
        coinbox.transform.SetAsFirstSibling();

       

    }

    /// <summary>
    /// Handles a click on a cell. The clicked button is read from
    /// EventSystem.current.currentSelectedGameObject, and index is the value stored in btnfalse and
    /// matched against the pattern lists.
    /// </summary>
    public void BtnCLickEvent(int index){
        // The child count picks the branch. A count of 1 means a plain cell whose Text is child 0,
        // and 2 means an object such as the coin box sits at child 0 with the Text at child 1.
        int childcount=EventSystem.current.currentSelectedGameObject.transform.childCount;
        if(childcount==1){
            // A cell counts as correct only while its text is still in ansnamelist2; a hit removes
            // it below, so the same number cannot score twice.
            if(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist2.Contains(EventSystem.current.currentSelectedGameObject.transform.GetChild(0).GetComponent<Text>().text)){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().CurrectAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                 // A star effect is placed at the button's world position and destroyed after half
                 // a second.
                 GameObject starparty = Instantiate(Resources.Load("starclickParty")) as GameObject;
                 starparty.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
                 Destroy(starparty, 0.5f);

                GameObject rdimg = Instantiate(Resources.Load("rdimg")) as GameObject;
                rdimg.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                rdimg.transform.GetComponent<RectTransform>().anchoredPosition=Vector3.zero;
                // Putting the marker first keeps it behind the text and moves the Text from child
                // 0 to child 1, which is why the removal below reads GetChild(1).
                rdimg.transform.SetAsFirstSibling();

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist2.Remove(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text);
                // Disabling the button stops further clicks on a marked cell, so its index enters
                // btnfalse only once.
                EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button>().interactable=false;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount++;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount++;
                // PlayerPrefs.GetInt returns 0 when the key is missing, so the first hit stores 1.
                PlayerPrefs.SetInt("XpPrefs",PlayerPrefs.GetInt("XpPrefs")+1);

                // The index must be added before Checkpattern runs, because the check reads only
                // btnfalse.
                btnfalse.Add(index);
                Checkpattern();

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ISseek = true;
                // The FillAmt coroutine is started on this component, not on MainGameCard1Script,
                // and is skipped while iswaitloseamount is true.
                if(!GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().iswaitloseamount){
                    StartCoroutine(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().FillAmt());
                }
            }

            // Wrong Btn Click..........................
            else{
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WrongAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                // Find only sees active objects. While an earlier wrong marker is alive, no second
                // one is made, so rapid wrong clicks do not stack markers.
                if(!GameObject.Find("wrongimg")){
                    GameObject wrongimg = new GameObject("wrongimg");
                    wrongimg.AddComponent<Image>();
                    wrongimg.GetComponent<Image>().sprite=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().wronging;
                    wrongimg.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    wrongimg.transform.GetComponent<RectTransform>().anchoredPosition=Vector3.zero;
                    wrongimg.transform.GetComponent<RectTransform>().localScale=new Vector3(0.9f,0.9f,0);
                    wrongimg.transform.SetAsFirstSibling();

                    // The marker removes itself after 0.15 seconds, which also lets the Find check
                    // above pass again.
                    Destroy(wrongimg,0.15f);
                }
            }
        }

        // Coin Collect Event...................        
         else if (childcount==2){
            // With the coin box at child 0, the number Text is child 1.
            if(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist2.Contains(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text)){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().CoinAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                GameObject rdimg = Instantiate(Resources.Load("rdimg")) as GameObject;
                rdimg.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                rdimg.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                // The marker goes to child 0, so the coin box is now child 1 and the Text child 2,
                // matching the reads below.
                rdimg.transform.SetAsFirstSibling();

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ansnamelist2.Remove(EventSystem.current.currentSelectedGameObject.transform.GetChild(2).GetComponent<Text>().text);
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TotalDaubsCount++;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().xpcoincount++;
                PlayerPrefs.SetInt("XpPrefs",PlayerPrefs.GetInt("XpPrefs")+1);

                btnfalse.Add(index);
                Checkpattern();

                // Unity appends (Clone) to instantiated copies, so these names match objects
                // created from the CoinBoxObj and InstantWin prefabs.
                if(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject.name=="CoinBoxObj(Clone)"){
                    GameObject startarparty = Instantiate(Resources.Load("starparticleobje")) as GameObject;
                    startarparty.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    startarparty.transform.localPosition = Vector3.zero;
                    startarparty.transform.localScale = Vector3.one;
                    Destroy(startarparty,0.5f);
                    // Only a coin-box cell adds to singlecoin; an InstantWin cell skips this
                    // block.
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().singlecoin++;
                }

                // An InstantWin child sets instantwincount and zx to 1, counts the click and calls
                // GameAreWin with 2, the same number this script passes to WinPattrern and
                // BedBingoStory.
                if(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject.name=="InstantWin(Clone)"){
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantwincount=1;
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().zx=1;

                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().instantclickcount++;
                    GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().GameAreWin(2);
                }

                // Unity's Destroy takes effect at the end of the frame, so the child reads above
                // still see the bonus object; afterwards only the marker and the Text remain.
                Destroy(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject);
                // The button is disabled after the child reads, so the cell cannot be clicked and
                // counted again.
                EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button>().interactable=false;

                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ISseek = true;
                if(!GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().iswaitloseamount){
                    StartCoroutine(GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().FillAmt());
                }
            }
            else{
                // A coin cell whose number is not in ansnamelist2 gets the same wrong feedback as
                // a plain cell, and its coin box stays in place.
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WrongAS;
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

                if(!GameObject.Find("wrongimg")){
                    GameObject wrongimg = new GameObject("wrongimg");
                    wrongimg.AddComponent<Image>();
                    wrongimg.GetComponent<Image>().sprite=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().wronging;
                    wrongimg.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
                    wrongimg.transform.GetComponent<RectTransform>().anchoredPosition=Vector3.zero;
                    wrongimg.transform.GetComponent<RectTransform>().localScale=new Vector3(0.9f,0.9f,0);
                    wrongimg.transform.SetAsFirstSibling();

                    Destroy(wrongimg,0.15f);
                }
            }
        }
    }

    /// <summary>
    /// Handles the Bingo button: it plays the tap sound, then runs the same pattern check as a cell
    /// click, but with ischk2 set.
    /// </summary>
    public void BingoBtnClick(){
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.clip=GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().TapAS;
        GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().AS1.Play();

        // ischk2 is not cleared in this script. Once it is set, every later Checkpattern call that
        // finds no full pattern also calls BedBingoStory(2).
        ischk2=true;
        Checkpattern();
    }

	/// <summary>
	/// Tests btnfalse against ptr1 to ptr20 in that order. Counter pk counts the marked indices
	/// that occur in ptrk; as soon as it reaches ptrk.Count, the method calls WinPattrern(k, 2),
	/// resets the counters and returns. So at most one pattern is reported per call, and the
	/// lower-numbered pattern wins when several are complete.
	/// </summary>
	public void Checkpattern(){
		//pattern 1
		for(int i=0;i<btnfalse.Count;i++){
			// Example: with ptr1 = {0,1,2,3,4} and btnfalse = {3,0,7,1,2,4}, p1 goes 1, 2, 2, 3,
			// 4, 5 over the six entries and reaches 5 on the last one, so pattern 1 is reported.
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1[j]){
					p1++;
					// The break stops at the first match, so duplicate values inside ptr1 cannot
					// count one marked index twice.
					break;
				}
			}
			// The test sits inside the loop over btnfalse. With an empty pattern list it passes on
			// the first entry, since 0 equals 0, and with an empty btnfalse no pattern can pass.
			if(p1==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr1.Count){
				// btnfalse is not cleared in this script, so a completed pattern keeps passing
				// this test on later calls unless its list is changed elsewhere.
				GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(1,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;
				return;
				
			}
		}

		//pattern 2
		for(int i=0;i<btnfalse.Count;i++){
			// Patterns 2 to 20 repeat the same count-and-compare steps, each with its own list and
			// counter.
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2[j]){
					p2++;
					break;
				}
			}
			if(p2==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr2.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(2,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 3
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3[j]){
					p3++;
					break;
				}
			}
			if(p3==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr3.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(3,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 4
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4[j]){
					p4++;
					break;
				}
			}
			if(p4==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr4.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(4,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 5
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5[j]){
					p5++;
					break;
				}
			}
			if(p5==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr5.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(5,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 6
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6[j]){
					p6++;
					break;
				}
			}
			if(p6==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr6.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(6,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 7
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7[j]){
					p7++;
					break;
				}
			}
			if(p7==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr7.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(7,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 8
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8[j]){
					p8++;
					break;
				}
			}
			if(p8==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr8.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(8,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 9
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9[j]){
					p9++;
					break;
				}
			}
			if(p9==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr9.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(9,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 10
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10[j]){
					p10++;
					break;
				}
			}
			if(p10==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr10.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(10,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 11
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11[j]){
					p11++;
					break;
				}
			}
			if(p11==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr11.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(11,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}
				
		//pattern 12
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12[j]){
					p12++;
					break;
				}
			}
			if(p12==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr12.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(12,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 13
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13[j]){
					p13++;
					break;
				}
			}
			if(p13==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr13.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(13,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 14
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14[j]){
					p14++;
					break;
				}
			}
			if(p14==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr14.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(14,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 15
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15[j]){
					p15++;
					break;
				}
			}
			if(p15==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr15.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(15,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 16
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16[j]){
					p16++;
					break;
				}
			}
			if(p16==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr16.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(16,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 17
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17[j]){
					p17++;
					break;
				}
			}
			if(p17==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr17.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(17,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 18
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18[j]){
					p18++;
					break;
				}
			}
			if(p18==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr18.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(18,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 19
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19[j]){
					p19++;
					break;
				}
			}
			if(p19==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr19.Count){
                GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(19,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		//pattern 20
		for(int i=0;i<btnfalse.Count;i++){
			for(int j=0;j<GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20.Count;j++){
				if(btnfalse[i]==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20[j]){
					p20++;
					break;
				}
			}
			// Pattern 20 is tested last; getting past this loop means none of ptr1 to ptr20 is
			// fully marked.
			if(p20==GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().ptr20.Count){
				GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().WinPattrern(20,2);
				p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
				return;
				
			}
		}

		
		// Reached only when no pattern is complete. A call after the Bingo button ends in
		// BedBingoStory(2), while a cell click before any Bingo press does nothing more here.
		if(ischk2){
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().BedBingoStory(2);
		}
		// The counters are fields, so they are reset on this no-win path too, or their counts
		// would carry into the next call.
		p1=0;p2=0;p3=0;p4=0;p5=0;p6=0;p7=0;p8=0;p9=0;p10=0;p11=0;p12=0;p13=0;p14=0;p15=0;p16=0;p17=0;p18=0;p19=0;p20=0;
	}

}
