/*
 * Runs the network editor. Devices are dragged from two palette images onto the form, and each
 * becomes a PictureBox named PicB plus an ID, with a row of small port boxes named Conn ID_port
 * below it. Connections are lines values kept in the adj lists of both endpoints; isconnected
 * marks used ports and pbag holds each device's properties for the grid. Mouse handlers set modes
 * and drag state, while the timer and form events call frefreshline to move ports and redraw all
 * wires into a fresh bitmap. Save and Open round-trip devices, connections and command history
 * through an XML DataSet, and tsmCommand walks the graph with DFS before opening the command
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace NetworkSimulator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// ID of the device that tsmCommand last opened a command window for; it is set just before
        /// the dialog is shown.
        /// </summary>
        public int ComputerCmdId;

        /// <summary>
        /// Port count that marks a device as a switch; computers get 4, and isSwitch compares
        /// intctrlallowcon against this.
        /// </summary>
        private const int SwitchConnections = 16;

        /// <summary>
        /// Times redraws: frefreshline skips any call other than "ALL" that comes within 100 ms of
        /// the last redraw, and restarts it when it does draw.
        /// </summary>
        System.Diagnostics.Stopwatch stw1 = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Maps the names of controls made at run time (the PicB and Conn ones) to the controls.
        /// Every lookup by name goes through here, so a control absent from it counts as not
        /// existing.
        /// </summary>
        Dictionary<string, Control> ctrlDict = new Dictionary<string, Control>();

        /// <summary>
        /// Scratch slots used while fMakeNewComputer builds a device and its ports; later code
        /// finds those controls through ctrlDict, not through this array.
        /// </summary>
        PictureBox[] picB;

        /// <summary>
        /// Name of the selected device (PicB plus ID), shown with a light blue background; null
        /// when nothing is selected.
        /// </summary>
        string lastimgmoved;

        /// <summary>
        /// First and second device names of a pending connect or disconnect; both are reset to null
        /// once a pair is handled.
        /// </summary>
        string strcontrol1;
        string strcontrol2;

        /// <summary>
        /// Set by the connect and disconnect commands; each stays on until one pair of devices has
        /// been clicked.
        /// </summary>
        bool connectionmode;
        bool disconmode;

        /// <summary>
        /// Dragging is true while the button is held on a dragged image. DurDragging stays true
        /// after release until timer1 runs one full refresh.
        /// </summary>
        bool Dragging;
        bool DurDragging;

        /// <summary>
        /// Negated position of the mouse within the grabbed control, so offsetting the cursor by it
        /// keeps the grab point under the cursor. Example: grabbing at (10, 20) with the cursor at
        /// client (300, 200) puts the control at (290, 180).
        /// </summary>
        int mousex;
        int mousey;

        /// <summary>
        /// Filled by DFS with the IP of each computer reachable from the chosen one.
        /// </summary>
        public List<string> iplist = new List<string>();
        /// <summary>
        /// Command history as three parallel lists indexed alike: text, device ID and type. Save
        /// writes one row per index, and Open appends the rows back in order.
        /// </summary>
        public List<string> cmdstrlist = new List<string>();
        public List<int> cmdidlist = new List<int>();
        public List<int> cmdtypelist = new List<int>();
        /// <summary>
        /// Per device ID, the connections touching that device. Each connection is added to both
        /// endpoints' lists, so removal must take it out of both, and drawing and saving use only
        /// the copy where indj1 equals the list index.
        /// </summary>
        List<lines>[] adj = new List<lines>[1000];
        /// <summary>
        /// Marks device IDs already entered by DFS; tsmCommand clears it before each walk.
        /// </summary>
        private bool[] visited = new bool[1000];

        /// <summary>
        /// Port use by device ID and port index; 32 columns cover the 16 ports of a switch.
        /// </summary>
        bool[,] isconnected = new bool[1000, 32];
        /// <summary>
        /// Port count for each device ID: 4 for a computer, 16 for a switch and 0 for an ID never
        /// created.
        /// </summary>
        int[] intctrlallowcon = new int[1000];


        /// <summary>
        /// Property tables shown in propertyGrid1, one per device ID; LAN is kept equal to the size
        /// of that device's adj list.
        /// </summary>
        Flobbster.Windows.Forms.PropertyTable[] pbag = new Flobbster.Windows.Forms.PropertyTable[1000];
        /// <summary>
        /// Highest device ID in use; new devices take the next one, and loops over devices run up
        /// to and including it.
        /// </summary>
        int countofimages = 0;
        /// <summary>
        /// Counts the connections made, so each one gets the next of nine colours.
        /// </summary>
        int clrswitcher = 0;

        public frmMain()
        {
            InitializeComponent();
            picB = new PictureBox[1000];
            // Every adj list is created up front, so later code can read adj[i].Count for any ID
            // without a null check.
            for (int i = 0; i < 1000; i++)
            {
                adj[i] = new List<lines>();
            }
            // Starts the stopwatch that the throttle in frefreshline reads.
            stw1.Start();
        }

        /// <summary>
        /// Leaves the editor outside connect and disconnect mode, with no pending device.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            connectionmode = false;
            disconmode = false;
            strcontrol1 = null;
            strcontrol2 = null;
        }
        private void P_MouseDown(object sender, EventArgs e, int ID)
        {
        }
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A device is a switch exactly when it was given SwitchConnections ports, which
        /// fMakeNewComputer does for the IP value "Swch".
        /// </summary>
        private bool isSwitch(int id)
        {
            return intctrlallowcon[id] == SwitchConnections;
        }

        /// <summary>
        /// Starts a drag of the computer palette image and clips the cursor to a rectangle that
        /// starts at the grab offset, so the image's top-left cannot go left of or above the client
        /// origin. Example: grabbing 10 right and 20 down from the corner holds the cursor at
        /// client x of at least 10 and y of at least 20.
        /// </summary>
        private void picCom_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Dragging = true;
                this.DurDragging = true;
                this.mousex = -e.X;
                this.mousey = -e.Y;

                int x = this.PointToClient(Cursor.Position).X - picCom.Location.X;
                int y = this.PointToClient(Cursor.Position).Y - picCom.Location.Y;
                int wdth = this.ClientSize.Width - (picCom.Width - x);
                int hght = this.ClientSize.Height - (picCom.Height - y);
                Cursor.Clip = this.RectangleToScreen(new Rectangle(x, y, wdth, hght));
                picCom.Invalidate();
            }
        }

        /// <summary>
        /// Moves the palette image with the cursor and asks for a redraw, which the 100 ms throttle
        /// may skip.
        /// </summary>
        private void picCom_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Dragging)
            {
                Point tempEndPoint = this.PointToClient(Cursor.Position);
                tempEndPoint.Offset(this.mousex, this.mousey);
                picCom.Location = tempEndPoint;
                frefreshline("");
            }
        }

        private void picCom_MouseUp(object sender, MouseEventArgs e)
        {
            if (picCom.Left > 120)
            {
                fMakeNewComputer(picCom.Left, picCom.Top, 0, 0, "Write Here Your Aditional Info", "192.168.1." + (countofimages + 1).ToString(), countofimages + 1);
            }
            picCom.Top = PICTMP.Top;
            picCom.Left = PICTMP.Left;

            if (this.Dragging)
            {
                this.Dragging = false;
                Cursor.Clip = Rectangle.Empty;
                picCom.Invalidate();
            }
        }

        /// <summary>
        /// Handles a press on a placed device. It selects the device, shows its properties and
        /// moves the highlight from the previous selection. On the left button it advances any
        /// connect or disconnect in progress and begins a drag; on the right button it opens the
        /// context menu.
        /// </summary>
        private void PicEvent_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox sender1 = (PictureBox)sender;
            // Device names are PicB followed by the ID, so dropping the first four characters
            // gives the index into pbag; for example, PicB7 gives 7.
            int idx = Convert.ToInt32(sender1.Name.Substring(4));
            propertyGrid1.SelectedObject = pbag[idx];
            if (lastimgmoved != null)
                GetControlByName(lastimgmoved).BackColor = Color.Transparent;
            lastimgmoved = sender1.Name;
            PicEvent.Location = sender1.Location;
            sender1.BackColor = Color.LightBlue;

            switch (e.Button)
            {
                case MouseButtons.Left:
                    // In connect mode the first click stores a device and the second joins the
                    // two. The connect command copies the current selection into strcontrol1, so
                    // one click on another device is enough when something is already selected.
                    // Clicking the same device twice makes fMakeNewConnection return at once, yet
                    // the mode still ends.
                    if (connectionmode)
                    {
                        if (strcontrol1 == null)
                        {
                            strcontrol1 = sender1.Name;
                        }
                        else
                        {
                            strcontrol2 = sender1.Name;
                            fMakeNewConnection(strcontrol1, strcontrol2);
                            propertyGrid1.SelectedObject = pbag[idx];
                            strcontrol1 = null;
                            strcontrol2 = null;
                            connectionmode = false;
                        }
                    }

                    // In disconnect mode, a click on the device already stored keeps it as the
                    // first, so only a click on a different device completes the pair.
                    if (disconmode)
                    {
                        if (strcontrol1 == null || sender1.Name == strcontrol1)
                        {
                            strcontrol1 = sender1.Name;
                        }
                        else
                        {
                            strcontrol2 = sender1.Name;
                            // Each list holds at most one copy of a given connection, and break
                            // stops the foreach right after Remove changes the list. Every list
                            // therefore loses its copy once, and enumeration never resumes over a
                            // changed list.
                            for (int i = 0; i < countofimages + 1; i++)
                                foreach (lines ln in adj[i])
                                    if ((ln.controlp1 == strcontrol1 && ln.controlp2 == strcontrol2) || (ln.controlp2 == strcontrol1 && ln.controlp1 == strcontrol2))
                                    {
                                        isconnected[ln.indj1, ln.indi1] = false;
                                        isconnected[ln.indj2, ln.indi2] = false;
                                        adj[i].Remove(ln);

                                        // Both counts are reset after each removal, so once the
                                        // second copy is gone both show the final sizes.
                                        pbag[ln.indj1]["LAN"] = adj[ln.indj1].Count;
                                        pbag[ln.indj2]["LAN"] = adj[ln.indj2].Count;
                                        break;
                                    }
                            // As with a connection, the mode ends after one pair, so later clicks
                            // unlink nothing.
                            strcontrol1 = null;
                            strcontrol2 = null;
                            disconmode = false;
                        }
                    }


                    // Same drag start as for the palette image: the grab offset is stored and the
                    // cursor is clipped so the device's top-left stays at or beyond the client
                    // origin.
                    if (e.Button == MouseButtons.Left)
                    {
                        this.Dragging = true;
                        this.DurDragging = true;
                        this.mousex = -e.X;
                        this.mousey = -e.Y;

                        int x = this.PointToClient(Cursor.Position).X - sender1.Location.X;
                        int y = this.PointToClient(Cursor.Position).Y - sender1.Location.Y;
                        int wdth = this.ClientSize.Width - (sender1.Width - x);
                        int hght = this.ClientSize.Height - (sender1.Height - y);
                        Cursor.Clip = this.RectangleToScreen(new Rectangle(x, y, wdth, hght));
                        sender1.Invalidate();
                    }
                    break;
                case MouseButtons.Right:
                    // A right click opens cms1 (Connect, Remove, Command) at the cursor, acting on
                    // the device just selected above.
                    cms1.Show(Cursor.Position.X, Cursor.Position.Y);
                    break;
                case MouseButtons.Middle:
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Drags the device. Passing its name to frefreshline moves its ports along with it
        /// whenever the throttle lets the call through.
        /// </summary>
        private void PicEvent_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox sender1 = (PictureBox)sender;
            if (this.Dragging)
            {
                Point tempEndPoint = this.PointToClient(Cursor.Position);
                tempEndPoint.Offset(this.mousex, this.mousey);
                sender1.Location = tempEndPoint;
                frefreshline(sender1.Name);
            }


        }

        /// <summary>
        /// Ends a drag and frees the cursor. DurDragging stays set, so timer1's first tick after
        /// release runs a full refresh.
        /// </summary>
        private void PicEvent_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox sender1 = (PictureBox)sender;

            stw1.Reset();
            stw1.Start();
            frefreshline(sender1.Name);

            if (this.Dragging)
            {
                this.Dragging = false;
                Cursor.Clip = Rectangle.Empty;
                sender1.Invalidate();

                stw1.Reset();
                stw1.Start();
                frefreshline(sender1.Name);
            }
        }

        /// <summary>
        /// Deletes the selected device, its port boxes and every connection touching it, then
        /// clears the selection and any pending mode. With nothing selected it does nothing.
        /// </summary>
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            // remove element
            if (lastimgmoved == null) return;
            int ind = Convert.ToInt32(lastimgmoved.Substring(4));
            // Each control is taken off the form and disposed through a ctrlDict lookup, and only
            // then dropped from ctrlDict, since the lookup needs the entry.
            Controls.Remove(GetControlByName(lastimgmoved));
            GetControlByName(lastimgmoved).Dispose();
            ctrlDict.Remove(lastimgmoved);
            for (int j = 0; j < intctrlallowcon[ind]; j++)
            {
                Controls.Remove(GetControlByName("Conn" + Convert.ToString(ind) + "_" + Convert.ToString(j)));
                GetControlByName("Conn" + Convert.ToString(ind) + "_" + Convert.ToString(j)).Dispose();
                ctrlDict.Remove("Conn" + Convert.ToString(ind) + "_" + Convert.ToString(j));
            }
            // A connection matches if either device name is the removed one, and j-- after Remove
            // keeps the index on the entry that slid into place. The device's own list and each
            // neighbour's list lose their copies here, so the ports freed on the neighbours become
            // usable again.
            for (int i = 0; i < countofimages + 1; i++)
                for (int j = 0; j < adj[i].Count; j++)
                    if (lastimgmoved == adj[i][j].controlp1 || lastimgmoved == adj[i][j].controlp2)
                    {
                        isconnected[adj[i][j].indj1, adj[i][j].indi1] = false;
                        isconnected[adj[i][j].indj2, adj[i][j].indi2] = false;
                        int tmpi1 = adj[i][j].indj1;
                        int tmpi2 = adj[i][j].indj2;
                        adj[i].Remove(adj[i][j]);
                        pbag[tmpi1]["LAN"] = adj[tmpi1].Count;
                        pbag[tmpi2]["LAN"] = adj[tmpi2].Count;
                        j--;
                    }
            frefreshline("");
            strcontrol1 = lastimgmoved = strcontrol2 = null;
            connectionmode = disconmode = false;
            propertyGrid1.SelectedObject = null;
        }


        /// <summary>
        /// Returns null for any name not in ctrlDict, which covers removed devices and unused IDs.
        /// </summary>
        private Control GetControlByName(string Name)
        {
            if (ctrlDict.ContainsKey(Name))
                return ctrlDict[Name];
            else
                return null;
        }


        /// <summary>
        /// The context menu's Remove acts on the selected device, the same as the toolbar button.
        /// </summary>
        private void cmsRemove_Click(object sender, EventArgs e)
        {
            tsbRemove_Click(null, null);
        }

        /// <summary>
        /// Enters connect mode with the current selection, if any, as the first device;
        /// PicEvent_MouseDown handles the clicks that complete it.
        /// </summary>
        private void tsbConnection_Click(object sender, EventArgs e)
        {
            connectionmode = true;
            strcontrol1 = lastimgmoved;
        }

        /// <summary>
        /// One wire between two ports. control1 and control2 are port names (Conn ID_port),
        /// controlp1 and controlp2 are device names, indj1 and indj2 are device IDs, and indi1 and
        /// indi2 are port indexes; the same value is stored in both endpoints' adj lists.
        /// </summary>
        public struct lines
        {
            public string control1;
            public string control2;
            public string controlp1;
            public string controlp2;
            public int indi1;
            public int indj1;
            public int indi2;
            public int indj2;
            public Color clr;
        }



        /// <summary>
        /// Repositions port boxes and redraws every wire. "ALL" repositions the ports of all
        /// devices and is never throttled; a device name repositions only that device's ports; an
        /// empty string only redraws. Every call except "ALL" returns early if less than 100 ms has
        /// passed since the last redraw.
        /// </summary>
        public void frefreshline(string lnsname)
        {
            if (lnsname == "ALL")
            {

                // The scan starts at ID 1 and skips IDs with no device, such as gaps left by
                // removed devices.
                for (int i = 1; i < countofimages + 1; i++)
                {
                    Control tmp = GetControlByName("PicB" + Convert.ToString(i));
                    if (tmp == null)
                        continue;
                    for (int j = 0; j < intctrlallowcon[i]; j++)
                    {
                        Control tmp2 = GetControlByName("Conn" + Convert.ToString(i) + "_" + Convert.ToString(j));
                        if (tmp2 == null)
                            continue;
                        // Port j sits 9 pixels right of port j - 1 and 3 pixels below the device.
                        // For example, port 2 of a device at (200, 100) with height 65 goes to
                        // (218, 168).
                        tmp2.Left = tmp.Left + j * 9;
                        tmp2.Top = tmp.Top + tmp.Height + 3;
                    }
                }
            }

            // Keeps the property grid above the devices and ports added at run time, each of which
            // is brought to the front when made.
            propertyGrid1.BringToFront();

            if (lnsname != "ALL")
                if (stw1.ElapsedMilliseconds < 100)
                    return;
            stw1.Reset();
            stw1.Start();

            // Only names longer than four characters carry an ID, so an empty string skips this
            // step.
            if (lnsname.Length > 4)
            {
                int idx = Convert.ToInt32(lnsname.Substring(4));
                Control tmp = GetControlByName("PicB" + Convert.ToString(idx));
                for (int j = 0; j < intctrlallowcon[idx]; j++)
                {
                    Control tmp2 = GetControlByName("Conn" + Convert.ToString(idx) + "_" + Convert.ToString(j));
                    tmp2.Left = tmp.Left + j * 9;
                    tmp2.Top = tmp.Top + tmp.Height + 3;
                }
            }

            // The wires are drawn into a new bitmap the size of the draw area, cleared to the
            // form's background colour.
            Image img = new Bitmap(pcbDrawArea.Width, pcbDrawArea.Height);
            Graphics gr = Graphics.FromImage(img);
            Pen pen = new Pen(Color.DarkBlue);
            gr.Clear(this.BackColor);

            for (int i = 1; i < countofimages + 1; i++)
            {
                if (adj[i].Count == 0) continue;
                foreach (lines ln in adj[i])
                {
                    int cntj1 = ln.indi1;
                    int cntj2 = ln.indi2;
                    // Each wire sits in two lists, so drawing only the copy held by its first
                    // device draws it once.
                    if (ln.indj1 != i) continue;
                    pen.Color = ln.clr;
                    // Wires run between port centres; control1 is the first device's port.
                    int tmpx1 = GetControlByName(ln.control1).Left + GetControlByName(ln.control1).Width / 2;
                    int tmpy1 = GetControlByName(ln.control1).Top + GetControlByName(ln.control1).Height / 2;
                    int tmpx2 = GetControlByName(ln.control2).Left + GetControlByName(ln.control2).Width / 2;
                    int tmpy2 = GetControlByName(ln.control2).Top + GetControlByName(ln.control2).Height / 2;
                    int tmppg1 = GetControlByName(ln.controlp1).Height;
                    int tmppg2 = GetControlByName(ln.controlp2).Height;
                    int midy = (tmpy1 + tmpy2) / 2;

                    // After this swap, point 1 is the upper port and cntj1 its port index, so the
                    // routing offset always comes from the upper end.
                    if (tmpy1 > tmpy2)
                    {
                        int tmp = tmpy1; tmpy1 = tmpy2; tmpy2 = tmp;
                        tmp = tmpx1; tmpx1 = tmpx2; tmpx2 = tmp;
                        cntj1 = cntj2;
                    }

                    // Each wire leaves the lower port downward by mcnt, steps left by mcnt, rises
                    // to midy, runs across and joins midy to the upper port, so wires on different
                    // port indexes take different routes. Example: upper centre (100, 50) on port
                    // 0 and lower centre (300, 250) give mcnt 20 and midy 130. The segments then
                    // run down to (300, 270), left to (280, 270), up to (280, 130), across to
                    // (100, 130) and up to (100, 50).
                    int mcnt = (cntj1 + 1) * 20;
                    midy -= mcnt;
                    gr.DrawLine(pen, tmpx2, tmpy2 + mcnt, tmpx2, tmpy2);
                    gr.DrawLine(pen, tmpx2, tmpy2 + mcnt, tmpx2 - mcnt, tmpy2 + mcnt);
                    gr.DrawLine(pen, tmpx2 - mcnt, midy, tmpx2 - mcnt, tmpy2 + mcnt);
                    gr.DrawLine(pen, tmpx2 - mcnt, midy, tmpx1, midy);
                    gr.DrawLine(pen, tmpx1, tmpy1, tmpx1, midy);



                }
            }
            gr.Dispose();
            pen.Dispose();

            // Replacing the Image swaps in the new bitmap as one step, so a half-drawn frame is
            // never shown. The bitmap it replaces is released.
            Image oldimg = pcbDrawArea.Image;
            pcbDrawArea.Image = img;
            if (oldimg != null) oldimg.Dispose();
        }

        /// <summary>
        /// Joins two devices through their first free ports. For the first free port i on the first
        /// device, the j loop finds the second device's first free port and connects them; pushing
        /// i past the port count and breaking then ends both loops, so at most one wire is made.
        /// Example: if port 0 of PicB1 is used and port 0 of PicB2 is free, Conn1_1 joins Conn2_0.
        /// If either device has no free port, nothing happens.
        /// </summary>
        public void fMakeNewConnection(string control1, string control2)
        {
            if (control1 == control2) return;


            int tmpi1 = Convert.ToInt32(control1.Substring(4));
            int tmpi2 = Convert.ToInt32(control2.Substring(4));

            for (int i = 0; i < intctrlallowcon[tmpi1]; i++)
            {
                for (int j = 0; j < intctrlallowcon[tmpi2]; j++)
                {
                    if (isconnected[tmpi1, i] || isconnected[tmpi2, j]) continue;
                    fMakeNewConnection2("Conn" + Convert.ToString(tmpi1) + "_" + Convert.ToString(i), "Conn" + Convert.ToString(tmpi2) + "_" + Convert.ToString(j));
                    i += intctrlallowcon[tmpi1];
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a wire from two port names, as passed by fMakeNewConnection or read from a file
        /// by Open. Splitting the name after the Conn prefix gives the ID and port; for example,
        /// Conn12_3 gives ID 12 and port 3. It marks both ports used, adds the wire to both
        /// endpoints' adj lists, recounts LAN for both and requests a redraw.
        /// </summary>
        public void fMakeNewConnection2(string control1, string control2)
        {
            lines tmpln = new lines();
            //  Conn([0-9]+)_([0-9]+)
            string[] idport1 = control1.Substring(4).Split('_');
            int tmpi1 = Convert.ToInt32(idport1[0]);

            string[] idport2 = control2.Substring(4).Split('_');
            int tmpi2 = Convert.ToInt32(idport2[0]);

            int tmpi1j = Convert.ToInt32(idport1[1]);
            int tmpi2j = Convert.ToInt32(idport2[1]);

            tmpln.control1 = control1;
            tmpln.control2 = control2;
            tmpln.controlp1 = "PicB" + Convert.ToString(tmpi1);
            tmpln.controlp2 = "PicB" + Convert.ToString(tmpi2);
            tmpln.indi1 = tmpi1j;
            tmpln.indj1 = tmpi1;
            tmpln.indi2 = tmpi2j;
            tmpln.indj2 = tmpi2;

            // Colours cycle through nine entries by the number of wires made so far, so the tenth
            // wire gets DarkBlue again.
            switch (clrswitcher % 9)
            {
                case (0):
                    tmpln.clr = Color.DarkBlue;
                    break;
                case (1):
                    tmpln.clr = Color.DarkCyan;
                    break;
                case (2):
                    tmpln.clr = Color.DarkGoldenrod;
                    break;
                case (3):
                    tmpln.clr = Color.DarkGreen;
                    break;
                case (4):
                    tmpln.clr = Color.DeepPink;
                    break;
                case (5):
                    tmpln.clr = Color.DarkRed;
                    break;
                case (6):
                    tmpln.clr = Color.DarkOrange;
                    break;
                case (7):
                    tmpln.clr = Color.DarkViolet;
                    break;
                case (8):
                    tmpln.clr = Color.DarkOrchid;
                    break;
                default:
                    tmpln.clr = Color.Black;
                    break;
            }

            clrswitcher++;

            isconnected[tmpi1, tmpi1j] = true;
            isconnected[tmpi2, tmpi2j] = true;
            adj[tmpi1].Add(tmpln);
            adj[tmpi2].Add(tmpln);
            pbag[tmpi1]["LAN"] = adj[tmpi1].Count;
            pbag[tmpi2]["LAN"] = adj[tmpi2].Count;
            frefreshline("");
        }

        private void cmsConnect_Click(object sender, EventArgs e)
        {
            connectionmode = true;
            strcontrol1 = lastimgmoved;
        }

        /// <summary>
        /// Enters disconnect mode with the current selection as the first device.
        /// </summary>
        private void tsbConRemove_Click(object sender, EventArgs e)
        {
            disconmode = true;
            strcontrol1 = lastimgmoved;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to every port box, so a click removes the wire on that port. Each list gives up
        /// at most its first matching wire, with break ending the foreach right after the list
        /// changes, so both endpoint copies go.
        /// </summary>
        private void picEvent2_Click(object sender, EventArgs e)
        {
            PictureBox sender1 = (PictureBox)sender;
            for (int i = 0; i < countofimages + 1; i++)
                foreach (lines ln in adj[i])
                    if (sender1.Name == ln.control1 || sender1.Name == ln.control2)
                    {
                        isconnected[ln.indj1, ln.indi1] = false;
                        isconnected[ln.indj2, ln.indi2] = false;
                        adj[i].Remove(ln);
                        pbag[ln.indj1]["LAN"] = adj[ln.indj1].Count;
                        pbag[ln.indj2]["LAN"] = adj[ln.indj2].Count;
                        frefreshline("");
                        break;
                    }
        }

        /// <summary>
        /// Opens the command window for the selected computer and refuses switches. For a computer,
        /// DFS collects the IPs of all computers reachable through wires and switches, and the
        /// selected ID is stored in ComputerCmdId before the modal dialog opens.
        /// </summary>
        private void tsmCommand_Click(object sender, EventArgs e)
        {
            frmCMD tmpfrm = new frmCMD(this);
            iplist.Clear();
            // visited and iplist are reset so each walk starts fresh.
            for (int i = 0; i < 1000; i++) visited[i] = false;
            int id = Convert.ToInt32(lastimgmoved.Substring(4));
            if (isSwitch(id))
            {
                MessageBox.Show("Command line is Disabled for switches. Use a connected computer instead.", "Network Simulator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DFS(id);
            // DFS added this computer's address first; it is moved to the end, where ipconfig reads it.
            iplist.Remove(pbag[id]["IP"].ToString());
            iplist.Add(pbag[id]["IP"].ToString());
            this.ComputerCmdId = id;
            tmpfrm.ShowDialog();
        }

        /// <summary>
        /// Recursive depth-first walk over adj from id. Switches are passed through without adding
        /// an IP, since they have no IP property. Each wire is followed to its other end through
        /// indj1 or indj2, and visited stops cycles; for example, with A linked to a switch, the
        /// switch to B, and A directly to B, B is still added once.
        /// </summary>
        public void DFS(int id)
        {
            if (!isSwitch(id))
                iplist.Add(pbag[id]["IP"].ToString());
            visited[id] = true;
            foreach (lines ln in adj[id])
            {
                if (ln.indj1 == id)
                {
                    if (!visited[ln.indj2]) DFS(ln.indj2);
                }
                else if (ln.indj2 == id)
                {
                    if (!visited[ln.indj1]) DFS(ln.indj1);
                }
            }
        }


        /// <summary>
        /// Double-clicking a device ends any drag its first click started, then opens its command
        /// window. The press before it has already made the device the selection that tsmCommand
        /// uses.
        /// </summary>
        private void picEvent3_DoubleClick(object sender, EventArgs e)
        {
            PictureBox sender1 = (PictureBox)sender;
            if (this.Dragging)
            {
                this.Dragging = false;
                Cursor.Clip = Rectangle.Empty;
                sender1.Invalidate();
                frefreshline(sender1.Name);
            }
            tsmCommand_Click(null, null);
        }

        /// <summary>
        /// Creates one device with the given ID: its port boxes, its image control and its property
        /// table. IP "Swch" makes a switch with 16 ports and no IP property; any other value makes
        /// a computer with 4 ports and that IP. countofimages is raised to ID when ID is higher, so
        /// devices made later get IDs above every loaded one.
        /// </summary>
        public void fMakeNewComputer(int Left, int Top, int LAN, int Wifi, string Details, string IP, int ID)
        {
            if (ID > countofimages)
                countofimages = ID;

            intctrlallowcon[ID] = 4;
            if (IP == "Swch")
                intctrlallowcon[ID] = SwitchConnections;
            // Ports are 7 by 7 black boxes, 9 pixels apart, placed below the device by the
            // computer image's height.
            for (int i = 0; i < intctrlallowcon[ID]; i++)
            {
                picB[i] = new PictureBox();
                picB[i].Width = 7; picB[i].Height = 7;
                picB[i].BackColor = System.Drawing.Color.Black;
                picB[i].Left = Left + i * 9;
                picB[i].Top = Top + picCom.Height + 3;
                picB[i].Name = "Conn" + Convert.ToString(ID) + "_"
                    + Convert.ToString(i);
                // A click on a port removes its wire through picEvent2_Click.
                picB[i].Click += new EventHandler(picEvent2_Click);
                ctrlDict[picB[i].Name] = picB[i];
                this.Controls.Add(picB[i]);
                picB[i].BringToFront();
            }
            picB[ID] = new PictureBox();
            picB[ID].Left = Left;
            picB[ID].Top = Top;
            if (isSwitch(ID))
            {
                picB[ID].Width = picSwitch.Width;
                picB[ID].Height = picSwitch.Height;
                picB[ID].Image = picSwitch.Image;
                picB[ID].Name = "PicB" + Convert.ToString(ID);
            }
            else
            {
                picB[ID].Image = this.picCom.Image;
                picB[ID].Width = this.picCom.Width;
                picB[ID].Height = this.picCom.Height;
                picB[ID].Name = "PicB" + Convert.ToString(ID);
            }
            // Placed devices share the drag, select and command handlers, which find each device's
            // ID from its name.
            picB[ID].MouseDown += new MouseEventHandler(PicEvent_MouseDown);
            picB[ID].MouseMove += new MouseEventHandler(PicEvent_MouseMove);
            picB[ID].MouseUp += new MouseEventHandler(PicEvent_MouseUp);
            picB[ID].DoubleClick += new EventHandler(picEvent3_DoubleClick);
            ctrlDict[picB[ID].Name] = picB[ID];
            this.Controls.Add(picB[ID]);
            picB[ID].BringToFront();

            // LAN starts at 0 and is then kept in step with the adj list by each connect and
            // disconnect.
            pbag[ID] = new Flobbster.Windows.Forms.PropertyTable();
            pbag[ID].Properties.Add(new Flobbster.Windows.Forms.PropertySpec("Wifi", typeof(long), null, "Count Of Wifi Connection.",
                0));
            pbag[ID]["Wifi"] = Wifi;
            pbag[ID].Properties.Add(new Flobbster.Windows.Forms.PropertySpec("LAN", typeof(long), null, "Count Of LAN Connection.",
                0));
            pbag[ID]["LAN"] = 0;
            pbag[ID].Properties.Add(new Flobbster.Windows.Forms.PropertySpec("Details", typeof(string), null, "Additional Informations.",
                "Write Here Your Aditional Info"));

            pbag[ID]["Details"] = Details;
            if (!isSwitch(ID))
            {
                pbag[ID].Properties.Add(new Flobbster.Windows.Forms.PropertySpec("IP", typeof(string), null, "IP.",
                    "Use Here For Changing IP"));
                pbag[ID]["IP"] = IP;
            }
        }

        /// <summary>
        /// Writes the board as an XML DataSet with schema, holding one row per existing device, one
        /// per wire and one per history entry. Switches are stored with IP "Swch", which Open
        /// passes back to fMakeNewComputer to make a switch again.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Network Simulator Files|*.nsf";
            // A cancelled dialog keeps the last file name, so only OK saves.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataTable dt1 = new DataTable();
                dt1.TableName = "tblComputer";
                dt1.Columns.Add("Left", typeof(int));
                dt1.Columns.Add("Top", typeof(int));
                dt1.Columns.Add("Wifi", typeof(int));
                dt1.Columns.Add("LAN", typeof(int));
                dt1.Columns.Add("Details", typeof(string));
                dt1.Columns.Add("IP", typeof(string));
                dt1.Columns.Add("ID", typeof(int));
                DataSet gds = new DataSet();
                // IDs without a device control are skipped, so gaps left by removed devices are
                // not saved.
                for (int i = 0; i < countofimages + 1; i++)
                {
                    if (GetControlByName("PicB" + Convert.ToString(i)) != null)
                    {
                        DataRow tblDtRow = dt1.NewRow();
                        tblDtRow["Left"] = GetControlByName("PicB" + Convert.ToString(i)).Left;
                        tblDtRow["Top"] = GetControlByName("PicB" + Convert.ToString(i)).Top;
                        tblDtRow["Wifi"] = pbag[i]["Wifi"];
                        tblDtRow["LAN"] = pbag[i]["LAN"];
                        tblDtRow["Details"] = pbag[i]["Details"];
                        if (isSwitch(i))
                            tblDtRow["IP"] = "Swch";
                        else
                            tblDtRow["IP"] = pbag[i]["IP"];
                        tblDtRow["ID"] = i;
                        dt1.Rows.Add(tblDtRow);
                    }
                }

                DataTable dt2 = new DataTable();
                dt2.TableName = "tblConnections";

                dt2.Columns.Add("Control1", typeof(string));
                dt2.Columns.Add("Control2", typeof(string));

                for (int i = 0; i < countofimages + 1; i++)
                    for (int j = 0; j < adj[i].Count; j++)
                    {
                        // Saving only the copy in the first device's list writes each wire once;
                        // Open would otherwise create it twice.
                        if (adj[i][j].indj1 != i) continue;
                        DataRow tblDtRow = dt2.NewRow();
                        tblDtRow["Control1"] = adj[i][j].control1;
                        tblDtRow["Control2"] = adj[i][j].control2;
                        dt2.Rows.Add(tblDtRow);
                    }

                DataTable dt3 = new DataTable();
                dt3.TableName = "tblCommandHistory";

                dt3.Columns.Add("CMD", typeof(string));
                dt3.Columns.Add("Type", typeof(int));
                dt3.Columns.Add("ID", typeof(int));

                for (int j = 0; j < cmdidlist.Count; j++)
                {
                    DataRow tblDtRow = dt3.NewRow();
                    tblDtRow["ID"] = cmdidlist[j];
                    tblDtRow["CMD"] = cmdstrlist[j];
                    tblDtRow["Type"] = cmdtypelist[j];
                    dt3.Rows.Add(tblDtRow);
                }

                // Open reads the tables by position, so this order of computers, connections and
                // history must not change. The schema keeps empty tables in their places.
                gds.Tables.Add(dt1);
                gds.Tables.Add(dt2);
                gds.Tables.Add(dt3);
                gds.WriteXml(saveFileDialog1.FileName, XmlWriteMode.WriteSchema);

            }
        }

        /// <summary>
        /// Clears the board with tsbNew first, even if the dialog is then cancelled. Devices are
        /// made before wires because wire rows name ports that fMakeNewComputer creates and the
        /// redraw looks up. A missing table leaves its empty DataTable in place, so a file with
        /// only devices loads with no wires. Any exception shows one message, whatever loaded
        /// before it stays, and the final "ALL" refresh places and draws it.
        /// </summary>
        private void tsbOpen_Click(object sender, EventArgs e)
        {
            try
            {
                tsbNew_Click(null, null);
                openFileDialog1.Filter = "Network Simulator Files|*.nsf";
                bool opened = openFileDialog1.ShowDialog() == DialogResult.OK;

                DataSet gds = new DataSet();
                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                DataTable dt3 = new DataTable();
                // A cancelled dialog keeps the last file name, so only OK opens.
                if (opened)
                {
                    // DTD processing is refused and no resolver is set, so the reader fetches no
                    // external content.
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                    xmlSettings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(openFileDialog1.FileName, xmlSettings))
                        gds.ReadXml(xmlReader);
                    if (gds.Tables.Count > 0)
                        dt1 = gds.Tables[0];
                    if (gds.Tables.Count > 1)
                        dt2 = gds.Tables[1];
                    if (gds.Tables.Count > 2)
                        dt3 = gds.Tables[2];
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        int id1 = Convert.ToInt32(dt1.Rows[i]["ID"]);
                        int left1 = Convert.ToInt32(dt1.Rows[i]["Left"]);
                        int top1 = Convert.ToInt32(dt1.Rows[i]["Top"]);
                        int lan1 = Convert.ToInt32(dt1.Rows[i]["LAN"]);
                        int wifi1 = Convert.ToInt32(dt1.Rows[i]["Wifi"]);
                        string details1 = dt1.Rows[i]["Details"].ToString();
                        string ip1 = dt1.Rows[i]["IP"].ToString();
                        // IDs from the file are reused, which also advances countofimages past the
                        // highest one.
                        fMakeNewComputer(left1, top1, lan1, wifi1, details1, ip1, id1);
                    }

                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        string control1 = dt2.Rows[i]["Control1"].ToString();
                        string control2 = dt2.Rows[i]["Control2"].ToString();
                        fMakeNewConnection2(control1, control2);
                    }
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        string cmd1 = dt3.Rows[i]["CMD"].ToString();
                        int id1 = Convert.ToInt32(dt3.Rows[i]["ID"]);
                        int type = Convert.ToInt32(dt3.Rows[i]["Type"]);
                        cmdidlist.Add(id1);
                        cmdstrlist.Add(cmd1);
                        cmdtypelist.Add(type);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred during opening file. Make sure format of file is correct.", "Network Simulator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            frefreshline("ALL");
        }

        /// <summary>
        /// Resets the board. It removes and disposes every PicB and Conn control and clears the
        /// history, all wires and port marks, the colour counter, the selection, the modes and
        /// ctrlDict. countofimages, pbag and intctrlallowcon keep their values, so new devices
        /// continue numbering after the highest ID used.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            // i-- after RemoveAt revisits the index that the next control slid into.
            for (int i = 0; i < Controls.Count; i++)
            {
                Control tmpcontrol = Controls[i];
                if (tmpcontrol.Name.Length > 4 && tmpcontrol.Name.Substring(0, 4) == "PicB")
                {
                    this.Controls.RemoveAt(i);
                    tmpcontrol.Dispose();
                    i--;
                }
                else if (tmpcontrol.Name.Length > 4 && tmpcontrol.Name.Substring(0, 4) == "Conn")
                {
                    this.Controls.RemoveAt(i);
                    tmpcontrol.Dispose();
                    i--;
                }
            }

            cmdidlist.Clear();
            cmdstrlist.Clear();
            cmdtypelist.Clear();

            for (int i = 0; i < 1000; i++)
            {
                adj[i].Clear();
                for (int j = 0; j < 32; j++)
                    isconnected[i, j] = false;
            }
            frefreshline("");

            clrswitcher = 0;
            strcontrol1 = lastimgmoved = strcontrol2 = null;
            connectionmode = disconmode = false;
            propertyGrid1.SelectedObject = null;

            ctrlDict.Clear();
        }

        private void tsmNew_Click(object sender, EventArgs e)
        {
            tsbNew_Click(null, null);
        }

        private void tsmOpen_Click(object sender, EventArgs e)
        {
            tsbOpen_Click(null, null);
        }

        private void tsmSave_Click(object sender, EventArgs e)
        {
            tsbSave_Click(null, null);
        }

        private void tsmSaveAs_Click(object sender, EventArgs e)
        {
            tsbSave_Click(null, null);
        }

        /// <summary>
        /// Ends the process at once with exit code 0.
        /// </summary>
        private void tsmExit_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Redraws so the wire bitmap follows the draw area's new size; like any call other than
        /// "ALL", it is throttled.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            frefreshline("");
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            frefreshline("");
        }

        /// <summary>
        /// Draws once, stops tmrLogo and shows the Logo form modally over the main window.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            frefreshline("");
            tmrLogo.Stop();
            Logo LogoScreen = new Logo();
            LogoScreen.ShowDialog();
        }

        private void pcbDrawArea_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs every 20 ms, as set in the designer. While dragging it keeps requesting redraws,
        /// which the throttle limits to about one per 100 ms. On the first tick after a drag ends
        /// it clears DurDragging and runs one "ALL" refresh, so every port lines up with its moved
        /// device.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            if (Dragging)
            {
                frefreshline("");
            }
            else if (DurDragging)
            {
                DurDragging = false;
                frefreshline("ALL");
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forces a full, unthrottled refresh.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frefreshline("ALL");
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {

        }



        /// <summary>
        /// Drag start for the switch palette image, with the same cursor clipping as the computer
        /// image.
        /// </summary>
        private void picSwitch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Dragging = true;
                this.mousex = -e.X;
                this.mousey = -e.Y;

                int x = this.PointToClient(Cursor.Position).X - picSwitch.Location.X;
                int y = this.PointToClient(Cursor.Position).Y - picSwitch.Location.Y;
                int wdth = this.ClientSize.Width - (picSwitch.Width - x);
                int hght = this.ClientSize.Height - (picSwitch.Height - y);
                Cursor.Clip = this.RectangleToScreen(new Rectangle(x, y, wdth, hght));
                picSwitch.Invalidate();
            }
        }

        private void picSwitch_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Dragging)
            {
                Point tempEndPoint = this.PointToClient(Cursor.Position);
                tempEndPoint.Offset(this.mousex, this.mousey);
                picSwitch.Location = tempEndPoint;
            }
        }

        /// <summary>
        /// A drop with the left edge past 120 creates a switch with the next ID by passing "Swch"
        /// as its IP; the palette image then returns to where PICSWITCHTMP sits.
        /// </summary>
        private void picSwitch_MouseUp(object sender, MouseEventArgs e)
        {
            if (picSwitch.Left > 120)
            {
                fMakeNewComputer(picSwitch.Left, picSwitch.Top, 0, 0, "Write Here Your Aditional Info", "Swch", countofimages + 1);
            }
            picSwitch.Top = PICSWITCHTMP.Top;
            picSwitch.Left = PICSWITCHTMP.Left;

            if (this.Dragging)
            {
                this.Dragging = false;
                Cursor.Clip = Rectangle.Empty;
                picSwitch.Invalidate();
            }
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbRemove_Click(null, null);
        }

        /// <summary>
        /// Creates a computer at half the form's outer width and height, with the next ID and the
        /// matching IP, without any drag.
        /// </summary>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fMakeNewComputer(this.Width / 2, this.Height / 2, 0, 0, "Write Here Your Aditional Info", "192.168.1." + (countofimages + 1).ToString(), countofimages + 1);
        }

        /// <summary>
        /// The menu's Create and Remove entries start the same connect and disconnect modes as the
        /// toolbar buttons.
        /// </summary>
        private void createToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            tsbConnection_Click(null, null);
        }

        private void removeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            tsbConRemove_Click(null, null);
        }

        private void tmrLogo_Tick(object sender, EventArgs e)
        {

        }
    }
}
