/*
 * Simulates a command prompt for the computer whose id is frmm.ComputerCmdId, using a label as the
 * console screen and a borderless text box as the input line. Each Enter or Tab adds one entry to
 * three parallel history lists owned by frmMain: type, text and computer id. The entry then runs
 * through docmd (commands) or dotab (completion). On load, each stored entry for this computer is
 * replayed, so the screen is rebuilt. Up/Down browse the same lists through cmd_index, and both
 * output paths trim the screen to 24 lines and move the input box under the last prompt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace NetworkSimulator
{
    public partial class frmCMD : Form
    {


        /// <summary>
        /// frmm must be non-null before the form is shown, because the Load handler reads its
        /// history lists.
        /// </summary>
        public frmCMD(frmMain frmm_)
        {
            InitializeComponent();
            frmm = frmm_;
        }
        private frmMain frmm;
        public struct commandlist
        {
            public string cmd;
            public int id;
            public int type;
        }

        /// <summary>
        /// Cursor into the shared history lists for Up/Down. It is reset to Count, one past the
        /// end, so the first Up reaches this computer's newest entry.
        /// </summary>
        private int cmd_index = -1;
        private void frmCMD_Load(object sender, EventArgs e)
        {
            lbl1.Text = "Network Simulator [Beta Version]\r\n>>";
            cmd_index = frmm.cmdidlist.Count;
            for (int i = 0; i < frmm.cmdidlist.Count; i++)
            {
                // Index i in cmdidlist, cmdtypelist and cmdstrlist describes one entry. Type 1
                // replays as a command, and any other type replays as tab completion.
                if (frmm.cmdidlist[i] == frmm.ComputerCmdId)
                {
                    if (frmm.cmdtypelist[i] == 1)
                        docmd(frmm.cmdstrlist[i]);
                    else
                        dotab(frmm.cmdstrlist[i]);
                }
            }
        }

        private void txt1_KeyDown(object sender, KeyEventArgs e)
        {


        }
        /// <summary>
        /// Ping succeeds only for an exact string match against an entry of frmm.iplist.
        /// </summary>
        public bool isconnected(string ip)
        {
            foreach (string i in frmm.iplist)
                if (i == ip)
                    return true;
            return false;
        }
        public void docmd(string input)
        {
            cmd_index = frmm.cmdidlist.Count;
            lbl1.Text += input;
            input = input.ToLower();
            string ip;
            if ((ip=input.Replace("ping ", "")) != input)
            {
                ip = ip.Trim();
                if (isconnected(ip))
                {
                    // The reply is fixed text and does not depend on the address beyond its
                    // presence in iplist.
                    lbl1.Text += "\r\nPinging " + ip + " with 32 bytes of data:\r\n";
                    lbl1.Text += "Reply from " + ip + ": bytes=32 time<1ms TTL=128\r\n";
                    lbl1.Text += "Reply from " + ip + ": bytes=32 time<1ms TTL=128\r\n";
                    lbl1.Text += "Reply from " + ip + ": bytes=32 time<1ms TTL=128\r\n";
                    lbl1.Text += "Reply from " + ip + ": bytes=32 time<1ms TTL=128\r\n";
                    lbl1.Text += "Ping statistics for " + ip + ":\r\n";
                    lbl1.Text += "    Packets: Sent = 4, Received = 4, Lost = 0 (0% loss),\r\n";
                    lbl1.Text += "Approximate round trip times in milli-seconds:\r\n";
                    lbl1.Text += "    Minimum = 0ms, Maximum = 0ms, Average = 0ms\r\n";
                }
                else
                {
                    lbl1.Text += "\r\nPing request could not find host " + ip + "\r\n. Please check the name and try again.\r\n";
                }
            }
            else if (input.Trim() == "ipconfig")
            {
                lbl1.Text += "\r\nNet Simulator IP Configuration\r\n";
                lbl1.Text += "\r\nEthernet adapter Local Area Connection:\r\n";
                lbl1.Text += "\r\nConnection-specific DNS Suffix  . :";
                lbl1.Text += "\r\nLink-local IPv6 Address . . . . . : fe80::d50e:4c4c:6af8:c4e8%11";
                // Shows the last entry of frmm.iplist, so the list needs at least one entry.
                lbl1.Text += "\r\nIPv4 Address. . . . . . . . . . . : " + frmm.iplist[frmm.iplist.Count - 1];
                lbl1.Text += "\r\nSubnet Mask . . . . . . . . . . . : 255.255.255.0";
                lbl1.Text += "\r\nDefault Gateway . . . . . . . . . : 192.168.1.1";
                lbl1.Text += "\r\n";
            }
            else
            {
                lbl1.Text += "\r\nCommand Not Found\r\n";
            }
            lbl1.Text += ">>";
            txtCMD.Text = "";
            // Splitting on '\r' counts screen lines. With 26 pieces, the loop skips the first two
            // newlines and y points just past the second one, which leaves 24 lines.
            string[] lblLines = lbl1.Text.Split('\r');
            int cnt = 0;
            int y =0;
            if (lblLines.Count() > 24)
            {
                for (int i = 0; cnt != lblLines.Count() - 24; i++)
                {
                    if (lbl1.Text[i] == '\n') cnt++;
                    y=i + 1;
                }
                lbl1.Text = lbl1.Text.Substring(y);
            }
            lblLines = lbl1.Text.Split('\r');

            // Each line is 16 pixels high. The initial two-line screen gives -10 + 32 = 22, which
            // is the box's designer position next to the first ">>".
            txtCMD.Top = -10 + 16 * lblLines.Count();
        }
        private void txtCMD_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The command is recorded before it runs, with type 1, so a later load replays it
                // through docmd.
                frmm.cmdtypelist.Add(1);
                frmm.cmdstrlist.Add(txtCMD.Text);
                frmm.cmdidlist.Add(frmm.ComputerCmdId);

                this.docmd(txtCMD.Text);
            }

        }
        private void dotab(string input)
        {
            lbl1.Text += input;
            string input2 = input.ToLower();
            string prefix;
            int cmd_found_cnt = 0;
            for (int i = 0; i < lstCommandList.Items.Count; i++)
            {
                string item = lstCommandList.Items[i].ToString();
                // prefix is null when the item is shorter than the input, so such an item never
                // matches. An empty input matches every item.
                prefix = item.Length >= input2.Length ? item.Substring(0, input2.Length) : null;
                if (input2 == prefix)
                {
                    // Matches are laid out five per row. Matches 0 and 5 start a new line, and the
                    // others follow after three spaces.
                    if (cmd_found_cnt % 5 == 0)
                    {
                        lbl1.Text += "\r\n";
                        lbl1.Text += lstCommandList.Items[i].ToString();
                    }
                    else
                    {
                        lbl1.Text += "   " + lstCommandList.Items[i].ToString();
                    }
                    cmd_found_cnt++;
                }
            }
            lbl1.Text += "\r\n";
            if (cmd_found_cnt == 0) lbl1.Text += "No match found!\r\n";
            lbl1.Text += ">>";
            string[] lblLines = lbl1.Text.Split('\r');
            int cnt = 0;
            int y = 0;
            if (lblLines.Count() > 24)
            {
                for (int i = 0; cnt != lblLines.Count() - 24; i++)
                {
                    if (lbl1.Text[i] == '\n') cnt++;
                    y = i + 1;
                }
                lbl1.Text = lbl1.Text.Substring(y);
            }
            // This uses the same 24-line trim and input-box placement as docmd.
            string[] keptLines = lbl1.Text.Split('\r');
            txtCMD.Top = -10 + 16 * keptLines.Count();
        }
        private void txtCMD_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Searches backward for the previous entry with this computer's id. If none
                // exists, the text and cursor stay unchanged.
                for (int i = cmd_index - 1; i >= 0; i--)
                {
                    if (frmm.cmdidlist[i] == frmm.ComputerCmdId)
                    {
                        txtCMD.Text = frmm.cmdstrlist[i];
                        cmd_index = i;
                        break;
                    }

                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Searches forward past cmd_index. At the newest matching entry nothing changes,
                // and the box keeps its text.
                for (int i = cmd_index + 1; i < frmm.cmdidlist.Count; i++)
                {
                    if (frmm.cmdidlist[i] == frmm.ComputerCmdId)
                    {
                        txtCMD.Text = frmm.cmdstrlist[i];
                        cmd_index = i;
                        break;
                    }

                }

            }
            else if (e.KeyCode == Keys.Tab)
            {

                // Type 2 marks a completion request, so replay on load sends it to dotab rather
                // than docmd.
                frmm.cmdtypelist.Add(2);
                frmm.cmdstrlist.Add(txtCMD.Text);
                frmm.cmdidlist.Add(frmm.ComputerCmdId);
                dotab(txtCMD.Text);
            }
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

    }
}
