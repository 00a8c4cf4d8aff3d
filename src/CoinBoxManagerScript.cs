/*
 * Runs a chest panel where one random chest is free once a 24-hour cooldown has passed, and
 * further chests cost 300 coins each. AllButton is the pool of chests not yet offered: opening the
 * panel or paying draws one at random and removes it. Closing the panel resets every chest in
 * AllButton1 and refills the pool from it. CoinBoxBtnClick identifies the clicked chest by its
 * GameObject name, credits the matching PlayerPrefs balance, saves a new cooldown end through
 * ChestDateExtension and restarts CheckTimer, which drives the countdown text and IsRewardReady.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CoinBoxManagerScript : MonoBehaviour
{
    public Text txt_Timer;
    public GameObject CoinBoxCan;
    public GameObject PlayAgaibtn;
    /// <summary>
    /// Index into AllButton at the moment of the draw, not into AllButton1.
    /// </summary>
    public int rndbtn;
    public Sprite boxopen;
    public Sprite boxclose;
    /// <summary>
    /// Chests claimed since the panel was last closed; PlayAgainButtonClick stops selling draws
    /// once this reaches 5.
    /// </summary>
    private int boxcount;
    public bool IsRewardReady = true;
    /// <summary>
    /// Both lists are filled in the inspector; AllButton is the shrinking pool until the first
    /// close rebuilds it from AllButton1.
    /// </summary>
    public List<GameObject> AllButton = new List<GameObject>();
    public List<GameObject> AllButton1 = new List<GameObject>();
    void Start()
    {
        CoinBoxCan.SetActive(false);
        // Starting the timer here sets IsRewardReady before the first click on the panel.
        StartCoroutine(CheckTimer());
    }
    void Update()
    {

    }
    public void MainCoinBoxBtnCLick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        CoinBoxCan.SetActive(true);
        // When the reward is not ready, no chest is drawn and only the paid draw button is
        // enabled.
        if (IsRewardReady)
        {
            // The integer Random.Range excludes its upper bound, so with 5 chests left the index
            // is 0 to 4.
            rndbtn = UnityEngine.Random.Range(0, AllButton.Count);
            AllButton[rndbtn].GetComponent<Animator>().enabled = true;
            AllButton[rndbtn].GetComponent<Button>().interactable = true;
            // Removing the drawn chest keeps a later paid draw from picking it again.
            AllButton.RemoveAt(rndbtn);
        }
        else
        {
            PlayAgaibtn.GetComponent<Button>().interactable = true;
        }
    }
    public void CloseCoinBoxBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        CoinBoxCan.SetActive(false);
        // Clearing first and re-adding from AllButton1 leaves the pool full, with each chest
        // disabled, closed, not animating and with child 0 hidden.
        AllButton.Clear();
        boxcount = 0;
        for (int i = 0; i < AllButton1.Count; i++)
        {
            AllButton1[i].GetComponent<Button>().interactable = false;
            AllButton1[i].GetComponent<Animator>().enabled = false;
            AllButton1[i].GetComponent<Image>().sprite = boxclose;
            AllButton1[i].transform.GetChild(0).gameObject.SetActive(false);
            AllButton.Add(AllButton1[i]);
        }
    }
    public void CoinBoxBtnClick()
    {

        // The chest comes from the EventSystem's current selection, so this must be called from a
        // chest button's click. The name decides the reward: ChestBtn1 gives 200 coins, ChestBtn2
        // five power, ChestBtn3 500 coins, ChestBtn4 50 card points and ChestBtn5 1000 coins; any
        // other name gives nothing, but the steps below still run.
        GameObject CurrentSelectObj = EventSystem.current.currentSelectedGameObject;
        if (EventSystem.current.currentSelectedGameObject.name == "ChestBtn1")
        {
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 200);
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "ChestBtn2")
        {
            PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 5);
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "ChestBtn3")
        {
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 500);
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "ChestBtn4")
        {
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 50);
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "ChestBtn5")
        {
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 1000);
        }
        // The cooldown end is now plus 1440 minutes (24 hours), saved even for a paid chest.
        // StopAllCoroutines ends the running CheckTimer so that only the restarted one counts
        // toward the new end.
        System.DateTime time = DateTime.Now.AddMinutes(1440);
        time.SaveChestDate();
        StopAllCoroutines();
        StartCoroutine(CheckTimer());
        CurrentSelectObj.GetComponent<Button>().interactable = false;
        CurrentSelectObj.GetComponent<Animator>().enabled = false;
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.ClaimGet;
        SoundManagerScript.Instance.AS1.Play();
        GameObject particle = Instantiate(Resources.Load("ClaimStarParti")) as GameObject;
        particle.transform.position = CurrentSelectObj.transform.position;
        Destroy(particle, 0.5f);
        CurrentSelectObj.GetComponent<Image>().sprite = boxopen;
        CurrentSelectObj.transform.GetChild(0).gameObject.SetActive(true);
        PlayAgaibtn.GetComponent<Button>().interactable = true;
        // The opened chest gets a short punch-scale animation, and boxcount then counts it toward
        // the limit of 5.
        iTween.PunchScale(CurrentSelectObj, new Vector3(1.2f, 1.2f, 1f), 0.8f);
        boxcount++;
    }
    public void PlayAgainButtonClick()
    {
        // The coin check comes first: with fewer than 300 coins, the store's not-enough-coin panel
        // opens whatever boxcount is.
        if (PlayerPrefs.GetInt("CoinPrefs") >= 300)
        {
            if (boxcount < 5)
            {
                PlayAgaibtn.GetComponent<Button>().interactable = false;
                PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") - 300);
                SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
                SoundManagerScript.Instance.AS1.Play();
                rndbtn = UnityEngine.Random.Range(0, AllButton.Count);
                AllButton[rndbtn].GetComponent<Animator>().enabled = true;
                AllButton[rndbtn].GetComponent<Button>().interactable = true;
                AllButton.RemoveAt(rndbtn);
            }
            else
            {
                PlayAgaibtn.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
            SoundManagerScript.Instance.AS1.Play();
            GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.SetActive(true);
        }
    }
    /// <summary>
    /// Compares the saved end with the current time once to set the flag, then while time remains
    /// it shows the remaining hours, minutes and seconds once a second. The parts are not
    /// zero-padded, so 23 hours, 5 minutes and 7 seconds reads "23:5:7".
    /// </summary>
    public IEnumerator CheckTimer()
    {
        System.DateTime SavedTime = ChestDateExtension.GetSavedChestDate("SavedDate1");
        System.TimeSpan RemaningTime = SavedTime.Subtract(System.DateTime.Now);
        // With no saved time GetSavedChestDate returns now, so the reward counts as ready on first
        // run.
        if (RemaningTime.TotalMinutes > 0)
        {
            IsRewardReady = false;
        }
        else
        {
            IsRewardReady = true;
            txt_Timer.text = "Collect Reward!!";
        }
        while (RemaningTime.TotalMinutes > 0)
        {
            RemaningTime = SavedTime.Subtract(System.DateTime.Now);
            txt_Timer.text = RemaningTime.Hours + ":" + RemaningTime.Minutes + ":" + RemaningTime.Seconds;
            yield return new WaitForSeconds(1);
        }
        // Reached once the loop ends, so the ready text appears as soon as the countdown runs out.
        if (RemaningTime.TotalMinutes <= 0)
        {
            IsRewardReady = true;
            txt_Timer.text = "Collect Reward!";
        }
    }
    
}
public static class ChestDateExtension
{
    /// <summary>
    /// The default key matches the one CheckTimer reads.
    /// </summary>
    public static void SaveChestDate(this System.DateTime _date, string Key = "SavedDate1")
    {
        // Written and read in the invariant culture's format, so a change of the device's date
        // settings does not break reading it back.
        string DateValue = System.Convert.ToString(_date, System.Globalization.CultureInfo.InvariantCulture);
        PlayerPrefs.SetString(Key, DateValue);
    }

    public static System.DateTime GetSavedChestDate(string key = "SavedDate1")
    {
        if (PlayerPrefs.HasKey(key))
        {
            string dateTime = PlayerPrefs.GetString(key);
            return System.Convert.ToDateTime(dateTime, System.Globalization.CultureInfo.InvariantCulture);
        }
        return System.DateTime.Now;
    }
}
