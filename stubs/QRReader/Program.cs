// Stand-in for QRReader.exe, the sister QR reader that Run Reader starts. It is another program,
// not part of this project: this one only says that it started, and exits.
using System;

namespace QRReader
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("QRReader stand-in started.");
        }
    }
}
