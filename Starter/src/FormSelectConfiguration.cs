/*
 * Shows a list of configuration files and returns the one the user picks. The caller sets
 * Configurations to file paths before the form loads; Load opens each with Configuration and shows
 * its STP_Context and STP_DomainName values, or "?" when a key is missing, plus the file name. OK
 * or a double-click then puts that file's full path in SelectedConfiguration.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Starter
{
    public partial class FormSelectConfiguration : Form
    {
        public string SelectedConfiguration { get; set; }
        public string[] Configurations { get; set; }

        public FormSelectConfiguration()
        {
            InitializeComponent();
        }

        private void FormSelectConfiguration_Load(object sender, EventArgs e)
        {

            if(this.Configurations != null)  {
                FileInfo file;
                String context;
                String domainName;

                foreach (String fileName in Configurations) {
                    file = new FileInfo(fileName);

                    // Set for each file, so the path box ends up showing the directory of the
                    // last file.
                    this.textBoxPath.Text = file.DirectoryName;

                    ListViewItem item = null;
                    Configuration configuration = new Configuration(file.FullName);

                    if(configuration.settingDictionary.TryGetValue("STP_Context", out context))  {
                        item = listViewAvailableConfigurations.Items.Add(context);
                    } else {
                        item = listViewAvailableConfigurations.Items.Add("?");
                    }


                    // The Tag holds the FileInfo so OK and double-click can recover the full path
                    // from the item.
                    item.Tag = file;
                    if (configuration.settingDictionary.TryGetValue("STP_DomainName", out domainName))
                    {
                        item.SubItems.Add(domainName);
                    }
                    else
                    {
                        item.SubItems.Add("?");
                    }
                    item.SubItems.Add(file.Name);
                }
            }
        }

        /// <summary>
        /// With nothing selected, SelectedConfiguration keeps its earlier value.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.listViewAvailableConfigurations.SelectedItems.Count > 0)
                this.SelectedConfiguration = (this.listViewAvailableConfigurations.SelectedItems[0].Tag as FileInfo).FullName;
        }

        private void listViewAvailableConfigurations_SelectedIndexChanged(object sender, EventArgs e)   {
            // OK is enabled only for exactly one selected item.
            if (this.listViewAvailableConfigurations.SelectedItems.Count == 1) {
                this.buttonOK.Enabled = true;
            } else {
                this.buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the result and closes directly, without going through the OK button.
        /// </summary>
        private void listViewAvailableConfigurations_DoubleClick(object sender, EventArgs e) {
            this.SelectedConfiguration = (this.listViewAvailableConfigurations.SelectedItems[0].Tag as FileInfo).FullName;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
