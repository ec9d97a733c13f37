using System;
using System.IO;
using System.Windows.Forms;

namespace Starter
{
    /// <summary>
    /// The starter's command line: [-config] [-batch] [-lang culture] [file [argument...]]
    /// </summary>
    public class Arguments
    {
        private const string usage =
            "Usage: AdminStart.exe [-config] [-batch] [-lang <culture>] [<configuration file> [<argument>...]]";

        public bool ConfigurationMode { get; private set; }
        public bool BatchMode { get; private set; }
        public bool Error { get; private set; }
        public string Language { get; private set; }

        /// <summary>
        /// Full path of the configuration file
        /// </summary>
        public string ConfigurationFile { get; private set; }

        /// <summary>
        /// The arguments after the configuration file, each with a space before it, handed on to
        /// the client
        /// </summary>
        public string ArgumentString { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="args"></param>
        public Arguments(string[] args)
        {
            int i = 0;

            Language = "";
            ArgumentString = "";

            // Options come before the configuration file.
            for (; i < args.Length && args[i].StartsWith("-"); i++)
            {
                switch (args[i].ToLower())
                {
                    case "-config":
                        ConfigurationMode = true;
                        break;
                    case "-batch":
                        BatchMode = true;
                        break;
                    case "-lang":
                        if (++i >= args.Length)
                        {
                            ShowError("-lang needs a culture.");
                            return;
                        }
                        Language = args[i];
                        break;
                    default:
                        ShowError("Unknown option " + args[i] + ".");
                        return;
                }
            }

            if (i < args.Length)
            {
                if (!File.Exists(args[i]))
                {
                    ShowError("Configuration file " + args[i] + " not found.");
                    return;
                }
                ConfigurationFile = Path.GetFullPath(args[i]);
                for (i++; i < args.Length; i++)
                {
                    ArgumentString += args[i].Contains(" ") ? " \"" + args[i] + "\"" : " " + args[i];
                }
            }
            else
            {
                SelectConfiguration();
            }
        }

        /// <summary>
        /// Take the configuration from the folder config: the only one, or the one the user picks
        /// </summary>
        private void SelectConfiguration()
        {
            string folder = Path.Combine(Directory.GetCurrentDirectory(), "config");
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.bat") : new string[0];

            if (files.Length == 0)
            {
                ShowError("No configuration found in " + folder + ".");
            }
            else if (files.Length == 1)
            {
                ConfigurationFile = files[0];
            }
            else
            {
                FormSelectConfiguration form = new FormSelectConfiguration();

                Array.Sort(files);
                form.Configurations = files;
                // A cancelled choice ends the starter without a message.
                if (form.ShowDialog() == DialogResult.OK && form.SelectedConfiguration != null)
                    ConfigurationFile = form.SelectedConfiguration;
                else
                    Error = true;
            }
        }

        private void ShowError(string reason)
        {
            Error = true;
            MessageBox.Show(reason + "\n\n" + usage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// STP_JavaHome, "" when unset
        /// </summary>
        public static string GetJavaHome(Configuration config)
        {
            string value;

            return config.settingDictionary.TryGetValue("STP_JavaHome", out value) ? value : "";
        }

        /// <summary>
        /// STP_AdditionalArguments with a space before it, "" when unset or empty
        /// </summary>
        public static string GetArguments(Configuration config)
        {
            string value;

            if (config.settingDictionary.TryGetValue("STP_AdditionalArguments", out value) && value.Length > 0)
                return " " + value;
            return "";
        }
    }
}
