/*
 * Main window of a starter-selection program. The constructor applies the saved UI culture and
 * loads the database, then builds the window along one of three paths chosen from the distributor
 * record: one distributor name gets NonSplashStart2, a missing splash image gets NonSplashStart,
 * and otherwise a background thread shows an animated splash while this thread loads products and
 * reports progress to it. Each path runs InitializeComponent, loads and validates product records
 * through ProductManager, applies distributor branding, and then calls BuildMenuStrip and
 * BuildButtons. Both of those name every menu item and button after its product key, so the shared
 * prodBtn_Click handler can fetch the product again from the sender's Name. Form1_Load closes the
 * splash once the window loads, and SetApplicationText refreshes the menu captions after a
 * language change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WinStartLibrary;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using StarterCalculations;

namespace WinStart
{
    public class Form1 : Form
    {
        #region Member variables

        /// <summary>Manages file I/O operations (database, product data, etc.).</summary>
        private FileManager FileMngr;

        /// <summary>Handles queries for product data.</summary>
        private ProductManager ProductMngr;
        
        /// <summary>Splash screen for distributor image.</summary>
        private SplashScreen Splash;

        /// <summary>
        /// Image passed to SplashScreen by ShowSplash; the constructor assigns it before starting
        /// the splash thread, so that thread always reads the value already set.
        /// </summary>
        private Image SplashImage;

        /// <summary>
        /// Most recent selection dialog opened by prodBtn_Click; each click replaces it with a new
        /// instance.
        /// </summary>
        private CalcSelectDialog CalcSelectDlg;

        #endregion Member variables

        /// <summary>
        /// The controls below stay null until InitializeComponent runs; every startup path calls it
        /// before touching any of them.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabelWeb;
        private System.Windows.Forms.Label lblWinStart;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ToolStripMenuItem startersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ventilationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateEnclosureVentilationMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateEnclosureVentilationImperialToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panelBackground;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        /// <summary>
        /// A single label shared by all product buttons; each hover moves, resizes and refills it,
        /// and it is hidden on load and on mouse leave.
        /// </summary>
        private System.Windows.Forms.Label lblToolTipMessage;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Constructor
        /// </summary>
        public Form1()
        {
            // Stays false if any step throws, so the finally block disposes the partly built form
            // before the exception leaves the constructor.
            bool cleanExit = false;
            try
            {
                string takeAMoment;
                string loadingProdData;
                string loadingUserInterface;
                // Only the splash path assigns this thread.
                Thread backgroundThread = null;
                loadingProdData = null;
                 takeAMoment = null;
                FileMngr = new FileManager();
                try
                {
                // If the setting cannot be read or names no valid culture, the exception is
                // swallowed and the thread keeps its current UI culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Options.GetSetting(WinStartSetting.CultureName));
                }
                catch (Exception)
                {
                }
                // The culture is handed to FileManager before any FileManager.GetString call
                // below, whether or not the saved setting was applied.
                FileManager.SetUICulture(System.Threading.Thread.CurrentThread.CurrentUICulture);

                // A false result skips all UI setup and ends the process in the else branch.
                if (FileMngr.LoadDatabase() == true)
                {
                    // The distributor name alone selects this path, so the splash image is never
                    // read for this distributor.
                    if (FileMngr.DistributorData.DistributorName.Contains("Dallatia"))
                    {
                        NonSplashStart2();


                        SetApplicationText();

                    }
                    else
                    {
                        // The splash image decides between the plain path and the splash path.
                        SplashImage = FileMngr.DistributorData.SplashImage;


                        if (SplashImage == null)
                        {
                            NonSplashStart();
                        }
                        else
                        {
                            // These strings are fetched before the splash thread starts, so the
                            // status updates below only format text that has already been looked
                            // up.
                            takeAMoment = FileManager.GetString("dlg_initialising");
                            loadingProdData = FileManager.GetString("dlg_loading_prod_data");
                            loadingUserInterface = FileManager.GetString("dlg_loading_user_intrfc");

                            // Create and start new background thread to show display the animated splash screen.
                            backgroundThread = new Thread(new ThreadStart(this.ShowSplash));
                            // As a background thread, the splash thread does not keep the process
                            // alive once the foreground threads have ended.
                            backgroundThread.IsBackground = true;
                            backgroundThread.Start();

                            // Wait 0.5 sec for splash to initialize.
                            Thread.Sleep(500);
                            // Splash is assigned on the other thread inside ShowSplash, so after
                            // the short wait it can still be null; every splash update is guarded
                            // for that reason.
                            if (Splash != null)
                            {
                                Splash.ProgressRate = 100;
                                Splash.StatusText = string.Format(@"{0}...", takeAMoment);
                            }

                            // The fixed sleeps on this path add up to 0.5 + 1 + 1.5 + 1.5 = 4.5 s,
                            // not counting the polling loop further down.
                            Thread.Sleep(1000);

                            // Load the form.
                            this.InitializeComponent();
                            // Splash properties only store values that the splash's own timer
                            // applies on its thread. Splash stays null until that thread has made it.
                            Form.CheckForIllegalCrossThreadCalls = false;
                            if (Splash != null)
                            {
                                Splash.StatusText = string.Format(@"{0}...", loadingProdData);
                                Splash.ProgressRate = 60;
                            }

                            Thread.Sleep(1500);

                            // Load product data file.
                            this.ProductMngr = new ProductManager(this.FileMngr.LoadProducts());

                            // On invalid data Environment.Exit ends the process, so the code after
                            // this point only runs with validated products.
                            if (!this.ProductMngr.ValidateProductData())
                            {
                                // Invalid data for one or more products
                                WinStartMessage.ShowError(FileManager.ApplicationName + " will exit as invalid data was found in a product record.");

                                // Shut 'er down
                                Environment.Exit(0);

                            }

                            if (Splash != null)
                            {
                                Splash.ProgressRate = 80;
                                Splash.StatusText = string.Format(@"{0}...", loadingUserInterface);
                            }

                            // If the distributor data is available, show it.
                            // Otherwise, show the default WinStart branding.
                            if (this.FileMngr.DistributorData.BackgroundImage != null)
                            {
                                // With a background image, the default title labels are hidden,
                                // and the panel is sized to the image and placed just below the
                                // menu strip.
                                lblCompany.Hide();
                                lblWinStart.Hide();

                                //Resize the background panel to the background image
                                panelBackground.Size = new Size((FileMngr.DistributorData.BackgroundImage).Width, (FileMngr.DistributorData.BackgroundImage).Height);
                                panelBackground.Location = new Point(0, menuStrip1.Height);

                                panelBackground.BackgroundImage = this.FileMngr.DistributorData.BackgroundImage;


                                // If there is an web address show it as well;  otherwise, hide the link label control.

                                if (FileMngr.DistributorData.Web.Length > 0)
                                {

                                    // The link's font size, colours and position all come from the
                                    // distributor record; Web must be non-null for the Length
                                    // check above.
                                    float linkFontSize = FileMngr.DistributorData.FontSizeLinkMainForm;

                                    this.linkLabelWeb.Font = new Font("Microsoft Sans Serif", linkFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
                                    this.linkLabelWeb.Text = FileMngr.DistributorData.Web;
                                    this.linkLabelWeb.BackColor = FileMngr.DistributorData.FormLinkBackColour;
                                    this.linkLabelWeb.LinkColor = FileMngr.DistributorData.FormLinkTextColour;
                                    this.linkLabelWeb.Location = FileMngr.DistributorData.WebLocationMainForm;
                                }

                                else
                                {
                                    this.linkLabelWeb.Hide();
                                }
                            }
                            else
                            {
                                // Without a background image, the default labels stay visible and
                                // are centred horizontally.
                                this.ShowDistributorInfo();
                            }

                            // Build the menu strip and display the buttons.
                            this.BuildMenuStrip(this.ProductMngr.GetProductNames());
                            // BuildButtons reads the product names from ProductMngr again instead
                            // of reusing the array that was passed to BuildMenuStrip.
                            this.BuildButtons();

                            // Start wasting time waiting for the form to load 
                            // (the background thread is actually loading the form controls).
                            int attempt = 0;
                            // Polls ProgressPosition every 100 ms. attempt reaches 50 on the
                            // fiftieth pass and breaks before sleeping, so the wait is at most 49
                            // × 100 ms = 4.9 s. The loop ends at once if the splash was never
                            // created.
                            while (this.Splash != null && this.Splash.ProgressPosition < 100)
                            {
                                attempt++;

                                if (attempt >= 50)
                                {
                                    break;
                                    // this seems a reasonable figure to stop waiting
                                }

                                Thread.Sleep(100);
                            }

                            // Wait 1.5 seconds before closing the splash screen.
                            Thread.Sleep(1500);

                            // Captions are set last on this path, after the menu items and buttons
                            // exist.
                            SetApplicationText();
                        }

                    this.Icon = this.FileMngr.GetDistributorIcon();
                    }

                    this.Icon = this.FileMngr.GetDistributorIcon();
                    // Reached only when setup finished without throwing, which keeps the finally
                    // block from disposing the form.
                    cleanExit = true;
                }
                else
                {
                    // Without a database the program ends here, as on invalid product data;
                    // Application.Exit would do nothing before the message loop runs.
                    Environment.Exit(0);
                    cleanExit = true;
                }
		   } finally { if (!cleanExit) base.Dispose(true);}
        }

        /// <summary>
        /// Startup without a splash image. The form gets a fixed size of 600×530, or 800×632 when a
        /// background image exists. In that case the image is painted on the form itself, not on
        /// panelBackground.
        /// </summary>
        private void NonSplashStart()
        {
            this.InitializeComponent();


            this.ProductMngr = new ProductManager(this.FileMngr.LoadProducts());
            if (!this.ProductMngr.ValidateProductData())
            {
                // Invalid data for one or more products
                WinStartMessage.ShowError(FileManager.ApplicationName + " will exit as invalid data was found in a product record.");

                // Shut 'er down
                Environment.Exit(0);

            }
            
            // The company label is filled before the branch; ShowDistributorInfo sets the same
            // text again and then centres it.
            lblCompany.Text = FileMngr.DistributorData.DistributorName;

            this.Size = new System.Drawing.Size(600, 530);
            // If the distributor data is available, show it.
            // Otherwise, show the default WinStart branding.
            if (this.FileMngr.DistributorData.BackgroundImage != null)
            {
                lblCompany.Hide();
                lblWinStart.Hide();
                this.Size = new System.Drawing.Size(800, 632);
                // Unlike the other two paths, the image is set on the form, so panelBackground
                // keeps its designer size and position.
                this.BackgroundImage = this.FileMngr.DistributorData.BackgroundImage;
            }
            else
            {
                this.ShowDistributorInfo();
            }

            // Build the menu strip and display the buttons.
            this.BuildMenuStrip(this.ProductMngr.GetProductNames());
            this.BuildButtons();


            // All three paths that build the UI leave the main form not topmost.
            this.TopMost = false;
        }

        /// <summary>
        /// Startup used for one distributor name. It creates a new FileManager and reloads the
        /// database, replacing the instance the constructor loaded. Without a background image it
        /// leaves the default labels where the designer placed them and does not centre them.
        /// </summary>
        private void NonSplashStart2()
        {
            this.InitializeComponent();

            FileMngr = new FileManager();
            FileMngr.LoadDatabase();

            this.ProductMngr = new ProductManager(this.FileMngr.LoadProducts());

            if (!this.ProductMngr.ValidateProductData())
            {
                // Invalid data for one or more products
                WinStartMessage.ShowError(FileManager.ApplicationName + " will exit as invalid data was found in a product record.");

                // Shut 'er down
                Environment.Exit(0);

            }


            // If the distributor data is available, show it.
            if (this.FileMngr.DistributorData.BackgroundImage != null)
            {
                lblCompany.Hide();
                lblWinStart.Hide();

                // Resize the background panel to the background image
                panelBackground.Size = new Size((FileMngr.DistributorData.BackgroundImage).Width, (FileMngr.DistributorData.BackgroundImage).Height);
                panelBackground.Location = new Point(0, menuStrip1.Height);

                panelBackground.BackgroundImage = this.FileMngr.DistributorData.BackgroundImage;

                // If there is an web address show it as well; otherwise, hide the link label control.
                if (FileMngr.DistributorData.Web.Length > 0)
                {
                    float linkFontSize = FileMngr.DistributorData.FontSizeLinkMainForm;

                    this.linkLabelWeb.Font = new Font("Microsoft Sans Serif", linkFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
                    this.linkLabelWeb.Text = FileMngr.DistributorData.Web;
                    this.linkLabelWeb.BackColor = FileMngr.DistributorData.FormLinkBackColour;
                    this.linkLabelWeb.LinkColor = FileMngr.DistributorData.FormLinkTextColour;
                    this.linkLabelWeb.Location = FileMngr.DistributorData.WebLocationMainForm;
                }
                else
                {
                    this.linkLabelWeb.Hide();
                }

            }

            // Build the menu strip and display the buttons.
            this.BuildMenuStrip(this.ProductMngr.GetProductNames());

            this.BuildButtons();
            this.TopMost = false;
        }

        /// <summary>
        /// Each control's text and layout come from the form's resource file through
        /// ApplyResources, so the menu captions here are the resource defaults until
        /// SetApplicationText replaces them. Only the File menu gets its DropDownOpening handler
        /// here; BuildMenuStrip attaches the same handler to the other three menus.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ventilationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateEnclosureVentilationMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateEnclosureVentilationImperialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.lblWinStart = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.panelBackground = new System.Windows.Forms.Panel();
            this.lblToolTipMessage = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.panelBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.startersToolStripMenuItem,
            this.ventilationToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // startersToolStripMenuItem
            // 
            this.startersToolStripMenuItem.Name = "startersToolStripMenuItem";
            resources.ApplyResources(this.startersToolStripMenuItem, "startersToolStripMenuItem");
            this.startersToolStripMenuItem.Click += new System.EventHandler(this.startersToolStripMenuItem_Click);
            // 
            // ventilationToolStripMenuItem
            // 
            this.ventilationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateEnclosureVentilationMToolStripMenuItem,
            this.calculateEnclosureVentilationImperialToolStripMenuItem});
            this.ventilationToolStripMenuItem.Name = "ventilationToolStripMenuItem";
            resources.ApplyResources(this.ventilationToolStripMenuItem, "ventilationToolStripMenuItem");
            // 
            // calculateEnclosureVentilationMToolStripMenuItem
            // 
            this.calculateEnclosureVentilationMToolStripMenuItem.Name = "calculateEnclosureVentilationMToolStripMenuItem";
            resources.ApplyResources(this.calculateEnclosureVentilationMToolStripMenuItem, "calculateEnclosureVentilationMToolStripMenuItem");
            this.calculateEnclosureVentilationMToolStripMenuItem.Click += new System.EventHandler(this.calcEnclosureVentToolStripMenuItem_Click);
            // 
            // calculateEnclosureVentilationImperialToolStripMenuItem
            // 
            this.calculateEnclosureVentilationImperialToolStripMenuItem.Name = "calculateEnclosureVentilationImperialToolStripMenuItem";
            resources.ApplyResources(this.calculateEnclosureVentilationImperialToolStripMenuItem, "calculateEnclosureVentilationImperialToolStripMenuItem");
            this.calculateEnclosureVentilationImperialToolStripMenuItem.Click += new System.EventHandler(this.calcEnclosureVentImperialToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // linkLabelWeb
            // 
            resources.ApplyResources(this.linkLabelWeb, "linkLabelWeb");
            this.linkLabelWeb.BackColor = System.Drawing.Color.White;
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.TabStop = true;
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
            // 
            // lblWinStart
            // 
            resources.ApplyResources(this.lblWinStart, "lblWinStart");
            this.lblWinStart.Name = "lblWinStart";
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            // 
            // panelBackground
            // 
            this.panelBackground.Controls.Add(this.lblToolTipMessage);
            this.panelBackground.Controls.Add(this.lblCompany);
            this.panelBackground.Controls.Add(this.linkLabelWeb);
            this.panelBackground.Controls.Add(this.lblWinStart);
            resources.ApplyResources(this.panelBackground, "panelBackground");
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackground_Paint);
            // 
            // lblToolTipMessage
            // 
            resources.ApplyResources(this.lblToolTipMessage, "lblToolTipMessage");
            this.lblToolTipMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblToolTipMessage.Name = "lblToolTipMessage";
            this.lblToolTipMessage.Click += new System.EventHandler(this.lblToolTipMessage_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelBackground);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelBackground.ResumeLayout(false);
            this.panelBackground.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The first argument is false from the metric menu item and true from the imperial one;
        /// the distributor record is passed along for the dialog's use.
        /// </summary>
        private void calcEnclosureVentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculateVent CalcEncVent = new CalculateVent();
            CalcEncVent.ShowDialog(false, this.FileMngr.DistributorData);
            return;
        }

        /// <summary>
        /// Same dialog as the metric handler; only the first argument differs.
        /// </summary>
        private void calcEnclosureVentImperialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculateVent CalcEncVent = new CalculateVent();
            CalcEncVent.ShowDialog(true, this.FileMngr.DistributorData);
            return;
        }
        /// <summary>
        /// Finds the help folder by cutting the assembly path at the executable name and appending
        /// "help". For example, a path ending "\Prog\App.exe" with application name App gives
        /// "\Prog\help". If the path does not contain ApplicationName + ".exe", IndexOf returns -1
        /// and Remove throws.
        /// </summary>
        private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string APP_DIR = null;
            string helpFileToUse = null;
            APP_DIR = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string exeName = FileManager.ApplicationName + ".exe";
            int endpoint = APP_DIR.IndexOf(exeName);
            APP_DIR = APP_DIR.Remove(endpoint);
            APP_DIR = APP_DIR + "help";

            if (System.IO.Directory.Exists(APP_DIR))
            {
                // Determine language of help file to display.
                var HelpCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                var myfileList = System.IO.Directory.GetFiles(APP_DIR);
                // First looks for a file whose name contains the full culture name, such as
                // "fr-FR". There is no break, so the last matching file in directory order is
                // chosen.
                foreach (string s in myfileList)
                {
                    if (System.IO.Path.GetFileName(s).Contains(HelpCulture.Name))
                    {
                        helpFileToUse = s;
                    }
                }
                // If no file matches the full culture name, the search falls back to the
                // two-letter language code, such as "fr".
                if (helpFileToUse == null)
                {
                    foreach (string s in myfileList)
                    {
                        if (System.IO.Path.GetFileName(s).Contains(HelpCulture.TwoLetterISOLanguageName))
                        {
                            helpFileToUse = s;
                        }
                    }
                }
            }
            // The fallback is a fixed English help file in the same folder. Its name depends on
            // whether the executable name contains a particular code. The check runs even when the
            // folder does not exist, and then File.Exists simply fails.
            if (helpFileToUse == null)
            {
                if (exeName.Contains("S711"))
                {
                    if (System.IO.File.Exists(APP_DIR + "\\S711_Select-en.chm"))
                    {
                        helpFileToUse = APP_DIR + "\\S711_Select-en.chm";
                    }
                }
                else
                {
                    if (System.IO.File.Exists(APP_DIR + "\\winstart-en.chm"))
                    {
                        helpFileToUse = APP_DIR + "\\winstart-en.chm";
                    }
                }
            }

            // When no help file is found, the click does nothing.
            if (helpFileToUse != null)
            {
                Help.ShowHelp(this, helpFileToUse);
            }
        }

        /// <summary>
        /// A distributor with a splash image gets the transparent, topmost about dialog; one
        /// distributor name also gets a tool-window border. Other distributors get the plain
        /// AboutDialog, with the web address only when it is non-empty.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistributorRecord dist = null;
            TransparentAboutDialog transAbout;
            AboutDialog aboutDialog;
            dist = FileMngr.DistributorData;
            string distName = dist.DistributorName;
            
            transAbout = null;
            aboutDialog = null;

            // If the distributor splash image is available, display it;
            // otherwise, use the default WinStart about dialog.
            if (dist.SplashImage != null)
            {
                transAbout = new TransparentAboutDialog(dist);
                transAbout.TopMost = true;
                if (distName.Contains("Peltenix"))
                {
                    transAbout.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                }
                transAbout.ShowDialog();
            }
            else
            {
                if (dist.Web.Length > 0)
                {
                    aboutDialog = new AboutDialog(dist.DistributorName, dist.Web);
                }
                else
                {
                    aboutDialog = new AboutDialog(dist.DistributorName);
                }

                aboutDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Adds one Starters submenu item per product. The caption is the product name up to its
        /// first "[", trimmed, with "..." appended. For example, "Soft Starter [A1]" gives the
        /// caption "Soft Starter...". The item's Name keeps the full string, which prodBtn_Click
        /// passes to GetProduct. A name with no "[" makes IndexOf return -1, and Remove throws.
        /// </summary>
        private void BuildMenuStrip(string[] ProductNames)
        {
            // Dynamically build the Select Starter menu depending on 
            // the number of product records in the database.


            // add handler to Select Starters
            this.startersToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // add handler to Calculate Enclosure Ventilation
            this.ventilationToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // add handler to Help
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);

            // The DropDownOpening handlers above are added on each call, so this method is meant
            // to run once per form.
            var names = ProductNames;
            
            string name = null;
            string newName = null;
            ToolStripMenuItem tm = null;

            foreach (string s in names)
            {
                name = s;

                int bracketIndex = name.IndexOf("[");
                newName = name.Remove(bracketIndex);
                newName = newName.Trim();
                newName = newName + "...";
                tm = new ToolStripMenuItem(newName);
                tm.Name = name;
                tm.Click += new System.EventHandler(this.prodBtn_Click);
                this.startersToolStripMenuItem.DropDownItems.Add(tm);


            }
        }

        /// <summary>
        /// Shared by all four top-level menus despite its name. The casts need a sender that is a
        /// ToolStripDropDownItem whose DropDown is a ToolStripDropDownMenu.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

            // remove the icons and the check margin from the drop down items
            ((ToolStripDropDownMenu)
                ((ToolStripDropDownItem)sender).DropDown).ShowImageMargin = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Centres both labels on the form width with integer division. For example, a form 600 px
        /// wide and a label 201 px wide give 300 - 100 = 200. Only X changes; Y keeps its designer
        /// value.
        /// </summary>
        private void ShowDistributorInfo()
        {
            // Center title and company name...
            lblCompany.Text = FileMngr.DistributorData.DistributorName;
            int formSize = this.Width;
            int labelSize = lblWinStart.Width;
            Point pos = lblWinStart.Location;
            pos.X = (formSize / 2) - (labelSize / 2);
            lblWinStart.Location = pos;
            labelSize = lblCompany.Width;
            pos = lblCompany.Location;
            pos.X = (formSize / 2) - (labelSize / 2);
            lblCompany.Location = pos;
        }

        private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = null;

            url = this.linkLabelWeb.Text;
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
            {
                url = "http://" + url;
            }

            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                // Mono does not open an address by itself: there xdg-open is asked to.
                bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
                // On Windows the URL itself is started with empty arguments, and the shell hands
                // it to the default browser.
                Process.Start(unix ? "xdg-open" : url, unix ? url : "");
            }
        }

        private void linkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Lays out product buttons 220×66 px. A manually placed button uses its stored position.
        /// Auto-placed buttons alternate between x 180 and x 427, and y starts at 160 and grows by
        /// 80 after each right-hand button, giving (180,160), (427,160), (180,240) and so on.
        /// Manual buttons do not advance this grid.
        /// </summary>
        private void BuildButtons()
        {
            var names = this.ProductMngr.GetProductNames();
            ProductRecord m_product = null;
            string name = null;
            PictureButton newButton = null;
            bool toggleCol = true;
            int pos_y0 = 160;

            foreach (string s in names)
            {
                name = s;
                m_product = this.ProductMngr.GetProduct(name);

                newButton = new PictureButton();
               
                newButton.ForeColor = Color.Transparent;
                newButton.BackColor = Color.Transparent;

                // Products without ProductImages get no button and no grid slot.
                if (m_product.ProductImages != null)
                {
                    if (m_product.ProductImages.ManualBtnPos == true)
                    {
                        newButton.Bounds = new Rectangle(m_product.ProductImages.ButtonPos.X, m_product.ProductImages.ButtonPos.Y, 220, 66);
                    }
                    else
                    {
                        int posX = 0;

                        if (toggleCol)
                        {
                            posX = 180;
                            toggleCol = false;

                            newButton.Bounds = new Rectangle(posX, pos_y0, 220, 66);
                        }
                        else
                        {
                            posX = 427;
                            toggleCol = true;
                            newButton.Bounds = new Rectangle(posX, pos_y0, 220, 66);

                            pos_y0 += 80;
                        }
                    }

                    // A product that has images but no default button image uses up a grid slot
                    // above, yet no button is created for it.
                    if (m_product.ProductImages.DefaultButtonImage != null)
                    {
                        newButton.BackgroundImage = m_product.ProductImages.DefaultButtonImage;

                        // A missing mouse-over image falls back to the default image; a missing
                        // pressed image falls back to the mouse-over image and then to the
                        // default.
                        if (m_product.ProductImages.MouseOverButtonImage != null)
                        {
                            newButton.MouseOverImage = m_product.ProductImages.MouseOverButtonImage;
                        }
                        else
                        {
                            newButton.MouseOverImage = m_product.ProductImages.DefaultButtonImage;
                        }

                        if (m_product.ProductImages.PressedButtonImage != null)
                        {
                            newButton.PressedImage = m_product.ProductImages.PressedButtonImage;
                        }
                        else if (m_product.ProductImages.MouseOverButtonImage != null)
                        {
                            newButton.PressedImage = m_product.ProductImages.MouseOverButtonImage;
                        }
                        else
                        {
                            newButton.PressedImage = m_product.ProductImages.DefaultButtonImage;
                        }

                        
                        // Give it a unique name
                        newButton.Name = name;
                        // The button's Name is the product key. The hover handler matches it
                        // against ProductName, and the click handler passes it to GetProduct.
                        newButton.MouseHover += new System.EventHandler(this.prodBtn_MouseHover);
                        newButton.MouseLeave += new System.EventHandler(this.prodBtn_MouseLeave);
                        newButton.Click += new System.EventHandler(this.prodBtn_Click);
                        // Setting Parent adds the button to the panel's controls, so its bounds
                        // are relative to the panel.
                        newButton.Parent = panelBackground;
                    }

                }
            }
        }

        /// <summary>
        /// Shows the shared tooltip label under the hovered button. If no product's ProductName
        /// equals the button name, the loop ends with the last product it fetched, and that
        /// product's tooltip is used.
        /// </summary>
        private void prodBtn_MouseHover(object sender, EventArgs e)
        {
            string wording = null;
            string buttonName;

            var names = this.ProductMngr.GetProductNames();
            ProductRecord m_product = null;
            string name = null;
            PictureButton useBtn = (PictureButton)sender;
            buttonName = useBtn.Name;

            foreach (string s in names)
            {
                name = s;
                m_product = this.ProductMngr.GetProduct(name);
                if (m_product.ProductName == buttonName)
                {

                    break;

                }
            }


            if (m_product.ProductVoltages2_ToolTip == null)
            {
                wording = "";
            }
            else
            {


                // Only the last entry's VoltageMax2_ToolTip is kept; earlier entries are
                // overwritten.
                foreach (ProductTooltipText volt in m_product.ProductVoltages2_ToolTip)
                {
                    wording = volt.VoltageMax2_ToolTip;
                }

            }

            int xpos = useBtn.Location.X;
            int ypos = useBtn.Location.Y;

            if (wording == "" || wording == null)
            {

            }
            else
            {
                lblToolTipMessage.Visible = true;
                // Wording that contains "dlg_" is replaced by a resource string. The key is
                // "dlg_tooltip_" plus the first of basic, internally, non, optional or externally
                // whose capitalised word appears in the button name. If none appears, the key is
                // just "dlg_tooltip_". A failed lookup shows a message box and leaves the label
                // text unchanged.
                if (wording.Contains("dlg_"))
                {
                    string keyString = "";
                    try
                    {
                        string type = "";
                        if (buttonName.Contains("Basic"))
                        {
                            type = "basic";
                        }

                        else if (buttonName.Contains("Internally"))
                        {
                            type = "internally";
                        }

                        else if (buttonName.Contains("Non"))
                        {
                            type = "non";
                        }

                        else if (buttonName.Contains("Optional"))
                        {
                            type = "optional";
                        }

                        else if (buttonName.Contains("Externally"))
                        {
                            type = "externally";
                        }
                        keyString = "dlg_tooltip_" + type;
                        lblToolTipMessage.Text = FileManager.GetString(keyString);

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Cannot find [" + keyString + "], please check keys in Text & Translation spreadsheet");
                    }
                }
                else
                {
                    lblToolTipMessage.Text = wording;
                }

                // The label is then placed 47 px right of and 60 px below the button's top-left
                // corner.
                int textLength = lblToolTipMessage.Text.Length;

                if (textLength > 45)
                {
                    // Integer arithmetic makes this a percentage of one 45-character line. For 100
                    // characters: 100*100/45 = 222, then 2.22, truncated to 2. A part line left
                    // over adds two lines, giving 4 lines and 13*4 = 52 px of height.
                    double linePercent = textLength * 100 / 45;
                    double lines = (linePercent / 100);
                    double wholeLines = Math.Truncate(lines);

                    double height = 0;



                    if (lines > wholeLines)
                    {
                        wholeLines += 2;
                    }

                    height = 13 * wholeLines;

                    // With AutoSize off and a fixed width of 277 px, long text wraps inside the
                    // label. For 90 characters, 9000/45 = 200 gives exactly 2 lines, so no extra
                    // lines are added and the height is 26 px. Text of 45 characters or fewer
                    // takes the AutoSize branch instead.
                    lblToolTipMessage.AutoSize = false;
                    lblToolTipMessage.Width = 277;
                    lblToolTipMessage.Height = (int)height;

                }
                else
                {
                    lblToolTipMessage.AutoSize = true;
                }

                //Set position
                lblToolTipMessage.Location = new Point(xpos + 47, ypos + 60);


            }

        }
        /// <summary>
        /// Hides the label and clears its text, so the next hover starts from empty.
        /// </summary>
        private void prodBtn_MouseLeave(object sender, EventArgs e)
        {
            lblToolTipMessage.Visible = false;
            lblToolTipMessage.Text = "";
        }

        /// <summary>
        /// Shared by the picture buttons and the Starters menu items; in both cases the sender's
        /// Name is the product key. For a menu item the PictureButton cast throws, and the
        /// exception is swallowed so the ToolStripItem cast can run instead.
        /// </summary>
        private void prodBtn_Click(object sender, EventArgs e)
        {
             string buttonName = null;
             ProductRecord m_product = null;
             ToolStripItem toolItem;

            PictureButton picBtn = null;
    
            toolItem = null;
             m_product = null;
           buttonName = null;

            //  click on designated PictureButton.
            try
            {
                picBtn = (PictureButton)sender;
                buttonName = picBtn.Name;
              

            }
            catch (Exception)
            {
                // nowt
            }

            if (buttonName == null)
            {
                // Clicked on a ToolStrip selection.
                try
                {


                    toolItem = (ToolStripItem)sender;
                    buttonName = toolItem.Name;
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid product click sender!");
                }

            }

            m_product = this.ProductMngr.GetProduct(buttonName);

            this.CalcSelectDlg = new CalcSelectDialog(m_product, FileMngr.DistributorData);
            // Products whose name contains one distributor name open the dialog modeless, and it
            // stays referenced by CalcSelectDlg. All others open modal and are disposed as soon as
            // they close.
            if (m_product.ProductName.Contains("Dallatia"))
            {
                this.CalcSelectDlg.Show();
            }
            else
            {
                this.CalcSelectDlg.ShowDialog();
                this.CalcSelectDlg.Dispose();

            }
        }

        /// <summary>
        /// Runs on the splash thread. ShowDialog runs its own message loop there, so the thread
        /// lives until the splash closes. Splash is assigned before the dialog is shown, which is
        /// what the null checks on the main thread wait for.
        /// </summary>
        void ShowSplash()
        {
            // Create a new instance of the form that will display the animated progress bar.
            Splash = new SplashScreen(SplashImage);

            // Display the form. Since it is being run in a background thread
            // the application will not be blocked and execution will continue normally.
            Splash.ShowDialog();
        }

        /// <summary>
        /// Runs when the main form first loads. It hides the tooltip label and closes the splash if
        /// one was created.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Close the splash screen when the form loads
            // (in reality, this is only necessary when loading
            // the splash w/o delay).
            lblToolTipMessage.Visible = false;
            this.BringToFront();


            if (Splash != null)
                Splash.CloseSplash();

            WindowState = FormWindowState.Normal;

            // Dallatia specific - register the application in the current user's registry hive.
            string distName = FileMngr.DistributorData.DistributorName;


            if (distName.Contains("Dallatia"))
            {
                // CreateSubKey opens the key, or creates it if it does not exist. Because the key
                // is under the current user's hive, no administrator rights are needed.
                RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Dallatia");
                key.SetValue("App", "ModelFinder");
                key.Close();
                try
                {
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Error:: Can't access Registry LocalMachine, current user must have admin rights");
                }
            }

        }

        /// <summary>
        /// Opens the options dialog with the cultures FileManager lists. Only the title and menu
        /// captions are refreshed on OK; other captions keep their current text.
        /// </summary>
        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsDialog optionsDlg = new OptionsDialog(this.FileMngr.GetLanguageCultureList());
            if (optionsDlg.ShowDialog() == DialogResult.OK)
            {
                SetApplicationText();
            }
        }

        /// <summary>
        /// Sets the window title from ApplicationName and each menu caption from
        /// FileManager.GetString. It does not touch the product submenu items or the buttons.
        /// </summary>
        private void SetApplicationText()
        {
            this.Text = FileManager.ApplicationName;
            this.fileToolStripMenuItem.Text = FileManager.GetString("menu_file");
            this.languageToolStripMenuItem.Text = FileManager.GetString("dlg_options");
            this.exitToolStripMenuItem.Text = FileManager.GetString("menu_exit");
            this.startersToolStripMenuItem.Text = FileManager.GetString("menu_starters");
            this.ventilationToolStripMenuItem.Text = FileManager.GetString("menu_ventilation");
            this.calculateEnclosureVentilationMToolStripMenuItem.Text = FileManager.GetString("menu_vent_metric");
            this.calculateEnclosureVentilationImperialToolStripMenuItem.Text = FileManager.GetString("menu_vent_imperial");
            this.helpToolStripMenuItem.Text = FileManager.GetString("menu_help");
            this.helpTopicsToolStripMenuItem.Text = FileManager.GetString("dlg_help_topics");
            this.aboutToolStripMenuItem.Text = FileManager.GetString("dlg_about");
        }

        private void startersToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void panelBackground_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblToolTipMessage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard dispose pattern: components are disposed only on an explicit dispose, then the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
