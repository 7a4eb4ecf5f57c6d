// Starts the game at the splash scene and reads console commands, one a line (see README.md).
using System;

Game.Start();
Game.Step();
Console.WriteLine(Game.Output());
string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0) continue;
	Console.WriteLine("> " + line.Trim());
	Game.Command(line);
	Console.WriteLine(Game.Output());
}
