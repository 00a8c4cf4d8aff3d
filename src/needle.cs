/*
 * Pays out the wheel prize. The needle's trigger remembers the last object it entered, and when
 * SpinTimeManager reports a finished spin, Update grants that object's reward once with a sound, a
 * particle burst and an animation.
 */
using UnityEngine;

public class needle : MonoBehaviour
{

    public SpinTimeManager _spinner;
    int paycount = 0;


    /// <summary>
    /// Stays null until the first trigger entry; Update reads it at payout, so the needle must
    /// touch a segment before the wheel stops.
    /// </summary>
    GameObject Colide;
    void Start()
    {
      

    }

    // Update is called once per frame
    void Update()
    {
      
        // paycount makes the payout happen once per stop; it resets only when the wheel is
        // spinning again or not started, so a stopped wheel never pays twice.
        if (_spinner.isStoped && _spinner.IsStar)
        {
            if (paycount == 0)
            {
                SoundManagerScript.Instance.AS1.clip = SoundManagerScript.Instance.ClaimGet;
                SoundManagerScript.Instance.AS1.Play();
                // Loads the prefab from a Resources folder and destroys the copy after half a
                // second.
                GameObject particle = Instantiate(Resources.Load("starclickParty")) as GameObject;
                particle.transform.position = Colide.transform.position;
                Destroy(particle, .5f);
                Colide.transform.GetChild(0).GetComponent<Animator>().SetTrigger("IsGo");
                // Claim1 adds 300 CardPoint, Claim2 adds 10 CardPoint, Claim3 30 coins, Claim4
                // 1000 coins, Claim5 3 LifeforPower and Claim6 200 coins; any other name only gets
                // the effects.
                if (Colide.name == "Claim1")
                {
                    PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 300);
                }
                else if (Colide.name == "Claim2")
                {
                    PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 10);
                }
                else if (Colide.name == "Claim3")
                {
                    PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 30);
                }
                else if (Colide.name == "Claim4")
                {
                    PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 1000);
                }
                else if (Colide.name == "Claim5")
                {
                    PlayerPrefs.SetInt("LifeforPower", PlayerPrefs.GetInt("LifeforPower") + 3);
                }
                else if (Colide.name == "Claim6")
                {
                    PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 200);
                }
                paycount += 1;
            }
        }
        else
        {
            paycount = 0;
        }
        
    }
    void OnTriggerEnter2D(Collider2D col)
    {    

      
         // Only entries are tracked, so this is the segment entered most recently.
         Colide = col.gameObject;
          

    }
}
