/*
 * Keeps one persistent audio manager, reached through the static Instance, and sets its source
 * volumes from the saved settings every frame, so other scripts only assign a clip and call Play.
 */
using UnityEngine;

/// <summary>
/// Keeps one sound player across scenes; AS1 and AS2, which play the effects, follow the sound
/// switch, AS3 follows the music switch.
/// </summary>
public class SoundManagerScript : MonoBehaviour {
    public AudioSource AS1;
    public AudioSource AS2;
    public AudioSource AS3;
    public AudioClip click;
    public AudioClip NoBtnClick;
    public AudioClip BingoWin;
    public AudioClip CoinBtn;
    public AudioClip ClaimGet;
    public AudioClip TrunWheel;

    public static SoundManagerScript Instance;

    void Awake()
    {
        // The first instance claims Instance; a later copy destroys its whole GameObject, so only
        // one set of sources plays.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (this != Instance)
                Destroy(this.gameObject);
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
   
    void Start()
    {
        Debug.Log("kkkkkkkkk" + Glob.ismusic);
    }

  
    void Update()
    {
        // GetInt gives 0 for a missing key, so sound and music stay muted until the key is set to
        // 1.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AS1.volume = 1;
            AS2.volume = 1;
        }
        else
        {
            AS1.volume = 0;
            AS2.volume = 0;
        }

        if (PlayerPrefs.GetInt("music") == 1)
        {
            AS3.volume = .3f;         
        }
        else
        {
            AS3.volume = 0;
        }
    }
}
