namespace CreateFileGUI
{
    partial class FormCreateFile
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
            this.labelProject = new System.Windows.Forms.Label();
            this.comboBoxProject = new System.Windows.Forms.ComboBox();
            this.labelDiscipline = new System.Windows.Forms.Label();
            this.comboBoxDiscipline = new System.Windows.Forms.ComboBox();
            this.labelFileGroup = new System.Windows.Forms.Label();
            this.comboBoxFileGroup = new System.Windows.Forms.ComboBox();
            this.labelFileType = new System.Windows.Forms.Label();
            this.dataGridViewFileType = new System.Windows.Forms.DataGridView();
            this.columnFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelCounty = new System.Windows.Forms.Label();
            this.comboBoxCounty = new System.Windows.Forms.ComboBox();
            this.labelCoordinateSystem = new System.Windows.Forms.Label();
            this.comboBoxCoordinateSystem = new System.Windows.Forms.ComboBox();
            this.labelSequence = new System.Windows.Forms.Label();
            this.numericUpDownSequence = new System.Windows.Forms.NumericUpDown();
            this.labelAction = new System.Windows.Forms.Label();
            this.textBoxAction = new System.Windows.Forms.TextBox();
            this.labelCurrentDrawing = new System.Windows.Forms.Label();
            this.textBoxCurrentDrawing = new System.Windows.Forms.TextBox();
            this.labelOutputFile = new System.Windows.Forms.Label();
            this.textBoxOutputFile = new System.Windows.Forms.TextBox();
            this.buttonCreateOpen = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSequence)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProject
            // 
            this.labelProject.Location = new System.Drawing.Point(12, 15);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new System.Drawing.Size(115, 20);
            this.labelProject.TabIndex = 0;
            this.labelProject.Text = "Project folder";
            // 
            // comboBoxProject
            // 
            this.comboBoxProject.Location = new System.Drawing.Point(130, 12);
            this.comboBoxProject.Name = "comboBoxProject";
            this.comboBoxProject.Size = new System.Drawing.Size(410, 21);
            this.comboBoxProject.TabIndex = 1;
            this.comboBoxProject.TextChanged += new System.EventHandler(this.comboBoxProject_TextChanged);
            // 
            // labelDiscipline
            // 
            this.labelDiscipline.Location = new System.Drawing.Point(12, 45);
            this.labelDiscipline.Name = "labelDiscipline";
            this.labelDiscipline.Size = new System.Drawing.Size(115, 20);
            this.labelDiscipline.TabIndex = 2;
            this.labelDiscipline.Text = "Discipline";
            // 
            // comboBoxDiscipline
            // 
            this.comboBoxDiscipline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiscipline.Location = new System.Drawing.Point(130, 42);
            this.comboBoxDiscipline.Name = "comboBoxDiscipline";
            this.comboBoxDiscipline.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiscipline_SelectedIndexChanged);
            this.comboBoxDiscipline.Size = new System.Drawing.Size(200, 21);
            this.comboBoxDiscipline.TabIndex = 3;
            // 
            // labelFileGroup
            // 
            this.labelFileGroup.Location = new System.Drawing.Point(12, 75);
            this.labelFileGroup.Name = "labelFileGroup";
            this.labelFileGroup.Size = new System.Drawing.Size(115, 20);
            this.labelFileGroup.TabIndex = 4;
            this.labelFileGroup.Text = "File group";
            // 
            // comboBoxFileGroup
            // 
            this.comboBoxFileGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileGroup.Location = new System.Drawing.Point(130, 72);
            this.comboBoxFileGroup.Name = "comboBoxFileGroup";
            this.comboBoxFileGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileGroup_SelectedIndexChanged);
            this.comboBoxFileGroup.Size = new System.Drawing.Size(200, 21);
            this.comboBoxFileGroup.TabIndex = 5;
            // 
            // labelFileType
            // 
            this.labelFileType.Location = new System.Drawing.Point(12, 105);
            this.labelFileType.Name = "labelFileType";
            this.labelFileType.Size = new System.Drawing.Size(115, 20);
            this.labelFileType.TabIndex = 6;
            this.labelFileType.Text = "File type";
            // 
            // dataGridViewFileType
            // 
            this.dataGridViewFileType.AllowUserToAddRows = false;
            this.dataGridViewFileType.AllowUserToDeleteRows = false;
            this.dataGridViewFileType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFileType,
            this.columnDescription});
            this.dataGridViewFileType.CurrentCellChanged += new System.EventHandler(this.dataGridViewFileType_CurrentCellChanged);
            this.dataGridViewFileType.Location = new System.Drawing.Point(130, 102);
            this.dataGridViewFileType.MultiSelect = false;
            this.dataGridViewFileType.Name = "dataGridViewFileType";
            this.dataGridViewFileType.ReadOnly = true;
            this.dataGridViewFileType.RowHeadersVisible = false;
            this.dataGridViewFileType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFileType.Size = new System.Drawing.Size(410, 130);
            this.dataGridViewFileType.TabIndex = 7;
            // 
            // columnFileType
            // 
            this.columnFileType.HeaderText = "File type";
            this.columnFileType.Name = "columnFileType";
            this.columnFileType.ReadOnly = true;
            this.columnFileType.Width = 100;
            // 
            // columnDescription
            // 
            this.columnDescription.HeaderText = "Description";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            this.columnDescription.Width = 300;
            // 
            // labelCounty
            // 
            this.labelCounty.Location = new System.Drawing.Point(12, 245);
            this.labelCounty.Name = "labelCounty";
            this.labelCounty.Size = new System.Drawing.Size(115, 20);
            this.labelCounty.TabIndex = 8;
            this.labelCounty.Text = "County";
            // 
            // comboBoxCounty
            // 
            this.comboBoxCounty.DisplayMember = "Name";
            this.comboBoxCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCounty.Location = new System.Drawing.Point(130, 242);
            this.comboBoxCounty.Name = "comboBoxCounty";
            this.comboBoxCounty.SelectedIndexChanged += new System.EventHandler(this.comboBoxCounty_SelectedIndexChanged);
            this.comboBoxCounty.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCounty.TabIndex = 9;
            // 
            // labelCoordinateSystem
            // 
            this.labelCoordinateSystem.Location = new System.Drawing.Point(12, 275);
            this.labelCoordinateSystem.Name = "labelCoordinateSystem";
            this.labelCoordinateSystem.Size = new System.Drawing.Size(115, 20);
            this.labelCoordinateSystem.TabIndex = 10;
            this.labelCoordinateSystem.Text = "Coordinate system";
            // 
            // comboBoxCoordinateSystem
            // 
            this.comboBoxCoordinateSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCoordinateSystem.Items.AddRange(new object[] {
            "FL83-NF",
            "FL83-EF",
            "FL83-WF"});
            this.comboBoxCoordinateSystem.Location = new System.Drawing.Point(130, 272);
            this.comboBoxCoordinateSystem.Name = "comboBoxCoordinateSystem";
            this.comboBoxCoordinateSystem.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCoordinateSystem.TabIndex = 11;
            // 
            // labelSequence
            // 
            this.labelSequence.Location = new System.Drawing.Point(12, 305);
            this.labelSequence.Name = "labelSequence";
            this.labelSequence.Size = new System.Drawing.Size(115, 20);
            this.labelSequence.TabIndex = 12;
            this.labelSequence.Text = "Sequence number";
            // 
            // numericUpDownSequence
            // 
            this.numericUpDownSequence.Location = new System.Drawing.Point(130, 302);
            this.numericUpDownSequence.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownSequence.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSequence.Name = "numericUpDownSequence";
            this.numericUpDownSequence.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSequence.TabIndex = 13;
            this.numericUpDownSequence.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSequence.ValueChanged += new System.EventHandler(this.numericUpDownSequence_ValueChanged);
            // 
            // labelAction
            // 
            this.labelAction.Location = new System.Drawing.Point(12, 335);
            this.labelAction.Name = "labelAction";
            this.labelAction.Size = new System.Drawing.Size(115, 20);
            this.labelAction.TabIndex = 14;
            this.labelAction.Text = "Actions";
            // 
            // textBoxAction
            // 
            this.textBoxAction.Location = new System.Drawing.Point(130, 332);
            this.textBoxAction.Name = "textBoxAction";
            this.textBoxAction.Size = new System.Drawing.Size(410, 20);
            this.textBoxAction.TabIndex = 15;
            // 
            // labelCurrentDrawing
            // 
            this.labelCurrentDrawing.Location = new System.Drawing.Point(12, 365);
            this.labelCurrentDrawing.Name = "labelCurrentDrawing";
            this.labelCurrentDrawing.Size = new System.Drawing.Size(115, 20);
            this.labelCurrentDrawing.TabIndex = 16;
            this.labelCurrentDrawing.Text = "Current drawing";
            // 
            // textBoxCurrentDrawing
            // 
            this.textBoxCurrentDrawing.Location = new System.Drawing.Point(130, 362);
            this.textBoxCurrentDrawing.Name = "textBoxCurrentDrawing";
            this.textBoxCurrentDrawing.ReadOnly = true;
            this.textBoxCurrentDrawing.Size = new System.Drawing.Size(410, 20);
            this.textBoxCurrentDrawing.TabIndex = 17;
            // 
            // labelOutputFile
            // 
            this.labelOutputFile.Location = new System.Drawing.Point(12, 395);
            this.labelOutputFile.Name = "labelOutputFile";
            this.labelOutputFile.Size = new System.Drawing.Size(115, 20);
            this.labelOutputFile.TabIndex = 18;
            this.labelOutputFile.Text = "Output file";
            // 
            // textBoxOutputFile
            // 
            this.textBoxOutputFile.Location = new System.Drawing.Point(130, 392);
            this.textBoxOutputFile.Name = "textBoxOutputFile";
            this.textBoxOutputFile.ReadOnly = true;
            this.textBoxOutputFile.Size = new System.Drawing.Size(410, 20);
            this.textBoxOutputFile.TabIndex = 19;
            // 
            // buttonCreateOpen
            // 
            this.buttonCreateOpen.Click += new System.EventHandler(this.buttonCreateOpen_Click);
            this.buttonCreateOpen.Location = new System.Drawing.Point(300, 430);
            this.buttonCreateOpen.Name = "buttonCreateOpen";
            this.buttonCreateOpen.Size = new System.Drawing.Size(120, 28);
            this.buttonCreateOpen.TabIndex = 20;
            this.buttonCreateOpen.Text = "Create and Open";
            // 
            // buttonClose
            // 
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.Location = new System.Drawing.Point(430, 430);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(110, 28);
            this.buttonClose.TabIndex = 21;
            this.buttonClose.Text = "Close";
            // 
            // FormCreateFile
            // 
            this.ClientSize = new System.Drawing.Size(555, 470);
            this.Controls.Add(this.labelProject);
            this.Controls.Add(this.comboBoxProject);
            this.Controls.Add(this.labelDiscipline);
            this.Controls.Add(this.comboBoxDiscipline);
            this.Controls.Add(this.labelFileGroup);
            this.Controls.Add(this.comboBoxFileGroup);
            this.Controls.Add(this.labelFileType);
            this.Controls.Add(this.dataGridViewFileType);
            this.Controls.Add(this.labelCounty);
            this.Controls.Add(this.comboBoxCounty);
            this.Controls.Add(this.labelCoordinateSystem);
            this.Controls.Add(this.comboBoxCoordinateSystem);
            this.Controls.Add(this.labelSequence);
            this.Controls.Add(this.numericUpDownSequence);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.textBoxAction);
            this.Controls.Add(this.labelCurrentDrawing);
            this.Controls.Add(this.textBoxCurrentDrawing);
            this.Controls.Add(this.labelOutputFile);
            this.Controls.Add(this.textBoxOutputFile);
            this.Controls.Add(this.buttonCreateOpen);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormCreateFile";
            this.Text = "Create File";
            this.Load += new System.EventHandler(this.FormCreateFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSequence)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProject;
        private System.Windows.Forms.ComboBox comboBoxProject;
        private System.Windows.Forms.Label labelDiscipline;
        private System.Windows.Forms.ComboBox comboBoxDiscipline;
        private System.Windows.Forms.Label labelFileGroup;
        private System.Windows.Forms.ComboBox comboBoxFileGroup;
        private System.Windows.Forms.Label labelFileType;
        private System.Windows.Forms.DataGridView dataGridViewFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDescription;
        private System.Windows.Forms.Label labelCounty;
        private System.Windows.Forms.ComboBox comboBoxCounty;
        private System.Windows.Forms.Label labelCoordinateSystem;
        public System.Windows.Forms.ComboBox comboBoxCoordinateSystem;
        private System.Windows.Forms.Label labelSequence;
        private System.Windows.Forms.NumericUpDown numericUpDownSequence;
        private System.Windows.Forms.Label labelAction;
        public System.Windows.Forms.TextBox textBoxAction;
        private System.Windows.Forms.Label labelCurrentDrawing;
        private System.Windows.Forms.TextBox textBoxCurrentDrawing;
        private System.Windows.Forms.Label labelOutputFile;
        private System.Windows.Forms.TextBox textBoxOutputFile;
        private System.Windows.Forms.Button buttonCreateOpen;
        private System.Windows.Forms.Button buttonClose;
    }
}
