/*
 * Moves one file from a source path to a destination path given on the command line, and reports
 * the outcome only through the process exit code. The three arguments are checked first, then the
 * source's existence and the optional overwrite, then the destination folder is created if needed
 * before the move.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace WelviTia
{
    class Program
    {
        /// <summary>
        /// Exit codes are 0 for success, -1 for no arguments, -2 for a wrong count, -11 for a
        /// missing source, -12 for a destination still present, and -10 for any exception.
        /// </summary>
        static int Main(string[] args)
        {
            string sDOSFilePath = "";
            string sAzureFilePath = "";
			if(args.Length == 0)
			{
                Console.WriteLine("Usage : ");
                Console.WriteLine("keymove.exe <source> <dest> <1|0 -ecrase la destination>");
                // Environment.Exit ends the process here, so the return after it is never reached.
                Environment.Exit(-1);
                return -1;
            }
            if (args.Length != 3)
            {
                Console.WriteLine("Nombre d'argument incorrects");
                Console.WriteLine(string.Format("argument count: {0}", args.Length));
                for (int i = 0; i < args.Length; i++)
                {
                    Console.WriteLine(string.Format("argument {0}: {1}", i, args[i]));
                }
                Environment.Exit(-2);
                return -2;
            }
            try
            {
                sDOSFilePath = args[0];
                sAzureFilePath = args[1];
                if (!File.Exists(sDOSFilePath))
                {
                    Environment.Exit(-11);
                    return -11;
                }
                // Only the exact string "1" enables overwrite; the source is checked first, so a
                // missing source leaves the destination as it was.
                if (string.Compare(args[2], "1") == 0 && File.Exists(sAzureFilePath))
                {
                    File.Delete(sAzureFilePath);
                }
                // Any third argument other than "1", such as "0" or "yes", leaves an existing
                // destination in place and exits with -12.
                if (File.Exists(sAzureFilePath))
                {
                    Environment.Exit(-12);
                    return -12;
                }
                // The folder is taken from the full path, so a bare file name moves into the
                // current folder.
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(sAzureFilePath))))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sAzureFilePath)));
                }

                // Errors from the delete, the folder creation or this move, such as denied access,
                // fall to the catch below and give -10.
                File.Move(sDOSFilePath, sAzureFilePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur lors de la copie des fichiers ");
                Console.WriteLine(ex.Message);
                Environment.Exit(-10);
                return -10;
            }

            return 0;
        }
    }
}
