namespace MJPEGEventConnector
{
  partial class TfOptionsDlg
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfOptionsDlg));
      this.groupBoxCommon = new System.Windows.Forms.GroupBox();
      this.comboBoxCloseDelay = new System.Windows.Forms.ComboBox();
      this.labelCloseWindowAfter = new System.Windows.Forms.Label();
      this.checkBoxShowVideoOriginalSize = new System.Windows.Forms.CheckBox();
      this.groupBoxFreezeFrames = new System.Windows.Forms.GroupBox();
      this.buttonOpenSnapshotFolder = new System.Windows.Forms.Button();
      this.buttonSelectAutoScreenshotFolder = new System.Windows.Forms.Button();
      this.textBoxAutoScreenshotDelay = new System.Windows.Forms.TextBox();
      this.labelSekunden = new System.Windows.Forms.Label();
      this.labelNach = new System.Windows.Forms.Label();
      this.checkBoxAutoScreenshot = new System.Windows.Forms.CheckBox();
      this.labelLocation = new System.Windows.Forms.Label();
      this.textBoxScreenshotPath = new System.Windows.Forms.TextBox();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.toolTipOpenSnapshotFolder = new System.Windows.Forms.ToolTip(this.components);
      this.toolTipSelectSnapshotFolder = new System.Windows.Forms.ToolTip(this.components);
      this.groupBoxActions = new System.Windows.Forms.GroupBox();
      this.listViewActions = new System.Windows.Forms.ListView();
      this.textBoxStreamUrl = new System.Windows.Forms.TextBox();
      this.comboBoxVideoTrigger = new System.Windows.Forms.ComboBox();
      this.labelVideoTrigger = new System.Windows.Forms.Label();
      this.labelTriggerNumber = new System.Windows.Forms.Label();
      this.labelStreamUrl = new System.Windows.Forms.Label();
      this.textBoxTriggerNumber = new System.Windows.Forms.TextBox();
      this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.buttonAdd = new System.Windows.Forms.Button();
      this.buttonRemove = new System.Windows.Forms.Button();
      this.groupBoxCommon.SuspendLayout();
      this.groupBoxFreezeFrames.SuspendLayout();
      this.groupBoxActions.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxCommon
      // 
      this.groupBoxCommon.Controls.Add(this.comboBoxCloseDelay);
      this.groupBoxCommon.Controls.Add(this.labelCloseWindowAfter);
      this.groupBoxCommon.Controls.Add(this.checkBoxShowVideoOriginalSize);
      this.groupBoxCommon.Location = new System.Drawing.Point(28, 12);
      this.groupBoxCommon.Name = "groupBoxCommon";
      this.groupBoxCommon.Size = new System.Drawing.Size(575, 98);
      this.groupBoxCommon.TabIndex = 6;
      this.groupBoxCommon.TabStop = false;
      this.groupBoxCommon.Text = "_Allgemein";
      // 
      // comboBoxCloseDelay
      // 
      this.comboBoxCloseDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCloseDelay.FormattingEnabled = true;
      this.comboBoxCloseDelay.Location = new System.Drawing.Point(231, 26);
      this.comboBoxCloseDelay.Name = "comboBoxCloseDelay";
      this.comboBoxCloseDelay.Size = new System.Drawing.Size(89, 21);
      this.comboBoxCloseDelay.TabIndex = 14;
      // 
      // labelCloseWindowAfter
      // 
      this.labelCloseWindowAfter.AutoSize = true;
      this.labelCloseWindowAfter.Location = new System.Drawing.Point(6, 29);
      this.labelCloseWindowAfter.Name = "labelCloseWindowAfter";
      this.labelCloseWindowAfter.Size = new System.Drawing.Size(201, 13);
      this.labelCloseWindowAfter.TabIndex = 13;
      this.labelCloseWindowAfter.Text = "_Fenster nach Gesprächsende schließen";
      // 
      // checkBoxShowVideoOriginalSize
      // 
      this.checkBoxShowVideoOriginalSize.AutoSize = true;
      this.checkBoxShowVideoOriginalSize.Location = new System.Drawing.Point(7, 63);
      this.checkBoxShowVideoOriginalSize.Name = "checkBoxShowVideoOriginalSize";
      this.checkBoxShowVideoOriginalSize.Size = new System.Drawing.Size(181, 17);
      this.checkBoxShowVideoOriginalSize.TabIndex = 12;
      this.checkBoxShowVideoOriginalSize.Text = "_Video in Originalgröße anzeigen";
      this.checkBoxShowVideoOriginalSize.UseVisualStyleBackColor = true;
      // 
      // groupBoxFreezeFrames
      // 
      this.groupBoxFreezeFrames.Controls.Add(this.buttonOpenSnapshotFolder);
      this.groupBoxFreezeFrames.Controls.Add(this.buttonSelectAutoScreenshotFolder);
      this.groupBoxFreezeFrames.Controls.Add(this.textBoxAutoScreenshotDelay);
      this.groupBoxFreezeFrames.Controls.Add(this.labelSekunden);
      this.groupBoxFreezeFrames.Controls.Add(this.labelNach);
      this.groupBoxFreezeFrames.Controls.Add(this.checkBoxAutoScreenshot);
      this.groupBoxFreezeFrames.Controls.Add(this.labelLocation);
      this.groupBoxFreezeFrames.Controls.Add(this.textBoxScreenshotPath);
      this.groupBoxFreezeFrames.Location = new System.Drawing.Point(28, 377);
      this.groupBoxFreezeFrames.Name = "groupBoxFreezeFrames";
      this.groupBoxFreezeFrames.Size = new System.Drawing.Size(575, 111);
      this.groupBoxFreezeFrames.TabIndex = 10;
      this.groupBoxFreezeFrames.TabStop = false;
      this.groupBoxFreezeFrames.Text = "_Standbilder";
      // 
      // buttonOpenSnapshotFolder
      // 
      this.buttonOpenSnapshotFolder.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenSnapshotFolder.Image")));
      this.buttonOpenSnapshotFolder.Location = new System.Drawing.Point(539, 29);
      this.buttonOpenSnapshotFolder.Name = "buttonOpenSnapshotFolder";
      this.buttonOpenSnapshotFolder.Size = new System.Drawing.Size(27, 24);
      this.buttonOpenSnapshotFolder.TabIndex = 14;
      this.buttonOpenSnapshotFolder.Tag = "";
      this.toolTipOpenSnapshotFolder.SetToolTip(this.buttonOpenSnapshotFolder, "Ordner mit Standbildern öffnen");
      this.buttonOpenSnapshotFolder.UseVisualStyleBackColor = true;
      this.buttonOpenSnapshotFolder.Click += new System.EventHandler(this.buttonOpenSnapshotFolder_Click);
      // 
      // buttonSelectAutoScreenshotFolder
      // 
      this.buttonSelectAutoScreenshotFolder.Location = new System.Drawing.Point(509, 29);
      this.buttonSelectAutoScreenshotFolder.Name = "buttonSelectAutoScreenshotFolder";
      this.buttonSelectAutoScreenshotFolder.Size = new System.Drawing.Size(26, 24);
      this.buttonSelectAutoScreenshotFolder.TabIndex = 13;
      this.buttonSelectAutoScreenshotFolder.Tag = "";
      this.buttonSelectAutoScreenshotFolder.Text = "...";
      this.toolTipSelectSnapshotFolder.SetToolTip(this.buttonSelectAutoScreenshotFolder, "Ordner für Standbilder auswählen");
      this.buttonSelectAutoScreenshotFolder.UseVisualStyleBackColor = true;
      this.buttonSelectAutoScreenshotFolder.Click += new System.EventHandler(this.buttonSelectAutoScreenshotFolder_Click);
      // 
      // textBoxAutoScreenshotDelay
      // 
      this.textBoxAutoScreenshotDelay.Location = new System.Drawing.Point(250, 73);
      this.textBoxAutoScreenshotDelay.Name = "textBoxAutoScreenshotDelay";
      this.textBoxAutoScreenshotDelay.Size = new System.Drawing.Size(48, 20);
      this.textBoxAutoScreenshotDelay.TabIndex = 10;
      // 
      // labelSekunden
      // 
      this.labelSekunden.AutoSize = true;
      this.labelSekunden.Location = new System.Drawing.Point(303, 76);
      this.labelSekunden.Name = "labelSekunden";
      this.labelSekunden.Size = new System.Drawing.Size(62, 13);
      this.labelSekunden.TabIndex = 12;
      this.labelSekunden.Text = "_Sekunden";
      // 
      // labelNach
      // 
      this.labelNach.AutoSize = true;
      this.labelNach.Location = new System.Drawing.Point(195, 76);
      this.labelNach.Name = "labelNach";
      this.labelNach.Size = new System.Drawing.Size(37, 13);
      this.labelNach.TabIndex = 11;
      this.labelNach.Text = "_nach";
      // 
      // checkBoxAutoScreenshot
      // 
      this.checkBoxAutoScreenshot.AutoSize = true;
      this.checkBoxAutoScreenshot.Location = new System.Drawing.Point(9, 75);
      this.checkBoxAutoScreenshot.Name = "checkBoxAutoScreenshot";
      this.checkBoxAutoScreenshot.Size = new System.Drawing.Size(147, 17);
      this.checkBoxAutoScreenshot.TabIndex = 10;
      this.checkBoxAutoScreenshot.Text = "_automatisches Standbild";
      this.checkBoxAutoScreenshot.UseVisualStyleBackColor = true;
      this.checkBoxAutoScreenshot.Click += new System.EventHandler(this.checkBoxAutoScreenshot_Click);
      // 
      // labelLocation
      // 
      this.labelLocation.AutoSize = true;
      this.labelLocation.Location = new System.Drawing.Point(6, 33);
      this.labelLocation.Name = "labelLocation";
      this.labelLocation.Size = new System.Drawing.Size(138, 13);
      this.labelLocation.TabIndex = 9;
      this.labelLocation.Text = "_Speicherort für Standbilder";
      // 
      // textBoxScreenshotPath
      // 
      this.textBoxScreenshotPath.Location = new System.Drawing.Point(199, 30);
      this.textBoxScreenshotPath.Name = "textBoxScreenshotPath";
      this.textBoxScreenshotPath.Size = new System.Drawing.Size(304, 20);
      this.textBoxScreenshotPath.TabIndex = 8;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(324, 506);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 14;
      this.buttonCancel.Text = "_Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(227, 506);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 13;
      this.buttonOk.Text = "_OK";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // groupBoxActions
      // 
      this.groupBoxActions.Controls.Add(this.buttonRemove);
      this.groupBoxActions.Controls.Add(this.buttonAdd);
      this.groupBoxActions.Controls.Add(this.listViewActions);
      this.groupBoxActions.Controls.Add(this.textBoxStreamUrl);
      this.groupBoxActions.Controls.Add(this.comboBoxVideoTrigger);
      this.groupBoxActions.Controls.Add(this.labelVideoTrigger);
      this.groupBoxActions.Controls.Add(this.labelTriggerNumber);
      this.groupBoxActions.Controls.Add(this.labelStreamUrl);
      this.groupBoxActions.Controls.Add(this.textBoxTriggerNumber);
      this.groupBoxActions.Location = new System.Drawing.Point(28, 116);
      this.groupBoxActions.Name = "groupBoxActions";
      this.groupBoxActions.Size = new System.Drawing.Size(575, 255);
      this.groupBoxActions.TabIndex = 15;
      this.groupBoxActions.TabStop = false;
      this.groupBoxActions.Text = "_Aktionen";
      // 
      // listViewActions
      // 
      this.listViewActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
      this.columnHeader0,
      this.columnHeader1,
      this.columnHeader2});
      this.listViewActions.FullRowSelect = true;
      this.listViewActions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listViewActions.HideSelection = false;
      this.listViewActions.Location = new System.Drawing.Point(9, 28);
      this.listViewActions.MultiSelect = false;
      this.listViewActions.Name = "listViewActions";
      this.listViewActions.Size = new System.Drawing.Size(544, 151);
      this.listViewActions.TabIndex = 22;
      this.listViewActions.UseCompatibleStateImageBehavior = false;
      this.listViewActions.View = System.Windows.Forms.View.Details;
      this.listViewActions.SelectedIndexChanged += new System.EventHandler(this.listViewActions_SelectedIndexChanged);
      // 
      // textBoxStreamUrl
      // 
      this.textBoxStreamUrl.Location = new System.Drawing.Point(252, 213);
      this.textBoxStreamUrl.Name = "textBoxStreamUrl";
      this.textBoxStreamUrl.Size = new System.Drawing.Size(231, 20);
      this.textBoxStreamUrl.TabIndex = 16;
      // 
      // comboBoxVideoTrigger
      // 
      this.comboBoxVideoTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxVideoTrigger.FormattingEnabled = true;
      this.comboBoxVideoTrigger.Location = new System.Drawing.Point(9, 212);
      this.comboBoxVideoTrigger.Name = "comboBoxVideoTrigger";
      this.comboBoxVideoTrigger.Size = new System.Drawing.Size(121, 21);
      this.comboBoxVideoTrigger.TabIndex = 21;
      // 
      // labelVideoTrigger
      // 
      this.labelVideoTrigger.AutoSize = true;
      this.labelVideoTrigger.Location = new System.Drawing.Point(6, 195);
      this.labelVideoTrigger.Name = "labelVideoTrigger";
      this.labelVideoTrigger.Size = new System.Drawing.Size(103, 13);
      this.labelVideoTrigger.TabIndex = 20;
      this.labelVideoTrigger.Text = "_Video anzeigen bei";
      // 
      // labelTriggerNumber
      // 
      this.labelTriggerNumber.AutoSize = true;
      this.labelTriggerNumber.Location = new System.Drawing.Point(141, 196);
      this.labelTriggerNumber.Name = "labelTriggerNumber";
      this.labelTriggerNumber.Size = new System.Drawing.Size(87, 13);
      this.labelTriggerNumber.TabIndex = 19;
      this.labelTriggerNumber.Text = "_Auslösenummer";
      // 
      // labelStreamUrl
      // 
      this.labelStreamUrl.AutoSize = true;
      this.labelStreamUrl.Location = new System.Drawing.Point(249, 196);
      this.labelStreamUrl.Name = "labelStreamUrl";
      this.labelStreamUrl.Size = new System.Drawing.Size(110, 13);
      this.labelStreamUrl.TabIndex = 17;
      this.labelStreamUrl.Text = "_MJPEG Stream-URL";
      // 
      // textBoxTriggerNumber
      // 
      this.textBoxTriggerNumber.Location = new System.Drawing.Point(144, 213);
      this.textBoxTriggerNumber.Name = "textBoxTriggerNumber";
      this.textBoxTriggerNumber.Size = new System.Drawing.Size(99, 20);
      this.textBoxTriggerNumber.TabIndex = 18;
      // 
      // columnHeader0
      // 
      this.columnHeader0.Text = "_Aktion";
      this.columnHeader0.Width = 75;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "_Auslösenummer";
      this.columnHeader1.Width = 90;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "_Stream-URL";
      this.columnHeader2.Width = 362;
      // 
      // buttonAdd
      // 
      this.buttonAdd.Location = new System.Drawing.Point(489, 212);
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.Size = new System.Drawing.Size(29, 23);
      this.buttonAdd.TabIndex = 23;
      this.buttonAdd.Text = "+";
      this.buttonAdd.UseVisualStyleBackColor = true;
      this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
      // 
      // buttonRemove
      // 
      this.buttonRemove.Location = new System.Drawing.Point(524, 212);
      this.buttonRemove.Name = "buttonRemove";
      this.buttonRemove.Size = new System.Drawing.Size(29, 23);
      this.buttonRemove.TabIndex = 24;
      this.buttonRemove.Text = "-";
      this.buttonRemove.UseVisualStyleBackColor = true;
      this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
      // 
      // TfOptionsDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(626, 545);
      this.Controls.Add(this.groupBoxActions);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.groupBoxFreezeFrames);
      this.Controls.Add(this.groupBoxCommon);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TfOptionsDlg";
      this.ShowInTaskbar = false;
      this.Text = "_Einstellungen MJPEG-Eventkonnektor";
      this.Load += new System.EventHandler(this.TfOptionsDlg_Load);
      this.groupBoxCommon.ResumeLayout(false);
      this.groupBoxCommon.PerformLayout();
      this.groupBoxFreezeFrames.ResumeLayout(false);
      this.groupBoxFreezeFrames.PerformLayout();
      this.groupBoxActions.ResumeLayout(false);
      this.groupBoxActions.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox groupBoxCommon;
    private System.Windows.Forms.GroupBox groupBoxFreezeFrames;
    private System.Windows.Forms.CheckBox checkBoxAutoScreenshot;
    private System.Windows.Forms.Label labelLocation;
    private System.Windows.Forms.TextBox textBoxScreenshotPath;
    private System.Windows.Forms.TextBox textBoxAutoScreenshotDelay;
    private System.Windows.Forms.Label labelSekunden;
    private System.Windows.Forms.Label labelNach;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonSelectAutoScreenshotFolder;
    private System.Windows.Forms.CheckBox checkBoxShowVideoOriginalSize;
    private System.Windows.Forms.ComboBox comboBoxCloseDelay;
    private System.Windows.Forms.Label labelCloseWindowAfter;
    private System.Windows.Forms.Button buttonOpenSnapshotFolder;
    private System.Windows.Forms.ToolTip toolTipOpenSnapshotFolder;
    private System.Windows.Forms.ToolTip toolTipSelectSnapshotFolder;
    private System.Windows.Forms.GroupBox groupBoxActions;
    private System.Windows.Forms.ListView listViewActions;
    private System.Windows.Forms.TextBox textBoxStreamUrl;
    private System.Windows.Forms.ComboBox comboBoxVideoTrigger;
    private System.Windows.Forms.Label labelVideoTrigger;
    private System.Windows.Forms.Label labelTriggerNumber;
    private System.Windows.Forms.Label labelStreamUrl;
    private System.Windows.Forms.TextBox textBoxTriggerNumber;
    private System.Windows.Forms.ColumnHeader columnHeader0;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.Button buttonRemove;
    private System.Windows.Forms.Button buttonAdd;
  }
}
