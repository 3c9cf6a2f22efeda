/*
 * Runs the analyzer command for the current calibration step. The step is read from
 * calibrationStepList at calibrationStepIndex, and INIT is used if there is none. The tab control
 * stays disabled while the command is sent, and the SAVE step either finishes the calibration or
 * prepares the next collection method. Any COMException stops the run.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BrateLor;

namespace GenericManufacturingTest
{
    public partial class FormCalibrate : Form
    {
        private void completeStep()
        {
            // INIT is the fallback when the list is null or the index is past its end; no case
            // handles INIT, so nothing is sent to the analyzer.
            calibrationStepEnum currentStep = calibrationStepEnum.INIT;
            if (calibrationStepList != null &&
                calibrationStepIndex < calibrationStepList.Count)
            {
                currentStep = calibrationStepList[calibrationStepIndex];
            }
            // Disabled for the length of the analyzer calls so the user cannot switch tabs
            // mid-acquisition; re-enabled at the end of the method.
            tabControl.Enabled = false;
            try
            {
                // For the S2 and S4 families the acquire subclass is set to 1 before every step,
                // before the step-specific setAcquireSubclass calls.
                if (Program.vna.family == VnaFamilyEnum.S2 ||
                    Program.vna.family == VnaFamilyEnum.S4)
                {
                    Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.
                        ACQuire.SUBClass = 1;
                }
                // Each case writes one acquisition property on the current channel. The value
                // written is the port number, or a port pair for thru measurements.
                switch (currentStep)
                {
                    case calibrationStepEnum.PORT_1_OPEN:
                        setAcquireSubclass(1);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.OPEN = 1;
                        break;
                    case calibrationStepEnum.PORT_1_SHORT:
                        setAcquireSubclass(1);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.SHORt = 1;
                        break;
                    case calibrationStepEnum.PORT_1_LOAD:
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.LOAD = 1;
                        break;
                    // The port pair is {2, 1} here and {1, 2} for PORT_2_TO_1_THRU, so the array
                    // order encodes the direction.
                    case calibrationStepEnum.PORT_1_TO_2_THRU:
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.THRU = new long[] { 2, 1 };
                        break;
                    case calibrationStepEnum.PORT_2_OPEN:
                        setAcquireSubclass(2);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.OPEN = 2;
                        break;
                    case calibrationStepEnum.PORT_2_SHORT:
                        setAcquireSubclass(2);
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.SHORt = 2;
                        break;
                    case calibrationStepEnum.PORT_2_LOAD:
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.LOAD = 2;
                        break;
                    case calibrationStepEnum.PORT_2_TO_1_THRU:
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.THRU = new long[] { 1, 2 };
                        break;
                    // Acquires both thru directions in sequence, first {2, 1} and then {1, 2}, the
                    // same writes as the two single-direction cases.
                    case calibrationStepEnum.FULL_2_PORT_THRU:
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.THRU = new long[] { 2, 1 };
                        Program.vna.app.SCPI.SENSe[channel].CORRection.
                            COLLect.ACQuire.THRU = new long[] { 1, 2 };
                        break;
                    case calibrationStepEnum.SAVE:
                        // The value read is discarded; only the act of reading the SAVE property
                        // is wanted.
                        _ = Program.vna.app.SCPI.
                            SENSe[channel].CORRection.COLLect.SAVE;
                        // After the save, the last step ends the calibration. Otherwise the
                        // calibration type selects the next method: SOLT1 on port 2 for the
                        // ports-1-and-2 one-port type, or a response thru {2, 1} for the
                        // port-2-plus-thru type. Any other type sets nothing.
                        if (isLastStep)
                        {
                            finished();
                        }
                        else if (
                            WorkOrder.DeviceSpecification.CalibrationType ==
                            DeviceSpecification.CalibrationTypesEnum.
                            FULL_1_PORT_CALIBRATION_PORTS_1_AND_2)
                        {
                            Program.vna.app.SCPI.SENSe[channel].CORRection.
                                COLLect.METHod.SOLT1 = 2;
                        }
                        else if (
                            WorkOrder.DeviceSpecification.CalibrationType ==
                            DeviceSpecification.CalibrationTypesEnum.
                            FULL_1_PORT_CALIBRATION_PORT_2_PLUS_PORT_1_TO_2_THRU
                            )
                        {
                            Program.vna.app.SCPI.SENSe[channel].CORRection.
                                COLLect.METHod.RESPonse.THRU =
                                new long[] { 2, 1 };
                        }
                        break;
                }
            }
            catch (COMException ex)
            {
                // After the error is shown, cancel() abandons the calibration.
                ShowMessageBoxForComException(ex);
                this.cancel();
            }
            tabControl.Enabled = true;
        }
    }
}
