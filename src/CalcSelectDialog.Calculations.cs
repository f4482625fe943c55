/*
 * Computes and shows the results of a starter dialog's two tabs: the maximum full load current
 * (FLC) tab and the model selection tab. CalculateMaxFLCResults reads the FLC tab's text boxes. It
 * corrects starts per hour and duty cycle when they cannot fit in one hour and loads the timing
 * and the selected ModelRecord's data into the shared flcCalculator. It then caps and derates the
 * returned FLC and displays the inline or inside-delta FLC, the power dissipated and the
 * altitude-adjusted line voltages. FindModel fills the shared modelFinder from the selection tab
 * and searches. CheckModelResult then keeps chkBxModelBypassed in step with the result, raising
 * ignoreModelBypassEvent around its programmatic changes. Every numeric box must hold parseable
 * text, or the parse calls throw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using WinStartLibrary;
using StarterCalculations;

namespace WinStart
{
    public partial class CalcSelectDialog : System.Windows.Forms.Form
    {

        //if derating is checked, derate
        private double calculate_FLC_if_derating(double flcResult)
        {
            // Each entry is matched as a substring of the selected item's text, so the number may
            // appear anywhere in it, not only as the whole model name.
            String[] deratedModels = { "1220", "1025", "1170", "830", "735", "625", "835", "940", "1070", "1230", "1250", "590", "667", "839", "979", "1134", "629", "564", "387", "287", "202", "503", "444", "315", "233", "163", "4400","4450","4560","4630","4710" };

            // The flag ends as "1" only when the loop breaks on a match. A non-matching entry
            // resets it to "0", and a match whose text contains "S711" leaves it unchanged.
            String derate = "0";

            foreach (String myModel in deratedModels)
            {
                if (cmbBxStarterModel.SelectedItem.ToString().Contains(myModel))
                {
                    // Any item whose text contains "S711" is never derated, even when it also
                    // contains one of the listed numbers.
                    if (cmbBxStarterModel.SelectedItem.ToString().Contains("S711")) //exclude model S7110
                    {
                    }
                    else
                    {
                        derate = "1";
                        break;
                    }
                }
                else
                {
                    derate = "0";
                }
            }
            double FLC;
            if (derate == "1")
            {
                // Only listed models go through flcCalculator.calc_derating; for all others the
                // input FLC is returned unchanged.
                FLC = flcCalculator.calc_derating(flcResult);
            }
            else
            {
                FLC = flcResult;
            }
            return FLC;
        }

        /* This function controls the display of calculated results for both
         * FLC Calculator and Starter Selection
         */
        void CalculateMaxFLCResults()
        {
            ModelRecord myModel = null;
            int bypassOption = 0;
            int maxAllowedFLC;

            //remember inside delta checkbox state
            bool insDelta = chkBxInsideDelta.Checked;
            flcCalculator.InsideDeltaChecked = insDelta;
            myModel = product.ModelList[cmbBxStarterModel.SelectedIndex];
            int dutyCycle;
            // Internally bypassed models are always bypassed. The bypass checkbox is hidden, duty
            // cycle is 0, and the FLC limit comes from max_allowed_flc_from_limits rather than
            // max_allowed_flc_nonbypass.
            if (myModel.InternalBypass == true)
            {
                maxFLCStarterBypassed = true;
                // The setter only changes the checkbox's visibility, not its Enabled state.
                MaxFLCBypassCheckBoxEnabled = false; //disable the maxFLC bypassed checkbox. we don't want to let the
                //user make the starter not-bypassed, because it is physically not possible.
                bypassOption = 1;
                dutyCycle = 0;  //for bypassed, duty cycle always 0 -> not needed, it doesn't exist in bypassed as an option
                maxAllowedFLC = (int)myModel.max_allowed_flc_from_limits;
            }
            else
            {
                chkBxBypassed.Visible = true;
                maxFLCStarterBypassed = chkBxBypassed.Checked;
                MaxFLCBypassCheckBoxEnabled = true;
                bypassOption = 0;
                dutyCycle = int.Parse(txtBxDutyCycle.Text);
                maxAllowedFLC = (int)myModel.max_allowed_flc_nonbypass;
            }
            // For a starter without internal bypass, a checked bypass box or a disabled duty cycle
            // box overrides the values set above with duty cycle 0 and the limits-based FLC cap.
            if (bypassOption == 0)
            {
                if (chkBxBypassed.Checked == true || txtBxDutyCycle.Enabled == false)
                {
                    dutyCycle = 0;  //bypass all time, duty cycle always 0
                    maxAllowedFLC = (int)myModel.max_allowed_flc_from_limits;
                }
                else
                {
                    dutyCycle = int.Parse(txtBxDutyCycle.Text);
                    maxAllowedFLC = (int)myModel.max_allowed_flc_nonbypass;
                }
            }
            // int.Parse throws FormatException on decimal or empty text. Start current is a
            // percentage read as an integer, so 350 becomes a StartRatio of 3.5.
            int startsPerHour = int.Parse(txtBxStartsPerHr.Text);
            double startCurrent = int.Parse(txtBxStartCurrent.Text);
            // duty_cycle is always the raw text value, even for bypassed starters. It drives off
            // time, the non-bypassed time between events and flcCalculator.DutyCycle, while
            // dutyCycle (0 when bypassed) is what calc_max_flc_lv2012 receives.
            int duty_cycle = int.Parse(txtBxDutyCycle.Text);
            double ambTemp = double.Parse(txtBxAmbTemp.Text);
            double StartTime = double.Parse(txtBxStartTime.Text);
            double altitude = double.Parse(txtBxAltitude.Text);
            flcCalculator.Altitude = altitude;
            double StopTime;
            // Stop time only counts when its box is enabled; otherwise it is treated as 0 s.
            if (txtBxStopTime.Enabled == true)
            {
                StopTime = double.Parse(txtBxStopTime.Text);
            }
            else
            {
                StopTime = 0;
            }
            double OffTime;

            double StartRatio = startCurrent / 100;

            // This first off time is replaced after the frequency check below, because
            // startsPerHour may change there.
            OffTime = flcCalculator.CalculateOffTime(duty_cycle, startsPerHour);

            bool showFrequencyMessage = false;

            // Warns when start plus stop time per hour fills the hour, e.g. 60 starts of 30 s
            // start and 30 s stop give 3600 s. The second test warns when less than one second per
            // start remains, e.g. 51 starts × 70 s = 3570 s leaves 30 s, which is not more than
            // 51.
            if (startsPerHour * (StartTime + StopTime) >= 3600)
            {
                showFrequencyMessage = true;
            }

            if ((3600 - ((StartTime + StopTime) * startsPerHour)) <= startsPerHour)
            {
                showFrequencyMessage = true;
            }

            if (showFrequencyMessage)
            {
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                // The new rate is the largest that leaves more than one second per start. Example:
                // start 30 s and stop 20 s give 3600 / 51 = 70.6, rounded up to 71, then 70 starts/h.
                startsPerHour = (int)Math.Ceiling(3600 / (StartTime + StopTime + 1));
                startsPerHour = startsPerHour - 1;
                // The corrected rate is written back because the FLC and power calls below read
                // starts per hour from this text box again.
                txtBxStartsPerHr.Text = startsPerHour.ToString();
            }

            OffTime = flcCalculator.CalculateOffTime(duty_cycle, startsPerHour);

            // The duty cycle check is skipped when its box is hidden. 3600 / startsPerHour is
            // integer division, so 7 starts give a 514 s period.
            if (!txtBxDutyCycle.Visible)
            {
            }
            else if (OffTime > 3600 / startsPerHour - (StartTime + StopTime))
            {
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_duty_cycle_change"));
                // Off time is cut to whatever the period leaves after start and stop, and the duty
                // cycle becomes the share of the period that is not off. Example: 10 starts give a
                // 360 s period; with 30 s start and 10 s stop, off time is 320 s and (360 − 320) ×
                // 100 / 360 = 11.1, truncated to 11%.
                OffTime = (int)(3600 / startsPerHour - StartTime - StopTime);
                double x = (3600 / startsPerHour - OffTime) * 100 / (3600 / startsPerHour);
                duty_cycle = (int)x;
                if (duty_cycle >= 100)
                    duty_cycle = 99;
                txtBxDutyCycle.Text = duty_cycle.ToString();

                OffTime = flcCalculator.CalculateOffTime(duty_cycle, startsPerHour);

                if (OffTime > 3600 / startsPerHour - (StartTime + StopTime)) //if it's still not working, try to increase duty cycle by one, so the OffTime goes down.
                {
                    // Stepping up stays inside 0 to 99, matching the cap applied just above.
                    if (duty_cycle < 99)
                    { //increase DC only if <0;99>
                        duty_cycle++;
                        txtBxDutyCycle.Text = duty_cycle.ToString();
                        OffTime = flcCalculator.CalculateOffTime(duty_cycle, startsPerHour);
                    }
                }
                // The calculation takes the corrected duty cycle, unless bypassed (duty cycle 0).
                if (dutyCycle != 0)
                    dutyCycle = duty_cycle;
            }

            // Run time is whatever remains of the period. Less than one second counts as no run
            // time, e.g. 360 − 30 − 10 − 320 = 0.
            double RunTime = 3600 / startsPerHour - StartTime - StopTime - OffTime;
            if (RunTime < 1)
                RunTime = 0;

            double TimeBetweenEvents = 0;

            // Bypassed starters split the idle time into two gaps when there is a stop, e.g. 10
            // starts, 30 s start, 10 s stop: (3600 − 400) / 20 = 160 s. Without a stop it is one
            // gap: (3600 − 300) / 10 = 330 s. Non-bypassed starters use the off share of the hour
            // per start, e.g. 40% and 10 starts: (3600 − 1440) / 10 = 216 s.
            if (maxFLCStarterBypassed == true)
            {
                if (txtBxStopTime.Enabled == true && double.Parse(txtBxStopTime.Text) != 0)
                {
                    TimeBetweenEvents = (3600 - startsPerHour * (StartTime + StopTime)) / (startsPerHour * 2);
                }
                else
                {
                    TimeBetweenEvents = (3600 - startsPerHour * (StartTime)) / (startsPerHour);
                }
            }
            else
                TimeBetweenEvents = ((3600 - duty_cycle * 3600 / 100) / startsPerHour);

            // These properties, together with the model limits below, are state the calculator
            // holds besides the explicit arguments; they must be set before the calculation calls.
            flcCalculator.StartFrequency = startsPerHour;
            flcCalculator.AmbientTemp = ambTemp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = maxFLCStarterBypassed;
            flcCalculator.StartCurrent = startCurrent;
            flcCalculator.StartRatio = StartRatio;
            flcCalculator.StartTime = StartTime;
            flcCalculator.StopTime = StopTime;
            flcCalculator.OffTime = OffTime;
            flcCalculator.RunTime = RunTime;
            flcCalculator.DutyCycle = duty_cycle;

            // The tab index is 0 for the FLC tab, 1 for the selection tab, and stays 0 for any
            // other tab.
            int tab_number = 0;
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                tab_number = 0;
            }
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
            {
                tab_number = 1;
            }

            flcCalculator.Bypass_OverLoad_Limit = myModel.bypass_overload_limit;
            flcCalculator.SCR_Risk_Factor = myModel.scr_risk_factor;
            flcCalculator.ITSM_Limit = myModel.itsm_limit;
            flcCalculator.Bypass_Carry_Limit = myModel.bypass_carry_limit;
            flcCalculator.Busbar_Carry_Limit_Externally_Bypass = myModel.busbar_carry_limit_externally_bypass;
            flcCalculator.Busbar_Carry_Limit = myModel.busbar_carry_limit;
            flcCalculator.Max_Allowed_FLC_Nonbypass = myModel.max_allowed_flc_nonbypass;
            flcCalculator.Tab_Number = tab_number;

            List<String> myModelNameList = GlobalModelNameList;
            // maxAllowedFLC is the bypass-dependent cap chosen above. Starts per hour is read
            // again from the text box, which holds the corrected value by now.
            double flcResult = flcCalculator.calc_max_flc_lv2012(myModel.ref_power, StartTime,
                StopTime, TimeBetweenEvents, startCurrent / 100, myModel.stop_scale_factor, ambTemp,
                myModel.rthjc, myModel.cthjc, myModel.rthch, myModel.cthch, myModel.rthha, myModel.cthha,
                myModel.vto, myModel.rt, myModel.tj, myModel.adjust_ratio, myModel.dtlimit, myModel.dtjmax,
                0, 0, myModel.max_current, true, cmbBxStarterModel.SelectedItem.ToString(),
                maxAllowedFLC, Convert.ToInt32(txtBxStartsPerHr.Text), tab_number,
                myModelNameList, dutyCycle, myModel.rjc1, myModel.rjc2, myModel.rjc3, myModel.rjc4,
                myModel.rjc5, myModel.cjc1, myModel.cjc2, myModel.cjc3, myModel.cjc4, myModel.cjc5, myModel.prcnt100_60c_busbar_carry_limit);

            //if inside delta is checked and the product is G3 or G4, display the flc results with a 3/2 inside delta
            if ((chkBxInsideDelta.Checked == true) && (myModel.SixWire == true))
            {
                flcCalculator.InsideDeltaChecked = true;
                lblInlineFLCResult.Text = "N/A";
                lblInlineFLCResult.Enabled = false;
                lblInsideDeltaFLC.Enabled = true;
                // The result is capped at the model's settable FLC before the 3/2 factor, e.g. a
                // cap of 100 displays 150.0. The IEC result uses the capped inline value, and
                // calculate_FLC_if_derating is not applied on this branch.
                if (flcResult > FindSettableFLC(myModel))
                {
                    flcResult = FindSettableFLC(myModel);
                }
                double insideDeltaFLC = flcResult * 3 / 2;
                lblInsideDeltaFLC.Text = insideDeltaFLC.ToString("F1");
                flcCalculator.SixWire = true;
                lblIEC947Result.Text = flcCalculator.GetIECResult(flcResult);
            }
            else
            {
                // The last numeric inline result is stored for the Select Model tab's power
                // calculation.
                if (lblInlineFLCResult.Text.Contains("N/A"))
                { //don't store the value > it was "N/A" inside delta
                }
                else
                    InlineFLCValue = lblInlineFLCResult.Text;

                // When the calculated value is above the settable FLC, the settable value is shown
                // instead. It is rounded to one decimal through an "F1" string round trip and then
                // derated. All three display branches below write the same text.
                flcCalculator.InsideDeltaChecked = false;
                if (flcResult > FindSettableFLC(myModel))
                {
                    lblInlineFLCResult.Enabled = true;
                    double newval = Convert.ToDouble(FindSettableFLC(myModel).ToString("F1"));
                    double FLC = calculate_FLC_if_derating(newval);
                    if (bypassOption == 1)//starter is always bypass - inline FLC limit is in effect
                    {
                        lblInlineFLCResult.Text = FLC.ToString("F1");
                        lblIEC947Result.Text = flcCalculator.GetIECResult(FLC);
                    }
                    else //starter not always bypassed
                    {
                        if (chkBxBypassed.Checked == true) //flc from the limits
                        {
                            lblInlineFLCResult.Text = FLC.ToString("F1");
                            lblIEC947Result.Text = flcCalculator.GetIECResult(FLC);
                        }
                        else
                        {
                            lblInlineFLCResult.Text = FLC.ToString("F1");
                            lblIEC947Result.Text = flcCalculator.GetIECResult(FLC);
                        }
                    }
                }
                else
                {
                    // Otherwise the calculated value itself is derated and shown with one decimal.
                    double myflcResult = calculate_FLC_if_derating(flcResult);
                    lblInlineFLCResult.Text = myflcResult.ToString("F1");
                    lblIEC947Result.Text = flcCalculator.GetIECResult(myflcResult);
                }
                lblInsideDeltaFLC.Text = "N/A"; //default value, get's changed if inside delta is checked!
                lblInlineFLCResult.Enabled = true;
                lblInsideDeltaFLC.Enabled = false;
                flcCalculator.SixWire = false;
            }


            double powerResult;
            String inlineText = lblInlineFLCResult.Text;
            double mFLC;
            // In inside-delta mode, where the label shows N/A, power is computed from this run's
            // inline result before the 3/2 factor.
            if (inlineText == "N/A")
            {
                mFLC = flcResult;
            }
            else
            {
                mFLC = Convert.ToDouble(inlineText);
            }


            // The displayed power is read from flcCalculator.PowerResult after this call rather
            // than from the call's return value.
            powerResult = flcCalculator.calculatePowerDissipated(myModel.ref_power, StartTime, StopTime, TimeBetweenEvents, startCurrent / 100,
                myModel.stop_scale_factor, ambTemp, myModel.rthjc, myModel.cthjc, myModel.rthch, myModel.cthch, myModel.rthha, myModel.cthha,
                myModel.vto, myModel.rt, myModel.tj, myModel.adjust_ratio, myModel.dtlimit, myModel.dtjmax,
                0, 0, myModel.max_current, true, cmbBxStarterModel.SelectedItem.ToString(),
                mFLC, Convert.ToInt32(txtBxStartsPerHr.Text), tab_number,
                myModelNameList, dutyCycle);

            powerResult = flcCalculator.PowerResult;
            lblPowerResult.Text = powerResult.ToString("F1");
            double altitudeFactor = 0;
            double voltage = 0;
            double vill = 0;
            double vfault = 0;

            // Product names are checked in this order, so the first match decides the fault
            // voltage. Example for "Basic": at 2500 m the factor is 1.13, and 690 / 1.13 = 610.6
            // is capped to 600. At 3500 m it is 690 / 1.28 = 539.1, which is kept.
            if (product.ProductName.Contains("Basic"))
            {
                altitudeFactor = calc_max_line_voltage(txtBxAltitude.Text);
                vill = 690 / altitudeFactor;
                if (vill > 600)
                    vfault = 600;
                else
                    vfault = vill;
            }
            else if (product.ProductName.Contains("1200"))
            {
                // Names containing "1200" get a fixed fault voltage with no altitude factor.
                vfault = 1200;
            }
            else if (product.ProductName.Contains("S711") && product.ProductName.Contains("Dallatia"))
            {
                altitudeFactor = calc_max_line_voltage(txtBxAltitude.Text);
                vill = 575 / altitudeFactor;
                vfault = vill;
            }
            else
            {
                altitudeFactor = calc_max_line_voltage(txtBxAltitude.Text);
                vill = 690 / altitudeFactor;
                vfault = vill;
            }

            // The V5 voltage is 575 V scaled by the altitude factor for the S711 Dallatia product
            // and 525 V for all others, e.g. 525 / 1.13 = 464.6 at 2500 m.
            if (product.ProductName.Contains("S711") && product.ProductName.Contains("Dallatia"))
            {
                altitudeFactor = calc_max_line_voltage(txtBxAltitude.Text);
                voltage = 575 / altitudeFactor;
                vill = vfault;
            }
            else
            {
                altitudeFactor = calc_max_line_voltage(txtBxAltitude.Text);
                voltage = 525 / altitudeFactor;
                vill = vfault;
            }

            // The "F" format uses the current culture's default number of decimal digits.
            lblV5maxlinevoltage_val.Text = voltage.ToString("F");
            lblV7maxlinevoltage_val.Text = vfault.ToString("F");
        }

        //this function returns the maximum line voltage the model can handle based
        //on the altitude supplied.
        private double calc_max_line_voltage(String altitude)
        {
            // Convert.ToInt32 on a string throws FormatException for text such as "1500.5". The
            // bands are half-open: below 2000 m gives 1, and [2000, 3000) gives 1.13 up to [15000,
            // 20000) giving 5.57. Any altitude of 20000 m or more returns 0.
            int altitudeMetres = Convert.ToInt32(altitude);
            double altitudeFactor = 0;
            if (altitudeMetres < 2000)
            {
                altitudeFactor = 1;
            }
            else if (altitudeMetres < 3000 && altitudeMetres >= 2000)
            {
                altitudeFactor = 1.13;
            }
            else if (altitudeMetres < 4000 && altitudeMetres >= 3000)
            {
                altitudeFactor = 1.28;
            }
            else if (altitudeMetres < 5000 && altitudeMetres >= 4000)
            {
                altitudeFactor = 1.44;
            }
            else if (altitudeMetres < 6000 && altitudeMetres >= 5000)
            {
                altitudeFactor = 1.63;
            }
            else if (altitudeMetres < 7000 && altitudeMetres >= 6000)
            {
                altitudeFactor = 1.85;
            }
            else if (altitudeMetres < 8000 && altitudeMetres >= 7000)
            {
                altitudeFactor = 2.09;
            }
            else if (altitudeMetres < 9000 && altitudeMetres >= 8000)
            {
                altitudeFactor = 2.36;
            }
            else if (altitudeMetres < 10000 && altitudeMetres >= 9000)
            {
                altitudeFactor = 2.67;
            }
            else if (altitudeMetres < 15000 && altitudeMetres >= 10000)
            {
                altitudeFactor = 3.02;
            }
            else if (altitudeMetres < 20000 && altitudeMetres >= 15000)
            {
                altitudeFactor = 5.57;
            }
            return altitudeFactor;
        }

        //this function calculates the factor based on the altitude
        private double get_carry_limit_altitude_derating_factor(string altitude)
        {
            // The same half-open altitude bands as calc_max_line_voltage, with factors falling
            // from 1 below 2000 m to 0.72 for [15000, 20000). For example, 4500 m gives 0.94, and
            // 20000 m or more returns 0.
            int altitudeMetres = Convert.ToInt32(altitude);
            double derating_factor = 0;
            if (altitudeMetres < 2000)
            {
                derating_factor = 1;
            }
            else if (altitudeMetres < 3000 && altitudeMetres >= 2000)
            {
                derating_factor = .98;
            }
            else if (altitudeMetres < 4000 && altitudeMetres >= 3000)
            {
                derating_factor = .96;
            }
            else if (altitudeMetres < 5000 && altitudeMetres >= 4000)
            {
                derating_factor = .94;
            }
            else if (altitudeMetres < 6000 && altitudeMetres >= 5000)
            {
                derating_factor = .92;
            }
            else if (altitudeMetres < 7000 && altitudeMetres >= 6000)
            {
                derating_factor = .90;
            }
            else if (altitudeMetres < 8000 && altitudeMetres >= 7000)
            {
                derating_factor = .88;
            }
            else if (altitudeMetres < 9000 && altitudeMetres >= 8000)
            {
                derating_factor = .86;
            }
            else if (altitudeMetres < 10000 && altitudeMetres >= 9000)
            {
                derating_factor = .84;
            }
            else if (altitudeMetres < 15000 && altitudeMetres >= 10000)
            {
                derating_factor = .82;
            }
            else if (altitudeMetres < 20000 && altitudeMetres >= 15000)
            {
                derating_factor = .72;
            }

            return derating_factor;
        }

        /*
         * This function controls the display of Model Results
         */
        private void FindModel()
        {
            // The search counts as bypassed for an internally bypassed selected model, or when the
            // FLC tab's chkBxBypassed is checked. The selection tab's chkBxModelBypassed is used
            // only further down.
            bool bypassed = false; //are we looking at a bypassed model?
            double stopTime = 0.0;
            int duty_cycle;
            ModelRecord myModel = product.ModelList[cmbBxStarterModel.SelectedIndex];
            ModelRecord modelResult = null;
            List<String> myModelNameList;
            NumberFormatInfo localFormat = null;

            if (myModel.InternalBypass == true)
            {
                bypassed = true;
            }
            else if (chkBxBypassed.Checked == true) //check bypassed user flag.
            {
                bypassed = true;
            }

            modelFinder.Bypassed = bypassed;
            modelFinder.SixWire = chkBxModelInsideDelta.Checked;
            // Altitude and ambient temperature must be whole numbers, or Convert.ToInt32 throws.
            modelFinder.Altitude = Convert.ToInt32(txtBxModelAltitude.Text);
            modelFinder.AmbientTemp = Convert.ToInt32(txtBxModelAmbientTemp.Text);

            // Only the decimal separator is set from GetDecimalSeparator; the other settings of a
            // new NumberFormatInfo are culture-independent.
            localFormat = new NumberFormatInfo();
            localFormat.NumberDecimalSeparator = this.GetDecimalSeparator();
            double maxFLC = double.Parse(txtBxModelFLC.Text, localFormat);
            // The value comes from the FLC tab's txtBxDutyCycle, and it must parse even when
            // txtBxModelDC is disabled and the value is then replaced by 0.
            int dutyCycleInput = int.Parse(txtBxDutyCycle.Text);
            // 0.05 A is taken off the entered FLC before the search, e.g. 100.0 becomes 99.95.
            double subFLCvalue = 0.05;
            maxFLC = maxFLC - subFLCvalue;
            modelFinder.FLC = maxFLC;

            if (txtBxModelDC.Enabled == true)
                duty_cycle = dutyCycleInput;
            else
                duty_cycle = 0;

            int tab_number=0;
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                tab_number = 0;
            }
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
            {
                tab_number = 1;
            }

            // Unlike CalculateMaxFLCResults, which passes GlobalModelNameList, this list is
            // rebuilt from product.ModelList in list order on every call.
            myModelNameList = new List<string>();

            foreach (ModelRecord m in product.ModelList)
            {
                myModelNameList.Add(m.ModelName);
            }
            modelFinder.DutyCycle = duty_cycle;
            modelFinder.TabNumber = tab_number;
            modelFinder.ModelNameList = myModelNameList;
            modelFinder.StartCurrent = Convert.ToInt32(txtBxModelStartCrrnt.Text);
            modelFinder.StartsPerHour = Convert.ToInt32(txtBxModelStartsPerHr.Text);
            // Start time must be an integer string. Stop time is parsed as a double and then
            // rounded by Convert.ToInt32 to the nearest integer, with halves going to the even
            // value, so 2.5 becomes 2.
            modelFinder.StartTime = Convert.ToInt32(txtBxModelStartTime.Text);

            if (txtBxModelStopTime.Enabled == true)
            {
                stopTime = double.Parse(txtBxModelStopTime.Text);
            }
            else
            {
                stopTime = 0;
            }

            modelFinder.StopTime = Convert.ToInt32(stopTime);
            // InputmaxFLC takes the unreduced FLC, read like maxFLC above.
            modelFinder.InputmaxFLC = double.Parse(txtBxModelFLC.Text, localFormat);

            // Same split as the bypassed case of the FLC tab, e.g. 10 starts, 30 s start and 10 s
            // stop give (3600 − 400) / 20 = 160 s. This formula is used here whether or not the
            // search is bypassed.
            if (txtBxModelStopTime.Enabled == true && double.Parse(txtBxModelStopTime.Text) != 0)
            {
                modelFinder.TimeBetweenEvents = (3600 - modelFinder.StartsPerHour * (modelFinder.StartTime + modelFinder.StopTime)) / (modelFinder.StartsPerHour * 2);
            }
            else
            {
                modelFinder.TimeBetweenEvents = (3600 - modelFinder.StartsPerHour * (modelFinder.StartTime)) / (modelFinder.StartsPerHour );
            }
            // The first search runs with the bypass state derived above; CheckModelResult then
            // adjusts chkBxModelBypassed to match its result.
            modelResult = modelFinder.FindModel();

            CheckModelResult(modelResult);

            //if a model was found and the bypassed checkbox is enabled,
            //restore the user's bypass choice and search again
            if (modelResult != null && chkBxModelBypassed.Enabled == true)
            {
                // The flag is raised only for the duration of the programmatic Checked change. The
                // search is then repeated with the user's stored bypass choice, and that second
                // result is the one displayed.
                ignoreModelBypassEvent = true;
                chkBxModelBypassed.Checked = userBypassFlagChecked;
                ignoreModelBypassEvent = false;
                modelFinder.Bypassed = userBypassFlagChecked;
                modelResult = modelFinder.FindModel();
                CheckModelResult(modelResult);
            }

            // A found model is shown in bold 12 pt black. With no match, an internally bypassed
            // selection or a checked model bypass box gives the short red message. Otherwise the
            // label is enlarged to 278 × 49 with a regular 10 pt font for dlg_no_model_cmodel.
            if (modelResult != null)
            {
                lblModelResult.Height = 20;
                lblModelResult.Width = 272;
                lblModelResult.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                lblModelResult.Text = modelResult.ModelName;
                lblModelResult.ForeColor = Color.Black;
            }
            else if (myModel.InternalBypass == true)
            {
                lblModelResult.Height = 20;
                lblModelResult.Width = 272;
                lblModelResult.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                lblModelResult.Text = FileManager.GetString("dlg_no_model");
                lblModelResult.ForeColor = Color.Red;
            }
            else if (chkBxModelBypassed.Checked == true)//bypassed model checkbox is checked.
            {
                lblModelResult.Height = 20;
                lblModelResult.Width = 272;
                lblModelResult.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                lblModelResult.Text = FileManager.GetString("dlg_no_model");
                lblModelResult.ForeColor = Color.Red;
            }
            else //if bypassed checkbox is unchecked.
            {
                lblModelResult.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                lblModelResult.Height = 49;
                lblModelResult.Width = 278;
                lblModelResult.Text = FileManager.GetString("dlg_no_model_cmodel");
                lblModelResult.ForeColor = Color.Red;
            }
        }

		void CheckModelResult(ModelRecord modelResult)
		{
		   // A null result changes nothing. For a bypassed search that found an internally
		   // bypassed model the box is checked; for a non-bypassed search it is always unchecked.
		   // Both changes are made with ignoreModelBypassEvent raised.
		   if( modelResult != null )
			{			   
			  if( modelFinder.Bypassed == true )
			   {
					if( modelResult.InternalBypass == true ) 
					{
						ignoreModelBypassEvent = true;
					  chkBxModelBypassed.Checked = true;					
					  ignoreModelBypassEvent = false;
					}
				}
			  else  //model finder bypassed is false, this is used to catch any results in lblModelResults that rely on
                     //the selection of the method finder bypassed checkbox to determine whether a model should not be checked
                     //example G3511R_LV has a bypass model number, if the bypassed checkbox is checked and you want to find
                     //a non-bypassed model, all you can get is the bypassed checkbox is force to be checked.
			   {
					 ignoreModelBypassEvent = true;
					 chkBxModelBypassed.Checked = false;					
					 ignoreModelBypassEvent = false; 			
			   }
			
			     // The box is locked for an internally bypassed result of a bypassed search.
			     // Otherwise, only when bypassedModelAvailable is true, the distributor name
			     // decides: "Non" locks the box, "1200" forces it checked and locks it, and
			     // anything else enables it. When neither condition holds, Enabled keeps its
			     // previous state.
			     if (modelResult.InternalBypass == true && modelFinder.Bypassed == true)
                  {
                        chkBxModelBypassed.Enabled = false;
                    }
                    else if (bypassedModelAvailable == true)
                    {
                        //the non-bypassed model has been checked and found, s801, s601, s501  non-bypassed models have a 
                        //internal bypass, so protect the users if G3 and G4 internal bypass are not selected
                        if (modelResult.DstrbtrProductName.Contains("Non") == true)
                        {
                            chkBxModelBypassed.Enabled = false;
                        }
                        else if (modelResult.DstrbtrProductName.Contains("1200") == true)
                        {
                            // This Checked change is made without ignoreModelBypassEvent raised,
                            // unlike the ones above.
                            chkBxModelBypassed.Checked = true;
                            chkBxModelBypassed.Enabled = false;
                        }
                        else
                        {
                            chkBxModelBypassed.Enabled = true;
                        }
                    }

                }

        }

        /// <summary>
        /// Write-only property: true shows chkBxBypassed and false hides it; nothing else on the
        /// checkbox changes.
        /// </summary>
        private bool MaxFLCBypassCheckBoxEnabled
        {
            set
            {
                if( value )
                {
                  chkBxBypassed.Visible = true;
                }
                else
                {
                  chkBxBypassed.Visible = false;
                }
            }
        }

        /// <summary>
        /// Plain accessor over validateKey, with no checks on get or set.
        /// </summary>
        private Keys ValidateKey
        {
            get
            {
                return validateKey;
            }
            set
            {
                validateKey = value;
            }
        }
    }
}
