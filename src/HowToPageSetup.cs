/*
 * Drives the tutorial's pages 1 to 11. Start finds the highlight helpers, claw machine renderer,
 * text, lives display, power-ups, and back and next buttons by scene name. makePage stores the
 * page number and then sets the highlights, claw machine sprite, text index and button states for
 * that page, so a page looks the same whichever page came before it. The back and next buttons
 * call makePage with currentPage minus or plus one and debounce through buttonPressed.
 */
using UnityEngine;

public class HowToPageSetup : MonoBehaviour {
	
	private HowToCatchBox catchBoxRef;
	private HowToArrowControls arrowControlsRef;
	private HowToCatchButton catchButtonRef;
	private HowToText howToTextRef;
	private HowToLives howToLivesRef;
	private HowToTextPowerUps textPowerUpsRef;
	private SpriteRenderer clawMachineSpriteRend;
	private SpriteRenderer plushiesCountHighlightRend;
	private HowToBackButton backButtonRef;
	private HowToNextButton nextButtonRef;
	/// <summary>
	/// Needs at least nine sprites, indexed 0 to 8; pages 9 and 10 share index 7, and pages 1 and 2
	/// share index 0.
	/// </summary>
	public Sprite[] clawMachineSprites;

	/// <summary>
	/// Starts at 1, but Start does not call makePage, so the first page shows the scene's own state
	/// until a button is pressed.
	/// </summary>
	public int currentPage = 1;
	/// <summary>
	/// Set by the back and next buttons for 0.3 seconds during their press animation; both refuse
	/// touches while it is true.
	/// </summary>
	public bool buttonPressed; 

	// Use this for initialization
	void Start () {
		GameObject catchBoxObj = GameObject.Find("CatchBox");
		catchBoxRef = catchBoxObj.GetComponent<HowToCatchBox>();
		GameObject arrowControlsObj = GameObject.Find("ArrowControls");
		arrowControlsRef = arrowControlsObj.GetComponent<HowToArrowControls>();
		GameObject catchButtonObj = GameObject.Find("CatchButton");
		catchButtonRef = catchButtonObj.GetComponent<HowToCatchButton>();
		GameObject clawMachineObj = GameObject.Find("ClawMachine");
		clawMachineSpriteRend = clawMachineObj.GetComponent<SpriteRenderer>();
		GameObject textObj = GameObject.Find("Canvas/Text");
		howToTextRef = textObj.GetComponent<HowToText>();
		GameObject backButtonObj = GameObject.Find("BackButton");
		backButtonRef = backButtonObj.GetComponent<HowToBackButton>();
		GameObject nextButtonObj = GameObject.Find("NextButton");
		nextButtonRef = nextButtonObj.GetComponent<HowToNextButton>();
		GameObject livesObj = GameObject.Find("Lives");
		howToLivesRef = livesObj.GetComponent<HowToLives>();
		GameObject powerUpsObj = GameObject.Find("PowerUps");
		textPowerUpsRef = powerUpsObj.GetComponent<HowToTextPowerUps>();
		GameObject plushiesCountHighlightObj = GameObject.Find("PlushiesCountHighlight");
		plushiesCountHighlightRend = plushiesCountHighlightObj.GetComponent<SpriteRenderer>();
		// Hidden at Start; only page 2 turns it on.
		plushiesCountHighlightRend.enabled = false;
	}

	/// <summary>
	/// currentPage is assigned even for a number with no case below, such as 0 or 12; in that case
	/// nothing on screen changes.
	/// </summary>
	public void makePage(int pPage) {
		currentPage = pPage;

		switch(currentPage) {
			// The back button is disabled here, so the buttons cannot move below page 1.
			case 1:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.showHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[0];
				howToTextRef.setText(1);
				backButtonRef.disable();
				nextButtonRef.enable();
				break;

			case 2:
				// Page 2 is the only page that shows the plushies count highlight.
				plushiesCountHighlightRend.enabled = true;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[0];
				howToTextRef.setText(2);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			 // Page 3 highlights the arrow controls.
			 case 3:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.showHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[1];
				howToTextRef.setText(3);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			// Page 4 highlights the catch button.
			case 4:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.showHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[2];
				howToTextRef.setText(4);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			// Page 5 sets no highlight, only a new claw machine sprite and text.
			case 5:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[3];
				howToTextRef.setText(5);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			// Page 6 is the only page that swaps the lives display, showing its highlight and
			// hiding the third heart.
			case 6:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.showHighlight();
				howToLivesRef.hideHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[4];
				howToTextRef.setText(6);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			// Pages 7 and 8 change only the claw machine sprite and the text.
			case 7:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[5];
				howToTextRef.setText(7);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			case 8:
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[6];
				howToTextRef.setText(8);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			case 9:
				// The power-ups are hidden here so that returning from page 10 removes them.
				textPowerUpsRef.hidePowerUps();
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[7];
				howToTextRef.setText(9);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			// Page 10 is the only page that shows the power-ups; it keeps page 9's claw machine
			// sprite.
			case 10:
				textPowerUpsRef.showPowerUps();
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[7];
				howToTextRef.setText(10);
				backButtonRef.enable();
				nextButtonRef.enable();
				break;

			case 11:
				// Hides the power-ups left from page 10.
				textPowerUpsRef.hidePowerUps();
				plushiesCountHighlightRend.enabled = false;
				howToLivesRef.hideHighlight();
				howToLivesRef.showHeart3();
				catchBoxRef.hideHighlight();
				arrowControlsRef.hideHighlight();
				catchButtonRef.hideHighlight();
				clawMachineSpriteRend.sprite = clawMachineSprites[8];
				howToTextRef.setText(11);
				backButtonRef.enable();
				// Page 11 is the last page, so the next button is disabled.
				nextButtonRef.disable();
				break;

		}
	}
}
