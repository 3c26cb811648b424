using System;
using System.IO;
using System.Windows.Forms;

namespace ElreviaConverter
{
    // The converter's own start and conversion are not in the tree: this start shows its dialogs.
    // Without arguments it asks for the names and the output folder of a conversion; with --info it
    // asks for the contact data of a licence request and saves them as ID.txt in the documents folder.
    public static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length == 1 && args[0] == "--info")
            {
                using (Info info = new Info())
                {
                    if (info.ShowDialog() != DialogResult.OK)
                        return 1;
                    Console.WriteLine(SaveId(info, Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)));
                }
                return 0;
            }
            using (Beckhoff dialog = new Beckhoff())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return 1;
                Console.WriteLine("Solution: " + dialog.tbSolution.Text);
                Console.WriteLine("Project: " + dialog.tbProject.Text);
                Console.WriteLine("Output: " + dialog.tbDir.Text);
            }
            return 0;
        }

        /// <summary>Writes the contact data, one field a line, URL-safe Base64 encoded, to ID.txt in the folder.</summary>
        public static string SaveId(Info info, string stFolder)
        {
            string stPath = Path.Combine(stFolder, "ID.txt");
            string stContact = string.Join("\n", info.TbName.Text, info.TbStreet.Text, info.TbCity.Text, info.TbProv.Text,
                info.TbCountry.Text, info.TbZip.Text, info.TbPhone.Text, info.tbVendor.Text);
            File.WriteAllText(stPath, Base64UrlEncoder.Encode(stContact));
            return stPath;
        }
    }
}
