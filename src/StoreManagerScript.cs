/*
 * Drives the store and power-up panels. It switches between the coin and card tabs, shows the coin
 * and card balances each frame, and runs a confirm-then-pay purchase flow against the CoinPrefs
 * balance. The static IsCoinStore and IsCardStore flags record which tab is open, and Update uses
 * them to decide which top button is highlighted. Close buttons fire the "IsGo" trigger on a
 * panel's first child, and a coroutine deactivates the panel after a short delay. In scenes with
 * build index 1 to 4, closing certain panels clears IsStop on MainGameCard1Script.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class StoreManagerScript : MonoBehaviour {
    public GameObject StoreCan;
    public GameObject CoinBuyStore;
    public GameObject CardBuyStore;
    public GameObject NotEnoughCoinCan;
    public GameObject BuyNowCan;
    public GameObject PowerUpsCan;
    public GameObject NotEnoughPowerCan;

    public GameObject TopCoinButton;
    public GameObject TopCardButton;
    public Sprite SelectedTopBtn;
    public Sprite UnSelectedTopBtn;
    /// <summary>
    /// Static, so every instance shares them and they keep their values across scene loads; both
    /// false means no tab is highlighted.
    /// </summary>
    public static bool IsCoinStore;
    public static bool IsCardStore;


    public Text BuyNowCoinText;

    /// <summary>
    /// Price picked by the last KeyBuyBtnClick or PowerBuyBtnClick; BuyNowYesBtnClick deducts it
    /// and, for power, maps it to a reward.
    /// </summary>
    int coinforbuynow;
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Child 1 of each top button holds its label; a missing key reads as 0.
        TopCoinButton.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("CoinPrefs").ToString();
        TopCardButton.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("CardPoint").ToString();


        // A button is highlighted only when its flag alone is set; if both flags are true, neither
        // is.
        if (IsCoinStore == true && IsCardStore == false)
        {
            TopCoinButton.GetComponent<Image>().sprite = SelectedTopBtn;

        }
        else
        {
            TopCoinButton.GetComponent<Image>().sprite = UnSelectedTopBtn;

        }
        if (IsCardStore == true && IsCoinStore == false)
        {
            TopCardButton.GetComponent<Image>().sprite = SelectedTopBtn;

        }
        else
        {
            TopCardButton.GetComponent<Image>().sprite = UnSelectedTopBtn;
        }
    }

    /// <summary>
    /// Switches an open store to the coin tab: it hides the card panel, shows the coin panel and
    /// sets the flags so Update highlights the coin button.
    /// </summary>
    public void TopCoinBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        if (CardBuyStore.activeSelf)
        {
            CardBuyStore.SetActive(false);
        }
        if (!CoinBuyStore.activeSelf)
        {
            CoinBuyStore.SetActive(true);

        }
        if (IsCoinStore==false)
        {
            IsCoinStore=true;

        }
        if (IsCardStore == true)
        {
            IsCardStore = false;

        }
    }
    public void TopCardBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        if (!CardBuyStore.activeSelf)
        {
            CardBuyStore.SetActive(true);

        }
        if (CoinBuyStore.activeSelf)
        {
            CoinBuyStore.SetActive(false);
        }
        if (IsCoinStore == true)
        {
            IsCoinStore = false;

        }
        if (IsCardStore == false)
        {
            IsCardStore = true;

        }
    }

    /// <summary>
    /// Same tab switch as TopCardBtnClick, but it also opens StoreCan, so it works while the store
    /// is closed.
    /// </summary>
    public void CardSelectionBuyMoreCarBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        if (!CardBuyStore.activeSelf)
        {
            CardBuyStore.SetActive(true);

        }
        if (CoinBuyStore.activeSelf)
        {
            CoinBuyStore.SetActive(false);
        }
        if (IsCoinStore == true)
        {
            IsCoinStore = false;

        }
        if (IsCardStore == false)
        {
            IsCardStore = true;

        }
        StoreCan.SetActive(true);
    }
    public void CloseStoreBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // The canvas is hidden only after the delay in WaitStoreClose, because deactivating it at
        // once would stop the closing animation.
        StoreCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitStoreClose());
    }
    IEnumerator WaitStoreClose()
    {
        yield return new WaitForSeconds(.3f);
        StoreCan.SetActive(false);

        // Both flags and both panels are reset, so the next opener starts from a blank store and
        // sets the tab it needs.
        if (IsCoinStore == true)
        {
            IsCoinStore = false;

        }
        if (IsCardStore == true)
        {
            IsCardStore = false;

        }
        if (CardBuyStore.activeSelf)
        {
            CardBuyStore.SetActive(false);

        }
        if (CoinBuyStore.activeSelf)
        {
            CoinBuyStore.SetActive(false);
        }

        // loadedLevel is the current scene's build index; scenes 1 to 4 must contain an object
        // named SceneManagerCard1 with MainGameCard1Script, since GameObject.Find returns null
        // otherwise.
        if (Application.loadedLevel == 1 || Application.loadedLevel ==2 || Application.loadedLevel == 3 || Application.loadedLevel == 4)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().IsStop = false;
        }




    }

    public void HomeTopCoinBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Only IsCoinStore is set; this relies on WaitStoreClose having cleared IsCardStore, since
        // both flags true would highlight neither button.
        IsCoinStore = true;

        StoreCan.SetActive(true);
        CoinBuyStore.SetActive(true);

    }
    public void HomeTopCardBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        IsCardStore = true;

        StoreCan.SetActive(true);
        CardBuyStore.SetActive(true);
    }
    public void HomePowerBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        PowerUpsCan.SetActive(true);
    }
    public void ClosePowerCanBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        PowerUpsCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitClosePowerBtn());
    }

    IEnumerator WaitClosePowerBtn()
    {
        yield return new WaitForSeconds(.25f);
        PowerUpsCan.SetActive(false);

        // Closing the power panel clears IsStop the same way as closing the store.
        if (Application.loadedLevel == 1 || Application.loadedLevel ==2|| Application.loadedLevel == 3 || Application.loadedLevel == 4)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().IsStop = false;
        }

    }


    public void NOtEnoughBuyMoreCoinBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();

        // Moves the player from the power panel to the coin tab of the store, then animates the
        // not-enough panel closed.
        if(PowerUpsCan.activeSelf)
        {
            PowerUpsCan.SetActive(false);
        }

        if (IsCoinStore == false)
        {
            IsCoinStore = true;

        }
        if (IsCardStore == true)
        {
            IsCardStore = false;

        }
        if (CardBuyStore.activeSelf)
        {
            CardBuyStore.SetActive(false);

        }
        if (!CoinBuyStore.activeSelf)
        {
            CoinBuyStore.SetActive(true);
        }
        if (!StoreCan.activeSelf)
        {
            StoreCan.SetActive(true);
        }
        // Shares WaitCloseNotEnoughCan with the cancel button, so both hide the panel after 0.25
        // s.
        NotEnoughCoinCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitCloseNotEnoughCan());
    }
    public void CloseNotEnoughCoinBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        NotEnoughCoinCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitCloseNotEnoughCan());
    }

    IEnumerator WaitCloseNotEnoughCan()
    {
        // Unlike the store and power closers, this leaves IsStop untouched.
        yield return new WaitForSeconds(.25f);
        NotEnoughCoinCan.SetActive(false);

        

    }


    public void CloseBuyNowBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        BuyNowCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitCloseBuyNowCan());
    }
    IEnumerator WaitCloseBuyNowCan()
    {
        yield return new WaitForSeconds(.25f);
        BuyNowCan.SetActive(false);
    }

    public void KeyBuyBtnClick(int coin)
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Only checks the balance; coins are taken in BuyNowYesBtnClick after the player confirms.
        if (PlayerPrefs.GetInt("CoinPrefs") >= coin)
        {
            coinforbuynow = coin;
            BuyNowCoinText.text="You want to buy more key \n using "+coinforbuynow+" Coin";
            BuyNowCan.SetActive(true);
        }
        else
        {
            // Shows the not-enough panel at once, without an animation, and the confirm panel
            // stays closed.
            NotEnoughCoinCan.SetActive(true);
        }




    }
    public void PowerBuyBtnClick(int coin)
    {

        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        if (PlayerPrefs.GetInt("CoinPrefs") >= coin)
        {
            coinforbuynow = coin;
            BuyNowCoinText.text = "You want to buy more power \n using " + coinforbuynow + " Coin";
            BuyNowCan.SetActive(true);
        }
        else
        {
            NotEnoughCoinCan.SetActive(true);
        }

    }

    public void BuyNowYesBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // The stored price is deducted whatever was bought.
        PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") - coinforbuynow);

        // LifeforPower is granted only while PowerUpsCan is active: 200 coins give 3, 500 give 4,
        // 800 give 5, 1500 give 8 and 3000 give 10. Any other price, or a closed power panel,
        // changes only the coin balance. For example, paying 800 from 1000 coins leaves 200 and
        // adds 5.
        if (PowerUpsCan.activeSelf)
        {
            if(coinforbuynow==200)
            {
                PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 3);
                

            }
            else if (coinforbuynow == 500)
            {
                PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 4);
                

            }
            else if (coinforbuynow == 800)
            {
                PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 5);
               

            }
            else if (coinforbuynow == 1500)
            {
                PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 8);
               

            }
            else if (coinforbuynow == 3000)
            {
                PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 10);
                

            }

        }

        BuyNowCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitCloseBuyNowCan());
    }


    public void ProfileNotEnoughCoinBuyBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        // Closes the profile's not-enough panel, held by the HomeManager on the object named
        // UIHomeManeger, and opens the store on the coin tab with both flags set explicitly.
        GameObject.Find("UIHomeManeger").GetComponent<HomeManager>().ProfileNotEnoghCoinCan.SetActive(false);
        IsCoinStore = true;
        IsCardStore = false;
        CardBuyStore.SetActive(false);
        CoinBuyStore.SetActive(true);

        StoreCan.SetActive(true);


    }
    public void ProfileNotEnoughCoinCancelBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        GameObject.Find("UIHomeManeger").GetComponent<HomeManager>().ProfileNotEnoghCoinCan.SetActive(false);
    }


    public void NOtEnoughBuyMorePowerBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
    
        // Uses the closer that leaves IsStop alone, as the power panel opens next;
        // WaitClosePowerBtn clears IsStop when that panel closes.
        NotEnoughPowerCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        StartCoroutine(WaitCloseNotEnoughPowerCan());
        PowerUpsCan.SetActive(true);

    }


    public void CloseNotEnoughPowerBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        NotEnoughPowerCan.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
        // This closer also clears IsStop in scenes 1 to 4, as no other panel is opened here.
        StartCoroutine(WaitCloseNotEnoughPowerCan1());
    }

    IEnumerator WaitCloseNotEnoughPowerCan()
    {
        yield return new WaitForSeconds(.25f);
        NotEnoughPowerCan.SetActive(false);



    }


    IEnumerator WaitCloseNotEnoughPowerCan1()
    {
        yield return new WaitForSeconds(.25f);
        NotEnoughPowerCan.SetActive(false);
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4)
        {
            GameObject.Find("SceneManagerCard1").GetComponent<MainGameCard1Script>().IsStop = false;
        }


    }


    public void OpenApplication()
    {
       
   
        // Opens a market: URI, which the device hands to its app store app.
        Application.OpenURL("market://details?id=com.example.app");
    }






}
