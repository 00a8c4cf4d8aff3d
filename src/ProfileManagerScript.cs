/*
 * Runs a profile screen that keeps the player's name, the chosen avatar and which avatars are
 * owned in PlayerPrefs. Awake seeds first-run defaults, Start shows the stored name and avatar,
 * and Update redraws the selection markers and stat texts every frame. Clicking a locked avatar
 * stores the index and price in btnselect and profileprice, which BuyNowYesBtnClick later reads to
 * unlock it and charge coins. Each avatar button is read by child index: child 0 active marks it
 * as not owned, children 0 and 1 are hidden once owned, and child 2 is the selection marker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ProfileManagerScript : MonoBehaviour
{
    [Header("GameObject")]
    public GameObject EditNameObj;
    public GameObject EditProfileObj;
    public GameObject topProfileImg;
    public GameObject TopProfileSub;
    public GameObject BuyNowProfile;
    [Header("UI")]
    public Text UserNameTxt;
    public Text buynowmaintext;
    public Text leveltxt;
    public Text TotalBingoText;
    public Text TotalCardPlayed;
    public Text TotalPowerTExt;
    public InputField usernameEdit;
    [Header("List")]
    public Sprite[] AllProfile;
    public GameObject[] AllProfileButton;
    public List<int> Price;
    [Header("Int")]
    public int btnselect;
    public int profileprice;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("UserName"))
        {
            PlayerPrefs.SetString("UserName", "USER777");
        }

        // Seeding runs only when ProfileSelect is missing, so ownership flags are written once:
        // indices 0 to 5 get 1 (owned) and the rest get 0. The keys are button GameObject names,
        // so two buttons sharing a name share one flag.
        if (!PlayerPrefs.HasKey("ProfileSelect"))
        {
            PlayerPrefs.SetInt("ProfileSelect", 0);
            for (int i = 0; i < AllProfileButton.Length; i++)
            {
                if (i < 6)
                {
                    PlayerPrefs.SetInt(AllProfileButton[i].name, 1);
                }
                else
                {
                    PlayerPrefs.SetInt(AllProfileButton[i].name, 0);
                }
            }
        }
    }

    void Start()
    {
        UserNameTxt.text = PlayerPrefs.GetString("UserName");
        // ProfileSelect must be a valid index into AllProfile, or this throws.
        topProfileImg.GetComponent<Image>().sprite = AllProfile[PlayerPrefs.GetInt("ProfileSelect")];
        // Hides the lock overlays of owned avatars before the first frame is drawn.
        UnlockProfile();
    }
    void Update()
    {

        // Shows marker child 2 only on the selected button, and only while its lock child 0 is
        // hidden. Every other button's marker is switched off, so at most one marker is shown.
        for (int i = 0; i < AllProfileButton.Length; i++)
        {
            if (PlayerPrefs.GetInt("ProfileSelect") == i)
            {
                if (!AllProfileButton[i].transform.GetChild(0).gameObject.activeSelf)
                    AllProfileButton[i].transform.GetChild(2).gameObject.SetActive(true);
            }
            else
            {
                AllProfileButton[i].transform.GetChild(2).gameObject.SetActive(false);
            }
        }
                // PlayerPrefs.GetInt returns 0 for keys that have never been set, so these stats
                // read 0 until written elsewhere.
                leveltxt.text = "LE. \n" + PlayerPrefs.GetInt("Levelno").ToString();
        TotalPowerTExt.text = PlayerPrefs.GetInt("LifeforPower").ToString();
        TotalBingoText.text = PlayerPrefs.GetInt("TotalBingo").ToString();
        TotalCardPlayed.text = PlayerPrefs.GetInt("TotalCardPlay").ToString();
    }
    public void EditNameBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        EditNameObj.SetActive(true);
        // Pre-fills the field with the stored name so the player edits the current value.
        usernameEdit.text = PlayerPrefs.GetString("UserName");
        EditNameObj.GetComponent<Animator>().SetBool("IsGo", true);
    }

    public void EditYesBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        EditNameObj.GetComponent<Animator>().SetBool("IsGo", false);
        // The field text is saved exactly as typed, including an empty string.
        PlayerPrefs.SetString("UserName", usernameEdit.text);
        StartCoroutine(WaitFalseEditName());
    }
    public void EditNoBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        EditNameObj.GetComponent<Animator>().SetBool("IsGo", false);
        StartCoroutine(WaitFalseEditName());
    }

    /// <summary>
    /// Shared by Yes and No. It refreshes the label from PlayerPrefs, then waits 0.3 s so the
    /// closing animation can play before the panel is deactivated.
    /// </summary>
    IEnumerator WaitFalseEditName()
    {
        UserNameTxt.text = PlayerPrefs.GetString("UserName");
        yield return new WaitForSeconds(0.3f);
        EditNameObj.SetActive(false);
    }
    public void EditProfileBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        TopProfileSub.GetComponent<Image>().sprite = AllProfile[PlayerPrefs.GetInt("ProfileSelect")];
        EditProfileObj.SetActive(true);
        EditProfileObj.GetComponent<Animator>().SetBool("IsGo", true);
    }

    public void EditProfileBackBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        EditProfileObj.GetComponent<Animator>().SetBool("IsGo", false);
        StartCoroutine(WaitFalseEditProfile());
    }

    IEnumerator WaitFalseEditProfile()
    {
        yield return new WaitForSeconds(0.3f);
        EditProfileObj.SetActive(false);
    }
    /// <summary>
    /// no indexes AllProfileButton, AllProfile and Price alike. An owned avatar is selected at
    /// once, while a locked one opens the buy dialog or the not-enough-coins panel.
    /// </summary>
    public void ProfileSelectBtnClick(int no)
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        if (!AllProfileButton[no].transform.GetChild(0).gameObject.activeSelf)
        {
            PlayerPrefs.SetInt("ProfileSelect", no);
            TopProfileSub.GetComponent<Image>().sprite = AllProfile[PlayerPrefs.GetInt("ProfileSelect")];
            topProfileImg.GetComponent<Image>().sprite = AllProfile[PlayerPrefs.GetInt("ProfileSelect")];

        }
        else
        {
            // The comparison is strict, so a balance equal to the price fails. With 500 coins and
            // a price of 500, the not-enough panel opens.
            if (PlayerPrefs.GetInt("CoinPrefs") > Price[no])
            {
                buynowmaintext.text = "You want to buy this profile using " + Price[no] + " Coin.";
                BuyNowProfile.SetActive(true);
                btnselect = no;
                profileprice = Price[no];
            }
            else
            {
                // Looks the home manager up by object name on every click, so the scene must
                // contain an object named exactly UIHomeManeger.
                GameObject.Find("UIHomeManeger").GetComponent<HomeManager>().ProfileNotEnoghCoinCan.SetActive(true);
            }
        }
    }

    public void BuyNowYesBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // The ownership flag is written before UnlockProfile runs, so that pass hides this
        // button's overlays along with all other owned ones.
        PlayerPrefs.SetInt(AllProfileButton[btnselect].name, 1);

        UnlockProfile();

        // Charges the price captured when the dialog opened. For example, 1200 coins and a price
        // of 500 leave 700.
        PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") - profileprice);
        PlayerPrefs.SetInt("ProfileSelect", btnselect);
        TopProfileSub.GetComponent<Image>().sprite = AllProfile[PlayerPrefs.GetInt("ProfileSelect")];
        topProfileImg.GetComponent<Image>().sprite = AllProfile[PlayerPrefs.GetInt("ProfileSelect")];
        AllProfileButton[btnselect].transform.GetChild(0).gameObject.SetActive(false);
        AllProfileButton[btnselect].transform.GetChild(1).gameObject.SetActive(false);
        BuyNowProfile.SetActive(false);

    }
    public void BuyNowNoBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        BuyNowProfile.SetActive(false);
    }
    /// <summary>
    /// Only hides overlays for flags equal to 1 and never re-shows them, so locked buttons rely on
    /// the scene's initial state.
    /// </summary>
    void UnlockProfile()
    {
        for (int i = 0; i < AllProfileButton.Length; i++)
        {
            if (PlayerPrefs.GetInt(AllProfileButton[i].name) == 1)
            {
                AllProfileButton[i].transform.GetChild(0).gameObject.SetActive(false);
                AllProfileButton[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }
}
