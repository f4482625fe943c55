using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WinStartLibrary
{
    /// <summary>Prints a title in bold with a text under it, on as many pages as it needs.</summary>
    public class PrintManager
    {
        private string title;
        private string text;
        private int printed;

        /// <summary>Asks for a printer with the print dialog, then prints.</summary>
        public void PrintPage(string title, string text)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.title = title;
                this.text = text;
                printed = 0;
                document.PrintPage += Document_PrintPage;
                document.Print();
            }
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                RectangleF area = e.MarginBounds;
                if (printed == 0)
                {
                    e.Graphics.DrawString(title, titleFont, Brushes.Black, area.Location);
                    float titleHeight = titleFont.GetHeight(e.Graphics) * 2;
                    area.Y += titleHeight;
                    area.Height -= titleHeight;
                }
                int characters, lines;
                string rest = text.Substring(printed);
                e.Graphics.MeasureString(rest, font, area.Size, StringFormat.GenericDefault, out characters, out lines);
                e.Graphics.DrawString(rest.Substring(0, characters), font, Brushes.Black, area, StringFormat.GenericDefault);
                printed += characters;
                e.HasMorePages = printed < text.Length;
            }
        }
    }
}
