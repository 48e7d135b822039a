// Stand-in for the game engine's immediate-mode GUI (UnityEngine): it draws nothing, but records
// what each OnGUI drew this frame, and a button reports the click that falls in its rect.
using System.Collections.Generic;

namespace UnityEngine
{
	// A blank placeholder for the art a style would hold; its name is all that is shown.
	public class GUIStyle
	{
		public string name;
	}

	public static class GUI
	{
		public class Drawn
		{
			public string kind, style, text;
			public Rect rect;

			public override string ToString ()
			{
				return kind + " " + style + " " + rect + " \"" + text + "\"";
			}
		}

		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));
		public static List<Drawn> drawn = new List<Drawn> ();

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Draw ("Label", position, text, style);
		}

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Draw ("Box", position, text, style);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect r = Draw ("Button", position, text, style);
			Vector3? c = Input.click;
			return c.HasValue && c.Value.x >= r.x && c.Value.x < r.x + r.width && c.Value.y >= r.y && c.Value.y < r.y + r.height;
		}

		// Records the rect in screen pixels, mapped through the matrix.
		static Rect Draw (string kind, Rect position, string text, GUIStyle style)
		{
			Vector3 s = matrix.scale, p = matrix.position;
			Rect r = new Rect (position.x * s.x + p.x, position.y * s.y + p.y, position.width * s.x, position.height * s.y);
			drawn.Add (new Drawn { kind = kind, style = style.name, rect = r, text = text });
			return r;
		}
	}
}
