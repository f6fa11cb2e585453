// The console example: one command a line from standard input, the screen printed after each.
using System;

Scene scene = new Scene();
Console.Write(scene.Show());
// ReadLine gives null at end of input, which ends the loop.
for (string line; (line = Console.ReadLine()) != null;)
{
    Console.WriteLine("> " + line);
    if (!scene.Play(line))
        Console.WriteLine("Unknown command: " + line);
    Console.Write(scene.Show());
}
