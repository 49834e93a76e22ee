using UnityEngine;
using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays a level through the example's own commands, as a user would, and reads what it printed.
/// </summary>
public abstract class Play
{
	protected static StringWriter printed;

	protected static void Run(string level, params string[] commands)
	{
		printed = new StringWriter();
		Console.SetOut(printed);
		Program.Open(level);
		Then(commands);
	}

	protected static void Then(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static void At(string name, float x, float y)
	{
		Vector3 position = GameObject.Find(name).transform.position;
		Assert.Equal(x, position.x, 0.01);
		Assert.Equal(y, position.y, 0.01);
	}

	protected static float Scale(string name)
	{
		return GameObject.Find(name).transform.localScale.y;
	}

	protected static float Angle(string name)
	{
		return GameObject.Find(name).transform.localRotation.eulerAngles.z;
	}

	// The names of GameManager's topping flags that are false, that is, picked.
	protected static string[] Picked()
	{
		return typeof(GameManager).GetFields().Where(f => f.FieldType == typeof(bool) && !(bool)f.GetValue(GameManager.Instance)).Select(f => f.Name).ToArray();
	}
}
