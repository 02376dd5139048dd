using UnityEngine;
using UnityEngine.UI;

// Small helpers that build scene objects in code, as Unity's scene files would.
public static class Make
{
	public static GameObject Obj(string name, float x, float y, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent.transform);
		}
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	public static SpriteRenderer Sprite(GameObject go, string sprite, int order = 0)
	{
		SpriteRenderer rend = go.AddComponent<SpriteRenderer>();
		rend.sprite = new Sprite(sprite);
		rend.sortingOrder = order;
		return rend;
	}

	public static BoxCollider2D Box(GameObject go, float w, float h, bool trigger = false)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		return box;
	}

	public static Rigidbody2D Body(GameObject go, bool kinematic, float gravity = 1f)
	{
		Rigidbody2D body = go.AddComponent<Rigidbody2D>();
		body.isKinematic = kinematic;
		body.gravityScale = gravity;
		return body;
	}

	// A touchable sprite: its box (w x h, centred) is what a touch finds.
	public static GameObject Button(string name, string sprite, float x, float y, float w, float h, GameObject parent = null)
	{
		GameObject button = Obj(name, x, y, parent);
		Sprite(button, sprite, 10);
		Box(button, w, h);
		return button;
	}

	// An empty UI Text (the scripts fill it in).
	public static Text Text(GameObject go)
	{
		return go.AddComponent<Text>();
	}

	// "PARENT/Canvas/Text", as the scripts find it.
	public static Text CanvasText(GameObject parent)
	{
		Vector3 p = parent.transform.position;
		return Text(Obj("Text", p.x, p.y, Obj("Canvas", p.x, p.y, parent)));
	}

	public static AudioSource Sound(GameObject go, string clip)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = new AudioClip(clip);
		return source;
	}

	public static GameObject Prefab(GameObject go)
	{
		return EngineHost.MakePrefab(go);
	}

	public static Sprite[] Sprites(string prefix, int n)
	{
		Sprite[] sprites = new Sprite[n];
		for (int i = 0; i < n; i++)
		{
			sprites[i] = new Sprite(prefix + i);
		}
		return sprites;
	}
}
