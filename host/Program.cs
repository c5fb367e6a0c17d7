using System;
using UnityEngine;

// Starts the game on the Menu scene and reads one command a line until the input ends or the
// game quits. The saved settings are kept in PlayerPrefs.txt in the working folder.
PlayerPrefs.path = "PlayerPrefs.txt";
Host.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    Host.Execute(line);
}
