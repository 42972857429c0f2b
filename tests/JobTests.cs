/*
 * Drives each job of the simulator through a fresh Sim, which wraps a frmMain and offers Place,
 * Click, Connect, Disconnect, Prompt, Save and Open. Private handlers are invoked by name with
 * Call, and inner controls are fetched by name with Get. Devices are numbered from 1 in placing
 * order and are found as PicB plus the id, with port boxes named Conn plus the id, an underscore
 * and the port index. The static Main at the end is the entry point that the exit test starts as a
 * separate process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static NetworkSimulator.Tests.Helpers;

namespace NetworkSimulator.Tests
{
    /// <summary>
    /// One short test for each job of the program, through frmMain and frmCMD.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each test starts from an empty design.
        /// </summary>
        Sim sim = new Sim();

        [Fact]
        public void StartShowsMainWindowAndSplashThatClosesItself()
        {
            frmMain main = sim.Main;
            Stopwatch watch = Stopwatch.StartNew();
            // The splash is left to close itself: it is looked at, not answered.
            bool sawLogo = false;
            // A WinForms timer only ticks while the loop below pumps messages with DoEvents; the
            // OR-assignment keeps a sighting once one is made.
            Timer look = new Timer { Interval = 200 };
            look.Tick += (s, e) => sawLogo |= Application.OpenForms.OfType<Logo>().Any(f => f.Visible);
            look.Start();
            // The splash's tmrLogo is set to 3000 ms, so pumping for 4500 ms leaves time for it to
            // appear and close before the checks.
            main.Show();
            while (watch.ElapsedMilliseconds < 4500) Application.DoEvents();
            look.Stop();

            Assert.True(sawLogo);
            // Not even a hidden Logo form may still be open.
            Assert.False(Application.OpenForms.OfType<Logo>().Any());
            Assert.Equal("Network Simulator", main.Text);
            // An ampersand marks the access key, so only File and Connections get one.
            Assert.Equal(new[] { "&File", "View", "&Connections", "Computer" },
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(Get<ToolStrip>(main, "toolStrip1").Visible);
            Assert.True(Get<PictureBox>(main, "picCom").Visible);
            Assert.True(Get<PictureBox>(main, "picSwitch").Visible);
            Assert.True(Get<PropertyGrid>(main, "propertyGrid1").Visible);
            main.Close();
        }

        [Fact]
        public void DroppedComputerIconPlacesAComputer()
        {
            // Place returns the new device's id, and the icon lands exactly at the drop point.
            int id = sim.Place(250, 150);

            Assert.Equal(1, id);
            Assert.Equal(new Point(250, 150), sim.Ctrl("PicB1").Location);
            // Port boxes are probed by name from Conn1_0 to Conn1_15; a computer has exactly four.
            Assert.Equal(4, Enumerable.Range(0, 16).Count(p => sim.Ctrl("Conn1_" + p) != null));
            Assert.Equal("192.168.1.1", sim.Bag(1)["IP"]);
            // After the drop, the dragged copy PICTMP is back at the toolbox icon's place.
            Assert.Equal(Get<PictureBox>(sim.Main, "PICTMP").Location, Get<PictureBox>(sim.Main, "picCom").Location);
        }

        [Fact]
        public void DroppedSwitchIconPlacesASwitch()
        {
            sim.Place(250, 150, true);

            // The count runs over 32 names, so finding exactly 16 shows that a switch has no ports
            // past Conn1_15.
            Assert.Equal(16, Enumerable.Range(0, 32).Count(p => sim.Ctrl("Conn1_" + p) != null));
            // A switch's property bag has no IP entry at all.
            Assert.DoesNotContain(sim.Bag(1).Properties, p => p.Name == "IP");
        }

        [Fact]
        public void ClickedDeviceIsShownAndEditedInThePropertyPanel()
        {
            sim.Place(250, 150);
            sim.Click(1);

            PropertyGrid grid = Get<PropertyGrid>(sim.Main, "propertyGrid1");
            // Selection shows as a LightBlue background, and the grid holds the very bag that Bag
            // returns.
            Assert.Equal(Color.LightBlue, sim.Ctrl("PicB1").BackColor);
            Assert.Same(sim.Bag(1), grid.SelectedObject);
            // The names must be exactly these four, in sorted order.
            PropertyDescriptorNames(grid, "Details", "IP", "LAN", "Wifi");
            // Setting the value through TypeDescriptor, as the grid does, must reach the ipconfig
            // output.
            System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject)["IP"].SetValue(grid.SelectedObject, "10.0.0.7");
            Assert.Contains("IPv4 Address. . . . . . . . . . . : 10.0.0.7", sim.Prompt(1, "ipconfig"));
        }

        /// <summary>
        /// The names passed must already be sorted, and every shown property must carry a
        /// description.
        /// </summary>
        static void PropertyDescriptorNames(PropertyGrid grid, params string[] names)
        {
            var shown = System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject).Cast<System.ComponentModel.PropertyDescriptor>();
            Assert.Equal(names, shown.Select(p => p.Name).OrderBy(n => n));
            Assert.All(shown, p => Assert.False(string.IsNullOrEmpty(p.Description)));
        }

        [Fact]
        public void MovedDeviceTakesItsPortBoxesAlongOnRefresh()
        {
            sim.Place(250, 150);
            sim.Ctrl("PicB1").Location = new Point(300, 220);
            // Refresh is the step that puts the port boxes back beside their device.
            Call(sim.Main, "refreshToolStripMenuItem_Click", null, EventArgs.Empty);

            Control device = sim.Ctrl("PicB1");
            // Port 2 sits 2 * 9 = 18 px right of the device's left edge and 3 px below its bottom,
            // here at x = 318.
            Assert.Equal(new Point(300 + 2 * 9, 220 + device.Height + 3), sim.Ctrl("Conn1_2").Location);
        }

        [Fact]
        public void ConnectLinksTheFirstFreePorts()
        {
            sim.Place(250, 150);
            sim.Place(250, 300);
            Call(sim.Main, "refreshToolStripMenuItem_Click", null, EventArgs.Empty);
            PictureBox canvas = Get<PictureBox>(sim.Main, "pcbDrawArea");
            // The image captured after refresh is the one that the link drawing must replace.
            Image last = canvas.Image;
            sim.Click(1);
            // Connect mode starts with device 1 selected; the form's stw1 stopwatch is then polled
            // until it reads 1010 ms.
            Call(sim.Main, "tsbConnection_Click", null, EventArgs.Empty);
            // The second click comes just over a second after the first.
            while (Get<Stopwatch>(sim.Main, "stw1").ElapsedMilliseconds < 1010) System.Threading.Thread.Sleep(1);
            sim.Click(2);

            // The link is drawn at once, into a bitmap that replaces and releases the last one. It
            // runs straight down from the centre of the lower device's port.
            Control port = sim.Ctrl("Conn2_0");
            // DarkBlue, the first link colour, must lie 10 px below the centre of the lower port.
            Assert.Equal(Color.DarkBlue.ToArgb(), ((Bitmap)canvas.Image).GetPixel(port.Left + port.Width / 2, port.Top + port.Height / 2 + 10).ToArgb());
            // Reading Width of a disposed GDI+ image throws ArgumentException, which shows that
            // the old bitmap was released.
            Assert.Throws<ArgumentException>(() => last.Width);
            // Both devices hold an equal lines value, with control1 the port on the first-clicked
            // device.
            frmMain.lines link = Assert.Single(sim.Links(1));
            Assert.Equal(link, Assert.Single(sim.Links(2)));
            Assert.Equal("Conn1_0", link.control1);
            Assert.Equal("Conn2_0", link.control2);
            Assert.Equal(Color.DarkBlue, link.clr);
            // LAN counts the links on each device.
            Assert.Equal(1, sim.Bag(1)["LAN"]);
            Assert.Equal(1, sim.Bag(2)["LAN"]);
        }

        [Fact]
        public void DisconnectRemovesTheLinkFromBothDevices()
        {
            sim.Place(250, 150);
            sim.Place(250, 300);
            sim.Place(400, 300);
            // Linking 2-3 first gives device 2's port 0 to device 3 and its port 1 to device 1, so
            // the disconnect must free Conn1_0 and Conn2_1.
            sim.Connect(2, 3);
            sim.Connect(1, 2);
            sim.Disconnect(1, 2);
            // The next click only selects: the link 2-3 stays.
            sim.Click(3);

            Assert.Empty(sim.Links(1));
            // controlp2 names the device PicB3, not its port.
            Assert.Equal("PicB3", Assert.Single(sim.Links(2)).controlp2);
            Assert.False(sim.Used(1, 0) || sim.Used(2, 1));
            Assert.Equal(0, sim.Bag(1)["LAN"]);
            Assert.Equal(1, sim.Bag(2)["LAN"]);
        }

        [Fact]
        public void RemovedDeviceTakesItsPortsAndLinks()
        {
            sim.Place(250, 150);
            sim.Place(250, 300);
            sim.Connect(1, 2);
            sim.Click(2);
            // Remove acts on the selected device.
            Call(sim.Main, "tsbRemove_Click", null, EventArgs.Empty);

            // No control named PicB2, and none starting with Conn2_, may remain.
            Assert.DoesNotContain(sim.Main.Controls.Cast<Control>(), c => c.Name == "PicB2" || c.Name.StartsWith("Conn2_"));
            Assert.Empty(sim.Links(1));
            // Device 1's port 0 is freed when its peer goes.
            Assert.False(sim.Used(1, 0));
        }

        [Fact]
        public void NewClearsTheCanvasLinksAndHistory()
        {
            sim.Place(250, 150);
            sim.Place(250, 300);
            sim.Connect(1, 2);
            sim.Prompt(1, "ipconfig");
            Call(sim.Main, "tsbNew_Click", null, EventArgs.Empty);

            Assert.DoesNotContain(sim.Main.Controls.Cast<Control>(), c => c.Name.StartsWith("PicB") || c.Name.StartsWith("Conn"));
            Assert.Empty(sim.Links(1));
            // cmdstrlist, the command history, is emptied too.
            Assert.Empty(sim.Main.cmdstrlist);
        }

        [Fact]
        public void SaveWritesTheThreeTables()
        {
            string path = TempFile();
            sim.Place(250, 150);
            sim.Save(path);

            XElement root = XElement.Load(path);
            // The saved file carries an inline schema whose choice lists the three tables in this
            // order, followed by rows such as tblComputer with its IP value.
            Assert.Equal(new[] { "tblComputer", "tblConnections", "tblCommandHistory" },
                root.Descendants().Where(e => e.Name.LocalName == "element" && e.Parent.Name.LocalName == "choice").Select(e => (string)e.Attribute("name")));
            Assert.Equal("192.168.1.1", (string)root.Element("tblComputer").Element("IP"));

            // A cancelled save leaves the last file as it was.
            sim.Place(250, 300);
            // The dialog callback does nothing with the form, and the existing comment above
            // requires that to leave the last file untouched.
            WithDialog(() => Call(sim.Main, "tsbSave_Click", null, EventArgs.Empty), f => { }, sim.Main);
            // The file still holds one computer row, not the two now placed.
            Assert.Single(XElement.Load(path).Elements("tblComputer"));
            File.Delete(path);
        }

        [Fact]
        public void OpenBringsBackTheSavedDesign()
        {
            string path = TempFile();
            sim.Place(250, 150);
            sim.Place(250, 300);
            sim.Connect(1, 2);
            sim.Save(path);

            Sim other = new Sim();
            // Open yields the forms shown while opening; a clean open shows one, and an error adds
            // a message box as a second form.
            Assert.Single(other.Open(path));
            Assert.Equal(new Point(250, 300), other.Ctrl("PicB2").Location);
            // The link comes back with its original port names.
            Assert.Equal("Conn2_0", Assert.Single(other.Links(1)).control2);
            File.Delete(path);
        }

        [Fact]
        public void CommandPromptKnowsComputersReachedThroughLinks()
        {
            sim.Place(250, 150);
            sim.Place(250, 300);
            sim.Connect(1, 2);

            // The banner comes first, and then a ">>" prompt.
            Assert.StartsWith("Network Simulator [Beta Version]\r\n>>", sim.Prompt(1));
            // Opening the prompt fills iplist with the addresses of reachable computers, and
            // ComputerCmdId records which computer it was opened for.
            Assert.Contains("192.168.1.2", sim.Main.iplist);
            Assert.Equal(1, sim.Main.ComputerCmdId);
        }

        [Fact]
        public void PingRepliesFromALinkedComputer()
        {
            sim.Place(250, 150);
            sim.Place(250, 300);
            sim.Connect(1, 2);

            string shown = sim.Prompt(1, "ping 192.168.1.2");
            // Replies are counted line by line; exactly four must come from the linked address.
            Assert.Equal(4, shown.Split('\n').Count(l => l.StartsWith("Reply from 192.168.1.2")));
        }

        [Fact]
        public void TabListsMatchingCommands()
        {
            sim.Place(250, 150);

            // Tab after "ip" echoes the typed text, lists the single match and gives a fresh
            // prompt.
            Assert.EndsWith(">>ip\r\nipconfig\r\n>>", sim.Prompt(1, "ip\t"));
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            // CodeBase gives the test assembly's own path; it is run under mono with an argument,
            // which enters the static Main below.
            string exe = new Uri(typeof(JobTests).Assembly.CodeBase).LocalPath;
            Process child = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" exit") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            Assert.True(child.WaitForExit(60000));
            // Neither output stream may hold any text, and exit code 0 rather than 3 shows that
            // the exit handler ended the process before Main could return.
            Assert.Equal("", child.StandardError.ReadToEnd() + child.StandardOutput.ReadToEnd());
            Assert.Equal(0, child.ExitCode);
        }

        /// <summary>
        /// The child process of ExitEndsTheProgram: it chooses File > Exit on a main window.
        /// Returning from here instead gives exit code 3.
        /// </summary>
        public static int Main(string[] args)
        {
            // A new main window is enough; it is never shown.
            Call(new frmMain(), "tsmExit_Click", null, EventArgs.Empty);
            return 3;
        }
    }
}
