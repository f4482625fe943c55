/*
 * Sets up the two calculator tabs of a starter calculation dialog and builds the text that is
 * copied or printed from each tab. The init methods scan the product's model list to decide which
 * checkboxes and duty-cycle controls are shown or enabled, then load the Select Model tab's
 * defaults into modelFinder and run a model search. The Set Controls methods fill the textboxes
 * from the product's default records, store each default in a matching last-value field, and cap
 * each textbox's length at the digit count of its maximum. The two copy/print builders read those
 * textboxes and result labels back into a report, and FindSettableFLC returns the smallest of five
 * current limits for one model.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Text;
using WinStartLibrary;

namespace WinStart
{
	public partial class CalcSelectDialog: System.Windows.Forms.Form
	{
		#region Init
		//The InitMaxFLCCalc method initializes values when the MaxFLC tab is active
		//Associates Visible and Enabled properties
		private void InitMaxFLCTab(ProductRecord productRecord)
		{
			// Is there an internal bypass model in the product
			int index;
			// The loop sets two flags from all models: bypassedModelAvailable becomes true if any
			// model has InternalBypass false, and sixWireModelAvailable becomes true if any model
			// is SixWire. Both stay false for an empty list.
			ModelRecord modelRecord = null;
			ModelRecord[] modelList = productRecord.ModelList;
			bool bypassedModelAvailable = false;
			bool sixWireModelAvailable = false;
			for (index = 0; index < modelList.Length; ++index) {
				modelRecord = modelList [index];
				if (modelRecord.InternalBypass == false) {
					bypassedModelAvailable = true;
				}
				if (modelRecord.SixWire) {
					sixWireModelAvailable = true;
				}
			}
			if (sixWireModelAvailable == false) {
				chkBxInsideDelta.Hide ();
			}
			// When every model has internal bypass, the bypassed checkbox is hidden and both
			// duty-cycle textboxes are disabled with their labels. That includes txtBxModelDC on
			// the Select Model tab, not only the Max FLC controls.
			if (bypassedModelAvailable == false) {
				chkBxBypassed.Hide ();
				txtBxDutyCycle.Enabled = false;
				txtBxModelDC.Enabled = false;
				lblDutyCycle.Enabled = false;
				lblPerc2.Enabled = false;
			}
			// This step needs at least one model, because ModelList[0] is read directly and an
			// empty list throws here. The bypass checkbox flag follows only the first model: a
			// first model with InternalBypass true gives false even if a later model lacks
			// internal bypass.
			if (productRecord.ModelList [0].InternalBypass == false) {
				MaxFLCBypassCheckBoxEnabled = true;
			} else {
				MaxFLCBypassCheckBoxEnabled = false;
			}
			// Visible follows only the first model's SixWire value. When that model is six-wire,
			// this undoes the earlier Hide.
			if (productRecord.ModelList [0].SixWire == true) {
				chkBxInsideDelta.Visible = true;
			} else {
				chkBxInsideDelta.Visible = false;
			}
		}
		
		//The InitModelTab method initializes values when the Model tab is active
		private void InitModelTab(ProductRecord productRecord)
		{
			int index;
			ModelRecord modelRecord = null;
			ModelRecord[] modelList = productRecord.ModelList;
			bool sixWireModelAvailable = false;
			// Unlike InitMaxFLCTab, this writes the class field bypassedModelAvailable, so other
			// methods can still read the scan result after this method returns.
			// ignoreModelBypassEvent is cleared before the scan starts.
			bypassedModelAvailable = false;
			ignoreModelBypassEvent = false;
			// This is the same any-model scan as the Max FLC tab uses: one six-wire model is
			// enough to keep the inside-delta box, and one model without internal bypass is enough
			// to keep the bypassed box.
			for (index = 0; index < modelList.Length; ++index) {
				//Select Model Tab settings...
				modelRecord = modelList [index];
				if (modelRecord.SixWire) {
					sixWireModelAvailable = true;
				}
				//For bypassed checkbox
				if (modelRecord.InternalBypass == false) {
					bypassedModelAvailable = true;
				}
			}
			
			//Select Model Tab Initializations
			if (sixWireModelAvailable == false) {
				chkBxModelInsideDelta.Hide ();
			}
			if (bypassedModelAvailable == false) {
				chkBxModelBypassed.Hide ();
			}
			//Set Select Model tab defaults
			modelFinder.Altitude = productRecord.SelectModelDialogValues.Altitude.Default;
			modelFinder.AmbientTemp = productRecord.SelectModelDialogValues.AmbientTemp.Default;
			modelFinder.DutyCycle = productRecord.SelectModelDialogValues.DutyCycle.Default;
			modelFinder.StartCurrent = productRecord.SelectModelDialogValues.StartCurrent.Default;
			modelFinder.StartTime = productRecord.SelectModelDialogValues.StartTime.Default;
			modelFinder.StartsPerHour = productRecord.SelectModelDialogValues.StartsPerHour.Default;
			modelFinder.StopTime = productRecord.SelectModelDialogValues.StopTime.Default;
			modelFinder.FLC = productRecord.SelectModelDialogValues.MotorFLC.Default;
			int inputMaxFLC;
			//Continued with Select Model defaults
			//Handles case where "" is returned when values are entered and "Select Model" button is selected
			if (!int.TryParse(txtBxModelFLC.Text, out inputMaxFLC))	{
				inputMaxFLC = 0; 
			}
			modelFinder.InputmaxFLC = inputMaxFLC;
			// Stop time counts toward each cycle only when its box is enabled and nonzero. The &&
			// skips double.Parse when the box is disabled, and double.Parse throws on non-numeric
			// text. For example, 10 starts per hour with a 30 s start and a 20 s stop gives (3600
			// - 10 × 50) / 10 = 310 s between events. Without the stop time it gives (3600 - 300)
			// / 10 = 330. StartsPerHour is the divisor, so it must be nonzero.
			if (txtBxModelStopTime.Enabled && (double.Parse(txtBxModelStopTime.Text) != 0)) {
				modelFinder.TimeBetweenEvents = (3600 - (modelFinder.StartsPerHour * (modelFinder.StartTime + modelFinder.StopTime))) / modelFinder.StartsPerHour;
			} else {
				modelFinder.TimeBetweenEvents = (3600 - (modelFinder.StartsPerHour * modelFinder.StartTime)) / modelFinder.StartsPerHour;
			}
			
			// The search starts inline. It starts non-bypassed when some model lacks internal
			// bypass; otherwise Bypassed is set true, because every model then has internal
			// bypass.
			modelFinder.SixWire = false;
			if (bypassedModelAvailable) {
				modelFinder.Bypassed = false;
			} else {
				modelFinder.Bypassed = true;
			}
			
			// The default FLC is written into the box and copied to lastModelFLC, so the
			// last-value field matches what the box shows.
			txtBxModelFLC.Text = productRecord.SelectModelDialogValues.MotorFLC.Default.ToString();
			{
				lastModelFLC = txtBxModelFLC.Text;
			}
			// FindModel runs only after every modelFinder input above has been set.
			// userBypassFlagChecked is cleared after the search.
			modelFinder.FindModel  ();
			userBypassFlagChecked = false;
		}
		#endregion Init
		
		#region Get Copy Print Text
		//Returns an updated copy/print statement.
		//Allows newly inputted values to be displayed.
		private string GetSelectModelCopyPrintText()
		{
			string copyPrintText = null;
			
			// The header holds the distributor name, the application version and the current date
			// and short time. Every caption is looked up by key through FileManager.GetString.
			copyPrintText = (distributor.DistributorName) + ' ' + FileManager.GetString("clip_starter_selection") + "\n\n" + FileManager.ApplicationName + ": " + FileManager.GetString("clip_version") + ' ' + distributor.ApplicationVersionString + "\n" + FileManager.GetString("clip_date_time") + ": " + DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToShortTimeString() + "\n\n";
			// The application line is added only when a Select Model application name is set
			// (non-null).
			if  (!(selectModelApplicationName == null)) {
				copyPrintText += FileManager.GetString("clip_application") + ": " + selectModelApplicationName + "\n";
			}
			// The values are the raw textbox texts, so the report shows what the boxes display
			// rather than the values modelFinder holds.
			copyPrintText += FileManager.GetString("dlg_motor_flc") + ": " + txtBxModelFLC.Text + ' ' + FileManager.GetString("dlg_amperes") + "\n" + FileManager.GetString("clip_connect_method") + ": ";
			// The connection method comes from modelFinder's Bypassed and SixWire flags. For
			// example, Bypassed false with SixWire true prints the non-bypassed text, a comma,
			// then the inside-delta text.
			if (modelFinder.Bypassed) {
				copyPrintText += FileManager.GetString("dlg_bypassed") + ", ";
			} else {
				copyPrintText += FileManager.GetString("clip_non_bypassed") + ", ";
			}
			if (modelFinder.SixWire) {
				copyPrintText += FileManager.GetString("dlg_inside_delta") + "\n";
			} else {
				copyPrintText += FileManager.GetString("clip_inline") + "\n";
			}
			copyPrintText += FileManager.GetString("clip_start_frequency") + ": " + txtBxModelStartsPerHr.Text + ' ' + FileManager.GetString("dlg_starts_per_hour") + "\n" + FileManager.GetString("dlg_start_current") + ": " + txtBxModelStartCrrnt.Text + ' ' + FileManager.GetString("clip_percent") + "\n" + FileManager.GetString("dlg_start_time") + ": " + txtBxModelStartTime.Text + ' ' + FileManager.GetString("dlg_seconds") + "\n";
			
			// The stop-time line is printed only when this tab's coast-to-stop is unchecked.
			if (!chkBxModelStopType.Checked) {
				copyPrintText += FileManager.GetString("dlg_stop_time") + ": " + txtBxModelStopTime.Text + ' ' + FileManager.GetString("dlg_seconds") + "\n";
			}
			copyPrintText += FileManager.GetString("dlg_amb_temp") + ": " + txtBxModelAmbientTemp.Text + ' ' + FileManager.GetString("dlg_degrees_c") + "\n" + FileManager.GetString("dlg_altitude") + ": " + txtBxModelAltitude.Text + ' ' + FileManager.GetString("dlg_meters") + "\n" + FileManager.GetString("dlg_line_voltage") + " " + txtLineVoltage.Text + " " + "V" + "\n\n";
			
			// lblModelResult holds the model the search found. The starter voltage rating line
			// below is left out for distributor names that contain any of three markers.
			copyPrintText += FileManager.GetString("clip_starter_model") + ": " + lblModelResult.Text + "\n";
			
			//Separation for DALLATIA and S711
			if (distributor.DistributorName.Contains("Dallatia") || distributor.DistributorName.Contains("S711") || distributor.DistributorName.Contains("DorroTor") ) {
				
			} else {
				copyPrintText += FileManager.GetString("dlg_voltage_starter_rating") + ": " + lblVoltageStarterRatingValue.Text + "\n";
			}
			
			// The IEC rating line is added only for one exact distributor code, and it uses
			// modelFinder.RatingText rather than a label.
			if (distributor.DistributorCode == "ws761124") {
				copyPrintText += FileManager.GetString("dlg_iec_60947") + ": " + modelFinder.RatingText + "\n";
			}
			// The report ends with the power dissipation box and extra newlines, which separate
			// successive reports.
			copyPrintText += FileManager.GetString("dlg_power_dissipated_at_max_flc") + ": " + txtPowerDissipatedSetFLC.Text + ' ' + FileManager.GetString("dlg_watts") + "\n\n" + "\n";

			return copyPrintText;
		}
		
		//Returns an updated copy/print statement
		//Does not remove disabled feature when different from default Min/Max
		private string GetMaxFLCCopyPrintText()
		{
			string copyPrintText = null;
			string model = null;
			
			// This is the same header as the Select Model report, followed by the Max FLC tab's
			// own fields.
			copyPrintText = (distributor.DistributorName) + ' ' + FileManager.GetString("clip_starter_selection") + "\n\n" + FileManager.ApplicationName + ": " + FileManager.GetString("clip_version") + ' ' + distributor.ApplicationVersionString + "\n" + FileManager.GetString("clip_date_time") + ": " + DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToShortTimeString() + "\n\n";
			
			if  (!(maxFLCApplicationName == null)) {
				copyPrintText += FileManager.GetString("clip_application") + ": " + maxFLCApplicationName + "\n";
			}
			// The motor FLC line shows the inside-delta maximum when the checkbox is checked and
			// the inline maximum otherwise.
			if (chkBxInsideDelta.Checked) {
				copyPrintText += FileManager.GetString("dlg_motor_flc") + ": " + lblInsideDeltaFLC.Text + ' ' + FileManager.GetString("dlg_amperes") + "\n";
			} else {
				copyPrintText += FileManager.GetString("dlg_motor_flc") + ": " + lblInlineFLCResult.Text + ' ' + FileManager.GetString("dlg_amperes") + "\n";
			}
			if (maxFLCStarterBypassed) {
				copyPrintText += FileManager.GetString("clip_connect_method") + ": " + FileManager.GetString("dlg_bypassed") + ", ";
			} else {
				copyPrintText += FileManager.GetString("clip_connect_method") + ": " + FileManager.GetString("clip_non_bypassed") + ", ";
			}
			if (chkBxInsideDelta.Enabled && chkBxInsideDelta.Visible && chkBxInsideDelta.Checked) {
				copyPrintText += FileManager.GetString("dlg_inside_delta") + "\n";
			} else {
				copyPrintText += FileManager.GetString("clip_inline") + "\n";
			}
			copyPrintText += FileManager.GetString("clip_start_frequency") + ": " + txtBxStartsPerHr.Text + ' ' + FileManager.GetString("dlg_starts_per_hour") + "\n" + FileManager.GetString("dlg_start_current") + ": " + txtBxStartCurrent.Text + ' ' + FileManager.GetString("clip_percent") + "\n" + FileManager.GetString("dlg_start_time") + ": " + txtBxStartTime.Text + ' ' + FileManager.GetString("dlg_seconds") + "\n";
			// The stop-time line is added only when coast-to-stop is unchecked on this tab.
			if (!chkBxStopType.Checked) {
				copyPrintText += FileManager.GetString("dlg_stop_time") + ": " + txtBxStopTime.Text + ' ' + FileManager.GetString("dlg_seconds") + "\n";
			}
			// Duty cycle is listed only for a non-bypassed starter, and then only for distributor
			// names without the three markers.
			if (!maxFLCStarterBypassed) {
				//Separation for DALLATIA
				if (distributor.DistributorName.Contains("Dallatia") || distributor.DistributorName.Contains("S711") || distributor.DistributorName.Contains("DorroTor") ) {
					
				} else {
					copyPrintText += FileManager.GetString("dlg_duty_cycle") + ": " + txtBxDutyCycle.Text + ' ' + FileManager.GetString("clip_percent") + "\n";
				}
			}
			copyPrintText += FileManager.GetString("dlg_amb_temp") + ": " + txtBxAmbTemp.Text + ' ' + FileManager.GetString("dlg_degrees_c") + "\n" + FileManager.GetString("dlg_altitude") + ": " + txtBxAltitude.Text + ' ' + FileManager.GetString("dlg_meters") + "\n\n";
			
			// SelectedIndex must be a valid index into product.ModelList; with no selection it is
			// -1 and the array access throws.
			model = (product.ModelList [cmbBxStarterModel.SelectedIndex]).ModelName;
			copyPrintText += FileManager.GetString("clip_starter_model") + ": " + model + "\n";
			// Both the inline and the inside-delta maxima are always listed, whichever connection
			// was chosen.
			copyPrintText += FileManager.GetString("dlg_inline_max") + ": " + lblInlineFLCResult.Text + ' ' + FileManager.GetString("dlg_amperes") + "\n";
			copyPrintText += FileManager.GetString("dlg_inside_delta_max") + ": " + lblInsideDeltaFLC.Text + ' ' + FileManager.GetString("dlg_amperes") + "\n";
			// GetMaxFLCVoltageRangeText is called twice. A null result drops the voltage line
			// entirely, and the distributor markers can also drop it.
			if (GetMaxFLCVoltageRangeText() != null) {
				
				//Separation for DALLATIA and S711
				if (distributor.DistributorName.Contains("Dallatia") || distributor.DistributorName.Contains("S711") || distributor.DistributorName.Contains("DorroTor") ) {
					
				} else {
					copyPrintText += FileManager.GetString("dlg_voltage") + ": " + GetMaxFLCVoltageRangeText() + "\n";
				}
			}
			// The last caption is taken from lblV5MaxLineVoltage's own text, so it matches
			// whatever LoadTranslationText set on that label.
			copyPrintText += FileManager.GetString("dlg_iec_60947") + ": " + lblIEC947Result.Text + "\n" + FileManager.GetString("dlg_power_dissipated_at_max_flc") + ": " + lblPowerResult.Text + ' ' + FileManager.GetString("dlg_watts") + "\n" + lblV5MaxLineVoltage.Text + ": " + lblV5maxlinevoltage_val.Text + "\n\n" + "\n";

			return copyPrintText;
		}
		#endregion Get Copy Print Text
		#region Load Translation
				//Used to set the Calculator GUI labels to their default value.
		private void LoadTranslationText()
		{
			// Buttons
			btnClose.Text = FileManager.GetString("dlg_close");
			// Every caption comes from FileManager.GetString by key, so the captions reflect the
			// strings it returns at the time of this call.
			btnPrint.Text = FileManager.GetString("dlg_print");
			btnCopy.Text = FileManager.GetString("dlg_copy");
			
			//Separation for S711
			if (this.Text.Contains("S711")) {
				btnCopySelectedPartNo.Text = FileManager.GetString("dlg_copy_selected");
			}
			
			// Tabs
			tabAbout.Text = FileManager.GetString("dlg_calc_about");
			tabCalcMaxFLC.Text = FileManager.GetString("dlg_calc_max_flc");
			
			// tabCalcMaxFLC
			grpBxModel.Text = FileManager.GetString("dlg_starter_model_calc");
			lblModel.Text = FileManager.GetString("dlg_model_name");
			lblSelectAppMaxFLC.Text = FileManager.GetString("dlg_select_application");
			
			grpBxAppParams.Text = FileManager.GetString("dlg_app_params");
			lblStartsPerHr.Text = FileManager.GetString("dlg_starts_per_hour");
			lblStartCurrent.Text = FileManager.GetString("dlg_start_current");
			lblStartTime.Text = FileManager.GetString("dlg_start_time");
			lblStopTime.Text = FileManager.GetString("dlg_stop_time");
			chkBxBypassed.Text = FileManager.GetString("dlg_bypassed");
			lblDutyCycle.Text = FileManager.GetString("dlg_duty_cycle");
			lblAmbTemp.Text = FileManager.GetString("dlg_amb_temp");
			lblAltitude.Text = FileManager.GetString("dlg_altitude");
			lblM.Text = FileManager.GetString("dlg_meters");
			lblPerc.Text = FileManager.GetString("dlg_flc_percentage");
			lblSec.Text = FileManager.GetString("dlg_seconds");
			lblSec2.Text = FileManager.GetString("dlg_seconds");
			lblDegC.Text = FileManager.GetString("dlg_degrees_c");
			chkBxInsideDelta.Text = FileManager.GetString("dlg_inside_delta");
			grpBxResults.Text = FileManager.GetString("dlg_max_flc_results");
			lblInline.Text = FileManager.GetString("dlg_inline_max");
			lblInsideDelta.Text = FileManager.GetString("dlg_inside_delta_max");
			lblIEC947.Text = FileManager.GetString("dlg_iec_60947");
			lblAmps.Text = FileManager.GetString("dlg_amperes");
			lblAmps2.Text = FileManager.GetString("dlg_amperes");
			lblWatts.Text = FileManager.GetString("dlg_watts");
			lblVoltage.Text = FileManager.GetString("dlg_voltage");
			btnCalculate.Text = FileManager.GetString("dlg_button_calculate");
			chkBxStopType.Text = FileManager.GetString("dlg_coast_to_stop");
			lblPower.Text = FileManager.GetString("dlg_power_dissipated_at_max_flc");
			lblV5MaxLineVoltage.Text = FileManager.GetString("dlg_v5_max_line_voltage");
			
			// The V7 caption is chosen by product name, and the first matching branch wins. For
			// the second marker, the V5 line and the starter voltage rating controls are also
			// hidden, so they are absent from that product's tab.
			if (product.ProductName.Contains("Basic")) {
				lblV7MaxLineVoltage.Text = FileManager.GetString("dlg_v7_basic_max_line_voltage");
			} else if (product.ProductName.Contains("1200")) {
				lblV7MaxLineVoltage.Text = FileManager.GetString("dlg_v7_1200v_max_line_voltage");
				lblV5MaxLineVoltage.Visible = false;
				lblV5maxlinevoltage_val.Visible = false;
				lblVoltageStarterRating.Visible = false;
				lblVoltageStarterRatingValue.Visible  = false;
			} else {
				lblV7MaxLineVoltage.Text = FileManager.GetString("dlg_v7_max_line_voltage");
			}
			
			// Select model tab
			tabSelectModel.Text = FileManager.GetString("dlg_select_model");
			grpBxParameters.Text = FileManager.GetString("dlg_app_params");
			lblSelectApplication.Text = FileManager.GetString("dlg_select_application");
			
			lblMotorFLC.Text = FileManager.GetString("dlg_motor_flc");
			lblModelStartsPerHr.Text = FileManager.GetString("dlg_starts_per_hour");
			lblModelStartCrrnt.Text = FileManager.GetString("dlg_start_current");
			lblModelStartTime.Text = FileManager.GetString("dlg_start_time");
			lblModelStopTime.Text = FileManager.GetString("dlg_stop_time");
			lblModelDC.Text = FileManager.GetString("dlg_duty_cycle");
			lblAmbientTemp.Text = FileManager.GetString("dlg_amb_temp");
			lblModelAltitude.Text = FileManager.GetString("dlg_altitude");
			chkBxModelBypassed.Text = FileManager.GetString("dlg_bypassed");
			lblAmps3.Text = FileManager.GetString("dlg_amperes");
			lblModelSeconds.Text = FileManager.GetString("dlg_seconds");
			lblModelSeconds2.Text = FileManager.GetString("dlg_seconds");
			lblModelMeters.Text = FileManager.GetString("dlg_meters");
			chkBxModelInsideDelta.Text = FileManager.GetString("dlg_inside_delta");
			grpBxModelResult.Text = FileManager.GetString("dlg_rec_model");
			lblModelType.Text = FileManager.GetString("dlg_model_name2");
			
			lblVoltageSelectModel.Text = FileManager.GetString("dlg_voltage");
			
			lblModelWatts.Text = FileManager.GetString("dlg_watts");
			chkBxModelStopType.Text = FileManager.GetString("dlg_coast_to_stop");
			lblModelPower.Text = FileManager.GetString("dlg_power_dissipated_at_max_flc");
			btnFindModel.Text = FileManager.GetString("dlg_search_model");
			lblLineVoltage.Text = FileManager.GetString("dlg_line_voltage");
			lblVoltageStarterRating.Text = FileManager.GetString("dlg_voltage_starter_rating");
			
			// Tooltips
			toolTipButtons.SetToolTip(btnPrint, FileManager.GetString("tip_print_calc"));
			toolTipButtons.SetToolTip(btnCopy, FileManager.GetString("tip_copy_calc_clipboard"));
			
			//Separation for S711
			if (this.Text.Contains("S711")) {
				lblEUDC.Text = FileManager.GetString("dlg_DC_controlled");
				lblEUAC.Text = FileManager.GetString("dlg_AC_controlled");
				lblUSDC.Text = FileManager.GetString("dlg_model_code");
				lblUSAC.Text = FileManager.GetString("dlg_model_code");
			}
		}
		#endregion Load Translation
		#region Set Controls
		//Initial application defaults
		private void SetInitialMaxFLCValues(ProductRecord selectedProduct)
		{
			// Each box gets the product's Max FLC default as text, and the matching last-value
			// field records that same text. The duty cycle box is filled here but has no
			// last-value field.
			txtBxAltitude.Text = selectedProduct.MaxFLCDialogValues.Altitude.Default.ToString();
			lastAltitude = txtBxAltitude.Text;
			txtBxAmbTemp.Text = selectedProduct.MaxFLCDialogValues.AmbientTemp.Default.ToString();
			lastAmbientTemp = txtBxAmbTemp.Text;
			txtBxDutyCycle.Text = selectedProduct.MaxFLCDialogValues.DutyCycle.Default.ToString();
			txtBxStartCurrent.Text = selectedProduct.MaxFLCDialogValues.StartCurrent.Default.ToString();
			lastStartCrrnt = txtBxStartCurrent.Text;
			txtBxStartTime.Text = selectedProduct.MaxFLCDialogValues.StartTime.Default.ToString();
			lastStartTime = txtBxStartTime.Text;
			txtBxStartsPerHr.Text = selectedProduct.MaxFLCDialogValues.StartsPerHour.Default.ToString();
			lastStartsPerHr = txtBxStartsPerHr.Text;
			txtBxStopTime.Text = selectedProduct.MaxFLCDialogValues.StopTime.Default.ToString();
			lastStopTime = txtBxStopTime.Text;
		}
		//Sets the characters limited in the textboxes
		private void SetMaxFLCTextboxCharLimit(ProductRecord selectedProduct)
		{
			// MaxLength is the character count of the maximum's text. For example, a maximum of
			// 4000 gives "4000", so the box accepts at most four characters. This limits length,
			// not value, so "9999" still fits.
			txtBxAltitude.MaxLength = selectedProduct.MaxFLCDialogValues.Altitude.Max.ToString().Length;
			txtBxAmbTemp.MaxLength = selectedProduct.MaxFLCDialogValues.AmbientTemp.Max.ToString().Length;
			txtBxStartCurrent.MaxLength = selectedProduct.MaxFLCDialogValues.StartCurrent.Max.ToString().Length;
			txtBxStartTime.MaxLength = selectedProduct.MaxFLCDialogValues.StartTime.Max.ToString().Length;
			txtBxStartsPerHr.MaxLength = selectedProduct.MaxFLCDialogValues.StartsPerHour.Max.ToString().Length;
			txtBxStopTime.MaxLength = selectedProduct.MaxFLCDialogValues.StopTime.Max.ToString().Length;
		}
		
		//Initial application defaults for Select Model dialog
		private void SetInitialSelectModelValues(ProductRecord selectedProduct)
		{
			// This mirrors SetInitialMaxFLCValues for the Select Model tab and adds line voltage
			// with lastLineVoltage. Duty cycle again has no last-value field.
			txtBxModelAltitude.Text = selectedProduct.SelectModelDialogValues.Altitude.Default.ToString();
			lastModelAltitude = txtBxModelAltitude.Text;
			txtBxModelAmbientTemp.Text = selectedProduct.SelectModelDialogValues.AmbientTemp.Default.ToString();
			lastModelAmbientTemp = txtBxModelAmbientTemp.Text;
			txtBxModelDC.Text = selectedProduct.SelectModelDialogValues.DutyCycle.Default.ToString();
			txtBxModelStartCrrnt.Text = selectedProduct.SelectModelDialogValues.StartCurrent.Default.ToString();
			lastModelStartCrrnt = txtBxModelStartCrrnt.Text;
			txtBxModelStartTime.Text = selectedProduct.SelectModelDialogValues.StartTime.Default.ToString();
			lastModelStartTime = txtBxModelStartTime.Text;
			txtBxModelStartsPerHr.Text = selectedProduct.SelectModelDialogValues.StartsPerHour.Default.ToString();
			lastModelStartsPerHr = txtBxModelStartsPerHr.Text;
			txtBxModelStopTime.Text = selectedProduct.SelectModelDialogValues.StopTime.Default.ToString();
			lastModelStopTime = txtBxModelStopTime.Text;
			txtLineVoltage.Text = selectedProduct.SelectModelDialogValues.LineVoltage.Default.ToString();
			lastLineVoltage = txtLineVoltage.Text;
		}
		//Sets the characters limited in the textboxes
		private void SetSelectModelTextboxChars(ProductRecord selectedProduct)
		{
			// Length caps work as in SetMaxFLCTextboxCharLimit, using the Select Model maxima plus
			// line voltage. No cap is set here for the duty cycle or motor FLC boxes.
			txtBxModelAltitude.MaxLength = selectedProduct.SelectModelDialogValues.Altitude.Max.ToString().Length;
			txtBxModelAmbientTemp.MaxLength = selectedProduct.SelectModelDialogValues.AmbientTemp.Max.ToString().Length;
			txtBxModelStartCrrnt.MaxLength = selectedProduct.SelectModelDialogValues.StartCurrent.Max.ToString().Length;
			txtBxModelStartTime.MaxLength = selectedProduct.SelectModelDialogValues.StartTime.Max.ToString().Length;
			txtBxModelStartsPerHr.MaxLength = selectedProduct.SelectModelDialogValues.StartsPerHour.Max.ToString().Length;
			txtBxModelStopTime.MaxLength = selectedProduct.SelectModelDialogValues.StopTime.Max.ToString().Length;
			txtLineVoltage.MaxLength = selectedProduct.SelectModelDialogValues.LineVoltage.Max.ToString().Length;
		}
		#endregion
		
		//Finds max settable FLC based on altitude, ambient temp, starts/hr, and bypassed/non-bypassed
		private double FindSettableFLC(ModelRecord selectedModel)
		{
			double settableFLC;
			// The altitude derating factor is computed from the altitude text and scales both
			// carry limits below.
			double carryLimitDeratingFactor = get_carry_limit_altitude_derating_factor(txtBxAltitude.Text);
			settableFLC = 0;
			
			// The overload and surge limits are divided by 8. For example, bypass_overload_limit
			// 800 gives 100, and itsm_limit 1000 with scr_risk_factor 0 gives (1 + 0) × 1000 / 8 =
			// 125.
			double bypassOverloadLimit = (selectedModel.bypass_overload_limit / 8);
			double riskAdjustedItsmLimit = ((1 + selectedModel.scr_risk_factor / 100) * selectedModel.itsm_limit) / 8;
			// The bypass carry limit is always derated by altitude, whichever mode is chosen
			// below.
			double bypassBusbarLimit = (selectedModel.bypass_carry_limit * carryLimitDeratingFactor);
			double allowedFLC = 0;
			
			double deratedBusbarLimit;
			// The busbar limit depends on the mode and on whether the model name contains a listed
			// substring. Bypassed with a match, or non-bypassed without one, uses
			// busbar_carry_limit_externally_bypass; the other two cases use busbar_carry_limit.
			// allowedFLC is max_allowed_flc_from_limits when bypassed and
			// max_allowed_flc_nonbypass otherwise.
			if (maxFLCStarterBypassed) {
				if (selectedModel.ModelName.Contains("1220") || selectedModel.ModelName.Contains("1170") || selectedModel.ModelName.Contains("1025") || selectedModel.ModelName.Contains("830") || selectedModel.ModelName.Contains("735") || selectedModel.ModelName.Contains("625") || selectedModel.ModelName.Contains("590") || selectedModel.ModelName.Contains("667") || selectedModel.ModelName.Contains("839") || selectedModel.ModelName.Contains("979") || selectedModel.ModelName.Contains("1134") || selectedModel.ModelName.Contains("629") || selectedModel.ModelName.Contains("564") || selectedModel.ModelName.Contains("387") || selectedModel.ModelName.Contains("287E") || selectedModel.ModelName.Contains("202") || selectedModel.ModelName.Contains("629") || selectedModel.ModelName.Contains("564") || selectedModel.ModelName.Contains("387") || selectedModel.ModelName.Contains("202") || selectedModel.ModelName.Contains("4400C") || selectedModel.ModelName.Contains("4450C") || selectedModel.ModelName.Contains("4560C") || selectedModel.ModelName.Contains("4630C") || selectedModel.ModelName.Contains("4710C")) {
					deratedBusbarLimit = (selectedModel.busbar_carry_limit_externally_bypass * carryLimitDeratingFactor);
					allowedFLC = selectedModel.max_allowed_flc_from_limits;
				} else {
					deratedBusbarLimit = (selectedModel.busbar_carry_limit * carryLimitDeratingFactor);
					allowedFLC = selectedModel.max_allowed_flc_from_limits;
				}
			} else {
				if (selectedModel.ModelName.Contains("1220") || selectedModel.ModelName.Contains("1170") || selectedModel.ModelName.Contains("1025") || selectedModel.ModelName.Contains("830") || selectedModel.ModelName.Contains("735") || selectedModel.ModelName.Contains("625") || selectedModel.ModelName.Contains("590") || selectedModel.ModelName.Contains("667") || selectedModel.ModelName.Contains("839") || selectedModel.ModelName.Contains("979") || selectedModel.ModelName.Contains("1134") || selectedModel.ModelName.Contains("629") || selectedModel.ModelName.Contains("564") || selectedModel.ModelName.Contains("387") || selectedModel.ModelName.Contains("287E") || selectedModel.ModelName.Contains("202") || selectedModel.ModelName.Contains("629") || selectedModel.ModelName.Contains("564") || selectedModel.ModelName.Contains("387") || selectedModel.ModelName.Contains("202") || selectedModel.ModelName.Contains("4400C") || selectedModel.ModelName.Contains("4450C") || selectedModel.ModelName.Contains("4560C") || selectedModel.ModelName.Contains("4630C") || selectedModel.ModelName.Contains("4710C")) {
					deratedBusbarLimit = (selectedModel.busbar_carry_limit * carryLimitDeratingFactor);
					allowedFLC = selectedModel.max_allowed_flc_nonbypass;
				} else {
					deratedBusbarLimit = (selectedModel.busbar_carry_limit_externally_bypass * carryLimitDeratingFactor);
					allowedFLC = selectedModel.max_allowed_flc_nonbypass;
				}	
			}
			// The result is the smallest of the five limits. For example, with a factor of 0.9, a
			// busbar limit of 300 gives 270, overload gives 100, surge gives 125, a bypass carry
			// limit of 200 gives 180, and allowed is 150, so the settable FLC is 100.
			settableFLC = System.Math.Min(System.Math.Min(System.Math.Min(System.Math.Min(deratedBusbarLimit, bypassOverloadLimit), riskAdjustedItsmLimit), bypassBusbarLimit), allowedFLC);
			
			return settableFLC;
		}
	}
}
