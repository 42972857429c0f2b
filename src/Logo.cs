using System;
using System.Windows.Forms;

namespace NetworkSimulator
{
    /// <summary>
    /// The splash shown when the main window first appears. It closes itself when tmrLogo ticks.
    /// </summary>
    public partial class Logo : Form
    {
        public Logo()
        {
            InitializeComponent();
        }

        private void tmrLogo_Tick(object sender, EventArgs e)
        {
            tmrLogo.Stop();
            this.Close();
        }
    }
}
