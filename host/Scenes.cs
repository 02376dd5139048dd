using UnityEngine;

// Build index -> the scene's builder, as Unity's build settings would list them.
public static class Scenes
{
	public const int CLAW_LAYER = 8;

	public const int PLUSHY_LAYER = 10;

	public static void Load(int index)
	{
		EngineHost.ClearScene();
		Application.loadedLevel = index;
		// The project's layer matrix: the title claw passes over the plushies it goes down to.
		Physics2D.IgnoreLayerCollision(CLAW_LAYER, PLUSHY_LAYER);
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
