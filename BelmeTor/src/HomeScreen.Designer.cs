namespace BelmeTor
{
    partial class HomeScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.buttonConnectors = new System.Windows.Forms.Button();
            this.buttonDeviceManagement = new System.Windows.Forms.Button();
            this.buttonDataSync = new System.Windows.Forms.Button();
            this.buttonBackupImport = new System.Windows.Forms.Button();
            this.buttonDataSourceManager = new System.Windows.Forms.Button();
            this.panelHost = new System.Windows.Forms.Panel();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMenu.Controls.Add(this.buttonConnectors);
            this.panelMenu.Controls.Add(this.buttonDeviceManagement);
            this.panelMenu.Controls.Add(this.buttonDataSync);
            this.panelMenu.Controls.Add(this.buttonBackupImport);
            this.panelMenu.Controls.Add(this.buttonDataSourceManager);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(200, 705);
            this.panelMenu.TabIndex = 0;
            // 
            // buttonConnectors
            // 
            this.buttonConnectors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConnectors.Location = new System.Drawing.Point(10, 20);
            this.buttonConnectors.Name = "buttonConnectors";
            this.buttonConnectors.Size = new System.Drawing.Size(180, 40);
            this.buttonConnectors.TabIndex = 0;
            this.buttonConnectors.Text = "Connectors";
            this.buttonConnectors.UseVisualStyleBackColor = true;
            this.buttonConnectors.Click += new System.EventHandler(this.buttonConnectors_Click);
            // 
            // buttonDeviceManagement
            // 
            this.buttonDeviceManagement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeviceManagement.Location = new System.Drawing.Point(10, 70);
            this.buttonDeviceManagement.Name = "buttonDeviceManagement";
            this.buttonDeviceManagement.Size = new System.Drawing.Size(180, 40);
            this.buttonDeviceManagement.TabIndex = 1;
            this.buttonDeviceManagement.Text = "Device Management";
            this.buttonDeviceManagement.UseVisualStyleBackColor = true;
            this.buttonDeviceManagement.Click += new System.EventHandler(this.buttonDeviceManagement_Click);
            // 
            // buttonDataSync
            // 
            this.buttonDataSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDataSync.Location = new System.Drawing.Point(10, 120);
            this.buttonDataSync.Name = "buttonDataSync";
            this.buttonDataSync.Size = new System.Drawing.Size(180, 40);
            this.buttonDataSync.TabIndex = 2;
            this.buttonDataSync.Text = "Data Sync";
            this.buttonDataSync.UseVisualStyleBackColor = true;
            this.buttonDataSync.Click += new System.EventHandler(this.buttonDataSync_Click);
            // 
            // buttonBackupImport
            // 
            this.buttonBackupImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBackupImport.Location = new System.Drawing.Point(10, 170);
            this.buttonBackupImport.Name = "buttonBackupImport";
            this.buttonBackupImport.Size = new System.Drawing.Size(180, 40);
            this.buttonBackupImport.TabIndex = 3;
            this.buttonBackupImport.Text = "Backup Import";
            this.buttonBackupImport.UseVisualStyleBackColor = true;
            this.buttonBackupImport.Click += new System.EventHandler(this.buttonBackupImport_Click);
            // 
            // buttonDataSourceManager
            // 
            this.buttonDataSourceManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDataSourceManager.Location = new System.Drawing.Point(10, 220);
            this.buttonDataSourceManager.Name = "buttonDataSourceManager";
            this.buttonDataSourceManager.Size = new System.Drawing.Size(180, 40);
            this.buttonDataSourceManager.TabIndex = 4;
            this.buttonDataSourceManager.Text = "Data-Source Manager";
            this.buttonDataSourceManager.UseVisualStyleBackColor = true;
            this.buttonDataSourceManager.Click += new System.EventHandler(this.buttonDataSourceManager_Click);
            // 
            // panelHost
            // 
            this.panelHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHost.Location = new System.Drawing.Point(200, 0);
            this.panelHost.Name = "panelHost";
            this.panelHost.Size = new System.Drawing.Size(1220, 705);
            this.panelHost.TabIndex = 1;
            // 
            // HomeScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1420, 705);
            this.Controls.Add(this.panelHost);
            this.Controls.Add(this.panelMenu);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HomeScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data-Source Manager";
            this.Shown += new System.EventHandler(this.HomeScreen_Shown);
            this.panelMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button buttonConnectors;
        private System.Windows.Forms.Button buttonDeviceManagement;
        private System.Windows.Forms.Button buttonDataSync;
        private System.Windows.Forms.Button buttonBackupImport;
        private System.Windows.Forms.Button buttonDataSourceManager;
        public System.Windows.Forms.Panel panelHost;
    }
}
