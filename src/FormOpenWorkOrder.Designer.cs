namespace GenericManufacturingTest
{
    partial class FormOpenWorkOrder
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
            this.labelWorkOrderNumber = new System.Windows.Forms.Label();
            this.textBoxWorkOrderNumber = new System.Windows.Forms.TextBox();
            this.labelOperatorId = new System.Windows.Forms.Label();
            this.textBoxOperatorId = new System.Windows.Forms.TextBox();
            this.labelPartNumber = new System.Windows.Forms.Label();
            this.textBoxPartNumber = new System.Windows.Forms.TextBox();
            this.labelSpecificationVersion = new System.Windows.Forms.Label();
            this.textBoxSpecificationVersion = new System.Windows.Forms.TextBox();
            this.labelStartingSerialNumber = new System.Windows.Forms.Label();
            this.numericUpDownStartingSerialNumber = new System.Windows.Forms.NumericUpDown();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartingSerialNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWorkOrderNumber
            // 
            this.labelWorkOrderNumber.AutoSize = true;
            this.labelWorkOrderNumber.Location = new System.Drawing.Point(12, 15);
            this.labelWorkOrderNumber.Name = "labelWorkOrderNumber";
            this.labelWorkOrderNumber.Size = new System.Drawing.Size(104, 13);
            this.labelWorkOrderNumber.TabIndex = 4;
            this.labelWorkOrderNumber.Text = "Work Order Number:";
            // 
            // textBoxWorkOrderNumber
            // 
            this.textBoxWorkOrderNumber.Location = new System.Drawing.Point(150, 12);
            this.textBoxWorkOrderNumber.Name = "textBoxWorkOrderNumber";
            this.textBoxWorkOrderNumber.ReadOnly = true;
            this.textBoxWorkOrderNumber.Size = new System.Drawing.Size(180, 20);
            this.textBoxWorkOrderNumber.TabIndex = 5;
            this.textBoxWorkOrderNumber.TabStop = false;
            // 
            // labelOperatorId
            // 
            this.labelOperatorId.AutoSize = true;
            this.labelOperatorId.Location = new System.Drawing.Point(12, 41);
            this.labelOperatorId.Name = "labelOperatorId";
            this.labelOperatorId.Size = new System.Drawing.Size(65, 13);
            this.labelOperatorId.TabIndex = 6;
            this.labelOperatorId.Text = "Operator ID:";
            // 
            // textBoxOperatorId
            // 
            this.textBoxOperatorId.Location = new System.Drawing.Point(150, 38);
            this.textBoxOperatorId.Name = "textBoxOperatorId";
            this.textBoxOperatorId.ReadOnly = true;
            this.textBoxOperatorId.Size = new System.Drawing.Size(180, 20);
            this.textBoxOperatorId.TabIndex = 7;
            this.textBoxOperatorId.TabStop = false;
            // 
            // labelPartNumber
            // 
            this.labelPartNumber.AutoSize = true;
            this.labelPartNumber.Location = new System.Drawing.Point(12, 67);
            this.labelPartNumber.Name = "labelPartNumber";
            this.labelPartNumber.Size = new System.Drawing.Size(69, 13);
            this.labelPartNumber.TabIndex = 8;
            this.labelPartNumber.Text = "Part Number:";
            // 
            // textBoxPartNumber
            // 
            this.textBoxPartNumber.Location = new System.Drawing.Point(150, 64);
            this.textBoxPartNumber.Name = "textBoxPartNumber";
            this.textBoxPartNumber.ReadOnly = true;
            this.textBoxPartNumber.Size = new System.Drawing.Size(180, 20);
            this.textBoxPartNumber.TabIndex = 9;
            this.textBoxPartNumber.TabStop = false;
            // 
            // labelSpecificationVersion
            // 
            this.labelSpecificationVersion.AutoSize = true;
            this.labelSpecificationVersion.Location = new System.Drawing.Point(12, 93);
            this.labelSpecificationVersion.Name = "labelSpecificationVersion";
            this.labelSpecificationVersion.Size = new System.Drawing.Size(110, 13);
            this.labelSpecificationVersion.TabIndex = 10;
            this.labelSpecificationVersion.Text = "Specification Version:";
            // 
            // textBoxSpecificationVersion
            // 
            this.textBoxSpecificationVersion.Location = new System.Drawing.Point(150, 90);
            this.textBoxSpecificationVersion.Name = "textBoxSpecificationVersion";
            this.textBoxSpecificationVersion.ReadOnly = true;
            this.textBoxSpecificationVersion.Size = new System.Drawing.Size(180, 20);
            this.textBoxSpecificationVersion.TabIndex = 11;
            this.textBoxSpecificationVersion.TabStop = false;
            // 
            // labelStartingSerialNumber
            // 
            this.labelStartingSerialNumber.AutoSize = true;
            this.labelStartingSerialNumber.Location = new System.Drawing.Point(12, 121);
            this.labelStartingSerialNumber.Name = "labelStartingSerialNumber";
            this.labelStartingSerialNumber.Size = new System.Drawing.Size(122, 13);
            this.labelStartingSerialNumber.TabIndex = 0;
            this.labelStartingSerialNumber.Text = "&Starting Serial Number:";
            // 
            // numericUpDownStartingSerialNumber
            // 
            this.numericUpDownStartingSerialNumber.Location = new System.Drawing.Point(150, 119);
            this.numericUpDownStartingSerialNumber.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownStartingSerialNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStartingSerialNumber.Name = "numericUpDownStartingSerialNumber";
            this.numericUpDownStartingSerialNumber.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownStartingSerialNumber.TabIndex = 1;
            this.numericUpDownStartingSerialNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(174, 160);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "&OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(255, 160);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormOpenWorkOrder
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(342, 195);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.numericUpDownStartingSerialNumber);
            this.Controls.Add(this.labelStartingSerialNumber);
            this.Controls.Add(this.textBoxSpecificationVersion);
            this.Controls.Add(this.labelSpecificationVersion);
            this.Controls.Add(this.textBoxPartNumber);
            this.Controls.Add(this.labelPartNumber);
            this.Controls.Add(this.textBoxOperatorId);
            this.Controls.Add(this.labelOperatorId);
            this.Controls.Add(this.textBoxWorkOrderNumber);
            this.Controls.Add(this.labelWorkOrderNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpenWorkOrder";
            this.ShowInTaskbar = false;
            this.Text = "Open Work Order";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartingSerialNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
