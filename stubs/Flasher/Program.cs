// Stand-in for the firmware flasher programs that the SNG Tool starts (SNG3G868v2.5.1.exe and the
// others): the build copies it under each flasher's name. It flashes nothing.
using System;
using System.IO;
using System.Reflection;

class Program
{
    static int Main()
    {
        string name = Path.GetFileName(Assembly.GetEntryAssembly().Location);
        Console.WriteLine("Flasher stand-in for " + name + ": no firmware was written.");
        return 0;
    }
}
