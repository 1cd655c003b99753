using System;
using Microsoft.Win32;

namespace RegWriter
{
    class Program
    {
        static void Main(string[] args)
        {
            string NAME = "";
            try
            {
                try
                {
                    if (args.Length>0)
                        NAME = args[0];
                }
                catch (Exception)
                {
                    // ignore error
                }
                // Only the first argument is used; with no arguments, or an empty one, the stored
                // value becomes "xx".
                if (string.IsNullOrEmpty(NAME))
                    NAME = "xx";
                string tempFolder = System.Environment.GetEnvironmentVariable("TEMP");
                System.IO.File.WriteAllText(tempFolder + "\\PriratroIESearchURL.txt", NAME);
            }
            catch (Exception)
            {
                // ignore error
            }
            // This runs outside the first try, so the registry value is written even when the temp
            // file write fails.
            Microsoft.Win32.RegistryKey instalacao;
            string CAMPO = "SOFTWARE\\Microsoft\\Internet Explorer\\Default Website Priratro";
            try
            {
                // CreateSubKey opens the key if it exists, so repeat runs overwrite "Name".
                instalacao = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(CAMPO);
                instalacao.SetValue("Name", NAME);
                instalacao.Close();
            }
            catch (Exception)
            {
                // ignore error
            }
        }
    }
}
