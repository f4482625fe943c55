using System.Drawing;

namespace WinStartLibrary
{
    /// <summary>The distributor whose products the program shows, and its branding.</summary>
    public class DistributorRecord
    {
        public string DistributorName;
        public string DistributorCode = "";
        public string ApplicationVersionString = "";
        public string Web = "";
        public Image SplashImage;
        public Image BackgroundImage;
        /// <summary>Icon file, relative to the Data folder; empty for none.</summary>
        public string Icon = "";
        public float FontSizeLinkMainForm = 10;
        public Color FormLinkBackColour = Color.White;
        public Color FormLinkTextColour = Color.Blue;
        public Point WebLocationMainForm;
    }
}
