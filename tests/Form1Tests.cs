/*
 * Tests Form1 through its menu items and read its private fields by reflection to check login
 * gating, reading of input.xls, record navigation and printing. Each test gets a fresh Form1 and a
 * current directory reset to the test binaries' folder, where the sample files sit. Start hooks
 * the shared Login so its Shown event presses OK or Cancel, then shows the form.
 * ClickAnsweringDialogs lets a Windows Forms timer close the modal dialogs a click opens. Print
 * pairs it with a preview controller to record which records a print job visits. Tests run one at
 * a time because they share the current directory, PATH and the single Login instance.
 */
extern alias app;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using app::TELVILIO;
using app::TELVILIO.My;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELVILIO.Tests
{
    /// <summary>
    /// Drives Form1 as a user does: the login answered by its own buttons, the menu items clicked,
    /// on the sample input.xls and certificate.jpg in the test's folder.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Some tests move the current directory elsewhere, and Form1 reads input.xls and
            // certificate.jpg relative to it, so each test puts it back here.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            form.Dispose();
            // Once disposed, the shared Login is rebuilt by MyProject.Forms.Login on the next
            // test's first access, so Shown handlers added by Start do not pile up across tests.
            MyProject.Forms.Login.Dispose();
        }

        internal static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks while a timer answers each dialog it opens with OK: the print dialog
        /// after setPrint has set its choices, a message box after its caption has been noted.
        /// </summary>
        internal static void ClickAnsweringDialogs(Action click, Action setPrint, List<string> captions)
        {
            // answered keeps a dialog from being handled twice, since the timer can tick again
            // before a closed dialog leaves Application.OpenForms.
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // A copy is enumerated so that forms opening or closing during the loop do not
                    // disturb it.
                    foreach (Form dialog in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (dialog.Modal && answered.Add(dialog))
                        {
                            // The print dialog is told apart by its caption; any other modal form
                            // is taken for a message box and its caption noted, so setPrint may be
                            // null where no print dialog opens.
                            if (dialog.Text == "Print")
                            {
                                setPrint();
                            }
                            else
                            {
                                captions.Add(dialog.Text);
                            }
                            // Setting DialogResult on a modal form closes it and makes its
                            // ShowDialog return OK.
                            dialog.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                // click runs on this thread, and the timer's ticks arrive through the message
                // loops of the modal dialogs it opens; once click returns, the timer is disposed.
                click();
            }
        }

        /// <summary>
        /// Prints through Print Certificate into a preview and gives the record of each page.
        /// </summary>
        List<int> Print(PrintRange range, int from, int to, List<string> captions)
        {
            PrintDocument document = (PrintDocument)Field(form, "PrintDocument1");
            PrinterSettings settings = ((PrintDialog)Field(form, "pdPrint")).PrinterSettings;
            List<int> printed = new List<int>();
            // QueryPageSettings comes before each page's PrintPage, while m_current_page is its record.
            QueryPageSettingsEventHandler record = (s, e) => printed.Add((int)Field(form, "m_current_page"));
            // Pages are rendered to images, so no printer is needed.
            document.PrintController = new PreviewPrintController();
            document.QueryPageSettings += record;
            // The range is cleared before the click and set only while the print dialog is up, as
            // a user would set it in the dialog.
            settings.FromPage = 0;
            settings.ToPage = 0;
            ClickAnsweringDialogs(Item("miGenerate").PerformClick, () =>
            {
                settings.PrintRange = range;
                settings.FromPage = from;
                settings.ToPage = to;
            }, captions);
            document.QueryPageSettings -= record;
            return printed;
        }

        void Start(bool ok)
        {
            Login login = MyProject.Forms.Login;
            // The handler must be attached before form.Show, which brings the login up; it presses
            // the button a user would press.
            login.Shown += (s, e) => (ok ? login.AcceptButton : login.CancelButton).PerformClick();
            form.Show();
        }

        ToolStripItem Item(string name)
        {
            return form.MainMenuStrip.Items[name];
        }

        int Record()
        {
            return (int)Field(form, "m_current_record");
        }

        /// <summary>
        /// Gives First, Previous, Next and Last as four digits, 1 for enabled; for example "0011"
        /// on the first of several records.
        /// </summary>
        string NavEnabled()
        {
            string enabled = "";
            foreach (string name in new[] { "miFirst", "miPrevious", "miNext", "miLast" })
            {
                enabled += Item(name).Enabled ? "1" : "0";
            }
            return enabled;
        }

        [Fact]
        public void LoginOkPreviewsTheFirstStudentAndEnablesTheMenus()
        {
            Start(true);
            Assert.True(Item("miOpen").Enabled && Item("miGenerate").Enabled && Item("miStudentNameForm").Enabled);
            Assert.True(form.Controls["panelMain"].Visible);
            Assert.Equal(new Size(3509, 2508), ((PictureBox)Field(form, "pbCertificate")).Image.Size);
            Assert.Equal(0, Record());
        }

        [Fact]
        public void LoginCancelLeavesTheMenusDisabledAndThePanelHidden()
        {
            Start(false);
            Assert.False(Item("miOpen").Enabled || Item("miGenerate").Enabled || Item("miStudentNameForm").Enabled);
            Assert.False(form.Controls["panelMain"].Visible);
        }

        [Fact]
        public void ReadsTheListSkippingBlankRowsTrimmingAndRewritingOnlyDdMmYyyyDates()
        {
            Start(true);
            Assert.Equal(3, (int)Field(form, "numberOfRecords"));
            Assert.Equal(new object[] { "陳大文", "Lee Siu Ming", "Cheung Ka Yan" }, ((ArrayList)Field(form, "studentName")).ToArray());
            Assert.Equal(new object[] { "Ms Wong", "Mr Ho", "Ms Lam" }, ((ArrayList)Field(form, "teacherName")).ToArray());
            Assert.Equal(new object[] { "Sunshine Primary School", "Harbour View College", "Hillside School" }, ((ArrayList)Field(form, "schoolName")).ToArray());
            Assert.Equal(new object[] { "", "Secondary Section", "" }, ((ArrayList)Field(form, "schoolName2")).ToArray());
            Assert.Equal(new object[] { "5 March 2024", "March 2024", "28 February 2024" }, ((ArrayList)Field(form, "issueDate")).ToArray());
        }

        [Fact]
        public void NavigatesBetweenRecordsEnablingByPosition()
        {
            Start(true);
            // On the first of three records only Next and Last are enabled.
            Assert.Equal("0011", NavEnabled());
            Image shown = ((PictureBox)Field(form, "pbCertificate")).Image;
            Item("miNext").PerformClick();
            // The preview it replaces is released.
            Assert.Throws<ArgumentException>(() => shown.Width);
            Assert.Equal(1, Record());
            Assert.Equal("1111", NavEnabled());
            Item("miLast").PerformClick();
            Assert.Equal(2, Record());
            Assert.Equal("1100", NavEnabled());
            Item("miPrevious").PerformClick();
            Assert.Equal(1, Record());
            Item("miFirst").PerformClick();
            Assert.Equal(0, Record());
        }

        [Fact]
        public void ASheetOfFewerThanFiveColumnsShowsItsErrorAndNoRecord()
        {
            Start(true);
            string dir = Path.Combine(Path.GetTempPath(), "telvilio-four-columns");
            Directory.CreateDirectory(dir);
            File.Copy("certificate.jpg", Path.Combine(dir, "certificate.jpg"), true);
            File.Copy("four-columns.xls", Path.Combine(dir, "input.xls"), true);
            Directory.SetCurrentDirectory(dir);
            List<string> captions = new List<string>();
            // No print dialog is expected here, so setPrint is null; the one message box has the
            // caption Main.
            ClickAnsweringDialogs(Item("miNext").PerformClick, null, captions);
            Assert.Equal(new[] { "Main" }, captions);
            Assert.Equal(0, (int)Field(form, "numberOfRecords"));
            Assert.Equal("0000", NavEnabled());
        }

        [Fact]
        public void NextStopsOnTheLastRecordAndOneRecordDisablesAllNavigation()
        {
            Start(true);
            Item("miLast").PerformClick();
            // miOpen enables Next whatever the record.
            Item("miNext").Enabled = true;
            Item("miNext").PerformClick();
            Assert.Equal(2, Record());

            // The record count is forced to 1 and refreshNav run again, to check the single-record
            // case without another workbook.
            form.GetType().GetField("numberOfRecords", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1);
            form.GetType().GetMethod("refreshNav", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            Assert.Equal("0000", NavEnabled());
        }

        [Fact]
        public void PrintsEveryRecordWithAll()
        {
            Start(true);
            Assert.Equal(new[] { 0, 1, 2 }, Print(PrintRange.AllPages, 0, 0, new List<string>()));
        }

        [Fact]
        public void PrintsAValidRangeInOrderAndNothingOutOfRange()
        {
            Start(true);
            List<string> captions = new List<string>();
            // Page numbers are one-based, so pages 2 to 3 give records 1 and 2.
            Assert.Equal(new[] { 1, 2 }, Print(PrintRange.SomePages, 2, 3, captions));
            Assert.Empty(captions);
            // A reversed range, a range starting at 0 and a range past the third page each print
            // nothing and raise one message box, three in all.
            Assert.Empty(Print(PrintRange.SomePages, 3, 2, captions));
            Assert.Empty(Print(PrintRange.SomePages, 0, 2, captions));
            Assert.Empty(Print(PrintRange.SomePages, 2, 4, captions));
            Assert.Equal(new[] { "TELVILIO certficate", "TELVILIO certficate", "TELVILIO certficate" }, captions);
        }

        [Fact]
        public void PrintsTheCurrentRecordForAnyOtherRange()
        {
            Start(true);
            Item("miNext").PerformClick();
            // Selection, neither all nor some pages, prints only the record on screen, here 1
            // after Next.
            Assert.Equal(new[] { 1 }, Print(PrintRange.Selection, 0, 0, new List<string>()));
        }

        [Fact]
        public void OpenHandsTheListToXdgOpenAndEnablesNext()
        {
            string bin = Path.Combine(Path.GetTempPath(), "telvilio-xdg-open");
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(bin, "opened");
            File.Delete(opened);
            // A shell script named xdg-open, placed first on PATH, writes its first argument to
            // the file opened, so the test sees what Open hands over without a desktop.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/opened\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Start(true);
                // Open is pressed on the last record, where Next is disabled, to show that Open
                // enables it.
                Item("miLast").PerformClick();
                Item("miOpen").PerformClick();
                Assert.True(Item("miNext").Enabled);
                // The script runs in its own process, so the test waits up to 100 × 100 ms for its
                // output.
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Equal("input.xls\n", File.ReadAllText(opened));
            }
            finally
            {
                // PATH is restored even on failure, because later tests share the process
                // environment.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
