using UnityEngine;

// Small helpers that build scene objects in code, as Unity's scene files would.
public static class Build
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

	public static UnityEngine.UI.Text Text(GameObject go, string text)
	{
		UnityEngine.UI.Text t = go.AddComponent<UnityEngine.UI.Text>();
		t.text = text;
		return t;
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
