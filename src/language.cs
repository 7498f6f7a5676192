/*
 * Picks a language on Awake and appends one text_group per language/index node to gamest.lanlist.
 * It takes the language saved in PlayerPrefs, or derives it from the system language on first run
 * with English as fallback. It then loads the matching XML TextAsset from Resources/xml.
 */
using UnityEngine;
using System;
using System.Xml;


public class language : MonoBehaviour {

	public string path;
	public GameObject popup;
	private int[] language_text_list = {10343,10344,10345,10346};
	string[] languges = {"ENGLISH","KOREAN","SIMPLIFIED CHINESE","TRADITIONAL CHINESE"};
	
	// Use this for initialization
	void Awake () {

		string slanguage = string.Empty;
		if (!PlayerPrefs.HasKey("language_type"))
		{
			switch(Application.systemLanguage.ToString())
			{
				case "Korean":
					slanguage = "KOREAN";
					break;
				case "English":
					slanguage = "ENGLISH";
					break;
				case "Chinese":
				case "ChineseSimplified":
					slanguage = "SIMPLIFIED CHINESE";
					break;
				case "Taiwan":
				case "ChineseTraditional":
					slanguage = "TRADITIONAL CHINESE";
					break;
				default:
					slanguage = "ENGLISH";
					break;
			}
			// Saving the choice makes later launches skip system-language detection.
			PlayerPrefs.SetString("language_type", slanguage);
		}
		else
		{
			slanguage = PlayerPrefs.GetString("language_type");
		}
		TextAsset language_xml =(TextAsset) Resources.Load("xml/"+slanguage);
		XmlDocument xml_doc = new XmlDocument();
		// A null resolver keeps the parser from fetching external resources.
		xml_doc.XmlResolver = null;
		xml_doc.LoadXml(language_xml.text);
		foreach (XmlNode node in xml_doc.SelectNodes("language/index")) {
			// Each node needs an integer id attribute and size, sort and word children; a missing
			// child or non-numeric value throws.
			gamest.Instance.lanlist.Add(new text_group(int.Parse(node.Attributes.GetNamedItem("id").Value),int.Parse(node.SelectSingleNode("size").InnerText),node.SelectSingleNode("sort").InnerText,node.SelectSingleNode("word").InnerText));
		}
		System.GC.Collect();
	}

	public void language_popup()
	{
		popup.SetActive(true);
	}
}
