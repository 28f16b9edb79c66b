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
            this.label_Excel_File = new System.Windows.Forms.Label();
            this.textBox_Excel_File = new System.Windows.Forms.TextBox();
            this.button_Browse_Excel = new System.Windows.Forms.Button();
            this.label_Sheet = new System.Windows.Forms.Label();
            this.comboBox_Sheet = new System.Windows.Forms.ComboBox();
            this.dataGridView_Preview = new System.Windows.Forms.DataGridView();
            this.dataGridView_Mapping = new System.Windows.Forms.DataGridView();
            this.column_Contact_Field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Excel_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label_Version = new System.Windows.Forms.Label();
            this.comboBox_Version = new System.Windows.Forms.ComboBox();
            this.checkBox_Skip_Empty = new System.Windows.Forms.CheckBox();
            this.label_Save_Folder = new System.Windows.Forms.Label();
            this.textBox_Save_Folder = new System.Windows.Forms.TextBox();
            this.button_Browse_Folder = new System.Windows.Forms.Button();
            this.button_Convert = new System.Windows.Forms.Button();
            this.banner_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Mapping)).BeginInit();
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
            this.textBox_Log.Location = new System.Drawing.Point(0, 561);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Log.Size = new System.Drawing.Size(784, 100);
            this.textBox_Log.TabIndex = 15;
            // 
            // label_Excel_File
            // 
            this.label_Excel_File.AutoSize = true;
            this.label_Excel_File.Location = new System.Drawing.Point(12, 70);
            this.label_Excel_File.Name = "label_Excel_File";
            this.label_Excel_File.Size = new System.Drawing.Size(51, 13);
            this.label_Excel_File.TabIndex = 1;
            this.label_Excel_File.Text = "Excel file";
            // 
            // textBox_Excel_File
            // 
            this.textBox_Excel_File.Location = new System.Drawing.Point(90, 67);
            this.textBox_Excel_File.Name = "textBox_Excel_File";
            this.textBox_Excel_File.ReadOnly = true;
            this.textBox_Excel_File.Size = new System.Drawing.Size(580, 20);
            this.textBox_Excel_File.TabIndex = 2;
            // 
            // button_Browse_Excel
            // 
            this.button_Browse_Excel.Location = new System.Drawing.Point(680, 65);
            this.button_Browse_Excel.Name = "button_Browse_Excel";
            this.button_Browse_Excel.Size = new System.Drawing.Size(90, 23);
            this.button_Browse_Excel.TabIndex = 3;
            this.button_Browse_Excel.Text = "Browse...";
            this.button_Browse_Excel.UseVisualStyleBackColor = true;
            this.button_Browse_Excel.Click += new System.EventHandler(this.button_Browse_Excel_Click);
            // 
            // label_Sheet
            // 
            this.label_Sheet.AutoSize = true;
            this.label_Sheet.Location = new System.Drawing.Point(12, 100);
            this.label_Sheet.Name = "label_Sheet";
            this.label_Sheet.Size = new System.Drawing.Size(35, 13);
            this.label_Sheet.TabIndex = 4;
            this.label_Sheet.Text = "Sheet";
            // 
            // comboBox_Sheet
            // 
            this.comboBox_Sheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sheet.Location = new System.Drawing.Point(90, 97);
            this.comboBox_Sheet.Name = "comboBox_Sheet";
            this.comboBox_Sheet.Size = new System.Drawing.Size(200, 21);
            this.comboBox_Sheet.TabIndex = 5;
            this.comboBox_Sheet.SelectedIndexChanged += new System.EventHandler(this.comboBox_Sheet_SelectedIndexChanged);
            // 
            // dataGridView_Preview
            // 
            this.dataGridView_Preview.AllowUserToAddRows = false;
            this.dataGridView_Preview.AllowUserToDeleteRows = false;
            this.dataGridView_Preview.Location = new System.Drawing.Point(12, 127);
            this.dataGridView_Preview.Name = "dataGridView_Preview";
            this.dataGridView_Preview.ReadOnly = true;
            this.dataGridView_Preview.Size = new System.Drawing.Size(760, 160);
            this.dataGridView_Preview.TabIndex = 6;
            // 
            // dataGridView_Mapping
            // 
            this.dataGridView_Mapping.AllowUserToAddRows = false;
            this.dataGridView_Mapping.AllowUserToDeleteRows = false;
            this.dataGridView_Mapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_Contact_Field,
            this.column_Excel_Column});
            this.dataGridView_Mapping.Location = new System.Drawing.Point(12, 297);
            this.dataGridView_Mapping.Name = "dataGridView_Mapping";
            this.dataGridView_Mapping.RowHeadersVisible = false;
            this.dataGridView_Mapping.Size = new System.Drawing.Size(440, 250);
            this.dataGridView_Mapping.TabIndex = 7;
            // 
            // column_Contact_Field
            // 
            this.column_Contact_Field.HeaderText = "Contact field";
            this.column_Contact_Field.Name = "column_Contact_Field";
            this.column_Contact_Field.ReadOnly = true;
            this.column_Contact_Field.Width = 180;
            // 
            // column_Excel_Column
            // 
            this.column_Excel_Column.HeaderText = "Excel column";
            this.column_Excel_Column.Items.AddRange(new object[] {
            ""});
            this.column_Excel_Column.Name = "column_Excel_Column";
            this.column_Excel_Column.Width = 220;
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(470, 300);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(73, 13);
            this.label_Version.TabIndex = 8;
            this.label_Version.Text = "vCard version";
            // 
            // comboBox_Version
            // 
            this.comboBox_Version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Version.Items.AddRange(new object[] {
            "2.1",
            "3.0",
            "4.0"});
            this.comboBox_Version.Location = new System.Drawing.Point(570, 297);
            this.comboBox_Version.Name = "comboBox_Version";
            this.comboBox_Version.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Version.TabIndex = 9;
            // 
            // checkBox_Skip_Empty
            // 
            this.checkBox_Skip_Empty.AutoSize = true;
            this.checkBox_Skip_Empty.Checked = true;
            this.checkBox_Skip_Empty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Skip_Empty.Location = new System.Drawing.Point(470, 330);
            this.checkBox_Skip_Empty.Name = "checkBox_Skip_Empty";
            this.checkBox_Skip_Empty.Size = new System.Drawing.Size(110, 17);
            this.checkBox_Skip_Empty.TabIndex = 10;
            this.checkBox_Skip_Empty.Text = "Skip empty fields";
            this.checkBox_Skip_Empty.UseVisualStyleBackColor = true;
            // 
            // label_Save_Folder
            // 
            this.label_Save_Folder.AutoSize = true;
            this.label_Save_Folder.Location = new System.Drawing.Point(470, 362);
            this.label_Save_Folder.Name = "label_Save_Folder";
            this.label_Save_Folder.Size = new System.Drawing.Size(63, 13);
            this.label_Save_Folder.TabIndex = 11;
            this.label_Save_Folder.Text = "Save folder";
            // 
            // textBox_Save_Folder
            // 
            this.textBox_Save_Folder.Location = new System.Drawing.Point(470, 380);
            this.textBox_Save_Folder.Name = "textBox_Save_Folder";
            this.textBox_Save_Folder.Size = new System.Drawing.Size(210, 20);
            this.textBox_Save_Folder.TabIndex = 12;
            // 
            // button_Browse_Folder
            // 
            this.button_Browse_Folder.Location = new System.Drawing.Point(690, 378);
            this.button_Browse_Folder.Name = "button_Browse_Folder";
            this.button_Browse_Folder.Size = new System.Drawing.Size(80, 23);
            this.button_Browse_Folder.TabIndex = 13;
            this.button_Browse_Folder.Text = "Browse...";
            this.button_Browse_Folder.UseVisualStyleBackColor = true;
            this.button_Browse_Folder.Click += new System.EventHandler(this.button_Browse_Folder_Click);
            // 
            // button_Convert
            // 
            this.button_Convert.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button_Convert.Location = new System.Drawing.Point(470, 420);
            this.button_Convert.Name = "button_Convert";
            this.button_Convert.Size = new System.Drawing.Size(300, 35);
            this.button_Convert.TabIndex = 14;
            this.button_Convert.Text = "Convert";
            this.button_Convert.UseVisualStyleBackColor = true;
            this.button_Convert.Click += new System.EventHandler(this.button_Convert_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.button_Convert);
            this.Controls.Add(this.button_Browse_Folder);
            this.Controls.Add(this.textBox_Save_Folder);
            this.Controls.Add(this.label_Save_Folder);
            this.Controls.Add(this.checkBox_Skip_Empty);
            this.Controls.Add(this.comboBox_Version);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.dataGridView_Mapping);
            this.Controls.Add(this.dataGridView_Preview);
            this.Controls.Add(this.comboBox_Sheet);
            this.Controls.Add(this.label_Sheet);
            this.Controls.Add(this.button_Browse_Excel);
            this.Controls.Add(this.textBox_Excel_File);
            this.Controls.Add(this.label_Excel_File);
            this.Controls.Add(this.textBox_Log);
            this.Controls.Add(this.banner_Panel);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.banner_Panel.ResumeLayout(false);
            this.banner_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Mapping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Banner_Grd_Clr_Panel banner_Panel;
        private System.Windows.Forms.LinkLabel linkLabel_Buy_Now;
        private System.Windows.Forms.Label label_Application_Name;
        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.Label label_Excel_File;
        private System.Windows.Forms.TextBox textBox_Excel_File;
        private System.Windows.Forms.Button button_Browse_Excel;
        private System.Windows.Forms.Label label_Sheet;
        private System.Windows.Forms.ComboBox comboBox_Sheet;
        private System.Windows.Forms.DataGridView dataGridView_Preview;
        private System.Windows.Forms.DataGridView dataGridView_Mapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Contact_Field;
        private System.Windows.Forms.DataGridViewComboBoxColumn column_Excel_Column;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.ComboBox comboBox_Version;
        private System.Windows.Forms.CheckBox checkBox_Skip_Empty;
        private System.Windows.Forms.Label label_Save_Folder;
        private System.Windows.Forms.TextBox textBox_Save_Folder;
        private System.Windows.Forms.Button button_Browse_Folder;
        private System.Windows.Forms.Button button_Convert;
    }
}
