namespace WindowsFormsApplication1 {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent() {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTool = new System.Windows.Forms.Label();
            this.cbTool = new System.Windows.Forms.ComboBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.cbDir = new System.Windows.Forms.ComboBox();
            this.chkSF = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCalc = new System.Windows.Forms.Button();
            this.lblChart = new System.Windows.Forms.Label();
            this.cbChart = new System.Windows.Forms.ComboBox();
            this.lblSmith = new System.Windows.Forms.Label();
            this.cbSmith = new System.Windows.Forms.ComboBox();
            this.chkRF = new System.Windows.Forms.CheckBox();
            this.pbSchema = new System.Windows.Forms.PictureBox();
            this.lbCircuits = new System.Windows.Forms.ListBox();
            this.btnAddCircuit = new System.Windows.Forms.Button();
            this.btnDelCircuit = new System.Windows.Forms.Button();
            this.dgvParam = new System.Windows.Forms.DataGridView();
            this.lblDevComment = new System.Windows.Forms.Label();
            this.tbDevComment = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lblF1 = new System.Windows.Forms.Label();
            this.tbF1 = new System.Windows.Forms.TextBox();
            this.lblF2 = new System.Windows.Forms.Label();
            this.tbF2 = new System.Windows.Forms.TextBox();
            this.lblDF = new System.Windows.Forms.Label();
            this.tbDF = new System.Windows.Forms.TextBox();
            this.lblMP = new System.Windows.Forms.Label();
            this.tbMP = new System.Windows.Forms.TextBox();
            this.lblFM = new System.Windows.Forms.Label();
            this.tbFM = new System.Windows.Forms.TextBox();
            this.pbChart = new System.Windows.Forms.PictureBox();
            this.pbSmith = new System.Windows.Forms.PictureBox();
            this.lblZs = new System.Windows.Forms.Label();
            this.lblZp = new System.Windows.Forms.Label();
            this.lblPh = new System.Windows.Forms.Label();
            this.lblRF = new System.Windows.Forms.Label();
            this.lblSWR = new System.Windows.Forms.Label();
            this.lblRL = new System.Windows.Forms.Label();
            this.lblVp = new System.Windows.Forms.Label();
            this.lblPointer = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSmith)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1270, 24);
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNew,
            this.miOpen,
            this.miSave,
            this.miSaveAs});
            this.miFile.Name = "miFile";
            this.miFile.Text = "Datei";
            // 
            // miNew
            // 
            this.miNew.Name = "miNew";
            this.miNew.Text = "Neu";
            this.miNew.Click += new System.EventHandler(this.miNew_Click);
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.Text = "Öffnen...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Text = "Speichern";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miSaveAs
            // 
            this.miSaveAs.Name = "miSaveAs";
            this.miSaveAs.Text = "Speichern unter...";
            this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
            // 
            // lblTool
            // 
            this.lblTool.AutoSize = true;
            this.lblTool.Location = new System.Drawing.Point(10, 33);
            this.lblTool.Name = "lblTool";
            this.lblTool.Text = "Werkzeug:";
            // 
            // cbTool
            // 
            this.cbTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTool.Items.AddRange(new object[] {
            "R",
            "C",
            "L",
            "La",
            "Laa",
            "U2",
            "U3",
            "KK",
            "BK",
            "RG",
            "RL",
            "Draht",
            "Auswahl"});
            this.cbTool.Location = new System.Drawing.Point(75, 30);
            this.cbTool.Name = "cbTool";
            this.cbTool.Size = new System.Drawing.Size(80, 21);
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(165, 33);
            this.lblDir.Name = "lblDir";
            this.lblDir.Text = "Richtung:";
            // 
            // cbDir
            // 
            this.cbDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDir.Items.AddRange(new object[] {
            "N",
            "E",
            "S",
            "W"});
            this.cbDir.Location = new System.Drawing.Point(225, 30);
            this.cbDir.Name = "cbDir";
            this.cbDir.Size = new System.Drawing.Size(45, 21);
            // 
            // chkSF
            // 
            this.chkSF.AutoSize = true;
            this.chkSF.Location = new System.Drawing.Point(280, 32);
            this.chkSF.Name = "chkSF";
            this.chkSF.Text = "Gespiegelt";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(370, 29);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "Löschen";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(455, 29);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(85, 23);
            this.btnCalc.Text = "Berechnen";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // lblChart
            // 
            this.lblChart.AutoSize = true;
            this.lblChart.Location = new System.Drawing.Point(560, 33);
            this.lblChart.Name = "lblChart";
            this.lblChart.Text = "Diagramm:";
            // 
            // cbChart
            // 
            this.cbChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChart.Items.AddRange(new object[] {
            "Vp",
            "Vp Lupe",
            "SWR",
            "Rückflussdämpfung"});
            this.cbChart.Location = new System.Drawing.Point(625, 30);
            this.cbChart.Name = "cbChart";
            this.cbChart.Size = new System.Drawing.Size(150, 21);
            this.cbChart.SelectedIndexChanged += new System.EventHandler(this.chart_Changed);
            // 
            // lblSmith
            // 
            this.lblSmith.AutoSize = true;
            this.lblSmith.Location = new System.Drawing.Point(790, 33);
            this.lblSmith.Name = "lblSmith";
            this.lblSmith.Text = "Smith-Diagramm:";
            // 
            // cbSmith
            // 
            this.cbSmith.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSmith.Items.AddRange(new object[] {
            "Z",
            "Y",
            "Z und Y"});
            this.cbSmith.Location = new System.Drawing.Point(890, 30);
            this.cbSmith.Name = "cbSmith";
            this.cbSmith.Size = new System.Drawing.Size(80, 21);
            this.cbSmith.SelectedIndexChanged += new System.EventHandler(this.chart_Changed);
            // 
            // chkRF
            // 
            this.chkRF.AutoSize = true;
            this.chkRF.Location = new System.Drawing.Point(985, 32);
            this.chkRF.Name = "chkRF";
            this.chkRF.Text = "Reflexionsfaktor";
            this.chkRF.CheckedChanged += new System.EventHandler(this.chart_Changed);
            // 
            // pbSchema
            // 
            this.pbSchema.BackColor = System.Drawing.Color.White;
            this.pbSchema.Location = new System.Drawing.Point(10, 60);
            this.pbSchema.Name = "pbSchema";
            this.pbSchema.Size = new System.Drawing.Size(820, 260);
            this.pbSchema.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSchema_Paint);
            this.pbSchema.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSchema_MouseDown);
            this.pbSchema.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSchema_MouseMove);
            this.pbSchema.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSchema_MouseUp);
            // 
            // lbCircuits
            // 
            this.lbCircuits.Location = new System.Drawing.Point(840, 60);
            this.lbCircuits.Name = "lbCircuits";
            this.lbCircuits.Size = new System.Drawing.Size(420, 95);
            this.lbCircuits.SelectedIndexChanged += new System.EventHandler(this.lbCircuits_SelectedIndexChanged);
            // 
            // btnAddCircuit
            // 
            this.btnAddCircuit.Location = new System.Drawing.Point(840, 160);
            this.btnAddCircuit.Name = "btnAddCircuit";
            this.btnAddCircuit.Size = new System.Drawing.Size(115, 23);
            this.btnAddCircuit.Text = "Neue Schaltung";
            this.btnAddCircuit.Click += new System.EventHandler(this.btnAddCircuit_Click);
            // 
            // btnDelCircuit
            // 
            this.btnDelCircuit.Location = new System.Drawing.Point(960, 160);
            this.btnDelCircuit.Name = "btnDelCircuit";
            this.btnDelCircuit.Size = new System.Drawing.Size(125, 23);
            this.btnDelCircuit.Text = "Schaltung löschen";
            this.btnDelCircuit.Click += new System.EventHandler(this.btnDelCircuit_Click);
            // 
            // dgvParam
            // 
            this.dgvParam.AllowUserToAddRows = false;
            this.dgvParam.AllowUserToDeleteRows = false;
            this.dgvParam.RowHeadersVisible = false;
            this.dgvParam.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParam.Location = new System.Drawing.Point(840, 190);
            this.dgvParam.Name = "dgvParam";
            this.dgvParam.Size = new System.Drawing.Size(420, 100);
            // 
            // lblDevComment
            // 
            this.lblDevComment.AutoSize = true;
            this.lblDevComment.Location = new System.Drawing.Point(840, 298);
            this.lblDevComment.Name = "lblDevComment";
            this.lblDevComment.Text = "Kommentar:";
            // 
            // tbDevComment
            // 
            this.tbDevComment.Location = new System.Drawing.Point(910, 295);
            this.tbDevComment.Name = "tbDevComment";
            this.tbDevComment.Size = new System.Drawing.Size(350, 20);
            this.tbDevComment.TextChanged += new System.EventHandler(this.tbDevComment_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 333);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(55, 330);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(120, 20);
            this.tbName.Leave += new System.EventHandler(this.field_Leave);
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(185, 333);
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "Kommentar:";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(255, 330);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(250, 20);
            this.tbComment.Leave += new System.EventHandler(this.field_Leave);
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Location = new System.Drawing.Point(515, 333);
            this.lblF1.Name = "lblF1";
            this.lblF1.Text = "F1 [MHz]:";
            // 
            // tbF1
            // 
            this.tbF1.Location = new System.Drawing.Point(578, 330);
            this.tbF1.Name = "tbF1";
            this.tbF1.Size = new System.Drawing.Size(50, 20);
            this.tbF1.Leave += new System.EventHandler(this.field_Leave);
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.Location = new System.Drawing.Point(638, 333);
            this.lblF2.Name = "lblF2";
            this.lblF2.Text = "F2 [MHz]:";
            // 
            // tbF2
            // 
            this.tbF2.Location = new System.Drawing.Point(701, 330);
            this.tbF2.Name = "tbF2";
            this.tbF2.Size = new System.Drawing.Size(50, 20);
            this.tbF2.Leave += new System.EventHandler(this.field_Leave);
            // 
            // lblDF
            // 
            this.lblDF.AutoSize = true;
            this.lblDF.Location = new System.Drawing.Point(761, 333);
            this.lblDF.Name = "lblDF";
            this.lblDF.Text = "DF [MHz]:";
            // 
            // tbDF
            // 
            this.tbDF.Location = new System.Drawing.Point(824, 330);
            this.tbDF.Name = "tbDF";
            this.tbDF.Size = new System.Drawing.Size(50, 20);
            this.tbDF.Leave += new System.EventHandler(this.field_Leave);
            // 
            // lblMP
            // 
            this.lblMP.AutoSize = true;
            this.lblMP.Location = new System.Drawing.Point(884, 333);
            this.lblMP.Name = "lblMP";
            this.lblMP.Text = "MP:";
            // 
            // tbMP
            // 
            this.tbMP.Location = new System.Drawing.Point(912, 330);
            this.tbMP.Name = "tbMP";
            this.tbMP.Size = new System.Drawing.Size(50, 20);
            this.tbMP.Leave += new System.EventHandler(this.field_Leave);
            // 
            // lblFM
            // 
            this.lblFM.AutoSize = true;
            this.lblFM.Location = new System.Drawing.Point(972, 333);
            this.lblFM.Name = "lblFM";
            this.lblFM.Text = "FM [MHz]:";
            // 
            // tbFM
            // 
            this.tbFM.Location = new System.Drawing.Point(1035, 330);
            this.tbFM.Name = "tbFM";
            this.tbFM.Size = new System.Drawing.Size(50, 20);
            this.tbFM.Leave += new System.EventHandler(this.field_Leave);
            // 
            // pbChart
            // 
            this.pbChart.BackColor = System.Drawing.Color.White;
            this.pbChart.Location = new System.Drawing.Point(10, 360);
            this.pbChart.Name = "pbChart";
            this.pbChart.Size = new System.Drawing.Size(540, 520);
            // 
            // pbSmith
            // 
            this.pbSmith.BackColor = System.Drawing.Color.White;
            this.pbSmith.Location = new System.Drawing.Point(560, 360);
            this.pbSmith.Name = "pbSmith";
            this.pbSmith.Size = new System.Drawing.Size(560, 560);
            this.pbSmith.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSmith_MouseMove);
            // 
            // lblZs
            // 
            this.lblZs.AutoSize = true;
            this.lblZs.Location = new System.Drawing.Point(1130, 360);
            this.lblZs.Name = "lblZs";
            // 
            // lblZp
            // 
            this.lblZp.AutoSize = true;
            this.lblZp.Location = new System.Drawing.Point(1130, 400);
            this.lblZp.Name = "lblZp";
            // 
            // lblPh
            // 
            this.lblPh.AutoSize = true;
            this.lblPh.Location = new System.Drawing.Point(1130, 440);
            this.lblPh.Name = "lblPh";
            // 
            // lblRF
            // 
            this.lblRF.AutoSize = true;
            this.lblRF.Location = new System.Drawing.Point(1130, 480);
            this.lblRF.Name = "lblRF";
            // 
            // lblSWR
            // 
            this.lblSWR.AutoSize = true;
            this.lblSWR.Location = new System.Drawing.Point(1130, 520);
            this.lblSWR.Name = "lblSWR";
            // 
            // lblRL
            // 
            this.lblRL.AutoSize = true;
            this.lblRL.Location = new System.Drawing.Point(1130, 560);
            this.lblRL.Name = "lblRL";
            // 
            // lblVp
            // 
            this.lblVp.AutoSize = true;
            this.lblVp.Location = new System.Drawing.Point(1130, 600);
            this.lblVp.Name = "lblVp";
            // 
            // lblPointer
            // 
            this.lblPointer.AutoSize = true;
            this.lblPointer.Location = new System.Drawing.Point(1130, 680);
            this.lblPointer.Name = "lblPointer";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Vektor-Analyse (*.va)|*.va|Alle Dateien (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Vektor-Analyse (*.va)|*.va|Alle Dateien (*.*)|*.*";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1270, 930);
            this.Controls.Add(this.lblPointer);
            this.Controls.Add(this.lblVp);
            this.Controls.Add(this.lblRL);
            this.Controls.Add(this.lblSWR);
            this.Controls.Add(this.lblRF);
            this.Controls.Add(this.lblPh);
            this.Controls.Add(this.lblZp);
            this.Controls.Add(this.lblZs);
            this.Controls.Add(this.pbSmith);
            this.Controls.Add(this.pbChart);
            this.Controls.Add(this.tbFM);
            this.Controls.Add(this.lblFM);
            this.Controls.Add(this.tbMP);
            this.Controls.Add(this.lblMP);
            this.Controls.Add(this.tbDF);
            this.Controls.Add(this.lblDF);
            this.Controls.Add(this.tbF2);
            this.Controls.Add(this.lblF2);
            this.Controls.Add(this.tbF1);
            this.Controls.Add(this.lblF1);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbDevComment);
            this.Controls.Add(this.lblDevComment);
            this.Controls.Add(this.dgvParam);
            this.Controls.Add(this.btnDelCircuit);
            this.Controls.Add(this.btnAddCircuit);
            this.Controls.Add(this.lbCircuits);
            this.Controls.Add(this.pbSchema);
            this.Controls.Add(this.chkRF);
            this.Controls.Add(this.cbSmith);
            this.Controls.Add(this.lblSmith);
            this.Controls.Add(this.cbChart);
            this.Controls.Add(this.lblChart);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkSF);
            this.Controls.Add(this.cbDir);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.cbTool);
            this.Controls.Add(this.lblTool);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Vektor-Analyse";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSmith)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miNew;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miSaveAs;
        private System.Windows.Forms.Label lblTool;
        private System.Windows.Forms.ComboBox cbTool;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.ComboBox cbDir;
        private System.Windows.Forms.CheckBox chkSF;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Label lblChart;
        private System.Windows.Forms.ComboBox cbChart;
        private System.Windows.Forms.Label lblSmith;
        private System.Windows.Forms.ComboBox cbSmith;
        private System.Windows.Forms.CheckBox chkRF;
        private System.Windows.Forms.PictureBox pbSchema;
        private System.Windows.Forms.ListBox lbCircuits;
        private System.Windows.Forms.Button btnAddCircuit;
        private System.Windows.Forms.Button btnDelCircuit;
        private System.Windows.Forms.DataGridView dgvParam;
        private System.Windows.Forms.Label lblDevComment;
        private System.Windows.Forms.TextBox tbDevComment;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.TextBox tbF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.TextBox tbF2;
        private System.Windows.Forms.Label lblDF;
        private System.Windows.Forms.TextBox tbDF;
        private System.Windows.Forms.Label lblMP;
        private System.Windows.Forms.TextBox tbMP;
        private System.Windows.Forms.Label lblFM;
        private System.Windows.Forms.TextBox tbFM;
        private System.Windows.Forms.PictureBox pbChart;
        private System.Windows.Forms.PictureBox pbSmith;
        private System.Windows.Forms.Label lblZs;
        private System.Windows.Forms.Label lblZp;
        private System.Windows.Forms.Label lblPh;
        private System.Windows.Forms.Label lblRF;
        private System.Windows.Forms.Label lblSWR;
        private System.Windows.Forms.Label lblRL;
        private System.Windows.Forms.Label lblVp;
        private System.Windows.Forms.Label lblPointer;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
