/*
 * Drives the home screen. On load it picks the background and name for the saved category, sizes
 * the background children by exact screen width, and shows either the tutorial or card selection.
 * Every frame it copies saved coins, card points, power and level into the header. Buttons open
 * and close panels (spin, profile, card selection, exit) with click sounds, and each closing
 * animation is followed by a short coroutine that deactivates its panel. Play shows a Glob
 * interstitial if one has loaded and, after 0.6 s, either loads the tutorial scene once or opens
 * card selection. The static flags IsCardSelection and iSPlayingopen carry state across scene
 * loads; this class reads both and only ever clears them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;

public class HomeManager : MonoBehaviour
{
    public GameObject ExitCan;
    public GameObject tutorialcan;
    public GameObject SpinCan;
    public GameObject CardSelectionCan;
    public GameObject ProfileCan;
    public GameObject ContainerOfBGObj;
    public GameObject BoxCointCan;
    public GameObject helpcan;
    public GameObject ProfileNotEnoghCoinCan;
    public GameObject RateusCam;
    public Text TopCoinTxt;
    public Text NameTxt;
    public Text TopCardText;
    public Text ButtomPowerText;
    public Text TopLevelTxt;
    public Text TopLevelPercentegText;
    public Text ProfileLevelPrText;
    /// <summary>
    /// Loaded in Awake and read again by Update every frame, so another script assigning it changes
    /// the background on the next frame.
    /// </summary>
    public static int CatSelNo = 0;
    public static bool IsCardSelection;
    public Image BGImg;
    public Image TopLevelFillImage;
    public Image ProfileLevelFillImage;
    public string[] AllNameText1, AllNameText2;
    public Sprite[] AllBGImg;
    public Button PlayButton;
    private InterstitialAd interstitial;
    public static bool iSPlayingopen;
    /// <summary>
    /// 1 while the exit panel is up; it returns to 0 only in WaitFalseExit.
    /// </summary>
    private int exitshown;

    void Awake()
    {
        CatSelNo = PlayerPrefs.GetInt("LvlCategouryNo");
        // Creating the key as 0 makes Start show the tutorial on first run.
        if (!PlayerPrefs.HasKey("Tutorial"))
        {
            PlayerPrefs.SetInt("Tutorial", 0);
        }
        // AllBGImg and AllNameText1 are indexed by the category number, so each needs an entry for
        // every saved value.
        BGImg.sprite = AllBGImg[CatSelNo];
        NameTxt.text = AllNameText1[CatSelNo];

        // Only exact widths match: a width not in any list, such as 1920, falls through to the
        // 1280 by 720 default.
        if (Screen.width == 2960 || Screen.width == 2160 || Screen.width == 1440 || Screen.width == 2048)
        {
            for (int i = 0; i < ContainerOfBGObj.transform.childCount; i++)
            {
                ContainerOfBGObj.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = new Vector2(1440, 720);
            }
        }
        else if (Screen.width == 2340 || Screen.width == 2280 || Screen.width == 3040 || Screen.width == 2316 || Screen.width == 2246 || Screen.width == 1520 || Screen.width == 2244 || Screen.width == 2270)
        {
            for (int i = 0; i < ContainerOfBGObj.transform.childCount; i++)
            {
                ContainerOfBGObj.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = new Vector2(1520, 720);
            }
        }
        else if (Screen.width == 3120 || Screen.width == 2480)
        {
            for (int i = 0; i < ContainerOfBGObj.transform.childCount; i++)
            {
                ContainerOfBGObj.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = new Vector2(1560, 720);
            }
        }
        else
        {
            for (int i = 0; i < ContainerOfBGObj.transform.childCount; i++)
            {
                ContainerOfBGObj.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = new Vector2(1280, 720);
            }
        }
    }

    /// <summary>
    /// After 0.5 s the rating panel opens only if iSPlayingopen is set and ratueusyes is still 0.
    /// Clearing the flag shows it once each time the flag is raised.
    /// </summary>
    IEnumerator WaitLoadBack()
    {
        yield return new WaitForSeconds(0.5f);
        if (iSPlayingopen && PlayerPrefs.GetInt("ratueusyes") == 0)
        {
            iSPlayingopen = false;
            RateusCam.SetActive(true);
        }
    }

    void Start()
    {
        if (PlayerPrefs.GetInt("Tutorial") == 1)
        {
            tutorialcan.SetActive(false);
            // Card selection reopens directly only for a player past the tutorial and with
            // IsCardSelection set.
            if (IsCardSelection)
            {
                CardSelectionCan.SetActive(true);
            }
        }
        else
        {
            tutorialcan.SetActive(true);
        }
        GetPercentageOfLevel();
        StartCoroutine(WaitLoadBack());
    }

    /// <summary>
    /// percent = 100 / (30 / xp), which equals xp * 100 / 30, so 15 XP gives 50% and a fill of 0.5.
    /// With zero or negative XP the texts and fills keep their inspector values. This runs only
    /// from Start, so XP gained later does not show until the scene reloads.
    /// </summary>
    public void GetPercentageOfLevel()
    {
        if (PlayerPrefs.GetInt("XpPrefs") > 0)
        {
            float levelxp = 30;
            float xp = PlayerPrefs.GetInt("XpPrefs");
            float levelratio = levelxp / xp;
            float percent = 100 / levelratio;
            TopLevelPercentegText.text = Mathf.Round(percent) + "%";
            TopLevelFillImage.fillAmount = percent / 100;
            ProfileLevelPrText.text = Mathf.Round(percent) + "%";
            ProfileLevelFillImage.fillAmount = percent / 100;
        }
    }

    void Update()
    {
        BGImg.sprite = AllBGImg[CatSelNo];
        // exitshown stops the exit panel from reopening each frame while the key is held; it
        // resets only after the panel closes.
        if (Input.GetKey(KeyCode.Escape))
        {
            // Every listed panel must be inactive, including three on StoreManager, which is
            // looked up by name each frame while the key is held.
            if ((!SpinCan.activeSelf) && (!CardSelectionCan.activeSelf) && (!ProfileCan.activeSelf) && (!BoxCointCan.activeSelf) && (!helpcan.activeSelf) && (!ProfileNotEnoghCoinCan.activeSelf) && (!GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.activeSelf) && (!GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughPowerCan.activeSelf) && (!GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().StoreCan.activeSelf) && exitshown == 0)
            {
                SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
                SoundManagerScript.Instance.AS1.Play();
                ExitCan.SetActive(true);
                ExitCan.GetComponent<Animator>().SetBool("IsGo", true);
                exitshown = 1;
            }
        }
        // Holding Delete wipes every saved key used by all these scripts, and the header shows
        // zeros from the next frame on.
        if (Input.GetKey(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
        }
        TopCoinTxt.text = PlayerPrefs.GetInt("CoinPrefs").ToString();
        TopCardText.text = PlayerPrefs.GetInt("CardPoint").ToString();
        ButtomPowerText.text = PlayerPrefs.GetInt("LifeforPower").ToString();
        TopLevelTxt.text = "LE. \n" + PlayerPrefs.GetInt("Levelno");

    }
    public void EscapNoBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // The panel stays active during the closing animation; WaitFalseExit deactivates it 0.5 s
        // later and re-arms Escape.
        ExitCan.GetComponent<Animator>().SetBool("IsGo", false);
        StartCoroutine(WaitFalseExit());
    }
    IEnumerator WaitFalseExit()
    {
        yield return new WaitForSeconds(0.5f);
        ExitCan.SetActive(false);
        exitshown = 0;
    }
    public void EscapYasBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
    public void PlayBtnClick()
    {
        // ShowInter does nothing if no interstitial has loaded, so Play still continues.
        Glob.ShowInter();
        iTween.PunchScale(EventSystem.current.currentSelectedGameObject, new Vector3(1.2f, 1.2f, 1f), 0.8f);
        StartCoroutine(WaitLoadScene());
    }
    IEnumerator WaitLoadScene()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        yield return new WaitForSeconds(0.6f);
        // Tutorial is set to 1 before build index 5 loads, so the tutorial scene opens only on the
        // first Play.
        if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
            Application.LoadLevel(5);
        }
        else
        {
            CardSelectionCan.SetActive(true);
        }
    }
    public void CardSelectionHomeBtnCLick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Clearing this keeps Start from reopening card selection the next time this scene loads.
        IsCardSelection = false;
        CardSelectionCan.SetActive(false);
    }
    public void SpinBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // SpinTimerObj is looked up by name twice to reset the spinner rotation to zero and clear
        // IsStar before the panel shows.
        GameObject.Find("SpinTimerObj").GetComponent<SpinTimeManager>().SpinnerObj.transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("SpinTimerObj").GetComponent<SpinTimeManager>().IsStar = false;

        SpinCan.SetActive(true);
    }
    public void SpinCloseBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        SpinCan.SetActive(false);
    }
    public void ProfileButtonClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        ProfileCan.SetActive(true);
        ProfileCan.transform.GetChild(0).GetComponent<Animator>().SetBool("IsGo", true);
    }
    public void CloseProfileButtonClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        ProfileCan.transform.GetChild(0).GetComponent<Animator>().SetBool("IsGo", false);
        // The profile animator is told to close first, and the panel is deactivated 0.3 s later by
        // WaitCloseProfile.
        StartCoroutine(WaitCloseProfile());
    }
    IEnumerator WaitCloseProfile()
    {
        yield return new WaitForSeconds(0.3f);
        ProfileCan.SetActive(false);
    }
}
