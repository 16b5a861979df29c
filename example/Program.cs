using System;
using BrariFen;

// Usage: Example.exe TEXT CAPTION X Y — shows the box centred on (X, Y) and prints the result.
static class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine(MyMessageBox.ShowMessageBox(args[0], args[1], int.Parse(args[2]), int.Parse(args[3])));
    }
}
