/*
 * Draws a month calendar as a grid of 46-pixel square cells: a header row of weekday names, then
 * six rows of seven days starting on the culture's first weekday on or before the 1st.
 * Algväärtusta picks the month and recomputes the grid start, and the constructor loads entry
 * dates from the frame window once; days matching an entry get a highlight fill. Värskenda renders
 * into an off-screen bitmap that Küljenda resizes on resize and layout, then copies it to the
 * window, while the Paint handler draws directly. A left click is mapped back through the same
 * cell layout, and the chosen day's text goes to the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Secure_Diary
{
    namespace dialoog
    {
        class KalenderPäevad : Control
        {
            /// <summary>
            /// Gap in pixels left of and above the grid. Drawing and hit-testing both start from
            /// it, so they stay aligned.
            /// </summary>
            private const int VEERIS = 2;

            /// <summary>
            /// Indexed by Month - 1 to build the text sent to the dialog on a click.
            /// </summary>
            private string[] m_arrKuu = { "JANUARY", "FEBRUARY", "MARCH", "APRIL", "MAY", "JUNE", "JULY", "AUGUST", "SEPTEMBER", "OCTOBER", "NOVEMBER", "DECEMBER" };

            private int m_nEelminePäeviKuus;
            private int m_nPäeviKuus;
            /// <summary>
            /// First day shown in the grid, at midnight. It holds DateTime's default value until
            /// Algväärtusta runs with a non-zero year and month.
            /// </summary>
            private DateTime m_dtNädalaAlgus;
            private int m_nJooksevKuu;
            private Bitmap m_bmMälu;
            private Size m_cNupp;
            private RaamAken m_cRaam;
            private KalenderDlg m_cDlg;

            /// <summary>
            /// Compared by exact DateTime equality with grid days, which are at midnight. An entry
            /// is marked only when its tick count falls exactly on a day's start.
            /// </summary>
            private List<DateTime> m_arrSissekanded;

            public KalenderPäevad(RaamAken cRaam, KalenderDlg cDlg)
            {
                m_cRaam = cRaam;
                m_cDlg = cDlg;

                // A 1x1 placeholder, so Küljenda always has a bitmap to dispose before it makes
                // one at the real size.
                m_bmMälu = new Bitmap(1, 1);
                m_cNupp = new Size(46, 46);

                List<KUUPÄEVINFO> arr = m_cRaam.TooKuupäevaInfo();
                m_arrSissekanded = new List<DateTime>();
                for (int i = 0; i < arr.Count; i++)
                    m_arrSissekanded.Add(new DateTime(arr[i].m_lArv));

                Paint += new PaintEventHandler(KalenderPäevad_Paint);
                Resize += new EventHandler(KalenderPäevad_Resize);
                Layout += new LayoutEventHandler(KalenderPäevad_Layout);
                MouseDown += new MouseEventHandler(KalenderPäevad_MouseDown);                
            }

            void KalenderPäevad_MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Walks the cells in the same order and sizes as Joonista, starting below the
                    // header row. A click on the header, on the margin or outside the 7x6 grid
                    // matches no cell and does nothing.
                    int x = VEERIS;
                    int y = VEERIS;
                    DateTime dtPäev = m_dtNädalaAlgus;
                    y += m_cNupp.Height;
                    for (int i = 0; i < 6; i++)
                    {
                        x = VEERIS;
                        for (int j = 0; j < 7; j++)
                        {
                            Rectangle rct = new Rectangle(x, y, m_cNupp.Width, m_cNupp.Height);
                            if (rct.Contains(e.Location) == true)
                            {
                                // A click on the cell for the 5th of March 2024 sends "5. MARCH
                                // 2024".
                                string s = dtPäev.Day.ToString() + ". " + m_arrKuu[dtPäev.Month - 1] + " " + dtPäev.Year.ToString();
                                m_cDlg.AvaSissekanne(s);
                                return;
                            }
                            x += m_cNupp.Width;
                            dtPäev = dtPäev.AddDays(1);
                        }
                        y += m_cNupp.Height;
                    }
                }
            }

            void KalenderPäevad_Layout(object sender, LayoutEventArgs e)
            {
                Küljenda();
            }

            void KalenderPäevad_Resize(object sender, EventArgs e)
            {
                Küljenda();
            }

            private void Küljenda()
            {
                Size cAla = ClientSize;
                // A minimized control reports a zero size, and Bitmap rejects zero dimensions, so
                // the old bitmap is kept then.
                if (cAla.Width > 0 && cAla.Height > 0)
                {
                    m_bmMälu.Dispose();
                    m_bmMälu = new Bitmap(cAla.Width, cAla.Height);
                    Värskenda();
                }
            }

            void KalenderPäevad_Paint(object sender, PaintEventArgs e)
            {
                Joonista(e.Graphics);
            }

            public void Algväärtusta(int nAasta, int nKuu)
            {
                // A zero in either value leaves the previous month in place. A month outside 1 to
                // 12 makes DaysInMonth throw.
                if (nAasta == 0 || nKuu == 0)
                    return;

                m_nJooksevKuu = nKuu;
                m_nPäeviKuus = DateTime.DaysInMonth(nAasta, nKuu);

                m_dtNädalaAlgus = FirstDayOfWeek(new DateTime(nAasta, nKuu, 1));
                m_nEelminePäeviKuus = DateTime.DaysInMonth(m_dtNädalaAlgus.Year, m_dtNädalaAlgus.Month);

                Värskenda();
            }

            private DateTime FirstDayOfWeek(DateTime dt)
            {
                CultureInfo cVaikimisi = Thread.CurrentThread.CurrentCulture;
                // With Monday as the culture's first day and a month starting on Sunday, 0 - 1 =
                // -1 becomes 6, so the grid starts six days earlier, on a Monday.
                int nPäev = dt.DayOfWeek - cVaikimisi.DateTimeFormat.FirstDayOfWeek;
                if (nPäev < 0)
                    nPäev += 7;
                dt = dt.AddDays(-nPäev);
                return dt.Date;
            }

            private void Joonista(Graphics g)
            {
                SolidBrush brTaust = new SolidBrush(Color.FromArgb(64, 64, 64));
                SolidBrush brHele = new SolidBrush(Color.FromArgb(250, 250, 250));
                SolidBrush brHall = new SolidBrush(Color.FromArgb(124, 124, 124));
                g.FillRectangle(brTaust, ClientRectangle);

                int x = VEERIS;
                int y = VEERIS;
                Font fnt = new Font(SystemFonts.DefaultFont.FontFamily, 13.0f);
                DateTime dtPäev = m_dtNädalaAlgus;

                // A copy: under Mono, GenericTypographic is one shared object, and centring it
                // would shift the text that other controls draw with it.
                StringFormat sfrm = new StringFormat(StringFormat.GenericTypographic);
                sfrm.Alignment = StringAlignment.Center;
                sfrm.LineAlignment = StringAlignment.Center;

                string[] arrNädalapäevad =
                {
                    "Mon",
                    "Tue",
                    "Wed",
                    "Thu",
                    "Fri",
                    "Sat",
                    "Sun"
                };

                // For a grid starting on Sunday (0), i = 0 gives (0 + 0 + 6) % 7 = 6, "Sun", and i
                // = 1 gives 0, "Mon".
                for (int i = 0; i < 7; i++)
                {
                    Rectangle rct = new Rectangle(x, y, m_cNupp.Width, m_cNupp.Height);
                    // The heading starts on the grid's first weekday. The array starts on Monday,
                    // which DayOfWeek counts as 1.
                    g.DrawString(arrNädalapäevad[(i + (int)m_dtNädalaAlgus.DayOfWeek + 6) % 7], fnt, brHele, rct, sfrm);
                    x += m_cNupp.Width;
                }
                y += m_cNupp.Height;

                for (int i = 0; i < 6; i++)
                {
                    x = VEERIS;
                    for (int j = 0; j < 7; j++)
                    {
                        Rectangle rct = new Rectangle(x, y, m_cNupp.Width, m_cNupp.Height);

                        // The fill is drawn before the day number so the text stays visible.
                        // Several equal entries only fill the same cell again.
                        for (int k = 0; k < m_arrSissekanded.Count; k++)
                        {
                            if (m_arrSissekanded[k] == dtPäev)
                                g.FillRectangle(SystemBrushes.Highlight, rct);
                        }

                        // Days from the neighbouring months that pad out the grid are drawn grey.
                        if (dtPäev.Month == m_nJooksevKuu)
                            g.DrawString(dtPäev.Day.ToString(), fnt, brHele, rct, sfrm);
                        else
                            g.DrawString(dtPäev.Day.ToString(), fnt, brHall, rct, sfrm);
                        x += m_cNupp.Width;
                        dtPäev = dtPäev.AddDays(1);
                    }
                    y += m_cNupp.Height;
                }
                brTaust.Dispose();
                brHele.Dispose();
                brHall.Dispose();
                fnt.Dispose();
                sfrm.Dispose();
            }

            private void Värskenda()
            {
                // Draws into the off-screen bitmap, then copies it to the window at once, outside
                // the Paint cycle.
                Graphics g = Graphics.FromImage(m_bmMälu);
                Joonista(g);
                Graphics gAken = CreateGraphics();
                gAken.DrawImage(m_bmMälu, 0, 0);
                gAken.Dispose();
                g.Dispose();
            }
        }
    }
}
