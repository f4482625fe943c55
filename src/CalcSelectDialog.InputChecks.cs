/*
 * Handles input for the calculator dialog's two working tabs: the maximum FLC calculation tab and
 * the model selection tab. A KeyDown filter lets only digits and editing keys through, plus a
 * single decimal separator in the model FLC box. Validating handlers then range-check each field
 * against the product's limits. A good value is kept as the field's last good text, and on a
 * MaxFLC field it starts a recalculation; a bad value shows a warning and restores the last good
 * text. The two bypass check boxes mirror each other through two shared flag fields that make
 * re-entrant CheckedChanged calls harmless. Copy, print, tab-enter, clipboard-file and close
 * handlers round out the dialog's event wiring.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using WinStartLibrary;
using System.Globalization;

namespace WinStart
{
    public partial class CalcSelectDialog : Form
    {
        /// <summary>
        /// Textbox keyDown validator. Will validate that the user has clicked Return or Tab and perform the validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyDownValidation(object sender, KeyEventArgs e)
        {
            // The cast gives null when the handler is attached to something other than a TextBox,
            // so the null check below protects the reflective validation call.
            TextBox textBoxSender = sender as TextBox;
            // Refreshes the cached culture data for CurrentCulture, so the culture-dependent
            // separator checks below follow the current regional settings rather than a cached
            // copy.
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();

            // Return is turned into an immediate validation rather than a character; the other
            // branches only decide whether a key reaches the text box.
            if (e.KeyCode == Keys.Return)
            {
                //user has pressed the enter key. This will trigger an event "Validating" 
                ValidateKey = Keys.Return;
                // On the Select Model tab the box is validated in place and keeps focus; on other
                // tabs validation comes from a real focus change.
                if (tabCntrlStarter.SelectedTab == tabSelectModel)
                {                   
                    if (textBoxSender != null)
                    {
                        // Raises the box's Validating event directly, so its range handler runs at
                        // once with ValidateKey set to Return, and no focus jump follows a
                        // rejection.
                        ValidateTextBox(textBoxSender);
                    }
                }
                else
                {
                    //based around the same principle as pressing the Tab key. Catches the change to call the validation when calling
                    //MaxFLC results for the change
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                    // The forward move leaves the active box, which raises its Validating event
                    // and the MaxFLC recalculation; the backward move puts focus back where the
                    // user was typing.
                    SelectNextControl(this.ActiveControl, false, true, true, true);
                }
                // Stops the Return character from reaching the text box once it has been handled
                // here.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                // carry on with number input
            }
            else
            {
                // Every key except top-row digits lands here and marks the next validation as
                // coming from Tab. A rejected value then moves focus back. Top-row digits leave
                // ValidateKey as it was.
                ValidateKey = Keys.Tab;

                // Number-pad digits are accepted like top-row digits.
                if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                {
                    // carry on with number input
                }
                else if (e.KeyCode == Keys.Back || (e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down) || e.KeyCode == Keys.Delete
                        || e.KeyCode == Keys.Return)
                {
                    // carry on with text comtrol shortcut keys
                }
                else if (!txtBxModelFLC.Focused)
                {
                    // In every box except the model FLC box, any other key is swallowed, including
                    // minus, letters and both separators, so only whole numbers can be typed
                    // there.
                    e.SuppressKeyPress = true;
                }
                else if (GetDecimalSeparator() == ".")
                {
                    // On a culture whose separator is a period, both the number-pad Decimal key
                    // and the main period key count as the separator.
                    if (e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod)
                    {
                        e.SuppressKeyPress = false;
                        // Allows at most one separator. With "12.5" already typed, another period
                        // is swallowed.
                        if (txtBxModelFLC.Text.Contains("."))
                        {
                            e.SuppressKeyPress = true;
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                    }
                }
                else if (GetDecimalSeparator() == ",")
                {
                    // On a comma culture only the main comma key is accepted; the number-pad
                    // Decimal key falls to the else branch and is swallowed.
                    if (e.KeyCode == Keys.Oemcomma)
                    {
                        e.SuppressKeyPress = false;
                        if (txtBxModelFLC.Text.Contains(","))
                        {
                            e.SuppressKeyPress = true;
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }

            // A second check on keys that are still allowed in the model FLC box. Editing and
            // navigation keys are left out so the user can still delete or move the caret.
            if (!e.SuppressKeyPress && txtBxModelFLC.Focused 
                && e.KeyCode != Keys.Back && !((e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down)
                || e.KeyCode == Keys.Delete
                || e.KeyCode == Keys.Return))
            {
                // Limits typing to one digit after the separator when the caret is at the end.
                // Trace "12.": index 2 and Length-1 is 2, so "5" is allowed. Then "12.5": 3 > 2
                // and a caret at 3 or 4 is blocked, so no second decimal digit is typed.
                if (txtBxModelFLC.Text.Contains(GetDecimalSeparator()))
                {
                    int decimalPointIndex = txtBxModelFLC.Text.LastIndexOf(GetDecimalSeparator());
                    // The caret test uses SelectionStart, so digits typed before the separator,
                    // with the caret earlier in the text, are still allowed.
                    if ((txtBxModelFLC.Text.Length - 1) > decimalPointIndex && txtBxModelFLC.SelectionStart >= (txtBxModelFLC.Text.Length - 1))
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
            // For the distributor matched here, Return also runs the find-model action after any
            // validation above, so results refresh straight from the keyboard.
            if (e.KeyCode == Keys.Return && distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }


        /// <summary>
        /// Builds the range warning from a localized resource string. Every "X" in it becomes the
        /// lower bound and every "Y" the upper bound; for example, min 1 and max 10 give the two
        /// numbers in that order.
        /// </summary>
        private void ShowIntegerWarning(int value1, int value2)
        {
            // Replace is case-sensitive, so only capital X and Y are substituted.
            String message = FileManager.GetString("dlg_please_enter_int");
            message = message.Replace("X", value1.ToString());
            message = message.Replace("Y", value2.ToString());
            WinStartMessage.ShowWarning(message);
        }

        /// <summary>
        /// Track when the user leaves the StartsPerHour textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxStartsPerHr_Validating(object sender, CancelEventArgs e)
        {
            // Every Validating handler follows the same pattern. The text must parse as a whole
            // number within the product's min..max range. On success it is stored as the last good
            // value, and on failure a warning is shown and the last good text is restored.
            Boolean isValid = ValidateNumericText(txtBxStartsPerHr.Text);
            // Only assigned once the text has parsed; the range test below uses it.
            int value;
            // Limits come from the MaxFLC tab's limit set; the model-tab handlers read
            // SelectModelDialogValues instead.
            int min = product.MaxFLCDialogValues.StartsPerHour.Min;
            int max = product.MaxFLCDialogValues.StartsPerHour.Max;

            if (isValid)
            {
                // Safe to call here because ValidateNumericText has already run int.TryParse on
                // the same text with the same culture.
                value = int.Parse(txtBxStartsPerHr.Text);

                // Both bounds are inclusive: with min 1 and max 10, "10" passes and "11" fails.
                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    lastStartsPerHr = txtBxStartsPerHr.Text;
                    // Recalculation runs only for an accepted value; a rejected value restores old
                    // text that was already accounted for.
                    CalculateMaxFLCResults();
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(min, max);
                // e.Cancel is never set, so the focus change goes ahead; the field is corrected by
                // restoring its text instead.
                txtBxStartsPerHr.Text = lastStartsPerHr;
                if (ValidateKey == Keys.Tab)
                {
                    // When the user left by Tab or any non-Return key, focus is stepped back one
                    // tab stop from ActiveControl (wrapping, nested controls excluded), pulling
                    // the user back toward the rejected box.
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the StartCurrent textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxStartCurrent_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxStartCurrent.Text);
            int value;
            int min = product.MaxFLCDialogValues.StartCurrent.Min;
            int max = product.MaxFLCDialogValues.StartCurrent.Max;
            // Set before checking and cleared only on failure, so after the handler it tells
            // whether this box's latest value passed.
            checkModelStartCrrntApplication_maxflc = true;

            if (isValid)
            {
                // Already known to parse, because ValidateNumericText succeeded on the same text.
                value = int.Parse(txtBxStartCurrent.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    lastStartCrrnt = txtBxStartCurrent.Text;
                    // The accepted start current feeds the MaxFLC recalculation right away.
                    CalculateMaxFLCResults();
                }
            }

            if (!isValid)
            {
                // Cleared before the warning, so the failure is already recorded while the message
                // box is open.
                checkModelStartCrrntApplication_maxflc = false;
                ShowIntegerWarning(min, max);
                txtBxStartCurrent.Text = lastStartCrrnt;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }

        }

        /// <summary>
        /// Track when the user leaves the StartTime textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxStartTime_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxStartTime.Text);
            int value;
            int min = product.MaxFLCDialogValues.StartTime.Min;
            int max = product.MaxFLCDialogValues.StartTime.Max;
            // Same pass/fail pattern as the start-current flag: true unless this validation fails.
            checkModelStartTimeApplication_maxflc = true;

            if (isValid)
            {
                value = int.Parse(txtBxStartTime.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    lastStartTime = txtBxStartTime.Text;
                    // Recalculates with the new start time once it is inside the inclusive range.
                    CalculateMaxFLCResults();
                }
            }

            if (!isValid)
            {
                // Marks the start time as failed before the old text is put back.
                checkModelStartTimeApplication_maxflc = false;
                ShowIntegerWarning(min, max);
                txtBxStartTime.Text = lastStartTime;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Stop Time textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxStopTime_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxStopTime.Text);
            int value;
            int min = product.MaxFLCDialogValues.StopTime.Min;
            int max = product.MaxFLCDialogValues.StopTime.Max;
            // Tracks whether the stop time passed its latest validation, in the same way as the
            // other _maxflc flags.
            checkModelStopTimeApplication_maxflc = true;

            if (isValid)
            {
                value = int.Parse(txtBxStopTime.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    lastStopTime = txtBxStopTime.Text;
                    // Recalculates only after the stop time has been stored as the last good
                    // value.
                    CalculateMaxFLCResults();
                }
            }

            if (!isValid)
            {
                // Failure clears the stop-time flag before warning and restoring.
                checkModelStopTimeApplication_maxflc = false;
                ShowIntegerWarning(min, max);
                txtBxStopTime.Text = lastStopTime;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Altitude textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxAltitude_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxAltitude.Text);
            int value;
            // This MaxFLC-tab altitude box takes its range from SelectModelDialogValues, unlike
            // the other MaxFLC fields.
            int min = product.SelectModelDialogValues.Altitude.Min;
            int max = product.SelectModelDialogValues.Altitude.Max;

            if (isValid)
            {
                value = int.Parse(txtBxAltitude.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    lastAltitude = txtBxAltitude.Text;
                    // An accepted altitude also starts the MaxFLC recalculation.
                    CalculateMaxFLCResults();
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(min, max);
                // Puts back the last altitude that passed; it is kept in lastAltitude, a separate
                // field from the model tab's lastModelAltitude.
                txtBxAltitude.Text = lastAltitude;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Ambient Temperature textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxAmbTemp_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxAmbTemp.Text);
            int value;
            // Ambient temperature limits come from the MaxFLC limit set.
            int min = product.MaxFLCDialogValues.AmbientTemp.Min;
            int max = product.MaxFLCDialogValues.AmbientTemp.Max;

            if (isValid)
            {
                value = int.Parse(txtBxAmbTemp.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    lastAmbientTemp = txtBxAmbTemp.Text;
                    // Recalculates with the accepted temperature.
                    CalculateMaxFLCResults();
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(min, max);
                // Restores the previous good temperature text after the warning.
                txtBxAmbTemp.Text = lastAmbientTemp;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track the check changed for the Bypassed combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxBypassed_CheckedChanged(object sender, EventArgs e)
        {
            // Both prompts are loaded on every call, including the re-entrant calls caused by the
            // programmatic Checked changes below.
            String okMessage, cancelMessage;
            okMessage = null;
            cancelMessage = null;

            okMessage = FileManager.GetString("dlg_set_bypass");
            cancelMessage = FileManager.GetString("dlg_unset_bypass");


            // On the MaxFLC tab a user click on this box is confirmed by a prompt before the
            // bypass state changes.
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                if (chkBxBypassed.Checked)
                {
                    // maxFLCBypassFlag and modelBypassFlag mirror the two bypass check boxes. The
                    // guard on maxFLCBypassFlag makes the programmatic Checked changes below
                    // re-enter this handler as a no-op, so the confirmation prompt is shown only
                    // once per user action.
                    if (maxFLCBypassFlag == 0)
                    {
                        // The Yes/No box blocks until answered; the duty-cycle controls change
                        // only on Yes.
                        if (MessageBox.Show(okMessage, "Bypass", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            txtBxDutyCycle.Enabled = false;
                            lblDutyCycle.Enabled = false;
                            lblPerc2.Enabled = false;
                            // Runs before the flags are set. The model box's handler therefore
                            // still sees modelBypassFlag 0, disables the model duty-cycle controls
                            // in its MaxFLC branch and sets both flags itself. The two assignments
                            // after it repeat the same values.
                            chkBxModelBypassed.Checked = true;
                            maxFLCBypassFlag = 1;
                            modelBypassFlag = 1;
                        }
                        else
                        {
                            // On No, unchecking re-enters this handler with Checked false while
                            // maxFLCBypassFlag is still 0. The inner branch needs 1, so that
                            // nested call only recalculates.
                            chkBxBypassed.Checked = false;
                            chkBxModelBypassed.Checked = false;
                            modelBypassFlag = 0;
                            maxFLCBypassFlag = 0;
                        }
                    }
                }
                else
                {
                    // Turning bypass off prompts only when the flag says it was on; a re-entrant
                    // uncheck with the flag already 0 does nothing here.
                    if (maxFLCBypassFlag == 1)
                    {
                        if (MessageBox.Show(cancelMessage, "Bypass", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            txtBxDutyCycle.Enabled = true;
                            lblDutyCycle.Enabled = true;
                            lblPerc2.Enabled = true;
                            // As with checking, the model box's handler runs here before the flags
                            // are cleared and re-enables the model duty-cycle controls.
                            chkBxModelBypassed.Checked = false;
                            maxFLCBypassFlag = 0;
                            modelBypassFlag = 0;
                        }
                        else
                        {
                            // Re-checking re-enters with Checked true and maxFLCBypassFlag still
                            // 1, so the nested call skips the prompt and only recalculates.
                            chkBxBypassed.Checked = true;
                            chkBxModelBypassed.Checked = true;
                            modelBypassFlag = 1;
                            maxFLCBypassFlag = 1;
                        }
                    }
                }
            }
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
            {
                // On the Select Model tab this box changes only when the model bypass box's
                // handler sets it, so the state is mirrored without a prompt.
                if (chkBxBypassed.Checked)
                {
                    if (maxFLCBypassFlag == 0)
                    {
                        txtBxDutyCycle.Enabled = false;
                        lblDutyCycle.Enabled = false;
                        lblPerc2.Enabled = false;
                        // Checked is already true in this branch, so the assignment raises no
                        // further event.
                        chkBxBypassed.Checked = true;
                        // The model box is normally already checked here, because its handler is
                        // the one that checked this box.
                        chkBxModelBypassed.Checked = true;
                        maxFLCBypassFlag = 1;
                        modelBypassFlag = 1;
                    }
                }
                else
                {
                    if (maxFLCBypassFlag == 1)
                    {
                        // Re-enables the MaxFLC duty-cycle controls when the mirrored bypass is
                        // turned off.
                        txtBxDutyCycle.Enabled = true;
                        lblDutyCycle.Enabled = true;
                        lblPerc2.Enabled = true;
                        chkBxBypassed.Checked = false;
                        chkBxModelBypassed.Checked = false;
                        maxFLCBypassFlag = 0;
                        modelBypassFlag = 0;
                    }
                }
            }
            // Runs on every call, including nested ones, so a single user toggle can recalculate
            // more than once.
            CalculateMaxFLCResults();
        }

        private void chkBxInsideDelta_CheckedChanged(object sender, EventArgs e)
        {

            // The inline FLC label is read before the recalculation, so InlineFLCValue keeps the
            // value shown before this change.
            InlineFLCValue = this.lblInlineFLCResult.Text;
            // The inside-delta state is picked up by the MaxFLC recalculation.
            CalculateMaxFLCResults();
        }


        /// <summary>
        /// Track when the user leaves the Model FLC textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxModelFLC_Validating(object sender, CancelEventArgs e)
        {
            double value;
            // Accepts a fraction, parsed with the current culture, so the separator allowed by the
            // key filter is the one that parses.
            Boolean isValid = double.TryParse(txtBxModelFLC.Text, out value);
            int min = product.SelectModelDialogValues.MotorFLC.Min;
            // Only max is used in the range test; the lower bound is fixed at 1.
            int max = product.SelectModelDialogValues.MotorFLC.Max;

            if (isValid)
            {
                // Gives the same result as TryParse above, because the text and culture are
                // unchanged.
                value = double.Parse(txtBxModelFLC.Text);

                // Accepted range is 1 to max inclusive: "0.5" fails and "1.5" passes when max is 2
                // or more. The warning shows 1 and max.
                if (value < 1 || (value > max))
                {
                    isValid = false;
                }
                else
                {
                    // Dependent fields are reset only when the FLC text actually changed, so
                    // leaving the box unchanged keeps the user's edits.
                    if (lastModelFLC != txtBxModelFLC.Text)
                    {
                        if (!distributor.DistributorName.Contains("Minozo"))
                        {
                            // After resetting the application values, the MaxFLC tab's start
                            // current and start time are copied into the model boxes.
                            SetModelApplicationValues();
                            txtBxModelStartCrrnt.Text = txtBxStartCurrent.Text;
                            txtBxModelStartTime.Text = txtBxStartTime.Text;
                            // Runs the model start-current check directly with the same arguments,
                            // so the copied value is checked against the Select Model range and
                            // reverted with a warning if outside it.
                            txtBxModelStrtCrrnt_Validating(sender, e);
                        }
                    }
                    // Stored on every accepted value, changed or not, so it is always the text
                    // that a later failure restores.
                    this.lastModelFLC = txtBxModelFLC.Text;
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(1, max);
                // Puts back the previous accepted FLC text, which may contain a decimal separator.
                txtBxModelFLC.Text = lastModelFLC;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Model Starts Current textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxModelStrtCrrnt_Validating(object sender, CancelEventArgs e)
        {
            // Model-tab start current is checked against SelectModelDialogValues, not the MaxFLC
            // range.
            Boolean isValid = ValidateNumericText(txtBxModelStartCrrnt.Text);
            int value;
            int min = product.SelectModelDialogValues.StartCurrent.Min;
            int max = product.SelectModelDialogValues.StartCurrent.Max;
            // True unless this validation fails; cleared below before the warning.
            checkModelStartCrrntApplication = true;

            if (isValid)
            {
                value = int.Parse(txtBxModelStartCrrnt.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    // The model-tab handlers only store the accepted text and do not recalculate;
                    // results come from the find-model and calculate actions.
                    lastModelStartCrrnt = txtBxModelStartCrrnt.Text;
                }
            }

            if (!isValid)
            {
                checkModelStartCrrntApplication = false;
                ShowIntegerWarning(min, max);
                // Also reached from txtBxModelFLC_Validating, where a copied MaxFLC start current
                // outside the model range is rolled back here.
                txtBxModelStartCrrnt.Text = lastModelStartCrrnt;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Validates the Select Model starts-per-hour box against its inclusive
        /// SelectModelDialogValues range, keeping the last good text and restoring it with a
        /// warning on failure.
        /// </summary>
        private void txtBxModelStrtsPerHr_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxModelStartsPerHr.Text);
            int value;
            int min = product.SelectModelDialogValues.StartsPerHour.Min;
            int max = product.SelectModelDialogValues.StartsPerHour.Max;

            if (isValid)
            {
                value = int.Parse(txtBxModelStartsPerHr.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    // Only the last good text is updated; nothing is recalculated.
                    lastModelStartsPerHr = txtBxModelStartsPerHr.Text;
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(min, max);
                txtBxModelStartsPerHr.Text = lastModelStartsPerHr;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Model Start Time textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxModelStartTime_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxModelStartTime.Text);
            int value;
            int min = product.SelectModelDialogValues.StartTime.Min;
            int max = product.SelectModelDialogValues.StartTime.Max;
            // Records whether the model start time passed; cleared again on failure.
            checkModelStartTimeApplication = true;

            if (isValid)
            {
                value = int.Parse(txtBxModelStartTime.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    // Stored so a later invalid entry can be rolled back to it.
                    lastModelStartTime = txtBxModelStartTime.Text;
                }
            }

            if (!isValid)
            {
                checkModelStartTimeApplication = false;
                ShowIntegerWarning(min, max);
                txtBxModelStartTime.Text = lastModelStartTime;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Model Stop Time textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxModelStopTime_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxModelStopTime.Text);
            int value;
            int min = product.SelectModelDialogValues.StopTime.Min;
            int max = product.SelectModelDialogValues.StopTime.Max;
            // Same pass/fail flag pattern for the model stop time.
            checkModelStopTimeApplication = true;

            if (isValid)
            {
                value = int.Parse(txtBxModelStopTime.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else
                {
                    // Keeps the accepted stop time as the rollback value.
                    lastModelStopTime = txtBxModelStopTime.Text;
                }
            }

            if (!isValid)
            {
                checkModelStopTimeApplication = false;
                ShowIntegerWarning(min, max);
                txtBxModelStopTime.Text = lastModelStopTime;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Model Altitude textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxModelAltitude_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxModelAltitude.Text);
            int value;
            int min = product.SelectModelDialogValues.Altitude.Min;
            // Model altitude shares its limit set with the MaxFLC altitude box but has its own
            // last good value.
            int max = product.SelectModelDialogValues.Altitude.Max;

            if (isValid)
            {
                value = int.Parse(txtBxModelAltitude.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else if (lastModelAltitude != txtBxModelAltitude.Text)
                {
                    // The inequality test above only skips rewriting an identical string; the
                    // result is the same as always storing the text.
                    lastModelAltitude = txtBxModelAltitude.Text;
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(min, max);
                // An out-of-range or non-numeric altitude is replaced by the last accepted one.
                txtBxModelAltitude.Text = lastModelAltitude;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Track when the user leaves the Ambient Temperature textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBxModelAmbTemp_Validating(object sender, CancelEventArgs e)
        {
            Boolean isValid = ValidateNumericText(txtBxModelAmbientTemp.Text);
            int value;
            int min = product.SelectModelDialogValues.AmbientTemp.Min;
            // Ambient temperature limits for the model tab.
            int max = product.SelectModelDialogValues.AmbientTemp.Max;

            if (isValid)
            {
                value = int.Parse(txtBxModelAmbientTemp.Text);

                if (value < min || value > max)
                {
                    isValid = false;
                }
                else if (lastModelAmbientTemp != txtBxModelAmbientTemp.Text)
                {
                    // As with altitude, the value is stored only when it differs from the current
                    // rollback text.
                    lastModelAmbientTemp = txtBxModelAmbientTemp.Text;
                }
            }

            if (!isValid)
            {
                ShowIntegerWarning(min, max);
                // Restores the previous good model ambient temperature.
                txtBxModelAmbientTemp.Text = lastModelAmbientTemp;
                if (ValidateKey == Keys.Tab)
                {
                    SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }


        /// <summary>
        /// Track the check changed for the Bypassed combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxModelBypassed_CheckedChanged(object sender, EventArgs e)
        {
            String okMessage, cancelMessage;
            okMessage = null;
            cancelMessage = null;
            // Any bypass change hides the model result and the product-number panel, so results
            // computed for the old bypass state are not left on screen.
            this.lblModelResult.Visible = false;
            this.pnlS711ProductNo.Visible = false;

            okMessage = FileManager.GetString("dlg_set_bypass");
            cancelMessage = FileManager.GetString("dlg_unset_bypass");
            // Clicked at the start of every call, including re-entrant ones, before the bypass
            // state below is updated.
            this.btnCalculatePDSetFLC.PerformClick();
            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                // On the MaxFLC tab this box is only ever changed as a side effect of the MaxFLC
                // bypass box, so it syncs without a prompt. The modelBypassFlag guard stops
                // re-entry from repeating the work.
                if (chkBxModelBypassed.Checked)
                {
                    // On the MaxFLC tab this branch takes over the model-side UI work after the
                    // MaxFLC handler has checked this box and before it sets the flags.
                    if (modelBypassFlag == 0)
                    {
                        txtBxModelDC.Enabled = false;
                        lblModelDC.Enabled = false;
                        lblModelPerc2.Enabled = false;

                        // ignoreModelBypassEvent stops a programmatic change from updating
                        // userBypassFlagChecked. It is reset at the end of every call, nested ones
                        // included, so it covers only the change in progress.
                        if (!ignoreModelBypassEvent)
                        {
                            userBypassFlagChecked = true;
                        }

                        // Checked is already true here, so this raises no event; the next line
                        // mirrors the state onto the MaxFLC box.
                        chkBxModelBypassed.Checked = true;
                        chkBxBypassed.Checked = true;
                        modelBypassFlag = 1;
                        maxFLCBypassFlag = 1;
                    }
                }
                else
                {
                    // Mirror of the check path: model duty-cycle controls are re-enabled and both
                    // boxes and flags go to off.
                    if (modelBypassFlag == 1)
                    {
                        txtBxModelDC.Enabled = true;
                        lblModelDC.Enabled = true;
                        lblModelPerc2.Enabled = true;
                        if (!ignoreModelBypassEvent)
                        {
                            userBypassFlagChecked = false;
                        }
                        chkBxModelBypassed.Checked = false;
                        chkBxBypassed.Checked = false;
                        modelBypassFlag = 0;
                        maxFLCBypassFlag = 0;
                    }
                }
            }
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
            {
                // On the Select Model tab a user click here is confirmed by a prompt before
                // anything changes.
                if (chkBxModelBypassed.Checked)
                {
                    if (modelBypassFlag == 0)
                    {
                        if (MessageBox.Show(
                        okMessage,
                        "ByPass",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            txtBxModelDC.Enabled = false;
                            lblModelDC.Enabled = false;
                            lblModelPerc2.Enabled = false;

                            if (!ignoreModelBypassEvent)
                            {
                                userBypassFlagChecked = true;
                            }
                            // Checking the MaxFLC box re-enters its handler while the flags are
                            // still 0. In its Select Model branch it disables the MaxFLC
                            // duty-cycle controls, sets both flags and recalculates; the
                            // assignments that follow repeat the flag values.
                            chkBxBypassed.Checked = true;
                            modelBypassFlag = 1;
                            maxFLCBypassFlag = 1;
                        }
                        else
                        {
                            // On No, unchecking re-enters this handler with Checked false and
                            // modelBypassFlag 0. The state is unchanged, but the nested call still
                            // hides the results, clicks calculate and rewrites the clipboard file.
                            chkBxModelBypassed.Checked = false;
                            chkBxBypassed.Checked = false;
                            maxFLCBypassFlag = 0;
                            modelBypassFlag = 0;
                        }
                    }
                }
                else
                {
                    if (modelBypassFlag == 1)
                    {
                        if (MessageBox.Show(
                        cancelMessage,
                        "ByPass",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            txtBxModelDC.Enabled = true;
                            lblModelDC.Enabled = true;
                            lblModelPerc2.Enabled = true;
                            if (!ignoreModelBypassEvent)
                            {
                                userBypassFlagChecked = false;
                            }
                            // Unchecking the MaxFLC box re-enters its handler with
                            // maxFLCBypassFlag still 1, which re-enables the MaxFLC duty-cycle
                            // controls and clears both flags.
                            chkBxBypassed.Checked = false;
                            modelBypassFlag = 0;
                            maxFLCBypassFlag = 0;
                        }
                        else
                        {
                            // Re-checking re-enters with modelBypassFlag still 1, so the nested
                            // call makes no state change.
                            chkBxModelBypassed.Checked = true;
                            chkBxBypassed.Checked = true;

                            maxFLCBypassFlag = 1;
                            modelBypassFlag = 1;
                        }
                    }
                }
            }
            // Cleared on every call, so the flag only ever affects the call during which it was
            // already set.
            ignoreModelBypassEvent = false;
            // Rewrites the clipboard text file for the current tab whenever the bypass state may
            // have changed.
            GenerateClipboardTxtFile();
        
            // For the matching distributor the model search re-runs at once with the new bypass
            // state.
            if (distributor.DistributorName.Contains("Minozo"))
            {
                btnFindModel.PerformClick();
            }
        }

        /// <summary>
        /// Track the inside delta check changed for the Model Bypassed combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxModelInsideDelta_CheckedChanged(object sender, EventArgs e)
        {
            // Hides stale model results whenever inside-delta changes, for every distributor.
            this.lblModelResult.Visible = false;
            this.pnlS711ProductNo.Visible = false;

            // Only the matching distributor gets an immediate model search and clipboard file
            // update; others see results again after the next search.
            if (distributor.DistributorName.Contains("Minozo"))
            {
                this.btnFindModel.PerformClick();
                GenerateClipboardTxtFile();
            }
        }
        
        /// <summary>
        /// int.TryParse uses the default integer style and the current culture, so a leading sign
        /// and surrounding spaces are accepted: "-5" and " 7 " parse, and the range check then
        /// decides.
        /// </summary>
        private bool ValidateNumericText(string value)
        {
            int result;
            // Accepts a whole number only, as int.Parse reads it afterwards. An empty string or a
            // fraction such as "2.5" fails.
            return int.TryParse(value, out result);
        }

        #region TabSelectModel events

        /// <summary>
        /// Sets the window title to the product name plus the localized tab title, and shows copy
        /// and print, which both act on this tab's text.
        /// </summary>
        private void tabCalcMaxFLC_Enter(object sender, EventArgs e)
        {
            Text = productDisplayName + " - " + FileManager.GetString("dlg_calc_max_flc");
            btnCopy.Visible = true;
            btnPrint.Visible = true;
        }

        private void tabSelectModel_Enter(object sender, EventArgs e)
        {
            // Entering the Select Model tab runs the model search and the PD set-FLC calculation
            // before the title is updated, so results are current when the tab appears.
            btnFindModel.PerformClick();
            btnCalculatePDSetFLC.PerformClick();
            Text = productDisplayName + " - " + FileManager.GetString("dlg_select_model");
            btnCopy.Visible = true;
            btnPrint.Visible = true;

        }

        /// <summary>
        /// The About tab has no result text to copy or print, so both buttons are hidden there.
        /// </summary>
        private void tabAbout_Enter(object sender, EventArgs e)
        {
            Text = productDisplayName;
            btnCopy.Visible = false;
            btnPrint.Visible = false;
        }

        /// <summary>
        /// A new starter model recalculates the MaxFLC results and then clicks calculate.
        /// </summary>
        private void cmbBxStarterModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateMaxFLCResults();
            btnCalculate.PerformClick();
        }

        #region Clipboard Methods

        // Click event for Copy button
        private void btnCopy_Click(object sender, EventArgs e)
        {
            String distributorName;
            string tabText, dataText, txtFilePath, txtClipBoardFilePath1, txtClipBoardFilePath2;

            tabText = null;
            dataText = null;
            txtFilePath = null;
            txtClipBoardFilePath1 = null;
            txtClipBoardFilePath2 = null;
            StreamWriter streamWriteTxt1 = null;
            StreamWriter sw = null;
            StreamWriter streamWriteTxt2 = null;
            StreamWriter sw2 = null;

            // When the window title contains "S711" and the product-number panel is hidden, the
            // find-model action runs first, before the text is copied.
            if (this.Text.Contains("S711") && !this.pnlS711ProductNo.Visible)
            {
                this.btnFindModel.PerformClick();
            }


            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                // SetDataObject with one argument does not keep the data after the application
                // exits.
                Clipboard.SetDataObject(GetMaxFLCCopyPrintText());
            }
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
            {
                Clipboard.SetDataObject(GetSelectModelCopyPrintText());
            }
            // The confirmation is shown before the file copy below, so it appears whether or not a
            // file is written.
            WinStartMessage.ShowInfo(FileManager.GetString("dlg_clipboard_mssg"));

            distributorName = distributor.DistributorName;

            if (distributorName.Contains("Minozo"))
            {
                int index = tabCntrlStarter.SelectedIndex;
                tabText = tabCntrlStarter.TabPages[index].Text;
                // The file receives the text read back from the clipboard, which is what was just
                // placed there.
                dataText = Clipboard.GetText();

                //FilePath
                txtFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Both files sit in the user's local application data folder; Windows accepts the
                // forward slash as a separator.
                txtClipBoardFilePath1 = txtFilePath + "/WinStartClipboardCalcMaxFLC.txt";
                txtClipBoardFilePath2 = txtFilePath + "/WinStartClipboardSelectModel.txt";


                // The target file is chosen from the selected tab's caption. "FLC" or "FLA" picks
                // the calculation file and "Model" the model file; any other caption writes
                // nothing.
                if (tabText.Contains("FLC") || tabText.Contains("FLA"))
                {
                    // Both branches do the same thing: new StreamWriter(path) creates the file or
                    // truncates an existing one, so each copy replaces the previous content.
                    if (!File.Exists(txtClipBoardFilePath1))
                    {
                        streamWriteTxt1 = new StreamWriter(txtClipBoardFilePath1);
                        streamWriteTxt1.WriteLine(dataText);
                        streamWriteTxt1.Close();
                    }
                    else
                    {
                        sw = new StreamWriter(txtClipBoardFilePath1);
                        sw.WriteLine(dataText);
                        sw.Close();
                    }
                }
                else if (tabText.Contains("Model"))
                {

                    // Same create-or-overwrite behaviour for the model-selection file.
                    if (!File.Exists(txtClipBoardFilePath2))
                    {
                        streamWriteTxt2 = new StreamWriter(txtClipBoardFilePath2);
                        streamWriteTxt2.WriteLine(dataText);
                        streamWriteTxt2.Close();
                    }
                    else
                    {
                        sw2 = new StreamWriter(txtClipBoardFilePath2);
                        sw2.WriteLine(dataText);
                        sw2.Close();
                    }
                }
            }

        }

        #endregion



        /// <summary>
        /// Clipboard text file generation for the distributor.
        /// </summary>
        private void GenerateClipboardTxtFile()
        {
            string txtFilePath;
            string txtClipBoardFilePath1, txtClipBoardFilePath2;
            StreamWriter streamWriteTxt1;
            StreamWriter sw;
            StreamWriter streamWriteTxt2;
            StreamWriter sw2;
            streamWriteTxt1 = null;
            streamWriteTxt2 = null;
            sw = null;
            sw2 = null;
            txtClipBoardFilePath1 = null;
            txtClipBoardFilePath2 = null;
            txtFilePath = null;
            String distributorName = null;
            distributorName = distributor.DistributorName;

            // Does nothing for other distributors, so bypass changes leave their clipboard
            // untouched.
            if (distributorName.Contains("Minozo"))
            {
                string tabText, dataText;
                if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
                {
                    // Unlike btnCopy_Click, this replaces the user's clipboard without showing a
                    // message.
                    Clipboard.SetDataObject(GetMaxFLCCopyPrintText());
                }
                else if (tabCntrlStarter.SelectedTab == tabSelectModel)
                {
                    Clipboard.SetDataObject(GetSelectModelCopyPrintText());
                }
                // On any other tab the clipboard is not set, and whatever text it already holds is
                // read and written if the caption matches.
                int index = tabCntrlStarter.SelectedIndex;
                tabText = tabCntrlStarter.TabPages[index].Text;
                dataText = Clipboard.GetText();

                //FilePath
                txtFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                txtClipBoardFilePath1 = txtFilePath + "/WinStartClipboardCalcMaxFLC.txt";
                txtClipBoardFilePath2 = txtFilePath + "/WinStartClipboardSelectModel.txt";


                // Same caption-based choice as btnCopy_Click: "FLC" or "FLA" to the calculation
                // file, "Model" to the model file.
                if (tabText.Contains("FLC") || tabText.Contains("FLA"))
                {
                    // Each write truncates or creates the file, so it holds only the most recent
                    // text.
                    if (!File.Exists(txtClipBoardFilePath1))
                    {
                        streamWriteTxt1 = new StreamWriter(txtClipBoardFilePath1);
                        streamWriteTxt1.WriteLine(dataText);
                        streamWriteTxt1.Close();
                    }
                    else
                    {
                        sw = new StreamWriter(txtClipBoardFilePath1);
                        sw.WriteLine(dataText);
                        sw.Close();
                    }
                }
                else if (tabText.Contains("Model"))
                {

                    if (!File.Exists(txtClipBoardFilePath2))
                    {
                        streamWriteTxt2 = new StreamWriter(txtClipBoardFilePath2);
                        streamWriteTxt2.WriteLine(dataText);
                        streamWriteTxt2.Close();
                    }
                    else
                    {
                        sw2 = new StreamWriter(txtClipBoardFilePath2);
                        sw2.WriteLine(dataText);
                        sw2.Close();
                    }
                }
            }
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A new PrintManager is made for each click; the printed body is the same text that
            // Copy puts on the clipboard.
            PrintManager printManager = new PrintManager();

            if (tabCntrlStarter.SelectedTab == tabCalcMaxFLC)
            {
                // The page heading is the application name followed by a localized label.
                printManager.PrintPage(FileManager.ApplicationName + " " + FileManager.GetString("clip_starter_selection"),
                                        GetMaxFLCCopyPrintText());
            }
            else if (tabCntrlStarter.SelectedTab == tabSelectModel)
            {
                printManager.PrintPage(FileManager.ApplicationName + " " + FileManager.GetString("clip_starter_selection"),
                                        GetSelectModelCopyPrintText());
            }

        }

        /// <summary>
        /// Closing raises FormClosed, where the file watcher handler is detached.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Mouse_Click(object sender, EventArgs e)
        {
            // Fills the Select Model inputs from stored field values, but only for the matching
            // distributor.
            if (distributor.DistributorName.Contains("Minozo"))
            {
                // Matches the tab by its displayed caption, so the fill runs only when the caption
                // reads exactly "Select Model".
                if (tabCntrlStarter.SelectedTab.Text == "Select Model")
                {
                    comboBoxApplications.Text = Application_Name;
                    // Setting Text here raises no Validating event, so these values are not
                    // range-checked until each box loses focus.
                    txtBxModelFLC.Text = Motor_Full_Load;
                    txtBxModelStartsPerHr.Text = Starts_Frequency_Per_Hour;
                    txtBxModelStartCrrnt.Text = Starts_Current;
                    txtBxModelStartTime.Text = Start_Time;
                    txtBxModelStopTime.Text = Stop_Time;
                    // The duty cycle is always set to 50 rather than taken from a stored value.
                    txtBxModelDC.Text = "50";
                    txtBxModelAmbientTemp.Text = Ambient_Temperature;
                    txtBxModelAltitude.Text = Altitude;

                    // An empty or null voltage becomes "0", and the field itself is updated, so
                    // later reads see "0" too.
                    if (Line_Voltage == null || Line_Voltage == "")
                    {
                        Line_Voltage = "0";
                    }
                    txtLineVoltage.Text = Line_Voltage;
                    if (Main_Voltage == null || Main_Voltage == "")
                    {
                        Main_Voltage = "0";
                    }
                    comboBoxVoltagesSelectModel.Text = Main_Voltage;
                    // Contains is case-sensitive, so only a lowercase "delta" in the connection
                    // method checks inside-delta.
                    if (Connection_Method.Contains("delta"))
                    {
                        chkBxModelInsideDelta.Checked = true;

                    }
                    else
                    {

                        chkBxModelInsideDelta.Checked = false;
                    }

                    // A method containing "Non" means no bypass; anything else checks bypass.
                    // Changing Checked raises the model bypass handler, which on this tab prompts
                    // when the state really changes.
                    if (Connection_Method.Contains("Non"))
                    {
                        chkBxModelBypassed.Checked = false;

                    }
                    else
                    {
                        chkBxModelBypassed.Checked = true;
                    }
                }
                // The model search runs for this distributor even when another tab is selected.
                btnFindModel.PerformClick();

            }
        }


        private void CalcSelectDialog_Shown(object sender, EventArgs e)
        {
            // Index 0 is selected only when both application lists exist; the change raises each
            // combo's SelectedIndexChanged.
            if (product.Applications != null && product.ApplicationCultures != null)
            {
                // Selecting index 0 here also runs SetModelApplicationValues and copies the index
                // to the MaxFLC combo through comboBoxApplications_SelectedIndexChanged.
                this.comboBoxApplications.SelectedIndex = 0;  //First Update
                this.comboBoxMaxFLCApplications.SelectedIndex = 0;
            }

            CalculateMaxFLCResults();
            FindModel();
            // Set only after the first calculation and model search, so it is still false while
            // they run.
            dialogDisplayed = true;
        }
        private void CalcSelectDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a new delegate for the same method on the same instance detaches the
            // earlier subscription, because delegates compare by target and method.
            if(watcher != null)
                watcher.Changed -= new FileSystemEventHandler(WizardPrmChanged);
            // Dropping the reference happens whether or not a watcher existed.
            watcher = null;
        }

        private void comboBoxApplications_Click(object sender, EventArgs e)
        {
            // Remembers the index as the user opens the list, before any new selection changes it.
            this.preIndexApplication = this.comboBoxApplications.SelectedIndex;
        }

        private void comboBoxApplications_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen application's values to the model inputs before the MaxFLC combo
            // is synced.
            SetModelApplicationValues();
            // Copies the index to the MaxFLC combo; if it differs, that combo's own
            // SelectedIndexChanged runs as well.
            comboBoxMaxFLCApplications.SelectedIndex = comboBoxApplications.SelectedIndex;
            if (distributor.DistributorName.Contains("Minozo"))
            {
                // For the matching distributor the model search re-runs with the new application's
                // values.
                btnFindModel.PerformClick();
            }

        }
        /// <summary>
        /// The CancelEventArgs passed in is thrown away, so any Cancel a handler sets is ignored
        /// and only the handler's own side effects count.
        /// </summary>
        private void ValidateTextBox(TextBox textBox)
        {
            // The method is looked up on Control rather than on TextBox because it is declared
            // there as a protected instance member, which Mono's framework has as well.
            MethodInfo validatingMethod = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);

            // Invokes the protected Control.OnValidating through reflection, so the textbox
            // raises its Validating event without losing focus. Its range handler then runs
            // immediately when Return is pressed on the Select Model tab.
            validatingMethod.Invoke(textBox, new object[] { new CancelEventArgs() });
            
        }

        /// <summary>
        /// Returns null when voltage ranges are not supported; otherwise an item must be selected,
        /// because the selected index is used directly to read the items list.
        /// </summary>
        public String GetMaxFLCVoltageRangeText()
        {
            String voltageRange = null;
            if(voltageRangeSupported)
            {
                // Returns the selected item's string form.
                voltageRange = comboBoxVoltages.Items[comboBoxVoltages.SelectedIndex].ToString();
            }
            return voltageRange;
        }


        #endregion
    }
}
