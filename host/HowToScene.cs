/*
 * Builds the how-to screen in code: a machine picture whose nine frames go to HowToPageSetup, and
 * four machine parts (catch box, arrow controls, catch button, lives), each with a child highlight
 * sprite and its own how-to script. It also adds the page text, the power-up pictures, and the
 * back, next and menu buttons.
 */
using UnityEngine;

// Build index 2, the how-to: 11 pages of text over a picture of the machine, with highlights.
public static class HowToScene
{
	public static void Build()
	{
		// Make.Sprites names the frames howto_machine0 to howto_machine8, and the ClawMachine
		// sprite below starts on the first of them.
		Make.Obj("PageSetup", 0f, 0f).AddComponent<HowToPageSetup>().clawMachineSprites = Make.Sprites("howto_machine", 9);
		Make.Sprite(Make.Obj("ClawMachine", -3f, 0.5f), "howto_machine0");

		GameObject catchBox = Make.Obj("CatchBox", -6.5f, 3.5f);
		Make.Sprite(catchBox, "catch_box");
		// Sorting order 1 draws the highlight above its parent's order-0 sprite.
		Make.Sprite(Make.Obj("Highlight", -6.5f, 3.5f, catchBox), "highlight", 1);
		catchBox.AddComponent<HowToCatchBox>();

		GameObject arrows = Make.Obj("ArrowControls", -6f, -3.5f);
		Make.Sprite(arrows, "arrow_controls");
		Make.Sprite(Make.Obj("Highlight", -6f, -3.5f, arrows), "highlight", 1);
		arrows.AddComponent<HowToArrowControls>();

		GameObject catchButton = Make.Obj("CatchButton", 0f, -3.5f);
		Make.Sprite(catchButton, "catch_button");
		Make.Sprite(Make.Obj("Highlight", 0f, -3.5f, catchButton), "highlight", 1);
		catchButton.AddComponent<HowToCatchButton>();

		// HowToText sits on the Text object itself because it reads the Text with GetComponent.
		Make.Text(Make.Obj("Text", 5f, 1f, Make.Obj("Canvas", 5f, 1f))).gameObject.AddComponent<HowToText>();

		GameObject lives = Make.Obj("Lives", -1f, 3.5f);
		Make.Sprite(Make.Obj("Heart3", 0.1f, 3.5f, lives), "heart");
		Make.Sprite(Make.Obj("Highlight", -0.6f, 3.5f, lives), "highlight", 1);
		lives.AddComponent<HowToLives>();

		// Page 10 shows the three power-ups.
		GameObject powerUps = Make.Obj("PowerUps", 5f, -1.5f);
		Make.Sprite(Make.Obj("LifePowerUp", 4f, -1.5f, powerUps), "life_power_up");
		Make.Sprite(Make.Obj("StopPowerUp", 5f, -1.5f, powerUps), "stop_power_up");
		Make.Sprite(Make.Obj("TransparentPowerUp", 6f, -1.5f, powerUps), "transparent_power_up");
		powerUps.AddComponent<HowToTextPowerUps>();

		Make.Sprite(Make.Obj("PlushiesCountHighlight", 2.5f, 3.5f), "highlight", 1);

		// Make.Button gives each button sorting order 10 and a 1.5 by 1 box, which is the area a
		// touch must hit.
		Make.Button("BackButton", "back_button", 3f, -4f, 1.5f, 1f).AddComponent<HowToBackButton>();
		Make.Button("NextButton", "next_button", 7f, -4f, 1.5f, 1f).AddComponent<HowToNextButton>();

		GameObject menu = Make.Button("StartMenuButton", "menu_button", 7.5f, 4.2f, 1f, 1f);
		Make.Sound(menu, "button");
		menu.AddComponent<HowToStartMenuButton>();

		Make.Obj("TouchLogic2D", 0f, 0f).AddComponent<TouchLogic2D>();
	}
}
