/*
 * Shows a read-only dialog whose table lists the number of rows each listed method supports; its
 * single button closes it.
 */
using System;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    public partial class BlockRowReferenceForm : Form
    {
        public BlockRowReferenceForm()
        {
            // Builds the fixed table content and wires the Click handler used below.
            this.InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
