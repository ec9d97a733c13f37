namespace Starter
{
    partial class FormSelectConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectConfiguration));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.listViewAvailableConfigurations = new System.Windows.Forms.ListView();
            this.columnHeaderEnvironment = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDomain = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxPath
            // 
            resources.ApplyResources(this.textBoxPath, "textBoxPath");
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            // 
            // listViewAvailableConfigurations
            // 
            resources.ApplyResources(this.listViewAvailableConfigurations, "listViewAvailableConfigurations");
            this.listViewAvailableConfigurations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEnvironment,
            this.columnHeaderDomain,
            this.columnHeaderName});
            this.listViewAvailableConfigurations.Name = "listViewAvailableConfigurations";
            this.listViewAvailableConfigurations.UseCompatibleStateImageBehavior = false;
            this.listViewAvailableConfigurations.View = System.Windows.Forms.View.Details;
            this.listViewAvailableConfigurations.SelectedIndexChanged += new System.EventHandler(this.listViewAvailableConfigurations_SelectedIndexChanged);
            this.listViewAvailableConfigurations.DoubleClick += new System.EventHandler(this.listViewAvailableConfigurations_DoubleClick);
            // 
            // columnHeaderEnvironment
            // 
            resources.ApplyResources(this.columnHeaderEnvironment, "columnHeaderEnvironment");
            // 
            // columnHeaderDomain
            // 
            resources.ApplyResources(this.columnHeaderDomain, "columnHeaderDomain");
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // FormSelectConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewAvailableConfigurations);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FormSelectConfiguration";
            this.Load += new System.EventHandler(this.FormSelectConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.ListView listViewAvailableConfigurations;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderEnvironment;
        private System.Windows.Forms.ColumnHeader columnHeaderDomain;
    }
}
