/*
 * Previews and prints certificates by writing rows from the input.xls sheet over the
 * certificate.jpg background image. After the login dialog succeeds at load, readExcelData fills
 * five parallel lists (student, teacher, school, second school, date) and numberOfRecords.
 * showRecord then draws the row at m_current_record onto a new bitmap for the picture box, and
 * refreshNav updates the arrow menu items. The navigation and print handlers re-read the sheet
 * before acting, so they work from the file as it is on disk at that moment. Printing sets
 * m_print_mode, m_current_page and the inclusive zero-based m_from_page/m_to_page range; printCert
 * then draws one row per page and advances m_current_page until the range ends.
 */
using System.Windows.Forms;
using TELVILIO.My;
using System;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace TELVILIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Point size for the teacher and date lines in printCert, before it is multiplied by the
        /// paper-based ratio.
        /// </summary>
        const int normalFontSize = 17;
        const int nameFontSize = 26;
        const float printRatio = 1.0F;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            // The Load handler is attached before InitializeComponent, so it is in place before
            // the form is first shown.
            Load += new System.EventHandler(Form1_Load);
            InitializeComponent();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The form only becomes usable when the login dialog returns OK and certificate.jpg exists
        /// in the current directory. In that case the background is loaded, the paging state is
        /// reset, the first row is shown, and the menu and panel are enabled. If the login is
        /// cancelled but the image exists, nothing is shown: the menus stay disabled and the panel
        /// stays hidden.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string currentDirectory= System.IO.Directory.GetCurrentDirectory();
            string fileName= System.IO.Path.Combine(currentDirectory, "certificate.jpg");
            if (TELVILIO.My.MyProject.Forms.Login.ShowDialog() == DialogResult.OK && System.IO.File.Exists(fileName))
            {
                PrintDocument1.DefaultPageSettings.Landscape = true;
                // The image is kept in the certificate field for the life of the form, because
                // printCert draws it as the background of every printed page.
                certificate = System.Drawing.Image.FromFile(fileName);
                // These source-image dimensions are the basis for all text positions that
                // showRecord computes.
                certificateWidth = certificate.Width;
                certificateHeight = certificate.Height;
                numberOfRecords = 0;
                m_current_record = 0;
                m_print_mode = PrintMode.All;
                m_from_page = 0;
                m_to_page = 0;
                // Fills the lists before showRecord indexes into them at m_current_record 0.
                readExcelData();
                showRecord();
                miOpen.Enabled = true;
                miGenerate.Enabled = true;
                miStudentNameForm.Enabled = true;
                panelMain.Show();
            }
            else
            {
                // Reached either when the login was not accepted or when the image is missing;
                // only the missing image produces a message.
                if ((!System.IO.File.Exists(fileName)))
                {
                    Interaction.MsgBox("certificate.jpg does not exist!", MsgBoxStyle.Exclamation, "TELVILIO certificate[" + currentDirectory + "]");
                }

            }
        }

        /// <summary>
        /// Re-reads the sheet before jumping to record 0, so rows saved to input.xls while the
        /// program runs are picked up. The relative file name is resolved against the current
        /// directory.
        /// </summary>
        private void miFirst_Click(object sender, EventArgs e)
        {
            if ((!System.IO.File.Exists("input.xls")))
            {
                Interaction.MsgBox("Excel file does not exist!", MsgBoxStyle.OkOnly, "TELVILIO certficate");
            }
            else
            {
                readExcelData();
                m_current_record = 0;
                showRecord();
            }
        }

        /// <summary>
        /// Re-reads the sheet, then maps the print dialog's range choice onto the paging fields
        /// used by printCert. All pages prints records 0..numberOfRecords-1. Some pages converts
        /// the one-based From/To into zero-based indexes. Any other choice (current page or
        /// selection) prints only the record being previewed.
        /// </summary>
        private void miGenerate_Click(object sender, EventArgs e)
        {
            if ((!System.IO.File.Exists("input.xls")))
            {
                Interaction.MsgBox("Excel file does not exist!", MsgBoxStyle.OkOnly, "TELVILIO certficate");
            }
            else
            {
                readExcelData();
                if (pdPrint.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        PrintRange pr = this.pdPrint.PrinterSettings.PrintRange;
                        // Example with 3 records: from 0, to 2, and printCert is called for pages
                        // 0, 1 and 2.
                        if (pr == PrintRange.AllPages)
                        {
                            m_print_mode = PrintMode.All;
                            m_from_page = 0;
                            // Inclusive upper bound; with zero records it becomes -1, so the range
                            // check in printCert stops after the first page.
                            m_to_page = numberOfRecords - 1;
                            m_total_page = numberOfRecords;
                            m_current_page = 0;
                            // Landscape is set on the dialog's settings before they are copied
                            // into PrintDocument1, so the copied settings carry it.
                            pdPrint.PrinterSettings.DefaultPageSettings.Landscape = true;
                            PrintDocument1.PrinterSettings = this.pdPrint.PrinterSettings;
                            PrintDocument1.Print();
                        }
                        else if (pr == PrintRange.SomePages)
                        {
                            m_print_mode = PrintMode.Range;
                            int fr = pdPrint.PrinterSettings.FromPage;
                            int to = pdPrint.PrinterSettings.ToPage;
                            // Example with 5 records: From 2, To 4 passes and gives m_from_page 1
                            // and m_to_page 3. From 4, To 6 fails because 6 exceeds the record
                            // count.
                            if (fr >= 1 && fr <= to && to <= numberOfRecords)
                            {
                                m_from_page = fr - 1;
                                m_to_page = to - 1;
                                m_current_page = m_from_page;
                                pdPrint.PrinterSettings.DefaultPageSettings.Landscape = true;
                                PrintDocument1.PrinterSettings = this.pdPrint.PrinterSettings;
                                PrintDocument1.Print();
                            }
                            else
                            {
                                Interaction.MsgBox("Out of range!", MsgBoxStyle.OkOnly, "TELVILIO certficate");
                            }

                        }
                        else if (m_current_record >= 0)
                        {
                            m_print_mode = PrintMode.CurrentPage;
                            m_current_page = m_current_record;
                            pdPrint.PrinterSettings.DefaultPageSettings.Landscape = true;
                            PrintDocument1.PrinterSettings = this.pdPrint.PrinterSettings;
                            PrintDocument1.Print();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Print failures, for example from the printer driver, are shown in a
                        // message box and not rethrown, so the form stays open.
                        Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, "Main");
                    }
                }

            }
        }

        private void miLast_Click(object sender, EventArgs e)
        {
            if ((!System.IO.File.Exists("input.xls")))
            {
                Interaction.MsgBox("Excel file does not exist!", MsgBoxStyle.OkOnly, "TELVILIO certficate");
            }
            else
            {
                readExcelData();
                // Moves to the last index; with zero records this gives -1.
                m_current_record = numberOfRecords - 1;
                if (m_current_record > numberOfRecords - 1)
                {
                    m_current_record = numberOfRecords - 1;
                }
                showRecord();
            }
        }

        private void miNext_Click(object sender, EventArgs e)
        {
            if ((!System.IO.File.Exists("input.xls")))
            {
                Interaction.MsgBox("Excel file does not exist!", MsgBoxStyle.OkOnly, "TELVILIO certficate");
            }
            else
            {
                // Steps forward after a fresh read and clamps at the last index. Example: 3
                // records at index 2 stays at 2.
                readExcelData();
                m_current_record += 1;
                if (m_current_record > numberOfRecords - 1)
                {
                    m_current_record = numberOfRecords - 1;
                }
                showRecord();
            }
        }

        /// <summary>
        /// FileSystem.Dir returns an empty string when input.xls is not found. Otherwise the sheet
        /// is opened with UseShellExecute, which launches whatever program the shell associates
        /// with .xls files so the user can edit the rows.
        /// </summary>
        private void miOpen_Click(object sender, EventArgs e)
        {
            if (FileSystem.Dir("input.xls", FileAttribute.Normal) != "")
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.UseShellExecute = true;
                psi.FileName = "input.xls";
                System.Diagnostics.Process.Start(psi);
            }
            else
            {
                Interaction.MsgBox("Excel file does not exist", MsgBoxStyle.OkOnly, "Main");
            }
            // Enabled whether or not the file was found; the next showRecord call recalculates it
            // through refreshNav.
            miNext.Enabled = true;

        }

        /// <summary>
        /// Unlike the other navigation handlers, this one does not check that the file exists
        /// before reading. Only the upper bound is clamped; at record 0 refreshNav has already
        /// disabled this item, which keeps the index from going below zero through the menu.
        /// </summary>
        private void miPrevious_Click(object sender, EventArgs e)
        {
            readExcelData();
            m_current_record -= 1;
            if (m_current_record > numberOfRecords - 1)
            {
                m_current_record = numberOfRecords - 1;
            }
            showRecord();
        }

        /// <summary>
        /// PrintPage handler: draws one certificate for the row at m_current_page, then decides
        /// from the print mode whether another page follows. Text sizes scale by the paper width
        /// divided by 827. Each line is centred on the point (paper width / 1.4) - 30. Example:
        /// paper width 1100 gives ratio 1.33 and a centre x of about 755.7; a name measured 200
        /// wide is drawn at 655.7.
        /// </summary>
        void printCert(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float ratio = e.PageSettings.PaperSize.Width / 827f;
            // The background is stretched over the printable clip area, so the image follows the
            // page size and not its own pixel size.
            e.Graphics.DrawImage(certificate, e.Graphics.VisibleClipBounds);
            // When m_current_page is past the end of the list, only the background is printed.
            if (this.studentName.Count > m_current_page)
            {
                SizeF size;
                bool hasSchoolName2 = false;
                // A non-empty second school name switches to a layout with one extra line. In that
                // layout the teacher and date are pushed down to 0.495 and 0.525 of the paper
                // height, instead of 0.465 and 0.525.
                if (schoolName2[m_current_page] != DBNull.Value && (string)schoolName2[m_current_page] != string.Empty)
                {
                    hasSchoolName2 = true;
                }
                if (hasSchoolName2)
                {
                    if ((studentName[m_current_page] != DBNull.Value))
                    {
                        // 28.5 points scaled by ratio; with ratio 1.33 this is about 37.9 points.
                        Font drawFont = new Font("新細明體", (float)(28.5 * ratio));
                        size = e.Graphics.MeasureString(studentName[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(studentName[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.25));
                    }
                    if ((schoolName[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(18.5 * ratio));
                        size = e.Graphics.MeasureString(schoolName[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(schoolName[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.435));
                    }
                    if ((schoolName2[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(18.5 * ratio));
                        size = e.Graphics.MeasureString(schoolName2[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(schoolName2[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.465));
                    }
                    if ((teacherName[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(normalFontSize * ratio));
                        size = e.Graphics.MeasureString(teacherName[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(teacherName[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.495));
                    }
                    if ((issueDate[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(normalFontSize * ratio));
                        size = e.Graphics.MeasureString(issueDate[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(issueDate[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.525));
                    }
                }
                else
                {
                    if ((studentName[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(28.5 * ratio));
                        size = e.Graphics.MeasureString(studentName[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(studentName[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.25));
                    }
                    if ((schoolName[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(18.5 * ratio));
                        size = e.Graphics.MeasureString(schoolName[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(schoolName[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.435));
                    }
                    if ((teacherName[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(normalFontSize * ratio));
                        size = e.Graphics.MeasureString(teacherName[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(teacherName[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.465));
                    }
                    if ((issueDate[m_current_page] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", (float)(normalFontSize * ratio));
                        size = e.Graphics.MeasureString(issueDate[m_current_page].ToString(), drawFont);
                        e.Graphics.DrawString(issueDate[m_current_page].ToString(), drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * 0.525));
                    }
                }
            }

            // For All and Range, the page counter moves first and HasMorePages tells the print
            // system whether the new index is still inside the inclusive range. Example, range
            // 1..2: after page 1 the counter is 2, so there is more; after page 2 it is 3, so
            // printing stops. CurrentPage always ends after one page.
            if (m_print_mode == PrintMode.All | m_print_mode == PrintMode.Range)
            {
                m_current_page += 1;
                if (m_current_page >= m_from_page && m_current_page <= m_to_page)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Loads Sheet1 of input.xls through the ACE OLE DB provider. HDR=YES treats the first row
        /// as column headers, so data starts on the second row. The code reads columns 0-4 by
        /// position as student, teacher, school, second school and date. A row is kept if any of
        /// those five cells is non-null. Kept cells are stored as trimmed strings, so an empty cell
        /// becomes an empty string in the lists.
        /// </summary>
        void readExcelData()
        {
            try
            {
                OleDbConnection oConn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0; Data Source=input.xls;Extended Properties=\"Excel 8.0;HDR=YES;\"");
                OleDbDataAdapter da = new OleDbDataAdapter("select * from [Sheet1$]", oConn);
                DataSet ds = new DataSet();
                // If Fill throws, the previous lists and count are left as they were and the catch
                // only shows a message.
                da.Fill(ds);
                numberOfRecords = 0;
                int cnt = 0;
                // The lists are replaced rather than cleared, so they always stay the same length,
                // one entry per kept row.
                this.studentName = new System.Collections.ArrayList();
                this.teacherName = new System.Collections.ArrayList();
                this.schoolName = new System.Collections.ArrayList();
                this.schoolName2 = new System.Collections.ArrayList();
                this.issueDate = new System.Collections.ArrayList();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // A row whose five cells are all null (such as a blank line in the sheet) is
                    // skipped and does not count toward numberOfRecords.
                    if (ds.Tables[0].Rows[i][0] != DBNull.Value | ds.Tables[0].Rows[i][1] != DBNull.Value | ds.Tables[0].Rows[i][2] != DBNull.Value | ds.Tables[0].Rows[i][3] != DBNull.Value | ds.Tables[0].Rows[i][4] != DBNull.Value)
                    {
                        this.studentName.Add(ds.Tables[0].Rows[i][0].ToString().Trim());
                        this.teacherName.Add(ds.Tables[0].Rows[i][1].ToString().Trim());
                        this.schoolName.Add(ds.Tables[0].Rows[i][2].ToString().Trim());
                        this.schoolName2.Add(ds.Tables[0].Rows[i][3].ToString().Trim());
                        string sDate = ds.Tables[0].Rows[i][4].ToString().Trim();

                        //convert to long date
                        System.DateTime date;
                        // Only text that exactly matches dd/MM/yyyy is rewritten with LCID 1033
                        // (US English) as day without a leading zero, full month name and year.
                        // Any other text, including a cell that reads as a full date-time string,
                        // is stored unchanged.
                        if (System.DateTime.TryParseExact(sDate, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out date))
                            sDate = date.ToString("d MMMM yyyy", new System.Globalization.CultureInfo(1033));

                        this.issueDate.Add(sDate);
                        cnt++;
                    }
                }
                // The count is set only after the loop, from the rows actually kept, so it matches
                // the list lengths.
                numberOfRecords = cnt;
                ds.Dispose();
                oConn.Close();
                oConn.Dispose();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, "Main");
            }
        }

        /// <summary>
        /// Enables all four arrows, then disables some by position. With 0 or 1 records all four
        /// are off. At index 0, First and Previous are off. At the last index, Next and Last are
        /// off. Example: 5 records at index 4 disables Next and Last.
        /// </summary>
        void refreshNav()
        {
            miFirst.Enabled = true;
            miPrevious.Enabled = true;
            miNext.Enabled = true;
            miLast.Enabled = true;
            if (numberOfRecords == 0 | numberOfRecords == 1)
            {
                miFirst.Enabled = false;
                miPrevious.Enabled = false;
                miNext.Enabled = false;
                miLast.Enabled = false;
            }
            else if (m_current_record == 0)
            {
                miFirst.Enabled = false;
                miPrevious.Enabled = false;
            }
            else if (m_current_record == numberOfRecords - 1)
            {
                miLast.Enabled = false;
                miNext.Enabled = false;
            }
        }



        /// <summary>
        /// Renders the preview: reloads certificate.jpg, resizes it into a new 3509x2508 bitmap,
        /// draws the current row's text on it and swaps it into the picture box. The bitmap is
        /// rebuilt on every call so text from the previous record is never left behind. refreshNav
        /// runs even when no text is drawn, so the arrows track the count.
        /// </summary>
        void showRecord()
        {
            string currentDirectory= System.IO.Directory.GetCurrentDirectory();
            string fileName= System.IO.Path.Combine(currentDirectory, "certificate.jpg");
            if (!System.IO.File.Exists(fileName))
            {
                Interaction.MsgBox("cetificate.jpg does not exist!", MsgBoxStyle.OkOnly, "TELVILIO certficate[" + currentDirectory + "]");
                return;
            }

            // The file is reopened and disposed here rather than reusing the certificate field, so
            // the drawing surface is always a fresh copy.
            Size new_size = new Size(3509, 2508);
            System.Drawing.Image img = System.Drawing.Image.FromFile(fileName);
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(img, new_size);
            img.Dispose();
            System.Drawing.Graphics g = Graphics.FromImage(bmp);

            // Requires at least one record. The list indexes below also need m_current_record to
            // lie between 0 and numberOfRecords-1.
            if (numberOfRecords > m_current_record - 1 & numberOfRecords > 0)
            {
                // Text widths are measured on the form's screen Graphics, but the text is drawn on
                // the bitmap's Graphics g.
                System.Drawing.Graphics graph = this.CreateGraphics();

                SizeF size;
                bool hasSchoolName2 = false;
                // Chooses between two layouts, as in printCert. With a second school name, teacher
                // and date sit at 0.724 and 0.782 of the height; without it, they move up to 0.675
                // and 0.744.
                if (schoolName2[m_current_record] != DBNull.Value && (string)schoolName2[m_current_record] != string.Empty)
                {
                    hasSchoolName2 = true;
                }
                if (hasSchoolName2)
                {
                    if ((studentName[m_current_record] != DBNull.Value))
                    {

                        Font drawFont = new Font("新細明體", 85.5F);
                        size = graph.MeasureString(studentName[m_current_record].ToString(), drawFont);
                        // Horizontal centre is half of certificateWidth, the source image width
                        // stored at load, minus 30. Example: width 3000 and a name measured 800
                        // wide gives x = 1500 - 30 - 400 = 1070.
                        g.DrawString(studentName[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30) - size.ToPointF().X / 2, (float)(certificateHeight * 0.343));
                    }
                    if ((schoolName[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 55.5F);
                        size = graph.MeasureString(schoolName[m_current_record].ToString(), drawFont);
                        g.DrawString(schoolName[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30) - size.ToPointF().X / 2, (float)(certificateHeight * 0.633));
                    }
                    if ((schoolName2[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 55.5F);
                        size = graph.MeasureString(schoolName2[m_current_record].ToString(), drawFont);
                        g.DrawString(schoolName2[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30) - size.ToPointF().X / 2, (float)(certificateHeight * 0.675));
                    }
                    if ((teacherName[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 52.5F);
                        size = graph.MeasureString(teacherName[m_current_record].ToString(), drawFont);
                        g.DrawString(teacherName[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30) - size.ToPointF().X / 2, (float)(certificateHeight * 0.724));
                    }
                    if ((issueDate[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 52.5F);
                        size = graph.MeasureString(issueDate[m_current_record].ToString(), drawFont);
                        g.DrawString(issueDate[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30f) - size.ToPointF().X / 2, (float)(certificateHeight * 0.782));
                    }
                }
                else
                {
                    if ((studentName[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 85.5F);
                        size = graph.MeasureString(studentName[m_current_record].ToString(), drawFont);
                        // This layout offsets the student name by 35 instead of 30.
                        g.DrawString(studentName[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 35) - size.ToPointF().X / 2, (float)(certificateHeight * 0.343));
                    }
                    if ((schoolName[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 55.5F);
                        size = graph.MeasureString(schoolName[m_current_record].ToString(), drawFont);
                        g.DrawString(schoolName[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30) - size.ToPointF().X / 2, (float)(certificateHeight * 0.633));
                    }
                    if ((teacherName[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 52.5F);
                        size = graph.MeasureString(teacherName[m_current_record].ToString(), drawFont);
                        g.DrawString(teacherName[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30) - size.ToPointF().X / 2, (float)(certificateHeight * 0.675));
                    }
                    if ((issueDate[m_current_record] != DBNull.Value))
                    {
                        Font drawFont = new Font("新細明體", 52.5F);
                        size = graph.MeasureString(issueDate[m_current_record].ToString(), drawFont);
                        g.DrawString(issueDate[m_current_record].ToString(), drawFont, Brushes.Black, ((float)(certificateWidth / 2.0) - 30f) - size.ToPointF().X / 2, (float)(certificateHeight * 0.744));
                    }
                }
                // Releases the screen Graphics created for measuring; the bitmap Graphics is
                // released after refreshNav.
                graph.Dispose();
            }
            refreshNav();

            g.Dispose();
            // The old image is disposed only after the new bitmap is assigned, so the picture box
            // never holds a disposed image while repainting.
            System.Drawing.Image previous = pbCertificate.Image;
            pbCertificate.Image = bmp;
            if (previous != null)
            {
                previous.Dispose();
            }
        }

        private void miStudentNameForm_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal instance of the form.
            SingleStudentForm ssf = new SingleStudentForm();
            ssf.Show();
        }

        /// <summary>
        /// Collects characters from the start while the running byte count (per Encoding.Default)
        /// is still below n. The check happens before each addition, so the result can go past n.
        /// Example, if each character counts 2 bytes and n is 3: the first gives 2, the second
        /// still passes and gives 4, the third stops the loop.
        /// </summary>
        string getSeparateSubString(string tString, int n)
        {
            string result = string.Empty;
            int range = 0;
            for (int i = 0; i < tString.Length; i++)
            {
                string tChar = tString.Substring(i, 1);
                int lenOfChar = Encoding.Default.GetByteCount(tChar); // 取得字元長度
                if (range < n)
                {
                    range += lenOfChar; // 累加
                    result += tChar; // 加入結果
                }
                else
                    break; // 跳出for
            }
            return result; // 傳回結果
        }

        /// <summary>
        /// Builds the longest prefix whose summed per-character widths, from getWidth in
        /// millimetres, stay below 295. Widths are measured one character at a time, so the total
        /// can differ from measuring the whole string at once.
        /// </summary>
        string getSubString(string tString, float fontSize)
        {
            string result = string.Empty;
            float totalWidth = 0;
            for (int i = 0; i < tString.Length; i++)
            {
                string tChar = tString.Substring(i, 1); // 取出目前第i個字元
                float tWidth = getWidth(tChar, fontSize); // 取得該字元之像素長度
                                                          // 如果總長度加上有效字元長度未超過設定的臨界寬度
                if ((totalWidth + tWidth) < 295)
                {
                    totalWidth += tWidth; // 增加總長度
                    result += tChar; // 把該字元加入有效字元
                }
                else
                    break; // 超過臨界寬度, 所以跳出
            }
            return result; // 傳回最終結果
        }

        //取得字串所轉成byte的總數(中文字轉成byte會是兩個byte)
        int getLength(string tString)
        {
            int strLen = 0;

            // 則以迴圈來逐字元進行討論
            for (int i = 0; i < tString.Length; i++)
            {
                // 因為是逐字分開放進strTemp內, 所以字串的長度會是1
                string strTemp = tString.Substring(i, 1);
                // 繼續轉換成byte的型別來判定是否為雙字元
                int intLen = Encoding.Default.GetByteCount(strTemp);
                // 最後再累加總長度
                strLen += intLen;
            }
            return strLen;
        }

        /// <summary>
        /// Creates and disposes a screen Graphics on every call. It measures in millimetres using a
        /// point-sized font, and MeasureTrailingSpaces makes spaces count toward the width.
        /// </summary>
        float getWidth(string tString, float fontSize)
        {
            using (Graphics g = this.CreateGraphics())
            {
                //Define the page units of the canvas.
                g.PageUnit = GraphicsUnit.Millimeter;     // Setting page unit to mm
                // Get the size of the string
                SizeF tSizeF = g.MeasureString(tString, new Font("新細明體",
                                fontSize, FontStyle.Regular, GraphicsUnit.Point), new PointF(0, 0), new StringFormat(StringFormatFlags.MeasureTrailingSpaces));
                return tSizeF.Width;
            }
        }

        /// <summary>
        /// The background image loaded at startup and drawn on every printed page.
        /// </summary>
        private System.Drawing.Image certificate;
        private int certificateHeight;
        private int certificateWidth;
        private DataSet DtSet;
        private System.Collections.ArrayList issueDate;
        /// <summary>
        /// Index into the lists of the row printCert draws next; advanced by printCert in All and
        /// Range mode.
        /// </summary>
        private int m_current_page;
        /// <summary>
        /// Index of the row shown in the preview, moved by the navigation handlers.
        /// </summary>
        private int m_current_record;
        private int m_total_page;
        /// <summary>
        /// Count of kept sheet rows; it matches the lengths of the five lists after a successful
        /// read.
        /// </summary>
        private int numberOfRecords;
        private System.Collections.ArrayList schoolName;
        private System.Collections.ArrayList schoolName2;
        private System.Collections.ArrayList studentName;
        private System.Collections.ArrayList teacherName;
        private PrintMode m_print_mode = PrintMode.All;
        /// <summary>
        /// Zero-based inclusive page range that printCert uses to decide whether more pages follow.
        /// </summary>
        private int m_from_page = 0;
        private int m_to_page = 0;
        const string connstring = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=input.xls;Extended Properties=\"Excel 8.0;HDR=YES;\"";
        const string connstring_x64 = "Provider=Provider=Microsoft.ACE.OLEDB.12.0; Data Source=input.xls;Extended Properties=\"Excel 8.0;HDR=YES;\"";

        /// <summary>
        /// Print mode read by printCert. miGenerate_Click sets All, Range or CurrentPage.
        /// </summary>
        private enum PrintMode : int
        {
            All = 0,
            Selection = 1,
            CurrentPage = 2,
            Range = 3,
        }
    }
}
