/*
 * Loads the calibration wizard: it checks that the chosen calibration type fits the connected VNA,
 * lists the calibration kits on the instrument, and builds the ordered list of steps the wizard
 * will walk through. The kit scan selects each kit slot on channel 1 in turn to read its label,
 * then puts back the kit that was selected before. The found kits, filtered by the specification's
 * kit names when that list is not empty, become the kit combo box's data. The step list and the
 * instrument's calibration method are then set from the calibration type, and the wizard state
 * fields are reset for step 0. A COMException from either instrument block shows a message, sets
 * IsCanceled and closes the form, and tabControl stays disabled while the instrument is being
 * queried.
 */
using BrateLor;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormCalibrate : Form
    {
        /// <summary>
        /// Every early exit sets IsCanceled before calling Close, so the form's closing state shows
        /// that the wizard was abandoned during load.
        /// </summary>
        private void FormCalibrate_Load(object sender, EventArgs e)
        {
            // Each calibration type in this list involves port 2. It is allowed only when the VNA
            // family is S2 or S4, and for all other families the form closes.
            if (WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.PORT_2_OPEN ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.PORT_2_SHORT ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.PORT_2_TO_1_THRU ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORTS_1_AND_2 ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORT_2 ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORT_2_PLUS_PORT_1_TO_2_THRU ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.ONE_PATH_TWO_PORT_CALIBRATION_2_TO_1 ||
                WorkOrder.DeviceSpecification.CalibrationType == DeviceSpecification.CalibrationTypesEnum.FULL_2_PORT_CALIBRATION)
            {
                if (Program.vna.family != VnaFamilyEnum.S2 &&
                    Program.vna.family != VnaFamilyEnum.S4)
                {
                    MessageBox.Show("The specified type of calibration is not compatible with the connected VNA.\n\n" +
                        "Please check the specification file.", Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The return after Close matters: without it, the handler would go on to talk
                    // to the instrument and build steps for a form that is already closing.
                    IsCanceled = true;
                    Close();
                    return;
                }
            }

            buttonPage1_Next.Focus();

            // This blocks user input while the instrument is queried. It is turned back on only if
            // the kit scan gets through without a COMException.
            tabControl.Enabled = false;

            List<calibrationKitItem> calibrationKitList = new List<calibrationKitItem>();
            // This is the number of kit slots to probe. Families not named in the switch keep this
            // default of 16, because the switch has no default case.
            int numberOfAvailableKits = 16;
            switch (Program.vna.family)
            {
                case VnaFamilyEnum.R:
                    numberOfAvailableKits = 25;
                    break;
                case VnaFamilyEnum.TR:
                    numberOfAvailableKits = 16;
                    break;
                case VnaFamilyEnum.S2:
                case VnaFamilyEnum.S4:
                    // For example, on an S2 or S4 the loop below probes slots 1 through 50.
                    numberOfAvailableKits = 50;
                    break;
            }

            try
            {
                // Selecting a slot to read its label changes the instrument's active kit, so the
                // current selection is saved here and written back after the scan.
                long currentCalSet = Program.vna.app.SCPI.SENSe[1].CORRection.COLLect.CKIT.SELect;

                // The bound is numberOfAvailableKits+1, so the last slot is included: with 25
                // kits, i runs from 1 to 25.
                for (int i = 1; i < numberOfAvailableKits+1; i++)
                {
                    try
                    {
                        Program.vna.app.SCPI.SENSe[1].CORRection.COLLect.CKIT.SELect = i;
                        string label = Program.vna.app.SCPI.SENSe[1].CORRection.COLLect.CKIT.LABel;
                        // A kit is added only when both the select and the label read succeed.
                        // Item.Index keeps the slot number, so gaps stay visible; for example,
                        // slots 1, 2 and 5 give indices 1, 2, 5.
                        calibrationKitItem item = new calibrationKitItem();
                        item.Index = i;
                        item.Label = label;
                        calibrationKitList.Add(item);
                    }
                    catch
                    {
                        // if a cal kit is not installed, an exception will be thrown
                    }
                }

                // The original kit is restored whatever happened in the loop, because the inner
                // catch absorbs errors from each slot. A COMException here, or from the first
                // read, goes to the handler below.
                Program.vna.app.SCPI.SENSe[1].CORRection.COLLect.CKIT.SELect = currentCalSet;
            }
            catch (COMException exc)
            {
                ShowMessageBoxForComException(exc);
                IsCanceled = true;
                Close();
                return;
            }

            tabControl.Enabled = true;

            // An empty kit-name list in the specification means no filtering, and every kit found
            // on the instrument is offered.
            if (WorkOrder.DeviceSpecification.CalibrationKitList.Count > 0)
            {
                List<calibrationKitItem> calibrationKitListFiltered = new List<calibrationKitItem>();
                foreach (calibrationKitItem calibrationKitItem in calibrationKitList)
                {
                    foreach (string calibrationKitName in WorkOrder.DeviceSpecification.CalibrationKitList)
                    {
                        // This is a case-sensitive substring match, so "85052" also matches a
                        // label such as "85052D". A kit that matches two names is added once, and
                        // if nothing matches, the combo box is empty.
                        if (calibrationKitItem.Label.Contains(calibrationKitName))
                        {
                            calibrationKitListFiltered.Add(calibrationKitItem);
                            break;
                        }
                    }
                }
                // When filtering is applied, the combo box lists only matching kits, in the same
                // slot order as the scan.
                comboBoxPage1_CalKit.DataSource = calibrationKitListFiltered;
            }
            else
            {
                comboBoxPage1_CalKit.DataSource = calibrationKitList;
            }

            // The wizard starts at step 0 of a new, empty list. calibrationStepIndex indexes into
            // calibrationStepList, and isLastStep is cleared so that no earlier run's state
            // carries over.
            calibrationStepIndex = 0;
            calibrationStepList = new List<calibrationStepEnum>();

            // All SENSe commands below are sent to channel 1, the same channel used for the kit
            // scan.
            channel = 1;

            isLastStep = false;

            // The form is locked again while the calibration method is sent to the instrument.
            tabControl.Enabled = false;

            // create calibration step list
            try
            {
                // Each case sets the label text, appends the measurement steps in the order the
                // user will connect the standards, and then sets the calibration method on the
                // instrument. SAVE closes each group of steps.
                switch (WorkOrder.DeviceSpecification.CalibrationType)
                {
                    // NONE and any value not handled below leave the step list empty and send
                    // nothing to the instrument.
                    case DeviceSpecification.CalibrationTypesEnum.NONE:
                    default:
                        labelCalibrationType.Text = "None";
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.PORT_1_OPEN:
                        labelCalibrationType.Text = "Open (Port 1)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.RESPonse.OPEN = 1;
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.PORT_1_SHORT:
                        labelCalibrationType.Text = "Short (Port 1)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.RESPonse.SHORt = 1;
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.PORT_1_TO_2_THRU:
                        labelCalibrationType.Text = "Thru (Ports 1->2)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_TO_2_THRU);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        // The response THRU method takes a two-element port array. It is {2, 1}
                        // for the 1->2 thru and the reverse, {1, 2}, for the 2->1 thru below.
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.RESPonse.THRU = new long[] { 2, 1 };
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.PORT_2_OPEN:
                        labelCalibrationType.Text = "Open (Port 2)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.RESPonse.OPEN = 2;
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.PORT_2_SHORT:
                        labelCalibrationType.Text = "Short (Port 2)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.RESPonse.SHORt = 2;
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.PORT_2_TO_1_THRU:
                        labelCalibrationType.Text = "Thru (Ports 2->1)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_TO_1_THRU);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.RESPonse.THRU = new long[] { 1, 2 };
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORT_1:
                        labelCalibrationType.Text = "Full 1‐Port Calibration (Port 1)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        // The method is set to SOLT1 with port 1, matching the open/short/load
                        // steps on port 1.
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.SOLT1 = 1;
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORT_2:
                        labelCalibrationType.Text = "Full 1‐Port Calibration (Port 2)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.SOLT1 = 2;
                        break;
                    // This gives six steps: open, short and load on port 2, then SAVE, then the
                    // 1->2 thru, then a second SAVE. The method set here is SOLT1 on port 2.
                    case DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORT_2_PLUS_PORT_1_TO_2_THRU:
                        labelCalibrationType.Text = "Full 1‐Port Calibration (Port 2) plus Thru";
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_TO_2_THRU);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.SOLT1 = 2;
                        break;
                    // This gives eight steps: the port 1 group, then the port 2 group, each ending
                    // in its own SAVE. Only SOLT1 on port 1 is set at load time.
                    case DeviceSpecification.CalibrationTypesEnum.FULL_1_PORT_CALIBRATION_PORTS_1_AND_2:
                        labelCalibrationType.Text = "Full 1‐Port Calibration (Ports 1-2)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.SOLT1 = 1;
                        break;
                    // The enhanced-response method takes a port array, {2, 1} for the 1->2
                    // direction, after the reflection standards on port 1 and a thru.
                    case DeviceSpecification.CalibrationTypesEnum.ONE_PATH_TWO_PORT_CALIBRATION_1_TO_2:
                        labelCalibrationType.Text = "One‐Path Two‐Port Calibration (1->2)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_TO_2_THRU);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.ERESponse = new long[] { 2, 1 };
                        break;
                    case DeviceSpecification.CalibrationTypesEnum.ONE_PATH_TWO_PORT_CALIBRATION_2_TO_1:
                        labelCalibrationType.Text = "One‐Path Two‐Port Calibration (2->1)";
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_TO_1_THRU);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.ERESponse = new long[] { 1, 2 };
                        break;
                    // Seven measurements are followed by a single SAVE. The thru uses
                    // FULL_2_PORT_THRU rather than one of the one-direction thru steps, and the
                    // method is SOLT2 with ports {2, 1}.
                    case DeviceSpecification.CalibrationTypesEnum.FULL_2_PORT_CALIBRATION:
                        labelCalibrationType.Text = "Full 2-Port Calibration";
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_1_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_OPEN);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_SHORT);
                        calibrationStepList.Add(calibrationStepEnum.PORT_2_LOAD);
                        calibrationStepList.Add(calibrationStepEnum.FULL_2_PORT_THRU);
                        calibrationStepList.Add(calibrationStepEnum.SAVE);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.METHod.SOLT2 = new long[] { 2, 1 };
                        break;
                }
            }
            catch (COMException exc)
            {
                // As in the kit scan, a failure to set the method cancels the wizard, so the form
                // never shows a step list that the instrument was not set up for.
                ShowMessageBoxForComException(exc);
                IsCanceled = true;
                Close();
                return;
            }

            // This is reached only when the method was set without error, or when nothing was sent
            // because the type was NONE or unhandled.
            tabControl.Enabled = true;
        }
    }
}
