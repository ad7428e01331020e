// Stand-in for the NGUI label: it holds its text; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}
