using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Does Unity's part for the game: loads the scenes, runs frames of 0.02 s, stands for the renderer's
	/// visibility, and passes on the user's taps, buttons, keys and contacts, read as one command a line.
	/// </summary>
	public class Game
	{
		HashSet<GameObject> seen = new HashSet<GameObject>();

		public Game(string scene)
		{
			Engine.Reset();
			Engine.build = Scenes.Build;
			Scenes.Prefabs();
			Engine.Load(scene);
			Frame();
		}

		static void Main(string[] args)
		{
			Game game = new Game(args.Length > 0 ? args[0] : "StartGame");
			string line;
			while (!Engine.quit && (line = Console.ReadLine()) != null)
				game.Run(line);
		}

		/// <summary>
		/// One frame; then an object with a sprite that has left the camera's view gets OnBecameInvisible once.
		/// </summary>
		void Frame()
		{
			Engine.Step();
			Vector3 view = Camera.main.transform.position;
			foreach (GameObject g in Engine.Active().Where(g => g.GetComponent<SpriteRenderer>()?.enabled == true))
			{
				Vector3 p = g.transform.position;
				if (Math.Abs(p.x - view.x) <= 9 && Math.Abs(p.y - view.y) <= 5)
					seen.Add(g);
				else if (seen.Remove(g))
					g.SendMessage("OnBecameInvisible");
			}
		}

		/// <summary>
		/// The newest active object of that name.
		/// </summary>
		static GameObject Find(string name) =>
			Engine.Active().LastOrDefault(g => g.name == name) ?? throw new ArgumentException("no active " + name);

		static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

		public void Run(string line)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			KeyCode Key() => Enum.Parse<KeyCode>(w[1], true);
			try
			{
				switch (w.FirstOrDefault())
				{
					case "tap": Find(w[1]).SendMessage("OnMouseDown"); break;
					case "press": Find(w[1]).SendMessage(w[2]); break;
					case "key":
						KeyCode key = Key();
						Run("hold " + w[1]);
						Engine.held.Remove(key);
						return;
					case "hold":
						Engine.down.Add(Key());
						Engine.held.Add(Key());
						break;
					case "release":
						Engine.held.Remove(Key());
						Engine.up.Add(Key());
						break;
					case "touch": Engine.Contact(Find(w[1]), Find(w[2]), false, "Enter"); break;
					case "part": Engine.Contact(Find(w[1]), Find(w[2]), false, "Exit"); break;
					case "enter": Engine.Contact(Find(w[1]), Find(w[2]), true, "Enter"); break;
					case "leave": Engine.Contact(Find(w[1]), Find(w[2]), true, "Exit"); break;
					case "place": Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), 0); break;
					case "wait":
						for (int i = (int)Math.Round(Number(w[1]) / Engine.frame); i > 0 && !Engine.quit; i--)
							Frame();
						return;
					case "look": Look(); return;
					case "quit": Engine.quit = true; return;
					case null: return;
					default: throw new ArgumentException("unknown command " + w[0]);
				}
			}
			catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
			{
				Console.WriteLine(e.Message + "; commands: tap NAME, press NAME METHOD, key|hold|release KEY, touch|part|enter|leave NAME OTHER, place NAME X Y, wait SECONDS, look, quit");
				return;
			}
			Frame();
		}

		/// <summary>
		/// Each active object with its position, animator state, text, sprite and alpha, and velocity.
		/// </summary>
		static void Look()
		{
			foreach (GameObject g in Engine.Active())
			{
				string line = g.name + " " + g.transform.position;
				Animator anim = g.GetComponent<Animator>();
				if (anim?.state != null)
					line += " anim " + anim.state;
				if (g.GetComponent<Text>() is Text text)
					line += " text " + text.text;
				if (g.GetComponent<SpriteRenderer>() is SpriteRenderer r && r.enabled)
					line += (r.sprite == null ? "" : " sprite " + r.sprite.name) + " alpha " + r.color.a.ToString("0.0#", CultureInfo.InvariantCulture);
				if (g.GetComponent<Rigidbody2D>() is Rigidbody2D body)
					line += " velocity " + body.velocity;
				Console.WriteLine(line);
			}
		}
	}
}
