// Stand-in for the phone: the start program. Prints the screen, then reads one command a line
// until the end of input or "quit".
using System;
using ConsoleHost;

var phone = new Phone();
Console.Write(phone.Render());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    Console.Write(phone.Do(line));
}
