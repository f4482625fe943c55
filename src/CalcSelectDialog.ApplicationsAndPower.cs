/*
 * Links the dialog's max FLC tab and select-model tab through shared inputs, application presets
 * and a power-dissipation calculation. When an application is picked, the start time, start
 * current and stop time are loaded from an ApplicationRecord, using one of four current bands. If
 * ValidateTextBox rejects a loaded value, the combo box goes back to the index saved before the
 * change. Leave handlers copy each input to the matching control on the other tab. The two power
 * handlers parse the select-model inputs, correct an impossible starts-per-hour value, set
 * properties on the shared flcCalculator and show PowerResultSelectModel. On load, substring
 * matches on the distributor name set label prefixes, hide controls, and for one distributor
 * pre-fill values from an exported text file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using StarterCalculations;
using WinStartLibrary;
using System.Globalization;

namespace WinStart
{
    /// <summary>
    /// CalcSelectDialog class - Max FLC calculation and model selection dialog
    /// </summary>
    public partial class CalcSelectDialog : Form
    {
        
        /// <summary>
        /// Returns the text of the selected voltage range item only when voltageRangeSupported is
        /// set, and null otherwise. The combo box must have a selection when support is on, because
        /// indexing Items with -1 throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetSelectModelVoltageRangeText()
        {
            string voltageRange = null;

            voltageRange = null;

            if (voltageRangeSupported)
            {
                voltageRange = comboBoxVoltagesSelectModel.Items[comboBoxVoltagesSelectModel.SelectedIndex].ToString();
            }

            return voltageRange;
        }
        /// <summary>
        /// Loads the chosen application's preset values into the select-model tab. It runs only
        /// after the dialog is displayed and when the product has applications. Each field is
        /// written only if its text differs from the record value, then validated. On the first
        /// rejected field the application combo is reverted, a warning is shown and the method
        /// returns, so later fields keep their old text.
        /// </summary>
        public void SetModelApplicationValues()
        {
            int app_timereference;
            ApplicationRecord app_record = null;
            double inline_flc;
            System.Globalization.NumberFormatInfo provider = null;

            // Get the record from the product file instance
            if (dialogDisplayed == true && product.Applications != null)
            {
                // The combo index is also used to index the applications list, so the two must
                // stay in the same order.
                selectModelApplicationName = comboBoxApplications.Items[comboBoxApplications.SelectedIndex].ToString();
                app_record = applications[comboBoxApplications.SelectedIndex];

                //Set FLC to check against	
                provider = new System.Globalization.NumberFormatInfo();

                // The typed FLC is parsed with the separator chosen from the current culture.
                // Empty or non-numeric text makes double.Parse throw a FormatException.
                provider.NumberDecimalSeparator = GetDecimalSeparator();

                inline_flc = double.Parse(txtBxModelFLC.Text, provider);
                // This 0 survives only if no band test matches. For a parsed double that happens
                // only with NaN, because the four ranges cover every other value.
                app_timereference = 0;
                // The inline FLC picks which of four current bands of application values to use:
                // below 60 A, 60–199 A, 200–584 A, above 584 A.
                if (inline_flc < 60.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_60A;
                }
                else if (inline_flc >= 60.0 && inline_flc < 200.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_60_199A;
                }
                else if (inline_flc >= 200.0 && inline_flc <= 584.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_200_584A;
                }
                else if (inline_flc > 584.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_584A;
                }



                // Set the start time, current and duty cycle to the values in the recordset
                if (txtBxModelStartTime.Text != app_record.StartTimeValues[app_timereference].ToString())
                {
                    // Skipping the write when the text already matches avoids a needless
                    // validation, so an unchanged field can never trigger the revert path below.
                    txtBxModelStartTime.Text = app_record.StartTimeValues[app_timereference].ToString();
                    ValidateTextBox(txtBxModelStartTime);

                    // The flag is read right after ValidateTextBox. When it is false, the combo
                    // goes back to the index saved by its Click handler, and the warning names the
                    // restored item.
                    if (checkModelStartTimeApplication == false)
                    {
                        comboBoxApplications.SelectedIndex = preIndexApplication;

                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxApplications.SelectedItem.ToString());

                        // Returning here leaves start current and stop time untouched after a
                        // rejected start time.
                        return;
                    }
                }
                if (txtBxModelStartCrrnt.Text != app_record.StartCurrentValues[app_timereference].ToString())
                {
                    txtBxModelStartCrrnt.Text = app_record.StartCurrentValues[app_timereference].ToString();
                    ValidateTextBox(txtBxModelStartCrrnt);

                    if (checkModelStartCrrntApplication == false)
                    {
                        comboBoxApplications.SelectedIndex = preIndexApplication;

                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxApplications.SelectedItem.ToString());

                        return;
                    }
                }
                // Stop time is applied only when the record holds a value above -1, so a -1 entry
                // leaves the current stop-time text as it is.
                if (app_record.StopTimeValues[app_timereference] > -1)
                {
                    if (txtBxModelStopTime.Text != app_record.StopTimeValues[app_timereference].ToString())
                    {
                        txtBxModelStopTime.Text = app_record.StopTimeValues[app_timereference].ToString();
                        ValidateTextBox(txtBxModelStopTime);

                        // This is the last field, so no return is needed after the revert.
                        if (checkModelStopTimeApplication == false)
                        {
                            comboBoxApplications.SelectedIndex = preIndexApplication;

                            WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxApplications.SelectedItem.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Chooses "," or "." as the decimal separator by a case-sensitive substring test of each
        /// listed code against CultureInfo.CurrentCulture.Name. For example, "de-DE" contains "DE"
        /// and gives ",", while "en-US" matches nothing and gives ".". Because the test is
        /// case-sensitive, the lowercase language part never matches, so "fr-CA" gives ".".
        /// </summary>
        public string GetDecimalSeparator()
        {
            string[] separatorCommaCountries = null;
            int i;
            string decimalSeparator;
            string countryCode;

            countryCode = null;
            decimalSeparator = null;

            // The array size in the declaration must equal the number of initializer entries or
            // the code does not compile, so the list always holds exactly 66 codes.
            separatorCommaCountries = new string[66]{"FR", "RU", "DE", "AL", "DZ", "AD", "AO", "AR", "AM", "AT", "AZ", "BY", "BE",
            "BO", "BA", "BR", "BG", "CM", "CL", "CO", "CR", "CU", "CY", "CZ", "DK", "EC", "EE", "FO", 
            "FI", "GE", "GR", "GL", "HU", "IS", "ID", "IT", "KZ", "KG", "LV", "LB", "LT", "LU", "MD",
            "MN", "MA", "MZ", "NL", "NO", "PY", "PE", "PL", "PT", "RO", "CS", "SK", "SI", "SE", "CH" , 
            "TN","TR","TM","UA","UY","UZ","VE","VN"};

            for (i = 0; i < separatorCommaCountries.Length; i++)
            {
                countryCode = separatorCommaCountries[i];

                // Check if the culture name contains a comma separator country code
                if (CultureInfo.CurrentCulture.Name.Contains(countryCode))
                {
                    decimalSeparator = ",";

                    // Break from for loop!!!
                    break;
                }
                else
                {
                    // Every non-matching code resets the value to ".", so after the loop it is ","
                    // only if a match caused the break.
                    decimalSeparator = ".";
                }
            }

            return decimalSeparator;
        }

        
        /// <summary>
        /// Does the same preset loading as SetModelApplicationValues, but for the max FLC tab. The
        /// current band here comes from max_current of the model selected in cmbBxStarterModel, not
        /// from typed text, and the revert uses the _maxflc flags and preIndexApplication_maxflc.
        /// </summary>
        public void SetMaxFLCApplicationValues()
        {
            int app_timereference;
            ApplicationRecord app_record = null;
            double inline_flc;
            ModelRecord product_model = null;

            // Get the record from the product file instance
            if (dialogDisplayed == true && product.Applications != null)
            {
                // As on the other tab, the combo index also indexes the applications list, so both
                // must be in the same order.
                maxFLCApplicationName = comboBoxMaxFLCApplications.Items[comboBoxMaxFLCApplications.SelectedIndex].ToString();
                app_record = applications[comboBoxMaxFLCApplications.SelectedIndex];


                inline_flc = 0.0f;
                product_model = product.ModelList[cmbBxStarterModel.SelectedIndex];
                inline_flc = product_model.max_current;

                // The default band applies if max_current is NaN and no range test matches.
                // Example: max_current 250 selects APP_VALUES_200_584A, and exactly 584 still
                // falls in that band.
                app_timereference = ApplicationRecord.APP_VALUES_60A;
                if (inline_flc < 60.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_60A;
                }
                else if (inline_flc >= 60.0 && inline_flc < 200.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_60_199A;
                }
                else if (inline_flc >= 200.0 && inline_flc <= 584.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_200_584A;
                }
                else if (inline_flc > 584.0)
                {
                    app_timereference = ApplicationRecord.APP_VALUES_584A;
                }

                // Set the start time, current and duty cycle to the values in the recordset
                if (txtBxStartTime.Text != app_record.StartTimeValues[app_timereference].ToString())
                {
                    txtBxStartTime.Text = app_record.StartTimeValues[app_timereference].ToString();
                    // Validation runs only when the text actually changed, so reselecting the same
                    // application leaves the validation flags alone.
                    ValidateTextBox(txtBxStartTime);

                    // A rejected start time reverts the max FLC combo and stops before start
                    // current and stop time are touched.
                    if (checkModelStartTimeApplication_maxflc == false)
                    {
                        comboBoxMaxFLCApplications.SelectedIndex = preIndexApplication_maxflc;

                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxMaxFLCApplications.SelectedItem.ToString());

                        return;
                    }
                }
                if (txtBxStartCurrent.Text != app_record.StartCurrentValues[app_timereference].ToString())
                {
                    txtBxStartCurrent.Text = app_record.StartCurrentValues[app_timereference].ToString();
                    ValidateTextBox(txtBxStartCurrent);

                    if (checkModelStartCrrntApplication_maxflc == false)
                    {
                        comboBoxMaxFLCApplications.SelectedIndex = preIndexApplication_maxflc;

                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxMaxFLCApplications.SelectedItem.ToString());

                        return;
                    }
                }
                // A stop-time value of -1 or below in the record leaves txtBxStopTime unchanged.
                if (app_record.StopTimeValues[app_timereference] > -1)
                {
                    if (txtBxStopTime.Text != app_record.StopTimeValues[app_timereference].ToString())
                    {
                        txtBxStopTime.Text = app_record.StopTimeValues[app_timereference].ToString();
                        ValidateTextBox(txtBxStopTime);

                        if (checkModelStopTimeApplication_maxflc == false)
                        {
                            comboBoxMaxFLCApplications.SelectedIndex = preIndexApplication_maxflc;

                            WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxMaxFLCApplications.SelectedItem.ToString());
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Saves the selection as it was before the user picks a new one, so a rejected preset can
        /// be undone.
        /// </summary>
        private void comboBoxMaxFLCApplications_Click(object sender, EventArgs e)
        {
            preIndexApplication_maxflc = comboBoxMaxFLCApplications.SelectedIndex;
        }
        /// <summary>
        /// Setting SelectedIndex during a revert raises this event again, so the previous
        /// application's values are reloaded before the outer call continues. The index is then
        /// copied to comboBoxApplications, which must hold at least as many items. WinForms raises
        /// that combo's own SelectedIndexChanged when the index differs.
        /// </summary>
        private void comboBoxMaxFLCApplications_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaxFLCApplicationValues();
            this.comboBoxApplications.SelectedIndex = this.comboBoxMaxFLCApplications.SelectedIndex;
        }
        
        /// <summary>
        /// A checked stop type disables the stop-time box, and the max FLC results are recalculated
        /// right away for the new setting.
        /// </summary>
        private void chkBxStopType_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxStopType.Checked == true)
            {
                txtBxStopTime.Enabled = false;
            }
            else
            {
                txtBxStopTime.Enabled = true;
            }

            CalculateMaxFLCResults();
        }
        /// <summary>
        /// Hides the previous result and product-number panel because they no longer match the
        /// changed stop type, then regenerates the clipboard text file.
        /// </summary>
        private void chkBxModelStopType_CheckedChanged(object sender, EventArgs e)
        {
            lblModelResult.Visible = false;
            pnlS711ProductNo.Visible = false;

            if (chkBxModelStopType.Checked == true)
            {
                txtBxModelStopTime.Enabled = false;
            }
            else
            {
                txtBxModelStopTime.Enabled = true;
            }
            GenerateClipboardTxtFile();
        }
        /// <summary>
        /// Recomputes the select-model power whenever the result label changes. Label text longer
        /// than 14 characters is treated as not being a model name: item 0 is selected and the
        /// power box shows "------". Otherwise the text must exactly match an item in
        /// cmbSelectModelName.
        /// </summary>
        private void lblModelResult_TextChanged(object sender, EventArgs e)
        {
            ModelRecord p_model = null;
            int i_start_freq;
            double d_inlineflc;
            bool calc_fail = false;
            double start_flc;
            List<string> global_model_name_list = null;
            double s_time;
            double st_time;
            double s_ratio;
            double s_current;
            double amb_temp;
            double timeBetweenEvents;
            double altitude;

            if (lblModelResult.Text.Length > 14)
            {
                this.cmbSelectModelName.SelectedIndex = 0;
            }
            else
            {
                this.cmbSelectModelName.SelectedIndex = cmbSelectModelName.Items.IndexOf(lblModelResult.Text);
            }

            // ModelList is indexed with the combo index, so the list and the combo items must be
            // in the same order.
            p_model = product.ModelList[cmbSelectModelName.SelectedIndex];

            start_flc = 0.0;

            // A model with internal bypass is always calculated as bypassed, its bypass checkbox
            // is disabled, and its starting FLC comes from max_allowed_flc_from_limits. Other
            // models follow the checkbox and use max_allowed_flc_nonbypass.
            if (p_model.InternalBypass)
            {
                maxFLCStarterBypassed = true;
                MaxFLCBypassCheckBoxEnabled = false;
                start_flc = p_model.max_allowed_flc_from_limits;
            }
            else
            {
                chkBxModelBypassed.Visible = true;
                maxFLCStarterBypassed = chkBxModelBypassed.Checked;
                MaxFLCBypassCheckBoxEnabled = true;
                start_flc = p_model.max_allowed_flc_nonbypass;
            }
            // int.Parse throws if the starts-per-hour text is not a whole number.
            i_start_freq = int.Parse(this.txtBxModelStartsPerHr.Text);
            int usermode = 0;
            double selectModelPower;
            int dc;
            int duty_cycle = int.Parse(this.txtBxDutyCycle.Text);
            // The duty cycle counts only while its box is enabled; otherwise 0 is passed. The box
            // is still parsed first, so invalid text throws even when the box is disabled.
            if (txtBxDutyCycle.Enabled == true)
            {
                dc = duty_cycle;
            }
            else
            {
                dc = 0;
            }
            // Start current is parsed as an integer, so "350.5" throws. Example: 350 gives a start
            // ratio of 3.5.
            s_current = int.Parse(this.txtBxModelStartCrrnt.Text);
            amb_temp = double.Parse(this.txtBxModelAmbientTemp.Text);
            s_time = double.Parse(this.txtBxModelStartTime.Text);
            altitude = double.Parse(this.txtBxModelAltitude.Text);
            d_inlineflc = double.Parse(this.txtBxModelFLC.Text);

            flcCalculator.Altitude = altitude;
            // A disabled stop-time box (soft stop off) counts as a stop time of 0 seconds.
            if (txtBxModelStopTime.Enabled == true)
            {
                st_time = double.Parse(this.txtBxModelStopTime.Text);
            }
            else
            {
                st_time = 0.0;
            }
            s_ratio = (s_current) / 100;
            calc_fail = false;
            timeBetweenEvents = 0;
            // The input is rejected if the start and stop times fill the hour, or if the idle time
            // left is no more than one second per start. Example: 20 s starts with no stop give
            // 3600 − 3440 = 160 at 172 starts, which is ≤ 172 and fails. At 171 starts they give
            // 180, which passes.
            if ((i_start_freq * (s_time + st_time)) >= 3600.0)
            {
                calc_fail = true;
            }
            if ((3600.0 - ((s_time + st_time) * i_start_freq)) <= i_start_freq)
            {
                calc_fail = true;
            }
            // The start frequency is lowered to the largest that leaves more than one second per
            // start. Example: a 35 s cycle gives 3600 / 36 = 100, then 99.
            if (calc_fail)
            {
                // The corrected frequency is written back to the text box, so the later
                // Convert.ToInt32 of that box passes the reduced value as well.
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                i_start_freq = (int)Math.Ceiling(3600.0 / (s_time + st_time + 1));
                i_start_freq = i_start_freq - 1;
                this.txtBxModelStartsPerHr.Text = i_start_freq.ToString();
            }
            // With a non-zero stop time, the idle time is split over two gaps per cycle. Example:
            // 10 starts, 30 s start and 20 s stop give (3600 − 500) / 20 = 155 s. Without a stop
            // time, 10 starts of 30 s give (3600 − 300) / 10 = 330 s.
            if (txtBxModelStopTime.Enabled == true && double.Parse(this.txtBxModelStopTime.Text) != 0.0)
            {
                timeBetweenEvents = (3600 - (i_start_freq * (s_time + st_time))) / (i_start_freq * 2.0);
            }
            else
            {
                timeBetweenEvents = (3600 - (i_start_freq * s_time)) / (i_start_freq);
            }
            global_model_name_list = GlobalModelNameList;
            // usermode is 0 on the max FLC tab and 1 on the select-model tab, and stays 0 on any
            // other tab.
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
                usermode = 0;
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
                usermode = 1;
            // These properties are set on the shared calculator before the call, so it holds the
            // inputs of the latest calculation from either handler.
            flcCalculator.StartFrequency = i_start_freq;
            flcCalculator.AmbientTemp = amb_temp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = maxFLCStarterBypassed;
            flcCalculator.StartCurrent = s_current;
            flcCalculator.StartRatio = s_ratio;
            flcCalculator.StartTime = s_time;
            flcCalculator.StopTime = st_time;

            // Passes the model's thermal and electrical parameters from its ModelRecord, the label
            // text as the model name and start_flc as the starting FLC. The result is then read
            // from PowerResultSelectModel.
            flcCalculator.calc_max_flc_lv2012(p_model.ref_power, s_time, st_time, timeBetweenEvents, s_current / 100, p_model.stop_scale_factor, amb_temp, p_model.rthjc, p_model.cthjc, p_model.rthch, p_model.cthch, p_model.rthha, p_model.cthha, p_model.vto, p_model.rt, p_model.tj, p_model.adjust_ratio, p_model.dtlimit, p_model.dtjmax, 0.0, 0.0, d_inlineflc, true, lblModelResult.Text, start_flc, System.Convert.ToInt32(txtBxModelStartsPerHr.Text), usermode, global_model_name_list, dc, p_model.rjc1, p_model.rjc2, p_model.rjc3, p_model.rjc4, p_model.rjc5, p_model.cjc1, p_model.cjc2, p_model.cjc3, p_model.cjc4, p_model.cjc5, p_model.prcnt100_60c_busbar_carry_limit);


            selectModelPower = flcCalculator.PowerResultSelectModel;
            txtPowerDissipatedSetFLC.Text = selectModelPower.ToString("F1");
            // For a non-model label text (over 14 characters), "------" replaces the value written
            // just above.
            if (lblModelResult.Text.Length > 14)
            {
                txtPowerDissipatedSetFLC.Text = "------";
            }
            else
            {
                selectModelPower = flcCalculator.PowerResultSelectModel;
                txtPowerDissipatedSetFLC.Text = selectModelPower.ToString("F1");
            }



        }


        /// <summary>
        /// Computes power the same way as lblModelResult_TextChanged, with these differences. An
        /// unmatched label text selects item 0. An internal-bypass model always uses duty cycle 0.
        /// calculatePowerDissipated is called instead of calc_max_flc_lv2012. The starting FLC
        /// depends on whether the found model is the one chosen on the max FLC tab.
        /// </summary>
        private void btnCalculatePDSetFLC_Click(object sender, EventArgs e)
        {
            ModelRecord p_model = null;
            int i_start_freq;
            double d_inlineflc;
            bool calc_fail = false;
            double start_flc;
            List<string> global_model_name_list = null;
            double s_time;
            double st_time;
            double s_ratio;
            double s_current;
            double amb_temp;
            double timeBetweenEvents;
            double altitude;
            double selectModelPower;
            int usermode = 0;
            int dc;
            string foundModelName = null;
            string maxFLCModelName = null;

            // Get the record from the product file instance
            if (!cmbSelectModelName.Items.Contains(lblModelResult.Text))
            {
                // Unlike the TextChanged handler, membership is checked directly, so any text not
                // in the list falls back to the first model.
                this.cmbSelectModelName.SelectedIndex = 0;
            }
            else
            {
                this.cmbSelectModelName.SelectedIndex = cmbSelectModelName.Items.IndexOf(lblModelResult.Text);
            }

            p_model = product.ModelList[cmbSelectModelName.SelectedIndex];

            if (p_model.InternalBypass)
            {
                maxFLCStarterBypassed = true;
                MaxFLCBypassCheckBoxEnabled = false;
                dc = 0;
            }
            else
            {
                chkBxModelBypassed.Visible = true;
                maxFLCStarterBypassed = chkBxModelBypassed.Checked;
                MaxFLCBypassCheckBoxEnabled = true;
                // For models without internal bypass, the duty cycle box is always used, whether
                // or not it is enabled.
                dc = int.Parse(this.txtBxDutyCycle.Text);
            }
            i_start_freq = int.Parse(this.txtBxModelStartsPerHr.Text);
            int duty_cycle = int.Parse(this.txtBxDutyCycle.Text);
            s_current = int.Parse(this.txtBxModelStartCrrnt.Text);
            amb_temp = double.Parse(this.txtBxModelAmbientTemp.Text);
            s_time = double.Parse(this.txtBxModelStartTime.Text);
            altitude = double.Parse(this.txtBxModelAltitude.Text);
            d_inlineflc = double.Parse(this.txtBxModelFLC.Text);

            flcCalculator.Altitude = altitude;
            if (txtBxModelStopTime.Enabled == true)
            {
                st_time = double.Parse(this.txtBxModelStopTime.Text);
            }
            else
            {
                st_time = 0.0;
            }
            s_ratio = (s_current) / 100;
            calc_fail = false;
            timeBetweenEvents = 0;
            if ((i_start_freq * (s_time + st_time)) >= 3600.0)
            {
                calc_fail = true;
            }
            // Same validity test as in lblModelResult_TextChanged: the hour must not be filled,
            // and more than one idle second per start must remain.
            if ((3600.0 - ((s_time + st_time) * i_start_freq)) <= i_start_freq)
            {
                calc_fail = true;
            }
            if (calc_fail)
            {
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                // Example: a 30 s start with a 5 s stop gives Ceiling(3600 / 36) = 100, which is
                // lowered to 99 starts per hour and written back to the box.
                i_start_freq = (int)Math.Ceiling(3600.0 / (s_time + st_time + 1));
                i_start_freq = i_start_freq - 1;
                this.txtBxModelStartsPerHr.Text = i_start_freq.ToString();
            }
            // The idle time is halved over two gaps per cycle only when a non-zero stop time is
            // active.
            if (txtBxModelStopTime.Enabled == true && double.Parse(this.txtBxModelStopTime.Text) != 0.0)
            {
                timeBetweenEvents = (3600 - (i_start_freq * (s_time + st_time))) / (i_start_freq * 2.0);
            }
            else
            {
                timeBetweenEvents = (3600 - (i_start_freq * s_time)) / (i_start_freq);
            }
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
                usermode = 0;
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
                usermode = 1;
            global_model_name_list = GlobalModelNameList;
            flcCalculator.StartFrequency = i_start_freq;
            flcCalculator.AmbientTemp = amb_temp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = maxFLCStarterBypassed;
            flcCalculator.StartCurrent = s_current;
            flcCalculator.StartRatio = s_ratio;
            flcCalculator.StartTime = s_time;
            flcCalculator.StopTime = st_time;

            foundModelName = lblModelResult.Text;
            maxFLCModelName = cmbBxStarterModel.Text;

            // When the found model is the max FLC tab's starter model, that tab's inline FLC
            // result is reused. An "N/A" value becomes "0.0", and this is also stored back into
            // InlineFLCValue. Any other model starts from max_allowed_flc_from_limits, even
            // without bypass.
            if (foundModelName == maxFLCModelName)
            {
                if (InlineFLCValue.Contains("N/A"))
                {
                    InlineFLCValue = "0.0";
                }
                start_flc = Convert.ToDouble(InlineFLCValue);
            }
            else
            {
                start_flc = p_model.max_allowed_flc_from_limits;
            }

            flcCalculator.calculatePowerDissipated(p_model.ref_power, s_time, st_time, timeBetweenEvents, s_current / 100, p_model.stop_scale_factor, amb_temp, p_model.rthjc, p_model.cthjc, p_model.rthch, p_model.cthch, p_model.rthha, p_model.cthha, p_model.vto, p_model.rt, p_model.tj, p_model.adjust_ratio, p_model.dtlimit, p_model.dtjmax, 0.0, 0.0, d_inlineflc, true, lblModelResult.Text, start_flc, System.Convert.ToInt32(txtBxModelStartsPerHr.Text), usermode, global_model_name_list, dc);

            // Label text of more than 14 characters is not shown as a power value.
            if (lblModelResult.Text.Length > 14)
            {
                txtPowerDissipatedSetFLC.Text = "------";
            }
            else
            {
                selectModelPower = flcCalculator.PowerResultSelectModel;
                txtPowerDissipatedSetFLC.Text = selectModelPower.ToString("F1");
            }

        }
        /// <summary>
        /// Sets up the dialog per distributor. For one distributor it first pre-fills fields from
        /// an exported text file in the user's local application data folder. It then sets label
        /// prefixes and hides controls, copies starts per hour to the select-model tab and sets
        /// four counter labels to 10.
        /// </summary>
        private void CalcSelectDialog_Load(object sender, EventArgs e)
        {
            string folderPath = null;
            string fileName = null;
            StreamReader r = null;
            string header = null;
            string data = null;
            string appstring = null;
            string appvalue = null;
            string frequency_per_hour = null;
            string start_time = null;
            string stop_time = null;
            string line_voltage = null;
            string starts_current = null;
            string main_voltage = null;
            string motor_full_load = null;
            string connection_method = null;
            string altitude = null;
            string ambient_temperature = null;
            int constTime;
            string large_voltage = null;
            string small_voltage = null;

            // Map values from the exported file
            if (distributor.DistributorName.Contains("Minozo"))
            {
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                fileName = folderPath + "/EMX4_Prirozo_Exported.txt";
                // A missing file makes the StreamReader constructor throw FileNotFoundException.
                // The first line is read as a header and ignored.
                r = new StreamReader(fileName);
                header = r.ReadLine();
                // Lines are matched by label substring in this else-if order, so the first label
                // found in a line wins. Split(':')[1] keeps only the text between the first and
                // second colon.
                while ((data = r.ReadLine()) != null)
                {
                    if (data.Contains("Application:"))
                    {
                        appstring = data.Split(':')[1];
                        appvalue = appstring.Trim();
                        Application_Name = appvalue;
                    }
                    else if (data.Contains("Motor full load current:"))
                    {
                        motor_full_load = data.Split(':')[1];
                        // The text after the colon starts with a space, so token [1] is the first
                        // word. Example: " 120 A" splits into "", "120", "A" and gives "120".
                        Motor_Full_Load = motor_full_load.Split(' ')[1];
                    }
                    else if (data.Contains("Connection Method:"))
                    {
                        connection_method = data.Split(':')[1];
                        // Connection method, application and main voltage keep the whole trimmed
                        // text, not just the first word.
                        Connection_Method = connection_method.Trim();
                    }
                    else if (data.Contains("Start Frequency:"))
                    {
                        frequency_per_hour = data.Split(':')[1];
                        Starts_Frequency_Per_Hour = frequency_per_hour.Split(' ')[1];
                    }
                    else if (data.Contains("Start current:"))
                    {
                        starts_current = data.Split(':')[1];
                        Starts_Current = starts_current.Split(' ')[1];
                    }
                    else if (data.Contains("Start time:"))
                    {
                        start_time = data.Split(':')[1];
                        Start_Time = start_time.Split(' ')[1];
                    }
                    else if (data.Contains("Stop time:"))
                    {
                        stop_time = data.Split(':')[1];
                        Stop_Time = stop_time.Split(' ')[1];
                    }
                    else if (data.Contains("Ambient temperature:"))
                    {
                        ambient_temperature = data.Split(':')[1];
                        Ambient_Temperature = ambient_temperature.Split(' ')[1];
                    }
                    else if (data.Contains("Altitude:"))
                    {
                        altitude = data.Split(':')[1];
                        Altitude = altitude.Split(' ')[1];
                    }
                    else if (data.Contains("Line voltage:"))
                    {
                        line_voltage = data.Split(':')[1];
                        Line_Voltage = line_voltage.Split(' ')[1];
                    }
                    else if (data.Contains("Main Voltage:"))
                    {
                        main_voltage = data.Split(':')[1];
                        Main_Voltage = main_voltage.Trim();
                    }
                }
                r.Close();
                // After all values are read, the mouse-click handler runs with the load event's
                // sender and arguments.
                Mouse_Click(sender, e);
            }

            // For this distributor the line-voltage limit labels and the starter voltage rating
            // are hidden on load.
            if (distributor.DistributorName.Contains("Peltenix"))
            {
                lblV5MaxLineVoltage.Visible = false;
                lblV7MaxLineVoltage.Visible = false;
                lblV5maxlinevoltage_val.Visible = false;
                lblV7maxlinevoltage_val.Visible = false;
                lblVoltageStarterRating.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
            }

            if (distributor.DistributorName.Contains("Minozo"))
            {
                // The find-model button is shrunk to 1×1 instead of hidden. It stays visible and
                // can still be fired by the PerformClick calls in the Leave handlers, since
                // PerformClick acts only on a button that can be selected.
                btnFindModel.Width = 1;
                btnFindModel.Height = 1;
            }
            // The same constant 10 initialises both pairs of counter labels.
            constTime = 10;
            lblConstantTimeProcess.Text = Convert.ToString(constTime);
            lblCounterProcess.Text = Convert.ToString(constTime);
            lblConstantTimeFindModel.Text = Convert.ToString(constTime);
            lblCounterFindModel.Text = Convert.ToString(constTime);
            // Starts per hour entered on the max FLC tab is copied to the select-model tab at
            // load.
            txtBxModelStartsPerHr.Text = txtBxStartsPerHr.Text;

            // When no distributor matches, both prefixes stay empty, so the labels start with a
            // space.
            large_voltage = "";
            small_voltage = "";

            // Each branch sets the pair of prefixes shown before the two maximum line-voltage
            // labels. Names are tested in this order and only the first match applies.
            if (distributor.DistributorName.Contains("Telvorio"))
            {
                large_voltage = "/5/";
                small_voltage = "/7/";
            }
            else if (distributor.DistributorName.Contains("Control Techniques"))
            {
                large_voltage = "V5";
                small_voltage = "V7";
            }
            else if (distributor.DistributorName.Contains("ZenleDor Electronics"))
            {
                large_voltage = "V5";
                small_voltage = "V7";
            }
            else if (distributor.DistributorName.Contains("Dorrevia"))
            {
                large_voltage = "T5";
                small_voltage = "T7";
            }
            else if (distributor.DistributorName.Contains("Marathon"))
            {
                large_voltage = "V5";
                small_voltage = "V7";
            }
            else if (distributor.DistributorName.Contains("MidaVel"))
            {
                large_voltage = "V5";
                small_voltage = "V7";
            }
            else if (distributor.DistributorName.Contains("Solvimex"))
            {
                large_voltage = "V4";
                small_voltage = "V6";
            }
            else if (distributor.DistributorName.Contains("BRANENO"))
            {
                large_voltage = "V5";
                small_voltage = "V7";
            }
            else if (distributor.DistributorName.Contains("Power Electronics"))
            {
                large_voltage = "5B";
                small_voltage = "6B";
            }
            else if (distributor.DistributorName.Contains("Peter Electronics"))
            {
                large_voltage = "525";
                small_voltage = "690";
            }
            else if (distributor.DistributorName.Contains("Worldwide Electric Corporation"))
            {
                large_voltage = "V5";
                small_voltage = "V7";
            }
            else if (distributor.DistributorName.Contains("DorroTor") || distributor.DistributorName.Contains("Dallatia"))
            {
                // For these distributors the second voltage label, the voltage rating and the
                // duty-cycle controls on both tabs are hidden as well.
                large_voltage = "S711";
                small_voltage = "n/a";
                lblV7MaxLineVoltage.Visible = false;
                lblV7maxlinevoltage_val.Visible = false;
                lblVoltageStarterRating.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                chbxDutyCycle.Visible = false;
                lblDutyCycle.Visible = false;
                txtBxDutyCycle.Visible = false;
                lblPerc2.Visible = false;
                lblModelDC.Visible = false;
                txtBxModelDC.Visible = false;
                lblModelPerc2.Visible = false;
            }
            else if (distributor.DistributorName.Contains("ObriNex"))
            {
                large_voltage = "B5";
                small_voltage = "B7";
            }
            else if (distributor.DistributorName.Contains("Peltenix"))
            {
                large_voltage = "n/a";
                small_voltage = "ADXT";
            }

            // The prefixes are combined with localized label text from FileManager.
            lblV5MaxLineVoltage.Text = large_voltage + " " + FileManager.GetString("dlg_v5_max_line_voltage");
            lblV7MaxLineVoltage.Text = small_voltage + " " + FileManager.GetString("dlg_v7_max_line_voltage");
        }
        /// <summary>
        /// Each select-model Leave handler copies its value to the matching max FLC field. For one
        /// distributor it also clicks find-model so the result updates after each edit.
        /// </summary>
        private void txtBxModelStrtsPerHr_Leave(object sender, EventArgs e)
        {
            this.txtBxStartsPerHr.Text = this.txtBxModelStartsPerHr.Text;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }
        private void txtBxModelStartCrrnt_Leave(object sender, EventArgs e)
        {
            this.txtBxStartCurrent.Text = this.txtBxModelStartCrrnt.Text;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }
        private void txtBxModelStartTime_Leave(object sender, EventArgs e)
        {
            this.txtBxStartTime.Text = this.txtBxModelStartTime.Text;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }
        private void txtBxModelStopTime_Leave(object sender, EventArgs e)
        {
            this.txtBxStopTime.Text = this.txtBxModelStopTime.Text;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }
        private void txtBxModelAmbientTemp_Leave(object sender, EventArgs e)
        {
            this.txtBxAmbTemp.Text = this.txtBxModelAmbientTemp.Text;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }
        private void txtBxModelAltitude_Leave(object sender, EventArgs e)
        {
            // Altitude is the only select-model field whose Leave also recalculates the max FLC
            // results before the find-model click.
            this.txtBxAltitude.Text = this.txtBxModelAltitude.Text;
            CalculateMaxFLCResults();
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }
        /// <summary>
        /// Copies the checkbox state to the max FLC tab. If the state changes,
        /// chkBxStopType_CheckedChanged runs, which enables or disables the stop-time box and
        /// recalculates.
        /// </summary>
        private void chkBxModelStopType_Leave(object sender, EventArgs e)
        {
            if (this.chkBxModelStopType.Checked == true)
            {
                this.chkBxStopType.Checked = true;
            }
            else
            {
                this.chkBxStopType.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the inside-delta setting the same on both tabs when focus leaves the checkbox.
        /// </summary>
        private void chkBxModelInsideDelta_Leave(object sender, EventArgs e)
        {
            if (this.chkBxModelInsideDelta.Checked == true)
            {
                this.chkBxInsideDelta.Checked = true;
            }
            else
            {
                this.chkBxInsideDelta.Checked = false;
            }
        }

        /// <summary>
        /// The max FLC tab Leave handlers copy values back to the select-model tab without running
        /// any calculation, except ambient temperature, which also recalculates the max FLC
        /// results.
        /// </summary>
        private void txtBxStartsPerHr_Leave(object sender, EventArgs e)
        {
            this.txtBxModelStartsPerHr.Text = this.txtBxStartsPerHr.Text;
        }
        private void txtBxStartCurrent_Leave(object sender, EventArgs e)
        {

            this.txtBxModelStartCrrnt.Text = this.txtBxStartCurrent.Text;
        }
        private void txtBxStartTime_Leave(object sender, EventArgs e)
        {
            this.txtBxModelStartTime.Text = this.txtBxStartTime.Text;
        }
        private void txtBxStopTime_Leave(object sender, EventArgs e)
        {
            this.txtBxModelStopTime.Text = this.txtBxStopTime.Text;
        }
        private void txtBxAmbTemp_Leave(object sender, EventArgs e)
        {
            this.txtBxModelAmbientTemp.Text = this.txtBxAmbTemp.Text;
            CalculateMaxFLCResults();
        }
        private void txtBxAltitude_Leave(object sender, EventArgs e)
        {

            this.txtBxModelAltitude.Text = this.txtBxAltitude.Text;
        }
        /// <summary>
        /// Copies the stop type to the select-model tab. If it changes, that tab's CheckedChanged
        /// handler hides the old result and regenerates the clipboard file.
        /// </summary>
        private void chkBxStopType_Leave(object sender, EventArgs e)
        {
            if (this.chkBxStopType.Checked == true)
            {
                this.chkBxModelStopType.Checked = true;
            }
            else
            {
                this.chkBxModelStopType.Checked = false;
            }
        }
        /// <summary>
        /// Copies the inside-delta state from the max FLC tab back to the select-model checkbox.
        /// </summary>
        private void chkBxInsideDelta_Leave(object sender, EventArgs e)
        {
            if (this.chkBxInsideDelta.Checked == true)
            {
                this.chkBxModelInsideDelta.Checked = true;
            }
            else
            {
                this.chkBxModelInsideDelta.Checked = false;
            }
        }


    }
}
