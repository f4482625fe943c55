using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinStartLibrary
{
    /// <summary>
    /// A button drawn as an image: its BackgroundImage normally, MouseOverImage while the mouse is
    /// over it and PressedImage while it is pressed.
    /// </summary>
    public class PictureButton : Button
    {
        private Image defaultImage;

        public PictureButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Image MouseOverImage { get; set; }

        public Image PressedImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            ShowImage(MouseOverImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            ShowImage(defaultImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ShowImage(PressedImage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ShowImage(MouseOverImage);
            base.OnMouseUp(e);
        }

        private void ShowImage(Image image)
        {
            if (defaultImage == null)
            {
                defaultImage = BackgroundImage;
            }
            BackgroundImage = image ?? defaultImage;
        }
    }
}
