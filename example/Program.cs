// Plays one weapon's range on commands typed one a line: dotnet run --project example -- WEAPON
using System;

if (args.Length != 1 || !Range.IsWeapon(args[0]))
{
    Console.WriteLine("usage: dotnet run --project example -- pistol|shotgun|rifle|sniper");
    return 1;
}
var range = new Range(args[0]);
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
    range.Command(line);
return 0;
