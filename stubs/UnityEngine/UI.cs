// Stand-in for Unity's UI module (UnityEngine.UI): an image's fill and a text's words and colour,
// kept for the host to read; nothing is drawn.
namespace UnityEngine.UI {
	public class Image : Behaviour {
		public float fillAmount = 1;
	}

	public class Text : Behaviour {
		public string text = "";
		public Color color = Color.white;
	}
}
