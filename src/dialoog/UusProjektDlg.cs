/*
 * Collects a name, parent folder and password for a new project, and returns them through public
 * fields once OK succeeds. The constructor proposes a location under the Personal special folder
 * and the first free ProjectN name. Edits to either box rebuild the path preview, and OKNupp_Click
 * copies that preview as the project path. Callers should read the fields only after
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace  Secure_Diary.dialoog
{
	public class UusProjektDlg : Form
	{
		public string m_strProjektiTee;

		public string m_strProjektiNimi;

		public string m_strParool;

		private IContainer components;

		private Label ProjektiNimiPealdis;

		private TextBox ProjektiNimiBoks;

		private Label ProjektiAsukohtPealdis;

		private TextBox ProjektiAsukohtBoks;

		private Button SirviNupp;

		private Button OKNupp;

		private Button TühistaNupp;

		private Label ProjektiTeePealdis;

		private Label ProjektiTeeTekst;

		private Label ParoolPealdis;

		private TextBox ParoolTekst;

		private Label ParoolUuestiPealdis;

		private TextBox ParoolUuestiTekst;

		public UusProjektDlg()
		{
			this.InitializeComponent();
			string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Free Secure Diary";
			if (!Directory.Exists(path))
			{
				// The folder is created when the dialog is built, even if the user later cancels.
				Directory.CreateDirectory(path);
			}
			int nNumber = 1;
			// Probes Project1, Project2 and onward. If Project1 and Project2 exist as directories,
			// the box gets Project3.
			while (Directory.Exists(path + "\\Project" + nNumber.ToString()))
			{
				nNumber++;
			}
			// Setting either box's text raises TextChanged, so the preview label is already filled
			// when the dialog appears.
			this.ProjektiNimiBoks.Text = "Project" + nNumber.ToString();
			this.ProjektiAsukohtBoks.Text = path;
		}
		private void SirviNupp_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = this.ProjektiAsukohtBoks.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.ProjektiAsukohtBoks.Text = folderBrowserDialog.SelectedPath;
			}
			folderBrowserDialog.Dispose();
		}
		private void ProjektiBoks_TextChanged(object sender, EventArgs e)
		{
			// Runs on every change to either box, joining location and name with a backslash.
			this.ProjektiTeeTekst.Text = this.ProjektiAsukohtBoks.Text + "\\" + this.ProjektiNimiBoks.Text;
		}
		private void OKNupp_Click(object sender, EventArgs e)
		{
			// Only equality is checked, so two empty password boxes are accepted.
			if (this.ParoolTekst.Text != this.ParoolUuestiTekst.Text)
			{
				MessageBox.Show("Passwords do not match!");
				return;
			}
			// The path comes from the preview label, which follows the name and location boxes.
			this.m_strProjektiTee = this.ProjektiTeeTekst.Text;
			this.m_strProjektiNimi = this.ProjektiNimiBoks.Text;
			this.m_strParool = this.ParoolTekst.Text;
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
			this.ProjektiNimiPealdis = new Label();
			this.ProjektiNimiBoks = new TextBox();
			this.ProjektiAsukohtPealdis = new Label();
			this.ProjektiAsukohtBoks = new TextBox();
			this.SirviNupp = new Button();
			this.OKNupp = new Button();
			this.TühistaNupp = new Button();
			this.ProjektiTeePealdis = new Label();
			this.ProjektiTeeTekst = new Label();
			this.ParoolPealdis = new Label();
			this.ParoolTekst = new TextBox();
			this.ParoolUuestiPealdis = new Label();
			this.ParoolUuestiTekst = new TextBox();
			base.SuspendLayout();
			this.ProjektiNimiPealdis.AutoSize = true;
			this.ProjektiNimiPealdis.Location = new System.Drawing.Point(16, 25);
			this.ProjektiNimiPealdis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ProjektiNimiPealdis.Name = "ProjektiNimiPealdis";
			this.ProjektiNimiPealdis.Size = new System.Drawing.Size(92, 16);
			this.ProjektiNimiPealdis.TabIndex = 0;
			this.ProjektiNimiPealdis.Text = "Project Name:";
			this.ProjektiNimiBoks.Location = new System.Drawing.Point(144, 21);
			this.ProjektiNimiBoks.Margin = new System.Windows.Forms.Padding(4);
			this.ProjektiNimiBoks.Name = "ProjektiNimiBoks";
			this.ProjektiNimiBoks.Size = new System.Drawing.Size(425, 22);
			this.ProjektiNimiBoks.TabIndex = 1;
			this.ProjektiNimiBoks.TextChanged += new EventHandler(this.ProjektiBoks_TextChanged);
			this.ProjektiAsukohtPealdis.AutoSize = true;
			this.ProjektiAsukohtPealdis.Location = new System.Drawing.Point(16, 65);
			this.ProjektiAsukohtPealdis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ProjektiAsukohtPealdis.Name = "ProjektiAsukohtPealdis";
			this.ProjektiAsukohtPealdis.Size = new System.Drawing.Size(102, 16);
			this.ProjektiAsukohtPealdis.TabIndex = 2;
			this.ProjektiAsukohtPealdis.Text = "Project location:";
			this.ProjektiAsukohtBoks.Location = new System.Drawing.Point(144, 62);
			this.ProjektiAsukohtBoks.Margin = new System.Windows.Forms.Padding(4);
			this.ProjektiAsukohtBoks.Name = "ProjektiAsukohtBoks";
			this.ProjektiAsukohtBoks.Size = new System.Drawing.Size(425, 22);
			this.ProjektiAsukohtBoks.TabIndex = 3;
			this.ProjektiAsukohtBoks.TextChanged += new EventHandler(this.ProjektiBoks_TextChanged);
			this.SirviNupp.Location = new System.Drawing.Point(579, 59);
			this.SirviNupp.Margin = new System.Windows.Forms.Padding(4);
			this.SirviNupp.Name = "SirviNupp";
			this.SirviNupp.Size = new System.Drawing.Size(100, 28);
			this.SirviNupp.TabIndex = 5;
			this.SirviNupp.Text = "Browse...";
			this.SirviNupp.UseVisualStyleBackColor = true;
			this.SirviNupp.Click += new EventHandler(this.SirviNupp_Click);
			this.OKNupp.Location = new System.Drawing.Point(472, 295);
			this.OKNupp.Margin = new System.Windows.Forms.Padding(4);
			this.OKNupp.Name = "OKNupp";
			this.OKNupp.Size = new System.Drawing.Size(100, 28);
			this.OKNupp.TabIndex = 12;
			this.OKNupp.Text = "OK";
			this.OKNupp.UseVisualStyleBackColor = true;
			this.OKNupp.Click += new EventHandler(this.OKNupp_Click);
			this.TühistaNupp.DialogResult = DialogResult.Cancel;
			this.TühistaNupp.Location = new System.Drawing.Point(580, 295);
			this.TühistaNupp.Margin = new System.Windows.Forms.Padding(4);
			this.TühistaNupp.Name = "TühistaNupp";
			this.TühistaNupp.Size = new System.Drawing.Size(100, 28);
			this.TühistaNupp.TabIndex = 13;
			this.TühistaNupp.Text = "Cancel";
			this.TühistaNupp.UseVisualStyleBackColor = true;
			this.ProjektiTeePealdis.AutoSize = true;
			this.ProjektiTeePealdis.Location = new System.Drawing.Point(16, 110);
			this.ProjektiTeePealdis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ProjektiTeePealdis.Name = "ProjektiTeePealdis";
			this.ProjektiTeePealdis.Size = new System.Drawing.Size(82, 16);
			this.ProjektiTeePealdis.TabIndex = 6;
			this.ProjektiTeePealdis.Text = "Project Path:";
			this.ProjektiTeeTekst.Location = new System.Drawing.Point(140, 110);
			this.ProjektiTeeTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ProjektiTeeTekst.Name = "ProjektiTeeTekst";
			this.ProjektiTeeTekst.Size = new System.Drawing.Size(431, 16);
			this.ProjektiTeeTekst.TabIndex = 7;
			this.ParoolPealdis.AutoSize = true;
			this.ParoolPealdis.Location = new System.Drawing.Point(16, 160);
			this.ParoolPealdis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ParoolPealdis.Name = "ParoolPealdis";
			this.ParoolPealdis.Size = new System.Drawing.Size(70, 16);
			this.ParoolPealdis.TabIndex = 8;
			this.ParoolPealdis.Text = "Password:";
			this.ParoolTekst.Location = new System.Drawing.Point(144, 156);
			this.ParoolTekst.Margin = new System.Windows.Forms.Padding(4);
			this.ParoolTekst.Name = "ParoolTekst";
			this.ParoolTekst.Size = new System.Drawing.Size(199, 22);
			this.ParoolTekst.TabIndex = 9;
			this.ParoolTekst.UseSystemPasswordChar = true;
			this.ParoolUuestiPealdis.AutoSize = true;
			this.ParoolUuestiPealdis.Location = new System.Drawing.Point(16, 203);
			this.ParoolUuestiPealdis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ParoolUuestiPealdis.Name = "ParoolUuestiPealdis";
			this.ParoolUuestiPealdis.Size = new System.Drawing.Size(107, 16);
			this.ParoolUuestiPealdis.TabIndex = 10;
			this.ParoolUuestiPealdis.Text = "Password again:";
			this.ParoolUuestiTekst.Location = new System.Drawing.Point(144, 199);
			this.ParoolUuestiTekst.Margin = new System.Windows.Forms.Padding(4);
			this.ParoolUuestiTekst.Name = "ParoolUuestiTekst";
			this.ParoolUuestiTekst.Size = new System.Drawing.Size(199, 22);
			this.ParoolUuestiTekst.TabIndex = 11;
			this.ParoolUuestiTekst.UseSystemPasswordChar = true;
			base.AcceptButton = this.OKNupp;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.TühistaNupp;
			base.ClientSize = new System.Drawing.Size(696, 338);
			base.Controls.Add(this.ParoolUuestiTekst);
			base.Controls.Add(this.ParoolUuestiPealdis);
			base.Controls.Add(this.ParoolTekst);
			base.Controls.Add(this.ParoolPealdis);
			base.Controls.Add(this.ProjektiTeeTekst);
			base.Controls.Add(this.ProjektiTeePealdis);
			base.Controls.Add(this.TühistaNupp);
			base.Controls.Add(this.OKNupp);
			base.Controls.Add(this.SirviNupp);
			base.Controls.Add(this.ProjektiAsukohtBoks);
			base.Controls.Add(this.ProjektiAsukohtPealdis);
			base.Controls.Add(this.ProjektiNimiBoks);
			base.Controls.Add(this.ProjektiNimiPealdis);
			base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 186);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UusProjektDlg";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "New Project";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
