/*
 * Keeps three static settings (IP address, wget path, storage path) and persists them as the three
 * lines of Settings.txt in the startup working directory. readFile assigns lines by position in
 * the same order writeFile writes them; extra lines are ignored and missing lines leave those
 * properties unchanged. If reading throws, for example because the file does not exist, the
 * current values are written out, creating the file.
 */
using System;

namespace WindowsFormsApplication2
{
    class SettingFile
    {
        /// <summary>
        /// Resolved once when the class is first used, so a later change of the working directory
        /// does not move the file.
        /// </summary>
        readonly static String fileLocalization = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Settings.txt");

        public static string ipAddress { get; set; }

        public static string wGetPath { get; set; }

        public static string storagePath { get; set; }

        public static void writeFile()
        {
            using (System.IO.StreamWriter file =
            new System.IO.StreamWriter(fileLocalization))
            {
                file.WriteLine(ipAddress);
                file.WriteLine(wGetPath);
                file.WriteLine(storagePath);
            }
        }


        /*
        * sr.ReadLine() reads a line of output
        * removes the return value
        * and returns an output, that doesn't contain the return value
        */
        public static void readFile()
        {
            try
            {
                using (System.IO.StreamReader sr = System.IO.File.OpenText(fileLocalization))
                {
                    String s = "";
                    int i = 0;
                    while ((s = sr.ReadLine()) != null)
                    {
                        switch (i)
                        {
                            case 0:
                                ipAddress = s;
                                break;
                            case 1:
                                wGetPath = s;
                                break;
                            case 2:
                                storagePath = s;
                                break;
                        }
                        i++;
                    }
                }
            }
            catch
            {
                SettingFile.writeFile();
            }
        }
    }
}
