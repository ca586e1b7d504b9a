using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BririMex.FrameWork.UIControls
{
    /// <summary>
    /// Splash screen shown while the application starts; refuses an application that is not licensed.
    /// </summary>
    public class SplashScreen : Form
    {
        private readonly Timer closeTimer = new Timer();

        public SplashScreen()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);

            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Text = assembly.GetName().Name + "\nVersion " + assembly.GetName().Version;
            Controls.Add(title);

            // Closes itself 2000 ms after Start. The Windows Forms timer ticks on the UI thread,
            // so a message loop must be running.
            closeTimer.Interval = 2000;
            closeTimer.Tick += delegate { closeTimer.Stop(); Close(); };
        }

        /// <summary>
        /// Shows the splash for a moment; throws when the initialised application is not licensed.
        /// </summary>
        public void Start()
        {
            // HelperMethods.Initialize must run before Start. Without it IsLicensed is false and
            // Start throws.
            if (!HelperMethods.IsLicensed)
            {
                throw new UnauthorizedAccessException("The application is not licensed.");
            }
            Show();
            closeTimer.Start();
        }
    }
}
