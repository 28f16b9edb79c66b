namespace Vcard.Activ
{
    partial class Activation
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
            this.label_Key = new System.Windows.Forms.Label();
            this.textBox_Key = new System.Windows.Forms.TextBox();
            this.button_Activate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Key
            // 
            this.label_Key.AutoSize = true;
            this.label_Key.Location = new System.Drawing.Point(12, 20);
            this.label_Key.Name = "label_Key";
            this.label_Key.Size = new System.Drawing.Size(80, 13);
            this.label_Key.TabIndex = 0;
            this.label_Key.Text = "Activation key:";
            // 
            // textBox_Key
            // 
            this.textBox_Key.Location = new System.Drawing.Point(100, 17);
            this.textBox_Key.Name = "textBox_Key";
            this.textBox_Key.Size = new System.Drawing.Size(260, 20);
            this.textBox_Key.TabIndex = 1;
            // 
            // button_Activate
            // 
            this.button_Activate.Location = new System.Drawing.Point(285, 50);
            this.button_Activate.Name = "button_Activate";
            this.button_Activate.Size = new System.Drawing.Size(75, 23);
            this.button_Activate.TabIndex = 2;
            this.button_Activate.Text = "Activate";
            this.button_Activate.UseVisualStyleBackColor = true;
            this.button_Activate.Click += new System.EventHandler(this.button_Activate_Click);
            // 
            // Activation
            // 
            this.AcceptButton = this.button_Activate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 86);
            this.Controls.Add(this.button_Activate);
            this.Controls.Add(this.textBox_Key);
            this.Controls.Add(this.label_Key);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Activation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Key;
        private System.Windows.Forms.TextBox textBox_Key;
        private System.Windows.Forms.Button button_Activate;
    }
}
