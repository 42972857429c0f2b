/*
 * Groups rule tests into fixtures, each holding a fresh Sim per test. ConnectionRules checks port
 * and colour choice and refused links. RemovalRules checks that a link is dropped from both ends.
 * CommandPromptRules starts every test from two unlinked computers and covers addressing,
 * commands, tab completion, history and the 24-line window. FileRules round-trips a design with
 * gaps in its ids and opens a file that is not a design.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NetworkSimulator.Tests.Helpers;

namespace NetworkSimulator.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class ConnectionRules
    {
        Sim sim = new Sim();

        [Fact]
        public void EachLinkTakesTheFirstFreePortOnEachSideAndTheNextColour()
        {
            // With links 1-2, 1-3 and 3-2: the first takes Conn1_0 and Conn2_0, the second Conn1_1
            // and Conn3_0 because port 0 of device 1 is taken, and the third Conn3_1 and Conn2_1.
            sim.Place(250, 100);
            sim.Place(250, 200);
            sim.Place(250, 300);
            sim.Connect(1, 2);
            sim.Connect(1, 3);
            sim.Connect(3, 2);

            // Together, devices 1 and 3 see all three links, and Distinct drops the 1-3 link that
            // both of them hold.
            Assert.Equal(new[] { "Conn1_0-Conn2_0", "Conn1_1-Conn3_0", "Conn3_1-Conn2_1" },
                sim.Links(1).Concat(sim.Links(3)).Distinct().Select(l => l.control1 + "-" + l.control2));
            // Colours follow link order: DarkBlue, then DarkCyan, then DarkGoldenrod.
            Assert.Equal(new[] { Color.DarkBlue, Color.DarkCyan, Color.DarkGoldenrod }, sim.Links(1).Concat(sim.Links(3)).Distinct().Select(l => l.clr));
            Assert.Equal(new object[] { 2, 2, 2 }, new[] { 1, 2, 3 }.Select(id => sim.Bag(id)["LAN"]));
        }

        [Fact]
        public void NoLinkWhenADeviceIsFullOrBothEndsAreTheSameDevice()
        {
            sim.Place(250, 100);
            sim.Place(250, 300, true);
            // A computer has only four ports, so the fifth attempt against the switch adds no
            // link.
            for (int i = 0; i < 5; i++)
                sim.Connect(1, 2);
            // A device linked to itself gets nothing.
            sim.Connect(2, 2);

            Assert.Equal(4, sim.Links(1).Count);
            Assert.Equal(4, sim.Links(2).Count);
            // The switch's port 4 stays free, so its links took ports 0 to 3.
            Assert.False(sim.Used(2, 4));
        }
    }

    public class RemovalRules
    {
        Sim sim = new Sim();

        [Fact]
        public void ClickedPortBoxDropsItsLinkFromBothDevicesAndFreesBothPorts()
        {
            sim.Place(250, 100);
            sim.Place(250, 200);
            sim.Place(250, 300);
            sim.Connect(1, 2);
            sim.Connect(1, 3);
            // With a port box as sender, only the link on Conn1_1 goes; the link to device 2
            // stays.
            Call(sim.Main, "picEvent2_Click", sim.Ctrl("Conn1_1"), EventArgs.Empty);

            Assert.Equal("Conn2_0", Assert.Single(sim.Links(1)).control2);
            Assert.Empty(sim.Links(3));
            Assert.False(sim.Used(1, 1) || sim.Used(3, 0));
            Assert.Equal(1, sim.Bag(1)["LAN"]);
            Assert.Equal(0, sim.Bag(3)["LAN"]);
        }

        [Fact]
        public void RemovedSwitchDropsEveryLinkTouchingIt()
        {
            sim.Place(250, 100, true);
            for (int i = 0; i < 3; i++)
            {
                // Computers 2, 3 and 4 stand at x = 150, 250 and 350, each linked to switch 1.
                sim.Place(150 + 100 * i, 300);
                sim.Connect(1, i + 2);
            }
            sim.Click(1);
            // The context-menu remove acts on the selected switch.
            Call(sim.Main, "cmsRemove_Click", null, EventArgs.Empty);

            for (int id = 2; id <= 4; id++)
            {
                Assert.Empty(sim.Links(id));
                Assert.False(sim.Used(id, 0));
                Assert.Equal(0, sim.Bag(id)["LAN"]);
            }
            // Even the switch's last port box, Conn1_15, is removed.
            Assert.Null(sim.Ctrl("Conn1_15"));
        }
    }

    public class CommandPromptRules
    {
        Sim sim = new Sim();

        /// <summary>
        /// Runs before every test: computers 1 and 2, both unlinked.
        /// </summary>
        public CommandPromptRules()
        {
            sim.Place(150, 100);
            sim.Place(250, 100);
        }

        [Fact]
        public void ComputersBehindSwitchesAreKnownAndSwitchesAddNoAddress()
        {
            sim.Place(150, 250, true);
            sim.Place(350, 250, true);
            sim.Place(450, 100);
            sim.Connect(1, 3);
            sim.Connect(3, 4);
            sim.Connect(4, 5);
            sim.Prompt(1);

            // Computer 1 reaches computer 5 through switches 3 and 4, so iplist holds 5's address
            // and then 1's own; unlinked computer 2 and the switches add nothing.
            Assert.Equal(new[] { "192.168.1.5", "192.168.1.1" }, sim.Main.iplist);
        }

        [Fact]
        public void SwitchGetsTheDisabledMessageInsteadOfAPrompt()
        {
            sim.Place(150, 250, true);
            sim.Click(3);
            // Exactly one dialog appears, and it is a message rather than a prompt.
            Form shown = Assert.Single(WithDialog(() => Call(sim.Main, "tsmCommand_Click", null, EventArgs.Empty), f => { }, sim.Main));

            Assert.Equal("Command line is Disabled for switches. Use a connected computer instead.", MessageText(shown));
        }

        [Fact]
        public void PingOfAnUnreachableAddressFindsNoHost()
        {
            // Computer 2 exists but is not linked, so its address is not found.
            Assert.Contains("Ping request could not find host 192.168.1.2", sim.Prompt(1, "ping 192.168.1.2"));
        }

        [Fact]
        public void CaseDoesNotMatterAndUnknownCommandsAreNotFound()
        {
            // Each string is entered as its own line, in turn.
            string shown = sim.Prompt(1, "IPCONFIG", "dir");

            Assert.Contains(">>IPCONFIG\r\nNet Simulator IP Configuration", shown);
            Assert.Contains("IPv4 Address. . . . . . . . . . . : 192.168.1.1", shown);
            Assert.Contains(">>dir\r\nCommand Not Found\r\n>>", shown);
        }

        [Fact]
        public void TabWithNoPrefixListsAllAndWithNoMatchSaysSo()
        {
            string shown = sim.Prompt(1, "\t", "x\t");

            // Tab with nothing typed lists both commands, separated by three spaces.
            Assert.Contains(">>\r\nping   ipconfig\r\n>>", shown);
            Assert.EndsWith(">>x\r\nNo match found!\r\n>>", shown);
        }

        [Fact]
        public void UpAndDownWalkOnlyThisComputersHistory()
        {
            sim.Prompt(1, "ipconfig", "dir");
            sim.Prompt(2, "ping 192.168.1.1");

            // History is kept per computer: two Ups on computer 1 pass dir and reach ipconfig, and
            // computer 2's ping is never offered.
            sim.Prompt(1, "\u2191", "\u2191");
            Assert.Equal("ipconfig", sim.Box);
            sim.Prompt(1, "\u2191", "\u2191", "\u2193", "\u2193");
            // Two Ups followed by two Downs end on dir, the newest entry.
            Assert.Equal("dir", sim.Box);
        }

        [Fact]
        public void PromptReplaysItsOwnHistoryOnLoad()
        {
            // A tab line is kept in the history and replayed on the next load as well.
            sim.Prompt(1, "ipconfig", "p\t");
            sim.Prompt(2, "dir");

            string shown = sim.Prompt(1);
            Assert.Contains(">>ipconfig\r\nNet Simulator IP Configuration", shown);
            Assert.EndsWith(">>p\r\nping\r\n>>", shown);
            // Computer 2's dir must not show on computer 1.
            Assert.DoesNotContain("dir", shown);
        }

        [Fact]
        public void PromptKeepsOnlyTheNewest24Lines()
        {
            string shown = sim.Prompt(1, "ipconfig", "ipconfig", "ipconfig", "dir");

            // Three ipconfig outputs and a dir give more than fit, so the banner scrolls out and
            // splitting on carriage returns yields exactly 24 pieces.
            Assert.Equal(24, shown.Split('\r').Length);
            Assert.EndsWith(">>dir\r\nCommand Not Found\r\n>>", shown);
            Assert.DoesNotContain("Beta Version", shown);
        }
    }

    public class FileRules
    {
        Sim sim = new Sim();
        /// <summary>
        /// Each test gets its own temporary path.
        /// </summary>
        string path = TempFile();

        [Fact]
        public void SaveThenOpenKeepsIdsPlacesValuesAndHistoryOfADesignWithoutLinks()
        {
            sim.Place(150, 100);
            sim.Place(250, 100);
            sim.Place(350, 200, true);
            sim.Click(2);
            // Removing device 2 leaves ids 1 and 3, and reopening must keep 3 rather than renumber
            // it.
            Call(sim.Main, "tsbRemove_Click", null, EventArgs.Empty);
            PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(sim.Bag(1));
            shown["Details"].SetValue(sim.Bag(1), "desk 4");
            shown["IP"].SetValue(sim.Bag(1), "10.0.0.9");
            // Wifi is set as a long, but after reopening the value must compare equal to the int
            // 3.
            shown["Wifi"].SetValue(sim.Bag(1), 3L);
            sim.Prompt(1, "ipconfig");
            sim.Save(path);

            Sim other = new Sim();
            Assert.Single(other.Open(path));
            Assert.Null(other.Ctrl("PicB2"));
            Assert.Equal(new Point(150, 100), other.Ctrl("PicB1").Location);
            Assert.Equal(new Point(350, 200), other.Ctrl("PicB3").Location);
            Assert.Equal(new object[] { "desk 4", "10.0.0.9", 3 }, new[] { "Details", "IP", "Wifi" }.Select(p => other.Bag(1)[p]));
            Assert.DoesNotContain(other.Bag(3).Properties, p => p.Name == "IP");
            Assert.Equal(new[] { "ipconfig" }, other.Main.cmdstrlist);
            // The restored IP must reach ipconfig on the reopened design.
            Assert.Contains("IPv4 Address. . . . . . . . . . . : 10.0.0.9", other.Prompt(1));
            File.Delete(path);
        }

        [Fact]
        public void AFileThatIsNotADesignShowsTheOpeningError()
        {
            // Plain text is not a valid design file.
            File.WriteAllText(path, "not a design");
            Form[] shown = sim.Open(path).ToArray();

            Assert.Equal(2, shown.Length);
            // The second form shown is the error message, after the file dialog.
            Assert.Equal("An error occurred during opening file. Make sure format of file is correct.", MessageText(shown[1]));
            File.Delete(path);
        }
    }
}
