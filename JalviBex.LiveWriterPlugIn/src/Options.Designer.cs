namespace JalviBex.LiveWriterPlugIn {
    partial class Options {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BtnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDNSO = new System.Windows.Forms.CheckBox();
            this.chkDNK = new System.Windows.Forms.CheckBox();
            this.chkJalviBex = new System.Windows.Forms.CheckBox();
            this.chkWDV = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(138, 158);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkWDV);
            this.groupBox1.Controls.Add(this.chkDNSO);
            this.groupBox1.Controls.Add(this.chkDNK);
            this.groupBox1.Controls.Add(this.chkJalviBex);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 114);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Counters";
            // 
            // chkDNSO
            // 
            this.chkDNSO.AutoSize = true;
            this.chkDNSO.Location = new System.Drawing.Point(14, 67);
            this.chkDNSO.Name = "chkDNSO";
            this.chkDNSO.Size = new System.Drawing.Size(105, 17);
            this.chkDNSO.TabIndex = 6;
            this.chkDNSO.Text = "DotNetShoutOut";
            this.chkDNSO.UseVisualStyleBackColor = true;
            this.chkDNSO.CheckedChanged += new System.EventHandler(this.chkDNSO_CheckedChanged);
            // 
            // chkDNK
            // 
            this.chkDNK.AutoSize = true;
            this.chkDNK.Location = new System.Drawing.Point(14, 44);
            this.chkDNK.Name = "chkDNK";
            this.chkDNK.Size = new System.Drawing.Size(86, 17);
            this.chkDNK.TabIndex = 5;
            this.chkDNK.Text = "DotNetKicks";
            this.chkDNK.UseVisualStyleBackColor = true;
            this.chkDNK.CheckedChanged += new System.EventHandler(this.chkDNK_CheckedChanged);
            // 
            // chkJalviBex
            // 
            this.chkJalviBex.AutoSize = true;
            this.chkJalviBex.Location = new System.Drawing.Point(14, 21);
            this.chkJalviBex.Name = "chkJalviBex";
            this.chkJalviBex.Size = new System.Drawing.Size(91, 17);
            this.chkJalviBex.TabIndex = 4;
            this.chkJalviBex.Text = "JalviBex";
            this.chkJalviBex.UseVisualStyleBackColor = true;
            this.chkJalviBex.CheckedChanged += new System.EventHandler(this.chkJalviBex_CheckedChanged);
            // 
            // chkWDV
            // 
            this.chkWDV.AutoSize = true;
            this.chkWDV.Location = new System.Drawing.Point(14, 90);
            this.chkWDV.Name = "chkWDV";
            this.chkWDV.Size = new System.Drawing.Size(91, 17);
            this.chkWDV.TabIndex = 7;
            this.chkWDV.Text = "WebDevVote";
            this.chkWDV.UseVisualStyleBackColor = true;
            this.chkWDV.CheckedChanged += new System.EventHandler(this.chkWDV_CheckedChanged);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(225, 193);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BtnOk);
            this.Name = "Options";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDNSO;
        private System.Windows.Forms.CheckBox chkDNK;
        private System.Windows.Forms.CheckBox chkJalviBex;
        private System.Windows.Forms.CheckBox chkWDV;
    }
}
