/*
 * Base behaviour for the per-location prize generators. It keeps the plushies in play in
 * myPlushies, hands out claw location numbers 0–8 without repeats until they run out, and picks a
 * target type from the remaining plushies. It also judges plushies that land in the bin: a match
 * advances the catch count and a miss costs a try, and each plushy is destroyed after a delay. The
 * level, placement and jumbler-message methods are empty virtual hooks for subclasses to override.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class UFOCatcherPlushyGenerator : MonoBehaviour {
	
	public int locationNum;
	public Vector3 start;
	public GameObject[] plushies;
	public GameObject[] staticBarriers;
	public GameObject[] movingBarriers;
	
	/// <summary>
	/// Plushies still in play. checkPlushy removes one as soon as it lands, before its delayed
	/// Destroy, so choosePlushy and the collider toggles stop seeing it.
	/// </summary>
	public List<GameObject> myPlushies;
	/// <summary>
	/// Pool of unused claw locations; the constructor fills it with 0 through 8 and
	/// generateLocationNum drains it.
	/// </summary>
	public List<int> locationNumList;

	public UFOCatcherBoxPlushy boxPlushyRef;
	public UFOCatcherWrongPlushySign wrongSignRef;
	public UFOCatcherGameMessage messageRef;
	public UFOCatcherTriesLeft triesRef;
	public UFOCatcherPlushiesToCatch catchRef;
	public  UFOCatcherJumbler jumbler1Ref;
	public UFOCatcherJumbler jumbler2Ref;
	private UFOCatcherGameMode gameModeRef;	
	
	private SpriteRenderer correctSignRend;
	public int level;
	
	public UFOCatcherPlushyGenerator() {
		myPlushies = new List<GameObject> ();
		List<int> initLocationNumList = new List<int> ();
		initLocationNumList.Add(0);
		initLocationNumList.Add(1);
		initLocationNumList.Add(2);
		initLocationNumList.Add(3);
		initLocationNumList.Add(4);
		initLocationNumList.Add(5);
		initLocationNumList.Add(6);
		initLocationNumList.Add(7);
		initLocationNumList.Add(8);
		locationNumList = initLocationNumList;
	}
	
	
	public virtual void  Start (){
		GameObject boxPlushy = GameObject.Find("CatchBoxPlushy");
		boxPlushyRef = boxPlushy.GetComponent<UFOCatcherBoxPlushy>();
		
		GameObject wrongSign = GameObject.Find("WrongPlushy");
		wrongSignRef = wrongSign.GetComponent<UFOCatcherWrongPlushySign>();
		
		GameObject message = GameObject.Find("Message");
		messageRef = message.GetComponent<UFOCatcherGameMessage>();
		
		GameObject tries = GameObject.Find("Tries");
		triesRef = tries.GetComponent<UFOCatcherTriesLeft>();
		
		GameObject count = GameObject.Find("PlushiesToCatch");
		catchRef = count.GetComponent<UFOCatcherPlushiesToCatch>();
		
		GameObject jumbler1 = GameObject.Find("Jumbler1");
		jumbler1Ref = jumbler1.GetComponent<UFOCatcherJumbler>();
		
		GameObject jumbler2 = GameObject.Find("Jumbler2");
		jumbler2Ref = jumbler2.GetComponent<UFOCatcherJumbler>();

		GameObject gameMode = GameObject.Find ("GameMode");
		gameModeRef = gameMode.GetComponent<UFOCatcherGameMode> ();
		
		GameObject correctSign = GameObject.Find("CorrectPlushy");
		correctSignRend = correctSign.GetComponent<SpriteRenderer>();
		correctSignRend.enabled = false;

		level = GameModeAndLevel.current.getCurrentLevel ();
	}

	/// <summary>
	/// The base level generators do nothing, and locationGenerator returns 0.
	/// </summary>
	public virtual void  generatePlushiesLevel1 (){}

	public virtual void  generatePlushiesLevel2 (){}

	public virtual void  generatePlushiesLevel3 (){}

	public virtual void  generatePlushiesLevel4 (){}

 	public virtual void  generatePlushiesLevel5 (){}

	public virtual void  generatePlushiesLevel6 (){}

	public virtual void  generatePlushiesLevel7 (){}

	public virtual void  generatePlushiesLevel8 (){}

	public virtual void  generatePlushiesLevel9 (){}
	
	public virtual void  generatePlushiesLevel10 (){}

	public	virtual void  generatePlushiesLevel11 (){}

	public virtual float locationGenerator(float width,int type){return 0;}

	//handle message for jumbler, which only occurs on earth and restaurant
	public virtual void  messageJumbler2 (){}
	
	public void disablePlushyColliders(){
		foreach(GameObject plushy in myPlushies){
				plushy.GetComponent<Collider2D>().enabled = false;
		}
	}
	
	public void enablePlushyColliders(){
		foreach(GameObject plushy in myPlushies){
			// Only FREE and RELEASED plushies get their colliders back; caught, stolen and
			// abducted ones keep the colliders their state methods turned off.
			if(plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE || plushy.GetComponent<UFOCatcherPlushy>().state ==UFOCatcherPlushy.STATE_RELEASED ){
				plushy.GetComponent<Collider2D>().enabled = true;


			}
		}
	}
	
	
	//generate locations where claw will be, but not plushies might not be filled in yet
	public int generateLocationNum(){
			// This local hides the locationNum field, which stays unchanged.
			int locationNum = 0;
			//use list to avoid repeats, if not do random
			if (locationNumList.Count > 0 ) {
				// Draws without repeats: with the full list, an index of 3 returns 3 and leaves
				// eight entries. Once all nine are used, values 0 to 8 may repeat.
				int index = UnityEngine.Random.Range(0,locationNumList.Count);
				locationNum = locationNumList[index];
				locationNumList.Remove(locationNum);
			}else{
				locationNum= UnityEngine.Random.Range(0,9);
			}
			return locationNum;
	}

	//types of plushies on the claw  platform  
	public int choosePlushy(){
		if (level != 11) {
			// Needs myPlushies to be non-empty; each type's chance grows with how many plushies of
			// that type remain.
			int randomIndex = UnityEngine.Random.Range(0,myPlushies.Count);//kind of wastefule about to see what type it is
			GameObject[] currentPlushies = myPlushies.ToArray();
			UFOCatcherPlushy randomPlushy = currentPlushies[randomIndex].GetComponent<UFOCatcherPlushy>();
			return randomPlushy.type;
		} else {
			//last plushy has to be bonus type1 = 19
			if(catchRef.plushiesToCatch ==1){
				return 19;
			}
			int randPlushyType= 0;
			//dont catch last space plushy, must catch bonus spaceplushy
			do {
				int randomIndex = UnityEngine.Random.Range(0,myPlushies.Count);//kind of wastefule about to see what type it is
				GameObject[] currentPlushies = myPlushies.ToArray();
				UFOCatcherPlushy randomPlushy = currentPlushies[randomIndex].GetComponent<UFOCatcherPlushy>();
				randPlushyType = randomPlushy.type;
			} while(randPlushyType == 19);
			return randPlushyType;
		}

	}
	
	
	//remove plushies based on condition
	public void checkPlushy(UFOCatcherPlushy pPlushy){
	
		//if correct plushy, get message
		if(pPlushy.type == boxPlushyRef.currentPlushy){
			myPlushies.Remove(pPlushy.gameObject);
			StartCoroutine(correctPlushy(pPlushy));
	


		}
		//if wrong plushy, try zone lose set , plushy disappear
		else{
			StartCoroutine(wrongPlushy(pPlushy));
			myPlushies.Remove(pPlushy.gameObject);
		}
		
	}
	
	/// <summary>
	/// After a 0.2 s pause this shows message 0, the correct sign and sound and lowers the catch
	/// count. After 1.0 s more it destroys the plushy, hides the sign, empties the box target and
	/// calls messageJumbler2.
	/// </summary>
	IEnumerator correctPlushy(UFOCatcherPlushy pPlushy){
		yield return new WaitForSeconds(0.2f);
		messageRef.show(0);
		correctSignRend.enabled = true;
		gameModeRef.playGoodJobSound();
		catchRef.decrease();
		yield return new WaitForSeconds(1.0f);
		Destroy(pPlushy.gameObject);
		correctSignRend.enabled = false;
		boxPlushyRef.emptyPlushy();
		messageJumbler2();
		
		
	}
	
	IEnumerator wrongPlushy(UFOCatcherPlushy pPlushy){
		triesRef.decrease();
		wrongSignRef.GetComponent<Renderer>().enabled = true;
		gameModeRef.playWrongSound();

		// With no tries left both jumblers stop; decrease has already set the game-over state by
		// this point.
		if (triesRef.tries == 0){
			jumbler1Ref.stop();
			jumbler2Ref.stop();
		}

		yield return new WaitForSeconds(1.2f);
		
		Destroy(pPlushy.gameObject);
		wrongSignRef.GetComponent<Renderer>().enabled = false;
		
	}
	

}
