using BrateLor;
using System;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormOpenWorkOrder : Form
    {
        /// <summary>
        /// False only when the operator confirmed with OK; closing the dialog any other way leaves
        /// it true, so the caller opens no work order.
        /// </summary>
        public bool IsCanceled;
        public WorkOrder WorkOrder;

        private System.ComponentModel.IContainer components = null;
        private Label labelWorkOrderNumber;
        private TextBox textBoxWorkOrderNumber;
        private Label labelOperatorId;
        private TextBox textBoxOperatorId;
        private Label labelPartNumber;
        private TextBox textBoxPartNumber;
        private Label labelSpecificationVersion;
        private TextBox textBoxSpecificationVersion;
        private Label labelStartingSerialNumber;
        private NumericUpDown numericUpDownStartingSerialNumber;
        private Button buttonOk;
        private Button buttonCancel;

        public FormOpenWorkOrder(WorkOrder wo)
        {
            InitializeComponent();
            this.WorkOrder = wo;
            this.Text = Program.programName;
            this.IsCanceled = true;
            textBoxWorkOrderNumber.Text = wo.WorkOrderNumber;
            textBoxOperatorId.Text = wo.OperatorId;
            textBoxPartNumber.Text = wo.DeviceSpecification.PartNumber;
            textBoxSpecificationVersion.Text = wo.DeviceSpecification.SpecificationVersion;
            // Clamped to the control's range, which would otherwise throw on an out-of-range value.
            numericUpDownStartingSerialNumber.Value = Math.Min(Math.Max(wo.StartingSerialNumber, numericUpDownStartingSerialNumber.Minimum), numericUpDownStartingSerialNumber.Maximum);
            // The starting number only matters when serial numbers count up by themselves.
            numericUpDownStartingSerialNumber.Enabled = wo.DeviceSpecification.SerialNumberMode == DeviceSpecification.SerialNumberModesEnum.AUTO_INCREMENT;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            WorkOrder.StartingSerialNumber = (uint)numericUpDownStartingSerialNumber.Value;
            IsCanceled = false;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            IsCanceled = true;
            Close();
        }
    }
}
