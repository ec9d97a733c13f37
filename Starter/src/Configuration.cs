using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Starter
{
    /// <summary>
    /// A configuration batch file, read in the parts that FormMain writes back: comment block 1,
    /// the settings, comment block 2 and the remaining lines (vars)
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// The settings that the configuration dialog shows and always writes.
        /// </summary>
        private static readonly string[] displayedSettings = {
            "STP_InstallPath", "STP_CorbaDir", "STP_DataRoot", "STP_Version", "STP_APIVersion",
            "STP_JavaHome", "STP_JavaVersion", "STP_JVMOptions", "STP_Context", "STP_DomainName",
            "STP_MaxHeap", "STP_MinHeap", "STP_StackSize", "STP_AdditionalArguments",
            "STP_AdditionalPath", "STP_ConfigDomainsDir" };

        // set "STP_NAME=value" or set STP_NAME=value; the setting is the part without quotes.
        private static readonly Regex settingLine =
            new Regex("^\\s*(?i:set)\\s+(?:\"(STP_[^=\"]*=.*)\"|(STP_[^=\"]*=.*?))\\s*$");
        private static readonly Regex commentLine = new Regex("^\\s*(@?rem(\\s|$)|::)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Setting name -> value, both trimmed; a later line wins.
        /// </summary>
        public Dictionary<string, string> settingDictionary = new Dictionary<string, string>();

        /// <summary>
        /// The lines before the first setting line.
        /// </summary>
        public List<string> CommentBlock1 { get; private set; }

        /// <summary>
        /// The setting lines as STP_NAME=value, in file order.
        /// </summary>
        public List<string> Settings { get; private set; }

        /// <summary>
        /// The comment lines after the blank lines that end the settings.
        /// </summary>
        public List<string> CommentBlock2 { get; private set; }

        /// <summary>
        /// Every line after comment block 2.
        /// </summary>
        public List<string> Vars { get; private set; }

        /// <summary>
        /// Read the configuration file
        /// </summary>
        /// <param name="path"></param>
        public Configuration(string path)
        {
            string[] lines = File.ReadAllLines(path);
            int i = 0;

            CommentBlock1 = new List<string>();
            Settings = new List<string>();
            CommentBlock2 = new List<string>();
            Vars = new List<string>();

            while (i < lines.Length && !settingLine.IsMatch(lines[i]))
            {
                CommentBlock1.Add(lines[i++]);
            }
            for (Match m; i < lines.Length && (m = settingLine.Match(lines[i])).Success; i++)
            {
                string setting = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                int split = setting.IndexOf('=');

                Settings.Add(setting);
                settingDictionary[setting.Substring(0, split).Trim()] = setting.Substring(split + 1).Trim();
            }
            while (i < lines.Length && lines[i].Trim().Length == 0)
            {
                i++;
            }
            while (i < lines.Length && commentLine.IsMatch(lines[i]))
            {
                CommentBlock2.Add(lines[i++]);
            }
            for (; i < lines.Length; i++)
            {
                Vars.Add(lines[i]);
            }
        }

        /// <summary>
        /// Name, in one message box, the displayed settings that the file lacks
        /// </summary>
        public void CheckConfiguration()
        {
            string missing = "";

            foreach (string name in displayedSettings)
            {
                if (!settingDictionary.ContainsKey(name))
                {
                    missing += name + " not set.\n";
                }
            }
            if (missing.Length > 0)
                MessageBox.Show(missing, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
