/*
 * Sets up a starter-selection dialog for one product, with two calculation tabs (Max FLC and
 * Select Model) and an optional About tab, and links it to an external motor-selection wizard. The
 * constructor fills the model, application and voltage lists from the ProductRecord and matches
 * application names to the UI culture. It then orders the tabs and locks the bypass check boxes
 * according to the product name. OnSelectMtrClick rewrites the wizard's settings file, starts the
 * wizard and creates a FileSystemWatcher once. Each file change calls WizardPrmChanged on the UI
 * thread, which reads the chosen motor back, fills the model FLC and voltage, and runs FindModel.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Microsoft.Win32;

using System.Reflection;

using StarterCalculations;
using WinStartLibrary;
using System.Globalization;
using System.Threading;

#endregion

namespace WinStart
{
	public partial class CalcSelectDialog : Form
	{
		#region Class members

		// Starter calculation support class
		private readonly MaxFlcCalculator flcCalculator;
		/// <summary>
		/// Created on the first successful wizard launch and kept for the life of the form, so
		/// later launches reuse it rather than adding a second Changed handler.
		/// </summary>
		private FileSystemWatcher watcher;

		private ProductRecord product;
		private bool dialogDisplayed;
		private List<ApplicationRecord> applications;
		/// <summary>
		/// Holds the model names in the same order as product.ModelList and both model combo boxes,
		/// so one index selects the same model in each.
		/// </summary>
		private List <string> GlobalModelNameList;
		/// <summary>
		/// Static, so its value is shared by every instance of the dialog; the constructor resets
		/// it to null each time a dialog is created.
		/// </summary>
		private static string selectModelApplicationName;
		private static string maxFLCApplicationName;
		
		private bool voltageRangeSupported;
		
		private string productDisplayName;
		private DistributorRecord distributor;	
		private bool maxFLCStarterBypassed;
		

		private bool ignoreModelBypassEvent;

		
		string InlineFLCValue;

		// used to check for change of parameters during calculation
		private string lastAltitude;
		private string lastAmbientTemp;
		private string lastDC;
		private string lastStartCrrnt;
		private string lastStartTime;
		private string lastStartsPerHr;
		private string lastStopTime;
		private string lastModelFLC;

		// used to check for change of parameters during model selection
		private string lastModelAltitude;
		private string lastLineVoltage;
		private string lastModelAmbientTemp;
		private string lastModelDC;
		private string lastModelStartCrrnt;
		private string lastModelStartTime;
		private string lastModelStartsPerHr;
		private string lastModelStopTime;

		
		// temp storage for verification
		private string Application_Name;
		private string Motor_Full_Load;
		private string Connection_Method;
		private string Starts_Frequency_Per_Hour;
		private string Starts_Current;
		private string Start_Time;
		private string Stop_Time;
		private string Ambient_Temperature;
		private string Altitude;
		private string Line_Voltage;
		private string Main_Voltage;

		
		
		
		private bool userBypassFlagChecked;

		private ModelFinder modelFinder;
		private bool bypassedModelAvailable;// Bypassed check box for the Model Tab



		private int preIndexApplication;
		private bool checkModelStartTimeApplication;
		private bool checkModelStartCrrntApplication;
		private bool checkModelStopTimeApplication;

		private int preIndexApplication_maxflc;
		private bool checkModelStartTimeApplication_maxflc;
		private bool checkModelStartCrrntApplication_maxflc;
		#endregion



		private Keys validateKey;
		private int maxFLCBypassFlag;
		private int modelBypassFlag;
		
		
		private bool checkModelStopTimeApplication_maxflc;

		/// <summary>
		/// Created in FormatForLS; WizardPrmChanged writes the wizard's motor type into it, so
		/// FormatForLS must run before a wizard result is read.
		/// </summary>
		private Label lblMotor;

		
		/// <summary>
		/// InitializeComponent must run first because every later step fills or hides designer
		/// controls. Lists are filled before SetTabOrder, the translation text, the initial values
		/// and the text box limits. The model combos' SelectedIndex is set to 0 only after that, so
		/// ModelList must not be empty or that assignment throws.
		/// </summary>
		public CalcSelectDialog(ProductRecord selectedProduct, DistributorRecord activeDistributor)
		{
			InitializeComponent();
			flcCalculator = new MaxFlcCalculator();

			modelFinder = new ModelFinder(selectedProduct);

			
			dialogDisplayed = false;
			product = selectedProduct;
			distributor = activeDistributor;
			
			selectModelApplicationName = null;


			
				
						// Populate main tab with names of the models in the list
			ModelRecord[] modelList = product.ModelList;
			GlobalModelNameList = new List<string>();
			// Both model combo boxes and GlobalModelNameList receive the names in ModelList order.
			for (int i = 0; i < modelList.Length; i++)
			{
				ModelRecord model = modelList[i];
								
				cmbBxStarterModel.Items.Add(model.ModelName);
				cmbSelectModelName.Items.Add(model.ModelName);
				GlobalModelNameList.Add(model.ModelName);
				
			}
			// Populate the application drop down list in the max FLC tab and
			// sort them by the culture branch

			if (selectedProduct.Applications != null &&
			    selectedProduct.ApplicationCultures != null)
			{




				CultureInfo uiCulture
					= Thread.CurrentThread.CurrentUICulture;
				
				CultureInfo userCulture;
				userCulture = null;
				
				// Looks for an exact culture-name match; if several entries match, the last one
				// wins.
				foreach (CultureInfo info
				         in selectedProduct.ApplicationCultures)
				{
					if (info.Name == uiCulture.Name)
					{
						userCulture = info;
					}
				}

				if (userCulture == null)
				{
					// did not find exact branch: try generic branch
					foreach (CultureInfo info
					         in selectedProduct.ApplicationCultures)
					{
						// Falls back to a language-only match: with UI culture fr-CA and cultures
						// [en-US, fr-FR], no name matches, "fr" matches fr-FR, and cultureIndex
						// becomes 1.
						if (info.TwoLetterISOLanguageName
						    == uiCulture.TwoLetterISOLanguageName)
						{
							userCulture = info;
						}
					}
				}

				// With no match, index 0 is used, so the first culture listed is the default
				// translation column.
				int cultureIndex = 0;

				if (userCulture != null)
				{
					// cultureIndex selects one column of NameTranslations, so every application
					// needs a translation at that position.
					cultureIndex = selectedProduct.ApplicationCultures.IndexOf(userCulture);
				}

				List<string> unsortedList = new List<string>();

				// do not include first application ("other")
				
				for (int i = 1; i < product.Applications.Count; i++)
				{
					// store selected translations in unsorted list
					
						unsortedList.Add(product.Applications[i].NameTranslations[cultureIndex]);

				}


				// sort selected translations list
				unsortedList.Sort();
				// add "other" application to the beginning of the list
				unsortedList.Insert(0, product.Applications[0].NameTranslations[cultureIndex]);

				// create new list of applications according to sorted translation list
				applications = new List<ApplicationRecord>();

				// Records are matched back by translated name. Each record is added once, so two
				// applications with the same translation still line up with the combo box entries.
				foreach (string name in unsortedList)
				{
					foreach (ApplicationRecord application in selectedProduct.Applications)
					{
						if (application.NameTranslations[cultureIndex] == name && !applications.Contains(application))
						{
							applications.Add(application);
						}
					}
				}

				// populate user application drop down with sorted translations
				foreach (string name in unsortedList)
				{
					// Both application combos get the same list in the same order as applications,
					// so a combo index can index applications directly.
					comboBoxApplications.Items.Add(name);
					comboBoxMaxFLCApplications.Items.Add(name);
				}

				// No application is preselected on either tab.
				comboBoxApplications.SelectedIndex = -1;
				comboBoxMaxFLCApplications.SelectedIndex = -1;
			}
			else
			{
				lblSelectApplication.Hide();
				comboBoxApplications.Hide();
				lblSelectAppMaxFLC.Hide();
				comboBoxMaxFLCApplications.Hide();


				// With the application row hidden, each parameter control moves up 20 pixels to
				// close the gap it leaves.
				foreach (Control c in this.grpBxParameters.Controls)
				{
					Point pp = c.Location;
					c.Location = new Point(pp.X, pp.Y - 20);
				}
				foreach (Control c in this.grpBxAppParams.Controls)
				{
					Point pp = c.Location;
					c.Location = new Point(pp.X, pp.Y - 20);
				}




			}

			// Voltage ranges
			voltageRangeSupported = true;

			if (selectedProduct.ProductVoltages != null)
			{
				if (selectedProduct.ProductVoltages.Count > 0)
				{
					// populate the line voltage ranges

					foreach (ProductVoltageRange range
					         in selectedProduct.ProductVoltages)
					{
						// Each range appears as "min, the translated 'to' word, max Vac", for
						// example min 200 and max 480 give "200 … 480 Vac". Combo index i
						// therefore matches ProductVoltages[i], which WizardPrmChanged relies on.
						int max = range.VoltageMax;
						int min = range.VoltageMin;

						string volt;
						volt = min + " "
							+ FileManager.GetString("dlg_to")
								+ " "
								+ max
								+ " Vac";

						comboBoxVoltages.Items.Add(volt);
						comboBoxVoltagesSelectModel.Items.Add(volt);
					}

					// The first range is preselected on both tabs; this runs only when at least
					// one range exists.
					comboBoxVoltages.SelectedIndex = 0;
					comboBoxVoltagesSelectModel.SelectedIndex = 0;
				}
				else
				{
					voltageRangeSupported = false;
				}
			}
			else
			{
				voltageRangeSupported = false;
			}

			// A null or empty voltage list hides both voltage selectors, and WizardPrmChanged then
			// ignores the wizard's voltage.
			if (!voltageRangeSupported)
			{
				comboBoxVoltages.Hide();
				lblVoltage.Hide();
				comboBoxVoltagesSelectModel.Hide();
				lblVoltageSelectModel.Hide();
			}

			string productName = selectedProduct.ProductName;
			// Everything from the first "[" onward is dropped, so "Starter 50A [X]" becomes the
			// title "Starter 50A".
			int bracketIndex = productName.IndexOf("[");
			if (bracketIndex >= 0)
				productName = productName.Remove(bracketIndex);
			productName = productName.Trim();

			Text = productName;
			productDisplayName = productName;

			

			// Set tab order based on branch
			SetTabOrder(selectedProduct.CalcTabOrderList);

			// This runs after SetTabOrder, so an About tab that SetTabOrder moved is still removed
			// when there is no image.
			if (selectedProduct.ProductImages != null)
			{
				if (selectedProduct.ProductImages.ProductImage != null)
				{

					// do not remove about tab

					pictureBoxProductImage.Image = selectedProduct.ProductImages.ProductImage;
				}
				else
				{
					// no image provided
					tabCntrlStarter.TabPages.Remove(tabAbout);
				}
			}
			else
			{
				// no product image tag
				tabCntrlStarter.TabPages.Remove(tabAbout);
			}

			LoadTranslationText();
 
			SetInitialMaxFLCValues(selectedProduct);
			SetInitialSelectModelValues(selectedProduct);

			// Update the textbox character limit depending on product
			SetMaxFLCTextboxCharLimit(selectedProduct);

			// Update the textbox character limit depending on product
			SetSelectModelTextboxChars(selectedProduct);


			cmbBxStarterModel.SelectedIndex = 0;
			cmbSelectModelName.SelectedIndex = 0;
			InitMaxFLCTab(selectedProduct);
			InitModelTab(selectedProduct);



			// The per-tab flags start as true and the previous application index as 0 for both
			// tabs.
			preIndexApplication = 0;
			checkModelStartTimeApplication = true;
			checkModelStartCrrntApplication = true;
			checkModelStopTimeApplication = true;

			preIndexApplication_maxflc = 0;
			checkModelStartTimeApplication_maxflc = true;
			checkModelStartCrrntApplication_maxflc = true;
			checkModelStopTimeApplication_maxflc = true;


			// The name tests run in order, so a name containing both "Extern" and "Non" takes only
			// the externally bypassed branch. Only the "Extern" and "1200" branches lock the
			// model-tab bypass box.
			if (product.ProductName.Contains("Extern"))
			{
				
				chkBxBypassed.Checked = true;
				chkBxBypassed.Enabled = false;

				chkBxModelBypassed.Checked = true;
				chkBxModelBypassed.Enabled = false;
				chkBxBypassed.Text = "Externally Bypassed";




			}

			else if (product.ProductName.Contains("Non"))
			{
				chkBxBypassed.Checked = false;
				chkBxBypassed.Enabled = false;



			}
			else if (product.ProductName.Contains("1200"))
			{




				chkBxModelBypassed.Checked = true;
				chkBxModelBypassed.Enabled = false;
				
				
				chkBxBypassed.Checked = true;
				chkBxBypassed.Enabled = false;
				
				// For "1200" products both duty-cycle boxes are also disabled on top of the forced
				// bypass.
				txtBxDutyCycle.Enabled = false;
				txtBxModelDC.Enabled = false;






			}
			else
			{
				// The model-tab bypass box keeps its designer state here.
				chkBxBypassed.Checked = false;
				chkBxBypassed.Enabled = true;
			}
			



			

		}

		#region Clean up

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}


		private void FormatForLS()
		{
			Button selectMotorButton;

			// The motor caption and lblMotor share row y = 96 in the model result group. The
			// button sits in the parameter group and uses btnClose's height.
			Label motorLabel = new Label();
			motorLabel.AutoSize = false;
			motorLabel.Parent = grpBxModelResult;

			motorLabel.TextAlign = ContentAlignment.TopRight;
			motorLabel.Width = 120;
			Point locMtrLbl = new Point(36, 96);
			motorLabel.Location = locMtrLbl;
			motorLabel.Text = FileManager.GetString("dlg_motor");


			




			lblMotor = new Label();
			lblMotor.BorderStyle = BorderStyle.Fixed3D;
			lblMotor.Click += this.Mouse_Click;
			lblMotor.Parent = grpBxModelResult;
			Point locLblMotor = new Point(167, 96);
			lblMotor.Location = locLblMotor;
			lblMotor.Height = lblModelResult.Height;
			lblMotor.Width = 272;
			lblMotor.TextAlign = ContentAlignment.MiddleLeft;
			lblMotor.Text = FileManager.GetString("dlg_not_selected");

			selectMotorButton = new Button();
			selectMotorButton.Parent = grpBxParameters;
			selectMotorButton.Text = FileManager.GetString("dlg_select_motor");
			selectMotorButton.Width = 168;
			Point locBtn = new Point( 298, 85);
			selectMotorButton.Height = btnClose.Height;
			selectMotorButton.Location = locBtn;

			selectMotorButton.Click += this.OnSelectMtrClick;
		}


		private void OnSelectMtrClick(Object sender, EventArgs e)
		{
			bool wizardLaunched = true;
			string programPath = null;

			// The wizard folder comes from the assembly path: "C:\App\WinStart.exe" with
			// ApplicationName "WinStart" becomes "C:\App\WizardMotor". If the exe name is absent,
			// the full assembly path is used unchanged.
			programPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
			string exeName = FileManager.ApplicationName + ".exe";

			if (programPath.Contains(exeName))
			{
				int exeIndex = programPath.IndexOf(exeName);
				programPath = programPath.Remove(exeIndex);

				programPath = programPath + "WizardMotor";
			}
			
			string wizardConfigPath;
			string line;
			StreamReader reader = null;
			StreamWriter sw = null;
			// Set to false here and set back to true only after Process.Start returns, so the
			// watcher is created only after a real launch.
			wizardLaunched = false;
			
			
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			
			// The settings file is rewritten only when the current culture is English or French;
			// the language written comes from the UI culture.
			if ((CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "en") || (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "fr"))
			{
				wizardConfigPath = @programPath + @"\Wizard.prm";

				string field = "";
			
				if (File.Exists(wizardConfigPath))
				{
					FileStream fs = null;
					try
					{
						fs = new FileStream(wizardConfigPath, FileMode.OpenOrCreate);
						reader = new StreamReader(fs, System.Text.Encoding.Default);
						
						while (!reader.EndOfStream)
						{
							line = reader.ReadLine();
							if (line.Contains("Langue"))
							{
								// Any line containing "Langue" is replaced whole, for example
								// "Langue=FR" under a French UI culture.
								line = "Langue=" + uiCulture.TwoLetterISOLanguageName.ToUpper();
							}
							else if (line.Contains("Validation"))
							{
								// Resetting the flag means WizardPrmChanged ignores old motor data
								// until the wizard writes "Validation=1" again.
								line = "Validation=0";	// if user does not select motor, we will not calculate the fields
							}

							// Lines are joined with CRLF and no newline is added after the last
							// line, which keeps the file's line structure.
							field += line;
							if (!reader.EndOfStream)
							{
								field += "\r\n";
							}
						}
						
						// An empty file is not rewritten. The reader is closed before the
						// StreamWriter opens the same path with append false, which replaces the
						// whole file.
						if (field.Length > 0)
						{
							reader.Close();
							sw = new StreamWriter(wizardConfigPath, false, System.Text.Encoding.Default);
							sw.Write(field);
						}
					}
					catch (Exception error)
					{
						MessageBox.Show(error.Message);
					}
					finally
					{
						if (reader != null)
						{
							reader.Close();
						}
						if (fs != null)
						{
							fs.Close();
						}
						if (sw != null)
						{
							sw.Close();
						}
					}
				}
			}
			
			try
			{
				if (File.Exists(programPath + @"\WizardMotor.exe"))
				{
					Process.Start(programPath + @"\WizardMotor");
					wizardLaunched = true;
				}
				else
				{
					MessageBox.Show("WizardMotor.exe was not found!");
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
			
			if (wizardLaunched == true)
			{
				if (watcher == null)
				{
					watcher = new FileSystemWatcher();
					watcher.Path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\WizardMotor";
					watcher.NotifyFilter = NotifyFilters.LastWrite;
					// SynchronizingObject makes the watcher raise Changed on this form's UI
					// thread, so the handler may update controls directly.
					watcher.SynchronizingObject = this;
					watcher.Changed += new FileSystemEventHandler(WizardPrmChanged);
					// The watcher reacts only to last-write changes of Validation.prm, while the
					// handler reads Wizard.prm.
					watcher.Filter = "Validation.prm";
					watcher.EnableRaisingEvents = true;
				}				
			}
			
		}
		
		/// <summary>
		/// Called on the UI thread, as the watcher's SynchronizingObject is this form. One save can
		/// raise Changed more than once, which repeats the whole read and model search.
		/// </summary>
		private void WizardPrmChanged(object sender, FileSystemEventArgs e)
		{
			string dir;
			string filePath;
			string line;
			int position;
			string strMtrType = null;
			StreamReader reader = null;
			string strFLC = null;
			string strVolt = null;
			string value1 = null;

			dir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			
			filePath = @dir + @"\WizardMotor\Wizard.prm";
			
			if (File.Exists(filePath))
			{
				FileStream fs = null;
				reader = null;

				// Reset for each read; the MotorRatedCurrent, MotorType and RatedVoltage lines are
				// kept only if a Validation=1 line appears before them.
				bool Validation = false;	// If the user does not select a motor, calculations should not be done													
				
				try
				{
					fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
					reader = new StreamReader(fs, System.Text.Encoding.Default);
					
					while (!reader.EndOfStream)
					{
						line = reader.ReadLine();
						
						if (line != null)
						{
							if (line.Contains("Validation"))
							{
								position = line.IndexOf("=");
								
								if (position > 0)
								{
									// The value is everything after the first "=", for example
									// "Validation=1" gives "1"; only an exact "1" counts.
									value1 = line.Remove (0, position + 1);

									if (value1 == "1")
										Validation = true;
								}
							}

							else if (line.Contains("MotorRatedCurrent") && Validation)
							{
								position = line.IndexOf("=");
								
								if (position > 0)
								{
									strFLC = line.Remove (0, position + 1);
									// Spaces are removed and a comma becomes the local decimal
									// separator, so "12,5" becomes "12.5" when the separator is
									// ".".
									strFLC = strFLC.Replace(" ", "");
									if (strFLC.Contains(",") && this.GetDecimalSeparator() != ",")
										strFLC = strFLC.Replace(",", this.GetDecimalSeparator());
								}
							}
							else if (line.Contains("MotorType") && Validation)
							{
								position = line.IndexOf("=");
								
								if (position > 0)
								{
									strMtrType = line.Remove (0, position + 1);
								}
							}
							else if (line.Contains("RatedVoltage") && Validation)
							{
								if (voltageRangeSupported)
								{
									position = line.IndexOf("=");
									
									if (position > 0)
									{
										strVolt = line.Remove (0, position + 1);
										strVolt = strVolt.Replace(" ", "");
										
										int voltage = 0;
										
										try
										{
											// If parsing fails, voltage stays 0 after the message,
											// and the range search below still runs with 0.
											voltage = int.Parse(strVolt);
										}
										catch (Exception error)
										{
											MessageBox.Show("Error parsing Voltage - " + error.Message);
										}
										
										// find line voltage range for specified voltage
										for (int i = 0; i < product.ProductVoltages.Count; i++)
										{
											
											int min = product.ProductVoltages[i].VoltageMin;
											int max = product.ProductVoltages[i].VoltageMax;
											
											// The first range that contains the voltage
											// inclusively is selected; 400 with ranges 200–480 and
											// 380–600 selects index 0. With no match the selection
											// is unchanged.
											if (voltage >= min && voltage <= max)
											{
												comboBoxVoltagesSelectModel.SelectedIndex = i;
												break;
											}
										}
									}
								}
							}
						}
					}
					
				}
				catch (Exception error)
				{
					MessageBox.Show(error.ToString());
				}
				finally
				{
					if (reader != null)
					{
	    				reader.Close();
					}
					if (fs != null)
					{
						fs.Close();
					}
				}
				
				// find model if motor profile selected

				if ((Validation == true) && (strFLC != null))
				{
					if (strMtrType != null)
					{
						if (strMtrType.Length > 0)
						{
							lblMotor.Text = strMtrType;
						}
					}

					if (strFLC != null)
					{
						if (strFLC.Length > 0)
						{
							try
							{
								// The FLC text is converted by the calculator and written back as
								// an integer before FindModel runs on the updated model FLC field.
								int flc = flcCalculator.convert_to_whole_number(strFLC);
								txtBxModelFLC.Text = flc.ToString();
								FindModel();
							}
							catch (Exception error)
							{
								MessageBox.Show("Error setting parsed FLC value - " + error.Message);
							}
						}
					}
				}
			}
		}
		
		// tab order - for UI
		private void SetTabOrder(List<string> tabOrderList)
		{
			if (tabOrderList != null)

			{
				// Reading Handle forces the tab control's window handle to be created before pages
				// are removed and reinserted.
				IntPtr handle = tabCntrlStarter.Handle;
				if (tabOrderList.Contains("About Tab"))
				{
					tabCntrlStarter.TabPages.Remove(tabAbout);
					// Each named tab is moved to its position in the list. Tabs the list does not
					// name stay where they are, and a null list leaves the designer order.
					tabCntrlStarter.TabPages.Insert(tabOrderList.IndexOf("About Tab"), tabAbout);
				}

				if (tabOrderList.Contains("Max FLC Tab"))
				{

					tabCntrlStarter.TabPages.Remove(tabCalcMaxFLC);
					tabCntrlStarter.TabPages.Insert(tabOrderList.IndexOf("Max FLC Tab"), tabCalcMaxFLC);
				}

				if (tabOrderList.Contains("Select Model Tab"))
				{

					tabCntrlStarter.TabPages.Remove(tabSelectModel);
					tabCntrlStarter.TabPages.Insert(tabOrderList.IndexOf("Select Model Tab"), tabSelectModel);
				}



				// Whatever order results, the first page is made the active one.
				tabCntrlStarter.SelectedIndex = 0;
				tabCntrlStarter.SelectedTab = tabCntrlStarter.TabPages[0];
			}

		}
		#endregion
	}
}
