/*
 * Exercises the starter dialog end to end. Open loads the shipped database and products, lets a
 * test edit the chosen product or the distributor name before the dialog is built, and shows the
 * dialog with any message boxes answered. Enter, Search and SelectTab then drive its boxes, tabs
 * and Find button through the Ui helpers. Each returns the texts of the message boxes raised, so a
 * test can count or inspect them. Tests then check labels, boxes, the clipboard or files. Most
 * dispose the dialog through using; the last relies on its Close button.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinStartLibrary;
using Xunit;

namespace WinStart.Tests
{
    /// <summary>The starter dialog built from the shipped data, driven through its controls.</summary>
    public class StarterDialogTests
    {
        /// <summary>Opens the dialog of the product whose name contains kind, as the main window does.</summary>
        private static CalcSelectDialog Open(string kind, string distributorName = null, Action<ProductRecord> change = null)
        {
            // The culture is fixed before anything loads, so each test sees the dialog under the
            // same culture whatever the machine's setting.
            FileManager.SetUICulture(new CultureInfo("en-US"));
            FileManager files = new FileManager();
            files.LoadDatabase();
            // First throws if no product name contains kind, so a wrong kind fails the test at
            // once; Contains here is case-sensitive.
            ProductRecord product = files.LoadProducts().First(p => p.ProductName.Contains(kind));
            // Runs before the dialog is constructed, so edited limits, names or tab orders are
            // what the dialog reads when it builds itself.
            change?.Invoke(product);
            if (distributorName != null)
            {
                files.DistributorData.DistributorName = distributorName;
            }
            // The distributor data passed here carries any name set just above.
            CalcSelectDialog dialog = new CalcSelectDialog(product, files.DistributorData);
            // Show is not modal, so DoEvents is needed to let the dialog's load handling run;
            // boxes raised meanwhile are answered instead of blocking the test.
            Ui.AnswerMessageBoxes(() =>
            {
                dialog.Show();
                Application.DoEvents();
            });
            return dialog;
        }

        /// <summary>Types text into a box and validates it as Return does.</summary>
        private static List<string> Enter(CalcSelectDialog dialog, string box, string text)
        {
            // Find searches nested controls and calls Single, so a missing or duplicated name
            // throws.
            TextBox textBox = Ui.Find<TextBox>(dialog, box);
            textBox.Text = text;
            // An empty list means the entry was accepted; tests use the count of texts to tell
            // refusals and corrections apart.
            return Ui.AnswerMessageBoxes(() => Ui.Call(dialog, "ValidateTextBox", textBox));
        }

        private static double Number(CalcSelectDialog dialog, string label)
        {
            // Parses with the current culture, so a label showing text such as "N/A" would throw;
            // that case is read as text instead.
            return double.Parse(Ui.Find<Control>(dialog, label).Text);
        }

        private static void SelectTab(CalcSelectDialog dialog, string tab)
        {
            TabControl tabs = Ui.Find<TabControl>(dialog, "tabCntrlStarter");
            // Any message box raised while the tab changes is answered so the selection completes.
            Ui.AnswerMessageBoxes(() => tabs.SelectedTab = tabs.TabPages[tab]);
        }

        /// <summary>Searches on the Select Model tab for a motor of that FLC and line voltage.</summary>
        private static List<string> Search(CalcSelectDialog dialog, string flc, string lineVoltage = "400")
        {
            SelectTab(dialog, "tabSelectModel");
            Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text = flc;
            Ui.Find<TextBox>(dialog, "txtLineVoltage").Text = lineVoltage;
            // Both boxes are filled before the click, so the search reads them together; the
            // returned texts are the refusals, if any.
            return Ui.AnswerMessageBoxes(() => Ui.Find<Button>(dialog, "btnFindModel").PerformClick());
        }

        [Fact]
        public void MaxFlcTabComputesFromTheDuty()
        {
            using (CalcSelectDialog dialog = Open("Externally"))
            {
                double flc = Number(dialog, "lblInlineFLCResult");
                // With the shipped default duty the product's first model must rate between 200
                // and 250 A.
                Assert.InRange(flc, 200, 250);
                // The IEC label starts with the same FLC to one decimal, followed by the duty
                // code, so both labels come from one calculation.
                Assert.StartsWith(flc.ToString("F1") + "A: AC53b 3.5-20:340", Ui.Find<Label>(dialog, "lblIEC947Result").Text);
                Assert.True(Number(dialog, "lblPowerResult") > 0);
                // A start current of 450 % must be accepted and must lower the rating against the
                // default duty.
                Assert.Empty(Enter(dialog, "txtBxStartCurrent", "450"));
                Assert.True(Number(dialog, "lblInlineFLCResult") < flc);
                // Picking the fifth model in the list must give a higher rating than the first.
                Ui.Find<ComboBox>(dialog, "cmbBxStarterModel").SelectedIndex = 4;
                Assert.True(Number(dialog, "lblInlineFLCResult") > flc);
                Ui.Find<CheckBox>(dialog, "chkBxInsideDelta").Checked = true;
                // Inside delta the inline result is replaced by N/A and the rating moves to its
                // own label.
                Assert.Equal("N/A", Ui.Find<Label>(dialog, "lblInlineFLCResult").Text);
                Assert.True(Number(dialog, "lblInsideDeltaFLC") > 1.4 * flc);
                // Inside delta, the power follows this run's result, as it does inline.
                Enter(dialog, "txtBxStartCurrent", "350");
                double power = Number(dialog, "lblPowerResult");
                Ui.Find<CheckBox>(dialog, "chkBxInsideDelta").Checked = false;
                // A one-unit tolerance absorbs rounding between the inline and inside-delta power
                // values.
                Assert.InRange(Number(dialog, "lblPowerResult"), power - 1, power + 1);
            }
        }

        [Fact]
        public void MaxFlcLimitsFollowTheMaxFlcTabAltitude()
        {
            // The first model's busbar carry limit is forced to 10, so the result is capped and
            // shows exactly "10.0".
            using (CalcSelectDialog dialog = Open("Basic", null, p => p.ModelList[0].busbar_carry_limit_externally_bypass = 10))
            {
                Assert.Equal("10.0", Ui.Find<Label>(dialog, "lblInlineFLCResult").Text);
                // The Select Model tab's altitude box must not affect the Max FLC result, so the
                // cap still holds after recalculation.
                Ui.Find<TextBox>(dialog, "txtBxModelAltitude").Text = "3000";
                Enter(dialog, "txtBxStartCurrent", "400");
                Assert.Equal("10.0", Ui.Find<Label>(dialog, "lblInlineFLCResult").Text);
                // Only the Max FLC tab's own altitude derates the result below the cap.
                Enter(dialog, "txtBxAltitude", "3000");
                Assert.True(Number(dialog, "lblInlineFLCResult") < 10);
            }
        }

        [Fact]
        public void MaxFlcTabRefusesEntriesOutOfRangeAndCorrectsImpossibleDuties()
        {
            using (CalcSelectDialog dialog = Open("Non-Bypassed"))
            {
                SelectTab(dialog, "tabCalcMaxFLC");
                // A rate of 999 is refused with exactly one message, whose text must contain "1 ".
                Assert.Contains("1 ", Assert.Single(Enter(dialog, "txtBxStartsPerHr", "999")));
                // A fractional rate is refused and the box is reset to 10; a non-numeric
                // temperature is likewise reset to 40.
                Assert.Single(Enter(dialog, "txtBxStartsPerHr", "2.5"));
                Assert.Equal("10", Ui.Find<TextBox>(dialog, "txtBxStartsPerHr").Text);
                Assert.Single(Enter(dialog, "txtBxAmbTemp", "hot"));
                Assert.Equal("40", Ui.Find<TextBox>(dialog, "txtBxAmbTemp").Text);
                Enter(dialog, "txtBxStartsPerHr", "60");
                // 60 starts of 60 s fill the whole hour (3600 s), so two messages appear and the
                // rate is cut to 59, which leaves 60 s idle.
                Assert.Equal(2, Enter(dialog, "txtBxStartTime", "60").Count);
                Assert.Equal("59", Ui.Find<TextBox>(dialog, "txtBxStartsPerHr").Text);
                // The corrected duty must no longer read 50 in the duty-cycle box.
                Assert.NotEqual("50", Ui.Find<TextBox>(dialog, "txtBxDutyCycle").Text);
                // The corrected duty gives the result that typing it gives.
                string flc = Ui.Find<Label>(dialog, "lblInlineFLCResult").Text;
                // Typing 59 directly raises no message and must reproduce the corrected result.
                Assert.Empty(Enter(dialog, "txtBxStartsPerHr", "59"));
                Assert.Equal(flc, Ui.Find<Label>(dialog, "lblInlineFLCResult").Text);
                // 60 starts of 59 s leave one second a start: 59 is the largest rate that fits.
                Enter(dialog, "txtBxStartTime", "59");
                Enter(dialog, "txtBxStartsPerHr", "60");
                Assert.Equal("59", Ui.Find<TextBox>(dialog, "txtBxStartsPerHr").Text);
            }
        }

        [Fact]
        public void SelectModelFindsTheSmallestModelAndTheVoltageClass()
        {
            using (CalcSelectDialog dialog = Open("Internally"))
            {
                // A 130 A motor at the default 400 V must raise no message and give the smallest
                // fitting model and the shown voltage class.
                Assert.Empty(Search(dialog, "130"));
                Assert.Equal("MVI-0145", Ui.Find<Label>(dialog, "lblModelResult").Text);
                Assert.Equal("V5 model recommended", Ui.Find<Label>(dialog, "lblVoltageStarterRatingValue").Text);
                Assert.True(double.Parse(Ui.Find<TextBox>(dialog, "txtPowerDissipatedSetFLC").Text) > 0);
                // At 600 V the recommended voltage class must change.
                Search(dialog, "130", "600");
                Assert.StartsWith("V7", Ui.Find<Label>(dialog, "lblVoltageStarterRatingValue").Text);
                // 1900 A exceeds every model, so the model label shows the resource text for none
                // and the dissipation box shows dashes.
                Search(dialog, "1900");
                Assert.Equal(FileManager.GetString("dlg_no_model"), Ui.Find<Label>(dialog, "lblModelResult").Text);
                Assert.Equal("------", Ui.Find<TextBox>(dialog, "txtPowerDissipatedSetFLC").Text);
                // A fractional FLC is accepted and rounds to the same model as 130.
                Assert.Empty(Search(dialog, "130.5"));
                Assert.Equal("MVI-0145", Ui.Find<Label>(dialog, "lblModelResult").Text);
                // Pump stops in 20 s above 584 A and in 15 s for the Max FLC tab's 45 A model.
                Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text = "1900";
                Enter(dialog, "txtBxStopTime", "15");
                // Choosing Pump sets the Select Model stop time from the FLC typed above, not from
                // the Max FLC tab's stop time.
                Ui.AnswerMessageBoxes(() => Ui.Find<ComboBox>(dialog, "comboBoxApplications").SelectedItem = "Pump");
                Assert.Equal("20", Ui.Find<TextBox>(dialog, "txtBxModelStopTime").Text);
            }
        }

        [Fact]
        public void SelectModelRefusesAMissingOrOutOfRangeLineVoltage()
        {
            using (CalcSelectDialog dialog = Open("Basic"))
            {
                // An empty voltage gives one message containing "[min]"; 100 and 4.5 V each give
                // one message containing 200.
                Assert.Contains("[min]", Assert.Single(Search(dialog, "50", "")));
                Assert.Contains("200", Assert.Single(Search(dialog, "50", "100")));
                Assert.Contains("200", Assert.Single(Search(dialog, "50", "4.5")));
                // After refused searches no model result is shown.
                Assert.False(Ui.Find<Label>(dialog, "lblModelResult").Visible);
                // 60 starts of 59 s leave one second a start: 59 is the largest rate that fits.
                Ui.Find<TextBox>(dialog, "txtBxModelStartTime").Text = "59";
                Ui.Find<TextBox>(dialog, "txtBxModelStartsPerHr").Text = "60";
                Search(dialog, "50");
                Assert.Equal("59", Ui.Find<TextBox>(dialog, "txtBxModelStartsPerHr").Text);
            }
        }

        [Fact]
        public void CopyPutsTheActiveTabOnTheClipboard()
        {
            using (CalcSelectDialog dialog = Open("Basic"))
            {
                SelectTab(dialog, "tabCalcMaxFLC");
                // Checking this box must keep the stop time out of the Max FLC tab's copied text.
                Ui.Find<CheckBox>(dialog, "chkBxStopType").Checked = true;
                Ui.AnswerMessageBoxes(() => Ui.Find<Button>(dialog, "btnCopy").PerformClick());
                // ClipboardText polls for up to two seconds (20 waits of 100 ms) until the
                // expected text arrives.
                Assert.Contains("Starter model: MVB-0023", Ui.ClipboardText("Starter model: MVB-0023"));
                Assert.DoesNotContain("Stop time", Ui.ClipboardText("Starter model: MVB-0023"));
                // After a search, Copy takes the Select Model tab's text, which includes FLC, stop
                // time and model.
                Search(dialog, "30");
                Ui.AnswerMessageBoxes(() => Ui.Find<Button>(dialog, "btnCopy").PerformClick());
                Assert.Contains("Motor FLC: 30 A", Ui.ClipboardText("Motor FLC: 30 A"));
                Assert.Contains("Stop time: 0 s", Ui.ClipboardText("Motor FLC: 30 A"));
                Assert.Contains("Starter model: MVB-00", Ui.ClipboardText("Motor FLC: 30 A"));
            }
        }

        [Fact]
        public void PrintAsksForAPrinterFirst()
        {
            using (CalcSelectDialog dialog = Open("Basic"))
            {
                SelectTab(dialog, "tabCalcMaxFLC");
                bool asked = false;
                // Drive polls open forms every 200 ms; the print dialog is recognised by a "Print
                // to file" control and a Cancel button, and the starter dialog itself is skipped.
                Ui.Drive<Form>(() => Ui.Find<Button>(dialog, "btnPrint").PerformClick(), form =>
                {
                    Button cancel = Ui.All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Cancel");
                    if (form != dialog && Ui.All(form).Any(c => c.Text.Replace("&", "") == "Print to file") && cancel != null)
                    {
                        asked = true;
                        cancel.PerformClick();
                    }
                });
                // asked is set only if such a form appeared and was cancelled.
                Assert.True(asked);
            }
        }

        [Fact]
        public void PartNumbersOfAnS711ModelAreShownAndCopied()
        {
            // The product, two of its models and the distributor are renamed before the dialog is
            // built, so the part-number panel is expected to apply.
            using (CalcSelectDialog dialog = Open("Internally", "DorroTor", p =>
            {
                p.ProductName = "DorroTor S711 [S711]";
                p.ModelList[3].ModelName = "S711-34210";
                p.ModelList[0].ModelName = "S711-34012";
            }))
            {
                // A 200 A search must show the panel and its EU AC part number, which Copy puts on
                // the clipboard alone.
                Search(dialog, "200");
                Assert.True(Ui.Find<Panel>(dialog, "pnlS711ProductNo").Visible);
                Assert.Equal("EP-401526", Ui.Find<Label>(dialog, "lblS711PartNumberListEUAC").Text);
                Ui.AnswerMessageBoxes(() => Ui.Find<Button>(dialog, "btnCopySelectedPartNo").PerformClick());
                Assert.Equal("EP-401526", Ui.ClipboardText("EP-401526"));
                // A 10 A search must show the EU DC part number instead.
                Search(dialog, "10");
                Assert.Equal("EP-401532", Ui.Find<Label>(dialog, "lblS711PartNumberListEUDC").Text);
            }
        }

        [Fact]
        public void MinozoDialogReadsTheExportedMotorAndWritesTheClipboardFiles()
        {
            // Both files live in the local application data folder; CreateDirectory does nothing
            // if it already exists.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(folder);
            string exported = Path.Combine(folder, "EMX4_Prirozo_Exported.txt");
            string clipboardFile = Path.Combine(folder, "WinStartClipboardSelectModel.txt");
            // The exported motor is written as "name: value" lines, which the dialog must read
            // into the Select Model boxes.
            File.WriteAllLines(exported, new[] { "Exported motor", "Application: Pump", "Motor full load current: 120 A",
                "Connection Method: Inline Non-bypassed", "Start Frequency: 6 starts", "Start current: 300 %",
                "Start time: 15 s", "Stop time: 10 s", "Ambient temperature: 35 C", "Altitude: 500 m", "Line voltage: 415 V", "Main Voltage: 380 to 525 Vac" });
            // The finally block deletes the exported file and both clipboard files even when an
            // assertion fails; File.Delete does not throw for a file that does not exist.
            try
            {
                using (CalcSelectDialog dialog = Open("Basic", "Minozo"))
                {
                    SelectTab(dialog, "tabSelectModel");
                    // OnClick is invoked by reflection with empty event arguments, which loads the
                    // exported motor.
                    Ui.AnswerMessageBoxes(() => Ui.Call(dialog, "OnClick", EventArgs.Empty));
                    Assert.Equal("120", Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text);
                    Assert.Equal("6", Ui.Find<TextBox>(dialog, "txtBxModelStartsPerHr").Text);
                    Assert.Equal("415", Ui.Find<TextBox>(dialog, "txtLineVoltage").Text);
                    // Editing the altitude must rewrite the clipboard file with the new value.
                    Ui.Find<TextBox>(dialog, "txtBxModelAltitude").Text = "600";
                    Assert.Contains("Altitude: 600 m", File.ReadAllText(clipboardFile));
                }
            }
            finally
            {
                File.Delete(exported);
                File.Delete(clipboardFile);
                File.Delete(Path.Combine(folder, "WinStartClipboardCalcMaxFLC.txt"));
            }
        }

        [Fact]
        public void TabsFollowTheProductOrderAndCloseEndsTheDialog()
        {
            // Tab-order entries name the pages to show; this order must put Select Model first and
            // About last.
            CalcSelectDialog dialog = Open("Basic", null, p => p.CalcTabOrderList = new List<string> { "Select Model Tab", "Max FLC Tab", "About Tab" });
            TabControl tabs = Ui.Find<TabControl>(dialog, "tabCntrlStarter");
            Assert.Equal(new[] { "tabSelectModel", "tabCalcMaxFLC", "tabAbout" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            Assert.NotNull(Ui.Find<PictureBox>(dialog, "pictureBoxProductImage").Image);
            // The dialog was shown without using, so Close is what must dispose it.
            Ui.Find<Button>(dialog, "btnClose").PerformClick();
            Assert.True(dialog.IsDisposed);
        }
    }
}
