using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using WinStartLibrary;
using Xunit;

namespace WinStart.Tests
{
    /// <summary>The start of the program and the data layer it rests on.</summary>
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsAButtonAndAMenuItemPerProduct()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // The queued messages from Show are processed so the counts below see the window
                // as a user first sees it.
                Application.DoEvents();
                // The four buttons match the four Starters menu entries checked next. Both the
                // count and the order come from the shipped database.
                Assert.Equal(4, form.Controls.Find("panelBackground", true).Single().Controls.OfType<PictureButton>().Count());
                ToolStripMenuItem starters = (ToolStripMenuItem)form.MainMenuStrip.Items["startersToolStripMenuItem"];
                Assert.Equal(new[] { "MidaVel Basic...", "MidaVel Internally Bypassed...", "MidaVel Non-Bypassed...", "MidaVel Externally Bypassed..." },
                    starters.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("MidaVel", Ui.Find<Label>(form, "lblCompany").Text);
            }
        }

        [Fact]
        public void ValidateProductDataRefusesBrokenProducts()
        {
            FileManager files = new FileManager();
            // The shipped data must pass first. Otherwise the refusals below would prove nothing.
            Assert.True(files.LoadDatabase());
            Assert.True(new ProductManager(files.LoadProducts()).ValidateProductData());
            // Each action breaks a single rule on its own.
            var breaks = new List<Action<ProductRecord>>
            {
                p => p.ProductName = "No bracket",
                p => p.ModelList = new ModelRecord[0],
                p => p.SelectModelDialogValues.StartTime.Default = 500,
                p => p.Applications[1].NameTranslations.RemoveAt(1),
                p => p.Applications[2].StopTimeValues = new[] { 1, 2, 3 },
            };
            foreach (Action<ProductRecord> breakProduct in breaks)
            {
                // The products are reloaded for every case, so one break never carries into the
                // next check.
                ProductRecord[] products = files.LoadProducts();
                // Only the third product is changed, so a false result can come only from that one
                // change.
                breakProduct(products[2]);
                Assert.False(new ProductManager(products).ValidateProductData());
            }
        }

        [Fact]
        public void GetStringFallsBackByLanguageAndRefusesUnknownKeys()
        {
            try
            {
                // fr-CA is expected to get the French text, though only its language matches.
                // de-DE falls back to English.
                FileManager.SetUICulture(new CultureInfo("fr-CA"));
                Assert.Equal("&Fichier", FileManager.GetString("menu_file"));
                FileManager.SetUICulture(new CultureInfo("de-DE"));
                Assert.Equal("&File", FileManager.GetString("menu_file"));
                // An unknown key must throw rather than return some default text.
                Assert.Throws<KeyNotFoundException>(() => FileManager.GetString("dlg_tooltip_optional"));
            }
            finally
            {
                // The culture is static and shared by every test, so it is put back even when an
                // assertion fails.
                FileManager.SetUICulture(new CultureInfo("en-US"));
            }
        }

        [Fact]
        public void LoadDatabaseReportsAMissingFile()
        {
            string database = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "WinStart.xml");
            // The file is moved rather than deleted so that finally can restore it unchanged for
            // the other tests that read it.
            File.Move(database, database + ".away");
            try
            {
                bool loaded = true;
                // The error box is answered, so the call never blocks on a modal window. Exactly
                // one message is expected, and it names the file.
                List<string> messages = Ui.AnswerMessageBoxes(() => loaded = new FileManager().LoadDatabase());
                Assert.False(loaded);
                Assert.Contains("WinStart.xml", Assert.Single(messages));
            }
            finally
            {
                File.Move(database + ".away", database);
            }
        }
    }
}
