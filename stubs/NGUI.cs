// Stand-in for the NGUI add-on, outside code: the widgets keep what the scripts set, and
// localization looks keys up in a dictionary that the host may fill, else shows the key itself.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class UISlider : MonoBehaviour
{
	public float value = 1;
}

public class TweenScale : MonoBehaviour { }

/// <summary>Shows Localization.Get(key) on its label when enabled and at every LoadAndSelect.</summary>
public class UILocalize : MonoBehaviour
{
	public string key;

	void OnEnable()
	{
		Localization.shown.Add(this);
		localize();
	}

	void OnDisable()
	{
		Localization.shown.Remove(this);
	}

	internal void localize()
	{
		if (!string.IsNullOrEmpty(key)) GetComponent<UILabel>().text = Localization.Get(key);
	}
}

public static class Localization
{
	public static string language = "English";
	/// <summary>Texts by language, then key; the host may fill it.</summary>
	public static readonly Dictionary<string, Dictionary<string, string>> dictionary = new Dictionary<string, Dictionary<string, string>>();
	internal static readonly List<UILocalize> shown = new List<UILocalize>();

	public static void LoadAndSelect(string value)
	{
		language = value;
		foreach (UILocalize localize in shown.ToArray()) localize.localize();
	}

	public static string Get(string key)
	{
		Dictionary<string, string> texts;
		string text;
		return dictionary.TryGetValue(language, out texts) && texts.TryGetValue(key, out text) ? text : key;
	}
}
