// Stand-in for PersonenNotizen.exe, the notes program that PersonenSuchen starts beside itself
// with "<ID> <Datenbank>". That program is not part of this project: this one only records the
// arguments it was started with in PersonenNotizen.txt in the working folder, which it shares
// with PersonenSuchen.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        File.WriteAllText("PersonenNotizen.txt", string.Join(" ", args) + Environment.NewLine);
    }
}
