// Starts the game as its engine would: scene 0, then host events from standard input, one a line
// (see README.md). An optional argument names the folder the prefs are kept in; "--nick-server <port>"
// runs only the nickname server stand-in until killed.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 1 && args[0] == "--nick-server") { NickServer ns = new NickServer(int.Parse(args[1])); ns.Start(); Console.WriteLine("nickname server on 127.0.0.1:" + ns.Port); System.Threading.Thread.Sleep(-1); }
		Host.Boot(args.Length > 0 ? args[0] : null);
		Console.Write(Host.Show());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			try
			{
				string output = Host.Handle(line);
				if (output != null) Console.Write(output);
			}
			catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
		}
	}
}
