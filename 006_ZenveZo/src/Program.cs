/*
 * Console entry point that reads five or six arguments and hands them to ParseRemittanceFileClass
 * to split one remittance file.
 */
using System;

namespace ZenveZo
{
    class Program
    {
        static void Main(string[] args)
        {
            // A wrong count prints usage and each received argument with its index, then waits for
            // Enter before exiting.
            if( args.Length != 5 && args.Length != 6)
            {
                Console.WriteLine("Usage: ZenveZo.exe <Filename> <SourceFolder> <TargetFolder> <ProcessedFolder> <LogFile>");

                for (int i=0;i < args.Length; i++)
                    Console.WriteLine(i.ToString() + " " + args[i]);

                Console.ReadLine();
                return;
            }

            string filename = args[0];
            string sourceFolder = args[1];
            string targetFolder = args[2];
            string processedFolder = args[3];
            string logFile = args[4];

            string verbose = "";

            // Any sixth argument, whatever its value, turns verbose output on.
            if (args.Length == 6)
                verbose = "Y";

            ParseRemittanceFileClass obj = new ParseRemittanceFileClass();

            obj.ProcessRemittanceFile(filename, sourceFolder, targetFolder, processedFolder, logFile, verbose);
        }
    }
}
