using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as a new process would: the game's statics at their first values, then
// the host at Splash with no saved data. Commands are the driver's.
public abstract class Play
{
	// The game's statics as they stand before any game code runs; arrays are copied, as scripts change them in place.
	static readonly Dictionary<FieldInfo, object> first = new Dictionary<FieldInfo, object>();

	static Play()
	{
		foreach (Type type in typeof(MenuPage).Assembly.GetTypes())
			if (type.Namespace != "UnityEngine" && !type.Name.StartsWith("<"))
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly)
						first[field] = Copy(field.GetValue(null));
	}

	static object Copy(object value)
	{
		return value is Array ? ((Array)value).Clone() : value;
	}

	protected Play()
	{
		foreach (KeyValuePair<FieldInfo, object> field in first)
			field.Key.SetValue(null, Copy(field.Value));
		Scenes.Register();
		Host.Start("Splash");
	}

	// Runs driver commands; none may be refused or throw.
	protected static void Do(string commands)
	{
		int before = Host.Log.Count;
		Driver.Run(commands.Split(' '));
		Assert.DoesNotContain(Host.Log.Skip(before), line => line.Contains("refused") || line.StartsWith("exception"));
	}

	// From the menu through level select, gun 1 and Play, two seconds into the level.
	protected static void ToLevel(int level)
	{
		Do("pref LevelsUnlocked " + level + " wait 2 tap MenuPlay wait 2 tap level" + level + " wait 2 tap Gun1 wait 2 tap LTPlay wait 3");
		Assert.Equal("Level" + level, Application.loadedLevelName);
	}

	// Fingers as the engine reports them for one frame, with no click: only a lone finger is also a click.
	protected static void Fingers(params Touch[] fingers)
	{
		Input.touches = fingers;
		Host.Step();
	}

	protected static void Shoot(int times)
	{
		Do(string.Join(" ", Enumerable.Repeat("tap ShootingBtn", times)));
	}

	protected static GameObject Obj(string name)
	{
		return Host.objects.FirstOrDefault(o => o.name == name);
	}

	protected static bool OnScreen(string name)
	{
		return Driver.OnScreen(Obj(name).guiTexture.GetScreenRect().center);
	}

	protected static int Count(string line)
	{
		return Host.Log.Count(l => l == line);
	}
}
