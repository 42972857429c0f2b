using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NetworkSimulator.Tests.Helpers;

namespace NetworkSimulator.Tests
{
    /// <summary>
    /// One short test for each job of the program, through frmMain and frmCMD.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Job01_StartShowsMainWindowAndSplashThatClosesItself()
        {
            frmMain main = new frmMain();
            bool sawLogo = false;
            Stopwatch watch = Stopwatch.StartNew();
            WithDialog(() =>
            {
                main.Show();
                while (watch.ElapsedMilliseconds < 4000) Application.DoEvents();
            }, f => sawLogo |= f is Logo, main);

            Assert.True(sawLogo);
            Assert.False(Application.OpenForms.OfType<Logo>().Any());
            Assert.Equal("Network Simulator", main.Text);
            Assert.Equal(new[] { "&File", "View", "&Connections", "Computer" },
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(Get<ToolStrip>(main, "toolStrip1").Visible);
            Assert.True(Get<PictureBox>(main, "picCom").Visible);
            Assert.True(Get<PictureBox>(main, "picSwitch").Visible);
            Assert.True(Get<PropertyGrid>(main, "propertyGrid1").Visible);
            main.Close();
        }
    }
}
