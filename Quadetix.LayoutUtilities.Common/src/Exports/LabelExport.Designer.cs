namespace Quadetix.LayoutUtilities.Common.Exports
{
    partial class LabelExport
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
            System.Windows.Forms.GroupBox groupBox1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelExport));
            this.sensorLocation = new System.Windows.Forms.ComboBox();
            this.printMethod = new System.Windows.Forms.ComboBox();
            this.labelSensor = new System.Windows.Forms.ComboBox();
            this.stopOffset = new System.Windows.Forms.NumericUpDown();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.printMedia = new System.Windows.Forms.CheckBox();
            this.startOffset = new System.Windows.Forms.NumericUpDown();
            this.mediaHandling = new System.Windows.Forms.ComboBox();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.backupSpeed = new System.Windows.Forms.ComboBox();
            this.feedSpeed = new System.Windows.Forms.ComboBox();
            this.slewSpeed = new System.Windows.Forms.ComboBox();
            this.printSpeed = new System.Windows.Forms.ComboBox();
            this.doubleHeat = new System.Windows.Forms.ComboBox();
            this.printDarkness = new System.Windows.Forms.ComboBox();
            this.verticalOffset = new System.Windows.Forms.NumericUpDown();
            this.labelUnit4 = new System.Windows.Forms.Label();
            this.printOffset = new System.Windows.Forms.CheckBox();
            this.horizontalOffset = new System.Windows.Forms.NumericUpDown();
            this.labelUnit3 = new System.Windows.Forms.Label();
            this.csvBrowse = new System.Windows.Forms.Button();
            this.csvPath = new System.Windows.Forms.TextBox();
            this.inputDevice = new System.Windows.Forms.ComboBox();
            this.printType = new System.Windows.Forms.ComboBox();
            this.descText = new System.Windows.Forms.TextBox();
            this.registFile = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.registButton = new System.Windows.Forms.Button();
            this.quantity = new System.Windows.Forms.NumericUpDown();
            this.testButton = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox2 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox3 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox6 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label21 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label20 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox5 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox4 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox7 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label24 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label23 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label22 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox8 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startOffset)).BeginInit();
            groupBox3.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalOffset)).BeginInit();
            groupBox4.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quantity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.sensorLocation);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(this.printMethod);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(this.labelSensor);
            groupBox1.Controls.Add(label1);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // sensorLocation
            // 
            this.sensorLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensorLocation.FormattingEnabled = true;
            resources.ApplyResources(this.sensorLocation, "sensorLocation");
            this.sensorLocation.Name = "sensorLocation";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // printMethod
            // 
            this.printMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printMethod.FormattingEnabled = true;
            resources.ApplyResources(this.printMethod, "printMethod");
            this.printMethod.Name = "printMethod";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // labelSensor
            // 
            this.labelSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelSensor.FormattingEnabled = true;
            resources.ApplyResources(this.labelSensor, "labelSensor");
            this.labelSensor.Name = "labelSensor";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.stopOffset);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(this.labelUnit2);
            groupBox2.Controls.Add(this.printMedia);
            groupBox2.Controls.Add(this.startOffset);
            groupBox2.Controls.Add(this.mediaHandling);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(this.labelUnit1);
            groupBox2.Controls.Add(label4);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // stopOffset
            // 
            resources.ApplyResources(this.stopOffset, "stopOffset");
            this.stopOffset.Name = "stopOffset";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // labelUnit2
            // 
            resources.ApplyResources(this.labelUnit2, "labelUnit2");
            this.labelUnit2.Name = "labelUnit2";
            // 
            // printMedia
            // 
            resources.ApplyResources(this.printMedia, "printMedia");
            this.printMedia.Name = "printMedia";
            this.printMedia.UseVisualStyleBackColor = true;
            this.printMedia.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // startOffset
            // 
            resources.ApplyResources(this.startOffset, "startOffset");
            this.startOffset.Name = "startOffset";
            // 
            // mediaHandling
            // 
            this.mediaHandling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mediaHandling.FormattingEnabled = true;
            resources.ApplyResources(this.mediaHandling, "mediaHandling");
            this.mediaHandling.Name = "mediaHandling";
            this.mediaHandling.SelectedIndexChanged += new System.EventHandler(this.mediaHandling_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(this.backupSpeed);
            groupBox3.Controls.Add(label12);
            groupBox3.Controls.Add(this.feedSpeed);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(this.slewSpeed);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(this.printSpeed);
            groupBox3.Controls.Add(label9);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // backupSpeed
            // 
            this.backupSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backupSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.backupSpeed, "backupSpeed");
            this.backupSpeed.Name = "backupSpeed";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // feedSpeed
            // 
            this.feedSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feedSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.feedSpeed, "feedSpeed");
            this.feedSpeed.Name = "feedSpeed";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // slewSpeed
            // 
            this.slewSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slewSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.slewSpeed, "slewSpeed");
            this.slewSpeed.Name = "slewSpeed";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // printSpeed
            // 
            this.printSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.printSpeed, "printSpeed");
            this.printSpeed.Name = "printSpeed";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(this.doubleHeat);
            groupBox6.Controls.Add(label21);
            groupBox6.Controls.Add(this.printDarkness);
            groupBox6.Controls.Add(label20);
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            // 
            // doubleHeat
            // 
            this.doubleHeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doubleHeat.FormattingEnabled = true;
            resources.ApplyResources(this.doubleHeat, "doubleHeat");
            this.doubleHeat.Name = "doubleHeat";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // printDarkness
            // 
            this.printDarkness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printDarkness.FormattingEnabled = true;
            resources.ApplyResources(this.printDarkness, "printDarkness");
            this.printDarkness.Name = "printDarkness";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(this.verticalOffset);
            groupBox5.Controls.Add(label18);
            groupBox5.Controls.Add(this.labelUnit4);
            groupBox5.Controls.Add(this.printOffset);
            groupBox5.Controls.Add(this.horizontalOffset);
            groupBox5.Controls.Add(label16);
            groupBox5.Controls.Add(this.labelUnit3);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // verticalOffset
            // 
            resources.ApplyResources(this.verticalOffset, "verticalOffset");
            this.verticalOffset.Name = "verticalOffset";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // labelUnit4
            // 
            resources.ApplyResources(this.labelUnit4, "labelUnit4");
            this.labelUnit4.Name = "labelUnit4";
            // 
            // printOffset
            // 
            resources.ApplyResources(this.printOffset, "printOffset");
            this.printOffset.Name = "printOffset";
            this.printOffset.UseVisualStyleBackColor = true;
            this.printOffset.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // horizontalOffset
            // 
            resources.ApplyResources(this.horizontalOffset, "horizontalOffset");
            this.horizontalOffset.Name = "horizontalOffset";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // labelUnit3
            // 
            resources.ApplyResources(this.labelUnit3, "labelUnit3");
            this.labelUnit3.Name = "labelUnit3";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(this.csvBrowse);
            groupBox4.Controls.Add(this.csvPath);
            groupBox4.Controls.Add(this.inputDevice);
            groupBox4.Controls.Add(label15);
            groupBox4.Controls.Add(label14);
            groupBox4.Controls.Add(this.printType);
            groupBox4.Controls.Add(label13);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // csvBrowse
            // 
            resources.ApplyResources(this.csvBrowse, "csvBrowse");
            this.csvBrowse.Name = "csvBrowse";
            this.csvBrowse.UseVisualStyleBackColor = true;
            this.csvBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // csvPath
            // 
            resources.ApplyResources(this.csvPath, "csvPath");
            this.csvPath.Name = "csvPath";
            this.csvPath.ReadOnly = true;
            // 
            // inputDevice
            // 
            this.inputDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputDevice.FormattingEnabled = true;
            resources.ApplyResources(this.inputDevice, "inputDevice");
            this.inputDevice.Name = "inputDevice";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // printType
            // 
            this.printType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printType.FormattingEnabled = true;
            resources.ApplyResources(this.printType, "printType");
            this.printType.Name = "printType";
            this.printType.SelectedIndexChanged += new System.EventHandler(this.printType_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(label24);
            groupBox7.Controls.Add(this.descText);
            groupBox7.Controls.Add(label23);
            groupBox7.Controls.Add(label22);
            groupBox7.Controls.Add(label8);
            groupBox7.Controls.Add(label6);
            groupBox7.Controls.Add(this.registFile);
            groupBox7.Controls.Add(this.saveButton);
            groupBox7.Controls.Add(this.registButton);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // descText
            // 
            resources.ApplyResources(this.descText, "descText");
            this.descText.Name = "descText";
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // registFile
            // 
            resources.ApplyResources(this.registFile, "registFile");
            this.registFile.Name = "registFile";
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // registButton
            // 
            resources.ApplyResources(this.registButton, "registButton");
            this.registButton.Name = "registButton";
            this.registButton.UseVisualStyleBackColor = true;
            this.registButton.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(this.quantity);
            groupBox8.Controls.Add(label17);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            // 
            // quantity
            // 
            resources.ApplyResources(this.quantity, "quantity");
            this.quantity.Name = "quantity";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // testButton
            // 
            resources.ApplyResources(this.testButton, "testButton");
            this.testButton.Name = "testButton";
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // LabelExport
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(groupBox8);
            this.Controls.Add(groupBox7);
            this.Controls.Add(groupBox4);
            this.Controls.Add(groupBox5);
            this.Controls.Add(groupBox6);
            this.Controls.Add(groupBox3);
            this.Controls.Add(this.testButton);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LabelExport_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startOffset)).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalOffset)).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quantity)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox labelSensor;
        private System.Windows.Forms.ComboBox sensorLocation;
        private System.Windows.Forms.ComboBox printMethod;
        private System.Windows.Forms.NumericUpDown startOffset;
        private System.Windows.Forms.ComboBox mediaHandling;
        private System.Windows.Forms.CheckBox printMedia;
        private System.Windows.Forms.NumericUpDown stopOffset;
        private System.Windows.Forms.ComboBox feedSpeed;
        private System.Windows.Forms.ComboBox slewSpeed;
        private System.Windows.Forms.ComboBox printSpeed;
        private System.Windows.Forms.ComboBox backupSpeed;
        private System.Windows.Forms.ComboBox doubleHeat;
        private System.Windows.Forms.ComboBox printDarkness;
        private System.Windows.Forms.NumericUpDown verticalOffset;
        private System.Windows.Forms.CheckBox printOffset;
        private System.Windows.Forms.NumericUpDown horizontalOffset;
        private System.Windows.Forms.ComboBox inputDevice;
        private System.Windows.Forms.ComboBox printType;
        private System.Windows.Forms.TextBox csvPath;
        private System.Windows.Forms.Button csvBrowse;
        private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.Button registButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.TextBox registFile;
        private System.Windows.Forms.Label labelUnit2;
        private System.Windows.Forms.Label labelUnit1;
        private System.Windows.Forms.Label labelUnit4;
        private System.Windows.Forms.Label labelUnit3;
        private System.Windows.Forms.NumericUpDown quantity;
        private System.Windows.Forms.TextBox descText;
    }
}
