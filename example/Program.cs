// Starts the game as its engine would: scene 0, then host events from standard input, one a line
// (see README.md). An optional argument names the folder the prefs are kept in.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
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
