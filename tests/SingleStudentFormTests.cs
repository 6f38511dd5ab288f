/*
 * Fills SingleStudentForm's boxes, presses Print with the dialog answered by
 * Form1Tests.ClickAnsweringDialogs, and looks for ink on the preview pages at the height shares
 * where printCert places each line. The constructor points PrintDocument1 at a
 * PreviewPrintController so that pages become images, and message box captions are gathered in
 * captions.
 */
extern alias app;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using app::TELVILIO;

namespace TELVILIO.Tests
{
    /// <summary>
    /// Types one student into the form and presses Print, the dialog answered OK, into a preview.
    /// </summary>
    public class SingleStudentFormTests : IDisposable
    {
        readonly SingleStudentForm form = new SingleStudentForm();
        readonly PreviewPrintController preview = new PreviewPrintController();
        readonly List<string> captions = new List<string>();

        public SingleStudentFormTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            ((PrintDocument)Form1Tests.Field(form, "PrintDocument1")).PrintController = preview;
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        PreviewPageInfo[] Print(string school2)
        {
            // lines and boxes are paired by index, so both arrays keep the same order.
            string[] lines = { "Chan Tai Man", "Ms Wong", "Sunshine Primary School", school2, "5 March 2024" };
            string[] boxes = { "txtStudentName", "txtTeacher", "txtSchool", "txtSchool2", "txtDate" };
            for (int i = 0; i < boxes.Length; i++)
            {
                form.Controls[boxes[i]].Text = lines[i];
            }
            // The print dialog needs no choices here, so setPrint does nothing.
            Form1Tests.ClickAnsweringDialogs(((Button)form.Controls["btnPrint"]).PerformClick, () => { }, captions);
            // Gives the pages of the last print job; the test without certificate.jpg expects
            // none.
            return preview.GetPreviewPageInfo();
        }

        /// <summary>
        /// Whether anything is drawn in the band of a line placed at this share of the page height.
        /// </summary>
        static bool Ink(PreviewPageInfo page, double share)
        {
            Bitmap image = (Bitmap)page.Image;
            // Scans a band 25 pixels tall starting at share × height, checking every second column
            // for a red channel below 128; for example, a page 1100 pixels tall at 0.25 checks
            // rows 275 to 299.
            for (int y = (int)(image.Height * share); y < image.Height * share + 25; y++)
            {
                for (int x = 0; x < image.Width; x += 2)
                {
                    if (image.GetPixel(x, y).R < 128)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void PrintsTheTypedLinesOnOnePage()
        {
            PreviewPageInfo[] pages = Print("");
            Assert.Single(pages);
            // Without a second school line the teacher sits at 0.465 and the date at 0.525.
            Assert.True(Ink(pages[0], 0.25) && Ink(pages[0], 0.435) && Ink(pages[0], 0.465) && Ink(pages[0], 0.525));
            Assert.Empty(captions);
        }

        [Fact]
        public void ASecondSchoolLineMovesTheTeacherDownOneSlot()
        {
            // 0.495 stays blank until a second school line pushes the teacher down to it.
            Assert.False(Ink(Print("")[0], 0.495));
            Assert.True(Ink(Print("Secondary Section")[0], 0.495));
        }

        [Fact]
        public void WithoutCertificateJpgItSaysSoAndPrintsNothing()
        {
            string empty = Path.Combine(Path.GetTempPath(), "telvilio-empty");
            Directory.CreateDirectory(empty);
            // This folder holds no certificate.jpg, so the click stops at the message box and no
            // page is printed.
            Directory.SetCurrentDirectory(empty);
            Assert.Empty(Print(""));
            Assert.Equal(new[] { "TELVILIO certificate[" + Directory.GetCurrentDirectory() + "]" }, captions);
        }
    }
}
