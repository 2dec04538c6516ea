namespace MultiServerServiceManager
{
    partial class frmServiceConsole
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
            this.rtxtServiceName = new System.Windows.Forms.RichTextBox();
            this.cmdStart = new System.Windows.Forms.Button();
            this.cmdStop = new System.Windows.Forms.Button();
            this.rtxtOutput = new System.Windows.Forms.RichTextBox();
            this.cmdChangePassword = new System.Windows.Forms.Button();
            this.rtxtMachinename = new System.Windows.Forms.RichTextBox();
            this.cmdGetServices = new System.Windows.Forms.Button();
            this.dGridServices = new System.Windows.Forms.DataGridView();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ServiceDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceStartUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblServerName = new System.Windows.Forms.Label();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.grpUserNamePassword = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.rtxtUserName = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dGridServices)).BeginInit();
            this.grpUserNamePassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxtServiceName
            // 
            this.rtxtServiceName.Location = new System.Drawing.Point(132, 41);
            this.rtxtServiceName.Name = "rtxtServiceName";
            this.rtxtServiceName.Size = new System.Drawing.Size(572, 29);
            this.rtxtServiceName.TabIndex = 1;
            this.rtxtServiceName.Text = "";
            // 
            // cmdStart
            // 
            this.cmdStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStart.Location = new System.Drawing.Point(926, 9);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.Size = new System.Drawing.Size(283, 64);
            this.cmdStart.TabIndex = 3;
            this.cmdStart.Text = "Start Service(s)";
            this.cmdStart.UseVisualStyleBackColor = true;
            this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
            // 
            // cmdStop
            // 
            this.cmdStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStop.Location = new System.Drawing.Point(927, 79);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new System.Drawing.Size(283, 68);
            this.cmdStop.TabIndex = 4;
            this.cmdStop.Text = "Stop Service(s)";
            this.cmdStop.UseVisualStyleBackColor = true;
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // rtxtOutput
            // 
            this.rtxtOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtOutput.Location = new System.Drawing.Point(0, 387);
            this.rtxtOutput.Name = "rtxtOutput";
            this.rtxtOutput.Size = new System.Drawing.Size(1212, 163);
            this.rtxtOutput.TabIndex = 6;
            this.rtxtOutput.Text = "   ";
            // 
            // cmdChangePassword
            // 
            this.cmdChangePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdChangePassword.Location = new System.Drawing.Point(928, 263);
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.Size = new System.Drawing.Size(283, 51);
            this.cmdChangePassword.TabIndex = 9;
            this.cmdChangePassword.Text = "Change Service(s) User && Password";
            this.cmdChangePassword.UseVisualStyleBackColor = true;
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);
            // 
            // rtxtMachinename
            // 
            this.rtxtMachinename.Location = new System.Drawing.Point(132, 4);
            this.rtxtMachinename.Name = "rtxtMachinename";
            this.rtxtMachinename.Size = new System.Drawing.Size(572, 29);
            this.rtxtMachinename.TabIndex = 13;
            this.rtxtMachinename.Text = "";
            // 
            // cmdGetServices
            // 
            this.cmdGetServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGetServices.Location = new System.Drawing.Point(710, 4);
            this.cmdGetServices.Name = "cmdGetServices";
            this.cmdGetServices.Size = new System.Drawing.Size(210, 80);
            this.cmdGetServices.TabIndex = 14;
            this.cmdGetServices.Text = "Get Services";
            this.cmdGetServices.UseVisualStyleBackColor = true;
            this.cmdGetServices.Click += new System.EventHandler(this.cmdGetServices_Click);
            // 
            // dGridServices
            // 
            this.dGridServices.AllowUserToAddRows = false;
            this.dGridServices.AllowUserToDeleteRows = false;
            this.dGridServices.AllowUserToResizeRows = false;
            this.dGridServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select,
            this.ServiceDisplayName,
            this.ServiceName,
            this.ServiceStartUp,
            this.ServiceStatus,
            this.UserName});
            this.dGridServices.Location = new System.Drawing.Point(11, 92);
            this.dGridServices.Name = "dGridServices";
            this.dGridServices.ReadOnly = true;
            this.dGridServices.Size = new System.Drawing.Size(910, 289);
            this.dGridServices.TabIndex = 15;
            this.dGridServices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridServices_CellContentClick);
            // 
            // Select
            // 
            this.Select.HeaderText = "";
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Width = 20;
            // 
            // ServiceDisplayName
            // 
            this.ServiceDisplayName.HeaderText = "ServiceDisplayName";
            this.ServiceDisplayName.Name = "ServiceDisplayName";
            this.ServiceDisplayName.ReadOnly = true;
            this.ServiceDisplayName.Width = 250;
            // 
            // ServiceName
            // 
            this.ServiceName.HeaderText = "ServiceName";
            this.ServiceName.Name = "ServiceName";
            this.ServiceName.ReadOnly = true;
            this.ServiceName.Width = 175;
            // 
            // ServiceStartUp
            // 
            this.ServiceStartUp.HeaderText = "ServiceStartUp";
            this.ServiceStartUp.Name = "ServiceStartUp";
            this.ServiceStartUp.ReadOnly = true;
            // 
            // ServiceStatus
            // 
            this.ServiceStatus.HeaderText = "ServiceStatus";
            this.ServiceStatus.Name = "ServiceStatus";
            this.ServiceStatus.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "UserName";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 200;
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerName.ForeColor = System.Drawing.Color.Blue;
            this.lblServerName.Location = new System.Drawing.Point(8, 6);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(102, 17);
            this.lblServerName.TabIndex = 16;
            this.lblServerName.Text = "Server Name";
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceName.ForeColor = System.Drawing.Color.Blue;
            this.lblServiceName.Location = new System.Drawing.Point(9, 46);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(108, 17);
            this.lblServiceName.TabIndex = 17;
            this.lblServiceName.Text = "Service Name";
            // 
            // grpUserNamePassword
            // 
            this.grpUserNamePassword.Controls.Add(this.lblPassword);
            this.grpUserNamePassword.Controls.Add(this.lblUserName);
            this.grpUserNamePassword.Controls.Add(this.txtPassword);
            this.grpUserNamePassword.Controls.Add(this.rtxtUserName);
            this.grpUserNamePassword.Location = new System.Drawing.Point(927, 147);
            this.grpUserNamePassword.Name = "grpUserNamePassword";
            this.grpUserNamePassword.Size = new System.Drawing.Size(285, 108);
            this.grpUserNamePassword.TabIndex = 18;
            this.grpUserNamePassword.TabStop = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.Blue;
            this.lblPassword.Location = new System.Drawing.Point(8, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(77, 17);
            this.lblPassword.TabIndex = 21;
            this.lblPassword.Text = "Password";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.Blue;
            this.lblUserName.Location = new System.Drawing.Point(8, 32);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(83, 17);
            this.lblUserName.TabIndex = 20;
            this.lblUserName.Text = "UserName";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(101, 74);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(184, 20);
            this.txtPassword.TabIndex = 14;
            // 
            // rtxtUserName
            // 
            this.rtxtUserName.Location = new System.Drawing.Point(102, 26);
            this.rtxtUserName.Name = "rtxtUserName";
            this.rtxtUserName.Size = new System.Drawing.Size(183, 30);
            this.rtxtUserName.TabIndex = 13;
            this.rtxtUserName.Text = "";
            // 
            // frmServiceConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 553);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.grpUserNamePassword);
            this.Controls.Add(this.cmdStop);
            this.Controls.Add(this.cmdChangePassword);
            this.Controls.Add(this.lblServiceName);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.dGridServices);
            this.Controls.Add(this.cmdGetServices);
            this.Controls.Add(this.rtxtMachinename);
            this.Controls.Add(this.rtxtOutput);
            this.Controls.Add(this.rtxtServiceName);
            this.Name = "frmServiceConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service Console";
            ((System.ComponentModel.ISupportInitialize)(this.dGridServices)).EndInit();
            this.grpUserNamePassword.ResumeLayout(false);
            this.grpUserNamePassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtxtServiceName;
        private System.Windows.Forms.Button cmdStart;
        private System.Windows.Forms.Button cmdStop;
        private System.Windows.Forms.RichTextBox rtxtOutput;
        private System.Windows.Forms.Button cmdChangePassword;
        private System.Windows.Forms.RichTextBox rtxtMachinename;
        private System.Windows.Forms.Button cmdGetServices;
        private System.Windows.Forms.DataGridView dGridServices;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.GroupBox grpUserNamePassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.RichTextBox rtxtUserName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceStartUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
    }
}
