/*
 * A trial reminder dialog with no control box, so it can only be left through its buttons. Exit
 * ends the application, Later closes the dialog and restores the main form with SetAd(true), and
 * the order button opens the order page. Finish is enabled only while both text boxes hold
 * non-blank text, and its handler checks the input again. The key must pass
 * Registration.IsValidKey and frmMain.Query4Payment before it is stored and the Glb license fields
 * are set. Each activation reapplies resource-defined properties to the labels and buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Smarcha
{
	/// <summary>
	/// Summary description for frmReminder.
	/// </summary>
	public class frmReminder : System.Windows.Forms.Form
	{
		#region public part
        #region Variables
        #endregion
        #region Methods
        /// <summary>
        /// InitializeComponent runs first so the controls exist, and the version string is kept for
        /// RegisterRegistration.
        /// </summary>
        public frmReminder(string ver, frmMain par)
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            parMain = par;
            misc = new Misc();
            reg = new Registration();
            Version = ver;
        }
		#endregion
		#endregion
		#region private part
        #region Variables
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGetcode;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnLater;
        public System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.TextBox txtKey;
        private Misc misc;
        private Registration reg;
        /// <summary>
        /// Reloaded in frmReminder_Activated, and separate from the local manager used in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources;
        private string Version;
		public frmMain parMain;

		private System.ComponentModel.Container components = null;
		#endregion
        #region Methods
        protected override void Dispose( bool disposing )
    	{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );
        }
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReminder));
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnLater = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnGetcode = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.txtEmail.AccessibleDescription = null;
			this.txtEmail.AccessibleName = null;
			resources.ApplyResources(this.txtEmail, "txtEmail");
			this.txtEmail.BackgroundImage = null;
			this.txtEmail.Font = null;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
			this.txtKey.AccessibleDescription = null;
			this.txtKey.AccessibleName = null;
			resources.ApplyResources(this.txtKey, "txtKey");
			this.txtKey.BackgroundImage = null;
			this.txtKey.Font = null;
			this.txtKey.Name = "txtKey";
			this.txtKey.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
			this.btnExit.AccessibleDescription = null;
			this.btnExit.AccessibleName = null;
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.BackgroundImage = null;
			this.btnExit.Font = null;
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.button1_Click);
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.btnLater.AccessibleDescription = null;
			this.btnLater.AccessibleName = null;
			resources.ApplyResources(this.btnLater, "btnLater");
			this.btnLater.BackgroundImage = null;
			this.btnLater.Font = null;
			this.btnLater.Name = "btnLater";
			this.btnLater.Click += new System.EventHandler(this.button2_Click);
			this.btnFinish.AccessibleDescription = null;
			this.btnFinish.AccessibleName = null;
			resources.ApplyResources(this.btnFinish, "btnFinish");
			this.btnFinish.BackgroundImage = null;
			this.btnFinish.Font = null;
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Click += new System.EventHandler(this.btnRegister_Click);
			this.btnGetcode.AccessibleDescription = null;
			this.btnGetcode.AccessibleName = null;
			resources.ApplyResources(this.btnGetcode, "btnGetcode");
			this.btnGetcode.BackgroundImage = null;
			this.btnGetcode.Font = null;
			this.btnGetcode.Name = "btnGetcode";
			this.btnGetcode.Click += new System.EventHandler(this.btnGetcode_Click);
			this.lblInfo.AccessibleDescription = null;
			this.lblInfo.AccessibleName = null;
			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblInfo.Font = null;
			this.lblInfo.Name = "lblInfo";
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnGetcode);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnLater);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnExit);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReminder";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmReminder_Load);
			this.Activated += new System.EventHandler(this.frmReminder_Activated);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Ends the whole application, not only this dialog. The dialog runs inside the main
			// form's Load, before its message loop, where Mono's Application.Exit ends only the
			// dialog's loop and leaves the program running without a window.
			Environment.Exit(0);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
			// Form.Opacity runs from 0 to 1, and values above 1.0 are taken as fully opaque.
			parMain.Opacity = 100;
			parMain.SetAd(true);
        }

		private void frmReminder_Load(object sender, System.EventArgs e)
		{
		}
		private void btnGetcode_Click(object sender, System.EventArgs e)
		{
            // Opens the URL with the system's default handler.
            Process.Start(Glb.URL_ORDERPAGE);
		}
        private void btnRegister_Click(object sender, System.EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string key = txtKey.Text.Trim();

            if (email == "")
            {
                MessageBox.Show("Please enter your registration email!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // IndexOf returns either -1 or an index below email.Length, so this accepts any text
            // containing '@': "a@" passes and "ab" fails.
            if ((email.IndexOf("@", 0, email.Length) < 0) || (email.IndexOf("@", 0, email.Length) >= email.Length))
            {
                MessageBox.Show("The email address you entered is not valid!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (key == "")
            {
                MessageBox.Show("Please enter your license key!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The key is checked against the email locally, then the payment query must confirm
            // the email, and only after both is anything stored.
            if (reg.IsValidKey(email, key))
            {
                if (!parMain.Query4Payment(email))
                {
                    MessageBox.Show("License key illegal, please use a key that has been delivered to you by Nornefen!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;

                }
                // The registration is persisted before the in-memory Glb flags change.
                reg.RegisterRegistration(Version, Glb.PathApp, key, email);
                Glb.IsRegistered = true;
                Glb.LicensedTo = email;
                Glb.LicenseKey = key;
                // Resets the main window title to the plain application name.
                parMain.Text = Glb.NAME_APP;
                MessageBox.Show(Glb.NAME_APP + " now is registered!", "Congratulations!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                parMain.Opacity = 100;
                parMain.SetAd(false);
                this.Close();
            }
            else
            {
                MessageBox.Show("The license key you entered is not valid!", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEmail_TextChanged(object sender, System.EventArgs e)
        {
            // The same rule appears in both TextChanged handlers, so Finish follows edits to
            // either box.
            if ((txtKey.Text.Trim() != "") && (txtEmail.Text.Trim() != "")) btnFinish.Enabled = true;
            else btnFinish.Enabled = false;
        }

        private void txtCode_TextChanged(object sender, System.EventArgs e)
        {
            if ((txtKey.Text.Trim() != "") && (txtEmail.Text.Trim() != "")) btnFinish.Enabled = true;
            else btnFinish.Enabled = false;
        }

        private void frmReminder_Activated(object sender, System.EventArgs e)
        {
            // Only the buttons and the two labels are refreshed here, so the typed email and key
            // and lblInfo's content are left as they are.
            resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReminder));
            resources.ApplyResources(this.btnGetcode, "btnGetcode");
            resources.ApplyResources(this.btnFinish, "btnFinish");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.label2, "label2");
            resources.ApplyResources(this.btnLater, "btnLater");
            resources.ApplyResources(this.btnExit, "btnExit");
        }
		#endregion
		#endregion
	}
}
