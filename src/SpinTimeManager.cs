/*
 * Runs a prize wheel with one free spin per 24 hours and paid spins after that. DateTimeExtension
 * stores the next free-spin time in PlayerPrefs. SpinBtnClick writes that time, and the CheckTimer
 * coroutine reads it back, counts down once a second and sets IsRewardReady, which Update turns
 * into the Go or Play Again button. FixedUpdate turns the wheel while IsStar is set, first
 * speeding up and then slowing down, and raises isStoped so the needle script can pay out.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
public static class DateTimeExtension
{
    public static void SaveDate(this DateTime _date, string Key = "SavedDate")
    {
        // The string uses the invariant culture's date format, and Convert.ToDateTime reads it back
        // the same way, whatever the device's date settings.
        string _dateString = Convert.ToString(_date, System.Globalization.CultureInfo.InvariantCulture);
        PlayerPrefs.SetString(Key, _dateString);
    }
    public static DateTime GetSavedDate(string key = "SavedDate")
    {
        if (PlayerPrefs.HasKey("SavedDate"))
        {
            string _dateString = PlayerPrefs.GetString("SavedDate");
            return Convert.ToDateTime(_dateString, System.Globalization.CultureInfo.InvariantCulture);
        }
        // With nothing saved, the deadline is the current time, so CheckTimer finds no minutes
        // left and the free spin is ready.
        return DateTime.Now;
    }
}
public class SpinTimeManager : MonoBehaviour
{
   public bool IsRewardReady = true;
    public Text txt_Timer;
   
    /// <summary>
    /// reducer is the slowdown per fixed step, picked between 0.1 and 0.5 on each spin; multiplier
    /// is the degrees turned per step.
    /// </summary>
    public float reducer;
    public float multiplier;
    bool isSlowing=false;
    public bool isStoped;
    public bool IsStar;
    public GameObject SpinnerObj;
    public GameObject PlayAgainObj;
    public GameObject GoObj;
    int soundcount=0;
    void Start()
    {
        StartCoroutine(CheckTimer());
    }
    void Update()
    {

       
        if (IsRewardReady)
        {
            GoObj.SetActive(true);
            PlayAgainObj.SetActive(false);
        }
        else
        {
            PlayAgainObj.SetActive(true);
            GoObj.SetActive(false);
        }

    }
    private void FixedUpdate()
    {
        if (IsStar)
        {
            if (multiplier > 0)
            {
                SpinnerObj.transform.Rotate(Vector3.forward, 1 * multiplier);
                // soundcount starts the wheel sound only once per spin and is cleared when the
                // wheel stops.
                if(soundcount==0)
                {
                    SoundManagerScript.Instance.AS2.clip = SoundManagerScript.Instance.TrunWheel;
                    SoundManagerScript.Instance.AS2.Play();
                    soundcount++;
                }


            }
            else
            {
                // IsStar stays true after the stop, so this branch repeats every step until the
                // next spin and keeps isStoped set for the needle.
                PlayAgainObj.transform.parent.GetComponent<Button>().interactable = true;
                SoundManagerScript.Instance.AS2.Stop();
                isStoped = true;
                soundcount = 0;
            }
            // Speed grows by 0.1 from 1 until it reaches 20, about 190 steps, and then isSlowing
            // locks in deceleration; with reducer 0.25 the remaining 20 is used up in about 80
            // steps.
            if (multiplier < 20 && isSlowing == false)
            {
                multiplier += .1f;
            }
            else
            {
                isSlowing = true;
            }
            if (isSlowing == true && multiplier > 0)
            {
                multiplier -= reducer;
            }
        }
    }



    public void SpinBtnClick()
    {
     if(IsRewardReady)
        {
            PlayAgainObj.transform.parent.GetComponent<Button>().interactable = false;
            SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
            SoundManagerScript.Instance.AS1.Play();

            // The deadline is 24 hours ahead; restarting CheckTimer after StopAllCoroutines leaves
            // a single countdown running and turns IsRewardReady false.
            DateTime TimeToSave = DateTime.Now.AddMinutes(24*60);
            TimeToSave.SaveDate();

            StopAllCoroutines();
            StartCoroutine(CheckTimer());

            multiplier = 1;
            reducer = UnityEngine.Random.Range(.1f, .5f);
            isSlowing = false;
            isStoped = false;
            IsStar = true;
        }
     else
        {
            // A paid spin costs 500 coins and leaves the free-spin deadline unchanged.
            if(PlayerPrefs.GetInt("CoinPrefs")>=500)
            {
                PlayAgainObj.transform.parent.GetComponent<Button>().interactable = false;
                PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") - 500);
                SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
                SoundManagerScript.Instance.AS1.Play();           
                multiplier = 1;
                reducer = UnityEngine.Random.Range(.1f, .5f);
                isSlowing = false;
                isStoped = false;
                IsStar = true;
            }
            else
            {
                SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
                SoundManagerScript.Instance.AS1.Play();
                GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.SetActive(true);



            }
        }

    }
 
    public IEnumerator CheckTimer()
    {

        DateTime SavedTime = DateTimeExtension.GetSavedDate();
        TimeSpan RemaningTime = SavedTime.Subtract(DateTime.Now);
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
            RemaningTime = SavedTime.Subtract(DateTime.Now);
            // Components are not zero-padded, so 5 hours 3 minutes 9 seconds shows as 5:3:9; Days
            // is left out, and the 24-hour deadline keeps it at zero.
            txt_Timer.text = RemaningTime.Hours + ":" + RemaningTime.Minutes + ":" + RemaningTime.Seconds;
            yield return new WaitForSeconds(1);
        }


        if (RemaningTime.TotalMinutes <= 0)
        {
            IsRewardReady = true;
            txt_Timer.text = "Collect Reward!!";
        }



    }


   
}
