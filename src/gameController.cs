/*
 * Runs one gameplay level. On Start it reads the chosen level and enemy count from mainmenu's
 * static fields, places the player at that level's spawn point, turns on that level's enemy group,
 * hides ads and resets the time scale. Each frame, Update checks the iswin and isLevelFail flags
 * that other code sets, shows the matching end panel from main_menu, then freezes time and clears
 * the flag. It also copies player hit points into the health slider and a weapon counter into the
 * score text. Button handlers pause, resume, restart or leave the scene, and level_complete saves
 * the highest reached level in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;using UnityEngine.UI;
using UnityEngine.Advertisements;

public class gameController : MonoBehaviour {

public  GameObject player;
public GameObject[] playerPosition;


public GameObject[] enemies;


public GameObject[] main_menu;
public static int total_;
public bool iswin;
public bool isLevelFail;
public static gameController instance;


public Slider healthslider;

    public GameObject headimage;
    public AudioSource audio;
    public AudioClip clip;
    public AudioClip clip1;

    public Text score;
public static int maakiAnkh;

	// Use this for initialization
	void Start () {
        maakiAnkh = mainmenu.totalEnemy_;
        AdsManager.Instance.Nativealargedestroy();

        AdsManager.Instance.HideBanner();
        instance = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Time.timeScale = 1;
        

        audio.PlayOneShot(clip1, 0.5f);
        
		// currentlevel counts from 1, so level 1 uses playerPosition[0]. The array needs an entry
		// for every playable level.
		player.transform.position = playerPosition[mainmenu.currentlevel -1 ].transform.position;
       
		total_ = mainmenu.totalEnemy_;



		// Each level N from 1 to 15 activates enemies[N-1]. A level outside that range activates
		// no enemy group.
		if (mainmenu.currentlevel == 1) {
			
			enemies[0].SetActive (true);
		}


		if (mainmenu.currentlevel == 2) {
			
			enemies[1].SetActive (true);
		}


		if (mainmenu.currentlevel == 3) {

			enemies[2].SetActive (true);
		}


		if (mainmenu.currentlevel == 4) {

			enemies[3].SetActive (true);
		}


		if (mainmenu.currentlevel == 5) {

			enemies[4].SetActive (true);
		}



		if (mainmenu.currentlevel == 6) {

			enemies[5].SetActive (true);
		}



		if (mainmenu.currentlevel == 7) {

			enemies[6].SetActive (true);
		}



		if (mainmenu.currentlevel == 8) {

			enemies[7].SetActive (true);
		}



		if (mainmenu.currentlevel == 9) {

			enemies[8].SetActive (true);
		}



		if (mainmenu.currentlevel == 10) {

			enemies[9].SetActive (true);
		}

		if (mainmenu.currentlevel == 11) {

			enemies[10].SetActive (true);
		}









		if (mainmenu.currentlevel == 12) {

			enemies[11].SetActive (true);
		}





		if (mainmenu.currentlevel == 13) {

			enemies[12].SetActive (true);
		}

		if (mainmenu.currentlevel == 14) {

			enemies[13].SetActive (true);
		}

		if (mainmenu.currentlevel == 15) {

			enemies[14].SetActive (true);
		}

	}//Start


	void Update () {

		
		if (iswin) {

			win ();

			// level_complete runs on the same frame as win, before Update clears nothing else, so
			// progress is saved once per win.
			level_complete ();
		}

		if (isLevelFail) {

			fail ();
		}


		healthslider.value =  FPSPlayer.instance.hitPoints / 100 ;
		score.text = WeaponBehavior.count.ToString ();
	}//Update

	public void win()
	{
		// Index 0 is the win panel and every other panel is hidden. Ads are requested only when
		// the panel was not already showing and removeads is 0.
		for (int j = 0; j < main_menu.Length; j++) {

			if (j == 0) {

				if (main_menu [j].activeSelf == false) {
					if (PlayerPrefs.GetInt("removeads") == 0) {
						AdsManager.Instance.nativeaddLarge ();
						AdsManager.Instance.LevelPauseddd();
					}
                    main_menu [j].SetActive (true);					
				}

			} else {
				main_menu [j].SetActive (false);
			}


		}
		// Clearing iswin stops Update from calling win and level_complete again on later frames.
		Time.timeScale = 0;
		iswin = false;
	}//win

	public void fail()
	{
		for (int j = 0; j < main_menu.Length; j++) {

			// Same pattern as win, but index 1 is the fail panel.
			if (j == 1) {

				if (main_menu [j].activeSelf == false) {

					if (PlayerPrefs.GetInt("removeads") == 0) {
						AdsManager.Instance.nativeaddLarge ();
						AdsManager.Instance.LevelPauseddd();
					}
                    main_menu [j].SetActive (true);					
				}

			} else {
				main_menu [j].SetActive (false);
			}


		}
		Time.timeScale = 0;
		isLevelFail = false;

	}//fail

	public void pause()
	{
		// Index 2 is the pause panel, which resume hides again.
		main_menu [2].SetActive (true);
		if (PlayerPrefs.GetInt("removeads") == 0) {
			AdsManager.Instance.nativeaddLarge ();
			AdsManager.Instance.ShowStartappRewardedVideo();
		}
        Time.timeScale = 0;


	}//pause
   

	public void resume()
	{
        AdsManager.Instance.Nativealargedestroy();
        Time.timeScale = 1;
		main_menu [2].SetActive (false);
	}//resume

	public void restart()
	{
        AdsManager.Instance.Nativealargedestroy();
        // Time.timeScale is static and survives a scene load, so it is reset before reloading or
        // the new scene would start frozen.
        Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);

	}//restart

	public void nextlevel()
	{
        AdsManager.Instance.nativeaddLarge();
        PlayerPrefs.SetInt("levelsmenu", 1);
        Application.LoadLevel(1);
       
      
        }//nextlevel

	public void home()
	{
		
        Application.LoadLevel(0);
       
       
        }//home




    public void headsound()
    {

        audio.PlayOneShot(clip, 1);
    }

    public void level_complete()
    {

        // With stored lvl 3, finishing level 5 writes 5, while finishing level 2 leaves 3.
        if ( mainmenu.currentlevel  >= PlayerPrefs.GetInt("lvl")) {

            PlayerPrefs.SetInt("lvl", mainmenu.currentlevel);
            
        }

    }


}//class
