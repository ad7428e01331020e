using System.IO;
using System.Xml;
using UnityEngine;

public class MTSReadXML : MonoBehaviour {
	public static string ratingpop;
	public string settingsfile = "MTSReadXML.xml";

	// Use this for initialization
	void Start () {
		// The settings file ships beside the game; ratingpop holds its text ("true" shows the rate
		// popup).
		XmlDocument settings = new XmlDocument ();
		settings.Load (Path.Combine (System.AppContext.BaseDirectory, settingsfile));
		ratingpop = settings.SelectSingleNode ("settings/ratingpop").InnerText;
	}
}
