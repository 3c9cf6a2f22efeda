/*
 * Runs one measurement pass of a device on the network analyzer reached through Program.vna and
 * records the outcome. testDevice marks the form as testing, starts a single bus-triggered sweep
 * and fails the device if any trace reports a limit failure. When saving results is enabled, it
 * also builds tab-separated value text from markers, from statistics over the points inside the
 * limit lines, from sweep settings and optionally from every point, plus matching header text when
 * the results file is empty. It then puts the analyzer back to internal continuous triggering and
 * updates the result status, attempt counters, UI and log. Finally it hands both texts to
 * saveResult and may print or save an analyzer screenshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns true only when the sweep finished without a COM error and no trace reported a
        /// limit failure. isRetest only chooses the log wording and which attempt counter is
        /// incremented.
        /// </summary>
        private bool testDevice(Boolean isRetest)
        {
            //=================================================================
            // test device
            //=================================================================
            bool isPass = false;

            // set test status
            testStatusSetFlag(TestStatusEnum.TESTING_DEVICE);

            // set test result status
            testResultStatus = TestResultStatusEnum.TESTING;

            // update gui
            updateUi();

            // print to textbox log
            if (isRetest == false)
            {
                appendToTextBoxLog("Testing Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text));
            }
            else
            {
                appendToTextBoxLog("Retesting Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text));
            }

            // do testing
            bool isResultsFileEmpty = this.isResultsFileEmpty();
            // Both strings grow across all traces and markers, and every entry ends with a tab.
            // Header text is filled only when the results file was empty before this test. Its
            // appends follow the same order as the value appends, so each header lines up with its
            // value column.
            string markerHeaderText = "";
            string markerValueText = "";
            // With the trigger source set to bus, the sweep is started by the Single read below
            // rather than by the analyzer's own trigger. The source is set back to internal after
            // the trace loop, or in the catch, so the analyzer resumes continuous sweeping on both
            // paths.
            try
            {
                //=================================================================
                // VNA SETUP
                //=================================================================
                Program.vna.app.SCPI.TRIGger.SEQuence.Source = "BUS";

                //=================================================================
                // VNA MEASURE
                //=================================================================
                // trigger a single sweep
                _ = Program.vna.app.SCPI.TRIGger.SEQuence.Single;

                // A pass is assumed here and only cleared by a failed limit test on any trace, or by
                // an analyzer error. One failing trace therefore fails the whole device.
                isPass = true;

                // read trace count of the channel
                int traceCount = Program.vna.app.SCPI.CALCulate[channel].PARameter.COUNt;

                // Trace numbers run from 1 to traceCount inclusive. Each trace must be selected
                // first, because the SELected limit and marker properties below refer to whichever
                // trace is currently selected.
                for (int traceNum = 1; traceNum <= traceCount; traceNum++)
                {
                    // select a trace
                    _ = Program.vna.app.SCPI.CALCulate[channel].PARameter[traceNum].SELect;

                    // check limit test result
                    if (Program.vna.app.SCPI.CALCulate[channel].SELected.LIMit.FAIL == true)
                    {
                        // There is no break here, so the remaining traces still add their data to
                        // the result text after a failure.
                        isPass = false;
                    }

                    // All data collection below depends on this checkbox. When it is unchecked,
                    // the value and header strings stay empty and only the pass/fail verdict is
                    // computed.
                    if (checkBoxSaveTestResults.Checked == true)
                    {
                        // x axis
                        double[] measDataXAxis = Program.vna.app.SCPI.SENSe.Frequency.Data;

                        // y axis
                        double[] measDataYAxis = Program.vna.app.SCPI.CALCulate[channel].TRACe[traceNum].DATA.FDATa;

                        // trace definition
                        string traceDefine = Program.vna.app.SCPI.CALCulate[channel].PARameter[traceNum].DEFine;

                        // Markers are numbered from 1, and each is activated before its X and Y
                        // are read. Only the first element of the marker Y array is recorded.
                        int markerCount = Program.vna.app.SCPI.CALCulate[channel].SELected.MARKer.COUNt;
                        for (int mkrNum = 1; mkrNum <= markerCount; mkrNum++)
                        {
                            // activate a marker
                            _ = Program.vna.app.SCPI.CALCulate[channel].SELected.MARKer[mkrNum].ACTivate;

                            // read marker x axis
                            double markerX = Program.vna.app.SCPI.CALCulate[channel].SELected.MARKer[mkrNum].X;

                            // read marker y axis
                            string markerY = ((double[])Program.vna.app.SCPI.CALCulate[channel].SELected.MARKer[mkrNum].Y)[0].ToString( measValueStringFormat);
                            // Marker values use measValueStringFormat and are appended in marker
                            // order for this trace.
                            markerValueText += markerY + "\t";

                            if (isResultsFileEmpty == true)
                            {
                                // The header for a marker column carries the trace number, trace
                                // definition, marker number and marker x position.
                                markerHeaderText += formatMarkerHeader(traceNum, traceDefine, mkrNum, markerX) + "\t";
                            }
                        }

                        //=================================================================
                        // VNA SPLIT DATA BASED ON LIMIT LINES
                        //=================================================================
                        // y axis values inside the limit lines
                        List<double> measDataInLimits = new List<double>();

                        // Limit lines narrow the statistics only when limit testing is on for the
                        // selected trace. Otherwise measDataInLimits stays empty and the fallback
                        // below uses every sweep point.
                        if (Program.vna.app.SCPI.CALCulate[channel].SELected.LIMit.STATe == true)
                        {
                            // limit lines
                            double[] limData = Program.vna.app.SCPI.CALCulate[channel].SELected.LIMit.DATA;

                            if (limData.Length != 0)
                            {
                                // The first entry of the limit table is the segment count, and
                                // each segment then takes five entries. Of those five, the code
                                // reads only the start and stop x values.
                                int segmentCount = (int)limData[0];

                                // x axis values inside the limit lines
                                List<double> measDataXInLimits = new List<double>();

                                for (int ii = 1; ii < segmentCount + 1; ii++)
                                {
                                    // For segment ii the start is read at 5*ii-3 and the stop at
                                    // 5*ii-2. Segment 1 therefore reads indices 2 and 3, and
                                    // segment 2 reads indices 7 and 8.
                                    double segmStart = limData[5 * ii - 3];
                                    double segmStop = limData[5 * ii - 2];

                                    // find the points closest to the segment start and stop
                                    int newLineStart = 0;
                                    // A limit x value need not fall exactly on a sweep point, so
                                    // it is snapped to the nearest frequency. A -1 result falls
                                    // back to the first point for the start and to the last point
                                    // for the stop.
                                    int closestIndex = findIndexOfClosestValue(measDataXAxis, segmStart);
                                    if (closestIndex != -1) { newLineStart = closestIndex; }

                                    int newLineStop = measDataXAxis.Length - 1;
                                    closestIndex = findIndexOfClosestValue(measDataXAxis, segmStop);
                                    if (closestIndex != -1) { newLineStop = closestIndex; }

                                    // The count is inclusive: start index 10 and stop index 20
                                    // give 11 points. It is capped at the number of sweep points,
                                    // and a stop before the start gives zero or less, so that
                                    // segment adds nothing.
                                    int selectLineCount = newLineStop - newLineStart + 1;
                                    selectLineCount = (selectLineCount > measDataXAxis.Length) ? measDataXAxis.Length : selectLineCount;
                                    for (int jj = 0; jj < selectLineCount; jj++)
                                    {
                                        // The y data holds two entries per sweep point, so the
                                        // point at x index i is read from y index 2*i. The x and y
                                        // lists are filled in step and stay index-aligned.
                                        measDataInLimits.Add(measDataYAxis[(jj + newLineStart) * 2]);
                                        measDataXInLimits.Add(measDataXAxis[jj + newLineStart]);
                                    }
                                }

                                // delete any duplicate x-axis values and cooresponding data
                                for (int ll = 0; ll < measDataXInLimits.Count; ll++)
                                {
                                    //index of first occurence of duplicate value
                                    int duplicateIndex = findDuplicateIndex(measDataXInLimits);

                                    // Adjacent segments that share an edge frequency add the same
                                    // sweep point twice, for example one segment ending at point
                                    // 20 and the next starting there. Removing the same index from
                                    // both lists keeps them aligned. Each pass of the loop removes
                                    // at most one entry.
                                    if (duplicateIndex != -1)
                                    {
                                        // remove x-axis value and y-axis value at this line number
                                        measDataInLimits.RemoveAt(duplicateIndex);
                                        measDataXInLimits.RemoveAt(duplicateIndex);
                                    }
                                }
                            }
                        }
                        if (measDataInLimits.Count == 0)
                        {
                            // no trace limits, or none that take a sweep point
                            for (int ll = 0; ll < measDataXAxis.Length; ll++)
                            {
                                // Then every sweep point counts toward the statistics,
                                // again taking the even entries of the interleaved data.
                                measDataInLimits.Add(measDataYAxis[2 * ll]);
                            }
                        }

                        //=================================================================
                        // VNA SAVE Y AXIS OF DATA
                        //=================================================================
                        double[] dataYAxis = measDataInLimits.ToArray();

                        // calculate and write max
                        double max = dataYAxis.Max();
                        // Each statistic is taken over the in-limit values, or over all points in
                        // the fallback case. They are appended in the fixed order max, min,
                        // peak-to-peak, mean, standard deviation, RMS, which is the same order as
                        // the header block below.
                        markerValueText += max.ToString( measValueStringFormat) + "\t";

                        // calculate and write min
                        double min = dataYAxis.Min();
                        markerValueText += min.ToString( measValueStringFormat) + "\t";

                        // peak-to-peak
                        double peaktopeak = max - min;
                        markerValueText += peaktopeak.ToString( measValueStringFormat) + "\t";

                        // calculate and write mean
                        double mean = dataYAxis.Average();
                        markerValueText += mean.ToString( measValueStringFormat) + "\t";

                        // calculate and write stdev
                        double stdev = Math.Sqrt(dataYAxis.Sum(val => (val - mean) * (val - mean)) / (dataYAxis.Length - 1));
                        // The standard deviation divides the summed squared deviations by count
                        // minus one, while RMS divides the sum of squares by the full count. For
                        // values 1 and 3: mean 2, stdev sqrt(2/1) ≈ 1.414, RMS sqrt(10/2) ≈ 2.236.
                        markerValueText += stdev.ToString( measValueStringFormat) + "\t";

                        // calculate and write rms
                        double rms = Math.Sqrt(dataYAxis.Sum(val => val * val) / dataYAxis.Count());
                        markerValueText += rms.ToString( measValueStringFormat) + "\t";

                        if (isResultsFileEmpty == true)
                        {
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Max") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Min") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "P-P") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Mean") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "STDEV") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "RMS") + "\t";
                        }

                        // start frequency
                        var startFreq = measDataXAxis[0];
                        // Start and stop come from the full sweep, not from the in-limit points.
                        // They use default number formatting rather than measValueStringFormat.
                        markerValueText += startFreq.ToString() + "\t";

                        // stop frequency
                        var stopFreq = measDataXAxis[measDataXAxis.Length - 1];
                        markerValueText += stopFreq.ToString() + "\t";

                        // points
                        markerValueText += measDataXAxis.Length.ToString() + "\t";

                        // frequency step
                        int freqStep = (int)Math.Round((stopFreq - startFreq) / (measDataXAxis.Length - 1), MidpointRounding.AwayFromZero);
                        // This is the average spacing between points, rounded to a whole number.
                        // For example, 1,000,000 to 3,000,000 with 201 points gives 2,000,000 /
                        // 200 = 10,000.
                        markerValueText += freqStep.ToString() + "\t";

                        if (isResultsFileEmpty == true)
                        {
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Start Freq") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Stop Freq") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Num of Pts") + "\t";
                            markerHeaderText += formatStatisticHeader(traceNum, traceDefine, "Freq Step") + "\t";
                        }

                        // Full trace output depends on the work order's device specification as
                        // well as on the checkbox. The per-point values follow this trace's
                        // statistics and sweep settings.
                        if (this.workOrder != null && this.workOrder.DeviceSpecification.IsSaveFullTraceData == true)
                        {
                            // Half the y array length is the number of sweep points, and again
                            // only the first entry of each pair is written.
                            for (int ii = 0; ii < measDataYAxis.Length / 2; ii++)
                            {
                                string traceY = measDataYAxis[ii * 2].ToString( measValueStringFormat);
                                markerValueText += traceY + "\t";
                            }

                            // One header is added per sweep point, numbered from 1 and carrying
                            // that point's frequency, in the same order as the values above.
                            if (isResultsFileEmpty == true)
                            {
                                for (int ii = 0; ii < measDataXAxis.Length; ii++)
                                {
                                    markerHeaderText += formatMeasPointHeader(traceNum, traceDefine, ii + 1, measDataXAxis[ii]) + "\t";
                                }
                            }
                        }
                    }
                }

                // set vna back to internal trigger
                Program.vna.app.SCPI.TRIGger.SEQuence.Source = "INTernal";
                // set vna to continuous
                Program.vna.app.SCPI.INITiate.CONTinuous = true;
            }
            catch (COMException comFaultVna)
            {
                // Any analyzer COM error fails the device even if every limit test so far passed,
                // and it ends data collection for the remaining traces. The partial value text
                // built up to this point is still passed to saving below.
                isPass = false;
                ShowMessageBoxForComException(comFaultVna);
                // The failure may have left bus triggering set, so the restore is attempted here.
                // A second COM error is swallowed so that the result handling after this block
                // still runs.
                try
                {
                    // set vna back to internal trigger and continuous
                    Program.vna.app.SCPI.TRIGger.SEQuence.Source = "INTernal";
                    Program.vna.app.SCPI.INITiate.CONTinuous = true;
                }
                catch (COMException)
                {
                }
            }


            // update test result status
            if (isPass == true)
            {
                testResultStatus = TestResultStatusEnum.PASS;
            }
            else
            {
                testResultStatus = TestResultStatusEnum.FAIL;
            }

            // update test attempts
            if (isRetest == false)
            {
                // First tests and retests are counted separately, matching the isRetest flag
                // chosen by the caller.
                testAttempts = testAttempts + 1;
            }
            else
            {
                retestAttempts = retestAttempts + 1;
            }

            // clear test status
            testStatusClearFlag(TestStatusEnum.TESTING_DEVICE);

            // update gui
            updateUi();

            // print to textbox log
            appendToTextBoxLog("Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text) + " - " + getStringFromTestResultStatus(testResultStatus).ToUpper());

            //=================================================================
            // save test results to csv file
            //=================================================================
            if (this.workOrder != null && checkBoxSaveTestResults.Checked == true)
            {
                // Saving happens whenever a work order exists and the checkbox is set, including
                // after a COM error, using whatever header and value text was built.
                this.saveResult(this.workOrder, testResultStatus, isRetest, markerHeaderText, markerValueText);

                // Screenshot failures in either block below are only logged and do not change the
                // pass/fail result already set.
                if (this.workOrder.DeviceSpecification.IsAutoPrintVnaScreenshot == true)
                {
                    // print a vna screenshot
                    try
                    {
                        // print the screenshot
                        _ = Program.vna.app.SCPI.HCOPy.IMMediate;
                        appendToTextBoxLog("VNA Screenshot Printed for Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text));
                    }
                    catch
                    {
                        appendToTextBoxLog("ERROR: VNA Screenshot Could Not Be Printed for Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text));
                    }
                }

                if (this.workOrder.DeviceSpecification.IsAutoSaveVnaScreenshot == true)
                {
                    // save a vna screenshot
                    try
                    {
                        // remember the current window title
                        string previousTitleText = Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.DATA;
                        // Title text and visibility are recorded before being overwritten, so the
                        // analyzer display can be put back after the image is stored.
                        bool previousTitleState = Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.STATe;

                        // show the device information in the window title
                        Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.DATA = "Part Number: " + this.workOrder.DeviceSpecification.PartNumber
                                                                    + "  Work Order: " + this.workOrder.WorkOrderNumber
                                                                    + "  Device Serial Number: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text)
                                                                    + "  Result: " + getStringFromTestResultStatus(testResultStatus).ToUpper();
                        // The title is switched on so the part number, work order, serial number
                        // and result appear in the saved image.
                        Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.STATe = true;

                        // The screenshot filename includes the serial number and the test result
                        // status alongside the folder and specification filename.
                        string screenshotFullFilename = getScreenshotFilename(this.textBoxScreenshotFolderPath.Text,
                                                                                        this.workOrder.DeviceSpecification.Filename,
                                                                                        getSerialNumberStringFromText(this.textBoxSerialNumber.Text),
                                                                                        testResultStatus);

                        // save the screenshot in color
                        string previousPaint = Program.vna.app.SCPI.HCOPy.PAINt;
                        // Color output is forced only around the image store, and the previous
                        // paint setting is written back right after it.
                        Program.vna.app.SCPI.HCOPy.PAINt = "COLor";
                        Program.vna.app.SCPI.MMEMory.STORe.IMAGe = screenshotFullFilename;
                        Program.vna.app.SCPI.HCOPy.PAINt = previousPaint;
                        appendToTextBoxLog("VNA Screenshot Saved for Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text));

                        // restore the window title
                        Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.STATe = previousTitleState;
                        // State is restored before the title text, reversing the order in which
                        // they were changed.
                        Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.DATA = previousTitleText;
                    }
                    catch
                    {
                        appendToTextBoxLog("ERROR: VNA Screenshot Could Not Be Saved for Device SN: " + getSerialNumberStringFromText(this.textBoxSerialNumber.Text));
                    }
                }
            }

            // The returned value always agrees with testResultStatus as set above.
            return isPass;
        }
    }
}
