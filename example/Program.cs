using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// Each line of standard input is one step: [N] [KEY ...] [@X,Y] holds the keys with the pointer at X,Y for N frames,
// then prints a status line. It ends at the end of its input or when the game quits.
public static class Program
{
	public static void Main()
	{
		Host.Reset(Level.Load);
		Vector3 pointer = Vector3.zero;
		string line;
		while (!Host.QuitCalled && (line = Console.ReadLine()) != null)
		{
			int frames = 1;
			List<KeyCode> keys = new List<KeyCode>();
			foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				if (word.StartsWith("@"))
				{
					string[] xy = word.Substring(1).Split(',');
					pointer = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
				}
				else if (char.IsDigit(word[0])) frames = int.Parse(word);
				else if (Enum.TryParse(word, true, out KeyCode key)) keys.Add(key);
				else Console.WriteLine("unknown key " + word);
			}
			Host.SetInput(keys, pointer);
			for (int i = 0; i < frames && !Host.QuitCalled; i++) Host.Step();
			Console.WriteLine(Level.Status());
		}
	}
}
