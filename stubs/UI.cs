// A stand-in for the Unity engine's UI module (not the real thing): Text holds its string and colour;
// nothing is drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		private string value = "";

		public string text
		{
			get { return value; }
			set { this.value = value ?? ""; }
		}

		public Color color = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f);

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			Text o = (Text)original;
			value = o.value;
			color = o.color;
		}
	}
}
