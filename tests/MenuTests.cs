using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinStartLibrary;
using Xunit;

namespace WinStart.Tests
{
    /// <summary>The main window's buttons and menus, from the program's start.</summary>
    public class MenuTests
    {
        /// <summary>
        /// The window is shown and its messages processed once. Callers own the returned window and
        /// dispose it.
        /// </summary>
        private static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static ToolStripMenuItem Item(Form1 form, string menu, string item)
        {
            return (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[menu]).DropDownItems[item];
        }

        private static void SetCulture(string name)
        {
            // FileManager keeps its own UI culture apart from the thread's, so both are set
            // together.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
            FileManager.SetUICulture(Thread.CurrentThread.CurrentUICulture);
        }

        [Fact]
        public void HoveringAButtonShowsTheTooltipOfItsKind()
        {
            WithoutSplash(() =>
            {
                using (Form1 form = Start())
                {
                    Button button = Ui.Find<Button>(form, "MidaVel Internally Bypassed [MVI]");
                    Label tooltip = Ui.Find<Label>(form, "lblToolTipMessage");
                    // The protected mouse handlers are called directly because no pointer moves
                    // during a test.
                    Ui.Call(button, "OnMouseHover", EventArgs.Empty);
                    Assert.True(tooltip.Visible);
                    Assert.Equal(FileManager.GetString("dlg_tooltip_internally"), tooltip.Text);
                    Ui.Call(button, "OnMouseLeave", EventArgs.Empty);
                    Assert.False(tooltip.Visible);
                }
            });
        }

        [Fact]
        public void ProductButtonAndStartersMenuOpenTheStarterDialog()
        {
            WithoutSplash(() =>
            {
                using (Form1 form = Start())
                {
                    string[] titles = new string[2];
                    // Each dialog is closed inside its callback so the next Drive opens a fresh
                    // one. The title is the product name without its bracketed short code.
                    Ui.Drive<CalcSelectDialog>(() => Ui.Find<Button>(form, "MidaVel Non-Bypassed [MVN]").PerformClick(), d => { titles[0] = d.Text; d.Close(); });
                    Ui.Drive<CalcSelectDialog>(() => Item(form, "startersToolStripMenuItem", "MidaVel Basic [MVB]").PerformClick(), d => { titles[1] = d.Text; d.Close(); });
                    Assert.Equal(new[] { "MidaVel Non-Bypassed", "MidaVel Basic" }, titles);
                }
            });
        }

        [Fact]
        public void LanguageChoiceIsAppliedAndKeptForTheNextStart()
        {
            // The stored language is read before the change and written back in finally, because
            // the choice persists for every later start.
            string stored = Options.GetSetting(WinStartSetting.CultureName);
            try
            {
                using (Form1 form = Start())
                {
                    Ui.Drive<OptionsDialog>(() => Item(form, "fileToolStripMenuItem", "languageToolStripMenuItem").PerformClick(), d =>
                    {
                        Ui.Find<ComboBox>(d, "comboBoxLanguage").SelectedItem = "français";
                        Ui.Find<Button>(d, "btnOK").PerformClick();
                    });
                    // The open window is relabelled at once, without a restart.
                    Assert.Equal("&Fichier", form.MainMenuStrip.Items["fileToolStripMenuItem"].Text);
                    Assert.Equal("Démarreurs", FileManager.GetString("menu_starters").Replace("&", ""));
                }
                // The thread goes back to English, so French on the second start can come only
                // from the stored setting.
                SetCulture("en-US");
                using (Form1 form = Start())
                {
                    Assert.Equal("&Aide", form.MainMenuStrip.Items["helpToolStripMenuItem"].Text);
                }
            }
            finally
            {
                // With no stored value, "en" is written back.
                Options.SetSetting(WinStartSetting.CultureName, stored ?? "en");
                SetCulture("en-US");
            }
        }

        [Fact]
        public void VentilationCalculatorGivesTheAirflowInBothUnits()
        {
            WithoutSplash(() =>
            {
                using (Form1 form = Start())
                {
                    string[] results = new string[3];
                    // Fills one calculator window, stores its airflow text at index i, and closes
                    // the window.
                    Action<CalculateVent, int, string> calculate = (vent, i, inside) =>
                    {
                        Ui.Find<TextBox>(vent, "txtHeat").Text = "500";
                        // Case 1 uses the imperial window: 86 and 104 °F are the 30 and 40 °C of
                        // case 0.
                        Ui.Find<TextBox>(vent, "txtAmbient").Text = i == 1 ? "86" : "30";
                        // In case 2 the inside temperature of 20 is below the ambient of 30. It is
                        // refused, leaving an empty airflow and a single warning.
                        Ui.Find<TextBox>(vent, "txtInside").Text = inside;
                        Ui.Find<Button>(vent, "btnCalculate").PerformClick();
                        results[i] = Ui.Find<Label>(vent, "lblAirflow").Text;
                        vent.Close();
                    };
                    Ui.Drive<CalculateVent>(() => Item(form, "ventilationToolStripMenuItem", "calculateEnclosureVentilationMToolStripMenuItem").PerformClick(), v => calculate(v, 0, "40"));
                    Ui.Drive<CalculateVent>(() => Item(form, "ventilationToolStripMenuItem", "calculateEnclosureVentilationImperialToolStripMenuItem").PerformClick(), v => calculate(v, 1, "104"));
                    // Only the message boxes raised by this last Drive are collected.
                    var warnings = Ui.Drive<CalculateVent>(() => Item(form, "ventilationToolStripMenuItem", "calculateEnclosureVentilationMToolStripMenuItem").PerformClick(), v => calculate(v, 2, "20"));
                    Assert.Equal(new[] { "155.0 m3/h", "88.1 CFM", "" }, results);
                    Assert.Equal(FileManager.GetString("vent_invalid"), Assert.Single(warnings));
                }
            });
        }

        [Fact]
        public void HelpTopicsOpensThePageOfTheLanguage()
        {
            string log = Path.GetTempFileName();
            string viewer = log + ".sh";
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> " + log + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                WithoutSplash(() =>
                {
                    using (Form1 form = Start())
                    {
                        foreach (string language in new[] { "fr-FR", "en-US" })
                        {
                            SetCulture(language);
                            Item(form, "helpToolStripMenuItem", "helpTopicsToolStripMenuItem").PerformClick();
                            // The viewer runs in its own process. The loop waits up to 50 × 100 ms
                            // = 5 s for it to write.
                            for (int wait = 0; wait < 50 && File.ReadAllText(log).Length == 0; wait++)
                            {
                                Thread.Sleep(100);
                            }
                            // The page name uses the two-letter language, so fr-FR opens
                            // winstart-fr.html.
                            Assert.EndsWith("help/winstart-" + language.Substring(0, 2) + ".html", File.ReadAllText(log).Trim());
                            // The log is emptied so the next language's wait sees only its own
                            // line.
                            File.WriteAllText(log, "");
                        }
                    }
                });
            }
            finally
            {
                SetCulture("en-US");
                File.Delete(log);
                File.Delete(viewer);
            }
        }

        [Fact]
        public void AboutShowsTheSplashAboutWindowOrThePlainDialog()
        {
            using (Form1 form = Start())
            {
                string text = null;
                // While the database keeps its splash image, About shows the transparent window,
                // which a click closes.
                Ui.Drive<TransparentAboutDialog>(() => Item(form, "helpToolStripMenuItem", "aboutToolStripMenuItem").PerformClick(), d =>
                {
                    text = d.Controls[0].Text;
                    Ui.Call(d, "OnClick", EventArgs.Empty);
                });
                Assert.EndsWith("www.midavel.example", text);
                // FileMngr is private. Reflection reaches the instance the window itself uses, so
                // clearing its splash image changes the next About.
                FileManager files = (FileManager)typeof(Form1).GetField("FileMngr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                files.DistributorData.SplashImage = null;
                Ui.Drive<AboutDialog>(() => Item(form, "helpToolStripMenuItem", "aboutToolStripMenuItem").PerformClick(), d =>
                {
                    text = Ui.Find<LinkLabel>(d, "linkLabelWeb").Text;
                    d.Close();
                });
                Assert.Equal("www.midavel.example", text);
            }
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            WithoutSplash(() =>
            {
                Form1 form = Start();
                Item(form, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
                // Exit must dispose the window, not just hide it.
                Assert.True(form.IsDisposed);
            });
        }

        /// <summary>Runs run on the shipped database as change rewrites it.</summary>
        private static void WithDatabase(Func<string, string> change, Action run)
        {
            string database = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "WinStart.xml");
            string shipped = File.ReadAllText(database);
            File.WriteAllText(database, change(shipped));
            try
            {
                run();
            }
            finally
            {
                // The shipped text is written back even on failure, because every test reads the
                // same file.
                File.WriteAllText(database, shipped);
            }
        }

        /// <summary>Runs run on the shipped database without its splash image, a start without splash.</summary>
        private static void WithoutSplash(Action run)
        {
            // The pattern must match exactly, including the leading space. Otherwise Replace
            // changes nothing and the splash stays.
            WithDatabase(data => data.Replace(" SplashImage=\"Images/splash.png\"", ""), run);
        }

        [Fact]
        public void WebLinkOpensTheAddressThroughXdgOpen()
        {
            string log = Path.GetTempFileName();
            string bin = log + ".bin";
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> " + log + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                // A background image is added to the same entry, just before the splash attribute.
                WithDatabase(data => data.Replace("SplashImage=", "BackgroundImage=\"Images/product.png\" SplashImage="), () =>
                {
                    using (Form1 form = Start())
                    {
                        LinkLabel link = Ui.Find<LinkLabel>(form, "linkLabelWeb");
                        Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    }
                });
                // xdg-open runs in its own process, so its output is awaited after the window is
                // gone.
                for (int wait = 0; wait < 50 && File.ReadAllText(log).Length == 0; wait++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal("http://www.midavel.example", File.ReadAllText(log).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                File.Delete(log);
                Directory.Delete(bin, true);
            }
        }

        [Fact]
        public void DallatiaStartsWithoutSplashAndRegistersItself()
        {
            // The distributor is renamed for this start only; WithDatabase restores the shipped
            // name.
            WithDatabase(data => data.Replace("DistributorName=\"MidaVel\"", "DistributorName=\"Dallatia Drives\""), () =>
            {
                // The key is removed first, so the value read below can only come from this start.
                // The false argument avoids an error when the key is absent.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\Dallatia", false);
                Stopwatch clock = Stopwatch.StartNew();
                using (Form1 form = Start())
                {
                    // Under three seconds means no splash delay for this distributor.
                    Assert.True(clock.Elapsed.TotalSeconds < 3);
                    Assert.Equal("ModelFinder", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Dallatia").GetValue("App"));
                }
            });
        }
    }
}
