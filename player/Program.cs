// The start: builds the scene named by the first argument ("menu" by default), then runs one input
// line at a time from standard input and prints the lines of the text screen that changed.
using System;
using System.Collections.Generic;
using System.Text;

Console.OutputEncoding = Encoding.UTF8;
var host = new Host(args.Length > 0 ? args[0] : "menu");
Print(host.Changes());
string line;
while (!host.Ended && (line = Console.ReadLine()) != null)
{
    if (line.Trim() == "") continue;
    Console.WriteLine("> " + line.Trim());
    Print(host.Run(line));
}

static void Print(List<string> lines) => lines.ForEach(Console.WriteLine);
