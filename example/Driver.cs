// The host's part: registers the scenes, starts at Splash and plays the commands given on the command
// line, in order: tap NAME, drag X Y DX DY SECONDS, key NAME, jump, wait SECONDS, pref NAME VALUE, show,
// reach NAME.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Driver
{
	public static void Main(string[] args)
	{
		// Scenes are registered before Host.Start because Start loads "Splash" by name, and a name
		// that is not registered only prints an error and loads nothing.
		Scenes.Register();
		Host.Start("Splash");
		try
		{
			// Every command reads its values with words[++i], so a trailing command without its
			// values runs past the array; the exception ends the whole run and no later command is
			// played.
			Run(args);
		}
		catch (IndexOutOfRangeException)
		{
			Console.WriteLine("the last command lacks a value: see the README");
		}
		catch (FormatException)
		{
			Console.WriteLine("a command's value is not a number: see the README");
		}
	}

	public static void Run(params string[] words)
	{
		for (int i = 0; i < words.Length; i++)
		{
			// Each case moves i past its own values, so the loop's i++ lands on the next command
			// word: for "wait 2 show", i is 0 at wait, ++i reads "2" at 1, and the loop goes on at
			// 2 with show.
			switch (words[i])
			{
			case "tap":
				Tap(words[++i]);
				break;
			case "drag":
				// C# evaluates arguments left to right, so the five ++i reads take x, y, dx, dy
				// and seconds in the order the command gives them.
				Host.Drag(Number(words[++i]), Number(words[++i]), Number(words[++i]), Number(words[++i]), Number(words[++i]));
				break;
			case "key":
				KeyCode key;
				// A name that does not parse as a KeyCode is reported and the run goes on with the
				// next word.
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
			case "reach":
				Reach(words[++i]);
				break;
			default:
				Host.Print("unknown command: " + words[i]);
				break;
			}
		}
	}

	internal static float Number(string word)
	{
		// With the invariant culture a dot is the decimal mark on any machine; a word that is not
		// a number throws FormatException, which Main catches.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// Taps the centre of the named button's screen rect.
	static void Tap(string name)
	{
		// Find returns only objects active in the hierarchy, so a button under an inactive parent
		// is refused like a missing one.
		GameObject target = GameObject.Find(name);
		GUITexture button = target ? target.guiTexture : null;
		if (!button)
		{
			Host.Print("tap " + name + " refused: no active button of that name");
			return;
		}
		Vector2 centre = button.GetScreenRect().center;
		// A button parked at x -3 has its centre at -3 × 1280 = -3840 px, so it is refused until
		// something moves it on screen.
		if (!OnScreen(centre))
		{
			Host.Print("tap " + name + " refused: it is off screen, at " + centre.x + "," + centre.y);
			return;
		}
		Host.Tap(centre);
	}

	// The engine's physics would tell the Target that the dinosaur's own collider entered it, within a frame.
	static void Reach(string name)
	{
		GameObject dino = GameObject.Find(name), target = GameObject.Find("Target");
		Collider own = dino ? dino.GetComponent<Collider>() : null;
		if (!own || !target)
		{
			// The message depends on own alone: when own exists, it is the Target that is missing.
			Host.Print("reach " + name + " refused: no active " + (own ? "Target" : "object of that name with a collider"));
			return;
		}
		// Host.Step then runs one frame, so anything the trigger asked for the next frame, such as
		// a pending scene load, takes place before the next command.
		Host.Trigger(target, own);
		Host.Step();
	}

	// Saved data as a device keeps it: a whole number as an int, anything else as a string.
	static void Pref(string name, string value)
	{
		int number;
		// "3" is saved as the int 3, while "3.5" or "yes" is saved as a string, which GetInt then
		// reads as 0.
		if (int.TryParse(value, out number))
			PlayerPrefs.SetInt(name, number);
		else
			PlayerPrefs.SetString(name, value);
	}

	static void Show()
	{
		Host.Print("scene: " + Application.loadedLevelName);
		// A text is listed only when its object is active in the hierarchy and the GUIText is
		// enabled.
		foreach (GameObject o in Host.objects)
			if (o.activeInHierarchy && o.guiText && o.guiText.enabled)
				Host.Print("text " + o.name + ": " + o.guiText.text);
		// Host.Labels holds the labels drawn by OnGUI during the last frame only.
		foreach (string label in Host.Labels)
			Host.Print("label: " + label);
		foreach (var pair in Host.Saved)
			Host.Print("saved " + pair.Key + " = " + pair.Value);
		List<string> seen = new List<string>(), dinosaurs = new List<string>();
		foreach (GameObject o in Host.objects)
		{
			GUITexture t = o.guiTexture;
			// Alpha 0 leaves out boxes that have not faded in yet, and the centre test leaves out
			// anything parked off screen.
			if (o.activeInHierarchy && t && t.enabled && t.color.a > 0 && OnScreen(t.GetScreenRect().center))
				seen.Add(o.name);
			// Dinosaurs are collected by tag alone, active or not.
			if (o.tag == "Enemy")
				dinosaurs.Add(o.name);
		}
		Line("on screen: ", seen);
		foreach (GameObject o in Host.objects)
		{
			GunHanddle gun = o.GetComponent<GunHanddle>();
			if (gun)
			{
				Vector3 at = o.transform.position, facing = o.transform.eulerAngles;
				// Yaw is printed before pitch: eulerAngles (10, 90, 0) gives "facing 90.0,10.0".
				Host.Print("player: at " + Tenths(at.x) + "," + Tenths(at.y) + "," + Tenths(at.z) + " facing " + Tenths(facing.y) + ","
					+ Tenths(facing.x) + ", view " + Tenths(o.GetComponent<Camera>().fieldOfView));
				foreach (GameObject model in gun.guns)
					if (model.activeSelf)
						Host.Print("gun: " + model.name);
			}
		}
		Line("dinosaurs: ", dinosaurs);
		foreach (GameObject o in Host.objects)
		{
			Terrain terrain = o.GetComponent<Terrain>();
			if (terrain)
				Line("ground: ", Array.ConvertAll(terrain.terrainData.splatPrototypes, layer => layer.texture.name));
		}
		// Sound counts as on for any volume above 0.
		Host.Print("sound: " + (AudioListener.volume > 0 ? "on" : "off"));
	}

	public static bool OnScreen(Vector2 point)
	{
		// The test is half-open: on a 1280 px wide screen x = 1279 is on screen and x = 1280 is
		// off.
		return point.x >= 0 && point.y >= 0 && point.x < Screen.width && point.y < Screen.height;
	}

	static string Tenths(float value)
	{
		// 12.345 prints as "12.3" and 2 as "2.0".
		return value.ToString("0.0", CultureInfo.InvariantCulture);
	}

	static void Line(string head, IList<string> names)
	{
		// An empty list prints no line at all, so a missing heading means nothing matched.
		if (names.Count > 0)
			Host.Print(head + string.Join(", ", names));
	}
}
