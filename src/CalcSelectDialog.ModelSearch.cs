/*
 * Keeps the max-FLC tab and the model-selection tab of the dialog in step, and runs the model
 * search with its line-voltage class recommendation. Input moves between paired controls on the
 * two tabs when the user switches tabs or leaves a box, and duty-cycle entries are checked against
 * the product's per-dialog limits. Edits to a search input either hide the shown result or, for
 * the distributor matched by name, rebuild the clipboard text file and may start a new search.
 * Searches and power calculations are often started through PerformClick on btnFindModel and
 * btnCalculatePDSetFLC rather than by direct calls. Shared state lives in form fields such as
 * product, distributor, flcCalculator and modelFinder, and in the text of result labels that later
 * handlers read back.
 */
namespace WinStart
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using StarterCalculations;
    using WinStartLibrary;

    public partial class CalcSelectDialog : Form
    {
        /// <summary>
        /// Copies the shared inputs from the tab being left into the tab being entered, so both
        /// tabs show the same starts per hour, start current, start and stop times, ambient,
        /// altitude, application and voltage. Entering the max-FLC tab recalculates only when
        /// starts per hour is not empty. Entering the model tab presses the power-dissipation
        /// button. Any tab whose caption contains "Model" then has the clipboard text file rebuilt,
        /// for every distributor.
        /// </summary>
        private void tabCntrlStarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Starts null, but it is always set from the selected page before Contains is called
            // on it.
            string tabCaption = null;
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                this.txtBxStartsPerHr.Text = this.txtBxModelStartsPerHr.Text;
                this.txtBxStartCurrent.Text = this.txtBxModelStartCrrnt.Text;
                this.txtBxStartTime.Text = this.txtBxModelStartTime.Text;
                this.txtBxStopTime.Text = this.txtBxModelStopTime.Text;
                this.txtBxAmbTemp.Text = this.txtBxModelAmbientTemp.Text;
                this.txtBxAltitude.Text = this.txtBxModelAltitude.Text;
                // Only the SelectedIndex is copied, not the text, so the paired combo boxes must
                // list the same items in the same order for the copied choice to mean the same
                // thing.
                this.comboBoxMaxFLCApplications.SelectedIndex = this.comboBoxApplications.SelectedIndex;
                this.comboBoxVoltages.SelectedIndex = this.comboBoxVoltagesSelectModel.SelectedIndex;
                
                if (this.txtBxStartsPerHr.Text != "")
                {
                    CalculateMaxFLCResults();
                }
            }
            else 
                if (tabCntrlStarter.SelectedTab == this.tabSelectModel)   
            {
                    this.txtBxModelStartsPerHr.Text = this.txtBxStartsPerHr.Text; 
                    this.txtBxModelStartCrrnt.Text = this.txtBxStartCurrent.Text;     
                    this.txtBxModelStartTime.Text = this.txtBxStartTime.Text; 
                    this.txtBxModelStopTime.Text = this.txtBxStopTime.Text; 
                    this.txtBxModelAmbientTemp.Text = this.txtBxAmbTemp.Text;  
                    this.txtBxModelAltitude.Text = this.txtBxAltitude.Text; 
                    this.comboBoxApplications.SelectedIndex = this.comboBoxMaxFLCApplications.SelectedIndex;
                    this.comboBoxVoltagesSelectModel.SelectedIndex = this.comboBoxVoltages.SelectedIndex;
                    this.btnCalculatePDSetFLC.PerformClick();
            }
                // This test matches by the page's displayed caption rather than by the page
                // reference. When it matches, the button is pressed here even if the branch above
                // has already pressed it.
                if (tabCntrlStarter.SelectedTab.Text == "Select Model")
                {
                    btnCalculatePDSetFLC.PerformClick();
                }
           
                // A tab must be selected here: both this index and the caption test above read the
                // selected page.
                int index = tabCntrlStarter.SelectedIndex;

                tabCaption = tabCntrlStarter.TabPages[index].Text;

            if (tabCaption.Contains("Model"))
            {
                    GenerateClipboardTxtFile();
            }
        }

        /// <summary>
        /// A new stop time makes the shown model, voltage recommendation and part-number panel
        /// stale, so all three are hidden. For the distributor matched by name, a non-empty value
        /// also rebuilds the clipboard text file first.
        /// </summary>
        private void txtBxModelStopTime_TextChanged(object sender, EventArgs e)
        {
            if (this.distributor.DistributorName.Contains("Minozo") && this.txtBxModelStopTime.Text != "")
            {
                GenerateClipboardTxtFile();
            }
            lblModelResult.Visible = false;
            lblVoltageStarterRatingValue.Visible = false;
            this.pnlS711ProductNo.Visible = false;
        }

        /// <summary>
        /// On leaving the model FLC box, the distributor matched by name gets an immediate model
        /// search. Every other distributor instead gets the model tab's start time copied into the
        /// max-FLC start time box.
        /// </summary>
        private void txtBxModelFLC_Leave(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
            else
            {
                // FOR DISTRIBUTORS USE START TIME - not STARTS PER HOUR
                this.txtBxStartTime.Text = this.txtBxModelStartTime.Text;
            }
        }

        /// <summary>
        /// This link runs one way only: the model stop-time handler does not write back into
        /// txtBxStopTime.
        /// </summary>
        private void txtBxStopTime_TextChanged(object sender, EventArgs e)
        {
            this.txtBxModelStopTime.Text = this.txtBxStopTime.Text;
        }

        /// <summary>
        /// The two voltage handlers mirror each other. A ComboBox raises SelectedIndexChanged only
        /// when the index actually changes, so the echo assignment in the other handler sets an
        /// equal index and the exchange stops after one round.
        /// </summary>
        private void cmbMaxFLCVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxVoltagesSelectModel.SelectedIndex = comboBoxVoltages.SelectedIndex;
        }

        private void cmbSelectModelVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxVoltages.SelectedIndex = comboBoxVoltagesSelectModel.SelectedIndex;
        }

        private void txtBxAmbTemp_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For that distributor, every key press starts a model search, posted so that it runs
        /// once the typed character is in the text.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                // Every other distributor gets no reaction to key presses from this handler.
                BeginInvoke(new Action(btnFindModel.PerformClick));
            }
        }

        /// <summary>
        /// Duty cycle is mirrored both ways on Leave. The model-side handler also starts a search
        /// for the distributor matched by name.
        /// </summary>
        private void txtBxDutyCycle_Leave(object sender, EventArgs e)
        {
            this.txtBxModelDC.Text = this.txtBxDutyCycle.Text;
        }

        private void txtBxModelDC_Leave(object sender, EventArgs e)
        {
            this.txtBxDutyCycle.Text = this.txtBxModelDC.Text;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }

        private void lblDutyCycle_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While the box is checked, the duty-cycle box is disabled, so its value cannot be edited
        /// until it is unchecked.
        /// </summary>
        private void chbxDutyCycle_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxDutyCycle.Checked)
            {
                txtBxDutyCycle.Enabled = false;
            }
            else
            {
                txtBxDutyCycle.Enabled = true;
            }
        }

        /// <summary>
        /// Checks the max-FLC duty cycle against the product's inclusive range for that dialog. An
        /// accepted value is kept in lastDC and triggers a recalculation. A value that is not
        /// numeric or is out of range shows the range warning and restores lastDC, for example a
        /// value of 150 when the range is 10 to 100. e.Cancel is never set, so focus is not held in
        /// the box. When the key that caused validation was Tab, focus is stepped backward from the
        /// active control.
        /// </summary>
        private void txtBxDC_Validating(object sender, CancelEventArgs e)
        {
            // Only the text is tested here. The numeric range is applied in the branch that
            // follows.
            bool numeric = ValidateNumericText(txtBxDutyCycle.Text);
            int value;
            int min = product.MaxFLCDialogValues.DutyCycle.Min;
            int max = product.MaxFLCDialogValues.DutyCycle.Max;

            if (numeric)
            {
                value = int.Parse(txtBxDutyCycle.Text);
                if ((value < min) || (value > max))
                {
                    numeric = false;
                }
                else
                {
                    // lastDC is updated only on success. It is the value restored after the next
                    // rejected entry, so it must hold accepted text.
                    this.lastDC = this.txtBxDutyCycle.Text;
                    this.CalculateMaxFLCResults();
                }
            }
            if (!numeric)
            {
                this.ShowIntegerWarning(min, max);
                this.txtBxDutyCycle.Text = this.lastDC;
                if (this.ValidateKey == Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }


        }

        /// <summary>
        /// Works out power dissipation for the model named in lblModelResult, using the model tab's
        /// inputs. It selects the model, sets the bypass state, parses the inputs, caps starts per
        /// hour when the cycle does not fit in an hour, loads the shared flcCalculator, calls
        /// calc_max_flc and writes the power result to txtPowerDissipatedSetFLC. Every model text
        /// box it parses must hold a number, or Parse throws.
        /// </summary>
        private void CalculatePowerDissipation()
        {
            ModelRecord model = null;
            int startsPerHour;
            double startTime;
            double startCurrent;
            bool tooManyStarts = false;
            double idleTime;

            // When lblModelResult holds more than 14 characters, the first model in the list is
            // used and the power box ends up showing dashes. Otherwise the label text must equal
            // one of the combo's items; IndexOf returns -1 for a miss, and that index cannot
            // address the model list.
            if (lblModelResult.Text.Length > 14)
            {
                this.cmbSelectModelName.SelectedIndex = 0;
            }
            else
            {
                this.cmbSelectModelName.SelectedIndex = this.cmbSelectModelName.Items.IndexOf(this.lblModelResult.Text);
            }
            // The combo index is used directly as a ModelList index, which relies on the combo's
            // items being in the same order as product.ModelList.
            model = this.product.ModelList[this.cmbSelectModelName.SelectedIndex];

            

            // A model with internal bypass is always treated as bypassed, and the bypass checkbox
            // is locked. For other models the checkbox decides.
            if (model.InternalBypass)
            {
                this.maxFLCStarterBypassed = true;
               this.MaxFLCBypassCheckBoxEnabled = false;
            }
            else
            {
                // If bypassed make visible
                this.chkBxModelBypassed.Visible = true;
                this.maxFLCStarterBypassed = this.chkBxModelBypassed.Checked;
                this.MaxFLCBypassCheckBoxEnabled = true;
            }

            startsPerHour = int.Parse(txtBxModelStartsPerHr.Text);
            // Start current is parsed as an int before being stored as a double, so a value with
            // decimals is rejected with a FormatException.
            startCurrent = int.Parse(txtBxModelStartCrrnt.Text);
            double ambientTemp = double.Parse(txtBxModelAmbientTemp.Text);
            startTime = double.Parse(txtBxModelStartTime.Text);
            double altitude = double.Parse(this.txtBxModelAltitude.Text);
            double stopTime;
            double motorFLC = double.Parse(this.txtBxModelFLC.Text);
            
            double adjustRatio;
            double rthha;

            flcCalculator.Altitude = altitude;
            // When the stop-time box is disabled, its text is ignored and the stop time counts as
            // zero.
            if (txtBxModelStopTime.Enabled)
            {
                stopTime = double.Parse(this.txtBxModelStopTime.Text);
            }
            else
            {
                stopTime = 0;
            }
            
            rthha = model.rthha;
            
            
            adjustRatio = model.adjust_ratio;

            double maxFLC;

            idleTime = 0;
            // The ratio is start current divided by 100; for example, 350 gives 3.5.
            double startRatio = startCurrent / 100;
            // First test: the whole start-and-stop cycle time per hour reaches 3600 s. For
            // example, 240 starts with a 15 s start and no stop gives 3600, which is too many.
            if ((startsPerHour * (startTime + stopTime)) >= 3600)
            {
                tooManyStarts = true;
            }

            // Second test: the seconds left over per hour are no more than the number of starts.
            // For example, 200 starts with a 17.9 s cycle use 3580 s, and the 20 s left is not
            // more than 200, so this is also too many even though the first test passed.
            if ((3600 - ((startTime + stopTime)*startsPerHour)) <= startsPerHour)
            {
                tooManyStarts = true;
            }

            if (tooManyStarts)
            {

                    WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                    // Starts per hour is capped at the largest rate that leaves more than one
                    // second per start. For example, a 15 s cycle gives 3600 / 16 = 225, which
                    // becomes 224. The capped value is written back to the box so the user sees it.
                    startsPerHour = (int)Math.Ceiling(3600 / (startTime + stopTime + 1));
                    startsPerHour = startsPerHour - 1;
                    txtBxModelStartsPerHr.Text = startsPerHour.ToString();
                
            }

            // The stop-time text is parsed again here rather than using stopTime. With a nonzero
            // stop time, the free seconds are shared over two gaps per start; for example, 10
            // starts with 15 s start and 5 s stop gives (3600 - 200) / 20 = 170. Without a stop
            // time, the same case gives (3600 - 150) / 10 = 345.
            if (txtBxModelStopTime.Enabled && double.Parse(txtBxModelStopTime.Text) != 0)
            {
                
                idleTime = ((3600 - (startsPerHour * (startTime + stopTime))) / (startsPerHour * 2));
                
            }
            else
            {
                idleTime = ((3600 - (startsPerHour * startTime)) / startsPerHour);
            }

            List<string> modelNamesList = new List<string>();

            foreach (ModelRecord record in product.ModelList)
            {
                modelNamesList.Add(record.ModelName);
                
            }
            // These values are set on the shared calculator field before calc_max_flc is called.
            // They remain on flcCalculator afterwards, so any later use of the calculator sees
            // this method's inputs.
            this.flcCalculator.StartFrequency = startsPerHour;
            
            this.flcCalculator.AmbientTemp = ambientTemp;
            this.flcCalculator.Altitude = altitude;
            this.flcCalculator.Bypassed = this.maxFLCStarterBypassed;
            this.flcCalculator.StartCurrent = startCurrent;
            this.flcCalculator.StartRatio = startRatio;
            this.flcCalculator.StartTime = startTime;
            this.flcCalculator.StopTime = stopTime;
            motorFLC = double.Parse(this.txtBxModelFLC.Text);
            

            // calc_max_flc receives the model record's values and the motor FLC, which is read
            // once more from the model FLC box.
            maxFLC = flcCalculator.calc_max_flc(0, model.vto, model.rt, model.rthjc, model.rthch, model.av_current, model.rms_current, rthha, model.mass, model.tj, Convert.ToDouble(this.txtBxModelFLC.Text), true, adjustRatio);

            this.txtPowerDissipatedSetFLC.Text = this.flcCalculator.GetPowerResult(model.pd, Convert.ToDouble(this.lblInlineFLCResult.Text));
            
            if(lblModelResult.Text.Length > 14)
            {
                this.txtPowerDissipatedSetFLC.Text = "------";
            }
            else
            {
                this.txtPowerDissipatedSetFLC.Text = this.flcCalculator.GetPowerResult(model.pd, Convert.ToDouble(this.lblInlineFLCResult.Text));
            }
        }

        private void chkBxModelBypassed_Leave(object sender, EventArgs e)
        {
        }

        private void chkBxBypassed_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same check as the max-FLC duty-cycle validation, but it uses the select-model dialog's
        /// range and lastModelDC. It does not start a recalculation when the value is accepted.
        /// </summary>
        private void txtBxModelDC_Validating(object sender, CancelEventArgs e)
        {
            bool numeric = ValidateNumericText(txtBxModelDC.Text);
            int value;
            int min = product.SelectModelDialogValues.DutyCycle.Min;
            int max = product.SelectModelDialogValues.DutyCycle.Max;
            if (numeric)
            {
                value = int.Parse(txtBxModelDC.Text);
                if ((value < min) || (value > max))
                {
                    numeric = false;
                }
                else
                {
                    this.lastModelDC = this.txtBxModelDC.Text;
                }
            }
            if (!numeric)
            {
                this.ShowIntegerWarning(min, max);
                this.txtBxModelDC.Text = this.lastModelDC;
                if (this.ValidateKey == Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }




        private void tabSelectModel_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Each tick lowers the number shown in lblCounterProcess by one, and that label must hold
        /// an integer. When the text becomes "0", the processing indicators are hidden, the counter
        /// is reloaded from lblConstantTimeProcess and the timer is stopped. For example, a counter
        /// of 3 shows 2 and then 1 on the next tick, and the third tick stops the timer.
        /// </summary>
        private void tmrProcessing_Tick(object sender, EventArgs e)
        {
           var counter =  Convert.ToInt32(lblCounterProcess.Text) - 1;

           lblCounterProcess.Text = Convert.ToString(counter); 

             
             if(lblCounterProcess.Text == "0")
             {
                 lblProcessing.Visible = false;
                 pbxProcessing.Visible = false;
                 
                 lblCounterProcess.Text = lblConstantTimeProcess.Text;
                 
                 tmrProcessing.Enabled = false;
                 tmrProcessing.Stop();

             }
             else
             {
                 lblProcessing.Visible = true;
                 pbxProcessing.Visible = true;

             }




        }
        /// <summary>
        /// Runs the model search from the model tab. It rejects an empty voltage, picks the class
        /// texts for the distributor and range-checks the line voltage. It then scales the voltage
        /// by the altitude factor, writes the class recommendation, and runs FindModel between two
        /// presses of the power-dissipation button. Distributor-specific steps run afterwards,
        /// including a part-number lookup for two distributors.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            string[][] modelMatrix = null;
            int iLVmin;
            int iLVmax = 0;

            double altitudeFactor;
            string higherClassText = null;
            string lowerClassText = null;

            string modelPartno = null;
            // The AC-controlled option is reset at the start of every search, so the copy handler
            // falls back to that label unless the user picks another option.
            rbtnACControlled.Checked = true;

            // An empty voltage stops the search here and hides any earlier result. A non-empty but
            // non-numeric value gets the range message below.
            if (string.IsNullOrEmpty(txtLineVoltage.Text))
            {
                    System.Windows.Forms.MessageBox.Show(FileManager.GetString("dlg_invalid_line_voltage"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    lblModelResult.Visible = false;
                    lblVoltageStarterRatingValue.Visible = false;
                
            }
            else
            {
                // Distributors matched by none of the tests below keep these empty strings, so
                // their recommendation text starts with a space.
                lowerClassText = "";
                higherClassText = "";


                // The tests run in this order and the first match wins, so a name containing two
                // of the tested substrings gets the class texts of the earlier one.
                if (distributor.DistributorName.Contains("Telvorio"))
                {
                    lowerClassText = "/5/";
                    higherClassText = "/7/";
                }
                else
                {
                    if (distributor.DistributorName.Contains("FenveZa"))
                    {
                        lowerClassText = "V5";
                        higherClassText = "V7";
                    }
                    else
                    {
                        if (distributor.DistributorName.Contains("ZenleDor Electronics"))
                        {
                            lowerClassText = "V5";
                            higherClassText = "V7";
                        }
                        else
                        {
                            if (distributor.DistributorName.Contains("Dorrevia"))
                            {
                                lowerClassText = "T5";
                                higherClassText = "T7";
                            }
                            else
                            {
                                if (distributor.DistributorName.Contains("Marathon"))
                                {
                                    lowerClassText = "V5";
                                    higherClassText = "V7";
                                }
                                else
                                {
                                    if (distributor.DistributorName.Contains("MidaVel"))
                                    {
                                        lowerClassText = "V5";
                                        higherClassText = "V7";
                                    }
                                    else
                                    {
                                        if (distributor.DistributorName.Contains("Solvimex"))
                                        {
                                            lowerClassText = "V4";
                                            higherClassText = "V6";
                                        }
                                        else
                                        {
                                            if (distributor.DistributorName.Contains("BRANENO"))
                                            {
                                                lowerClassText = "V5";
                                                higherClassText = "V7";
                                            }
                                            else
                                            {
                                                if (distributor.DistributorName.Contains("Power Electronics"))
                                                {
                                                    lowerClassText = "5B";
                                                    higherClassText = "6B";
                                                }
                                                else
                                                {
                                                    if (distributor.DistributorName.Contains("LanbeRix"))
                                                    {
                                                        lowerClassText = "525";
                                                        higherClassText = "690";
                                                    }
                                                    else
                                                    {
                                                        if (distributor.DistributorName.Contains("WelsaRel"))
                                                        {
                                                            lowerClassText = "V5";
                                                            higherClassText = "V7";
                                                        }
                                                        else
                                                        {
                                                            // These two distributors get no rating text: the
                                                            // rating labels are hidden, and the part-number
                                                            // panel at the end of the handler is shown instead.
                                                            if (distributor.DistributorName.Contains("DorroTor") ||
                                                                distributor.DistributorName.Contains("Dallatia"))
                                                            {
                                                                lowerClassText = "S711";
                                                                higherClassText = "n/a";
                                                                this.lblVoltageStarterRating.Visible = false;
                                                                this.lblVoltageStarterRatingValue.Visible = false;
                                                            }
                                                            else
                                                            {
                                                                if (distributor.DistributorName.Contains("ObriNex"))
                                                                {
                                                                    lowerClassText = "B5";
                                                                    higherClassText = "B7";
                                                                }
                                                                else
                                                                {
                                                                    if (distributor.DistributorName.Contains("Peltenix"))
                                                                    {
                                                                        lowerClassText = "n/a";
                                                                        higherClassText = "ADXT";
                                                                    }
                                                                }

                                                            }

                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                }

                // The line voltage must parse as an int and lie within the product's inclusive
                // range for the select-model dialog, or the range message below is shown.
                iLVmin = product.SelectModelDialogValues.LineVoltage.Min;
                iLVmax = product.SelectModelDialogValues.LineVoltage.Max;
                if (int.TryParse(txtLineVoltage.Text, out int lineVoltage) && lineVoltage >= iLVmin && lineVoltage <= iLVmax)
                {
                    // The factor returned by calc_max_line_voltage for the altitude text
                    // multiplies the line voltage in every comparison that follows.
                    altitudeFactor = this.calc_max_line_voltage(this.txtBxModelAltitude.Text);

                    int lowerClassMaxVoltage = 0;

                      // The two distributors handled together here use 575 as the threshold, and
                      // every other distributor uses 525. For example, 550 V at a factor of 1.0
                      // gets the higher class for most distributors but the lower class for these
                      // two.
                      if (distributor.DistributorName.Contains("DorroTor")||
                                distributor.DistributorName.Contains("Dallatia"))
                                {
                                    lowerClassMaxVoltage = 575;
                                 }
                                  else
                                    {
                                    lowerClassMaxVoltage = 525;
                                 }

                                                          

                    // Above the threshold and up to the product maximum, the higher class (higherClassText)
                    // is recommended. For example, 500 V times a factor of 1.1 gives 550, which is
                    // over 525.
                    if ((lineVoltage * altitudeFactor) > lowerClassMaxVoltage && (lineVoltage * altitudeFactor) <= iLVmax)
                    {
                        // Products whose name contains the numeric substring tested in these
                        // branches leave the label text unchanged in all three cases. Basic
                        // products get their own recommendation wording.
                        if((product.ProductName.Contains("Basic")))
                        {
                            lblVoltageStarterRatingValue.Text = higherClassText + " " + FileManager.GetString("dlg_t7_basic_model_recommend");
                        }
                        else
                        {
                            if (product.ProductName.Contains("1200"))
                            {

                            }
                            else
                            {
                                lblVoltageStarterRatingValue.Text = higherClassText + " " + FileManager.GetString("dlg_t7_model_recommend");
                            }
                           
                        }
                        
                        
                        

                    }
                    else
                    {
                        // A scaled voltage above the product maximum gets the no-suitable-starter
                        // text. For example, with a maximum of 600, 580 V at a factor of 1.1 gives
                        // 638.
                        if ((lineVoltage * altitudeFactor) > iLVmax)
                        {

                            if (product.ProductName.Contains("1200"))
                            {

                            }
                            else
                            {
                                lblVoltageStarterRatingValue.Text = FileManager.GetString("dlg_no_suitable_starter_voltage");

                            }

                        }
                        else
                        {

                            // At or below the threshold, the lower class (lowerClassText) is recommended.
                            // For example, 500 V with a factor of 1.0 stays at 500.
                            if (product.ProductName.Contains("1200"))
                            {

                            }
                            else
                            {
                                lblVoltageStarterRatingValue.Text = lowerClassText + " " + FileManager.GetString("dlg_t5_model_recommend");
                            }
                        }

                    }

                    lblProcessing.Visible = true;
                    pbxProcessing.Visible = true;

                    // The inside-delta choice is passed to modelFinder before FindModel runs.
                    modelFinder.InsideDelta = chkBxModelInsideDelta.Checked;

                    // FindModel is bracketed by two presses of the power-dissipation button, so
                    // that button's handler runs once with the state before the search and once
                    // with the state FindModel leaves.
                    btnCalculatePDSetFLC.PerformClick();
                    FindModel();
                    btnCalculatePDSetFLC.PerformClick();

                    lblProcessing.Visible = false;
                    pbxProcessing.Visible = false;

                    lblModelResult.Visible = true;

                    // For the same numeric product substring, the recommendation label stays
                    // hidden.
                    if (product.ProductName.Contains("1200"))
                    {

                    }
                    else
                    {
                        lblVoltageStarterRatingValue.Visible = true;
                    }

                }
                else
                {


                    // The [min] and [max] placeholders in the resource text are replaced with the
                    // range limits.
                    string message = FileManager.GetString("dlg_invalid_line_voltage");
                    message = message.Replace("[min]", System.Convert.ToString(iLVmin));
                    message = message.Replace("[max]", System.Convert.ToString(iLVmax));
                    
                    System.Windows.Forms.MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    lblModelResult.Visible = false;
                    lblVoltageStarterRatingValue.Visible = false;
                    

                }
               
            }

            // This step and the ones after it run on every path, including an empty or rejected
            // voltage.
            if (distributor.DistributorName.Contains("Minozo"))
            {
                GenerateClipboardTxtFile();
            }

            // For this distributor, the recommendation is hidden whatever the search found.
            if (distributor.DistributorName.Contains("Peltenix"))
            {
                lblVoltageStarterRatingValue.Visible = false;
            }

            if (distributor.DistributorName.Contains("DorroTor")||
                   distributor.DistributorName.Contains("Dallatia"))
            {
                lblVoltageStarterRating.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;

                // The table has 68 row slots, but only rows 2 to 18 are filled, each with 7 slots
                // of which slots 1 to 5 are set. Slot 1 is compared with the search result, and
                // slots 2 to 5 go to the four part-number labels.
                modelMatrix = new string[68][];
                
                modelMatrix[2] = new string[7];
                modelMatrix[2][1] = "S711-34012";
                modelMatrix[2][2] = "EP-401515";
                modelMatrix[2][3] = "EP-401532";

                modelMatrix[2][4] = "S711-34012AC"; // order # us
                modelMatrix[2][5] = "S711-34012DC";  // Cat. # us


                modelMatrix[3] = new string[7];
                modelMatrix[3][1] = "S711-34017";
                modelMatrix[3][2] = "EP-401516";
                modelMatrix[3][3] = "EP-401533";
                modelMatrix[3][4] = "S711-34017AC"; // order # us
                modelMatrix[3][5] = "S711-34017DC";  // Cat. # us

                modelMatrix[4] = new string[7];
                modelMatrix[4][1] = "S711-34025";
                modelMatrix[4][2] = "EP-401517";
                modelMatrix[4][3] = "EP-401534";
                modelMatrix[4][4] = "S711-34025AC"; // order # us
                modelMatrix[4][5] = "S711-34025DC";  // Cat. # us

                modelMatrix[5] = new string[7];
                modelMatrix[5][1] = "S711-34032";
                modelMatrix[5][2] = "EP-401518";
                modelMatrix[5][3] = "EP-401535";
                modelMatrix[5][4] = "S711-34032AC"; // order # us
                modelMatrix[5][5] = "S711-34032DC";  // Cat. # us

                modelMatrix[6] = new string[7];
                modelMatrix[6][1] = "S711-34047";
                modelMatrix[6][2] = "EP-401519";
                modelMatrix[6][3] = "EP-401536";
                modelMatrix[6][4] = "S711-34047AC"; // order # us
                modelMatrix[6][5] = "S711-34047DC";  // Cat. # us

                modelMatrix[7] = new string[7];
                modelMatrix[7][1] = "S711-34062";
                modelMatrix[7][2] = "EP-401520";
                modelMatrix[7][3] = "EP-401537";
                modelMatrix[7][4] = "S711-34062AC"; // order # us
                modelMatrix[7][5] = "S711-34062DC";  // Cat. # us

                modelMatrix[8] = new string[7];
                modelMatrix[8][1] = "S711-34075";
                modelMatrix[8][2] = "EP-401521";
                modelMatrix[8][3] = "EP-401538";
                modelMatrix[8][4] = "S711-34075AC"; // order # us
                modelMatrix[8][5] = "S711-34075DC";  // Cat. # us

                modelMatrix[9] = new string[7];
                modelMatrix[9][1] = "S711-34088";
                modelMatrix[9][2] = "EP-401522";
                modelMatrix[9][3] = "EP-401539";
                modelMatrix[9][4] = "S711-34088AC"; // order # us
                modelMatrix[9][5] = "S711-34088DC";  // Cat. # us

                modelMatrix[10] = new string[7];
                modelMatrix[10][1] = "S711-34115";
                modelMatrix[10][2] = "EP-401523";
                modelMatrix[10][3] = "EP-401540";
                modelMatrix[10][4] = "S711-34115AC"; // order # us
                modelMatrix[10][5] = "S711-34115DC";  // Cat. # us

                modelMatrix[11] = new string[7];
                modelMatrix[11][1] = "S711-34140";
                modelMatrix[11][2] = "EP-401524";
                modelMatrix[11][3] = "EP-401541";
                modelMatrix[11][4] = "S711-34140AC"; // order # us
                modelMatrix[11][5] = "S711-34140DC";  // Cat. # us

                modelMatrix[12] = new string[7];
                modelMatrix[12][1] = "S711-34170";
                modelMatrix[12][2] = "EP-401525";
                modelMatrix[12][3] = "EP-401542";
                modelMatrix[12][4] = "S711-34170AC"; // order # us
                modelMatrix[12][5] = "S711-34170DC";  // Cat. # us

                modelMatrix[13] = new string[7];
                modelMatrix[13][1] = "S711-34210";
                modelMatrix[13][2] = "EP-401526";
                modelMatrix[13][3] = "EP-401543";
                modelMatrix[13][4] = "S711-34210AC"; // order # us
                modelMatrix[13][5] = "S711-34210DC";  // Cat. # us

                modelMatrix[14] = new string[7];
                modelMatrix[14][1] = "S711-34250";
                modelMatrix[14][2] = "EP-401527";
                modelMatrix[14][3] = "EP-401544";
                modelMatrix[14][4] = "S711-34250AC"; // order # us
                modelMatrix[14][5] = "S711-34250DC";  // Cat. # us

                modelMatrix[15] = new string[7];
                modelMatrix[15][1] = "S711-34320";
                modelMatrix[15][2] = "EP-401528";
                modelMatrix[15][3] = "EP-401545";
                modelMatrix[15][4] = "S711-34320AC"; // order # us
                modelMatrix[15][5] = "S711-34320DC";  // Cat. # us

                modelMatrix[16] = new string[7];
                modelMatrix[16][1] = "S711-34410";
                modelMatrix[16][2] = "EP-401529";
                modelMatrix[16][3] = "EP-401546";
                modelMatrix[16][4] = "S711-34410AC"; // order # us
                modelMatrix[16][5] = "S711-34410DC";  // Cat. # us

                modelMatrix[17] = new string[7];
                modelMatrix[17][1] = "S711-34480";
                modelMatrix[17][2] = "EP-401530";
                modelMatrix[17][3] = "EP-401547";
                modelMatrix[17][4] = "S711-34480AC"; // order # us
                modelMatrix[17][5] = "S711-34480DC";  // Cat. # us

                modelMatrix[18] = new string[7];
                modelMatrix[18][1] = "S711-34560";
                modelMatrix[18][2] = "EP-401531";
                modelMatrix[18][3] = "EP-401548";
                modelMatrix[18][4] = "S711-34560AC"; // order # us
                modelMatrix[18][5] = "S711-34560DC";  // Cat. # us

                // i runs from 0 to 16 and reads rows i + 2, which covers all 17 filled rows from 2
                // to 18. The first row whose slot 1 equals lblModelResult fills the labels and
                // shows the panel. With no match, the panel keeps whatever visibility it had.
                for (int i = 0; i < (18 - 1); i++)
                {
                    modelPartno = modelMatrix[i + 2][1];
                    if (modelPartno == lblModelResult.Text)
                    {
                        lblS711PartNumberListEUDC.Text = modelMatrix[i + 2][3];
                        lblS711PartNumberListEUAC.Text = modelMatrix[i + 2][2];
                        lblS711PartNumberListUSDC.Text = modelMatrix[i + 2][5];
                        lblS711PartNumberListUSAC.Text = modelMatrix[i + 2][4];
                        this.pnlS711ProductNo.Visible = true;
                        break;
                    }
                }  

            }


        }


        /// <summary>
        /// Counts lblCounterFindModel down by one per tick. When the text reaches "0", it reloads
        /// the counter from lblConstantTimeFindModel, stops the timer and runs FindModel once. For
        /// example, a counter of 2 runs the search on the second tick. The processing label is
        /// shown only for the length of this handler.
        /// </summary>
        private void tmrFindModel_Tick(object sender, EventArgs e)
        {
            lblProcessing.Visible = true;
            

            var counter = Convert.ToInt32(lblCounterFindModel.Text) - 1;

            lblCounterFindModel.Text = Convert.ToString(counter);
            

            if (lblCounterFindModel.Text == "0")
            {
                lblCounterFindModel.Text = lblConstantTimeFindModel.Text;

                tmrFindModel.Enabled = false;
                tmrFindModel.Stop();

                FindModel();
            
                
            }

            lblProcessing.Visible = false;

        }


        /// <summary>
        /// Runs a counting loop that has no effect outside the method. When i reaches 5000 it
        /// becomes 5008, the int cast of 5008.9, which ends the loop.
        /// </summary>
        private void InterruptProcessToFindModel()
        {
            
            for (int i = 0; i <= 5000;i++ )
            {
                if(i == 5000)
                {
                    i = (int)(i + 8.9) ;
                }
          
            }

        }



     
        

        /// <summary>
        /// Like the other model-input handlers below, this one splits by distributor. The
        /// distributor matched by name rebuilds the clipboard text file when the box is not empty
        /// and keeps the shown result. Every other distributor hides the result, the voltage rating
        /// and the part-number panel.
        /// </summary>
        private void txtBxModelFLC_TextChanged(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelFLC.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }
        }

        /// <summary>
        /// Unlike the neighbouring handlers, this one hides the result and rating but leaves the
        /// part-number panel as it is.
        /// </summary>
        private void txtBxModelStartsPerHr_TextChanged(object sender, EventArgs e)
        {

            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelStartsPerHr.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
            }

        }

        private void txtBxModelStartCrrnt_TextChanged(object sender, EventArgs e)
        {
            

            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelStartCrrnt.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }
        }

        private void txtBxModelStartTime_TextChanged(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelStartTime.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }
            
        }

        private void txtBxModelDC_TextChanged(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelDC.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }
        }

        private void txtBxModelAmbientTemp_TextChanged(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelAmbientTemp.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }
        }

        private void txtBxModelAltitude_TextChanged(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtBxModelAltitude.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }

        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            this.CalculateMaxFLCResults();
        }

        /// <summary>
        /// An empty line voltage skips the clipboard rebuild for the distributor matched by name.
        /// The search itself handles an empty value, with a message, when it runs.
        /// </summary>
        private void txtLineVoltage_TextChanged(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                if (txtLineVoltage.Text != "")
                {
                    GenerateClipboardTxtFile();
                }
            }
            else
            {
                lblModelResult.Visible = false;
                lblVoltageStarterRatingValue.Visible = false;
                this.pnlS711ProductNo.Visible = false;
            }

        }

        private void txtBxModelFLC_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// For the distributor matched by name, leaving the voltage box starts a search, which
        /// shows the voltage messages when the value is empty or out of range.
        /// </summary>
        private void txtLineVoltage_Leave(object sender, EventArgs e)
        {
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }

        private void txtBxStartTime_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtBxStartsPerHr_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtBxStartCurrent_TextChanged(object sender, EventArgs e)
        {
        }

        private void CalcSelectDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

       

        private void btnCopyDCControlledPartNo_Click(object sender, EventArgs e)
        {

        }

        private void btnCopyACControlledPartNo_Click(object sender, EventArgs e)
        {

        }

        private void btnCopyUSDCControlledPartNo_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Copies one of the four part numbers filled by the part-number lookup, picked by the
        /// first checked option in this order: DC controlled, AC controlled, model code DC, model
        /// code AC. Each option reads one label: DC controlled reads the EU DC label, AC controlled
        /// the EU AC label, model code DC the US DC label, and model code AC the US AC label.
        /// </summary>
        private void btnCopyUSACControlledPartNo_Click(object sender, EventArgs e)
        {
            string copiedPartno = null;

            if (rbtnDCControlled.Checked)
            {
                copiedPartno = lblS711PartNumberListEUDC.Text;
                
            }
            else if (rbtnACControlled.Checked)
            {
                copiedPartno = lblS711PartNumberListEUAC.Text;
               
            }
            else if (rbtnModelCodeDC.Checked)
            {
                copiedPartno = lblS711PartNumberListUSDC.Text;
                
                
            }
            else if (rbtnModelCodeAC.Checked)
            {
                copiedPartno = lblS711PartNumberListUSAC.Text;
                

            }
            else
            {
                MessageBox.Show("Please select Order or Catalog Number");
            }

            // The text is placed on the clipboard and a confirmation is shown after the option
            // check.
            Clipboard.SetDataObject(copiedPartno);
             MessageBox.Show(FileManager.GetString("dlg_Order_Catalog_copied_clipboard"));

        }


    }
}
