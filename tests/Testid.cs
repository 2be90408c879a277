/*
 * xUnit tests that drive the diary's windows directly. They open entries, click the calendar grid,
 * step through months, zoom and make a project, then check texts, enabled states and the days of
 * the entries. Controls are found by their designer names through Controls[...], and menu items
 * through the MenuStrip. ShowDialog and message boxes block the test, so KuiAvaneb is armed before
 * the click that opens them, and its timer acts inside that window's message loop. The calendar
 * test changes the thread culture and restores it in finally, since the grid's weekday layout
 * depends on it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Secure_Diary;
using Secure_Diary.dialoog;
using Xunit;

namespace Secure_Diary.Tests
{
	public class Testid
	{
		[Fact]
		public void SissekandeTekstJääbAlles_JaPäevOnKeskööl()
		{
			RaamAken cRaam = new RaamAken();
			Control cTekst = cRaam.Controls["SissekanneTekst"];
			Assert.False(cTekst.Enabled);

			// An unknown name is added with empty text, so after these three calls the project
			// holds two entries.
			cRaam.AvaSissekanne("5. MARCH 2021");
			cTekst.Text = "Rain all day.";
			cRaam.AvaSissekanne("16. DECEMBER 2026");
			Assert.Equal("", cTekst.Text);
			cRaam.AvaSissekanne("5. MARCH 2021");

			Assert.Equal("Rain all day.", cTekst.Text);
			Assert.True(cTekst.Enabled);
			Assert.EndsWith("5. MARCH 2021", cRaam.Text);
			// OrderBy is needed because the test does not rely on the dictionary's key order.
			Assert.Equal(new[] { new DateTime(2021, 3, 5).Ticks, new DateTime(2026, 12, 16).Ticks },
				cRaam.TooKuupäevaInfo().Select(i => i.m_lArv).OrderBy(l => l));
		}

		[Fact]
		public void KalendriPäevaKlõpsAvabSissekande()
		{
			CultureInfo cVana = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				RaamAken cRaam = new RaamAken();
				KalenderDlg cDlg = new KalenderDlg(cRaam);
				KalenderPäevad cPäevad = (KalenderPäevad)cDlg.Controls["Päevad"];
				// The test takes cells as 46 pixels square from an offset of 2, as Pealdis does,
				// and aims the click at the middle of column 5, row 1.
				cPäevad.Algväärtusta(2021, 3);
				// The invariant week starts on Sunday, 28 February: Friday the 5th is the sixth
				// cell of the row below the heading.
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(cPäevad, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2 + 5 * 46 + 20, 2 + 46 + 20, 0) });

				// The click went through KalenderDlg.AvaSissekanne even though the dialog was
				// never shown.
				Assert.Equal(DialogResult.OK, cDlg.DialogResult);
				Assert.EndsWith("5. MARCH 2021", cRaam.Text);
				Assert.True(cRaam.Controls["SissekanneTekst"].Enabled);
				Assert.Equal(new DateTime(2021, 3, 5).Ticks, cRaam.TooKuupäevaInfo().Single().m_lArv);
				// The grid's centred drawing leaves the shared format that text boxes draw with alone.
				Assert.Equal(StringAlignment.Near, StringFormat.GenericTypographic.Alignment);

				// The heading starts on the grid's first weekday: the invariant week's first column
				// reads as the last one of a week that starts on Monday, and not as the second.
				string strEsimene = Pealdis(cPäevad, 0), strTeine = Pealdis(cPäevad, 1);
				// InvariantCulture itself is read-only, so a clone is changed; only FirstDayOfWeek
				// differs, so the day names stay the same.
				CultureInfo cEsmaspäev = (CultureInfo)CultureInfo.InvariantCulture.Clone();
				cEsmaspäev.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
				Thread.CurrentThread.CurrentCulture = cEsmaspäev;
				cPäevad.Algväärtusta(2021, 3);
				// With Monday first, Sunday moves from column 0 to column 6, so its drawn heading
				// must appear there.
				Assert.Equal(strEsimene, Pealdis(cPäevad, 6));
				// Guards against a pass that comes only from every heading being drawn alike.
				Assert.NotEqual(strEsimene, strTeine);
			}
			finally
			{
				// Put back so that later tests see the thread's earlier culture.
				Thread.CurrentThread.CurrentCulture = cVana;
			}
		}

		[Fact]
		public void KalenderLähebKuudEdasiJaTagasi()
		{
			KalenderDlg cDlg = new KalenderDlg(new RaamAken());
			// Shown, because PerformClick does nothing on a button that cannot be selected, such
			// as one on a hidden form.
			cDlg.Show();
			DateTime dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			// Twelve steps forward cross the year's end and land on the same month a year later.
			// Thirteen steps back then end one month before the start.
			for (int i = 0; i < 12; i++)
				((Button)cDlg.Controls["JärgmineNupp"]).PerformClick();
			Assert.Equal(dt.AddYears(1).ToString("MMMM yyyy", CultureInfo.InvariantCulture), cDlg.Controls["KuuPealdis"].Text);
			for (int i = 0; i < 13; i++)
				((Button)cDlg.Controls["EelmineNupp"]).PerformClick();
			Assert.Equal(dt.AddMonths(-1).ToString("MMMM yyyy", CultureInfo.InvariantCulture), cDlg.Controls["KuuPealdis"].Text);
			cDlg.Close();
		}

		[Fact]
		public void SuumMuudabSissekandeTekstiSuuruse()
		{
			RaamAken cRaam = new RaamAken();
			cRaam.Show();
			float fAlgus = cRaam.Controls["SissekanneTekst"].Font.Size;
			// Armed before the menu click, since ShowDialog blocks until the handler presses OK.
			KuiAvaneb(cDlg =>
			{
				cDlg.Controls["TekstiboksSuum"].Text = "150";
				((Button)cDlg.Controls["OKNupp"]).PerformClick();
			});
			Menüü(cRaam, "SuumMenüü").PerformClick();

			// 150 percent of the starting size, to 2 decimal places, as SuumMenüü_Click scales
			// m_fAlgSuurus.
			Assert.Equal(fAlgus * 1.5f, cRaam.Controls["SissekanneTekst"].Font.Size, 2);
			cRaam.Close();
		}

		[Fact]
		public void SuumVäljaspool10Kuni400JäetakseTagasi_JaLoobuEiMuudaMidagi()
		{
			RaamAken cRaam = new RaamAken();
			cRaam.Show();
			float fAlgus = cRaam.Controls["SissekanneTekst"].Font.Size;
			bool bTeade = false, bJäiLahti = false;
			KuiAvaneb(cDlg =>
			{
				// One above the 400 that the test's name gives as the upper bound.
				cDlg.Controls["TekstiboksSuum"].Text = "401";
				// Armed inside the handler, so it catches the message box that OK raises rather
				// than the zoom dialog itself.
				KuiAvaneb(cTeade => { bTeade = true; cTeade.Close(); });
				((Button)cDlg.Controls["OKNupp"]).PerformClick();
				bJäiLahti = cDlg.Visible;
				((Button)cDlg.Controls["LoobuNupp"]).PerformClick();
			});
			Menüü(cRaam, "SuumMenüü").PerformClick();

			Assert.True(bTeade);
			Assert.True(bJäiLahti);
			// Cancel leaves m_nSuum and the font as they were.
			Assert.Equal(fAlgus, cRaam.Controls["SissekanneTekst"].Font.Size);
			cRaam.Close();
		}

		[Fact]
		public void UusProjektLoobKaustaJaAvabSelle()
		{
			// The parent folder of the projects, under the user's documents, where the test
			// expects the dialog to put them.
			string strAsukoht = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Free Secure Diary";
			string[] arrKaustad = { strAsukoht, strAsukoht + "\\Project1", strAsukoht + "\\Project2", strAsukoht + "\\Work" };
			// Only the folders that the test makes are removed afterwards.
			string[] arrTehtud = arrKaustad.Where(s => !Directory.Exists(s)).ToArray();
			// With Project1 and Project2 present, the test expects the dialog to offer Project3.
			Directory.CreateDirectory(arrKaustad[1]);
			Directory.CreateDirectory(arrKaustad[2]);
			try
			{
				RaamAken cRaam = new RaamAken();
				cRaam.Show();
				cRaam.AvaSissekanne("5. MARCH 2021");
				string strPakkumine = null, strTee = null;
				bool bTeade = false, bJäiLahti = false;
				KuiAvaneb(cDlg =>
				{
					strPakkumine = cDlg.Controls["ProjektiNimiBoks"].Text;
					cDlg.Controls["ProjektiNimiBoks"].Text = "Work";
					strTee = cDlg.Controls["ProjektiTeeTekst"].Text;
					cDlg.Controls["ParoolTekst"].Text = "salasõna";
					// Differs from the first password by one letter, so the first OK must raise a
					// message and keep the dialog open.
					cDlg.Controls["ParoolUuestiTekst"].Text = "salasona";
					KuiAvaneb(cTeade => { bTeade = true; cTeade.Close(); });
					((Button)cDlg.Controls["OKNupp"]).PerformClick();
					bJäiLahti = cDlg.Visible;
					// Now the two passwords match, so the second OK is expected to close the
					// dialog.
					cDlg.Controls["ParoolUuestiTekst"].Text = "salasõna";
					((Button)cDlg.Controls["OKNupp"]).PerformClick();
				});
				Menüü(cRaam, "UusProjektMenüü").PerformClick();

				Assert.Equal("Project3", strPakkumine);
				Assert.Equal(arrKaustad[3], strTee);
				Assert.True(bTeade);
				Assert.True(bJäiLahti);
				Assert.True(Directory.Exists(arrKaustad[3]));
				Assert.Equal("Diary - Work", cRaam.Text);
				// The new project starts with no entries, dropping the entry that was opened
				// before.
				Assert.Empty(cRaam.TooKuupäevaInfo());
				Assert.Equal("", cRaam.Controls["SissekanneTekst"].Text);
				cRaam.Close();
			}
			finally
			{
				// Deletes children before the parent; the Exists check skips any folder already
				// removed.
				foreach (string s in arrTehtud.Reverse())
					if (Directory.Exists(s))
						Directory.Delete(s, true);
			}
		}

		// The pixels of one column's weekday heading as the grid draws it.
		private static string Pealdis(Control cPäevad, int nVeerg)
		{
			// Renders the whole grid and reads the 46-by-46 block at the top of the column, so two
			// columns compare equal only if they are drawn alike.
			Bitmap bm = new Bitmap(cPäevad.Width, cPäevad.Height);
			cPäevad.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
			string s = "";
			for (int x = 0; x < 46; x++)
				for (int y = 0; y < 46; y++)
					s += bm.GetPixel(2 + nVeerg * 46 + x, 2 + y).ToArgb().ToString("x") + " ";
			bm.Dispose();
			return s;
		}

		private static ToolStripItem Menüü(RaamAken cRaam, string strNimi)
		{
			return ((MenuStrip)cRaam.Controls["Menüü"]).Items[strNimi];
		}

		// ShowDialog and MessageBox.Show block until their window closes. This timer acts on the
		// newest open window as soon as it is another than the newest one now.
		private static void KuiAvaneb(Action<Form> a)
		{
			// Taken before the timer starts, so a window that is already open is not mistaken for
			// the new one.
			Form cVana = Uusim();
			System.Windows.Forms.Timer cTaimer = new System.Windows.Forms.Timer();
			cTaimer.Interval = 50;
			cTaimer.Tick += delegate
			{
				Form cUus = Uusim();
				// Visible waits until the window is actually shown. Stop comes before the action,
				// so ticks inside the action's own modal loop don't run it again.
				if (cUus != null && cUus != cVana && cUus.Visible)
				{
					cTaimer.Stop();
					a(cUus);
				}
			};
			cTaimer.Start();
		}

		private static Form Uusim()
		{
			FormCollection c = Application.OpenForms;
			// The last of OpenForms is the most recently opened one; null when no form is open.
			return c.Count > 0 ? c[c.Count - 1] : null;
		}
	}
}
