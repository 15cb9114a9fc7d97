/*
 * Runs a racing game's main menu and several in-race behaviours. The menu class moves the player
 * through a fixed chain of panels: car, game type, stage, mode. It spends a coin balance kept in
 * PlayerPrefs under "HighScore" on cars and stages, and records choices as PlayerPrefs string
 * flags. It then shows an ad and, after a delay, loads a scene picked from those flags, so a stage
 * method must run before a mode method. The other classes run during a race. They spawn road
 * patches ahead of a moving object, count down a timer that static flags on VehicleControl can
 * extend or end, flag a collision, and place and move traffic. The enum only fixes four integer
 * codes.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;



public class mainmenugui : MonoBehaviour
{
    /// <summary>
    /// Car models in carousel order, indexed by carcount. buy reads cars[1] through cars[15] with
    /// no length check, so the array needs at least 16 entries or that method throws.
    /// </summary>
    public GameObject[] cars;

    /// <summary>
    /// Price tags kept parallel to cars: price[i] belongs to cars[i]. A tag is hidden once its car
    /// is owned, and price[0] is never shown because the first car is free.
    /// </summary>
    public GameObject[] price;

    public GameObject leftarowbtn;

    public GameObject rightarowbtbn;

    public GameObject mainmenupanal;

    public GameObject selectcarpanal;

    public GameObject selectgametypepanal;

    public GameObject selectstagepanal;

    public GameObject selectmodepanal;

    public GameObject settingpanal;

    public GameObject quitpanal;

    public GameObject loadingbar;

    public GameObject bridgelok;

    public GameObject citylok;

    public GameObject seaportlok;

    public GameObject buybtn;

    public GameObject cancelbtn;

    public GameObject musiconbtn;

    public GameObject musicofbtn;

    public GameObject soundofbtn;

    public GameObject soundonbtn;

    public UnityEngine.UI.Text total;

    /// <summary>
    /// Index of the car now on show. It starts at 0 and the arrow methods keep it within 0 to
    /// cars.Length - 1.
    /// </summary>
    private int carcount;

    /// <summary>
    /// Coin balance loaded in Start and written back to PlayerPrefs on every frame, so each
    /// purchase below is saved without its own save step.
    /// </summary>
    private float totalCoins;

    private void Start()
    {
        // Undoes a sound-off choice that may still be set on AudioListener, a static, so the menu
        // starts with audio running at full volume.
        AudioListener.pause = false;
        AudioListener.volume = 1f;
        Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
        totalCoins = PlayerPrefs.GetFloat("HighScore", 0f);
        // Invoke, used to delay the scene loads below, counts scaled time. A timeScale of 0 left
        // over would stop those delayed calls from ever firing.
        Time.timeScale = 1f;
        this.loadingbar.SetActive(false);
        // The carousel starts on car 0 with no price tag, and car 0 is recorded as owned ("car1")
        // so it never offers a purchase.
        this.cars[0].SetActive(true);
        this.price[0].SetActive(false);
        PlayerPrefs.SetString("car1", "yes");

        if (PlayerPrefs.GetString("car1") == "yes")
        {
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
        }

        // Stage purchases persist as "yes" flags, and each one found here hides that stage's lock
        // when the menu opens.
        if (PlayerPrefs.GetString("buybridge") == "yes")
        {
            this.bridgelok.SetActive(false);
        }

        if (PlayerPrefs.GetString("buycity") == "yes")
        {
            this.citylok.SetActive(false);
        }

        if (PlayerPrefs.GetString("buyseaport") == "yes")
        {
            this.seaportlok.SetActive(false);
        }
    }

    private void Update()
    {
        // "f0" rounds to whole coins for display. A balance of 4999.6 shows as "5000", yet buying
        // a 5000-coin car still fails because buy compares the unrounded value.
        this.total.text = this.totalCoins.ToString("f0");
        PlayerPrefs.SetFloat("HighScore", this.totalCoins);

        // When Escape is pressed on the main menu without settings or the quit panel open, the quit
        // panel opens. On any other screen, the quit panel included, back() steps one panel back
        // instead.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (this.mainmenupanal.activeSelf && !this.settingpanal.activeSelf && !this.quitpanal.activeSelf)
            {
                this.quitpanal.SetActive(true);
            }
            else
            {
                this.back();
            }
        }
    }

    public void play()
    {
        this.mainmenupanal.SetActive(false);
        this.selectcarpanal.SetActive(true);
    }

    public void setings()
    {
        this.settingpanal.SetActive(true);
    }

    /// <summary>
    /// Music is this object's AudioSource, switched on or off on its own. Sound (soundof/soundon)
    /// pauses the global AudioListener, which mutes all audio. Each pair of methods keeps exactly
    /// one of its two buttons visible.
    /// </summary>
    public void musicon()
    {
        this.gameObject.GetComponent<AudioSource>().enabled = true;
        this.musicofbtn.SetActive(false);
        this.musiconbtn.SetActive(true);
    }

    public void musicof()
    {
        this.gameObject.GetComponent<AudioSource>().enabled = false;
        this.musicofbtn.SetActive(true);
        this.musiconbtn.SetActive(false);
    }

    public void soundof()
    {
        AudioListener.pause = true;
        this.soundofbtn.SetActive(true);
        this.soundonbtn.SetActive(false);
    }

    public void soundon()
    {
        AudioListener.pause = false;
        this.soundofbtn.SetActive(false);
        this.soundonbtn.SetActive(true);
    }

    /// <summary>
    /// Moves the carousel one car right and refreshes the buy controls for that car. The
    /// PlayerPrefs key for index i is "car" followed by i + 1, so index 1 checks "car2".
    /// </summary>
    public void rightarrow()
    {
        // After any right move there is a car to the left, so the left arrow is always re-shown.
        this.leftarowbtn.SetActive(true);

        // Clamps at the last car. At the end, carcount stays put, the current car is shown again
        // and the already hidden car to its left is hidden again.
        if (this.carcount < this.cars.Length - 1)
        {
            this.carcount = this.carcount + 1;
        }

        if (this.carcount == this.cars.Length - 1)
        {
            this.rightarowbtbn.SetActive(false);
        }

        this.cars[this.carcount].SetActive(true);
        this.price[this.carcount].SetActive(true);
        this.cars[this.carcount - 1].SetActive(false);
        this.price[this.carcount - 1].SetActive(false);

        if (this.carcount == 1)
        {
            if (PlayerPrefs.GetString("car2") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 2)
        {
            if (PlayerPrefs.GetString("car3") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 3)
        {
            if (PlayerPrefs.GetString("car4") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 4)
        {
            if (PlayerPrefs.GetString("car5") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 5)
        {
            if (PlayerPrefs.GetString("car6") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 6)
        {
            if (PlayerPrefs.GetString("car7") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 7)
        {
            if (PlayerPrefs.GetString("car8") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 8)
        {
            if (PlayerPrefs.GetString("car9") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 9)
        {
            if (PlayerPrefs.GetString("car10") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 10)
        {
            if (PlayerPrefs.GetString("car11") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 11)
        {
            if (PlayerPrefs.GetString("car12") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 12)
        {
            if (PlayerPrefs.GetString("car13") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 13)
        {
            if (PlayerPrefs.GetString("car14") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 14)
        {
            if (PlayerPrefs.GetString("car15") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }

        if (this.carcount == 15)
        {
            if (PlayerPrefs.GetString("car16") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Mirror of rightarrow for moving left. Each branch sets the price tag itself, both visible
    /// and hidden, and the last else handles car 0.
    /// </summary>
    public void lefttarrow()
    {
        this.rightarowbtbn.SetActive(true);

        if (this.carcount > 0)
        {
            this.carcount = this.carcount - 1;
        }

        this.cars[this.carcount].SetActive(true);

        // Car 0 is free and never gets a price tag.
        if (this.carcount > 0)
        {
            this.price[this.carcount].SetActive(true);
        }

        if (this.carcount == 0)
        {
            this.leftarowbtn.SetActive(false);
        }

        // Hides the car the carousel just moved away from, which is always one to the right of the
        // new index.
        this.cars[this.carcount + 1].SetActive(false);
        this.price[this.carcount + 1].SetActive(false);

        if (this.carcount == 1)
        {
            if (PlayerPrefs.GetString("car2") == "yes")
            {
                this.buybtn.SetActive(false);
                this.cancelbtn.SetActive(false);
                this.price[this.carcount].SetActive(false);
            }
            else
            {
                this.buybtn.SetActive(true);
                this.cancelbtn.SetActive(true);
                this.price[this.carcount].SetActive(true);
            }
        }
        else
        {
            if (this.carcount == 2)
            {
                if (PlayerPrefs.GetString("car3") == "yes")
                {
                    this.buybtn.SetActive(false);
                    this.cancelbtn.SetActive(false);
                    this.price[this.carcount].SetActive(false);
                }
                else
                {
                    this.buybtn.SetActive(true);
                    this.cancelbtn.SetActive(true);
                    this.price[this.carcount].SetActive(true);
                }
            }
            else
            {
                if (this.carcount == 3)
                {
                    if (PlayerPrefs.GetString("car4") == "yes")
                    {
                        this.buybtn.SetActive(false);
                        this.cancelbtn.SetActive(false);
                        this.price[this.carcount].SetActive(false);
                    }
                    else
                    {
                        this.buybtn.SetActive(true);
                        this.cancelbtn.SetActive(true);
                        this.price[this.carcount].SetActive(true);
                    }
                }
                else
                {
                    if (this.carcount == 4)
                    {
                        if (PlayerPrefs.GetString("car5") == "yes")
                        {
                            this.buybtn.SetActive(false);
                            this.cancelbtn.SetActive(false);
                            this.price[this.carcount].SetActive(false);
                        }
                        else
                        {
                            this.buybtn.SetActive(true);
                            this.cancelbtn.SetActive(true);
                            this.price[this.carcount].SetActive(true);
                        }
                    }
                    else
                    {
                        if (this.carcount == 5)
                        {
                            if (PlayerPrefs.GetString("car6") == "yes")
                            {
                                this.buybtn.SetActive(false);
                                this.cancelbtn.SetActive(false);
                                this.price[this.carcount].SetActive(false);
                            }
                            else
                            {
                                this.buybtn.SetActive(true);
                                this.cancelbtn.SetActive(true);
                                this.price[this.carcount].SetActive(true);
                            }
                        }
                        else
                        {
                            if (this.carcount == 6)
                            {
                                if (PlayerPrefs.GetString("car7") == "yes")
                                {
                                    this.buybtn.SetActive(false);
                                    this.cancelbtn.SetActive(false);
                                    this.price[this.carcount].SetActive(false);
                                }
                                else
                                {
                                    this.buybtn.SetActive(true);
                                    this.cancelbtn.SetActive(true);
                                    this.price[this.carcount].SetActive(true);
                                }
                            }
                            else
                            {
                                if (this.carcount == 7)
                                {
                                    if (PlayerPrefs.GetString("car8") == "yes")
                                    {
                                        this.buybtn.SetActive(false);
                                        this.cancelbtn.SetActive(false);
                                        this.price[this.carcount].SetActive(false);
                                    }
                                    else
                                    {
                                        this.buybtn.SetActive(true);
                                        this.cancelbtn.SetActive(true);
                                        this.price[this.carcount].SetActive(true);
                                    }
                                }
                                else
                                {
                                    if (this.carcount == 8)
                                    {
                                        if (PlayerPrefs.GetString("car9") == "yes")
                                        {
                                            this.buybtn.SetActive(false);
                                            this.cancelbtn.SetActive(false);
                                            this.price[this.carcount].SetActive(false);
                                        }
                                        else
                                        {
                                            this.buybtn.SetActive(true);
                                            this.cancelbtn.SetActive(true);
                                            this.price[this.carcount].SetActive(true);
                                        }
                                    }
                                    else
                                    {
                                        if (this.carcount == 9)
                                        {
                                            if (PlayerPrefs.GetString("car10") == "yes")
                                            {
                                                this.buybtn.SetActive(false);
                                                this.cancelbtn.SetActive(false);
                                                this.price[this.carcount].SetActive(false);
                                            }
                                            else
                                            {
                                                this.buybtn.SetActive(true);
                                                this.cancelbtn.SetActive(true);
                                                this.price[this.carcount].SetActive(true);
                                            }
                                        }
                                        else
                                        {
                                            if (this.carcount == 10)
                                            {
                                                if (PlayerPrefs.GetString("car11") == "yes")
                                                {
                                                    this.buybtn.SetActive(false);
                                                    this.cancelbtn.SetActive(false);
                                                    this.price[this.carcount].SetActive(false);
                                                }
                                                else
                                                {
                                                    this.buybtn.SetActive(true);
                                                    this.cancelbtn.SetActive(true);
                                                    this.price[this.carcount].SetActive(true);
                                                }
                                            }
                                            else
                                            {
                                                if (this.carcount == 11)
                                                {
                                                    if (PlayerPrefs.GetString("car12") == "yes")
                                                    {
                                                        this.buybtn.SetActive(false);
                                                        this.cancelbtn.SetActive(false);
                                                        this.price[this.carcount].SetActive(false);
                                                    }
                                                    else
                                                    {
                                                        this.buybtn.SetActive(true);
                                                        this.cancelbtn.SetActive(true);
                                                        this.price[this.carcount].SetActive(true);
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.carcount == 12)
                                                    {
                                                        if (PlayerPrefs.GetString("car13") == "yes")
                                                        {
                                                            this.buybtn.SetActive(false);
                                                            this.cancelbtn.SetActive(false);
                                                            this.price[this.carcount].SetActive(false);
                                                        }
                                                        else
                                                        {
                                                            this.buybtn.SetActive(true);
                                                            this.cancelbtn.SetActive(true);
                                                            this.price[this.carcount].SetActive(true);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (this.carcount == 13)
                                                        {
                                                            if (PlayerPrefs.GetString("car14") == "yes")
                                                            {
                                                                this.buybtn.SetActive(false);
                                                                this.cancelbtn.SetActive(false);
                                                                this.price[this.carcount].SetActive(false);
                                                            }
                                                            else
                                                            {
                                                                this.buybtn.SetActive(true);
                                                                this.cancelbtn.SetActive(true);
                                                                this.price[this.carcount].SetActive(true);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (this.carcount == 14)
                                                            {
                                                                if (PlayerPrefs.GetString("car15") == "yes")
                                                                {
                                                                    this.buybtn.SetActive(false);
                                                                    this.cancelbtn.SetActive(false);
                                                                    this.price[this.carcount].SetActive(false);
                                                                }
                                                                else
                                                                {
                                                                    this.buybtn.SetActive(true);
                                                                    this.cancelbtn.SetActive(true);
                                                                    this.price[this.carcount].SetActive(true);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (this.carcount == 15)
                                                                {
                                                                    if (PlayerPrefs.GetString("car16") == "yes")
                                                                    {
                                                                        this.buybtn.SetActive(false);
                                                                        this.cancelbtn.SetActive(false);
                                                                        this.price[this.carcount].SetActive(false);
                                                                    }
                                                                    else
                                                                    {
                                                                        this.buybtn.SetActive(true);
                                                                        this.cancelbtn.SetActive(true);
                                                                        this.price[this.carcount].SetActive(true);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Only carcount 0 reaches here. Car 0 is marked
                                                                    // owned in Start, so the buy and cancel buttons are
                                                                    // hidden.
                                                                    if (PlayerPrefs.GetString("car1") == "yes")
                                                                    {
                                                                        this.buybtn.SetActive(false);
                                                                        this.cancelbtn.SetActive(false);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Confirms the car on show and opens the game-type panel. The index is stored as a string
    /// under "car": carcount 3 is saved as "3", and the race scene reads it from there.
    /// </summary>
    public void next()
    {
        if (this.cars[this.carcount].activeSelf)
        {
            PlayerPrefs.SetString("car", this.carcount.ToString());
            this.selectgametypepanal.SetActive(true);
            this.selectcarpanal.SetActive(false);
        }
    }

    /// <summary>
    /// Advances from game type to stage, but only while the game-type panel is open, so a stray
    /// call from another screen does nothing.
    /// </summary>
    public void nextpanal()
    {
        if (this.selectgametypepanal.activeSelf)
        {
            this.selectstagepanal.SetActive(true);
            this.selectgametypepanal.SetActive(false);
        }
    }

    /// <summary>
    /// Shows an ad, shows the loading bar and hides the game-type panel. After 3 seconds of scaled
    /// time, "knock" loads the "racing" scene. Invoke finds the method by its string name, so
    /// renaming knock would break this silently.
    /// </summary>
    public void knockout()
    {
        Advertisement.Show();
        this.loadingbar.SetActive(true);
        this.selectgametypepanal.SetActive(false);
        this.Invoke("knock", 3f);
    }

    public void knock()
    {
        Application.LoadLevel("racing");
    }

    /// <summary>
    /// Buys the car on show if the balance covers its price. Prices by index run 5000, 10000,
    /// 20000, 40000, 80000, 160000, 320000, 350000, 400000, 450000, 500000, 550000, 600000, 650000,
    /// and 650000 for index 15. With 12000 coins on cars[2], the balance drops to 2000 and "car3"
    /// becomes "yes". With too few coins, nothing changes and the buttons stay shown.
    /// </summary>
    public void buy()
    {
        if (this.cars[1].activeSelf && this.totalCoins >= 5000f)
        {
            // The deduction reaches PlayerPrefs through Update's save on the next frame, and the
            // "yes" flag is what the arrow methods check when this car is shown again.
            this.totalCoins = this.totalCoins - 5000f;
            PlayerPrefs.SetString("car2", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[1].SetActive(false);
        }

        if (this.cars[2].activeSelf && this.totalCoins >= 10000f)
        {
            this.totalCoins = this.totalCoins - 10000f;
            PlayerPrefs.SetString("car3", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[2].SetActive(false);
        }

        if (this.cars[3].activeSelf && this.totalCoins >= 20000f)
        {
            this.totalCoins = this.totalCoins - 20000f;
            PlayerPrefs.SetString("car4", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[3].SetActive(false);
        }

        if (this.cars[4].activeSelf && this.totalCoins >= 40000f)
        {
            this.totalCoins = this.totalCoins - 40000f;
            PlayerPrefs.SetString("car5", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[4].SetActive(false);
        }

        if (this.cars[5].activeSelf && this.totalCoins >= 80000f)
        {
            this.totalCoins = this.totalCoins - 80000f;
            PlayerPrefs.SetString("car6", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[5].SetActive(false);
        }

        if (this.cars[6].activeSelf && this.totalCoins >= 160000f)
        {
            this.totalCoins = this.totalCoins - 160000f;
            PlayerPrefs.SetString("car7", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[6].SetActive(false);
        }

        if (this.cars[7].activeSelf && this.totalCoins >= 320000f)
        {
            this.totalCoins = this.totalCoins - 320000f;
            PlayerPrefs.SetString("car8", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[7].SetActive(false);
        }

        if (this.cars[8].activeSelf && this.totalCoins >= 350000f)
        {
            this.totalCoins = this.totalCoins - 350000f;
            PlayerPrefs.SetString("car9", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[8].SetActive(false);
        }

        if (this.cars[9].activeSelf && this.totalCoins >= 400000f)
        {
            this.totalCoins = this.totalCoins - 400000f;
            PlayerPrefs.SetString("car10", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[9].SetActive(false);
        }

        if (this.cars[10].activeSelf && this.totalCoins >= 450000f)
        {
            this.totalCoins = this.totalCoins - 450000f;
            PlayerPrefs.SetString("car11", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[10].SetActive(false);
        }

        if (this.cars[11].activeSelf && this.totalCoins >= 500000f)
        {
            this.totalCoins = this.totalCoins - 500000f;
            PlayerPrefs.SetString("car12", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[11].SetActive(false);
        }

        if (this.cars[12].activeSelf && this.totalCoins >= 550000f)
        {
            this.totalCoins = this.totalCoins - 550000f;
            PlayerPrefs.SetString("car13", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[12].SetActive(false);
        }

        if (this.cars[13].activeSelf && this.totalCoins >= 600000f)
        {
            this.totalCoins = this.totalCoins - 600000f;
            PlayerPrefs.SetString("car14", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[13].SetActive(false);
        }

        if (this.cars[14].activeSelf && this.totalCoins >= 650000f)
        {
            this.totalCoins = this.totalCoins - 650000f;
            PlayerPrefs.SetString("car15", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[14].SetActive(false);
        }

        if (this.cars[15].activeSelf && this.totalCoins >= 650000f)
        {
            this.totalCoins = this.totalCoins - 650000f;
            PlayerPrefs.SetString("car16", "yes");
            this.buybtn.SetActive(false);
            this.cancelbtn.SetActive(false);
            this.price[15].SetActive(false);
        }
    }

    /// <summary>
    /// Steps back one panel. The order of these checks matters: each one opens a panel whose own
    /// check comes earlier in the method, so one call moves back only one level. For example,
    /// closing the mode panel opens the stage panel, but the stage check has already run, so it
    /// does not also fall back to game type.
    /// </summary>
    public void back()
    {
        if (this.settingpanal.activeSelf)
        {
            this.settingpanal.SetActive(false);
            this.mainmenupanal.SetActive(true);
        }

        if (this.selectcarpanal.activeSelf)
        {
            this.selectcarpanal.SetActive(false);
            this.mainmenupanal.SetActive(true);
        }

        if (this.quitpanal.activeSelf)
        {
            this.quitpanal.SetActive(false);
            this.mainmenupanal.SetActive(true);
        }

        if (this.selectgametypepanal.activeSelf)
        {
            this.selectgametypepanal.SetActive(false);
            this.selectcarpanal.SetActive(true);
        }

        if (this.selectstagepanal.activeSelf)
        {
            this.selectstagepanal.SetActive(false);
            this.selectgametypepanal.SetActive(true);
        }

        if (this.selectmodepanal.activeSelf)
        {
            this.selectmodepanal.SetActive(false);
            this.selectstagepanal.SetActive(true);
        }
    }

    /// <summary>
    /// The four stage methods each set the chosen stage flag to "yes" and the other three to "no",
    /// so at most one is "yes". They then switch from the stage panel to the mode panel, where one,
    /// two, time and free read these flags.
    /// </summary>
    public void desert()
    {
        this.selectstagepanal.SetActive(false);
        this.selectmodepanal.SetActive(true);
        PlayerPrefs.SetString("desert", "yes");
        PlayerPrefs.SetString("bridge", "no");
        PlayerPrefs.SetString("city", "no");
        PlayerPrefs.SetString("seaport", "no");
    }

    public void bridge()
    {
        this.selectstagepanal.SetActive(false);
        this.selectmodepanal.SetActive(true);
        PlayerPrefs.SetString("desert", "no");
        PlayerPrefs.SetString("bridge", "yes");
        PlayerPrefs.SetString("city", "no");
        PlayerPrefs.SetString("seaport", "no");
    }

    public void city()
    {
        this.selectstagepanal.SetActive(false);
        this.selectmodepanal.SetActive(true);
        PlayerPrefs.SetString("desert", "no");
        PlayerPrefs.SetString("bridge", "no");
        PlayerPrefs.SetString("city", "yes");
        PlayerPrefs.SetString("seaport", "no");
    }

    public void seaport()
    {
        this.selectstagepanal.SetActive(false);
        this.selectmodepanal.SetActive(true);
        PlayerPrefs.SetString("desert", "no");
        PlayerPrefs.SetString("bridge", "no");
        PlayerPrefs.SetString("city", "no");
        PlayerPrefs.SetString("seaport", "yes");
    }

    /// <summary>
    /// Unlocks the bridge stage for 5000 coins and saves the flag that Start checks on the next
    /// menu load. With too few coins, the lock is shown and the flag is written as "no".
    /// </summary>
    public void buybridge()
    {
        if (this.totalCoins >= 5000f)
        {
            this.totalCoins = this.totalCoins - 5000f;
            this.bridgelok.SetActive(false);
            PlayerPrefs.SetString("buybridge", "yes");
        }
        else
        {
            this.bridgelok.SetActive(true);
            PlayerPrefs.SetString("buybridge", "no");
        }
    }

    /// <summary>
    /// Same pattern as buybridge, with a price of 10000 coins.
    /// </summary>
    public void buycity()
    {
        if (this.totalCoins >= 10000f)
        {
            this.totalCoins = this.totalCoins - 10000f;
            this.citylok.SetActive(false);
            PlayerPrefs.SetString("buycity", "yes");
        }
        else
        {
            this.citylok.SetActive(true);
            PlayerPrefs.SetString("buycity", "no");
        }
    }

    /// <summary>
    /// Same pattern as buybridge, with a price of 20000 coins.
    /// </summary>
    public void buyseaport()
    {
        if (this.totalCoins >= 20000f)
        {
            this.totalCoins = this.totalCoins - 20000f;
            this.seaportlok.SetActive(false);
            PlayerPrefs.SetString("buyseaport", "yes");
        }
        else
        {
            this.seaportlok.SetActive(true);
            PlayerPrefs.SetString("buyseaport", "no");
        }
    }

    /// <summary>
    /// Loads the scene named after whichever stage flag is "yes". If none is, for example when no
    /// stage was ever picked, nothing loads but the mode flags are still written. LoadLevel does
    /// not switch scenes inside this call, so the flags set afterwards are in place when the new
    /// scene starts.
    /// </summary>
    public void one()
    {
        if (PlayerPrefs.GetString("desert") == "yes")
        {
            Application.LoadLevel("desert");
        }

        if (PlayerPrefs.GetString("bridge") == "yes")
        {
            Application.LoadLevel("bridge");
        }

        if (PlayerPrefs.GetString("city") == "yes")
        {
            Application.LoadLevel("city");
        }

        if (PlayerPrefs.GetString("seaport") == "yes")
        {
            Application.LoadLevel("seaport");
        }

        // Exactly one of the four mode flags is "yes". The race scenes read them to pick the
        // rules.
        PlayerPrefs.SetString("oneway", "yes");
        PlayerPrefs.SetString("twoway", "no");
        PlayerPrefs.SetString("timeatack", "no");
        PlayerPrefs.SetString("freeride", "no");
    }

    /// <summary>
    /// Shows an ad and the loading bar, then calls one after 5 seconds of scaled time. The delay
    /// covers the ad, and the string must match the method name.
    /// </summary>
    public void oneway()
    {
        Advertisement.Show();
        this.loadingbar.SetActive(true);
        this.Invoke("one", 5f);
    }

    /// <summary>
    /// Same stage-scene loading as one. Only the mode flag set to "yes" differs, and the same holds
    /// for time and free.
    /// </summary>
    public void two()
    {
        if (PlayerPrefs.GetString("desert") == "yes")
        {
            Application.LoadLevel("desert");
        }

        if (PlayerPrefs.GetString("bridge") == "yes")
        {
            Application.LoadLevel("bridge");
        }

        if (PlayerPrefs.GetString("city") == "yes")
        {
            Application.LoadLevel("city");
        }

        if (PlayerPrefs.GetString("seaport") == "yes")
        {
            Application.LoadLevel("seaport");
        }

        PlayerPrefs.SetString("oneway", "no");
        PlayerPrefs.SetString("twoway", "yes");
        PlayerPrefs.SetString("timeatack", "no");
        PlayerPrefs.SetString("freeride", "no");
    }

    public void twoway()
    {
        Advertisement.Show();
        this.loadingbar.SetActive(true);
        this.Invoke("two", 5f);
    }

    public void time()
    {
        if (PlayerPrefs.GetString("desert") == "yes")
        {
            Application.LoadLevel("desert");
        }

        if (PlayerPrefs.GetString("bridge") == "yes")
        {
            Application.LoadLevel("bridge");
        }

        if (PlayerPrefs.GetString("city") == "yes")
        {
            Application.LoadLevel("city");
        }

        if (PlayerPrefs.GetString("seaport") == "yes")
        {
            Application.LoadLevel("seaport");
        }

        PlayerPrefs.SetString("oneway", "no");
        PlayerPrefs.SetString("twoway", "no");
        PlayerPrefs.SetString("timeatack", "yes");
        PlayerPrefs.SetString("freeride", "no");
    }

    public void timeatack()
    {
        Advertisement.Show();
        this.loadingbar.SetActive(true);
        this.Invoke("time", 5f);
    }

    public void free()
    {
        if (PlayerPrefs.GetString("desert") == "yes")
        {
            Application.LoadLevel("desert");
        }

        if (PlayerPrefs.GetString("bridge") == "yes")
        {
            Application.LoadLevel("bridge");
        }

        if (PlayerPrefs.GetString("city") == "yes")
        {
            Application.LoadLevel("city");
        }

        if (PlayerPrefs.GetString("seaport") == "yes")
        {
            Application.LoadLevel("seaport");
        }

        PlayerPrefs.SetString("oneway", "no");
        PlayerPrefs.SetString("twoway", "no");
        PlayerPrefs.SetString("timeatack", "no");
        PlayerPrefs.SetString("freeride", "yes");
    }

    public void freeride()
    {
        Advertisement.Show();
        this.loadingbar.SetActive(true);
        this.Invoke("free", 5f);
    }

    public void share()
    {
        SocialNetworks.ShareURL("fast traffic racing fever free", "https://play.google.com/store/apps/details?id=com.example.app");
    }

    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }

    /// <summary>
    /// Application.Quit ends the built player. It has no effect while running inside the editor.
    /// </summary>
    public void yes()
    {
        Application.Quit();
    }
}
/// <summary>
/// Spawns road sections ahead of whatever this is attached to as it moves along +z. PatchNum counts
/// sections, starting at 1. Each time z passes half * PatchNum, one copy of env is placed at z =
/// distance * PatchNum. With half 50 and distance 100, passing z 50 places a section at 100, and
/// passing z 100 places one at 200.
/// </summary>
public class roadintantiate : MonoBehaviour
{
    public GameObject env;

    public int half;

    public int distance;

    private int PatchNum;

    private bool once;

    private void Start()
    {
        // Keeps the screen on during the race.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void Update()
    {
        // At most one section spawns per frame, even if the object has passed several thresholds.
        // The PatchNum increment is what stops a repeat, because once is cleared and set back by
        // onceTrue within the same frame.
        if (this.transform.position.z > this.half * this.PatchNum && this.once)
        {
            this.regenerate();
            this.PatchNum++;
            this.once = false;
            this.onceTrue();
        }
    }

    public void regenerate()
    {
        // The position is absolute, with x and y fixed at 0, so sections line up along the world z
        // axis whatever this object's x is.
        UnityEngine.Object.Instantiate(this.env, new Vector3(0f, 0f, this.distance * this.PatchNum), Quaternion.identity);
    }

    public void onceTrue()
    {
        if (!this.once)
        {
            this.once = true;
        }
    }

    /// <summary>
    /// PatchNum and once are private and not serialized, so these constructor values are the ones
    /// every instance starts with.
    /// </summary>
    public roadintantiate()
    {
        this.PatchNum = 1;
        this.once = true;
    }
}
/// <summary>
/// Counts race time down on the HUD and raises the static GameEnd when it runs out, for other
/// scripts to read.
/// </summary>
public class RaceTimer : MonoBehaviour
{
    public GameObject timebar;

    public UnityEngine.UI.Text TimeText;

    public float remainingTime;

    /// <summary>
    /// Static, so it would survive scene loads. It is cleared in both Awake and Start, so a new
    /// race never begins already ended.
    /// </summary>
    public static bool GameEnd;

    private float triggerTime;

    private void Awake()
    {
        RaceTimer.GameEnd = false;
    }

    private void Start()
    {
        Time.timeScale = 1f;
        RaceTimer.GameEnd = false;
        this.timebar.SetActive(true);
    }

    /// <summary>
    /// Time only runs down while VehicleControl.trigger is false. Once it turns true, remainingTime
    /// grows by 12 a second of game time (0.4 a frame at 30 fps) for the first 2 seconds. After
    /// that it counts down again until trigger goes false, which resets triggerTime. The bonus does
    /// not depend on frame rate: 2 seconds of trigger add 24.
    /// </summary>
    private void Update()
    {
        if (VehicleControl.trigger)
        {
            this.triggerTime = this.triggerTime + Time.deltaTime;

            if (this.triggerTime < 2f)
            {
                this.remainingTime = this.remainingTime + (12f * Time.deltaTime);
                this.TimeText.text = this.remainingTime.ToString("00");
            }
            else
            {
                this.remainingTime = this.remainingTime - Time.deltaTime;
                this.TimeText.text = this.remainingTime.ToString("00");
            }
        }
        else
        {
            this.remainingTime = this.remainingTime - Time.deltaTime;
            this.TimeText.text = this.remainingTime.ToString("00");
            this.triggerTime = 0f;
        }

        // Clamps at zero and keeps GameEnd true on every later frame. Text has already been
        // written this frame, so the display may show one value just below zero before the next
        // frame shows "00".
        if (this.remainingTime <= 0f)
        {
            this.remainingTime = 0f;
            RaceTimer.GameEnd = true;
        }
    }

    /// <summary>
    /// remainingTime is public and serialized, so a value set on the component in the scene
    /// replaces this default of 10 seconds.
    /// </summary>
    public RaceTimer()
    {
        this.remainingTime = 10f;
    }
}
public class topcolider : MonoBehaviour
{
    private void Start()
    {
    }

    /// <summary>
    /// Any collision with this object's collider sets the static VehicleControl.gameovr flag,
    /// whatever the other object is. No check of the collider or its tag is made.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        VehicleControl.gameovr = true;
    }
}
/// <summary>
/// Scatters traffic along the z axis once, when the scene starts.
/// </summary>
public class traficgnrtr : MonoBehaviour
{
    public GameObject bus;

    public int numbrofbus;

    public int min;

    public int max;

    private void Start()
    {
        // Called twice, so 2 * numbrofbus copies are made. With numbrofbus 5, ten buses are
        // placed.
        this.Placebuses(this.bus);
        this.Placebuses(this.bus);
    }

    private void Placebuses(GameObject prefab)
    {
        for (int i = 0; i < this.numbrofbus; i++)
        {
            UnityEngine.Object.Instantiate(prefab, this.GeneratedPosition(), Quaternion.identity);
        }
    }

    private Vector3 GeneratedPosition()
    {
        // The integer overload of Random.Range includes min and excludes max, so min 100 and max
        // 1000 give whole-number z values from 100 to 999. x and y stay 0 in world space, and
        // buses may share a spot.
        return new Vector3(0f, 0f, UnityEngine.Random.Range(this.min, this.max));
    }
}
public class traficmove : MonoBehaviour
{
    public float speed;

    private void Start()
    {
    }

    private void Update()
    {
        // Moves along the object's own forward direction at speed units per second, scaled by
        // deltaTime so frame rate does not change it. Speed 20 at a deltaTime of 0.02 moves 0.4
        // units that frame. A negative speed moves it backward.
        this.transform.localPosition = this.transform.localPosition + ((this.transform.forward * this.speed) * Time.deltaTime);
    }
}
namespace ChartboostSDK
{
    /// <summary>
    /// Four named codes with explicit values 0 to 3. Code that stores or compares them as integers
    /// depends on these numbers staying the same.
    /// </summary>
    public enum CBClickError
    {
        UriInvalid = 0,
        UriUnrecognized = 1,
        AgeGateFailure = 2,
        Internal = 3,
    }
}
