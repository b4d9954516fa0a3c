using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Smarcha
{
    public partial class frmAbout : Form
    {
        private ComponentResourceManager resources;

        public frmAbout()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form instance and its filled labels for the next time it is shown.
            this.Hide();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            this.Text = "About " + Glb.NAME_APP;
            lblTitle.Text = Glb.NAME_APP + "  Ver:" + Glb.VERSION + "  Support:" + Glb.EMAIL;
            lblCopyright.Text = "(C) " + Glb.YEAR + " " + Glb.NAME_COMPANY + ". All rights reserved.";
            // A null LicensedTo means unregistered, and the reminder text then takes the
            // licensee's place.
            if (Glb.LicensedTo != null)
            {
                lblLicensedToPrompt.Text = "This shareware is licensed to";
                lblLicensedTo.Text = Glb.LicensedTo;
            }
            else
            {               
                lblLicensedToPrompt.Text = "This shareware is not registered";
                lblLicensedTo.Text = Glb.Reminder;
              

            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("iexplore.exe", Glb.URL);         
        }

        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

        }

        private void frmAbout_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so the button, the form itself and the warning label get
            // their resource-defined properties applied again each time, not just on first
            // display.
            resources = new ComponentResourceManager(typeof(frmAbout));
            resources.ApplyResources(this.btnOk, "btnOk");
            resources.ApplyResources(this, "$this");
            resources.ApplyResources(this.lblWarning, "lblWarning");
        }
    }
}
