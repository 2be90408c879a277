using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Secure_Diary.dialoog;

namespace Secure_Diary
{
	public class RaamAken : Form
	{
		private IContainer components;

		private MenuStrip Menüü;

		private ToolStripMenuItem UusProjektMenüü;

		private ToolStripMenuItem KalenderMenüü;

		private ToolStripMenuItem SuumMenüü;

		private RichTextBox SissekanneTekst;

		// The open project's entries while the program runs: the name, such as "5. MARCH 2021",
		// and the text.
		private Dictionary<string, string> m_cSissekanded = new Dictionary<string, string>();

		private string m_strProjektiNimi;

		private string m_strSissekanne;

		private int m_nSuum = 100;

		private float m_fAlgSuurus;

		public RaamAken()
		{
			this.InitializeComponent();
			this.m_fAlgSuurus = this.SissekanneTekst.Font.Size;
			this.NäitaPealkiri();
		}

		/// <summary>
		/// One KUUPÄEVINFO for each entry, with the ticks of the day at midnight that its name
		/// gives.
		/// </summary>
		public List<KUUPÄEVINFO> TooKuupäevaInfo()
		{
			List<KUUPÄEVINFO> arr = new List<KUUPÄEVINFO>();
			foreach (string strNimi in this.m_cSissekanded.Keys)
			{
				KUUPÄEVINFO info;
				// Month names are matched without regard to case, so "MARCH" is read as March.
				info.m_lArv = DateTime.ParseExact(strNimi, "d. MMMM yyyy", CultureInfo.InvariantCulture).Ticks;
				arr.Add(info);
			}
			return arr;
		}

		/// <summary>
		/// Opens the entry of that name, making it empty where the project has none.
		/// </summary>
		public void AvaSissekanne(string strNimi)
		{
			if (!this.m_cSissekanded.ContainsKey(strNimi))
			{
				this.m_cSissekanded.Add(strNimi, "");
			}
			this.m_strSissekanne = strNimi;
			this.SissekanneTekst.Text = this.m_cSissekanded[strNimi];
			this.SissekanneTekst.Enabled = true;
			this.NäitaPealkiri();
		}

		private void NäitaPealkiri()
		{
			string s = "Diary";
			if (this.m_strProjektiNimi != null)
			{
				s += " - " + this.m_strProjektiNimi;
			}
			if (this.m_strSissekanne != null)
			{
				s += " - " + this.m_strSissekanne;
			}
			this.Text = s;
		}

		private void SissekanneTekst_TextChanged(object sender, EventArgs e)
		{
			// What is typed is the open entry's text.
			if (this.m_strSissekanne != null)
			{
				this.m_cSissekanded[this.m_strSissekanne] = this.SissekanneTekst.Text;
			}
		}

		private void UusProjektMenüü_Click(object sender, EventArgs e)
		{
			UusProjektDlg dlg = new UusProjektDlg();
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				Directory.CreateDirectory(dlg.m_strProjektiTee);
				this.m_strProjektiNimi = dlg.m_strProjektiNimi;
				this.m_cSissekanded.Clear();
				// The entry is let go before the box is emptied, so no entry takes the empty text.
				this.m_strSissekanne = null;
				this.SissekanneTekst.Text = "";
				this.SissekanneTekst.Enabled = false;
				this.NäitaPealkiri();
			}
			dlg.Dispose();
		}

		private void KalenderMenüü_Click(object sender, EventArgs e)
		{
			// A new dialog each time, since its grid reads the entries' days only when it is made.
			KalenderDlg dlg = new KalenderDlg(this);
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void SuumMenüü_Click(object sender, EventArgs e)
		{
			SuumiDlg dlg = new SuumiDlg(this.m_nSuum);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				this.m_nSuum = dlg.Suum;
				// A font size, since ZoomFactor draws the text no bigger under Mono.
				this.SissekanneTekst.Font = new Font(this.SissekanneTekst.Font.FontFamily, this.m_fAlgSuurus * this.m_nSuum / 100f);
			}
			dlg.Dispose();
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
			this.Menüü = new MenuStrip();
			this.UusProjektMenüü = new ToolStripMenuItem();
			this.KalenderMenüü = new ToolStripMenuItem();
			this.SuumMenüü = new ToolStripMenuItem();
			this.SissekanneTekst = new RichTextBox();
			this.Menüü.SuspendLayout();
			base.SuspendLayout();
			this.Menüü.Items.AddRange(new ToolStripItem[] { this.UusProjektMenüü, this.KalenderMenüü, this.SuumMenüü });
			this.Menüü.Location = new System.Drawing.Point(0, 0);
			this.Menüü.Name = "Menüü";
			this.Menüü.Size = new System.Drawing.Size(784, 24);
			this.Menüü.TabIndex = 0;
			this.UusProjektMenüü.Name = "UusProjektMenüü";
			this.UusProjektMenüü.Text = "New Project...";
			this.UusProjektMenüü.Click += new EventHandler(this.UusProjektMenüü_Click);
			this.KalenderMenüü.Name = "KalenderMenüü";
			this.KalenderMenüü.Text = "Calendar...";
			this.KalenderMenüü.Click += new EventHandler(this.KalenderMenüü_Click);
			this.SuumMenüü.Name = "SuumMenüü";
			this.SuumMenüü.Text = "Zoom...";
			this.SuumMenüü.Click += new EventHandler(this.SuumMenüü_Click);
			this.SissekanneTekst.Dock = DockStyle.Fill;
			this.SissekanneTekst.Enabled = false;
			this.SissekanneTekst.Name = "SissekanneTekst";
			this.SissekanneTekst.TabIndex = 1;
			this.SissekanneTekst.TextChanged += new EventHandler(this.SissekanneTekst_TextChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(784, 561);
			base.Controls.Add(this.SissekanneTekst);
			base.Controls.Add(this.Menüü);
			base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 186);
			base.MainMenuStrip = this.Menüü;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.Name = "RaamAken";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Menüü.ResumeLayout(false);
			this.Menüü.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
