/*
 * Provides the main window of a starter that either runs a child process or, in configuration
 * mode, edits a batch-style configuration file. The constructor parses the command line into Args
 * and sets up help, and LoadForm then chooses the mode: when Args reports an error the application
 * exits, in normal mode a ChildProcess is run, and in configuration mode the Configuration is
 * loaded into the text boxes by FillInForm. buttonOK_Click writes the file back as set
 * "NAME=value" lines between the configuration's comment blocks. The Configuration object is
 * shared with the network dialog, which reads and may change its setting dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Starter
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        // Vars
        private IStartInfo startInfo;
        /// <summary>
        /// Parsed command line, built in the constructor before InitializeComponent; LoadForm and
        /// buttonOK_Click read its mode, error flag and configuration file path.
        /// </summary>
        private Arguments Args;
        /// <summary>
        /// Set only in configuration mode by LoadForm; buttonOK_Click and buttonNetwork_Click rely
        /// on it, so they are only usable after that load.
        /// </summary>
        private Configuration cfg;
        private string workingDir = "";
        private string argsLang = "";

        /// <summary>
        /// Localized strings, looked up by key; the help file name and help keyword come from here.
        /// </summary>
        System.Resources.ResourceManager LocRM =
            new System.Resources.ResourceManager("Starter.StarterStrings",
            typeof(FormMain).Assembly);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="args"></param>
        /// <param name="info"></param>
        public FormMain(string[] args, IStartInfo info)
        {
            Args = new Arguments(args);
   
            // Form Initialization
            argsLang = Args.Language;
           
            // Arguments are parsed before the designer code runs, so Args is ready for any handler
            // the form raises.
            InitializeComponent();

            // Set help provider
            helpProviderAdministration.HelpNamespace = Directory.GetCurrentDirectory() + @"\help\Client\"
                + LocRM.GetString("helpFile");

            // The help path is the current directory plus help\Client\ plus the localized file
            // name, so it depends on where the process was started from.
            helpProviderAdministration.SetShowHelp(this, true);
            helpProviderAdministration.SetHelpKeyword(this, LocRM.GetString("helpKeyword"));

            // Kept for LoadForm, which passes it to ChildProcess in normal mode.
            startInfo = info;
        }

        /// <summary>
        /// Load the Form
        /// </summary>
        private void LoadForm(object sender, System.EventArgs e)
        {
            // Mono loads the form again when ShowInTaskbar below recreates its handle; the first
            // load does the work.
            if (this.ShowInTaskbar)
                return;

            // Are there errors?
            if (!Args.Error)
            {
                // No. Configuration mode?
                if (Args.ConfigurationMode)
                {
                    // Setting ShowInTaskbar recreates the handle and reloads the form; by then
                    // ShowInTaskbar is true, so the guard at the top of LoadForm returns on that
                    // second load.
                    this.WindowState = FormWindowState.Normal;
                    this.ShowInTaskbar = true;

                    // The configuration file path is appended to the designer title, so the window
                    // shows which file is being edited.
                    this.Text += Args.ConfigurationFile;

                    // Load current configuration
                    cfg = new Configuration(Args.ConfigurationFile);
                    // Runs before FillInForm so the form shows the checked configuration.
                    cfg.CheckConfiguration();
                    FillInForm(cfg);
                }
                else
                {
                    // Normal mode: the child process gets the saved start info, the parsed
                    // arguments and workingDir.
                    ChildProcess child = new ChildProcess(startInfo, Args, workingDir);
                    child.Run();
                }
            }
            else
            {
                // On argument errors nothing is run or shown; the application is asked to end.
                Application.Exit();
            }
            // Mono disposes the form that Application.Exit() ends while it loads, then fails on
            // restoring it from minimized. The ended form is never shown, so it need not be minimized.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Fill in the form
        /// </summary>
        /// <param name="cfg"></param>
        private void FillInForm(Configuration cfg)
        {
            // Each setting line is split into key and value; keys not listed in the switch are
            // ignored, and a repeated key keeps its last value.
            string[] settingParts = null;
            string rangeMin = "";
            string rangeMax = "";
                        
            // Lines are read in file order, which matters only for the port range handling at the
            // end of the loop.
            foreach (string setting in cfg.Settings)
            {
                // Values are split at the first '=' only, so a value that itself contains '=' stays
                // whole. The length check below skips blank lines and lines without '='.
                settingParts = setting.Trim().Split(new char[] { '=' }, 2);
                if (settingParts.Length == 2)
                {
                    switch (settingParts[0].Trim())
                    {
                        case "STP_InstallPath":
                            textBoxInstallDir.Text = settingParts[1].Trim();
                            break;
                        case "STP_CorbaDir":
                            textBoxCorbaDir.Text = settingParts[1].Trim();
                            break;
                        case "STP_ConfigDomainsDir":
                            textBoxConfigDomainsDir.Text = settingParts[1].Trim();
                            break;
                        case "STP_DataRoot":
                            textBoxDataDir.Text = settingParts[1].Trim();
                            break;
                        case "STP_Version":
                            textBoxVersion.Text = settingParts[1].Trim();
                            break;
                        case "STP_APIVersion":
                            textBoxAPIVersion.Text = settingParts[1].Trim();
                            break;
                        case "STP_JavaHome":
                            textBoxJavaHome.Text = settingParts[1].Trim();
                            break;
                        case "STP_JavaVersion":
                            textBoxJavaVersion.Text = settingParts[1].Trim();
                            break;
                        case "STP_JVMOptions":
                            textBoxJVMOptions.Text = settingParts[1].Trim();
                            break;
                        case "STP_Context":
                            textBoxContext.Text = settingParts[1].Trim();
                            break;
                        case "STP_DomainName":
                            textBoxDomainName.Text = settingParts[1].Trim();
                            break;
                        case "STP_MaxHeap":
                            textBoxMaxHeap.Text = settingParts[1].Trim();
                            break;
                        case "STP_MinHeap":
                            textBoxMinHeap.Text = settingParts[1].Trim();
                            break;
                        case "STP_StackSize":
                            textBoxStackSize.Text = settingParts[1].Trim();
                            break;
                        case "STP_PortRange":
                            textBoxPortRange.Text = settingParts[1].Trim();
                            break;
                        case "STP_AdditionalPath":
                            textBoxAdditionalPath.Text = settingParts[1].Trim();
                            break;
                        case "STP_AdditionalArguments":
                            textBoxAdditionalArgs.Text = settingParts[1].Trim();
                            break;
                        case "STP_PortRangeMin":
                            rangeMin = settingParts[1].Trim();
                            break;
                        case "STP_PortRangeMax":
                            rangeMax = settingParts[1].Trim();
                            break;
                    }
                }

                // Checked after every line, so once both ends are known the box is rebuilt even if
                // an STP_PortRange line comes later; for example Min=5000 and Max=5100 show
                // 5000:5100 whatever STP_PortRange says.
                if(rangeMin.Length > 0 && rangeMax.Length > 0)
                {
                    textBoxPortRange.Text = rangeMin + ":" + rangeMax;
                }
            }
        }

        /// <summary>
        /// Save configuration then run the process
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The file is rebuilt from scratch: first comment block, displayed settings, hidden
            // settings, a blank line, second comment block, then Vars.
            List<string> updates = new List<string>();
            // Each setting is written as set "NAME=value", with the opening quote before the name
            // and the closing quote after the value; values are trimmed of surrounding spaces.
            string setting = "set \"";
            string quote = "\"";

            string settingValue;

            string rangeMin = "";
            string rangeMax = "";
            string portRange = "";
            string name = "";
            string path = "";

            // Append start block
            updates.AddRange(cfg.CommentBlock1);
            // Settings
            updates.Add(setting + "STP_InstallPath=" + textBoxInstallDir.Text.Trim() + quote);
            updates.Add(setting + "STP_CorbaDir=" + textBoxCorbaDir.Text.Trim() + quote);
            updates.Add(setting + "STP_DataRoot=" + textBoxDataDir.Text.Trim() + quote);
            updates.Add(setting + "STP_Version=" + textBoxVersion.Text.Trim() + quote);
            updates.Add(setting + "STP_APIVersion=" + textBoxAPIVersion.Text.Trim() + quote);
            updates.Add(setting + "STP_JavaHome=" + textBoxJavaHome.Text.Trim() + quote);
            updates.Add(setting + "STP_JavaVersion=" + textBoxJavaVersion.Text.Trim() + quote);
            updates.Add(setting + "STP_JVMOptions=" + textBoxJVMOptions.Text.Trim() + quote);
            updates.Add(setting + "STP_Context=" + textBoxContext.Text.Trim() + quote);
            updates.Add(setting + "STP_DomainName=" + textBoxDomainName.Text.Trim() + quote);
            updates.Add(setting + "STP_MaxHeap=" + textBoxMaxHeap.Text.Trim() + quote);
            updates.Add(setting + "STP_MinHeap=" + textBoxMinHeap.Text.Trim() + quote);
            updates.Add(setting + "STP_StackSize=" + textBoxStackSize.Text.Trim() + quote);
            updates.Add(setting + "STP_AdditionalArguments=" + textBoxAdditionalArgs.Text.Trim() + quote);
            updates.Add(setting + "STP_AdditionalPath=" + textBoxAdditionalPath.Text.Trim() + quote);
            // The port range box is not written back; the saved port values come only from
            // cfg.settingDictionary below.
            updates.Add(setting + "STP_ConfigDomainsDir=" + textBoxConfigDomainsDir.Text.Trim() + quote);

            // Non-displayed settings
            if (cfg.settingDictionary.TryGetValue("STP_PublishedName", out settingValue))
            {
                // Hidden settings are written only when the dictionary holds them, so keys missing
                // from the loaded file stay missing after saving.
                updates.Add(setting + "STP_PublishedName=" + settingValue + quote);
            }
            if (cfg.settingDictionary.TryGetValue("STP_NetAdapterName", out settingValue))
            {
                updates.Add(setting + "STP_NetAdapterName=" + settingValue + quote);
            }
            if (cfg.settingDictionary.TryGetValue("STP_FixedName", out name))
            {
                updates.Add(setting + "STP_FixedName=" + name + quote);
            }
            // TryGetValue leaves the out variable null when the key is absent, which is why each
            // add sits inside its own if.
            if (cfg.settingDictionary.TryGetValue("STP_PortRangeMin", out rangeMin))
            {
                updates.Add(setting + "STP_PortRangeMin=" + rangeMin + quote);
            }
            if (cfg.settingDictionary.TryGetValue("STP_PortRangeMax", out rangeMax))
            {
                updates.Add(setting + "STP_PortRangeMax=" + rangeMax + quote);
            }
           
            if (cfg.settingDictionary.TryGetValue("STP_PortRange", out portRange))
            {
                updates.Add(setting + "STP_PortRange=" + portRange + quote);
            }
            if (cfg.settingDictionary.TryGetValue("STP_Path", out path))
            {
                updates.Add(setting + "STP_Path=" + path + quote);
            }

            // Blank line separates the settings from the second comment block.
            updates.Add("");
          
            // Append second block
            updates.AddRange(cfg.CommentBlock2);

            // Vars
            updates.AddRange(cfg.Vars);

            // Save Configuration.
            try
            {
                // WriteAllLines replaces the whole file, so anything not collected in updates is
                // dropped.
                File.WriteAllLines(Args.ConfigurationFile, updates.ToArray());
            }
            catch (Exception ex)
            {
                // A failed write only shows the message and file path; the form still closes with
                // OK below.
                MessageBox.Show(ex.Message + "\r\n" + Args.ConfigurationFile, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Return
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without writing anything to the configuration file.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // Select network adapter and port range
        private void buttonNetwork_Click(object sender, EventArgs e)
        {
            string rangeMin = "";
            string rangeMax = "";

            // The dialog gets the same Configuration by reference, so its changes to the setting
            // dictionary are what buttonOK_Click later saves.
            FormNetwork frmNetwork = new FormNetwork(ref cfg);
           
            // On any result other than OK the port range box is left as it was.
            if (frmNetwork.ShowDialog() == DialogResult.OK)
            {
                // Cleared first so that, if either end of the range is missing or empty, the box
                // ends up empty rather than showing a stale range.
                textBoxPortRange.Text = "";

                // Either variable can come back null when the key is absent, hence the null checks
                // before the length checks.
                cfg.settingDictionary.TryGetValue("STP_PortRangeMin", out rangeMin);
                cfg.settingDictionary.TryGetValue("STP_PortRangeMax", out rangeMax);
                if (rangeMin != null && rangeMax != null && rangeMin.Length > 0 && rangeMax.Length > 0)
                {
                    textBoxPortRange.Text = rangeMin + ":" + rangeMax;
                }
            }
            // ShowDialog does not dispose the form when it closes.
            frmNetwork.Dispose();
        }

        /// <summary>
        /// Each browse button opens the folder dialog on its box's current text and writes back the
        /// choice, or the same text when cancelled.
        /// </summary>
        private void buttonBrowseInstallDir_Click(object sender, System.EventArgs e)
        {
            textBoxInstallDir.Text = ChooseFolder(textBoxInstallDir.Text);
        }

        private void buttonBrowseDataDir_Click(object sender, System.EventArgs e)
        {
            textBoxDataDir.Text = ChooseFolder(textBoxDataDir.Text);
        }

        private void buttonBrowseCorbaDir_Click(object sender, System.EventArgs e)
        {
            textBoxCorbaDir.Text = ChooseFolder(textBoxCorbaDir.Text);
        }

        private void buttonBrowseDomainConfigDir_Click(object sender, System.EventArgs e)
        {
            textBoxConfigDomainsDir.Text = ChooseFolder(textBoxConfigDomainsDir.Text);
        }

        private void buttonBrowseJavaHome_Click(object sender, System.EventArgs e)
        {
            textBoxJavaHome.Text = ChooseFolder(textBoxJavaHome.Text);
        }

        /// <summary>
        /// Let the user pick a folder, keeping the current one on cancel
        /// </summary>
        private string ChooseFolder(string path)
        {
            // Starts as the incoming path so a cancelled dialog returns the text unchanged.
            string selected = path;

            // The dialog opens on the current value of the box.
            folderBrowserDialog.SelectedPath = path;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                selected = folderBrowserDialog.SelectedPath;
            }
            return selected;
        }

        /// <summary>
        /// DisplayHelp
        /// </summary>
        private void FormMain_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the help file whose path the constructor built into HelpNamespace.
            Help.ShowHelp(this, helpProviderAdministration.HelpNamespace );
        }

        /// <summary>
        /// F1 shows the help as the help button does: Mono sends no help request for the key
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only plain F1 matches, because keyData includes modifier flags; Shift+F1 and others
            // go to the base handler.
            if (keyData == Keys.F1)
            {
                FormMain_HelpButtonClicked(this, new CancelEventArgs());
                // Returning true marks the key as handled, so it is not processed further.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
