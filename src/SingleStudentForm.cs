/*
 * Prints one student's typed lines over certificate.jpg on a landscape page. btnPrint_Click checks
 * that the image exists in the current directory and shows the print dialog. On OK it copies the
 * dialog's printer settings into PrintDocument1 and prints. PrintDocument1 then calls printCert,
 * which stretches the image over the page and places each line through drawLine at a fixed share
 * of the paper height.
 */
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Drawing.Printing;

namespace TELVILIO
{
    /// <summary>
    /// One student's certificate, typed in by hand instead of read from input.xls, printed as
    /// Form1's printCert prints a record.
    /// </summary>
    public partial class SingleStudentForm : Form
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public SingleStudentForm()
        {
            InitializeComponent();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string currentDirectory= System.IO.Directory.GetCurrentDirectory();
            if (!System.IO.File.Exists(System.IO.Path.Combine(currentDirectory, "certificate.jpg")))
            {
                Interaction.MsgBox("certificate.jpg does not exist!", MsgBoxStyle.Exclamation, "TELVILIO certificate[" + currentDirectory + "]");
            }
            else if (pdPrint.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Landscape is forced after the dialog closes, on both the dialog's settings
                    // and the document's page defaults, whatever the user chose.
                    pdPrint.PrinterSettings.DefaultPageSettings.Landscape = true;
                    PrintDocument1.PrinterSettings = this.pdPrint.PrinterSettings;
                    PrintDocument1.DefaultPageSettings.Landscape = true;
                    PrintDocument1.Print();
                }
                catch (Exception ex)
                {
                    // Exceptions raised while printing are shown in a message box instead of
                    // leaving the click handler.
                    Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, "Main");
                }
            }
        }

        void printCert(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Font sizes scale with paper width: a paper 827 wide gives ratio 1 and a 28.5-point
            // name, and one 850 wide gives about 1.028 and 29.3 points.
            float ratio = e.PageSettings.PaperSize.Width / 827f;
            using (System.Drawing.Image certificate = System.Drawing.Image.FromFile(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "certificate.jpg")))
            {
                e.Graphics.DrawImage(certificate, e.Graphics.VisibleClipBounds);
            }
            drawLine(e, txtStudentName.Text, 28.5 * ratio, 0.25);
            drawLine(e, txtSchool.Text, 18.5 * ratio, 0.435);
            // A second school line moves the teacher down one slot, as in printCert.
            if (txtSchool2.Text != string.Empty)
            {
                drawLine(e, txtSchool2.Text, 18.5 * ratio, 0.465);
                drawLine(e, txtTeacher.Text, 17 * ratio, 0.495);
            }
            else
            {
                drawLine(e, txtTeacher.Text, 17 * ratio, 0.465);
            }
            drawLine(e, txtDate.Text, 17 * ratio, 0.525);
            e.HasMorePages = false;
        }

        /// <summary>
        /// Centres the line on x = width / 1.4 - 30 at the given share of the paper height.
        /// </summary>
        void drawLine(System.Drawing.Printing.PrintPageEventArgs e, string text, double fontSize, double height)
        {
            Font drawFont = new Font("新細明體", (float)fontSize);
            SizeF size = e.Graphics.MeasureString(text, drawFont);
            // For a paper 827 wide the centre is 827 / 1.4 - 30 ≈ 560.7, so a line measured 200
            // wide starts near x = 460.7.
            e.Graphics.DrawString(text, drawFont, Brushes.Black, ((float)(e.PageSettings.PaperSize.Width / 1.4) - 30) - size.ToPointF().X / 2, (float)(e.PageSettings.PaperSize.Height * height));
        }
    }
}
