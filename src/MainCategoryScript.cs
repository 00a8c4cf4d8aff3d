/*
 * Fills in default saved values for any player-progress and settings key that is not yet stored,
 * then hides the lock image on each category whose level threshold the saved level has reached.
 * All of this runs once, in Awake, so the defaults exist before other scripts' Start methods read
 * them.
 */
using UnityEngine;

public class MainCategoryScript : MonoBehaviour
{
    /// <summary>
    /// Category objects in unlock order; index i unlocks once Levelno reaches 4 × (i + 1).
    /// </summary>
    public GameObject[] allcategoury;
    void Awake()
    {
        // Each key is written only when absent, so an existing save keeps its values and only a
        // first run gets these defaults.
        if(!PlayerPrefs.HasKey("LifeforPower"))
        {
            PlayerPrefs.SetInt("LifeforPower", 5);

        }

        if (!PlayerPrefs.HasKey("CoinPrefs"))
        {
            PlayerPrefs.SetInt("CoinPrefs", 1500);

        }

        if (!PlayerPrefs.HasKey("Levelno"))
        {
            PlayerPrefs.SetInt("Levelno", 1);

        }

        if (!PlayerPrefs.HasKey("LvlCategouryNo"))
        {
            PlayerPrefs.SetInt("LvlCategouryNo", 0);

        }

        if (!PlayerPrefs.HasKey("CardPoint"))
        {
            PlayerPrefs.SetInt("CardPoint", 100);

        }

        if (!PlayerPrefs.HasKey("XpPrefs"))
        {
            PlayerPrefs.SetInt("XpPrefs", 0);

        }

        if (!PlayerPrefs.HasKey("TotalBingo"))
        {
            PlayerPrefs.SetInt("TotalBingo", 0);

        }

        if (!PlayerPrefs.HasKey("TotalCardPlay"))
        {
            PlayerPrefs.SetInt("TotalCardPlay", 0);

        }

        if (!PlayerPrefs.HasKey("sound"))
        {
            PlayerPrefs.SetInt("sound", 1);

        }
        if (!PlayerPrefs.HasKey("music"))
        {
            PlayerPrefs.SetInt("music", 1);

        }
        // Runs after the defaults, so Levelno always exists here; on a first run it is 1 and every
        // category stays locked.
        LevelUnlock();
    }


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LevelUnlock()
    {
        // Example: Levelno 9 passes the 4 and 8 checks, unlocking categories 0 and 1 only; locks
        // are only ever hidden, never re-shown.
        if(PlayerPrefs.GetInt("Levelno") >= 4)
        {
            // Needs a direct child named exactly "LockImg".
            allcategoury[0].transform.Find("LockImg").gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Levelno") >= 8)
        {
            allcategoury[1].transform.Find("LockImg").gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Levelno") >= 12)
        {
            allcategoury[2].transform.Find("LockImg").gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Levelno") >= 16)
        {
            allcategoury[3].transform.Find("LockImg").gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Levelno") >= 20)
        {
            allcategoury[4].transform.Find("LockImg").gameObject.SetActive(false);
        }
    }
}
