/*
 * Drives a fixed click-through bingo tutorial in which AllCan holds the steps as panels, shown one
 * at a time in index order from 0 to 8. Each button handler plays a clip through the SoundManager
 * object's AS1 source and gives visual feedback on the clicked button. It then starts a coroutine
 * that, after a short delay, hides the current panel and shows the next. The first four advances
 * also fire the BallObj Animator triggers IsGo1 to IsGo4. The final button reloads the scene at
 * build index 0. Handlers read EventSystem.current.currentSelectedGameObject, so they must run
 * from UI clicks that select the button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TutorialScript : MonoBehaviour {

    /// <summary>
    /// The code indexes 0 to 8, so the array needs at least nine entries; Awake activates only
    /// index 0 and disables none, so panels 1 to 8 should start inactive in the scene.
    /// </summary>
    public GameObject[] AllCan;
    public GameObject BallObj;
    /// <summary>
    /// Must have at least two children; those two are activated one second after Awake.
    /// </summary>
    public GameObject cardselect;


    private void Awake()
    {
        
        AllCan[0].SetActive(true);

        // The coroutine runs on this MonoBehaviour, so it stops if this object is disabled or
        // destroyed before the second elapses.
        StartCoroutine(waitCardBtnTrue());


    }
    IEnumerator waitCardBtnTrue()
    {
        yield return new WaitForSeconds(1f);

        cardselect.transform.GetChild(0).gameObject.SetActive(true);
        cardselect.transform.GetChild(1).gameObject.SetActive(true);
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
  
    /// <summary>
    /// Step 0 to 1 happens at once, unlike the later steps, which wait after the click.
    /// </summary>
    public void CardSelectionBtnClick()
    {
        // Assigning the clip before Play replaces whatever AS1 was playing; the object is looked
        // up by the name SoundManager on every call, so it must exist under that exact name.
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().click;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();

        AllCan[0].SetActive(false);
        AllCan[1].SetActive(true);

        BallObj.GetComponent<Animator>().SetTrigger("IsGo1");

    }

    public void NumberBtnClick1()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().NoBtnClick;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();


        // The prefab must sit in a Resources folder under this name; the spawned particle is
        // placed on the clicked button and destroyed after 0.5 seconds.
        GameObject Particle = Instantiate(Resources.Load("starclickParty")) as GameObject;
        Particle.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
        Destroy(Particle, 0.5f);

        // The marker is never destroyed: it stays parented to the button, sits on the button's
        // anchor point, and as first sibling is drawn behind the button's other children.
        GameObject mark = Instantiate(Resources.Load("rdimg")) as GameObject;
        mark.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
        mark.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        mark.transform.SetAsFirstSibling();


        // The panel swap waits one second, so the marker and particle are seen first.
        StartCoroutine(WaitLoadNextNo());

    }

    /// <summary>
    /// Advances step 1 to 2 and fires the second ball trigger.
    /// </summary>
    IEnumerator WaitLoadNextNo()
    {
        yield return new WaitForSeconds(1f);

        AllCan[1].SetActive(false);
        AllCan[2].SetActive(true);

        BallObj.GetComponent<Animator>().SetTrigger("IsGo2");
    }


    /// <summary>
    /// Same feedback as NumberBtnClick1; only the coroutine differs, advancing 2 to 3.
    /// </summary>
    public void NumberBtnClick2()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().NoBtnClick;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();


        GameObject Particle = Instantiate(Resources.Load("starclickParty")) as GameObject;
        Particle.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
        Destroy(Particle, 0.5f);

        GameObject mark = Instantiate(Resources.Load("rdimg")) as GameObject;
        mark.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
        mark.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        mark.transform.SetAsFirstSibling();


        StartCoroutine(WaitLoadNextNo2());

    }


    IEnumerator WaitLoadNextNo2()
    {
        yield return new WaitForSeconds(1f);

        AllCan[2].SetActive(false);
        AllCan[3].SetActive(true);

        BallObj.GetComponent<Animator>().SetTrigger("IsGo3");
    }

    /// <summary>
    /// Same feedback again; its coroutine advances 3 to 4 with the last ball trigger.
    /// </summary>
    public void NumberBtnClick3()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().NoBtnClick;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();


        GameObject Particle = Instantiate(Resources.Load("starclickParty")) as GameObject;
        Particle.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
        Destroy(Particle, 0.5f);

        GameObject mark = Instantiate(Resources.Load("rdimg")) as GameObject;
        mark.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
        mark.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        mark.transform.SetAsFirstSibling();


        StartCoroutine(WaitLoadNextNo3());

    }


    IEnumerator WaitLoadNextNo3()
    {
        yield return new WaitForSeconds(1f);

        AllCan[3].SetActive(false);
        AllCan[4].SetActive(true);

        BallObj.GetComponent<Animator>().SetTrigger("IsGo4");
    }


    /// <summary>
    /// Plays the coin clip and spawns the particle but places no marker; advances 4 to 5 with no
    /// animator trigger.
    /// </summary>
    public void CoinBtnClick()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().CoinBtn;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();


        GameObject Particle = Instantiate(Resources.Load("starclickParty")) as GameObject;
        Particle.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
        Destroy(Particle, 0.5f);

        StartCoroutine(WaitCoinBtn());
    }
    IEnumerator WaitCoinBtn()
    {
        yield return new WaitForSeconds(1f);
        AllCan[4].SetActive(false);
        AllCan[5].SetActive(true);
    }

    /// <summary>
    /// Advances 5 to 6 after one second, again with no ball trigger.
    /// </summary>
    public void NumberBtnClick4()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().NoBtnClick;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();


        GameObject Particle = Instantiate(Resources.Load("starclickParty")) as GameObject;
        Particle.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
        Destroy(Particle, 0.5f);

        GameObject mark = Instantiate(Resources.Load("rdimg")) as GameObject;
        mark.transform.SetParent(EventSystem.current.currentSelectedGameObject.transform);
        mark.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        mark.transform.SetAsFirstSibling();


        StartCoroutine(WaitLoadNextNo4());

    }


    IEnumerator WaitLoadNextNo4()
    {
        yield return new WaitForSeconds(1f);

        AllCan[5].SetActive(false);
        AllCan[6].SetActive(true);
    }

    public void BingoNthClick()
    {

        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().click;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();


        // Punches the clicked button's scale by 1.3 on x and y over 0.8 seconds, after which it
        // settles back.
        iTween.PunchScale(EventSystem.current.currentSelectedGameObject, new Vector3(1.3f, 1.3f, 1f), 0.8f);




        StartCoroutine(WaitBongoBtn());

    }
    IEnumerator WaitBongoBtn()
    {
        // The switch comes at 0.6 seconds, before the 0.8 second punch ends, so the panel hides
        // while the button is still animating.
        yield return new WaitForSeconds(0.6f);
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().BingoWin;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();

        AllCan[6].SetActive(false);
        AllCan[7].SetActive(true);


        // Chained coroutine: panel 7 shows for two seconds before step 8, which is 2.6 seconds
        // after the click in all.
        StartCoroutine(WaitFalseWinBingo());
    }
    IEnumerator WaitFalseWinBingo()
    {
        yield return new WaitForSeconds(2f);
        AllCan[7].SetActive(false);
        AllCan[8].SetActive(true);
    }


    public void PlayAgainBtnCLick()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.clip = GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().click;
        GameObject.Find("SoundManager").GetComponent<SoundManagerScript>().AS1.Play();

        // A smaller punch of 1.1 than the bingo button gets.
        iTween.PunchScale(EventSystem.current.currentSelectedGameObject, new Vector3(1.1f, 1.1f, 1f), 0.8f);
        StartCoroutine(WaitLoadHomeScene());

    }

    IEnumerator WaitLoadHomeScene()
    {
        yield return new WaitForSeconds(0.6f);
        // Loads the scene at build index 0 in single mode, which unloads this tutorial scene
        // together with this script.
        SceneManager.LoadScene(0);
    }




}
