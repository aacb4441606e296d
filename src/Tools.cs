using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace GalreVel
{
    /// <summary>
    /// Shared helpers: the program's folders, the comités, conversions and the results server's
    /// addresses.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// The folder that holds one folder per competition.
        /// </summary>
        public static string repFiles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GalreVel");

        /// <summary>
        /// The open competition's folder name inside repFiles, "&lt;name&gt;_CNApnee".
        /// </summary>
        public static string repCompet = "";

        /// <summary>
        /// The results server's SFTP host and login, and its web address, from the program's
        /// settings.
        /// </summary>
        public static string ftpUrlSite = ConfigurationManager.AppSettings["ftpUrlSite"];
        public static string ftpLogin = ConfigurationManager.AppSettings["ftpLogin"];
        public static string ftpPassword = ConfigurationManager.AppSettings["ftpPassword"];
        public static string urlSite = ConfigurationManager.AppSettings["urlSite"];

        /// <summary>
        /// The federation's comités, by name, with their code: the first two digits of their clubs'
        /// numbers.
        /// </summary>
        public static Dictionary<string, int> listRegion = new Dictionary<string, int>
        {
            { "Alpes Provence", 1 },
            { "Atlantique Sud", 2 },
            { "Bretagne Pays de la Loire", 3 },
            { "Centre", 4 },
            { "Côte d'Azur", 5 },
            { "Est", 6 },
            { "Ile de France Picardie", 7 },
            { "Pyrénées Méditerranée", 8 },
            { "Hauts de France", 9 },
            { "Normandie", 10 },
            { "Aura", 11 },
            { "Bourgogne Franche Comté", 12 },
            { "Corse", 13 },
            { "Guadeloupe", 14 },
            { "Martinique", 15 },
            { "Réunion", 16 },
            { "Nouvelle Calédonie", 17 },
            { "Polynésie", 18 },
            { "Guyane", 19 },
            { "Mayotte", 20 },
        };

        /// <summary>
        /// Reads a date ("14/12/2026", with or without a time); an unreadable text gives false,
        /// whose text is "False".
        /// </summary>
        public static object ConvertBack(string value)
        {
            DateTime date;
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(value, CultureInfo.GetCultureInfo("fr-FR"), DateTimeStyles.None, out date))
                return date;
            return false;
        }

        /// <summary>
        /// The comité code of a club number: its first two digits ("04750123" gives "04").
        /// </summary>
        public static string setRegion(string clubNumber)
        {
            string digits = new string(clubNumber.Where(char.IsDigit).ToArray());
            return digits.Length >= 2 ? digits.Substring(0, 2) : digits;
        }

        /// <summary>
        /// The département of a club number: its third and fourth digits ("04750123" gives "75").
        /// </summary>
        public static string setDepartement(string clubNumber)
        {
            string digits = new string(clubNumber.Where(char.IsDigit).ToArray());
            return digits.Length >= 4 ? digits.Substring(2, 2) : "";
        }

        /// <summary>
        /// Reads a number with "," or "." as decimal separator; an unreadable text gives 0.
        /// </summary>
        public static float convertToFloat(string value)
        {
            float result;
            float.TryParse((value ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// A name made safe as a file or folder name: characters a path cannot hold become "_".
        /// </summary>
        public static string formatFolderName(string name)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Opens a finished file with the desktop's program for it; where the system cannot open a
        /// document itself (Mono on Linux: "Access denied"), with xdg-open.
        /// </summary>
        public static void openFile(string file)
        {
            try
            {
                System.Diagnostics.Process.Start(file);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                System.Diagnostics.Process.Start("xdg-open", "\"" + file + "\"");
            }
        }

        /// <summary>
        /// True when the results server answers.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead(urlSite))
                    return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
