using WinStart.Properties;
namespace WinStart
{
    public partial class CalcSelectDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Buttons for closing, copying, and printing
        /// </summary>
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// Tab control for the calculator pages
        /// </summary>
        private System.Windows.Forms.TabControl tabCntrlStarter;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.TabPage tabSelectModel;
        private System.Windows.Forms.TabPage tabCalcMaxFLC;
        /// <summary>
        /// Components for the calculator tabs
        /// </summary>
        private System.Windows.Forms.GroupBox grpBxModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cmbBxStarterModel;
        private System.Windows.Forms.ComboBox comboBoxVoltages;
        private System.Windows.Forms.Label lblVoltage;
        private System.Windows.Forms.GroupBox grpBxAppParams;
        private System.Windows.Forms.ComboBox comboBoxMaxFLCApplications;
        private System.Windows.Forms.Label lblSelectAppMaxFLC;
        private System.Windows.Forms.Label lblAmps2;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.CheckBox chkBxBypassed;
        private System.Windows.Forms.TextBox txtBxAltitude;
        private System.Windows.Forms.TextBox txtBxStartCurrent;
        private System.Windows.Forms.Label lblAltitude;
        private System.Windows.Forms.Label lblStartCurrent;
        private System.Windows.Forms.TextBox txtBxAmbTemp;
        private System.Windows.Forms.TextBox txtBxStopTime;
        private System.Windows.Forms.TextBox txtBxStartTime;
        private System.Windows.Forms.TextBox txtBxStartsPerHr;
        private System.Windows.Forms.Label lblAmbTemp;
        private System.Windows.Forms.Label lblStopTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblStartsPerHr;
        private System.Windows.Forms.Label lblM;
        private System.Windows.Forms.Label lblDegC;
        private System.Windows.Forms.Label lblSec2;
        private System.Windows.Forms.CheckBox chkBxInsideDelta;
        private System.Windows.Forms.GroupBox grpBxResults;
        private System.Windows.Forms.Label lblWatts;
        private System.Windows.Forms.Label lblAmps;
        private System.Windows.Forms.Label lblPowerResult;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.Label lblIEC947Result;
        private System.Windows.Forms.Label lblInsideDeltaFLC;
        private System.Windows.Forms.Label lblInlineFLCResult;
        private System.Windows.Forms.Label lblIEC947;
        private System.Windows.Forms.Label lblInsideDelta;
        private System.Windows.Forms.Label lblInline;
        private System.Windows.Forms.CheckBox chbxDutyCycle;
        private System.Windows.Forms.Label lblPerc2;
        private System.Windows.Forms.TextBox txtBxDutyCycle;
        private System.Windows.Forms.Label lblDutyCycle;
        private System.Windows.Forms.CheckBox chkBxStopType;
        private System.Windows.Forms.Label lblV7maxlinevoltage_val;
        private System.Windows.Forms.Label lblV7MaxLineVoltage;
        private System.Windows.Forms.Label lblV5maxlinevoltage_val;
        private System.Windows.Forms.Label lblV5MaxLineVoltage;
        private System.Windows.Forms.Label lblPerc;
        private System.Windows.Forms.PictureBox pictureBoxProductImage;
        private System.Windows.Forms.GroupBox grpBxModelResult;
        private System.Windows.Forms.Label lblModelType;
        private System.Windows.Forms.Label lblVoltageSelectModel;
        private System.Windows.Forms.ComboBox comboBoxVoltagesSelectModel;
        private System.Windows.Forms.ComboBox comboBoxApplications;
        private System.Windows.Forms.Label lblSelectApplication;
        private System.Windows.Forms.CheckBox chkBxModelInsideDelta;
        private System.Windows.Forms.CheckBox chkBxModelBypassed;
        private System.Windows.Forms.Label lblModelMeters;
        private System.Windows.Forms.Label lblModelPerc;
        private System.Windows.Forms.Label lblModelDegC;
        private System.Windows.Forms.Label lblModelSeconds2;
        private System.Windows.Forms.Label lblModelSeconds;
        private System.Windows.Forms.Label lblModelAltitude;
        private System.Windows.Forms.TextBox txtBxModelAltitude;
        private System.Windows.Forms.Label lblModelStartCrrnt;
        private System.Windows.Forms.TextBox txtBxModelStartCrrnt;
        private System.Windows.Forms.Label lblAmbientTemp;
        private System.Windows.Forms.TextBox txtBxModelAmbientTemp;
        private System.Windows.Forms.Label lblModelStopTime;
        private System.Windows.Forms.TextBox txtBxModelStopTime;
        private System.Windows.Forms.Label lblModelStartTime;
        private System.Windows.Forms.TextBox txtBxModelStartTime;
        private System.Windows.Forms.Label lblModelStartsPerHr;
        private System.Windows.Forms.TextBox txtBxModelStartsPerHr;
        private System.Windows.Forms.Label lblAmps3;
        private System.Windows.Forms.TextBox txtBxModelFLC;
        private System.Windows.Forms.Label lblMotorFLC;
        private System.Windows.Forms.ComboBox cmbSelectModelName;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ToolTip toolTipButtons;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.TextBox txtBxModelDC;
        private System.Windows.Forms.Label lblModelDC;
        private System.Windows.Forms.CheckBox chkBxModelStopType;
        private System.Windows.Forms.GroupBox grpBxParameters;
        private System.Windows.Forms.Label lblS711PartNumberListEUDC;
        private System.Windows.Forms.Label lblS711PartNumberListEUAC;
        private System.Windows.Forms.Label lblEUDC;
        private System.Windows.Forms.Label lblEUAC;
        private System.Windows.Forms.Label lblS711PartNumberListUSDC;
        private System.Windows.Forms.Label lblS711PartNumberListUSAC;
        private System.Windows.Forms.Label lblUSDC;
        private System.Windows.Forms.Label lblUSAC;
        private System.Windows.Forms.Label lblVoltageStarterRatingValue;
        private System.Windows.Forms.Label lblVoltageStarterRating;
        private System.Windows.Forms.Button btnCopySelectedPartNo;
        private System.Windows.Forms.Panel pnlS711ProductNo;
        private System.Windows.Forms.RadioButton rbtnModelCodeDC;
        private System.Windows.Forms.RadioButton rbtnModelCodeAC;
        private System.Windows.Forms.RadioButton rbtnDCControlled;
        private System.Windows.Forms.RadioButton rbtnACControlled;
        private System.Windows.Forms.Label lblModelResult;
        private System.Windows.Forms.Label lblModelPerc2;
        private System.Windows.Forms.TextBox txtPowerDissipatedSetFLC;
        private System.Windows.Forms.Label lblModelWatts;
        private System.Windows.Forms.Button btnCalculatePDSetFLC;
        private System.Windows.Forms.Label lblConstantTimeFindModel;
        private System.Windows.Forms.Label lblCounterFindModel;
        private System.Windows.Forms.Button btnFindModel;
        private System.Windows.Forms.Label lblConstantTimeProcess;
        private System.Windows.Forms.Label lblCounterProcess;
        private System.Windows.Forms.Label lblProcessing;
        private System.Windows.Forms.PictureBox pbxProcessing;
        private System.Windows.Forms.Timer tmrProcessing;
        private System.Windows.Forms.Timer tmrFindModel;
        private System.Windows.Forms.Label lblModelPower;
        private System.Windows.Forms.Label lblLineVoltage;
        private System.Windows.Forms.TextBox txtLineVoltage;      


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcSelectDialog));
            this.btnClose = new System.Windows.Forms.Button();
            this.tabCntrlStarter = new System.Windows.Forms.TabControl();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.pictureBoxProductImage = new System.Windows.Forms.PictureBox();
            this.tabCalcMaxFLC = new System.Windows.Forms.TabPage();
            this.grpBxResults = new System.Windows.Forms.GroupBox();
            this.lblV7maxlinevoltage_val = new System.Windows.Forms.Label();
            this.lblV7MaxLineVoltage = new System.Windows.Forms.Label();
            this.lblV5maxlinevoltage_val = new System.Windows.Forms.Label();
            this.lblV5MaxLineVoltage = new System.Windows.Forms.Label();
            this.lblWatts = new System.Windows.Forms.Label();
            this.lblAmps2 = new System.Windows.Forms.Label();
            this.lblAmps = new System.Windows.Forms.Label();
            this.lblPowerResult = new System.Windows.Forms.Label();
            this.lblPower = new System.Windows.Forms.Label();
            this.lblIEC947Result = new System.Windows.Forms.Label();
            this.lblInsideDeltaFLC = new System.Windows.Forms.Label();
            this.lblInlineFLCResult = new System.Windows.Forms.Label();
            this.lblIEC947 = new System.Windows.Forms.Label();
            this.lblInsideDelta = new System.Windows.Forms.Label();
            this.lblInline = new System.Windows.Forms.Label();
            this.grpBxAppParams = new System.Windows.Forms.GroupBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.chbxDutyCycle = new System.Windows.Forms.CheckBox();
            this.lblPerc2 = new System.Windows.Forms.Label();
            this.txtBxDutyCycle = new System.Windows.Forms.TextBox();
            this.lblDutyCycle = new System.Windows.Forms.Label();
            this.chkBxStopType = new System.Windows.Forms.CheckBox();
            this.lblSelectAppMaxFLC = new System.Windows.Forms.Label();
            this.comboBoxMaxFLCApplications = new System.Windows.Forms.ComboBox();
            this.lblM = new System.Windows.Forms.Label();
            this.lblPerc = new System.Windows.Forms.Label();
            this.lblDegC = new System.Windows.Forms.Label();
            this.lblSec2 = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.chkBxInsideDelta = new System.Windows.Forms.CheckBox();
            this.chkBxBypassed = new System.Windows.Forms.CheckBox();
            this.txtBxAltitude = new System.Windows.Forms.TextBox();
            this.txtBxStartCurrent = new System.Windows.Forms.TextBox();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.lblStartCurrent = new System.Windows.Forms.Label();
            this.txtBxAmbTemp = new System.Windows.Forms.TextBox();
            this.txtBxStopTime = new System.Windows.Forms.TextBox();
            this.txtBxStartTime = new System.Windows.Forms.TextBox();
            this.txtBxStartsPerHr = new System.Windows.Forms.TextBox();
            this.lblAmbTemp = new System.Windows.Forms.Label();
            this.lblStopTime = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblStartsPerHr = new System.Windows.Forms.Label();
            this.grpBxModel = new System.Windows.Forms.GroupBox();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.comboBoxVoltages = new System.Windows.Forms.ComboBox();
            this.cmbBxStarterModel = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.tabSelectModel = new System.Windows.Forms.TabPage();
            this.grpBxModelResult = new System.Windows.Forms.GroupBox();
            this.pnlS711ProductNo = new System.Windows.Forms.Panel();
            this.rbtnModelCodeAC = new System.Windows.Forms.RadioButton();
            this.rbtnModelCodeDC = new System.Windows.Forms.RadioButton();
            this.rbtnACControlled = new System.Windows.Forms.RadioButton();
            this.rbtnDCControlled = new System.Windows.Forms.RadioButton();
            this.btnCopySelectedPartNo = new System.Windows.Forms.Button();
            this.lblUSAC = new System.Windows.Forms.Label();
            this.lblUSDC = new System.Windows.Forms.Label();
            this.lblS711PartNumberListUSAC = new System.Windows.Forms.Label();
            this.lblS711PartNumberListUSDC = new System.Windows.Forms.Label();
            this.lblEUAC = new System.Windows.Forms.Label();
            this.lblEUDC = new System.Windows.Forms.Label();
            this.lblS711PartNumberListEUAC = new System.Windows.Forms.Label();
            this.lblS711PartNumberListEUDC = new System.Windows.Forms.Label();
            this.lblVoltageStarterRating = new System.Windows.Forms.Label();
            this.lblVoltageStarterRatingValue = new System.Windows.Forms.Label();
            this.lblModelResult = new System.Windows.Forms.Label();
            this.lblModelType = new System.Windows.Forms.Label();
            this.grpBxParameters = new System.Windows.Forms.GroupBox();
            this.lblLineVoltage = new System.Windows.Forms.Label();
            this.txtLineVoltage = new System.Windows.Forms.TextBox();
            this.lblModelPower = new System.Windows.Forms.Label();
            this.pbxProcessing = new System.Windows.Forms.PictureBox();
            this.lblConstantTimeFindModel = new System.Windows.Forms.Label();
            this.txtPowerDissipatedSetFLC = new System.Windows.Forms.TextBox();
            this.lblModelWatts = new System.Windows.Forms.Label();
            this.lblCounterFindModel = new System.Windows.Forms.Label();
            this.btnFindModel = new System.Windows.Forms.Button();
            this.lblConstantTimeProcess = new System.Windows.Forms.Label();
            this.lblCounterProcess = new System.Windows.Forms.Label();
            this.lblProcessing = new System.Windows.Forms.Label();
            this.lblModelPerc2 = new System.Windows.Forms.Label();
            this.lblModelDC = new System.Windows.Forms.Label();
            this.txtBxModelDC = new System.Windows.Forms.TextBox();
            this.chkBxModelStopType = new System.Windows.Forms.CheckBox();
            this.lblVoltageSelectModel = new System.Windows.Forms.Label();
            this.comboBoxVoltagesSelectModel = new System.Windows.Forms.ComboBox();
            this.comboBoxApplications = new System.Windows.Forms.ComboBox();
            this.lblSelectApplication = new System.Windows.Forms.Label();
            this.chkBxModelInsideDelta = new System.Windows.Forms.CheckBox();
            this.chkBxModelBypassed = new System.Windows.Forms.CheckBox();
            this.lblModelMeters = new System.Windows.Forms.Label();
            this.lblModelPerc = new System.Windows.Forms.Label();
            this.lblModelDegC = new System.Windows.Forms.Label();
            this.lblModelSeconds2 = new System.Windows.Forms.Label();
            this.lblModelSeconds = new System.Windows.Forms.Label();
            this.lblModelAltitude = new System.Windows.Forms.Label();
            this.txtBxModelAltitude = new System.Windows.Forms.TextBox();
            this.lblModelStartCrrnt = new System.Windows.Forms.Label();
            this.txtBxModelStartCrrnt = new System.Windows.Forms.TextBox();
            this.lblAmbientTemp = new System.Windows.Forms.Label();
            this.txtBxModelAmbientTemp = new System.Windows.Forms.TextBox();
            this.lblModelStopTime = new System.Windows.Forms.Label();
            this.txtBxModelStopTime = new System.Windows.Forms.TextBox();
            this.lblModelStartTime = new System.Windows.Forms.Label();
            this.txtBxModelStartTime = new System.Windows.Forms.TextBox();
            this.lblModelStartsPerHr = new System.Windows.Forms.Label();
            this.txtBxModelStartsPerHr = new System.Windows.Forms.TextBox();
            this.lblAmps3 = new System.Windows.Forms.Label();
            this.txtBxModelFLC = new System.Windows.Forms.TextBox();
            this.lblMotorFLC = new System.Windows.Forms.Label();
            this.cmbSelectModelName = new System.Windows.Forms.ComboBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.toolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.btnCalculatePDSetFLC = new System.Windows.Forms.Button();
            this.tmrProcessing = new System.Windows.Forms.Timer(this.components);
            this.tmrFindModel = new System.Windows.Forms.Timer(this.components);
            this.tabCntrlStarter.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProductImage)).BeginInit();
            this.tabCalcMaxFLC.SuspendLayout();
            this.grpBxResults.SuspendLayout();
            this.grpBxAppParams.SuspendLayout();
            this.grpBxModel.SuspendLayout();
            this.tabSelectModel.SuspendLayout();
            this.grpBxModelResult.SuspendLayout();
            this.pnlS711ProductNo.SuspendLayout();
            this.grpBxParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabCntrlStarter
            // 
            this.tabCntrlStarter.Controls.Add(this.tabAbout);
            this.tabCntrlStarter.Controls.Add(this.tabCalcMaxFLC);
            this.tabCntrlStarter.Controls.Add(this.tabSelectModel);
            resources.ApplyResources(this.tabCntrlStarter, "tabCntrlStarter");
            this.tabCntrlStarter.Name = "tabCntrlStarter";
            this.tabCntrlStarter.SelectedIndex = 0;
            this.tabCntrlStarter.SelectedIndexChanged += new System.EventHandler(this.tabCntrlStarter_SelectedIndexChanged);
            this.tabCntrlStarter.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // tabAbout
            // 
            this.tabAbout.BackColor = System.Drawing.Color.White;
            this.tabAbout.Controls.Add(this.pictureBoxProductImage);
            resources.ApplyResources(this.tabAbout, "tabAbout");
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Enter += new System.EventHandler(this.tabAbout_Enter);
            // 
            // pictureBoxProductImage
            // 
            resources.ApplyResources(this.pictureBoxProductImage, "pictureBoxProductImage");
            this.pictureBoxProductImage.Name = "pictureBoxProductImage";
            this.pictureBoxProductImage.TabStop = false;
            // 
            // tabCalcMaxFLC
            // 
            this.tabCalcMaxFLC.BackColor = System.Drawing.SystemColors.Control;
            this.tabCalcMaxFLC.Controls.Add(this.grpBxResults);
            this.tabCalcMaxFLC.Controls.Add(this.grpBxAppParams);
            this.tabCalcMaxFLC.Controls.Add(this.grpBxModel);
            resources.ApplyResources(this.tabCalcMaxFLC, "tabCalcMaxFLC");
            this.tabCalcMaxFLC.Name = "tabCalcMaxFLC";
            this.tabCalcMaxFLC.Click += new System.EventHandler(this.Mouse_Click);
            this.tabCalcMaxFLC.Enter += new System.EventHandler(this.tabCalcMaxFLC_Enter);
            // 
            // grpBxResults
            // 
            this.grpBxResults.Controls.Add(this.lblV7maxlinevoltage_val);
            this.grpBxResults.Controls.Add(this.lblV7MaxLineVoltage);
            this.grpBxResults.Controls.Add(this.lblV5maxlinevoltage_val);
            this.grpBxResults.Controls.Add(this.lblV5MaxLineVoltage);
            this.grpBxResults.Controls.Add(this.lblWatts);
            this.grpBxResults.Controls.Add(this.lblAmps2);
            this.grpBxResults.Controls.Add(this.lblAmps);
            this.grpBxResults.Controls.Add(this.lblPowerResult);
            this.grpBxResults.Controls.Add(this.lblPower);
            this.grpBxResults.Controls.Add(this.lblIEC947Result);
            this.grpBxResults.Controls.Add(this.lblInsideDeltaFLC);
            this.grpBxResults.Controls.Add(this.lblInlineFLCResult);
            this.grpBxResults.Controls.Add(this.lblIEC947);
            this.grpBxResults.Controls.Add(this.lblInsideDelta);
            this.grpBxResults.Controls.Add(this.lblInline);
            resources.ApplyResources(this.grpBxResults, "grpBxResults");
            this.grpBxResults.Name = "grpBxResults";
            this.grpBxResults.TabStop = false;
            this.grpBxResults.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // lblV7maxlinevoltage_val
            // 
            this.lblV7maxlinevoltage_val.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblV7maxlinevoltage_val, "lblV7maxlinevoltage_val");
            this.lblV7maxlinevoltage_val.Name = "lblV7maxlinevoltage_val";
            // 
            // lblV7MaxLineVoltage
            // 
            resources.ApplyResources(this.lblV7MaxLineVoltage, "lblV7MaxLineVoltage");
            this.lblV7MaxLineVoltage.Name = "lblV7MaxLineVoltage";
            // 
            // lblV5maxlinevoltage_val
            // 
            this.lblV5maxlinevoltage_val.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblV5maxlinevoltage_val, "lblV5maxlinevoltage_val");
            this.lblV5maxlinevoltage_val.Name = "lblV5maxlinevoltage_val";
            // 
            // lblV5MaxLineVoltage
            // 
            resources.ApplyResources(this.lblV5MaxLineVoltage, "lblV5MaxLineVoltage");
            this.lblV5MaxLineVoltage.Name = "lblV5MaxLineVoltage";
            // 
            // lblWatts
            // 
            resources.ApplyResources(this.lblWatts, "lblWatts");
            this.lblWatts.Name = "lblWatts";
            this.lblWatts.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblAmps2
            // 
            resources.ApplyResources(this.lblAmps2, "lblAmps2");
            this.lblAmps2.Name = "lblAmps2";
            // 
            // lblAmps
            // 
            resources.ApplyResources(this.lblAmps, "lblAmps");
            this.lblAmps.Name = "lblAmps";
            // 
            // lblPowerResult
            // 
            this.lblPowerResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblPowerResult, "lblPowerResult");
            this.lblPowerResult.Name = "lblPowerResult";
            this.lblPowerResult.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            this.lblPower.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblIEC947Result
            // 
            this.lblIEC947Result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblIEC947Result, "lblIEC947Result");
            this.lblIEC947Result.Name = "lblIEC947Result";
            this.lblIEC947Result.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInsideDeltaFLC
            // 
            this.lblInsideDeltaFLC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblInsideDeltaFLC, "lblInsideDeltaFLC");
            this.lblInsideDeltaFLC.Name = "lblInsideDeltaFLC";
            this.lblInsideDeltaFLC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInlineFLCResult
            // 
            this.lblInlineFLCResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblInlineFLCResult, "lblInlineFLCResult");
            this.lblInlineFLCResult.Name = "lblInlineFLCResult";
            this.lblInlineFLCResult.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblIEC947
            // 
            resources.ApplyResources(this.lblIEC947, "lblIEC947");
            this.lblIEC947.Name = "lblIEC947";
            this.lblIEC947.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInsideDelta
            // 
            resources.ApplyResources(this.lblInsideDelta, "lblInsideDelta");
            this.lblInsideDelta.Name = "lblInsideDelta";
            this.lblInsideDelta.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInline
            // 
            resources.ApplyResources(this.lblInline, "lblInline");
            this.lblInline.Name = "lblInline";
            this.lblInline.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // grpBxAppParams
            // 
            this.grpBxAppParams.Controls.Add(this.btnCalculate);
            this.grpBxAppParams.Controls.Add(this.chbxDutyCycle);
            this.grpBxAppParams.Controls.Add(this.lblPerc2);
            this.grpBxAppParams.Controls.Add(this.txtBxDutyCycle);
            this.grpBxAppParams.Controls.Add(this.lblDutyCycle);
            this.grpBxAppParams.Controls.Add(this.chkBxStopType);
            this.grpBxAppParams.Controls.Add(this.lblSelectAppMaxFLC);
            this.grpBxAppParams.Controls.Add(this.comboBoxMaxFLCApplications);
            this.grpBxAppParams.Controls.Add(this.lblM);
            this.grpBxAppParams.Controls.Add(this.lblPerc);
            this.grpBxAppParams.Controls.Add(this.lblDegC);
            this.grpBxAppParams.Controls.Add(this.lblSec2);
            this.grpBxAppParams.Controls.Add(this.lblSec);
            this.grpBxAppParams.Controls.Add(this.chkBxInsideDelta);
            this.grpBxAppParams.Controls.Add(this.chkBxBypassed);
            this.grpBxAppParams.Controls.Add(this.txtBxAltitude);
            this.grpBxAppParams.Controls.Add(this.txtBxStartCurrent);
            this.grpBxAppParams.Controls.Add(this.lblAltitude);
            this.grpBxAppParams.Controls.Add(this.lblStartCurrent);
            this.grpBxAppParams.Controls.Add(this.txtBxAmbTemp);
            this.grpBxAppParams.Controls.Add(this.txtBxStopTime);
            this.grpBxAppParams.Controls.Add(this.txtBxStartTime);
            this.grpBxAppParams.Controls.Add(this.txtBxStartsPerHr);
            this.grpBxAppParams.Controls.Add(this.lblAmbTemp);
            this.grpBxAppParams.Controls.Add(this.lblStopTime);
            this.grpBxAppParams.Controls.Add(this.lblStartTime);
            this.grpBxAppParams.Controls.Add(this.lblStartsPerHr);
            resources.ApplyResources(this.grpBxAppParams, "grpBxAppParams");
            this.grpBxAppParams.Name = "grpBxAppParams";
            this.grpBxAppParams.TabStop = false;
            this.grpBxAppParams.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // chbxDutyCycle
            // 
            resources.ApplyResources(this.chbxDutyCycle, "chbxDutyCycle");
            this.chbxDutyCycle.Name = "chbxDutyCycle";
            this.chbxDutyCycle.UseVisualStyleBackColor = true;
            this.chbxDutyCycle.CheckedChanged += new System.EventHandler(this.chbxDutyCycle_CheckedChanged);
            // 
            // lblPerc2
            // 
            resources.ApplyResources(this.lblPerc2, "lblPerc2");
            this.lblPerc2.Name = "lblPerc2";
            // 
            // txtBxDutyCycle
            // 
            resources.ApplyResources(this.txtBxDutyCycle, "txtBxDutyCycle");
            this.txtBxDutyCycle.Name = "txtBxDutyCycle";
            this.txtBxDutyCycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxDutyCycle.Leave += new System.EventHandler(this.txtBxDutyCycle_Leave);
            this.txtBxDutyCycle.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxDC_Validating);
            // 
            // lblDutyCycle
            // 
            resources.ApplyResources(this.lblDutyCycle, "lblDutyCycle");
            this.lblDutyCycle.Name = "lblDutyCycle";
            this.lblDutyCycle.Click += new System.EventHandler(this.lblDutyCycle_Click);
            // 
            // chkBxStopType
            // 
            resources.ApplyResources(this.chkBxStopType, "chkBxStopType");
            this.chkBxStopType.Name = "chkBxStopType";
            this.chkBxStopType.UseVisualStyleBackColor = true;
            this.chkBxStopType.CheckedChanged += new System.EventHandler(this.chkBxStopType_CheckedChanged);
            this.chkBxStopType.Leave += new System.EventHandler(this.chkBxStopType_Leave);
            // 
            // lblSelectAppMaxFLC
            // 
            resources.ApplyResources(this.lblSelectAppMaxFLC, "lblSelectAppMaxFLC");
            this.lblSelectAppMaxFLC.Name = "lblSelectAppMaxFLC";
            // 
            // comboBoxMaxFLCApplications
            // 
            this.comboBoxMaxFLCApplications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxFLCApplications.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMaxFLCApplications, "comboBoxMaxFLCApplications");
            this.comboBoxMaxFLCApplications.Name = "comboBoxMaxFLCApplications";
            this.comboBoxMaxFLCApplications.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxFLCApplications_SelectedIndexChanged);
            this.comboBoxMaxFLCApplications.Click += new System.EventHandler(this.comboBoxMaxFLCApplications_Click);
            // 
            // lblM
            // 
            resources.ApplyResources(this.lblM, "lblM");
            this.lblM.Name = "lblM";
            this.lblM.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblPerc
            // 
            resources.ApplyResources(this.lblPerc, "lblPerc");
            this.lblPerc.Name = "lblPerc";
            this.lblPerc.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblDegC
            // 
            resources.ApplyResources(this.lblDegC, "lblDegC");
            this.lblDegC.Name = "lblDegC";
            this.lblDegC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblSec2
            // 
            resources.ApplyResources(this.lblSec2, "lblSec2");
            this.lblSec2.Name = "lblSec2";
            this.lblSec2.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblSec
            // 
            resources.ApplyResources(this.lblSec, "lblSec");
            this.lblSec.Name = "lblSec";
            this.lblSec.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // chkBxInsideDelta
            // 
            resources.ApplyResources(this.chkBxInsideDelta, "chkBxInsideDelta");
            this.chkBxInsideDelta.Name = "chkBxInsideDelta";
            this.chkBxInsideDelta.UseVisualStyleBackColor = true;
            this.chkBxInsideDelta.CheckedChanged += new System.EventHandler(this.chkBxInsideDelta_CheckedChanged);
            this.chkBxInsideDelta.Leave += new System.EventHandler(this.chkBxInsideDelta_Leave);
            // 
            // chkBxBypassed
            // 
            resources.ApplyResources(this.chkBxBypassed, "chkBxBypassed");
            this.chkBxBypassed.Name = "chkBxBypassed";
            this.chkBxBypassed.UseVisualStyleBackColor = true;
            this.chkBxBypassed.CheckedChanged += new System.EventHandler(this.chkBxBypassed_CheckedChanged);
            this.chkBxBypassed.Leave += new System.EventHandler(this.chkBxBypassed_Leave);
            // 
            // txtBxAltitude
            // 
            resources.ApplyResources(this.txtBxAltitude, "txtBxAltitude");
            this.txtBxAltitude.Name = "txtBxAltitude";
            this.txtBxAltitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxAltitude.Leave += new System.EventHandler(this.txtBxAltitude_Leave);
            this.txtBxAltitude.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxAltitude_Validating);
            // 
            // txtBxStartCurrent
            // 
            resources.ApplyResources(this.txtBxStartCurrent, "txtBxStartCurrent");
            this.txtBxStartCurrent.Name = "txtBxStartCurrent";
            this.txtBxStartCurrent.TextChanged += new System.EventHandler(this.txtBxStartCurrent_TextChanged);
            this.txtBxStartCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStartCurrent.Leave += new System.EventHandler(this.txtBxStartCurrent_Leave);
            this.txtBxStartCurrent.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStartCurrent_Validating);
            // 
            // lblAltitude
            // 
            resources.ApplyResources(this.lblAltitude, "lblAltitude");
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStartCurrent
            // 
            resources.ApplyResources(this.lblStartCurrent, "lblStartCurrent");
            this.lblStartCurrent.Name = "lblStartCurrent";
            this.lblStartCurrent.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxAmbTemp
            // 
            resources.ApplyResources(this.txtBxAmbTemp, "txtBxAmbTemp");
            this.txtBxAmbTemp.Name = "txtBxAmbTemp";
            this.txtBxAmbTemp.TextChanged += new System.EventHandler(this.txtBxAmbTemp_TextChanged);
            this.txtBxAmbTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxAmbTemp.Leave += new System.EventHandler(this.txtBxAmbTemp_Leave);
            this.txtBxAmbTemp.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxAmbTemp_Validating);
            // 
            // txtBxStopTime
            // 
            resources.ApplyResources(this.txtBxStopTime, "txtBxStopTime");
            this.txtBxStopTime.Name = "txtBxStopTime";
            this.txtBxStopTime.TextChanged += new System.EventHandler(this.txtBxStopTime_TextChanged);
            this.txtBxStopTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStopTime.Leave += new System.EventHandler(this.txtBxStopTime_Leave);
            this.txtBxStopTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStopTime_Validating);
            // 
            // txtBxStartTime
            // 
            resources.ApplyResources(this.txtBxStartTime, "txtBxStartTime");
            this.txtBxStartTime.Name = "txtBxStartTime";
            this.txtBxStartTime.TextChanged += new System.EventHandler(this.txtBxStartTime_TextChanged);
            this.txtBxStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStartTime.Leave += new System.EventHandler(this.txtBxStartTime_Leave);
            this.txtBxStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStartTime_Validating);
            // 
            // txtBxStartsPerHr
            // 
            resources.ApplyResources(this.txtBxStartsPerHr, "txtBxStartsPerHr");
            this.txtBxStartsPerHr.Name = "txtBxStartsPerHr";
            this.txtBxStartsPerHr.TextChanged += new System.EventHandler(this.txtBxStartsPerHr_TextChanged);
            this.txtBxStartsPerHr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStartsPerHr.Leave += new System.EventHandler(this.txtBxStartsPerHr_Leave);
            this.txtBxStartsPerHr.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStartsPerHr_Validating);
            // 
            // lblAmbTemp
            // 
            resources.ApplyResources(this.lblAmbTemp, "lblAmbTemp");
            this.lblAmbTemp.Name = "lblAmbTemp";
            this.lblAmbTemp.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStopTime
            // 
            resources.ApplyResources(this.lblStopTime, "lblStopTime");
            this.lblStopTime.Name = "lblStopTime";
            this.lblStopTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStartsPerHr
            // 
            resources.ApplyResources(this.lblStartsPerHr, "lblStartsPerHr");
            this.lblStartsPerHr.Name = "lblStartsPerHr";
            this.lblStartsPerHr.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // grpBxModel
            // 
            this.grpBxModel.Controls.Add(this.lblVoltage);
            this.grpBxModel.Controls.Add(this.comboBoxVoltages);
            this.grpBxModel.Controls.Add(this.cmbBxStarterModel);
            this.grpBxModel.Controls.Add(this.lblModel);
            resources.ApplyResources(this.grpBxModel, "grpBxModel");
            this.grpBxModel.Name = "grpBxModel";
            this.grpBxModel.TabStop = false;
            this.grpBxModel.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // lblVoltage
            // 
            resources.ApplyResources(this.lblVoltage, "lblVoltage");
            this.lblVoltage.Name = "lblVoltage";
            // 
            // comboBoxVoltages
            // 
            this.comboBoxVoltages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoltages.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVoltages, "comboBoxVoltages");
            this.comboBoxVoltages.Name = "comboBoxVoltages";
            this.comboBoxVoltages.SelectedIndexChanged += new System.EventHandler(this.cmbMaxFLCVoltage_SelectedIndexChanged);
            // 
            // cmbBxStarterModel
            // 
            this.cmbBxStarterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxStarterModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBxStarterModel, "cmbBxStarterModel");
            this.cmbBxStarterModel.Name = "cmbBxStarterModel";
            this.cmbBxStarterModel.SelectedIndexChanged += new System.EventHandler(this.cmbBxStarterModel_SelectedIndexChanged);
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // tabSelectModel
            // 
            this.tabSelectModel.BackColor = System.Drawing.SystemColors.Control;
            this.tabSelectModel.Controls.Add(this.grpBxModelResult);
            this.tabSelectModel.Controls.Add(this.grpBxParameters);
            resources.ApplyResources(this.tabSelectModel, "tabSelectModel");
            this.tabSelectModel.Name = "tabSelectModel";
            this.tabSelectModel.Click += new System.EventHandler(this.Mouse_Click);
            this.tabSelectModel.Enter += new System.EventHandler(this.tabSelectModel_Enter);
            this.tabSelectModel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabSelectModel_MouseClick);
            // 
            // grpBxModelResult
            // 
            this.grpBxModelResult.Controls.Add(this.pnlS711ProductNo);
            this.grpBxModelResult.Controls.Add(this.lblVoltageStarterRating);
            this.grpBxModelResult.Controls.Add(this.lblVoltageStarterRatingValue);
            this.grpBxModelResult.Controls.Add(this.lblModelResult);
            this.grpBxModelResult.Controls.Add(this.lblModelType);
            resources.ApplyResources(this.grpBxModelResult, "grpBxModelResult");
            this.grpBxModelResult.Name = "grpBxModelResult";
            this.grpBxModelResult.TabStop = false;
            this.grpBxModelResult.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // pnlS711ProductNo
            // 
            this.pnlS711ProductNo.Controls.Add(this.rbtnModelCodeAC);
            this.pnlS711ProductNo.Controls.Add(this.rbtnModelCodeDC);
            this.pnlS711ProductNo.Controls.Add(this.rbtnACControlled);
            this.pnlS711ProductNo.Controls.Add(this.rbtnDCControlled);
            this.pnlS711ProductNo.Controls.Add(this.btnCopySelectedPartNo);
            this.pnlS711ProductNo.Controls.Add(this.lblUSAC);
            this.pnlS711ProductNo.Controls.Add(this.lblUSDC);
            this.pnlS711ProductNo.Controls.Add(this.lblS711PartNumberListUSAC);
            this.pnlS711ProductNo.Controls.Add(this.lblS711PartNumberListUSDC);
            this.pnlS711ProductNo.Controls.Add(this.lblEUAC);
            this.pnlS711ProductNo.Controls.Add(this.lblEUDC);
            this.pnlS711ProductNo.Controls.Add(this.lblS711PartNumberListEUAC);
            this.pnlS711ProductNo.Controls.Add(this.lblS711PartNumberListEUDC);
            resources.ApplyResources(this.pnlS711ProductNo, "pnlS711ProductNo");
            this.pnlS711ProductNo.Name = "pnlS711ProductNo";
            // 
            // rbtnModelCodeAC
            // 
            resources.ApplyResources(this.rbtnModelCodeAC, "rbtnModelCodeAC");
            this.rbtnModelCodeAC.Name = "rbtnModelCodeAC";
            this.rbtnModelCodeAC.TabStop = true;
            this.rbtnModelCodeAC.UseVisualStyleBackColor = true;
            // 
            // rbtnModelCodeDC
            // 
            resources.ApplyResources(this.rbtnModelCodeDC, "rbtnModelCodeDC");
            this.rbtnModelCodeDC.Name = "rbtnModelCodeDC";
            this.rbtnModelCodeDC.TabStop = true;
            this.rbtnModelCodeDC.UseVisualStyleBackColor = true;
            // 
            // rbtnACControlled
            // 
            resources.ApplyResources(this.rbtnACControlled, "rbtnACControlled");
            this.rbtnACControlled.Name = "rbtnACControlled";
            this.rbtnACControlled.TabStop = true;
            this.rbtnACControlled.UseVisualStyleBackColor = true;
            // 
            // rbtnDCControlled
            // 
            resources.ApplyResources(this.rbtnDCControlled, "rbtnDCControlled");
            this.rbtnDCControlled.Name = "rbtnDCControlled";
            this.rbtnDCControlled.TabStop = true;
            this.rbtnDCControlled.UseVisualStyleBackColor = true;
            // 
            // btnCopySelectedPartNo
            // 
            resources.ApplyResources(this.btnCopySelectedPartNo, "btnCopySelectedPartNo");
            this.btnCopySelectedPartNo.Name = "btnCopySelectedPartNo";
            this.btnCopySelectedPartNo.UseVisualStyleBackColor = true;
            this.btnCopySelectedPartNo.Click += new System.EventHandler(this.btnCopyUSACControlledPartNo_Click);
            // 
            // lblUSAC
            // 
            resources.ApplyResources(this.lblUSAC, "lblUSAC");
            this.lblUSAC.Name = "lblUSAC";
            // 
            // lblUSDC
            // 
            resources.ApplyResources(this.lblUSDC, "lblUSDC");
            this.lblUSDC.Name = "lblUSDC";
            // 
            // lblS711PartNumberListUSAC
            // 
            this.lblS711PartNumberListUSAC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblS711PartNumberListUSAC, "lblS711PartNumberListUSAC");
            this.lblS711PartNumberListUSAC.Name = "lblS711PartNumberListUSAC";
            // 
            // lblS711PartNumberListUSDC
            // 
            this.lblS711PartNumberListUSDC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblS711PartNumberListUSDC, "lblS711PartNumberListUSDC");
            this.lblS711PartNumberListUSDC.Name = "lblS711PartNumberListUSDC";
            // 
            // lblEUAC
            // 
            resources.ApplyResources(this.lblEUAC, "lblEUAC");
            this.lblEUAC.Name = "lblEUAC";
            // 
            // lblEUDC
            // 
            resources.ApplyResources(this.lblEUDC, "lblEUDC");
            this.lblEUDC.Name = "lblEUDC";
            // 
            // lblS711PartNumberListEUAC
            // 
            this.lblS711PartNumberListEUAC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblS711PartNumberListEUAC, "lblS711PartNumberListEUAC");
            this.lblS711PartNumberListEUAC.Name = "lblS711PartNumberListEUAC";
            // 
            // lblS711PartNumberListEUDC
            // 
            this.lblS711PartNumberListEUDC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblS711PartNumberListEUDC, "lblS711PartNumberListEUDC");
            this.lblS711PartNumberListEUDC.Name = "lblS711PartNumberListEUDC";
            // 
            // lblVoltageStarterRating
            // 
            resources.ApplyResources(this.lblVoltageStarterRating, "lblVoltageStarterRating");
            this.lblVoltageStarterRating.Name = "lblVoltageStarterRating";
            // 
            // lblVoltageStarterRatingValue
            // 
            this.lblVoltageStarterRatingValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblVoltageStarterRatingValue, "lblVoltageStarterRatingValue");
            this.lblVoltageStarterRatingValue.Name = "lblVoltageStarterRatingValue";
            // 
            // lblModelResult
            // 
            this.lblModelResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblModelResult, "lblModelResult");
            this.lblModelResult.Name = "lblModelResult";
            this.lblModelResult.TextChanged += new System.EventHandler(this.lblModelResult_TextChanged);
            this.lblModelResult.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelType
            // 
            resources.ApplyResources(this.lblModelType, "lblModelType");
            this.lblModelType.Name = "lblModelType";
            this.lblModelType.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // grpBxParameters
            // 
            this.grpBxParameters.Controls.Add(this.lblLineVoltage);
            this.grpBxParameters.Controls.Add(this.txtLineVoltage);
            this.grpBxParameters.Controls.Add(this.lblModelPower);
            this.grpBxParameters.Controls.Add(this.pbxProcessing);
            this.grpBxParameters.Controls.Add(this.lblConstantTimeFindModel);
            this.grpBxParameters.Controls.Add(this.txtPowerDissipatedSetFLC);
            this.grpBxParameters.Controls.Add(this.lblModelWatts);
            this.grpBxParameters.Controls.Add(this.lblCounterFindModel);
            this.grpBxParameters.Controls.Add(this.btnFindModel);
            this.grpBxParameters.Controls.Add(this.lblConstantTimeProcess);
            this.grpBxParameters.Controls.Add(this.lblCounterProcess);
            this.grpBxParameters.Controls.Add(this.lblProcessing);
            this.grpBxParameters.Controls.Add(this.lblModelPerc2);
            this.grpBxParameters.Controls.Add(this.lblModelDC);
            this.grpBxParameters.Controls.Add(this.txtBxModelDC);
            this.grpBxParameters.Controls.Add(this.chkBxModelStopType);
            this.grpBxParameters.Controls.Add(this.lblVoltageSelectModel);
            this.grpBxParameters.Controls.Add(this.comboBoxVoltagesSelectModel);
            this.grpBxParameters.Controls.Add(this.comboBoxApplications);
            this.grpBxParameters.Controls.Add(this.lblSelectApplication);
            this.grpBxParameters.Controls.Add(this.chkBxModelInsideDelta);
            this.grpBxParameters.Controls.Add(this.chkBxModelBypassed);
            this.grpBxParameters.Controls.Add(this.lblModelMeters);
            this.grpBxParameters.Controls.Add(this.lblModelPerc);
            this.grpBxParameters.Controls.Add(this.lblModelDegC);
            this.grpBxParameters.Controls.Add(this.lblModelSeconds2);
            this.grpBxParameters.Controls.Add(this.lblModelSeconds);
            this.grpBxParameters.Controls.Add(this.lblModelAltitude);
            this.grpBxParameters.Controls.Add(this.txtBxModelAltitude);
            this.grpBxParameters.Controls.Add(this.lblModelStartCrrnt);
            this.grpBxParameters.Controls.Add(this.txtBxModelStartCrrnt);
            this.grpBxParameters.Controls.Add(this.lblAmbientTemp);
            this.grpBxParameters.Controls.Add(this.txtBxModelAmbientTemp);
            this.grpBxParameters.Controls.Add(this.lblModelStopTime);
            this.grpBxParameters.Controls.Add(this.txtBxModelStopTime);
            this.grpBxParameters.Controls.Add(this.lblModelStartTime);
            this.grpBxParameters.Controls.Add(this.txtBxModelStartTime);
            this.grpBxParameters.Controls.Add(this.lblModelStartsPerHr);
            this.grpBxParameters.Controls.Add(this.txtBxModelStartsPerHr);
            this.grpBxParameters.Controls.Add(this.lblAmps3);
            this.grpBxParameters.Controls.Add(this.txtBxModelFLC);
            this.grpBxParameters.Controls.Add(this.lblMotorFLC);
            resources.ApplyResources(this.grpBxParameters, "grpBxParameters");
            this.grpBxParameters.Name = "grpBxParameters";
            this.grpBxParameters.TabStop = false;
            // 
            // lblLineVoltage
            // 
            resources.ApplyResources(this.lblLineVoltage, "lblLineVoltage");
            this.lblLineVoltage.Name = "lblLineVoltage";
            // 
            // txtLineVoltage
            // 
            resources.ApplyResources(this.txtLineVoltage, "txtLineVoltage");
            this.txtLineVoltage.Name = "txtLineVoltage";
            this.txtLineVoltage.TextChanged += new System.EventHandler(this.txtLineVoltage_TextChanged);
            this.txtLineVoltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtLineVoltage.Leave += new System.EventHandler(this.txtLineVoltage_Leave);
            // 
            // lblModelPower
            // 
            resources.ApplyResources(this.lblModelPower, "lblModelPower");
            this.lblModelPower.Name = "lblModelPower";
            // 
            // pbxProcessing
            // 
            resources.ApplyResources(this.pbxProcessing, "pbxProcessing");
            this.pbxProcessing.Name = "pbxProcessing";
            this.pbxProcessing.TabStop = false;
            // 
            // lblConstantTimeFindModel
            // 
            resources.ApplyResources(this.lblConstantTimeFindModel, "lblConstantTimeFindModel");
            this.lblConstantTimeFindModel.Name = "lblConstantTimeFindModel";
            // 
            // txtPowerDissipatedSetFLC
            // 
            resources.ApplyResources(this.txtPowerDissipatedSetFLC, "txtPowerDissipatedSetFLC");
            this.txtPowerDissipatedSetFLC.Name = "txtPowerDissipatedSetFLC";
            this.txtPowerDissipatedSetFLC.ReadOnly = true;
            // 
            // lblModelWatts
            // 
            resources.ApplyResources(this.lblModelWatts, "lblModelWatts");
            this.lblModelWatts.Name = "lblModelWatts";
            // 
            // lblCounterFindModel
            // 
            resources.ApplyResources(this.lblCounterFindModel, "lblCounterFindModel");
            this.lblCounterFindModel.Name = "lblCounterFindModel";
            // 
            // btnFindModel
            // 
            this.btnFindModel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnFindModel, "btnFindModel");
            this.btnFindModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnFindModel.Name = "btnFindModel";
            this.btnFindModel.UseVisualStyleBackColor = true;
            this.btnFindModel.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lblConstantTimeProcess
            // 
            resources.ApplyResources(this.lblConstantTimeProcess, "lblConstantTimeProcess");
            this.lblConstantTimeProcess.Name = "lblConstantTimeProcess";
            // 
            // lblCounterProcess
            // 
            resources.ApplyResources(this.lblCounterProcess, "lblCounterProcess");
            this.lblCounterProcess.Name = "lblCounterProcess";
            // 
            // lblProcessing
            // 
            resources.ApplyResources(this.lblProcessing, "lblProcessing");
            this.lblProcessing.Name = "lblProcessing";
            // 
            // lblModelPerc2
            // 
            resources.ApplyResources(this.lblModelPerc2, "lblModelPerc2");
            this.lblModelPerc2.Name = "lblModelPerc2";
            // 
            // lblModelDC
            // 
            resources.ApplyResources(this.lblModelDC, "lblModelDC");
            this.lblModelDC.Name = "lblModelDC";
            // 
            // txtBxModelDC
            // 
            resources.ApplyResources(this.txtBxModelDC, "txtBxModelDC");
            this.txtBxModelDC.Name = "txtBxModelDC";
            this.txtBxModelDC.TextChanged += new System.EventHandler(this.txtBxModelDC_TextChanged);
            this.txtBxModelDC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelDC.Leave += new System.EventHandler(this.txtBxModelDC_Leave);
            this.txtBxModelDC.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelDC_Validating);
            // 
            // chkBxModelStopType
            // 
            resources.ApplyResources(this.chkBxModelStopType, "chkBxModelStopType");
            this.chkBxModelStopType.Name = "chkBxModelStopType";
            this.chkBxModelStopType.UseVisualStyleBackColor = true;
            this.chkBxModelStopType.CheckedChanged += new System.EventHandler(this.chkBxModelStopType_CheckedChanged);
            this.chkBxModelStopType.Leave += new System.EventHandler(this.chkBxModelStopType_Leave);
            // 
            // lblVoltageSelectModel
            // 
            resources.ApplyResources(this.lblVoltageSelectModel, "lblVoltageSelectModel");
            this.lblVoltageSelectModel.Name = "lblVoltageSelectModel";
            // 
            // comboBoxVoltagesSelectModel
            // 
            this.comboBoxVoltagesSelectModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoltagesSelectModel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVoltagesSelectModel, "comboBoxVoltagesSelectModel");
            this.comboBoxVoltagesSelectModel.Name = "comboBoxVoltagesSelectModel";
            this.comboBoxVoltagesSelectModel.SelectedIndexChanged += new System.EventHandler(this.cmbSelectModelVoltage_SelectedIndexChanged);
            // 
            // comboBoxApplications
            // 
            this.comboBoxApplications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxApplications.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxApplications, "comboBoxApplications");
            this.comboBoxApplications.Name = "comboBoxApplications";
            this.comboBoxApplications.SelectedIndexChanged += new System.EventHandler(this.comboBoxApplications_SelectedIndexChanged);
            this.comboBoxApplications.Click += new System.EventHandler(this.comboBoxApplications_Click);
            // 
            // lblSelectApplication
            // 
            resources.ApplyResources(this.lblSelectApplication, "lblSelectApplication");
            this.lblSelectApplication.Name = "lblSelectApplication";
            // 
            // chkBxModelInsideDelta
            // 
            resources.ApplyResources(this.chkBxModelInsideDelta, "chkBxModelInsideDelta");
            this.chkBxModelInsideDelta.Name = "chkBxModelInsideDelta";
            this.chkBxModelInsideDelta.UseVisualStyleBackColor = true;
            this.chkBxModelInsideDelta.CheckedChanged += new System.EventHandler(this.chkBxModelInsideDelta_CheckedChanged);
            this.chkBxModelInsideDelta.Leave += new System.EventHandler(this.chkBxModelInsideDelta_Leave);
            // 
            // chkBxModelBypassed
            // 
            resources.ApplyResources(this.chkBxModelBypassed, "chkBxModelBypassed");
            this.chkBxModelBypassed.Name = "chkBxModelBypassed";
            this.chkBxModelBypassed.UseVisualStyleBackColor = true;
            this.chkBxModelBypassed.CheckedChanged += new System.EventHandler(this.chkBxModelBypassed_CheckedChanged);
            this.chkBxModelBypassed.Leave += new System.EventHandler(this.chkBxModelBypassed_Leave);
            // 
            // lblModelMeters
            // 
            resources.ApplyResources(this.lblModelMeters, "lblModelMeters");
            this.lblModelMeters.Name = "lblModelMeters";
            this.lblModelMeters.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelPerc
            // 
            resources.ApplyResources(this.lblModelPerc, "lblModelPerc");
            this.lblModelPerc.Name = "lblModelPerc";
            this.lblModelPerc.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelDegC
            // 
            resources.ApplyResources(this.lblModelDegC, "lblModelDegC");
            this.lblModelDegC.Name = "lblModelDegC";
            this.lblModelDegC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelSeconds2
            // 
            resources.ApplyResources(this.lblModelSeconds2, "lblModelSeconds2");
            this.lblModelSeconds2.Name = "lblModelSeconds2";
            this.lblModelSeconds2.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelSeconds
            // 
            resources.ApplyResources(this.lblModelSeconds, "lblModelSeconds");
            this.lblModelSeconds.Name = "lblModelSeconds";
            this.lblModelSeconds.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelAltitude
            // 
            resources.ApplyResources(this.lblModelAltitude, "lblModelAltitude");
            this.lblModelAltitude.Name = "lblModelAltitude";
            this.lblModelAltitude.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelAltitude
            // 
            resources.ApplyResources(this.txtBxModelAltitude, "txtBxModelAltitude");
            this.txtBxModelAltitude.Name = "txtBxModelAltitude";
            this.txtBxModelAltitude.TextChanged += new System.EventHandler(this.txtBxModelAltitude_TextChanged);
            this.txtBxModelAltitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelAltitude.Leave += new System.EventHandler(this.txtBxModelAltitude_Leave);
            this.txtBxModelAltitude.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelAltitude_Validating);
            // 
            // lblModelStartCrrnt
            // 
            resources.ApplyResources(this.lblModelStartCrrnt, "lblModelStartCrrnt");
            this.lblModelStartCrrnt.Name = "lblModelStartCrrnt";
            this.lblModelStartCrrnt.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStartCrrnt
            // 
            resources.ApplyResources(this.txtBxModelStartCrrnt, "txtBxModelStartCrrnt");
            this.txtBxModelStartCrrnt.Name = "txtBxModelStartCrrnt";
            this.txtBxModelStartCrrnt.TextChanged += new System.EventHandler(this.txtBxModelStartCrrnt_TextChanged);
            this.txtBxModelStartCrrnt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStartCrrnt.Leave += new System.EventHandler(this.txtBxModelStartCrrnt_Leave);
            this.txtBxModelStartCrrnt.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStrtCrrnt_Validating);
            // 
            // lblAmbientTemp
            // 
            resources.ApplyResources(this.lblAmbientTemp, "lblAmbientTemp");
            this.lblAmbientTemp.Name = "lblAmbientTemp";
            this.lblAmbientTemp.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelAmbientTemp
            // 
            resources.ApplyResources(this.txtBxModelAmbientTemp, "txtBxModelAmbientTemp");
            this.txtBxModelAmbientTemp.Name = "txtBxModelAmbientTemp";
            this.txtBxModelAmbientTemp.TextChanged += new System.EventHandler(this.txtBxModelAmbientTemp_TextChanged);
            this.txtBxModelAmbientTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelAmbientTemp.Leave += new System.EventHandler(this.txtBxModelAmbientTemp_Leave);
            this.txtBxModelAmbientTemp.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelAmbTemp_Validating);
            // 
            // lblModelStopTime
            // 
            resources.ApplyResources(this.lblModelStopTime, "lblModelStopTime");
            this.lblModelStopTime.Name = "lblModelStopTime";
            this.lblModelStopTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStopTime
            // 
            resources.ApplyResources(this.txtBxModelStopTime, "txtBxModelStopTime");
            this.txtBxModelStopTime.Name = "txtBxModelStopTime";
            this.txtBxModelStopTime.TextChanged += new System.EventHandler(this.txtBxModelStopTime_TextChanged);
            this.txtBxModelStopTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStopTime.Leave += new System.EventHandler(this.txtBxModelStopTime_Leave);
            this.txtBxModelStopTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStopTime_Validating);
            // 
            // lblModelStartTime
            // 
            resources.ApplyResources(this.lblModelStartTime, "lblModelStartTime");
            this.lblModelStartTime.Name = "lblModelStartTime";
            this.lblModelStartTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStartTime
            // 
            resources.ApplyResources(this.txtBxModelStartTime, "txtBxModelStartTime");
            this.txtBxModelStartTime.Name = "txtBxModelStartTime";
            this.txtBxModelStartTime.TextChanged += new System.EventHandler(this.txtBxModelStartTime_TextChanged);
            this.txtBxModelStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStartTime.Leave += new System.EventHandler(this.txtBxModelStartTime_Leave);
            this.txtBxModelStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStartTime_Validating);
            // 
            // lblModelStartsPerHr
            // 
            resources.ApplyResources(this.lblModelStartsPerHr, "lblModelStartsPerHr");
            this.lblModelStartsPerHr.Name = "lblModelStartsPerHr";
            this.lblModelStartsPerHr.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStartsPerHr
            // 
            resources.ApplyResources(this.txtBxModelStartsPerHr, "txtBxModelStartsPerHr");
            this.txtBxModelStartsPerHr.Name = "txtBxModelStartsPerHr";
            this.txtBxModelStartsPerHr.TextChanged += new System.EventHandler(this.txtBxModelStartTime_TextChanged);
            this.txtBxModelStartsPerHr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStartsPerHr.Leave += new System.EventHandler(this.txtBxModelStrtsPerHr_Leave);
            this.txtBxModelStartsPerHr.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStrtsPerHr_Validating);
            // 
            // lblAmps3
            // 
            resources.ApplyResources(this.lblAmps3, "lblAmps3");
            this.lblAmps3.Name = "lblAmps3";
            this.lblAmps3.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelFLC
            // 
            resources.ApplyResources(this.txtBxModelFLC, "txtBxModelFLC");
            this.txtBxModelFLC.Name = "txtBxModelFLC";
            this.txtBxModelFLC.TextChanged += new System.EventHandler(this.txtBxModelFLC_TextChanged);
            this.txtBxModelFLC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelFLC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtBxModelFLC.Leave += new System.EventHandler(this.txtBxModelFLC_Leave);
            this.txtBxModelFLC.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelFLC_Validating);
            // 
            // lblMotorFLC
            // 
            resources.ApplyResources(this.lblMotorFLC, "lblMotorFLC");
            this.lblMotorFLC.Name = "lblMotorFLC";
            this.lblMotorFLC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // cmbSelectModelName
            // 
            this.cmbSelectModelName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSelectModelName, "cmbSelectModelName");
            this.cmbSelectModelName.Name = "cmbSelectModelName";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCalculatePDSetFLC
            // 
            this.btnCalculatePDSetFLC.BackColor = System.Drawing.Color.Transparent;
            this.btnCalculatePDSetFLC.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCalculatePDSetFLC.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnCalculatePDSetFLC, "btnCalculatePDSetFLC");
            this.btnCalculatePDSetFLC.Name = "btnCalculatePDSetFLC";
            this.btnCalculatePDSetFLC.UseVisualStyleBackColor = false;
            this.btnCalculatePDSetFLC.Click += new System.EventHandler(this.btnCalculatePDSetFLC_Click);
            // 
            // tmrProcessing
            // 
            this.tmrProcessing.Interval = 10;
            this.tmrProcessing.Tick += new System.EventHandler(this.tmrProcessing_Tick);
            // 
            // tmrFindModel
            // 
            this.tmrFindModel.Interval = 10;
            this.tmrFindModel.Tick += new System.EventHandler(this.tmrFindModel_Tick);
            // 
            // CalcSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cmbSelectModelName);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCalculatePDSetFLC);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.tabCntrlStarter);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CalcSelectDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalcSelectDialog_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalcSelectDialog_FormClosed);
            this.Load += new System.EventHandler(this.CalcSelectDialog_Load);
            this.Shown += new System.EventHandler(this.CalcSelectDialog_Shown);
            this.Click += new System.EventHandler(this.Mouse_Click);
            this.tabCntrlStarter.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProductImage)).EndInit();
            this.tabCalcMaxFLC.ResumeLayout(false);
            this.grpBxResults.ResumeLayout(false);
            this.grpBxResults.PerformLayout();
            this.grpBxAppParams.ResumeLayout(false);
            this.grpBxAppParams.PerformLayout();
            this.grpBxModel.ResumeLayout(false);
            this.tabSelectModel.ResumeLayout(false);
            this.grpBxModelResult.ResumeLayout(false);
            this.pnlS711ProductNo.ResumeLayout(false);
            this.pnlS711ProductNo.PerformLayout();
            this.grpBxParameters.ResumeLayout(false);
            this.grpBxParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxProcessing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
