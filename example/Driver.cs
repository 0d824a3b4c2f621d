// The host's part: registers the scenes, starts at Splash and plays the commands given on the command
// line, in order: tap NAME, drag X Y DX DY SECONDS, key NAME, jump, wait SECONDS, pref NAME VALUE, show.
using System;
using System.Globalization;
using UnityEngine;

public static class Driver
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.Start("Splash");
		try
		{
			Run(args);
		}
		catch (IndexOutOfRangeException)
		{
			Console.WriteLine("the last command lacks a value: see the README");
		}
	}

	public static void Run(params string[] words)
	{
		for (int i = 0; i < words.Length; i++)
		{
			switch (words[i])
			{
			case "tap":
				Tap(words[++i]);
				break;
			case "drag":
				Host.Drag(Number(words[++i]), Number(words[++i]), Number(words[++i]), Number(words[++i]), Number(words[++i]));
				break;
			case "key":
				KeyCode key;
				if (Enum.TryParse(words[++i], out key))
					Host.Key(key);
				else
					Host.Print("unknown key: " + words[i]);
				break;
			case "jump":
				Host.Jump();
				break;
			case "wait":
				Host.Wait(Number(words[++i]));
				break;
			case "pref":
				Pref(words[++i], words[++i]);
				break;
			case "show":
				Show();
				break;
			default:
				Host.Print("unknown command: " + words[i]);
				break;
			}
		}
	}

	internal static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// Taps the centre of the named button's screen rect.
	static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		GUITexture button = target ? target.guiTexture : null;
		if (!button)
		{
			Host.Print("tap " + name + " refused: no active button of that name");
			return;
		}
		Vector2 centre = button.GetScreenRect().center;
		if (centre.x < 0 || centre.y < 0 || centre.x >= Screen.width || centre.y >= Screen.height)
		{
			Host.Print("tap " + name + " refused: it is off screen, at " + centre.x + "," + centre.y);
			return;
		}
		Host.Tap(centre);
	}

	// Saved data as a device keeps it: a whole number as an int, anything else as a string.
	static void Pref(string name, string value)
	{
		int number;
		if (int.TryParse(value, out number))
			PlayerPrefs.SetInt(name, number);
		else
			PlayerPrefs.SetString(name, value);
	}

	static void Show()
	{
		Host.Print("scene: " + Application.loadedLevelName);
		foreach (GameObject o in Host.objects)
			if (o.activeInHierarchy && o.guiText && o.guiText.enabled)
				Host.Print("text " + o.name + ": " + o.guiText.text);
		foreach (string label in Host.Labels)
			Host.Print("label: " + label);
		foreach (var pair in Host.Saved)
			Host.Print("saved " + pair.Key + " = " + pair.Value);
	}
}
