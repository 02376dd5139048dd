using UnityEngine;

// Build index -> the scene's builder, as Unity's build settings would list them.
public static class Scenes
{
	// The project's layers (the code tests 10, 14, 17 and 18; the others are for the matrix below).
	public const int LAYER_WATER = 4;
	public const int LAYER_CLAW = 8;
	public const int LAYER_CRAB = 9;
	public const int LAYER_PLUSHY = 10;
	public const int LAYER_MOVING_PLATFORM = 14;
	public const int LAYER_RATE_GAME = 17;
	public const int LAYER_RIDE = 18;

	public static void Load(int index)
	{
		EngineHost.ClearScene();
		Application.loadedLevel = index;
		// The project's layer matrix: the claw passes through plushies (it catches them by its catch
		// area) and crabs; the beach's wave does not push the crabs.
		Physics2D.IgnoreLayerCollision(LAYER_CLAW, LAYER_PLUSHY);
		Physics2D.IgnoreLayerCollision(LAYER_CLAW, LAYER_CRAB);
		Physics2D.IgnoreLayerCollision(LAYER_WATER, LAYER_CRAB);
		if (index == 1)
		{
			StartScene.Build();
		}
		else if (index == 2)
		{
			HowToScene.Build();
		}
		else if (index == 3)
		{
			EngineHost.Log("scene 3 (game modes) is not in this code");
		}
		else if (index == 4)
		{
			GashaponScene.Build();
		}
		else if (index == 5)
		{
			EngineHost.Log("scene 5 (prize collection) is not in this code");
		}
		else if (index >= 6 && index <= 11)
		{
			GameScene.Build(index - 5);
		}
		else
		{
			EngineHost.Log("scene " + index + " is not in this code");
		}
	}
}
