namespace GenericManufacturingTest
{
    partial class FormCalibrate
    {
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelPage1_SelectCalKit = new System.Windows.Forms.Label();
            this.comboBoxPage1_CalKit = new System.Windows.Forms.ComboBox();
            this.pictureBoxPage1 = new System.Windows.Forms.PictureBox();
            this.buttonPage1_Next = new System.Windows.Forms.Button();
            this.buttonPage1_Cancel = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelCalibrationType = new System.Windows.Forms.Label();
            this.labelCalibrationStep = new System.Windows.Forms.Label();
            this.pictureBoxCalibrationImage = new System.Windows.Forms.PictureBox();
            this.labelCalibrationInstructionLine1 = new System.Windows.Forms.Label();
            this.labelCalibrationInstructionLine2 = new System.Windows.Forms.Label();
            this.pictureBoxPage2 = new System.Windows.Forms.PictureBox();
            this.buttonPage2_Back = new System.Windows.Forms.Button();
            this.buttonPage2_Next = new System.Windows.Forms.Button();
            this.buttonPage2_Cancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPage1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalibrationImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPage2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(584, 421);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.labelPage1_SelectCalKit);
            this.tabPage1.Controls.Add(this.comboBoxPage1_CalKit);
            this.tabPage1.Controls.Add(this.pictureBoxPage1);
            this.tabPage1.Controls.Add(this.buttonPage1_Next);
            this.tabPage1.Controls.Add(this.buttonPage1_Cancel);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(576, 412);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Calibration Kit";
            // 
            // labelPage1_SelectCalKit
            // 
            this.labelPage1_SelectCalKit.AutoSize = true;
            this.labelPage1_SelectCalKit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPage1_SelectCalKit.Location = new System.Drawing.Point(17, 20);
            this.labelPage1_SelectCalKit.Name = "labelPage1_SelectCalKit";
            this.labelPage1_SelectCalKit.Size = new System.Drawing.Size(179, 16);
            this.labelPage1_SelectCalKit.TabIndex = 0;
            this.labelPage1_SelectCalKit.Text = "&Select the Calibration Kit:";
            // 
            // comboBoxPage1_CalKit
            // 
            this.comboBoxPage1_CalKit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage1_CalKit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPage1_CalKit.FormattingEnabled = true;
            this.comboBoxPage1_CalKit.Location = new System.Drawing.Point(20, 42);
            this.comboBoxPage1_CalKit.Name = "comboBoxPage1_CalKit";
            this.comboBoxPage1_CalKit.Size = new System.Drawing.Size(536, 24);
            this.comboBoxPage1_CalKit.TabIndex = 1;
            // 
            // pictureBoxPage1
            // 
            this.pictureBoxPage1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBoxPage1.Location = new System.Drawing.Point(6, 358);
            this.pictureBoxPage1.Name = "pictureBoxPage1";
            this.pictureBoxPage1.Size = new System.Drawing.Size(564, 2);
            this.pictureBoxPage1.TabIndex = 4;
            this.pictureBoxPage1.TabStop = false;
            // 
            // buttonPage1_Next
            // 
            this.buttonPage1_Next.Location = new System.Drawing.Point(380, 372);
            this.buttonPage1_Next.Name = "buttonPage1_Next";
            this.buttonPage1_Next.Size = new System.Drawing.Size(85, 28);
            this.buttonPage1_Next.TabIndex = 2;
            this.buttonPage1_Next.Text = "&Next >";
            this.buttonPage1_Next.UseVisualStyleBackColor = true;
            this.buttonPage1_Next.Click += new System.EventHandler(this.buttonPage1_Next_Click);
            // 
            // buttonPage1_Cancel
            // 
            this.buttonPage1_Cancel.Location = new System.Drawing.Point(475, 372);
            this.buttonPage1_Cancel.Name = "buttonPage1_Cancel";
            this.buttonPage1_Cancel.Size = new System.Drawing.Size(85, 28);
            this.buttonPage1_Cancel.TabIndex = 3;
            this.buttonPage1_Cancel.Text = "&Cancel";
            this.buttonPage1_Cancel.UseVisualStyleBackColor = true;
            this.buttonPage1_Cancel.Click += new System.EventHandler(this.buttonPage1_Cancel_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.labelCalibrationType);
            this.tabPage2.Controls.Add(this.labelCalibrationStep);
            this.tabPage2.Controls.Add(this.pictureBoxCalibrationImage);
            this.tabPage2.Controls.Add(this.labelCalibrationInstructionLine1);
            this.tabPage2.Controls.Add(this.labelCalibrationInstructionLine2);
            this.tabPage2.Controls.Add(this.pictureBoxPage2);
            this.tabPage2.Controls.Add(this.buttonPage2_Back);
            this.tabPage2.Controls.Add(this.buttonPage2_Next);
            this.tabPage2.Controls.Add(this.buttonPage2_Cancel);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(576, 412);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Calibration Steps";
            // 
            // labelCalibrationType
            // 
            this.labelCalibrationType.AutoSize = true;
            this.labelCalibrationType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrationType.Location = new System.Drawing.Point(17, 12);
            this.labelCalibrationType.Name = "labelCalibrationType";
            this.labelCalibrationType.Size = new System.Drawing.Size(119, 16);
            this.labelCalibrationType.TabIndex = 4;
            this.labelCalibrationType.Text = "Calibration Type";
            // 
            // labelCalibrationStep
            // 
            this.labelCalibrationStep.AutoSize = true;
            this.labelCalibrationStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrationStep.Location = new System.Drawing.Point(17, 34);
            this.labelCalibrationStep.Name = "labelCalibrationStep";
            this.labelCalibrationStep.Size = new System.Drawing.Size(79, 16);
            this.labelCalibrationStep.TabIndex = 5;
            this.labelCalibrationStep.Text = "Step 1 of 1";
            // 
            // pictureBoxCalibrationImage
            // 
            this.pictureBoxCalibrationImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxCalibrationImage.Location = new System.Drawing.Point(20, 58);
            this.pictureBoxCalibrationImage.Name = "pictureBoxCalibrationImage";
            this.pictureBoxCalibrationImage.Size = new System.Drawing.Size(536, 236);
            this.pictureBoxCalibrationImage.TabIndex = 6;
            this.pictureBoxCalibrationImage.TabStop = false;
            // 
            // labelCalibrationInstructionLine1
            // 
            this.labelCalibrationInstructionLine1.AutoSize = true;
            this.labelCalibrationInstructionLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrationInstructionLine1.Location = new System.Drawing.Point(17, 302);
            this.labelCalibrationInstructionLine1.Name = "labelCalibrationInstructionLine1";
            this.labelCalibrationInstructionLine1.Size = new System.Drawing.Size(0, 20);
            this.labelCalibrationInstructionLine1.TabIndex = 7;
            // 
            // labelCalibrationInstructionLine2
            // 
            this.labelCalibrationInstructionLine2.AutoSize = true;
            this.labelCalibrationInstructionLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrationInstructionLine2.Location = new System.Drawing.Point(17, 330);
            this.labelCalibrationInstructionLine2.Name = "labelCalibrationInstructionLine2";
            this.labelCalibrationInstructionLine2.Size = new System.Drawing.Size(0, 16);
            this.labelCalibrationInstructionLine2.TabIndex = 8;
            // 
            // pictureBoxPage2
            // 
            this.pictureBoxPage2.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBoxPage2.Location = new System.Drawing.Point(6, 358);
            this.pictureBoxPage2.Name = "pictureBoxPage2";
            this.pictureBoxPage2.Size = new System.Drawing.Size(564, 2);
            this.pictureBoxPage2.TabIndex = 9;
            this.pictureBoxPage2.TabStop = false;
            // 
            // buttonPage2_Back
            // 
            this.buttonPage2_Back.Location = new System.Drawing.Point(285, 372);
            this.buttonPage2_Back.Name = "buttonPage2_Back";
            this.buttonPage2_Back.Size = new System.Drawing.Size(85, 28);
            this.buttonPage2_Back.TabIndex = 1;
            this.buttonPage2_Back.Text = "< &Back";
            this.buttonPage2_Back.UseVisualStyleBackColor = true;
            this.buttonPage2_Back.Click += new System.EventHandler(this.buttonPage2_Back_Click);
            // 
            // buttonPage2_Next
            // 
            this.buttonPage2_Next.Location = new System.Drawing.Point(380, 372);
            this.buttonPage2_Next.Name = "buttonPage2_Next";
            this.buttonPage2_Next.Size = new System.Drawing.Size(85, 28);
            this.buttonPage2_Next.TabIndex = 0;
            this.buttonPage2_Next.Text = "&Next >";
            this.buttonPage2_Next.UseVisualStyleBackColor = true;
            this.buttonPage2_Next.Click += new System.EventHandler(this.buttonPage2_Next_Click);
            // 
            // buttonPage2_Cancel
            // 
            this.buttonPage2_Cancel.Location = new System.Drawing.Point(475, 372);
            this.buttonPage2_Cancel.Name = "buttonPage2_Cancel";
            this.buttonPage2_Cancel.Size = new System.Drawing.Size(85, 28);
            this.buttonPage2_Cancel.TabIndex = 2;
            this.buttonPage2_Cancel.Text = "&Cancel";
            this.buttonPage2_Cancel.UseVisualStyleBackColor = true;
            this.buttonPage2_Cancel.Click += new System.EventHandler(this.buttonPage2_Cancel_Click);
            // 
            // FormCalibrate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 421);
            this.Controls.Add(this.tabControl);
            this.Name = "FormCalibrate";
            this.Text = "Calibrate";
            this.Load += new System.EventHandler(this.FormCalibrate_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPage1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalibrationImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPage2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
