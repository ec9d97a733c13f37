namespace Starter
{
    partial class FormNetwork
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNetwork));
            this.label1 = new System.Windows.Forms.Label();
            this.listViewAdapter = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDNSSuffix = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDNSEnabled = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDynamicDNS = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNetworkType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
            this.textBoxPublishedName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnablePortRange = new System.Windows.Forms.CheckBox();
            this.numericUpDownEndPort = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStartPort = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupIP = new System.Windows.Forms.GroupBox();
            this.radioButtonIPByAdapter = new System.Windows.Forms.RadioButton();
            this.textBoxNameOrIP = new System.Windows.Forms.TextBox();
            this.radioButtonFixedNameOrIP = new System.Windows.Forms.RadioButton();
            this.radioButtonDefault = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPort)).BeginInit();
            this.groupIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listViewAdapter
            // 
            resources.ApplyResources(this.listViewAdapter, "listViewAdapter");
            this.listViewAdapter.AllowDrop = true;
            this.listViewAdapter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderDescription,
            this.columnHeaderDNSSuffix,
            this.columnHeaderDNSEnabled,
            this.columnHeaderDynamicDNS,
            this.columnHeaderNetworkType,
            this.columnHeaderIP});
            this.listViewAdapter.Name = "listViewAdapter";
            this.listViewAdapter.UseCompatibleStateImageBehavior = false;
            this.listViewAdapter.View = System.Windows.Forms.View.Details;
            this.listViewAdapter.SelectedIndexChanged += new System.EventHandler(this.listViewAdapter_SelectedIndexChanged);
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderDescription
            // 
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            // 
            // columnHeaderDNSSuffix
            // 
            resources.ApplyResources(this.columnHeaderDNSSuffix, "columnHeaderDNSSuffix");
            // 
            // columnHeaderDNSEnabled
            // 
            resources.ApplyResources(this.columnHeaderDNSEnabled, "columnHeaderDNSEnabled");
            // 
            // columnHeaderDynamicDNS
            // 
            resources.ApplyResources(this.columnHeaderDynamicDNS, "columnHeaderDynamicDNS");
            // 
            // columnHeaderNetworkType
            // 
            resources.ApplyResources(this.columnHeaderNetworkType, "columnHeaderNetworkType");
            // 
            // columnHeaderIP
            // 
            resources.ApplyResources(this.columnHeaderIP, "columnHeaderIP");
            // 
            // textBoxPublishedName
            // 
            resources.ApplyResources(this.textBoxPublishedName, "textBoxPublishedName");
            this.textBoxPublishedName.Name = "textBoxPublishedName";
            this.textBoxPublishedName.ReadOnly = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkBoxEnablePortRange);
            this.groupBox1.Controls.Add(this.numericUpDownEndPort);
            this.groupBox1.Controls.Add(this.numericUpDownStartPort);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxEnablePortRange
            // 
            resources.ApplyResources(this.checkBoxEnablePortRange, "checkBoxEnablePortRange");
            this.checkBoxEnablePortRange.Name = "checkBoxEnablePortRange";
            this.checkBoxEnablePortRange.UseVisualStyleBackColor = true;
            this.checkBoxEnablePortRange.CheckStateChanged += new System.EventHandler(this.checkBoxEnablePortRange_CheckStateChanged);
            // 
            // numericUpDownEndPort
            // 
            resources.ApplyResources(this.numericUpDownEndPort, "numericUpDownEndPort");
            this.numericUpDownEndPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownEndPort.Minimum = new decimal(new int[] {
            1025,
            0,
            0,
            0});
            this.numericUpDownEndPort.Name = "numericUpDownEndPort";
            this.numericUpDownEndPort.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownEndPort.ValueChanged += new System.EventHandler(this.numericUpDownEndPort_ValueChanged);
            // 
            // numericUpDownStartPort
            // 
            resources.ApplyResources(this.numericUpDownStartPort, "numericUpDownStartPort");
            this.numericUpDownStartPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownStartPort.Minimum = new decimal(new int[] {
            1025,
            0,
            0,
            0});
            this.numericUpDownStartPort.Name = "numericUpDownStartPort";
            this.numericUpDownStartPort.Value = new decimal(new int[] {
            1025,
            0,
            0,
            0});
            this.numericUpDownStartPort.ValueChanged += new System.EventHandler(this.numericUpDownStartPort_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupIP
            // 
            resources.ApplyResources(this.groupIP, "groupIP");
            this.groupIP.Controls.Add(this.radioButtonIPByAdapter);
            this.groupIP.Controls.Add(this.textBoxNameOrIP);
            this.groupIP.Controls.Add(this.radioButtonFixedNameOrIP);
            this.groupIP.Controls.Add(this.radioButtonDefault);
            this.groupIP.Controls.Add(this.label1);
            this.groupIP.Controls.Add(this.listViewAdapter);
            this.groupIP.Controls.Add(this.textBoxPublishedName);
            this.groupIP.Name = "groupIP";
            this.groupIP.TabStop = false;
            // 
            // radioButtonIPByAdapter
            // 
            resources.ApplyResources(this.radioButtonIPByAdapter, "radioButtonIPByAdapter");
            this.radioButtonIPByAdapter.Name = "radioButtonIPByAdapter";
            this.radioButtonIPByAdapter.UseVisualStyleBackColor = true;
            this.radioButtonIPByAdapter.CheckedChanged += new System.EventHandler(this.radioButtonIPByAdapter_CheckedChanged);
            // 
            // textBoxNameOrIP
            // 
            resources.ApplyResources(this.textBoxNameOrIP, "textBoxNameOrIP");
            this.textBoxNameOrIP.Name = "textBoxNameOrIP";
            this.textBoxNameOrIP.ReadOnly = true;
            this.textBoxNameOrIP.TextChanged += new System.EventHandler(this.textBoxNameOrIP_TextChanged);
            // 
            // radioButtonFixedNameOrIP
            // 
            resources.ApplyResources(this.radioButtonFixedNameOrIP, "radioButtonFixedNameOrIP");
            this.radioButtonFixedNameOrIP.Name = "radioButtonFixedNameOrIP";
            this.radioButtonFixedNameOrIP.UseVisualStyleBackColor = true;
            this.radioButtonFixedNameOrIP.CheckedChanged += new System.EventHandler(this.radioButtonFixedNameOrIP_CheckedChanged);
            // 
            // radioButtonDefault
            // 
            resources.ApplyResources(this.radioButtonDefault, "radioButtonDefault");
            this.radioButtonDefault.Checked = true;
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.radioButtonDefault.TabStop = true;
            this.radioButtonDefault.UseVisualStyleBackColor = true;
            this.radioButtonDefault.CheckedChanged += new System.EventHandler(this.radioButtonDefault_CheckedChanged);
            // 
            // FormNetwork
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupIP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormNetwork";
            this.Load += new System.EventHandler(this.FormNetwork_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPort)).EndInit();
            this.groupIP.ResumeLayout(false);
            this.groupIP.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listViewAdapter;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderDNSSuffix;
        private System.Windows.Forms.ColumnHeader columnHeaderDNSEnabled;
        private System.Windows.Forms.ColumnHeader columnHeaderDynamicDNS;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
        private System.Windows.Forms.ColumnHeader columnHeaderNetworkType;
        private System.Windows.Forms.TextBox textBoxPublishedName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxEnablePortRange;
        private System.Windows.Forms.NumericUpDown numericUpDownEndPort;
        private System.Windows.Forms.NumericUpDown numericUpDownStartPort;
        private System.Windows.Forms.GroupBox groupIP;
        private System.Windows.Forms.RadioButton radioButtonIPByAdapter;
        private System.Windows.Forms.TextBox textBoxNameOrIP;
        private System.Windows.Forms.RadioButton radioButtonFixedNameOrIP;
        private System.Windows.Forms.RadioButton radioButtonDefault;
    }
}
