/*
 * Edits network settings held in cfg.settingDictionary: how the published name is picked (default,
 * a chosen adapter, or a fixed name or IP) and an optional port range. Load reads the STP_ keys,
 * fills the list with adapters that are up and not loopback, and sets the radio buttons, text
 * boxes and port fields from those keys. The OK click writes the same keys back, storing an empty
 * string for any choice not in use. Between the two, the event handlers keep the controls in step
 * and call CheckConsistence to decide whether OK may be pressed.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Starter
{
    public partial class FormNetwork : Form
    {
        /// <summary>
        /// Becomes true the first time the port-range box is checked; after that, checking the box
        /// again no longer enables OK.
        /// </summary>
        Boolean isOKButtonSet = false;
        Configuration cfg;

        /// <summary>
        /// Keeps cfg for buttonOK_Click, which writes its settings into cfg.settingDictionary.
        /// </summary>
        public FormNetwork(ref Configuration cfg)
        {
            InitializeComponent();

            this.cfg = cfg;
        }

        private void FormNetwork_Load(object sender, EventArgs e)
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            ListViewItem item = null;
            string port = "";
            string netAdapter = "";
            string fixedName = "";

            // A missing key leaves null, which the checks below treat like an empty string.
            this.cfg.settingDictionary.TryGetValue("STP_NetAdapterName", out netAdapter);
            this.cfg.settingDictionary.TryGetValue("STP_FixedName", out fixedName);

            foreach (NetworkInterface adapter in nics)
            {
                if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                    // Subitems are added in column order: name, description, DNS suffix, the two
                    // DNS flags, type, then one entry per IPv4 address, so index 6 is the first
                    // IPv4 address that the selection handler copies.
                    item = this.listViewAdapter.Items.Add(adapter.Name);

                    item.SubItems.Add(adapter.Description);
                    item.SubItems.Add(adapterProperties.DnsSuffix);
                    item.SubItems.Add(adapterProperties.IsDnsEnabled.ToString());
                    item.SubItems.Add(adapterProperties.IsDynamicDnsEnabled.ToString());
                    item.SubItems.Add(adapter.NetworkInterfaceType.ToString());

                    foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            item.SubItems.Add(ip.Address.ToString());

                            // The stored adapter is matched by name ignoring case, and only an
                            // adapter with at least one IPv4 address can be selected here.
                            if (netAdapter == null)
                            {
                                netAdapter = "";
                            }
                            else
                            {
                                if (netAdapter.ToLower().Equals(adapter.Name.ToLower()))
                                {
                                    item.Focused = true;
                                    item.Selected = true;
                                }
                            }
                        }
                    }
                }
            }

            // Set after the loop, so the stored name is shown even if no listed adapter matched
            // it.
            this.textBoxPublishedName.Text = netAdapter;
            if(netAdapter != null && netAdapter.Length > 0)  {
                this.radioButtonIPByAdapter.Checked = true;
                this.listViewAdapter.Enabled = true;
                this.textBoxNameOrIP.ReadOnly = true;
            }

            if(fixedName == null)
                fixedName = "";
            this.textBoxNameOrIP.Text = fixedName;
            // When both a fixed name and an adapter are stored, this branch runs second and its
            // radio button ends up checked, clearing the adapter button.
            if (fixedName != null && fixedName.Length > 0)
            {
                this.radioButtonFixedNameOrIP.Checked = true;
                this.listViewAdapter.Enabled = true;
                this.textBoxNameOrIP.ReadOnly = false;
            }


            // A value that is not a number, or lies outside the control's 1025 to 65535 range,
            // throws and is ignored, so the default stays and this key does not check the box.
            if (this.cfg.settingDictionary.TryGetValue("STP_PortRangeMin", out port))
                try {
                    if (port.Length > 0){
                        this.numericUpDownStartPort.Value = int.Parse(port);
                        this.checkBoxEnablePortRange.CheckState = CheckState.Checked;
                    }
                } catch(Exception) {};

            // Max is set after min, so its ValueChanged handler compares against the loaded start:
            // for min 5000 and max 4000 it shows the error and resets the end to 5000.
            if (this.cfg.settingDictionary.TryGetValue("STP_PortRangeMax", out port))
                try {
                    if (port.Length > 0) {
                        this.numericUpDownEndPort.Value = int.Parse(port);
                        this.checkBoxEnablePortRange.CheckState = CheckState.Checked;
                    }
                }catch(Exception) {};



        }

        private void listViewAdapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewAdapter.SelectedItems.Count > 0)
            {
                // In fixed mode, picking an adapter copies its first IPv4 address; one without an
                // IPv4 address has no such subitem and leaves the box as it is. Otherwise it
                // copies the adapter name.
                if (this.radioButtonFixedNameOrIP.Checked)
                {
                    if (this.listViewAdapter.SelectedItems[0].SubItems.Count > 6)
                        this.textBoxNameOrIP.Text = this.listViewAdapter.SelectedItems[0].SubItems[6].Text;     // IP address
                }
                else
                    this.textBoxPublishedName.Text = this.listViewAdapter.SelectedItems[0].Text;               // adapter name
            }
            // Runs even when the selection is cleared; OK then depends on the text already in the
            // boxes.
            CheckConsistence();
        }

        /// <summary>
        /// Enables the port fields only while checked. Only the first check enables OK; later
        /// changes to OK come from CheckConsistence.
        /// </summary>
        private void checkBoxEnablePortRange_CheckStateChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
            {
                this.numericUpDownEndPort.Enabled = true;
                this.numericUpDownStartPort.Enabled = true;
                if (!this.isOKButtonSet)
                {
                    this.buttonOK.Enabled = true;
                    this.isOKButtonSet = true;
                }
            }
            else
            {
                this.numericUpDownEndPort.Enabled = false;
                this.numericUpDownStartPort.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps start no greater than end by pulling the start back to the end value: with end
        /// 3000, entering 4000 shows the error and resets start to 3000. The reset fires this
        /// handler again, but the values are then equal, so it stops.
        /// </summary>
        private void numericUpDownStartPort_ValueChanged(object sender, EventArgs e)  {
           if (this.numericUpDownStartPort.Value > this.numericUpDownEndPort.Value)
           {
               MessageBox.Show("Specified portrange start value '" + this.numericUpDownStartPort.Value.ToString() + "'\n" +
                   "is greater than the end value '" + this.numericUpDownEndPort.Value.ToString() + "'", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.numericUpDownStartPort.Value = this.numericUpDownEndPort.Value;
               this.numericUpDownStartPort.Focus();
           }
        }

        /// <summary>
        /// Mirror of the start handler: an end below the start is raised to the start value.
        /// </summary>
        private void numericUpDownEndPort_ValueChanged(object sender, EventArgs e) {
            if (this.numericUpDownStartPort.Value > this.numericUpDownEndPort.Value)
            {
                MessageBox.Show("Specified portrange end value '" + this.numericUpDownEndPort.Value.ToString() + "'\n" +
                   "is less than the start value '" + this.numericUpDownStartPort.Value.ToString() + "'", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.numericUpDownEndPort.Value = this.numericUpDownStartPort.Value;
                this.numericUpDownEndPort.Focus();
            }
        }


        /// <summary>
        /// The button's DialogResult is OK, so when shown as a dialog the form closes with OK after
        /// this runs, even after an exception was shown. Empty strings mark unused settings,
        /// matching the Length &gt; 0 tests in Load.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try {
                if (this.radioButtonFixedNameOrIP.Checked)
                    this.cfg.settingDictionary["STP_FixedName"] = this.textBoxNameOrIP.Text;
                else
                    this.cfg.settingDictionary["STP_FixedName"] = "";

                if (this.radioButtonIPByAdapter.Checked)
                    this.cfg.settingDictionary["STP_NetAdapterName"] = this.textBoxPublishedName.Text;
                else
                    this.cfg.settingDictionary["STP_NetAdapterName"] = "";

                // Both bounds are stored only when the range box is checked; otherwise both are
                // cleared together.
                if (this.checkBoxEnablePortRange.CheckState == CheckState.Checked) {
                    this.cfg.settingDictionary["STP_PortRangeMin"] = this.numericUpDownStartPort.Value.ToString();
                    this.cfg.settingDictionary["STP_PortRangeMax"] = this.numericUpDownEndPort.Value.ToString();
                }
                else
                {
                    cfg.settingDictionary["STP_PortRangeMin"] = "";
                    cfg.settingDictionary["STP_PortRangeMax"] = "";
                }
            } catch (Exception ex)  
            {
               MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The three radio handlers don't test Checked, so each also runs when its button is
        /// cleared; CheckConsistence reads all three flags, so the OK state it sets is the same
        /// whichever handler runs last.
        /// </summary>
        private void radioButtonIPByAdapter_CheckedChanged(object sender, EventArgs e)
        {
            this.listViewAdapter.Enabled = true;
            this.textBoxNameOrIP.ReadOnly = true;
            CheckConsistence();
        }

        private void radioButtonFixedNameOrIP_CheckedChanged(object sender, EventArgs e)
        {
            this.listViewAdapter.Enabled = true;
            this.textBoxNameOrIP.ReadOnly = false;
            CheckConsistence();
        }

        /// <summary>
        /// Default mode needs no adapter, so the list is disabled and CheckConsistence always
        /// allows OK.
        /// </summary>
        private void radioButtonDefault_CheckedChanged(object sender, EventArgs e)
        {
            this.listViewAdapter.Enabled = false;
            this.textBoxNameOrIP.ReadOnly = true;
            CheckConsistence();
        }

        /// <summary>
        /// OK is enabled when the chosen mode has what it needs: fixed mode with a non-empty name
        /// box, adapter mode with a non-empty published name, or default mode. For example, fixed
        /// mode with an empty box disables OK.
        /// </summary>
        private void CheckConsistence()
        {
            this.buttonOK.Enabled =
                (this.radioButtonFixedNameOrIP.Checked && this.textBoxNameOrIP.Text.Length > 0) ||
                (this.radioButtonIPByAdapter.Checked && this.textBoxPublishedName.Text.Length > 0) ||
                this.radioButtonDefault.Checked;
        }

        /// <summary>
        /// Also fires when the list selection copies an IP into the box, so OK follows that change
        /// too.
        /// </summary>
        private void textBoxNameOrIP_TextChanged(object sender, EventArgs e)
        {
            CheckConsistence();
        }
    }
}
