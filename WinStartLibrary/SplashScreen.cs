using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinStartLibrary
{
    /// <summary>
    /// The distributor's splash image with a progress bar and a status line, shown on its own
    /// thread while the main window loads. The main thread only sets fields; the splash's own
    /// timer moves the bar, shows the status text and closes the window, so no control is
    /// touched from another thread.
    /// </summary>
    public class SplashScreen : Form
    {
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Label statusLabel = new Label();
        private readonly Timer timer = new Timer();
        private volatile int progressRate;
        private volatile string statusText = "";
        private volatile bool closeRequested;
        private double position;

        public SplashScreen(Image splashImage)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImage = splashImage;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(splashImage.Width, splashImage.Height + 44);
            progressBar.SetBounds(10, splashImage.Height + 4, splashImage.Width - 20, 16);
            statusLabel.SetBounds(10, splashImage.Height + 22, splashImage.Width - 20, 18);
            Controls.Add(progressBar);
            Controls.Add(statusLabel);
            timer.Interval = 100;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        /// <summary>The speed, in percent per second, at which the bar moves on.</summary>
        public int ProgressRate
        {
            get { return progressRate; }
            set { progressRate = value; }
        }

        /// <summary>Where the bar is, from 0 to 100.</summary>
        public int ProgressPosition
        {
            get { return (int)position; }
        }

        /// <summary>The line shown under the bar.</summary>
        public string StatusText
        {
            get { return statusText; }
            set { statusText = value; }
        }

        /// <summary>Asks the splash to close at its next timer tick.</summary>
        public void CloseSplash()
        {
            closeRequested = true;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            position = Math.Min(100, position + progressRate * timer.Interval / 1000.0);
            progressBar.Value = (int)position;
            statusLabel.Text = statusText;
            if (closeRequested)
            {
                // Disposed here, on its own thread, rather than by a finalizer on another one.
                timer.Stop();
                Close();
                Dispose();
            }
        }
    }
}
