/*
 * Modal dialog that asks for a zoom percentage. The box is pre-filled from the constructor
 * argument, and the caller reads Suum back after DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace  Secure_Diary.dialoog
{
	public class SuumiDlg : Form
	{
		private IContainer components;

		private Button LoobuNupp;

		private Button OKNupp;

		private Label PealdisProtsent;

		private TextBox TekstiboksSuum;

		private Label PealdisSuum;

		private int m_nSuum;

		public int Suum
		{
			get
			{
				return this.m_nSuum;
			}
		}

		public SuumiDlg(int nSuum)
		{
			this.InitializeComponent();
			this.TekstiboksSuum.Text = nSuum.ToString();
		}

		private void OKNupp_Click(object sender, EventArgs e)
		{
			try
			{
				this.m_nSuum = int.Parse(this.TekstiboksSuum.Text);
				// Accepts 10 to 400 inclusive. For example, 401 is parsed into m_nSuum, a message
				// is shown, and the dialog stays open.
				if (this.m_nSuum < 10 || this.m_nSuum > 400)
				{
					MessageBox.Show("Zoom between 10 and 400.");
					this.TekstiboksSuum.Focus();
					return;
				}
			}
			catch
			{
				// Reached when parsing fails, for example on empty text or "12.5". The dialog
				// stays open for correction.
				MessageBox.Show("Integer governs.");
				this.TekstiboksSuum.Focus();
				return;
			}
			// Setting DialogResult closes the modal dialog. Cancel needs no handler because
			// LoobuNupp carries DialogResult.Cancel.
			base.DialogResult = DialogResult.OK;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.LoobuNupp = new Button();
			this.OKNupp = new Button();
			this.PealdisProtsent = new Label();
			this.TekstiboksSuum = new TextBox();
			this.PealdisSuum = new Label();
			base.SuspendLayout();
			this.LoobuNupp.DialogResult = DialogResult.Cancel;
			this.LoobuNupp.Location = new System.Drawing.Point(193, 57);
			this.LoobuNupp.Margin = new System.Windows.Forms.Padding(4);
			this.LoobuNupp.Name = "LoobuNupp";
			this.LoobuNupp.Size = new System.Drawing.Size(100, 28);
			this.LoobuNupp.TabIndex = 4;
			this.LoobuNupp.Text = "Cancel";
			this.LoobuNupp.UseVisualStyleBackColor = true;
			this.OKNupp.Location = new System.Drawing.Point(193, 21);
			this.OKNupp.Margin = new System.Windows.Forms.Padding(4);
			this.OKNupp.Name = "OKNupp";
			this.OKNupp.Size = new System.Drawing.Size(100, 28);
			this.OKNupp.TabIndex = 3;
			this.OKNupp.Text = "OK";
			this.OKNupp.UseVisualStyleBackColor = true;
			this.OKNupp.Click += new EventHandler(this.OKNupp_Click);
			this.PealdisProtsent.AutoSize = true;
			this.PealdisProtsent.Location = new System.Drawing.Point(148, 33);
			this.PealdisProtsent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.PealdisProtsent.Name = "PealdisProtsent";
			this.PealdisProtsent.Size = new System.Drawing.Size(19, 16);
			this.PealdisProtsent.TabIndex = 2;
			this.PealdisProtsent.Text = "%";
			this.TekstiboksSuum.Location = new System.Drawing.Point(73, 30);
			this.TekstiboksSuum.Margin = new System.Windows.Forms.Padding(4);
			this.TekstiboksSuum.Name = "TekstiboksSuum";
			this.TekstiboksSuum.Size = new System.Drawing.Size(65, 22);
			this.TekstiboksSuum.TabIndex = 1;
			this.PealdisSuum.AutoSize = true;
			this.PealdisSuum.Location = new System.Drawing.Point(16, 33);
			this.PealdisSuum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.PealdisSuum.Name = "PealdisSuum";
			this.PealdisSuum.Size = new System.Drawing.Size(45, 16);
			this.PealdisSuum.TabIndex = 0;
			this.PealdisSuum.Text = "Zoom:";
			base.AcceptButton = this.OKNupp;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.LoobuNupp;
			base.ClientSize = new System.Drawing.Size(309, 107);
			base.Controls.Add(this.LoobuNupp);
			base.Controls.Add(this.OKNupp);
			base.Controls.Add(this.PealdisProtsent);
			base.Controls.Add(this.TekstiboksSuum);
			base.Controls.Add(this.PealdisSuum);
			base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 186);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SuumiDlg";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Zoom";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
