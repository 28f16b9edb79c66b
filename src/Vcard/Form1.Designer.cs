namespace Vcard
{
    partial class Form1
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
            this.banner_Panel = new Banner_Grd_Clr_Panel();
            this.linkLabel_Buy_Now = new System.Windows.Forms.LinkLabel();
            this.label_Application_Name = new System.Windows.Forms.Label();
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.banner_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // banner_Panel
            // 
            this.banner_Panel.Controls.Add(this.linkLabel_Buy_Now);
            this.banner_Panel.Controls.Add(this.label_Application_Name);
            this.banner_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.banner_Panel.Location = new System.Drawing.Point(0, 0);
            this.banner_Panel.Name = "banner_Panel";
            this.banner_Panel.Size = new System.Drawing.Size(784, 56);
            this.banner_Panel.TabIndex = 0;
            // 
            // linkLabel_Buy_Now
            // 
            this.linkLabel_Buy_Now.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Buy_Now.AutoSize = true;
            this.linkLabel_Buy_Now.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_Buy_Now.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.linkLabel_Buy_Now.Location = new System.Drawing.Point(690, 20);
            this.linkLabel_Buy_Now.Name = "linkLabel_Buy_Now";
            this.linkLabel_Buy_Now.Size = new System.Drawing.Size(70, 17);
            this.linkLabel_Buy_Now.TabIndex = 1;
            this.linkLabel_Buy_Now.TabStop = true;
            this.linkLabel_Buy_Now.Text = "Buy Now";
            this.linkLabel_Buy_Now.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Buy_Now_LinkClicked);
            // 
            // label_Application_Name
            // 
            this.label_Application_Name.AutoSize = true;
            this.label_Application_Name.BackColor = System.Drawing.Color.Transparent;
            this.label_Application_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label_Application_Name.ForeColor = System.Drawing.Color.White;
            this.label_Application_Name.Location = new System.Drawing.Point(12, 15);
            this.label_Application_Name.Name = "label_Application_Name";
            this.label_Application_Name.Size = new System.Drawing.Size(0, 24);
            this.label_Application_Name.TabIndex = 0;
            // 
            // textBox_Log
            // 
            this.textBox_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox_Log.Location = new System.Drawing.Point(0, 461);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Log.Size = new System.Drawing.Size(784, 100);
            this.textBox_Log.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.textBox_Log);
            this.Controls.Add(this.banner_Panel);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.banner_Panel.ResumeLayout(false);
            this.banner_Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Banner_Grd_Clr_Panel banner_Panel;
        private System.Windows.Forms.LinkLabel linkLabel_Buy_Now;
        private System.Windows.Forms.Label label_Application_Name;
        private System.Windows.Forms.TextBox textBox_Log;
    }
}
