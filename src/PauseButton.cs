/*
 * Drives the pause menu. Pressing pause shows an interstitial ad, plays the pauseButton tween
 * forward, and freezes the player's movement script and the script and Animator of matching soul
 * monsters. The No button reverses the tween and re-enables the same objects. Yes quits the
 * application and Select loads the level-select scene. Pause must run before No, because No only
 * resumes objects gathered into soulMonsterList during a pause.
 */
using UnityEngine;
using System.Collections.Generic;

public class PauseButton : MonoBehaviour {
	public TweenPosition pauseButton;
	PlayerMove playerMove;
	GameObject player;
	SoulMonster soulMonster;
	LookAtToPlayer lookAtToPlayer;
	Animator animator;
	/// <summary>
	/// Filled by PauseEnemyAction and never cleared, so each pause appends every tagged object
	/// again; repeated entries give the same enable or disable result.
	/// </summary>
	List<GameObject> soulMonsterList;
	AdMobUIManager adMobUIManager;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null) {
			playerMove = player.GetComponent<PlayerMove> ();
		}
		soulMonsterList = new List<GameObject>();
        adMobUIManager = GameObject.Find("AdMobUIManager").GetComponent<AdMobUIManager>();
        adMobUIManager.HideBanner();
	}

	/// <summary>
	/// Appends every active object tagged SoulMonster to soulMonsterList; with none found, the list
	/// keeps what it already held.
	/// </summary>
	void PauseEnemyAction()
	{
        if (GameObject.FindGameObjectsWithTag("SoulMonster").Length > 0)
        {
            foreach (GameObject sm in GameObject.FindGameObjectsWithTag("SoulMonster"))
            {
                soulMonsterList.Add(sm);
            }
        }
    }

	public void OnPauseButtonClick()
	{
        adMobUIManager.DisplayInterstitial();

		pauseButton.PlayForward ();
		PauseEnemyAction ();
		if(player!=null)
		playerMove.enabled = false;
		foreach (var sm in soulMonsterList) {
			if (sm != null) {
				// Only these exact clone names are handled, each with its own behaviour type; any
				// other tagged object keeps running through the pause.
				if(sm.name == "enemyMan001(Clone)")
				{
					sm.GetComponent<SoulMonster> ().enabled = false;
					sm.GetComponent<Animator>().enabled = false;
				}
				else if(sm.name == "Archer(Clone)")
				{
					sm.GetComponent<Archer> ().enabled = false;
					sm.GetComponent<Animator>().enabled = false;
				}
			}
		}
	}

	public void OnYesButtonClick()
	{
		Application.Quit();
	}

    public void OnSelectButtonClick()
    {
        Application.LoadLevel("levelSelect");
    }

	public void OnNoButtonClick()
	{
		pauseButton.PlayReverse ();
		if(player!=null)
		playerMove.enabled = true;
		foreach (var sm in soulMonsterList) {
			if(sm != null)
			{
				if(sm.name == "enemyMan001(Clone)")
				{
					sm.GetComponent<SoulMonster> ().enabled = true;
					sm.GetComponent<Animator>().enabled = true;
				}
				else if(sm.name == "Archer(Clone)")
				{
					sm.GetComponent<Archer> ().enabled = true;
					sm.GetComponent<Animator>().enabled = true;
				}
			}
		}
	}

}
