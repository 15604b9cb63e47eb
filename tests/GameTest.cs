using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, in a new run of the application, and gives it the example's commands.
/// </summary>
public abstract class GameTest
{
	StringWriter output = new StringWriter();
	Game game;

	protected void Start(string scene, params string[] commands)
	{
		typeof(btnplay).GetField("countPlay", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		Console.SetOut(output);
		game = new Game(scene);
		Do(commands);
	}

	/// <summary>
	/// From the menu, where Unity Ads is initialised, on to another scene.
	/// </summary>
	protected void StartFromMenu(string scene, params string[] commands)
	{
		Start("StartGame");
		Application.LoadLevel(scene);
		Do("wait 0.04");
		Do(commands);
	}

	protected void Do(params string[] commands) => Array.ForEach(commands, game.Run);

	protected static GameObject Obj(string name) => Engine.Active().LastOrDefault(g => g.name == name);

	protected static string Text(string name) => Obj(name).GetComponent<Text>().text;

	protected static Vector3 At(string name) => Obj(name).transform.position;

	protected static Vector2 Velocity(string name) => Obj(name).GetComponent<Rigidbody2D>().velocity;

	protected static string State(string name) => Obj(name).GetComponent<Animator>().state;

	protected int Printed(string line) => Regex.Matches(output.ToString(), "^" + Regex.Escape(line), RegexOptions.Multiline).Count;

	/// <summary>
	/// Four falls below the camera in Play1 spend the four lives.
	/// </summary>
	protected static readonly string[] FourFalls = Enumerable.Repeat("place Player 0 -6", 4).ToArray();
}
