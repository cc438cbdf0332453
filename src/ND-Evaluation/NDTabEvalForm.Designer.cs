using System.ComponentModel;

namespace VELLELIA
{
    partial class NDTabEvalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NDTabEvalForm));
            this.boxUserFields = new System.Windows.Forms.GroupBox();
            this.userField3 = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.userField2 = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.userField1 = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.boxSample = new System.Windows.Forms.GroupBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.sampleNumber = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.sampleCount = new System.Windows.Forms.TextBox();
            this.boxModelSelection = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPrtDesc = new System.Windows.Forms.TextBox();
            this.lblModelSelect = new System.Windows.Forms.Label();
            this.comboModelSelect = new System.Windows.Forms.ComboBox();
            this.version = new System.Windows.Forms.Label();
            this.boxAcqMode = new System.Windows.Forms.GroupBox();
            this.checkAutoDAV = new System.Windows.Forms.CheckBox();
            this.radioSyncMode = new System.Windows.Forms.RadioButton();
            this.radioAsyncMode = new System.Windows.Forms.RadioButton();
            this.sampleInterval = new System.Windows.Forms.NumericUpDown();
            this.lblDAVDivisor = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.DAVcounter = new System.Windows.Forms.NumericUpDown();
            this.buttonDelta = new System.Windows.Forms.Button();
            this.groupDisplay = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtSoftNum = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtSerNum = new System.Windows.Forms.TextBox();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.lblSecUnits = new System.Windows.Forms.Label();
            this.lblPriUnits = new System.Windows.Forms.Label();
            this.lblSecUnitsRef = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.LED1 = new System.Windows.Forms.RadioButton();
            this.pOut_Sec = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.lblPriUnitsRef = new System.Windows.Forms.Label();
            this.pOut_Pri = new System.Windows.Forms.TextBox();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.pRef_Pri = new System.Windows.Forms.TextBox();
            this.pRef_Sec = new System.Windows.Forms.TextBox();
            this.buttonPause = new System.Windows.Forms.Button();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.boxFile = new System.Windows.Forms.GroupBox();
            this.chkSimple = new System.Windows.Forms.CheckBox();
            this.comboDelimiter = new System.Windows.Forms.ComboBox();
            this.checkSaveFile = new System.Windows.Forms.CheckBox();
            this.saveFileName = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.saveRootDIR = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.buttonStartSample = new System.Windows.Forms.Button();
            this.boxSensorControls = new System.Windows.Forms.GroupBox();
            this.checkNotchEnable = new System.Windows.Forms.CheckBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.comboFSselect = new System.Windows.Forms.ComboBox();
            this.comboBWselect = new System.Windows.Forms.ComboBox();
            this.lblFSUnits = new System.Windows.Forms.Label();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel_AppStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel_CmdStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Timer2 = new System.Windows.Forms.Timer(this.components);
            this.Timer3 = new System.Windows.Forms.Timer(this.components);
            this.boxUserFields.SuspendLayout();
            this.boxSample.SuspendLayout();
            this.boxModelSelection.SuspendLayout();
            this.boxAcqMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sampleInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DAVcounter)).BeginInit();
            this.groupDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.boxFile.SuspendLayout();
            this.boxSensorControls.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxUserFields
            // 
            this.boxUserFields.Controls.Add(this.userField3);
            this.boxUserFields.Controls.Add(this.Label5);
            this.boxUserFields.Controls.Add(this.userField2);
            this.boxUserFields.Controls.Add(this.Label15);
            this.boxUserFields.Controls.Add(this.userField1);
            this.boxUserFields.Controls.Add(this.Label13);
            this.boxUserFields.Location = new System.Drawing.Point(346, 341);
            this.boxUserFields.Name = "boxUserFields";
            this.boxUserFields.Size = new System.Drawing.Size(124, 109);
            this.boxUserFields.TabIndex = 106;
            this.boxUserFields.TabStop = false;
            this.boxUserFields.Text = "User Output Fields";
            // 
            // userField3
            // 
            this.userField3.Location = new System.Drawing.Point(47, 79);
            this.userField3.Margin = new System.Windows.Forms.Padding(2);
            this.userField3.Name = "userField3";
            this.userField3.Size = new System.Drawing.Size(73, 20);
            this.userField3.TabIndex = 2;
            this.userField3.Text = "User 3";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(5, 82);
            this.Label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(38, 13);
            this.Label5.TabIndex = 55;
            this.Label5.Text = "Field 3";
            // 
            // userField2
            // 
            this.userField2.Location = new System.Drawing.Point(47, 50);
            this.userField2.Margin = new System.Windows.Forms.Padding(2);
            this.userField2.Name = "userField2";
            this.userField2.Size = new System.Drawing.Size(73, 20);
            this.userField2.TabIndex = 1;
            this.userField2.Text = "User 2";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(5, 54);
            this.Label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(38, 13);
            this.Label15.TabIndex = 53;
            this.Label15.Text = "Field 2";
            // 
            // userField1
            // 
            this.userField1.Location = new System.Drawing.Point(47, 21);
            this.userField1.Margin = new System.Windows.Forms.Padding(2);
            this.userField1.Name = "userField1";
            this.userField1.Size = new System.Drawing.Size(73, 20);
            this.userField1.TabIndex = 0;
            this.userField1.Text = "User 1";
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(5, 25);
            this.Label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(38, 13);
            this.Label13.TabIndex = 51;
            this.Label13.Text = "Field 1";
            // 
            // boxSample
            // 
            this.boxSample.Controls.Add(this.Label3);
            this.boxSample.Controls.Add(this.sampleNumber);
            this.boxSample.Controls.Add(this.Label8);
            this.boxSample.Controls.Add(this.sampleCount);
            this.boxSample.Location = new System.Drawing.Point(11, 304);
            this.boxSample.Margin = new System.Windows.Forms.Padding(2);
            this.boxSample.Name = "boxSample";
            this.boxSample.Padding = new System.Windows.Forms.Padding(2);
            this.boxSample.Size = new System.Drawing.Size(459, 37);
            this.boxSample.TabIndex = 104;
            this.boxSample.TabStop = false;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label3.Location = new System.Drawing.Point(270, 13);
            this.Label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(82, 13);
            this.Label3.TabIndex = 16;
            this.Label3.Text = "Sample Number";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sampleNumber
            // 
            this.sampleNumber.Enabled = false;
            this.sampleNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleNumber.Location = new System.Drawing.Point(217, 10);
            this.sampleNumber.Margin = new System.Windows.Forms.Padding(2);
            this.sampleNumber.Name = "sampleNumber";
            this.sampleNumber.Size = new System.Drawing.Size(49, 21);
            this.sampleNumber.TabIndex = 1;
            this.sampleNumber.TabStop = false;
            this.sampleNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label8.Location = new System.Drawing.Point(58, 15);
            this.Label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(87, 13);
            this.Label8.TabIndex = 14;
            this.Label8.Text = "Number Samples";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sampleCount
            // 
            this.sampleCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleCount.Location = new System.Drawing.Point(8, 11);
            this.sampleCount.Margin = new System.Windows.Forms.Padding(2);
            this.sampleCount.Name = "sampleCount";
            this.sampleCount.Size = new System.Drawing.Size(49, 21);
            this.sampleCount.TabIndex = 0;
            this.sampleCount.Text = "32000";
            this.sampleCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // boxModelSelection
            // 
            this.boxModelSelection.Controls.Add(this.label21);
            this.boxModelSelection.Controls.Add(this.txtPrtDesc);
            this.boxModelSelection.Controls.Add(this.lblModelSelect);
            this.boxModelSelection.Controls.Add(this.comboModelSelect);
            this.boxModelSelection.Location = new System.Drawing.Point(11, 6);
            this.boxModelSelection.Margin = new System.Windows.Forms.Padding(2);
            this.boxModelSelection.Name = "boxModelSelection";
            this.boxModelSelection.Padding = new System.Windows.Forms.Padding(2);
            this.boxModelSelection.Size = new System.Drawing.Size(280, 92);
            this.boxModelSelection.TabIndex = 101;
            this.boxModelSelection.TabStop = false;
            this.boxModelSelection.Text = "Model Selection";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 50);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(82, 13);
            this.label21.TabIndex = 102;
            this.label21.Text = "Part Description";
            // 
            // txtPrtDesc
            // 
            this.txtPrtDesc.Location = new System.Drawing.Point(8, 66);
            this.txtPrtDesc.Name = "txtPrtDesc";
            this.txtPrtDesc.ReadOnly = true;
            this.txtPrtDesc.Size = new System.Drawing.Size(258, 20);
            this.txtPrtDesc.TabIndex = 101;
            this.txtPrtDesc.TabStop = false;
            // 
            // lblModelSelect
            // 
            this.lblModelSelect.AutoSize = true;
            this.lblModelSelect.Location = new System.Drawing.Point(185, 23);
            this.lblModelSelect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblModelSelect.Name = "lblModelSelect";
            this.lblModelSelect.Size = new System.Drawing.Size(69, 13);
            this.lblModelSelect.TabIndex = 46;
            this.lblModelSelect.Text = "Select Model";
            // 
            // comboModelSelect
            // 
            this.comboModelSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboModelSelect.FormattingEnabled = true;
            this.comboModelSelect.ItemHeight = 16;
            this.comboModelSelect.Location = new System.Drawing.Point(8, 18);
            this.comboModelSelect.Margin = new System.Windows.Forms.Padding(2);
            this.comboModelSelect.MaxDropDownItems = 3;
            this.comboModelSelect.Name = "comboModelSelect";
            this.comboModelSelect.Size = new System.Drawing.Size(173, 24);
            this.comboModelSelect.TabIndex = 0;
            this.comboModelSelect.SelectedIndexChanged += new System.EventHandler(this.comboModelSelect_SelectedIndexChanged);
            // 
            // version
            // 
            this.version.AutoSize = true;
            this.version.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.version.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.version.Location = new System.Drawing.Point(612, 388);
            this.version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(73, 13);
            this.version.TabIndex = 113;
            this.version.Text = "SYREVAN-0148Xnn";
            this.version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // boxAcqMode
            // 
            this.boxAcqMode.BackColor = System.Drawing.SystemColors.Control;
            this.boxAcqMode.Controls.Add(this.checkAutoDAV);
            this.boxAcqMode.Controls.Add(this.radioSyncMode);
            this.boxAcqMode.Controls.Add(this.radioAsyncMode);
            this.boxAcqMode.Controls.Add(this.sampleInterval);
            this.boxAcqMode.Controls.Add(this.lblDAVDivisor);
            this.boxAcqMode.Controls.Add(this.Label14);
            this.boxAcqMode.Controls.Add(this.DAVcounter);
            this.boxAcqMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.boxAcqMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.boxAcqMode.Location = new System.Drawing.Point(11, 216);
            this.boxAcqMode.Margin = new System.Windows.Forms.Padding(2);
            this.boxAcqMode.Name = "boxAcqMode";
            this.boxAcqMode.Padding = new System.Windows.Forms.Padding(2);
            this.boxAcqMode.Size = new System.Drawing.Size(459, 84);
            this.boxAcqMode.TabIndex = 103;
            this.boxAcqMode.TabStop = false;
            this.boxAcqMode.Text = "Acquisition Mode";
            // 
            // checkAutoDAV
            // 
            this.checkAutoDAV.AutoSize = true;
            this.checkAutoDAV.Location = new System.Drawing.Point(355, 24);
            this.checkAutoDAV.Name = "checkAutoDAV";
            this.checkAutoDAV.Size = new System.Drawing.Size(73, 17);
            this.checkAutoDAV.TabIndex = 4;
            this.checkAutoDAV.Text = "Auto DAV";
            this.checkAutoDAV.UseVisualStyleBackColor = true;
            this.checkAutoDAV.Visible = false;
            this.checkAutoDAV.CheckedChanged += new System.EventHandler(this.checkAutoDAV_CheckedChanged);
            // 
            // radioSyncMode
            // 
            this.radioSyncMode.AutoSize = true;
            this.radioSyncMode.Location = new System.Drawing.Point(14, 23);
            this.radioSyncMode.Margin = new System.Windows.Forms.Padding(2);
            this.radioSyncMode.Name = "radioSyncMode";
            this.radioSyncMode.Size = new System.Drawing.Size(130, 17);
            this.radioSyncMode.TabIndex = 0;
            this.radioSyncMode.Text = "Sync - Sample at DAV";
            this.radioSyncMode.UseVisualStyleBackColor = true;
            this.radioSyncMode.CheckedChanged += new System.EventHandler(this.radioSyncAcqMode_CheckedChanged);
            // 
            // radioAsyncMode
            // 
            this.radioAsyncMode.AutoSize = true;
            this.radioAsyncMode.Checked = true;
            this.radioAsyncMode.Location = new System.Drawing.Point(14, 50);
            this.radioAsyncMode.Margin = new System.Windows.Forms.Padding(2);
            this.radioAsyncMode.Name = "radioAsyncMode";
            this.radioAsyncMode.Size = new System.Drawing.Size(148, 17);
            this.radioAsyncMode.TabIndex = 1;
            this.radioAsyncMode.TabStop = true;
            this.radioAsyncMode.Text = "Async - Sample at Interval";
            this.radioAsyncMode.UseVisualStyleBackColor = true;
            this.radioAsyncMode.CheckedChanged += new System.EventHandler(this.radioSyncAcqMode_CheckedChanged);
            // 
            // sampleInterval
            // 
            this.sampleInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleInterval.Location = new System.Drawing.Point(217, 48);
            this.sampleInterval.Margin = new System.Windows.Forms.Padding(2);
            this.sampleInterval.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.sampleInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sampleInterval.Name = "sampleInterval";
            this.sampleInterval.Size = new System.Drawing.Size(63, 21);
            this.sampleInterval.TabIndex = 3;
            this.sampleInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sampleInterval.Value = new decimal(new int[] {
            108,
            0,
            0,
            0});
            // 
            // lblDAVDivisor
            // 
            this.lblDAVDivisor.AutoSize = true;
            this.lblDAVDivisor.Location = new System.Drawing.Point(284, 25);
            this.lblDAVDivisor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDAVDivisor.Name = "lblDAVDivisor";
            this.lblDAVDivisor.Size = new System.Drawing.Size(64, 13);
            this.lblDAVDivisor.TabIndex = 26;
            this.lblDAVDivisor.Text = "DAV Divisor";
            this.lblDAVDivisor.Visible = false;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(284, 52);
            this.Label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(102, 13);
            this.Label14.TabIndex = 27;
            this.Label14.Text = "Sample Interval (ms)";
            // 
            // DAVcounter
            // 
            this.DAVcounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DAVcounter.Location = new System.Drawing.Point(217, 22);
            this.DAVcounter.Margin = new System.Windows.Forms.Padding(2);
            this.DAVcounter.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DAVcounter.Name = "DAVcounter";
            this.DAVcounter.Size = new System.Drawing.Size(63, 21);
            this.DAVcounter.TabIndex = 2;
            this.DAVcounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DAVcounter.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.DAVcounter.Visible = false;
            this.DAVcounter.ValueChanged += new System.EventHandler(this.DAVcounter_ValueChanged);
            // 
            // buttonDelta
            // 
            this.buttonDelta.Location = new System.Drawing.Point(301, 81);
            this.buttonDelta.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDelta.Name = "buttonDelta";
            this.buttonDelta.Size = new System.Drawing.Size(169, 31);
            this.buttonDelta.TabIndex = 109;
            this.buttonDelta.Text = "Delta Reading Off";
            this.buttonDelta.UseVisualStyleBackColor = true;
            this.buttonDelta.Click += new System.EventHandler(this.buttonDelta_Click);
            // 
            // groupDisplay
            // 
            this.groupDisplay.Controls.Add(this.Label4);
            this.groupDisplay.Controls.Add(this.Label20);
            this.groupDisplay.Controls.Add(this.txtSoftNum);
            this.groupDisplay.Controls.Add(this.Label19);
            this.groupDisplay.Controls.Add(this.txtSerNum);
            this.groupDisplay.Controls.Add(this.txtModel);
            this.groupDisplay.Controls.Add(this.lblSecUnits);
            this.groupDisplay.Controls.Add(this.lblPriUnits);
            this.groupDisplay.Controls.Add(this.lblSecUnitsRef);
            this.groupDisplay.Controls.Add(this.Label18);
            this.groupDisplay.Controls.Add(this.LED1);
            this.groupDisplay.Controls.Add(this.pOut_Sec);
            this.groupDisplay.Controls.Add(this.Label17);
            this.groupDisplay.Controls.Add(this.lblPriUnitsRef);
            this.groupDisplay.Controls.Add(this.pOut_Pri);
            this.groupDisplay.Controls.Add(this.txtTemperature);
            this.groupDisplay.Controls.Add(this.pRef_Pri);
            this.groupDisplay.Controls.Add(this.pRef_Sec);
            this.groupDisplay.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupDisplay.Location = new System.Drawing.Point(477, 6);
            this.groupDisplay.Margin = new System.Windows.Forms.Padding(2);
            this.groupDisplay.Name = "groupDisplay";
            this.groupDisplay.Padding = new System.Windows.Forms.Padding(2);
            this.groupDisplay.Size = new System.Drawing.Size(208, 290);
            this.groupDisplay.TabIndex = 112;
            this.groupDisplay.TabStop = false;
            this.groupDisplay.Text = "Sensor Display";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.Location = new System.Drawing.Point(5, 117);
            this.Label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(92, 13);
            this.Label4.TabIndex = 44;
            this.Label4.Text = "Reference Values";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Label20.Location = new System.Drawing.Point(108, 260);
            this.Label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(65, 17);
            this.Label20.TabIndex = 89;
            this.Label20.Text = "Build No.";
            // 
            // txtSoftNum
            // 
            this.txtSoftNum.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtSoftNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoftNum.Location = new System.Drawing.Point(7, 255);
            this.txtSoftNum.Margin = new System.Windows.Forms.Padding(2);
            this.txtSoftNum.Name = "txtSoftNum";
            this.txtSoftNum.ReadOnly = true;
            this.txtSoftNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSoftNum.Size = new System.Drawing.Size(97, 24);
            this.txtSoftNum.TabIndex = 103;
            this.txtSoftNum.TabStop = false;
            this.txtSoftNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Label19.Location = new System.Drawing.Point(108, 233);
            this.Label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(27, 17);
            this.Label19.TabIndex = 88;
            this.Label19.Text = "SN";
            // 
            // txtSerNum
            // 
            this.txtSerNum.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtSerNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerNum.Location = new System.Drawing.Point(7, 228);
            this.txtSerNum.Margin = new System.Windows.Forms.Padding(2);
            this.txtSerNum.Name = "txtSerNum";
            this.txtSerNum.ReadOnly = true;
            this.txtSerNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSerNum.Size = new System.Drawing.Size(97, 24);
            this.txtSerNum.TabIndex = 102;
            this.txtSerNum.TabStop = false;
            this.txtSerNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtModel
            // 
            this.txtModel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtModel.Location = new System.Drawing.Point(7, 201);
            this.txtModel.Margin = new System.Windows.Forms.Padding(2);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtModel.Size = new System.Drawing.Size(97, 24);
            this.txtModel.TabIndex = 101;
            this.txtModel.TabStop = false;
            this.txtModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSecUnits
            // 
            this.lblSecUnits.AutoSize = true;
            this.lblSecUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecUnits.Location = new System.Drawing.Point(110, 61);
            this.lblSecUnits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSecUnits.Name = "lblSecUnits";
            this.lblSecUnits.Size = new System.Drawing.Size(25, 16);
            this.lblSecUnits.TabIndex = 39;
            this.lblSecUnits.Text = "Pa";
            // 
            // lblPriUnits
            // 
            this.lblPriUnits.AutoSize = true;
            this.lblPriUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriUnits.Location = new System.Drawing.Point(108, 25);
            this.lblPriUnits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPriUnits.Name = "lblPriUnits";
            this.lblPriUnits.Size = new System.Drawing.Size(64, 25);
            this.lblPriUnits.TabIndex = 38;
            this.lblPriUnits.Text = "inWC";
            // 
            // lblSecUnitsRef
            // 
            this.lblSecUnitsRef.AutoSize = true;
            this.lblSecUnitsRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecUnitsRef.Location = new System.Drawing.Point(108, 169);
            this.lblSecUnitsRef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSecUnitsRef.Name = "lblSecUnitsRef";
            this.lblSecUnitsRef.Size = new System.Drawing.Size(25, 17);
            this.lblSecUnitsRef.TabIndex = 43;
            this.lblSecUnitsRef.Text = "Pa";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Label18.Location = new System.Drawing.Point(108, 206);
            this.Label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(46, 17);
            this.Label18.TabIndex = 85;
            this.Label18.Text = "Model";
            // 
            // LED1
            // 
            this.LED1.AutoSize = true;
            this.LED1.Location = new System.Drawing.Point(190, 13);
            this.LED1.Margin = new System.Windows.Forms.Padding(2);
            this.LED1.Name = "LED1";
            this.LED1.Size = new System.Drawing.Size(14, 13);
            this.LED1.TabIndex = 35;
            this.LED1.UseVisualStyleBackColor = true;
            // 
            // pOut_Sec
            // 
            this.pOut_Sec.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pOut_Sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pOut_Sec.Location = new System.Drawing.Point(7, 55);
            this.pOut_Sec.Margin = new System.Windows.Forms.Padding(2);
            this.pOut_Sec.Name = "pOut_Sec";
            this.pOut_Sec.ReadOnly = true;
            this.pOut_Sec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pOut_Sec.Size = new System.Drawing.Size(97, 26);
            this.pOut_Sec.TabIndex = 29;
            this.pOut_Sec.TabStop = false;
            this.pOut_Sec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Label17.Location = new System.Drawing.Point(110, 91);
            this.Label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(73, 17);
            this.Label17.TabIndex = 82;
            this.Label17.Text = "Temp (°C)";
            // 
            // lblPriUnitsRef
            // 
            this.lblPriUnitsRef.AutoSize = true;
            this.lblPriUnitsRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriUnitsRef.Location = new System.Drawing.Point(109, 139);
            this.lblPriUnitsRef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPriUnitsRef.Name = "lblPriUnitsRef";
            this.lblPriUnitsRef.Size = new System.Drawing.Size(41, 17);
            this.lblPriUnitsRef.TabIndex = 42;
            this.lblPriUnitsRef.Text = "inWC";
            // 
            // pOut_Pri
            // 
            this.pOut_Pri.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pOut_Pri.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pOut_Pri.HideSelection = false;
            this.pOut_Pri.Location = new System.Drawing.Point(7, 19);
            this.pOut_Pri.Margin = new System.Windows.Forms.Padding(2);
            this.pOut_Pri.Name = "pOut_Pri";
            this.pOut_Pri.ReadOnly = true;
            this.pOut_Pri.Size = new System.Drawing.Size(97, 31);
            this.pOut_Pri.TabIndex = 28;
            this.pOut_Pri.TabStop = false;
            this.pOut_Pri.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTemperature
            // 
            this.txtTemperature.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTemperature.Location = new System.Drawing.Point(7, 87);
            this.txtTemperature.Margin = new System.Windows.Forms.Padding(2);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.ReadOnly = true;
            this.txtTemperature.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTemperature.Size = new System.Drawing.Size(97, 24);
            this.txtTemperature.TabIndex = 81;
            this.txtTemperature.TabStop = false;
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pRef_Pri
            // 
            this.pRef_Pri.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pRef_Pri.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pRef_Pri.HideSelection = false;
            this.pRef_Pri.Location = new System.Drawing.Point(7, 134);
            this.pRef_Pri.Margin = new System.Windows.Forms.Padding(2);
            this.pRef_Pri.Name = "pRef_Pri";
            this.pRef_Pri.ReadOnly = true;
            this.pRef_Pri.Size = new System.Drawing.Size(97, 26);
            this.pRef_Pri.TabIndex = 40;
            this.pRef_Pri.TabStop = false;
            this.pRef_Pri.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pRef_Sec
            // 
            this.pRef_Sec.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pRef_Sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pRef_Sec.Location = new System.Drawing.Point(7, 164);
            this.pRef_Sec.Margin = new System.Windows.Forms.Padding(2);
            this.pRef_Sec.Name = "pRef_Sec";
            this.pRef_Sec.ReadOnly = true;
            this.pRef_Sec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pRef_Sec.Size = new System.Drawing.Size(97, 26);
            this.pRef_Sec.TabIndex = 41;
            this.pRef_Sec.TabStop = false;
            this.pRef_Sec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonPause
            // 
            this.buttonPause.Location = new System.Drawing.Point(393, 11);
            this.buttonPause.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(77, 64);
            this.buttonPause.TabIndex = 108;
            this.buttonPause.Text = "Pause";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(533, 300);
            this.PictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(152, 86);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 111;
            this.PictureBox1.TabStop = false;
            // 
            // boxFile
            // 
            this.boxFile.Controls.Add(this.chkSimple);
            this.boxFile.Controls.Add(this.comboDelimiter);
            this.boxFile.Controls.Add(this.checkSaveFile);
            this.boxFile.Controls.Add(this.saveFileName);
            this.boxFile.Controls.Add(this.Label7);
            this.boxFile.Controls.Add(this.saveRootDIR);
            this.boxFile.Controls.Add(this.Label11);
            this.boxFile.Controls.Add(this.Label6);
            this.boxFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.boxFile.Location = new System.Drawing.Point(11, 341);
            this.boxFile.Margin = new System.Windows.Forms.Padding(2);
            this.boxFile.Name = "boxFile";
            this.boxFile.Padding = new System.Windows.Forms.Padding(2);
            this.boxFile.Size = new System.Drawing.Size(330, 109);
            this.boxFile.TabIndex = 105;
            this.boxFile.TabStop = false;
            this.boxFile.Text = "Output File";
            // 
            // chkSimple
            // 
            this.chkSimple.AutoSize = true;
            this.chkSimple.Location = new System.Drawing.Point(84, 21);
            this.chkSimple.Name = "chkSimple";
            this.chkSimple.Size = new System.Drawing.Size(78, 17);
            this.chkSimple.TabIndex = 1;
            this.chkSimple.Text = "Basic Data";
            this.chkSimple.UseVisualStyleBackColor = true;
            // 
            // comboDelimiter
            // 
            this.comboDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDelimiter.FormattingEnabled = true;
            this.comboDelimiter.Location = new System.Drawing.Point(168, 19);
            this.comboDelimiter.Margin = new System.Windows.Forms.Padding(2);
            this.comboDelimiter.Name = "comboDelimiter";
            this.comboDelimiter.Size = new System.Drawing.Size(72, 21);
            this.comboDelimiter.TabIndex = 2;
            // 
            // checkSaveFile
            // 
            this.checkSaveFile.AutoSize = true;
            this.checkSaveFile.Checked = true;
            this.checkSaveFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSaveFile.Location = new System.Drawing.Point(8, 21);
            this.checkSaveFile.Name = "checkSaveFile";
            this.checkSaveFile.Size = new System.Drawing.Size(70, 17);
            this.checkSaveFile.TabIndex = 0;
            this.checkSaveFile.Text = "Save File";
            this.checkSaveFile.UseVisualStyleBackColor = true;
            this.checkSaveFile.CheckedChanged += new System.EventHandler(this.checkSaveFile_CheckedChanged);
            // 
            // saveFileName
            // 
            this.saveFileName.Location = new System.Drawing.Point(81, 51);
            this.saveFileName.Margin = new System.Windows.Forms.Padding(2);
            this.saveFileName.Name = "saveFileName";
            this.saveFileName.Size = new System.Drawing.Size(245, 20);
            this.saveFileName.TabIndex = 3;
            this.saveFileName.Text = "Test-01";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(25, 55);
            this.Label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(54, 13);
            this.Label7.TabIndex = 12;
            this.Label7.Text = "File Name";
            // 
            // saveRootDIR
            // 
            this.saveRootDIR.Location = new System.Drawing.Point(81, 79);
            this.saveRootDIR.Margin = new System.Windows.Forms.Padding(2);
            this.saveRootDIR.Name = "saveRootDIR";
            this.saveRootDIR.Size = new System.Drawing.Size(245, 20);
            this.saveRootDIR.TabIndex = 4;
            this.saveRootDIR.Text = "C:\\Contoso\\";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(7, 83);
            this.Label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(75, 13);
            this.Label11.TabIndex = 23;
            this.Label11.Text = "Root Directory";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(240, 23);
            this.Label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(66, 13);
            this.Label6.TabIndex = 25;
            this.Label6.Text = "File Delimiter";
            // 
            // buttonStartSample
            // 
            this.buttonStartSample.Location = new System.Drawing.Point(301, 11);
            this.buttonStartSample.Margin = new System.Windows.Forms.Padding(2);
            this.buttonStartSample.Name = "buttonStartSample";
            this.buttonStartSample.Size = new System.Drawing.Size(86, 64);
            this.buttonStartSample.TabIndex = 107;
            this.buttonStartSample.Text = "Start Sampling";
            this.buttonStartSample.UseVisualStyleBackColor = true;
            this.buttonStartSample.Click += new System.EventHandler(this.buttonStartSample_Click);
            // 
            // boxSensorControls
            // 
            this.boxSensorControls.Controls.Add(this.checkNotchEnable);
            this.boxSensorControls.Controls.Add(this.Label10);
            this.boxSensorControls.Controls.Add(this.comboFSselect);
            this.boxSensorControls.Controls.Add(this.comboBWselect);
            this.boxSensorControls.Controls.Add(this.lblFSUnits);
            this.boxSensorControls.ForeColor = System.Drawing.SystemColors.ControlText;
            this.boxSensorControls.Location = new System.Drawing.Point(11, 102);
            this.boxSensorControls.Margin = new System.Windows.Forms.Padding(2);
            this.boxSensorControls.Name = "boxSensorControls";
            this.boxSensorControls.Padding = new System.Windows.Forms.Padding(2);
            this.boxSensorControls.Size = new System.Drawing.Size(280, 106);
            this.boxSensorControls.TabIndex = 102;
            this.boxSensorControls.TabStop = false;
            this.boxSensorControls.Text = "Sensor Controls";
            // 
            // checkNotchEnable
            // 
            this.checkNotchEnable.AutoSize = true;
            this.checkNotchEnable.Checked = true;
            this.checkNotchEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkNotchEnable.Location = new System.Drawing.Point(10, 80);
            this.checkNotchEnable.Name = "checkNotchEnable";
            this.checkNotchEnable.Size = new System.Drawing.Size(116, 17);
            this.checkNotchEnable.TabIndex = 3;
            this.checkNotchEnable.Text = "Enable Notch Filter";
            this.checkNotchEnable.UseVisualStyleBackColor = true;
            this.checkNotchEnable.CheckedChanged += new System.EventHandler(this.checkNotchEnable_CheckedChanged);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(88, 53);
            this.Label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(79, 13);
            this.Label10.TabIndex = 24;
            this.Label10.Text = "Bandwidth (Hz)";
            // 
            // comboFSselect
            // 
            this.comboFSselect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboFSselect.FormattingEnabled = true;
            this.comboFSselect.Location = new System.Drawing.Point(8, 21);
            this.comboFSselect.Margin = new System.Windows.Forms.Padding(2);
            this.comboFSselect.Name = "comboFSselect";
            this.comboFSselect.Size = new System.Drawing.Size(77, 23);
            this.comboFSselect.TabIndex = 0;
            this.comboFSselect.SelectedIndexChanged += new System.EventHandler(this.comboFSselect_SelectedIndexChanged);
            // 
            // comboBWselect
            // 
            this.comboBWselect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBWselect.FormattingEnabled = true;
            this.comboBWselect.Location = new System.Drawing.Point(8, 49);
            this.comboBWselect.Margin = new System.Windows.Forms.Padding(2);
            this.comboBWselect.Name = "comboBWselect";
            this.comboBWselect.Size = new System.Drawing.Size(77, 23);
            this.comboBWselect.TabIndex = 1;
            this.comboBWselect.SelectedIndexChanged += new System.EventHandler(this.comboBWselect_SelectedIndexChanged);
            // 
            // lblFSUnits
            // 
            this.lblFSUnits.AutoSize = true;
            this.lblFSUnits.Location = new System.Drawing.Point(88, 26);
            this.lblFSUnits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFSUnits.Name = "lblFSUnits";
            this.lblFSUnits.Size = new System.Drawing.Size(93, 13);
            this.lblFSUnits.TabIndex = 22;
            this.lblFSUnits.Text = "Selected Range ()";
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel_AppStatus,
            this.ToolStripStatusLabel_CmdStatus});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 467);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(696, 22);
            this.StatusStrip1.TabIndex = 110;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // ToolStripStatusLabel_AppStatus
            // 
            this.ToolStripStatusLabel_AppStatus.Name = "ToolStripStatusLabel_AppStatus";
            this.ToolStripStatusLabel_AppStatus.Size = new System.Drawing.Size(164, 17);
            this.ToolStripStatusLabel_AppStatus.Text = "USB Status: NOT CONNECTED";
            // 
            // ToolStripStatusLabel_CmdStatus
            // 
            this.ToolStripStatusLabel_CmdStatus.Name = "ToolStripStatusLabel_CmdStatus";
            this.ToolStripStatusLabel_CmdStatus.Size = new System.Drawing.Size(124, 17);
            this.ToolStripStatusLabel_CmdStatus.Text = "Command Status: Idle";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 500;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Timer2
            // 
            this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
            // 
            // Timer3
            // 
            this.Timer3.Interval = 500;
            this.Timer3.Tick += new System.EventHandler(this.Timer3_Tick);
            // 
            // NDTabEvalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 489);
            this.Controls.Add(this.boxUserFields);
            this.Controls.Add(this.boxSample);
            this.Controls.Add(this.boxModelSelection);
            this.Controls.Add(this.version);
            this.Controls.Add(this.boxAcqMode);
            this.Controls.Add(this.buttonDelta);
            this.Controls.Add(this.groupDisplay);
            this.Controls.Add(this.buttonPause);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.boxFile);
            this.Controls.Add(this.buttonStartSample);
            this.Controls.Add(this.boxSensorControls);
            this.Controls.Add(this.StatusStrip1);
            this.Name = "NDTabEvalForm";
            this.Text = "ND Series Evaluation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NDTabEvalForm_FormClosing);
            this.Load += new System.EventHandler(this.NDTabEvalForm_Load);
            this.boxUserFields.ResumeLayout(false);
            this.boxUserFields.PerformLayout();
            this.boxSample.ResumeLayout(false);
            this.boxSample.PerformLayout();
            this.boxModelSelection.ResumeLayout(false);
            this.boxModelSelection.PerformLayout();
            this.boxAcqMode.ResumeLayout(false);
            this.boxAcqMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sampleInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DAVcounter)).EndInit();
            this.groupDisplay.ResumeLayout(false);
            this.groupDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.boxFile.ResumeLayout(false);
            this.boxFile.PerformLayout();
            this.boxSensorControls.ResumeLayout(false);
            this.boxSensorControls.PerformLayout();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.GroupBox boxUserFields;
        internal System.Windows.Forms.TextBox userField3;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox userField2;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.TextBox userField1;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.GroupBox boxSample;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox sampleNumber;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox sampleCount;
        internal System.Windows.Forms.GroupBox boxModelSelection;
        internal System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtPrtDesc;
        internal System.Windows.Forms.Label lblModelSelect;
        internal System.Windows.Forms.ComboBox comboModelSelect;
        internal System.Windows.Forms.Label version;
        internal System.Windows.Forms.GroupBox boxAcqMode;
        internal System.Windows.Forms.CheckBox checkAutoDAV;
        internal System.Windows.Forms.RadioButton radioSyncMode;
        internal System.Windows.Forms.RadioButton radioAsyncMode;
        internal System.Windows.Forms.NumericUpDown sampleInterval;
        internal System.Windows.Forms.Label lblDAVDivisor;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.NumericUpDown DAVcounter;
        internal System.Windows.Forms.Button buttonDelta;
        internal System.Windows.Forms.GroupBox groupDisplay;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TextBox txtSoftNum;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox txtSerNum;
        internal System.Windows.Forms.TextBox txtModel;
        internal System.Windows.Forms.Label lblSecUnits;
        internal System.Windows.Forms.Label lblPriUnits;
        internal System.Windows.Forms.Label lblSecUnitsRef;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.RadioButton LED1;
        internal System.Windows.Forms.TextBox pOut_Sec;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label lblPriUnitsRef;
        internal System.Windows.Forms.TextBox pOut_Pri;
        internal System.Windows.Forms.TextBox txtTemperature;
        internal System.Windows.Forms.TextBox pRef_Pri;
        internal System.Windows.Forms.TextBox pRef_Sec;
        internal System.Windows.Forms.Button buttonPause;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.GroupBox boxFile;
        internal System.Windows.Forms.CheckBox chkSimple;
        internal System.Windows.Forms.ComboBox comboDelimiter;
        internal System.Windows.Forms.CheckBox checkSaveFile;
        internal System.Windows.Forms.TextBox saveFileName;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox saveRootDIR;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Button buttonStartSample;
        internal System.Windows.Forms.GroupBox boxSensorControls;
        internal System.Windows.Forms.CheckBox checkNotchEnable;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.ComboBox comboFSselect;
        internal System.Windows.Forms.ComboBox comboBWselect;
        internal System.Windows.Forms.Label lblFSUnits;
        internal System.Windows.Forms.StatusStrip StatusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel_AppStatus;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel_CmdStatus;
        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.Timer Timer2;
        internal System.Windows.Forms.Timer Timer3;

    }
}
