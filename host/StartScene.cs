using UnityEngine;

// Build index 1, the title screen: the demo claw, the girl, five plushies, the sound and rate buttons.
public static class StartScene
{
	public static void Build()
	{
		// The claw starts over the chute (left) and roams x -9.67..3.3 (StartClaw: +3.73, +16.7).
		GameObject claw = Make.Obj("Claw", -13.4f, 3f);
		claw.layer = Scenes.LAYER_CLAW;
		Make.Sprite(claw, "claw1", 2);
		Make.Body(claw, true, 0f);
		Make.Box(claw, 1f, 1f);
		claw.AddComponent<StartClaw>().clawSprites = Make.Sprites("claw", 2);
		Make.Sprite(Make.Obj("ClawRod", -13.4f, 4.6f), "claw_rod", 1);

		GameObject girl = Make.Obj("Girl", 6.5f, -1.5f);
		Make.Sprite(girl, "girl");
		Animator anim = girl.AddComponent<Animator>();
		anim.AddEvent("Blink", 0f, "blinkStart");
		anim.AddEvent("Blink", 0.2f, "blinkFinished");
		anim.AddEvent("Smile", 0f, "smileStart");
		anim.AddEvent("Smile", 1.5f, "smileFinished");
		girl.AddComponent<StartGirl>();

		GameObject[] plushies = new GameObject[9];
		for (int i = 0; i < plushies.Length; i++)
		{
			plushies[i] = Make.Obj("Plushy" + i, 0f, 0f);
			plushies[i].layer = Scenes.LAYER_PLUSHY;
			plushies[i].tag = "Plushy";
			Make.Sprite(plushies[i], "plushy" + i, 1);
			Make.Box(plushies[i], 1f, 1.2f);
			Make.Body(plushies[i], false);
			StartPlushy plushy = plushies[i].AddComponent<StartPlushy>();
			plushy.type = i;
			plushy.yOffSet = 0.3f;
			Make.Prefab(plushies[i]);
		}
		Make.Obj("PlushyGenerator", 0f, 0f).AddComponent<StartPlushyGenerator>().plushies = plushies;

		// The floor the plushies stand on (y -3.1, 1.2 tall), the chute's floor left of the divider.
		Make.Box(Make.Obj("BottomBarrier", -3f, -4.2f), 15f, 1f);
		Make.Box(Make.Obj("DividerBarrier", -11.2f, -2.5f), 0.4f, 3f);
		Make.Box(Make.Obj("BottomBarrier2", -13.3f, -4.7f), 2.6f, 1f);

		GameObject sound = Make.Button("SoundButton", "sound_on", 5f, 4.3f, 1f, 1f);
		Make.Sound(sound, "button");
		SoundButtonTouchArea soundButton = sound.AddComponent<SoundButtonTouchArea>();
		soundButton.soundButton = new Sprite[] { new Sprite("sound_on"), new Sprite("sound_off") };

		Make.Button("RateAppButton", "rate_button", 6.5f, 4.3f, 1f, 1f).AddComponent<RateAppButtonTouchArea>();

		Make.Obj("StartMenu", 0f, 0f).AddComponent<StartMenu>();
		Make.Obj("TouchLogic2D", 0f, 0f).AddComponent<TouchLogic2D>();
	}
}
