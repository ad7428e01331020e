/*
 * Runs the game's screen flow and car state. Menu, store, level and taxi-selection screens are
 * switched by toggling fixed sets of GameObjects and swapping the background music clip. Other
 * scripts start, reset, finish or fail a round by calling into the static gcs instance. Progress
 * is kept in PlayerPrefs: SelectedCar picks which car body, tyres and doors are shown;
 * SelectedLevel and HighestLevel track levels; TotalCoins pays for cars; Car1 to Car5 mark owned
 * cars. The selection screen cycles carselect through 0 to 4, and Update reapplies SelectedCar
 * every frame.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour {

    /// <summary>
    /// Singleton handle assigned in Start; LevelFailed and other callers reach the controller
    /// through it, so it is null until this Start has run.
    /// </summary>
    public static GameControllerScript gcs;
    /// <summary>
    /// Selection-screen model prefabs, indexed by carselect 0 to 4 in currentdisplaycar.
    /// </summary>
    public GameObject[] displaycar;
    /// <summary>
    /// One detail panel per car with the same indexing as displaycar; only the carselect entry is
    /// left active.
    /// </summary>
    public GameObject[] displaycardetails;
    public GameObject[] AIcars;
    /// <summary>
    /// Buy buttons indexed by carselect; buyenable shows one of them and buydisable hides all of
    /// them.
    /// </summary>
    public GameObject[] Buycars;
    public GameObject Taxi, LevelSelection, LevelComplete, LevelFailedUI, BGM, MainMenuCamera, rcccam, RccCanvas, TaxiSelection;
    public GameObject select, touchtoselect, Borders, dispATime, roundtimer, ratepopup;
    public AudioSource audiosource;
    /// <summary>
    /// Coin cost per car, indexed by carselect; buycar compares it with TotalCoins.
    /// </summary>
    public int[] carsprice;
    public AudioClip[] maleenterclips;
    public AudioClip[] femaleenterclips;
    /// <summary>
    /// femalepass chooses which clip array EnterCarAudio draws from; entered limits the enter clip
    /// to once per round and is cleared by ResetGamplay.
    /// </summary>
    public bool femalepass, entered;
    public GameObject MainMenu, MainMenu_Cam;
    public GameObject Taxinside;
    /// <summary>
    /// Car bodies indexed by the SelectedCar preference; CarSelected leaves only that entry active.
    /// </summary>
    public GameObject[] Cars;
    public GameObject[] Drivers;
    /// <summary>
    /// Door objects per car, indexed by SelectedCar like Cars; the fall and enable methods index
    /// these arrays with SelectedCar, so each needs an entry for every car index in use.
    /// </summary>
    public GameObject[] frontleftdoors;
    public GameObject[] frontrightdoors;
    public GameObject[] rareleftdoors;
    public GameObject[] rarerightdoors;
    public GameObject[] Gameplaytexts;

    /// <summary>
    /// One tyre array per car index, in the order 0 to 4 that CarSelected checks.
    /// </summary>
    public GameObject[] ambossdortyres, maruthityres, padminityres, santrotyres, gpysytyres;
    public GameObject[] ambossdorDriver, maruthiDriver, padminiDriver, santroDriver, gpysyDriver;


    public AudioClip Mainmenumusic, levelselection, levelcomplete;
    /// <summary>
    /// Car index browsed on the selection screen, wrapping within 0 to 4; being static, it keeps
    /// its value between screens.
    /// </summary>
    public static int carselect;
    public GameObject Settings, store, Loading;
    // Use this for initialization
    void Start () {
        // Runs before gcs is set, so the AI cars and taxi are hidden before the main menu appears.
        AiCarsdisable();
        gcs = this;
        MainMenuUI();
        // Car1 is set to owned on every launch, so car 0 can always be selected without buying it.
        PlayerPrefs.SetInt("Car1", 1);
    }
	
	// Update is called once per frame
	void Update () {
        // Reapplies SelectedCar every frame, so a change made by currentdisplaycar shows on the
        // body and tyres on the next frame without any other call.
        CarSelected();
       
    }

    /// <summary>
    /// Hides every overlay and shows the loading screen; the round itself begins in
    /// StartGameLoading after a fixed 5-second Invoke.
    /// </summary>
    public void StartGame() {
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(false);
        BGM.SetActive(false);
        LevelSelection.SetActive(false);
        TaxiSelection.SetActive(false);
        Loading.SetActive(true);
        Invoke("StartGameLoading", 5);
    }
    /// <summary>
    /// Second half of StartGame: shows the borders, spawns the AI cars and taxi, shows the driving
    /// controls and resets the round.
    /// </summary>
    public void StartGameLoading() {
        Loading.SetActive(false);
        Borders.SetActive(true);
        Aicarsenable();
        RccCanvas.SetActive(true);
        ResetGamplay();
    }
    /// <summary>
    /// A missing SelectedCar key reads as 0, so a fresh install shows car 0 and its tyres.
    /// </summary>
    public void CarSelected() {
        foreach(GameObject ob in Cars) {
            ob.SetActive(false);
        }
        Cars[PlayerPrefs.GetInt("SelectedCar")].SetActive(true);
        if (PlayerPrefs.GetInt("SelectedCar") == 0) {
            // disabletyres clears every tyre set first, so at most one set is visible at a time.
            disabletyres();
            foreach(GameObject ob in ambossdortyres) {
                ob.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 1) {
            disabletyres();
            foreach(GameObject ob in maruthityres) {
                ob.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 2) {
            disabletyres();
            foreach(GameObject ob in padminityres) {
                ob.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3) {
            disabletyres();
            foreach (GameObject ob in santrotyres) {
                ob.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 4) {
            disabletyres();
            foreach (GameObject ob in gpysytyres) {
                ob.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Lets physics move the taxi again and shows the driving controls; the enter clip plays only
    /// on the first call after ResetGamplay clears entered.
    /// </summary>
    public void TaxiStart() {
        Taxi.GetComponent<Rigidbody>().isKinematic = false;
        RccCanvas.SetActive(true);
        if (!entered) {
            entered = true;
            EnterCarAudio();
        }
        else {

        }
    }
    /// <summary>
    /// Counterpart of TaxiStart: making the Rigidbody kinematic freezes the taxi in place, and the
    /// controls are hidden.
    /// </summary>
    public void TaxiStop() {
        Taxi.GetComponent<Rigidbody>().isKinematic = true;
        RccCanvas.SetActive(false);

    }
    /// <summary>
    /// The integer overload of the random range excludes its upper bound, so the index is at most
    /// Length - 1; an empty clip array makes the lookup throw.
    /// </summary>
    public void EnterCarAudio() {
        if (femalepass) {
            audiosource.clip = femaleenterclips[Random.RandomRange(0, femaleenterclips.Length)];
        }
        else {
            audiosource.clip = maleenterclips[Random.RandomRange(0, maleenterclips.Length)];
        }
        audiosource.Play();
    }
    /// <summary>
    /// Puts a round back to its start state: clears the damage, stunt and wheel-fall flags on the
    /// DestructionCar singleton, re-shows the selected car's four doors, resets the scare meter,
    /// repairs the car, sets the timer to Minutes 1, seconds 60, Milli 0 with Timeup cleared, and
    /// plays the door-close animations.
    /// </summary>
    public void ResetGamplay() {
        Borders.SetActive(true);
        DestructionCar.dc.fulldamage=DestructionCar.dc.stuntdone=DestructionCar.dc.frontleftfall= DestructionCar.dc.frontrightfall= DestructionCar.dc.backrightfall=DestructionCar.dc.backleftfall= false;
        Frontleftdoorenable();
        Frontrightdoorenable();
        rarerightdoorenable();
        rareleftdoorenable();
        Taxi.GetComponent<DestructionCar>().resetScaremeter();
        Taxi.GetComponent<Rigidbody>().isKinematic = false;

        Taxi.GetComponent<RCC_CarControllerV3>().repairNow = true;
        roundtimer.GetComponent<RoundTimer>().Milli = 0.0f;
        roundtimer.GetComponent<RoundTimer>().seconds = 60.0f;
        roundtimer.GetComponent<RoundTimer>().Minutes = 1.0f;
        roundtimer.GetComponent<RoundTimer>().Timeup = false;
        Taxi.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Taxinside.GetComponent<Animator>().Play("Taxidoorclose");
        Taxinside.GetComponent<Animator>().Play("BackLeftDoorClose");
        // Cleared so the next TaxiStart plays an enter clip again.
        entered = false;
        // The taxi is frozen again after its velocity is zeroed; resetmove releases it one second
        // later, so it cannot move during the first second of a round.
        Taxi.GetComponent<Rigidbody>().isKinematic = true;
        Invoke("resetmove",1);
    }
    public void resetmove() {
        Taxi.GetComponent<Rigidbody>().isKinematic = false;
    }
    /// <summary>
    /// Advances SelectedLevel by one and restarts the round in place.
    /// </summary>
    public void NextLevel() {

        PlayerPrefs.SetInt("SelectedLevel", PlayerPrefs.GetInt("SelectedLevel") + 1);
        
        ResetGamplay();

    }
    /// <summary>
    /// SelectedLevel is never taken below 0; the round is reset in both branches.
    /// </summary>
    public void PreviousLevel() {
        if (PlayerPrefs.GetInt("SelectedLevel") > 0) {
            PlayerPrefs.SetInt("SelectedLevel", PlayerPrefs.GetInt("SelectedLevel") - 1);
            
            ResetGamplay();
        }
        else {
            ResetGamplay();
        }
    }
    /// <summary>
    /// Returns to level index 0 and restarts the round.
    /// </summary>
    public void REsetLevel() {
        PlayerPrefs.SetInt("SelectedLevel", 0);

        ResetGamplay();
    }
    /// <summary>
    /// Ends a won round: shows the banner ad on the object named ADS, sets Timeup, hides traffic
    /// and controls, plays the completion music and adds 500 coins.
    /// </summary>
    public void LevelFinish() {
       
        GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
       roundtimer.GetComponent<RoundTimer>().Timeup = true;
        AiCarsdisable();
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = levelcomplete;
        BGM.GetComponent<AudioSource>().Play();
        LevelComplete.SetActive(true);
        LevelFailedUI.SetActive(false);
        RccCanvas.SetActive(false);
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 500);
        // HighestLevel rises only when the level just won is at or past it, and it stops at 19.
        // Example: SelectedLevel 4 and HighestLevel 4 gives HighestLevel 5; winning level 2 after
        // that leaves it at 5.
        if (PlayerPrefs.GetInt("SelectedLevel") >= PlayerPrefs.GetInt("HighestLevel") && PlayerPrefs.GetInt("HighestLevel") < 19) {
            PlayerPrefs.SetInt("HighestLevel", PlayerPrefs.GetInt("HighestLevel") + 1);
        }
    }
    /// <summary>
    /// Ends a lost round with the same teardown as LevelFinish, but it shows the failed panel, adds
    /// no coins and also hides Settings and store.
    /// </summary>
    public void LevelFailed() {
        GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
        roundtimer.GetComponent<RoundTimer>().Timeup = true;

        AiCarsdisable();
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = levelcomplete;

        BGM.GetComponent<AudioSource>().Play();
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(true);
        RccCanvas.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(false);
    }
    /// <summary>
    /// Moves from a finished round to the level-selection screen and its music.
    /// </summary>
    public void Next() {
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = levelselection;

        BGM.GetComponent<AudioSource>().Play();
        RccCanvas.SetActive(false);
        LevelSelection.SetActive(true);
        TaxiSelection.SetActive(false);
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        MainMenu.SetActive(false);
        MainMenu_Cam.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(false);
    }
    /// <summary>
    /// Main menu state: sets Timeup on the round timer, as each menu screen here does, plays the
    /// menu music and hides the rating popup, loading screen and every other panel.
    /// </summary>
    public void MainMenuUI() {
        ratepopup.SetActive(false);
        roundtimer.GetComponent<RoundTimer>().Timeup = true;
        BGM.SetActive(true);
        Loading.SetActive(false);
        BGM.GetComponent<AudioSource>().clip = Mainmenumusic;

        BGM.GetComponent<AudioSource>().Play();
        
        MainMenu.SetActive(true);
        MainMenu_Cam.SetActive(true);
        LevelSelection.SetActive(false);
        TaxiSelection.SetActive(false);
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        RccCanvas.SetActive(false);
        Borders.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(false);
    }
    /// <summary>
    /// Store screen: the same teardown as the menus, with only store left visible.
    /// </summary>
    public void StoreUI() {
        ratepopup.SetActive(false);
        roundtimer.GetComponent<RoundTimer>().Timeup = true;
        Loading.SetActive(false);
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = levelselection;

        BGM.GetComponent<AudioSource>().Play();
        MainMenu.SetActive(false);
        MainMenu_Cam.SetActive(false);
        LevelSelection.SetActive(false);
        TaxiSelection.SetActive(false);
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        RccCanvas.SetActive(false);
        Borders.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(true);
    }
    /// <summary>
    /// Like MainMenuUI, but it also hides the AI cars and taxi and runs the menu camera's
    /// fourthmove, for returning from other screens.
    /// </summary>
    public void BacktoMainMenuUI() {
        ratepopup.SetActive(false);
        roundtimer.GetComponent<RoundTimer>().Timeup = true;
        Loading.SetActive(false);
        AiCarsdisable();
        MainMenuCamera.GetComponent<NewCameraMovement>().fourthmove();
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = Mainmenumusic;

        BGM.GetComponent<AudioSource>().Play();
        MainMenu.SetActive(true);
        MainMenu_Cam.SetActive(true);
        LevelSelection.SetActive(false);
        TaxiSelection.SetActive(false);
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        RccCanvas.SetActive(false);
        Borders.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(false);
    }

    /// <summary>
    /// Destroys any selection-screen models found by the Cardisplay tag so they are gone from
    /// behind the level list; unlike the main menu, this screen shows Borders.
    /// </summary>
    public void LevelSelectionUI() {
        ratepopup.SetActive(false);
        roundtimer.GetComponent<RoundTimer>().Timeup = true;
        Loading.SetActive(false);
        AiCarsdisable();
        Borders.SetActive(true);
        GameObject[] displayedcars = GameObject.FindGameObjectsWithTag("Cardisplay");
        foreach (GameObject ob in displayedcars) {
            Destroy(ob);
        }
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = levelselection;

        BGM.GetComponent<AudioSource>().Play();
        MainMenu.SetActive(false);
        MainMenu_Cam.SetActive(false);
        LevelSelection.SetActive(true);
        TaxiSelection.SetActive(false);
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        RccCanvas.SetActive(false);
        Settings.SetActive(false);
        store.SetActive(false);
    }

    /// <summary>
    /// Opens car selection: plays a click through the static NewCameraMovement instance, runs the
    /// menu camera's thirdmove, and spawns the model for the current carselect through
    /// currentdisplaycar.
    /// </summary>
    public void TaxiSelectionUI() {
        roundtimer.GetComponent<RoundTimer>().Timeup = true;
        Loading.SetActive(false);
        AiCarsdisable();
        NewCameraMovement.ncm.playclick();
        Borders.SetActive(false);
        MainMenuCamera.GetComponent<NewCameraMovement>().thirdmove();
        BGM.SetActive(true);
        BGM.GetComponent<AudioSource>().clip = levelselection;

        BGM.GetComponent<AudioSource>().Play();
        MainMenu.SetActive(false);
        LevelSelection.SetActive(false);
        LevelComplete.SetActive(false);
        LevelFailedUI.SetActive(false);
        RccCanvas.SetActive(false);
        TaxiSelection.SetActive(true);
        Settings.SetActive(false);
        store.SetActive(false);
        currentdisplaycar();
    }
    /// <summary>
    /// Steps carselect 0, 1, 2, 3, 4 and back to 0; moving onto 2, 3 or 4 calls popupcheck when
    /// MTSReadXML.ratingpop is the string "true".
    /// </summary>
    public void nextcar() {
        if (carselect == 0) {
            carselect = 1;
        }
        else if (carselect == 1) {
            carselect = 2;
            if (MTSReadXML.ratingpop == "true") {
                popupcheck();
            }
        }
        else if (carselect == 2) {
            carselect = 3;
            if (MTSReadXML.ratingpop == "true") {
                popupcheck();
            }
        }
        else if (carselect == 3) {
            carselect = 4;
            if (MTSReadXML.ratingpop == "true") {
                popupcheck();
            }
        }
        else if (carselect == 4) {
            carselect = 0;
        }
        currentdisplaycar();
        
    }
    /// <summary>
    /// Steps carselect backward and wraps 0 to 4; unlike nextcar, it never calls popupcheck.
    /// </summary>
    public void previouscar() {

        if (carselect == 0) {
            carselect = 4;
        }
        else if (carselect == 1) {
            carselect = 0;
        }
        else if (carselect == 2) {
            carselect = 1;
        }
        else if (carselect == 3) {
            carselect = 2;
        }
        else if (carselect == 4) {
            carselect = 3;
        }
        currentdisplaycar();
    }

    /// <summary>
    /// Shows the detail panel for carselect, replaces any display model with a new copy of
    /// displaycar[carselect], and then reads the ownership flag CarN, where N is carselect + 1. An
    /// owned car becomes SelectedCar at once and shows the select prompt. An unowned car shows its
    /// buy button and leaves SelectedCar unchanged. Example: carselect 2 with Car3 unset shows
    /// Buycars[2].
    /// </summary>
    public void currentdisplaycar() {
        foreach (GameObject ob in displaycardetails) {
            ob.SetActive(false);
        }
        displaycardetails[carselect].SetActive(true);

        // Destroy takes effect at the end of the frame, so the old models still exist while the
        // new one is spawned, but they are gone by the next frame.
        GameObject[] displayedcars = GameObject.FindGameObjectsWithTag("Cardisplay");
        foreach (GameObject ob in displayedcars) {
            Destroy(ob);
        }
        if (carselect == 0) {
           Instantiate( displaycar[0]);
            if (PlayerPrefs.GetInt("Car1") == 1) {
                Debug.Log("yes working");
                buydisable();
                PlayerPrefs.SetInt("SelectedCar", 0);
            }
            else {
                Debug.Log("sorry not working");
                buyenable(carselect);
            }
        }
        else if (carselect == 1) {
            Instantiate(displaycar[1]);
            if (PlayerPrefs.GetInt("Car2") == 1) {
                buydisable();
                PlayerPrefs.SetInt("SelectedCar", 1);
            }
            else {
                buyenable(carselect);
            }

        }
        else if (carselect == 2) {
            Instantiate(displaycar[2]);
            if (PlayerPrefs.GetInt("Car3") == 1) {
                buydisable();
                PlayerPrefs.SetInt("SelectedCar", 2);
            }
            else {
                buyenable(carselect);
            }
        }
        else if (carselect == 3) {
            Instantiate(displaycar[3]);
            if (PlayerPrefs.GetInt("Car4") == 1) {
                buydisable();
                PlayerPrefs.SetInt("SelectedCar", 3);
            }
            else {
                buyenable(carselect);
            }
        }
        else if (carselect == 4) {
            Instantiate(displaycar[4]);
            if (PlayerPrefs.GetInt("Car5") == 1) {
                buydisable();
                PlayerPrefs.SetInt("SelectedCar", 4);
            }
            else {
                buyenable(carselect);
            }
        }
    }

    /// <summary>
    /// Buys the browsed car only when TotalCoins covers carsprice[carselect]; it sets flag
    /// Car(carselect + 1) and deducts the price. Example: 1200 coins and a price of 1000 leave 200.
    /// SelectedCar is not set here, so the bought car becomes selected only when currentdisplaycar
    /// runs again.
    /// </summary>
    public void buycar() {
        if (PlayerPrefs.GetInt("TotalCoins") >= carsprice[carselect]) {
            PlayerPrefs.SetInt("Car" + (carselect+1), 1);
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - carsprice[carselect]);
            buydisable();
        }
    }
    /// <summary>
    /// Hides every buy button, shows the one at buyno and hides the select prompt; buyno must be a
    /// valid Buycars index.
    /// </summary>
    public void buyenable(int buyno) {
        touchtoselect.SetActive(false);
        foreach (GameObject ob in Buycars) {
            ob.SetActive(false);
        }
        Buycars[buyno].SetActive(true);
        select.SetActive(false);
    }

    /// <summary>
    /// Keeps the popup hidden once AlreadyRated is 1; otherwise it flips the popup's visibility, so
    /// two calls in a row show it and then hide it.
    /// </summary>
    public void popupcheck() {
        if (PlayerPrefs.GetInt("AlreadyRated") == 1) {
            ratepopup.SetActive(false);
        }
        else if (!ratepopup.activeSelf) {
            ratepopup.SetActive(true);
        }
        else {
            ratepopup.SetActive(false);
        }
    }
    /// <summary>
    /// Inverse of buyenable: shows the select prompts and hides every buy button.
    /// </summary>
    public void buydisable() {
        touchtoselect.SetActive(true);
        foreach (GameObject ob in Buycars) {
            ob.SetActive(false);
        }
        select.SetActive(true);
    }
    /// <summary>
    /// Drops the selected car's front-left door as a loose physics object: it resets the door set,
    /// hides the car's own door, and spawns a copy at the same position and rotation. The copy is
    /// made from an inactive object, which is why it is activated at the end.
    /// </summary>
    public void Frontleftdoorfall() {
        Frontleftdoorenable();
        frontleftdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(false);
        GameObject Door = Instantiate(frontleftdoors[PlayerPrefs.GetInt("SelectedCar")], frontleftdoors[PlayerPrefs.GetInt("SelectedCar")].transform.position, frontleftdoors[PlayerPrefs.GetInt("SelectedCar")].transform.rotation);
        // Instantiate with only a position and rotation puts the copy at the scene root, so the
        // localScale set here acts as its world scale; each car index has its own values.
        if (PlayerPrefs.GetInt("SelectedCar") == 0) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 1) {
            Door.transform.localScale = new Vector3(10, 30, 30);
        }
        else if(PlayerPrefs.GetInt("SelectedCar") == 2) {
            Door.transform.localScale = new Vector3(40, 70, 60);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 4) {
            Door.transform.localScale = new Vector3(50, 90, 90);
        }

        Door.transform.parent = null;
        Door.AddComponent<BoxCollider>();
        Door.AddComponent<Rigidbody>();
        // A small push along world +Z in the default force mode, applied to the Rigidbody added
        // just above.
        Door.GetComponent<Rigidbody>().AddForce(Vector3.forward * 10);

        Door.SetActive(true);
    }
    /// <summary>
    /// Same steps and per-car scales as Frontleftdoorfall, for the front-right door.
    /// </summary>
    public void Frontrightdoorfall() {
        Frontrightdoorenable();
        frontrightdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(false);
        GameObject Door = Instantiate(frontrightdoors[PlayerPrefs.GetInt("SelectedCar")], frontrightdoors[PlayerPrefs.GetInt("SelectedCar")].transform.position, frontrightdoors[PlayerPrefs.GetInt("SelectedCar")].transform.rotation);
        if (PlayerPrefs.GetInt("SelectedCar") == 0) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 1) {
            Door.transform.localScale = new Vector3(10, 30, 30);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 2) {
            Door.transform.localScale = new Vector3(40, 70, 60);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 4) {
            Door.transform.localScale = new Vector3(50, 90, 90);
        }

        Door.transform.parent = null;
        Door.AddComponent<BoxCollider>();
        Door.AddComponent<Rigidbody>();
        Door.GetComponent<Rigidbody>().AddForce(Vector3.forward * 10);

        Door.SetActive(true);
    }
    /// <summary>
    /// Same steps and per-car scales as Frontleftdoorfall, for the rear-right door.
    /// </summary>
    public void rarerightdoorfall() {
        rarerightdoorenable();
        rarerightdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(false);
        GameObject Door = Instantiate(rarerightdoors[PlayerPrefs.GetInt("SelectedCar")], rarerightdoors[PlayerPrefs.GetInt("SelectedCar")].transform.position, rarerightdoors[PlayerPrefs.GetInt("SelectedCar")].transform.rotation);
        if (PlayerPrefs.GetInt("SelectedCar") == 0) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 1) {
            Door.transform.localScale = new Vector3(10, 30, 30);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 2) {
            Door.transform.localScale = new Vector3(40, 70, 60);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 4) {
            Door.transform.localScale = new Vector3(50, 90, 90);
        }

        Door.transform.parent = null;
        Door.AddComponent<BoxCollider>();
        Door.AddComponent<Rigidbody>();
        Door.GetComponent<Rigidbody>().AddForce(Vector3.forward * 10);

        Door.SetActive(true);
    }
    /// <summary>
    /// Same steps and per-car scales as Frontleftdoorfall, for the rear-left door.
    /// </summary>
    public void rareleftdoorfall() {
        rareleftdoorenable();
        rareleftdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(false);
        GameObject Door = Instantiate(rareleftdoors[PlayerPrefs.GetInt("SelectedCar")], rareleftdoors[PlayerPrefs.GetInt("SelectedCar")].transform.position, rareleftdoors[PlayerPrefs.GetInt("SelectedCar")].transform.rotation);
        if (PlayerPrefs.GetInt("SelectedCar") == 0) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 1) {
            Door.transform.localScale = new Vector3(10, 30, 30);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 2) {
            Door.transform.localScale = new Vector3(40, 70, 60);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3) {
            Door.transform.localScale = new Vector3(25, 45, 45);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 4) {
            Door.transform.localScale = new Vector3(50, 90, 90);
        }

        Door.transform.parent = null;
        Door.AddComponent<BoxCollider>();
        Door.AddComponent<Rigidbody>();
        Door.GetComponent<Rigidbody>().AddForce(Vector3.forward * 10);

        Door.SetActive(true);
    }

    /// <summary>
    /// Hides this door on every car, then shows it on the selected car; ResetGamplay uses it to
    /// bring back a door hidden by a fall method.
    /// </summary>
    public void Frontleftdoorenable() {
        foreach (GameObject ob in frontleftdoors) {
            ob.SetActive(false);
        }
        frontleftdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(true);
    }
    public void Frontrightdoorenable() {
        foreach (GameObject ob in frontrightdoors) {
            ob.SetActive(false);
        }
        frontrightdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(true);
    }
    public void rarerightdoorenable() {
        foreach (GameObject ob in rarerightdoors) {
            ob.SetActive(false);
        }
        rarerightdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(true);
    }
    public void rareleftdoorenable() {
        foreach (GameObject ob in rareleftdoors) {
            ob.SetActive(false);
        }
        rareleftdoors[PlayerPrefs.GetInt("SelectedCar")].SetActive(true);
    }
    /// <summary>
    /// Hides every AI car and the taxi; it runs whenever a round ends or a menu opens.
    /// </summary>
    public void AiCarsdisable() {
        foreach (GameObject ob in AIcars) {
            ob.SetActive(false);
        }
        Taxi.SetActive(false);
    }
    /// <summary>
    /// Reactivates each AI car with its height set to y = 1, keeping x and z, and then shows the
    /// taxi.
    /// </summary>
    public void Aicarsenable() {
        foreach (GameObject ob in AIcars) {
          
            ob.SetActive(true);
            ob.transform.position = new Vector3(ob.transform.position.x, 1, ob.transform.position.z);
        }
        Taxi.SetActive(true);
    }
    /// <summary>
    /// Hides the tyres of all five cars so that CarSelected can then show exactly one set.
    /// </summary>
    public void disabletyres() {
        foreach (GameObject ob in ambossdortyres) {
            ob.SetActive(false);
        }
        foreach (GameObject ob in maruthityres) {
            ob.SetActive(false);
        }
        foreach (GameObject ob in padminityres) {
            ob.SetActive(false);
        }
        foreach (GameObject ob in santrotyres) {
            ob.SetActive(false);
        }
        foreach (GameObject ob in gpysytyres) {
            ob.SetActive(false);
        }
    }
    /// <summary>
    /// Both methods open a store page in the system browser through Application.OpenURL.
    /// </summary>
    public void moregames() {
        Application.OpenURL("https://play.google.com/store/search?q=obralin");
    }
    public void rategame() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.seldato.classiccardrive");
    }
    /// <summary>
    /// Spawns one randomly chosen gameplay text prefab; the integer random range excludes Length,
    /// so any index it returns is valid for a non-empty array.
    /// </summary>
    public void displaytext() {
        Instantiate(Gameplaytexts[Random.Range(0, Gameplaytexts.Length)]);
    }
    /// <summary>
    /// Unlocks all five cars and sets AlreadyRated so popupcheck keeps the popup hidden from then
    /// on. It then refreshes the selection screen, so the browsed car shows as owned and becomes
    /// SelectedCar.
    /// </summary>
    public void ratedgame() {
        ratepopup.SetActive(false);
        PlayerPrefs.SetInt("Car1", 1);
        PlayerPrefs.SetInt("Car2", 1);
        PlayerPrefs.SetInt("Car3", 1);
        PlayerPrefs.SetInt("Car4", 1);
        PlayerPrefs.SetInt("Car5", 1);
        PlayerPrefs.SetInt("AlreadyRated", 1);
        currentdisplaycar();
    }
}
