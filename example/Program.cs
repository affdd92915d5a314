// The start: `dotnet run --project example -- [prefs file]`. It plays the game from typed commands,
// one a line (tap NAME, drag NAME DY, key escape, wait SECONDS, show, quit), until quit or the end of
// input, then closes the scene and saves PlayerPrefs back to the file.
using System;
using UnityEngine;

string prefs = args.Length > 0 ? args[0] : null;
Game game = new Game(prefs);
string line;
while ((line = Console.ReadLine()) != null && game.Command(line)) { }
Engine.Close();
if (prefs != null) PlayerPrefs.Save(prefs);
