/*
 * Dialog for the chart size. The constructor fills the boxes from the owner's ciImg, and OK parses
 * both as integers and passes them to the owner's TrimChart. Default only refills the boxes from
 * Glb.PIC_WIDTH and Glb.PIC_HEIGHT without applying them. OK and Cancel end the dialog by setting
 * DialogResult, which hides the form rather than closing it, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Smarcha
{
	/// <summary>
	/// Summary description for frmProperty.
	/// </summary>
	public class frmProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDefault;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private frmMain	wndMain;
		private System.ComponentModel.ComponentResourceManager resources;
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProperty));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDefault = new System.Windows.Forms.Button();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// btnOk
			// 
			this.btnOk.AccessibleDescription = null;
			this.btnOk.AccessibleName = null;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackgroundImage = null;
			this.btnOk.Font = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// btnDefault
			// 
			this.btnDefault.AccessibleDescription = null;
			this.btnDefault.AccessibleName = null;
			resources.ApplyResources(this.btnDefault, "btnDefault");
			this.btnDefault.BackgroundImage = null;
			this.btnDefault.Font = null;
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			//
			// txtWidth
			// 
			this.txtWidth.AccessibleDescription = null;
			this.txtWidth.AccessibleName = null;
			resources.ApplyResources(this.txtWidth, "txtWidth");
			this.txtWidth.BackgroundImage = null;
			this.txtWidth.Font = null;
			this.txtWidth.Name = "txtWidth";
			//
			// txtHeight
			// 
			this.txtHeight.AccessibleDescription = null;
			this.txtHeight.AccessibleName = null;
			resources.ApplyResources(this.txtHeight, "txtHeight");
			this.txtHeight.BackgroundImage = null;
			this.txtHeight.Font = null;
			this.txtHeight.Name = "txtHeight";
			//
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			//
			// frmProperty
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtHeight);
			this.Controls.Add(this.txtWidth);
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperty";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmProperty_Load);
			this.Activated += new System.EventHandler(this.frmProperty_Activated);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public frmProperty(frmMain _par)
		{
			InitializeComponent();
			this.wndMain = _par;
			// _par and its ciImg must already be set when the dialog is built.
			this.txtWidth.Text = this.wndMain.ciImg.fWidth.ToString();
			this.txtHeight.Text = this.wndMain.ciImg.fHeight.ToString();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception shows the message and leaves the dialog open with its text
				// unchanged. This covers a parse failure such as "abc" or "800.5" as well as one
				// thrown by TrimChart.
				this.wndMain.TrimChart(Convert.ToInt32(this.txtWidth.Text) ,Convert.ToInt32(this.txtHeight.Text) ,this.wndMain.ciImg);
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception)
			{
				MessageBox.Show("Invalid value!");
				return;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			this.txtWidth.Text = Glb.PIC_WIDTH.ToString();
			this.txtHeight.Text = Glb.PIC_HEIGHT.ToString();
		}

		private void frmProperty_Activated(object sender, System.EventArgs e)
		{
			// Localized resources are reapplied on every activation; the text boxes are left out,
			// so values being edited are kept.
			resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProperty));
			resources.ApplyResources(this.btnOk					,"btnOk");
			resources.ApplyResources(this.btnCancel				,"btnCancel");
			resources.ApplyResources(this.btnDefault			,"btnDefault");
			resources.ApplyResources(this							,"$this");
			resources.ApplyResources(this.label1					,"label1");
			resources.ApplyResources(this.label2					,"label2");
		}

		private void frmProperty_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
