/*
 * Runs the game as a console loop: the battle screen is built first, then each input line is one
 * command that builds a screen, saves a value, touches the screen for one frame, runs frames,
 * sends a message to a named object or prints the scene. The loop ends when input runs out.
 */
using System;
using UnityEngine;

// The start: builds a screen, runs frames and turns typed commands into touches, animation events
// and prints of the screen. An optional first argument seeds Random.
public static class Program
{
	public static void Main(string[] args)
	{
		// A fixed seed makes enemy rows and crate types repeat from run to run.
		if (args.Length > 0) UnityEngine.Random.seed = int.Parse(args[0]);
		Screens.Battle();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0])
			{
				case "scene": if (w[1] == "map") Screens.Map(); else Screens.Battle(); break;
				case "save": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
				// The touch is given in screen pixels and is followed by exactly one 1/60 s frame.
				case "tap": Host.Touch(float.Parse(w[1]), float.Parse(w[2])); Host.Frame(1 / 60f); break;
				case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Host.Frame(1 / 60f); break;
				// A name with no object sends nothing, and Flush still runs.
				case "send": GameObject.Find(w[1])?.SendMessage(w[2]); Host.Flush(); break;
				case "show": Console.Write(Show()); break;
				default: Console.WriteLine("commands: scene battle|map, save KEY N, tap X Y, frames N, send NAME METHOD, show"); break;
			}
		}
	}

	// What the screen holds.
	public static string Show()
	{
		string s = "";
		var map = GameObject.Find("map")?.GetComponent<start_game>();
		if (map != null)
			s += "score " + map.schet + ", all " + map.all + ", live " + map.live + ", live_min " + map.live_min + ", wave " + map.vawe
				+ ", stocks " + map.pokrishka + " " + map.kulyaY + " " + map.shkarpY + " " + map.vizitkaY + ", loos " + map.loos + ", time scale " + Time.timeScale + "\n";
		foreach (GameObject go in Host.scene)
		{
			var text = go.GetComponent<TextMesh>();
			if (text != null) { s += go.name + ": " + text.text + "\n"; continue; }
			s += go.name + " " + go.transform.position.x.ToString("0.00") + " " + go.transform.position.y.ToString("0.00");
			var script = go.GetComponent<MonoBehaviour>();
			// Type.GetField finds only a public field named life, so scripts without one print no
			// life.
			var life = script?.GetType().GetField("life");
			var anim = go.GetComponent<Animation>();
			if (life != null) s += " life " + life.GetValue(script);
			// A zero x scale is how scripts hide objects, as the map does with passed levels.
			if (go.transform.localScale.x == 0) s += " hidden";
			if (anim != null) s += " playing " + anim.playing;
			s += "\n";
		}
		return s;
	}
}
