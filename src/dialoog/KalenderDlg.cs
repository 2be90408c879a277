/*
 * Shows one month of days and lets the user open the entry for a day. m_dtKuu holds the shown
 * month. The previous and next buttons move it by one month, and NäitaKuu then rewrites the
 * heading and passes the year and month to the grid. The grid gets both the main window and this
 * dialog. A left click on a day comes back through AvaSissekanne, which opens that entry in the
 * main window and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Secure_Diary.dialoog
{
	public class KalenderDlg : Form
	{
		private IContainer components;

		private Button EelmineNupp;

		private Button JärgmineNupp;

		private Label KuuPealdis;

		private KalenderPäevad Päevad;

		private RaamAken m_cRaam;

		// The first day of the shown month.
		private DateTime m_dtKuu;

		public KalenderDlg(RaamAken cRaam)
		{
			// The grid is made in InitializeComponent and reads the entries from the main window.
			this.m_cRaam = cRaam;
			this.InitializeComponent();
			// Day 1 of today's month, so the dialog opens on the current month.
			this.m_dtKuu = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			this.NäitaKuu();
		}

		/// <summary>
		/// The grid calls this for a left click on a day: the main window opens that day's entry
		/// and the dialog closes with OK.
		/// </summary>
		public void AvaSissekanne(string strNimi)
		{
			this.m_cRaam.AvaSissekanne(strNimi);
			// On a dialog shown with ShowDialog, setting DialogResult hides it and returns OK to
			// KalenderMenüü_Click.
			base.DialogResult = DialogResult.OK;
		}

		private void EelmineNupp_Click(object sender, EventArgs e)
		{
			// AddMonths takes January back to December of the year before, and on the other way.
			this.m_dtKuu = this.m_dtKuu.AddMonths(-1);
			this.NäitaKuu();
		}

		private void JärgmineNupp_Click(object sender, EventArgs e)
		{
			this.m_dtKuu = this.m_dtKuu.AddMonths(1);
			this.NäitaKuu();
		}

		private void NäitaKuu()
		{
			// Invariant culture gives English month names, such as "March 2021", whatever the
			// user's culture.
			this.KuuPealdis.Text = this.m_dtKuu.ToString("MMMM yyyy", CultureInfo.InvariantCulture);
			this.Päevad.Algväärtusta(this.m_dtKuu.Year, this.m_dtKuu.Month);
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
			this.EelmineNupp = new Button();
			this.JärgmineNupp = new Button();
			this.KuuPealdis = new Label();
			this.Päevad = new KalenderPäevad(this.m_cRaam, this);
			base.SuspendLayout();
			this.EelmineNupp.Location = new System.Drawing.Point(12, 12);
			this.EelmineNupp.Name = "EelmineNupp";
			this.EelmineNupp.Size = new System.Drawing.Size(40, 28);
			this.EelmineNupp.TabIndex = 0;
			this.EelmineNupp.Text = "<";
			this.EelmineNupp.UseVisualStyleBackColor = true;
			this.EelmineNupp.Click += new EventHandler(this.EelmineNupp_Click);
			this.KuuPealdis.Location = new System.Drawing.Point(56, 12);
			this.KuuPealdis.Name = "KuuPealdis";
			this.KuuPealdis.Size = new System.Drawing.Size(236, 28);
			this.KuuPealdis.TabIndex = 1;
			this.KuuPealdis.TextAlign = ContentAlignment.MiddleCenter;
			this.JärgmineNupp.Location = new System.Drawing.Point(296, 12);
			this.JärgmineNupp.Name = "JärgmineNupp";
			this.JärgmineNupp.Size = new System.Drawing.Size(40, 28);
			this.JärgmineNupp.TabIndex = 2;
			this.JärgmineNupp.Text = ">";
			this.JärgmineNupp.UseVisualStyleBackColor = true;
			this.JärgmineNupp.Click += new EventHandler(this.JärgmineNupp_Click);
			this.Päevad.Location = new System.Drawing.Point(12, 48);
			this.Päevad.Name = "Päevad";
			this.Päevad.Size = new System.Drawing.Size(324, 324);
			this.Päevad.TabIndex = 3;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(348, 384);
			base.Controls.Add(this.Päevad);
			base.Controls.Add(this.JärgmineNupp);
			base.Controls.Add(this.KuuPealdis);
			base.Controls.Add(this.EelmineNupp);
			base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 186);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "KalenderDlg";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Calendar";
			base.ResumeLayout(false);
		}
	}
}
