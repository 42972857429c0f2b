using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Flobbster.Windows.Forms;
using Xunit;
using static NetworkSimulator.Tests.Helpers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetworkSimulator.Tests
{
    /// <summary>
    /// Reaches the forms' own handlers and fields as the program does, and answers their dialogs.
    /// </summary>
    static class Helpers
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            try { return target.GetType().GetMethod(name, All).Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static MouseEventArgs Mouse(MouseButtons button)
        {
            return new MouseEventArgs(button, 1, 5, 5, 0);
        }

        /// <summary>
        /// Runs act; each form other than the known ones that opens meanwhile is handed to answer,
        /// then closed. Returns the forms answered, in order.
        /// </summary>
        public static List<Form> WithDialog(Action act, Action<Form> answer, params Form[] known)
        {
            List<Form> answered = new List<Form>();
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !known.Contains(f) && !answered.Contains(f));
                if (dialog == null) return;
                answered.Add(dialog);
                try { answer(dialog); }
                catch (Exception ex) { failure = failure ?? ex; }
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
            return answered;
        }

        /// <summary>
        /// A new file name for a design in the temporary folder.
        /// </summary>
        public static string TempFile()
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".nsf");
        }

        /// <summary>
        /// The text of a message box, as Mono's message box form holds it.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return Get<string>(messageBox, "msgbox_text");
        }

        /// <summary>
        /// Types a path into a file dialog's name box and presses its Save or Open button.
        /// </summary>
        public static void AnswerFileDialog(Form dialog, string path)
        {
            List<Control> controls = new List<Control>();
            for (Stack<Control> open = new Stack<Control>(new Control[] { dialog }); open.Count > 0; )
                foreach (Control c in open.Pop().Controls) { controls.Add(c); open.Push(c); }
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
        }
    }

    /// <summary>
    /// A main window driven by its handlers as the user's mouse drives it.
    /// </summary>
    class Sim
    {
        public frmMain Main = new frmMain();

        public int Count { get { return Get<int>(Main, "countofimages"); } }

        public Control Ctrl(string name)
        {
            Control c;
            return Get<Dictionary<string, Control>>(Main, "ctrlDict").TryGetValue(name, out c) ? c : null;
        }

        public PropertyTable Bag(int id) { return Get<PropertyTable[]>(Main, "pbag")[id]; }
        public List<frmMain.lines> Links(int id) { return Get<List<frmMain.lines>[]>(Main, "adj")[id]; }
        public bool Used(int id, int port) { return Get<bool[,]>(Main, "isconnected")[id, port]; }

        /// <summary>Drops the computer (or switch) icon at a canvas point and returns the new id.</summary>
        public int Place(int left, int top, bool isSwitch = false)
        {
            PictureBox icon = Get<PictureBox>(Main, isSwitch ? "picSwitch" : "picCom");
            Call(Main, isSwitch ? "picSwitch_MouseDown" : "picCom_MouseDown", icon, Mouse(MouseButtons.Left));
            icon.Left = left;
            icon.Top = top;
            Call(Main, isSwitch ? "picSwitch_MouseUp" : "picCom_MouseUp", icon, Mouse(MouseButtons.Left));
            return Count;
        }

        public void Click(int id)
        {
            Control device = Ctrl("PicB" + id);
            Call(Main, "PicEvent_MouseDown", device, Mouse(MouseButtons.Left));
            Call(Main, "PicEvent_MouseUp", device, Mouse(MouseButtons.Left));
        }

        public void Connect(int from, int to)
        {
            Click(from);
            Call(Main, "tsbConnection_Click", null, EventArgs.Empty);
            Click(to);
        }

        public void Disconnect(int from, int to)
        {
            Call(Main, "tsbConRemove_Click", null, EventArgs.Empty);
            Click(from);
            Click(to);
        }

        /// <summary>The input box's text when the last prompt closed.</summary>
        public string Box;

        /// <summary>
        /// Double-clicks a device, types each line into its command prompt ("x\t" presses Tab
        /// after x, "\u2191" and "\u2193" press Up and Down), and returns the text the prompt shows.
        /// </summary>
        public string Prompt(int id, params string[] lines)
        {
            string text = null;
            Box = null;
            Click(id);
            WithDialog(() => Call(Main, "picEvent3_DoubleClick", Ctrl("PicB" + id), EventArgs.Empty), f =>
            {
                if (!(f is frmCMD)) return;
                TextBox box = Get<TextBox>(f, "txtCMD");
                foreach (string line in lines)
                {
                    Keys key = line.EndsWith("\t") ? Keys.Tab : line == "\u2191" ? Keys.Up : line == "\u2193" ? Keys.Down : Keys.Enter;
                    if (key == Keys.Tab || key == Keys.Enter) box.Text = line.TrimEnd('\t');
                    Call(f, key == Keys.Enter ? "txtCMD_KeyDown_1" : "txtCMD_KeyUp_1", box, new KeyEventArgs(key));
                }
                text = Get<Label>(f, "lbl1").Text;
                Box = box.Text;
            }, Main);
            return text;
        }

        public List<Form> Save(string path)
        {
            return WithDialog(() => Call(Main, "tsbSave_Click", null, EventArgs.Empty), f => AnswerFileDialog(f, path), Main);
        }

        public List<Form> Open(string path)
        {
            int n = 0;
            return WithDialog(() => Call(Main, "tsbOpen_Click", null, EventArgs.Empty), f => { if (n++ == 0) AnswerFileDialog(f, path); }, Main);
        }
    }
}
