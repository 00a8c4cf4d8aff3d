/*
 * Lets the player spend card points to start a round with one to four cards, then loads the scene
 * whose build index equals the chosen count. Start unlocks card buttons by saved level and sets up
 * the extra-power button. Update copies saved points, power and the category background to the
 * screen every frame. CardBtnClick charges the cost and hands off to the WaitLoadNextScene
 * coroutine. The chosen count stays in the static selectcard, which outlives the scene load, and
 * all balances live in PlayerPrefs shared with the other managers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CardSelectScript : MonoBehaviour
{
    /// <summary>
    /// Set after the isloading check but before the cost check, so it holds the last requested
    /// count even when the player could not pay.
    /// </summary>
    public static int selectcard = 0;
    public Button Card2;
    public Button Card3;
    public Button Card4;
    /// <summary>
    /// Holds one sprite per value of LvlCategouryNo; Update indexes it directly every frame, so
    /// every saved category number needs an entry here.
    /// </summary>
    public Sprite[] bgSprite;
    public Image BGImg;
    public Text CardPoinText;
    public Text totalpowertxt;
    public GameObject TopCardPointObj;
    public GameObject MorePowerBtn;
    /// <summary>
    /// Raised by WaitLoadNextScene and never lowered here; the scene load that follows replaces
    /// this instance.
    /// </summary>
    private bool isloading = false;
    void Start()
    {
        CardUnlock();
        // The extra-power button is enabled only while saved power is exactly zero, and its child
        // at index 2 is shown or hidden along with it.
        if (PlayerPrefs.GetInt("LifeforPower") == 0)
        {
            MorePowerBtn.GetComponent<Button>().interactable = true;
            MorePowerBtn.transform.GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            MorePowerBtn.GetComponent<Button>().interactable = false;
            MorePowerBtn.transform.GetChild(2).gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Reading PlayerPrefs every frame means changes made by other scripts, such as chest
        // rewards or the store, appear without any notification.
        BGImg.sprite = bgSprite[PlayerPrefs.GetInt("LvlCategouryNo")];
        CardPoinText.text = PlayerPrefs.GetInt("CardPoint").ToString();
        totalpowertxt.text = PlayerPrefs.GetInt("LifeforPower").ToString();
    }
    /// <summary>
    /// no is the card count, 1 to 4, and the cost is ten points per card, so 3 cards need 30 points
    /// and leave 5 out of 35. Any other value only plays the click and sets selectcard.
    /// </summary>
    public void CardBtnClick(int no)
    {
        // Once a card count is paid for, further clicks wait for the scene to load.
        if (isloading)
        {
            return;
        }
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        selectcard = no;
        if (no == 1)
        {
            // Exactly 10 points is enough because the check is >=. With 9 points, StoreManager's
            // not-enough-coin panel opens and nothing is charged.
            if (PlayerPrefs.GetInt("CardPoint") >= 10)
            {
                // Points are taken at once, before the scene loads.
                PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") - 10);
                // The effect is loaded from Resources by name, placed at the top card-point
                // counter and destroyed after 0.5 s, just before the 0.6 s scene wait ends.
                GameObject particle = Instantiate(Resources.Load("CardCutParti")) as GameObject;
                particle.transform.position = TopCardPointObj.transform.position;
                Destroy(particle, 0.5f);
                SoundManagerScript.Instance.AS2.clip = SoundManagerScript.Instance.CoinBtn;
                SoundManagerScript.Instance.AS2.Play();
                StartCoroutine(WaitLoadNextScene(no));
            }
            else
            {
                GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.SetActive(true);
            }
        }
        else if (no == 2)
        {
            if (PlayerPrefs.GetInt("CardPoint") >= 20)
            {
                PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") - 20);
                GameObject particle = Instantiate(Resources.Load("CardCutParti")) as GameObject;
                particle.transform.position = TopCardPointObj.transform.position;
                Destroy(particle, 0.5f);
                SoundManagerScript.Instance.AS2.clip = SoundManagerScript.Instance.CoinBtn;
                SoundManagerScript.Instance.AS2.Play();
                StartCoroutine(WaitLoadNextScene(no));
            }
            else
            {
                GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.SetActive(true);
            }
        }
        else if (no == 3)
        {
            if (PlayerPrefs.GetInt("CardPoint") >= 30)
            {
                PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") - 30);
                GameObject particle = Instantiate(Resources.Load("CardCutParti")) as GameObject;
                particle.transform.position = TopCardPointObj.transform.position;
                Destroy(particle, 0.5f);
                SoundManagerScript.Instance.AS2.clip = SoundManagerScript.Instance.CoinBtn;
                SoundManagerScript.Instance.AS2.Play();
                StartCoroutine(WaitLoadNextScene(no));
            }
            else
            {
                GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.SetActive(true);
            }
        }
        else if (no == 4)
        {
            if (PlayerPrefs.GetInt("CardPoint") >= 40)
            {
                PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") - 40);
                GameObject particle = Instantiate(Resources.Load("CardCutParti")) as GameObject;
                particle.transform.position = TopCardPointObj.transform.position;
                Destroy(particle, 0.5f);
                SoundManagerScript.Instance.AS2.clip = SoundManagerScript.Instance.CoinBtn;
                SoundManagerScript.Instance.AS2.Play();
                StartCoroutine(WaitLoadNextScene(no));
            }
            else
            {
                GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughCoinCan.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Because a coroutine runs synchronously up to its first yield, isloading is already true when
    /// StartCoroutine returns. After 0.6 s the card count is added to TotalCardPlay, so 4 cards add
    /// 4, and then build index no is loaded.
    /// </summary>
    IEnumerator WaitLoadNextScene(int no)
    {
        isloading = true;
        yield return new WaitForSeconds(0.6f);
        PlayerPrefs.SetInt("TotalCardPlay",PlayerPrefs.GetInt("TotalCardPlay") + no);
        if (no == 1)
        {
            Application.LoadLevel(1);
        }
        else if (no == 2)
        {
            Application.LoadLevel(2);
        }
        else if (no == 3)
        {
            Application.LoadLevel(3);
        }
        else if (no == 4)
        {
            Application.LoadLevel(4);
        }
    }
    /// <summary>
    /// Each card unlocks once the saved Levelno reaches its count: at level 3, cards 2 and 3 open
    /// and card 4 stays as set in the inspector. Unlocking hides child 0 and enables the button,
    /// and nothing here locks a card again.
    /// </summary>
    public void CardUnlock()
    {
        if (PlayerPrefs.GetInt("Levelno") >= 2)
        {
            Card2.transform.GetChild(0).gameObject.SetActive(false);
            Card2.interactable =true;
        }

        if (PlayerPrefs.GetInt("Levelno") >= 3)
        {
            Card3.transform.GetChild(0).gameObject.SetActive(false);
            Card3.interactable = true;
        }

        if (PlayerPrefs.GetInt("Levelno") >= 4)
        {
            Card4.transform.GetChild(0).gameObject.SetActive(false);
            Card4.interactable = true;
        }
    }
    /// <summary>
    /// Grants no power; it only opens the store's not-enough-power panel.
    /// </summary>
    public void PowerBtnClick()
    {
        SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.click;
        SoundManagerScript.Instance.AS1.Play();
        GameObject.Find("StoreManager").GetComponent<StoreManagerScript>().NotEnoughPowerCan.SetActive(true);
    }
}
