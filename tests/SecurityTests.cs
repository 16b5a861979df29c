/*
 * Checks that DetermineIE.Version prefers svcVersion over Version in the registry, and that
 * MyMessageBox.ShowMessageBox centres its box on a given point by measuring the box from a timer
 * while the call blocks.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BrariFen
{
    public class SecurityTests
    {
        [Fact]
        public void IEVersionPrefersSvcVersionThenFallsBackToVersion()
        {
            // Writing under HKLM normally needs administrator rights.
            RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Internet Explorer");
            key.SetValue("Version", "9.11.19041.0");
            key.SetValue("svcVersion", "11.789.19041.0");
            Assert.Equal("11.789.19041.0", DetermineIE.Version);
            key.DeleteValue("svcVersion");
            Assert.Equal("9.11.19041.0", DetermineIE.Version);
        }

        [Fact]
        public void ShowMessageBoxCentresTheBoxOnThePoint()
        {
            Point? centre = null;
            int ticks = 0;
            // A Forms timer ticks on this thread through the modal box's message loop, so it can
            // inspect the box while ShowMessageBox blocks.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Text == "Centred");
                if (box == null)
                    return;
                Point corner = box.PointToScreen(Point.Empty);
                Point seen = new Point(corner.X + box.ClientSize.Width / 2, corner.Y + box.ClientSize.Height / 2);
                // Gives up after about 100 ticks (roughly five seconds) so the box still closes
                // and the wrong point is reported.
                if (seen == new Point(300, 200) || ++ticks > 100)
                {
                    centre = seen;
                    timer.Stop();
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            Assert.Equal(DialogResult.OK, MyMessageBox.ShowMessageBox("Saved", "Centred", 300, 200));
            Assert.Equal(new Point(300, 200), centre);
        }
    }
}
