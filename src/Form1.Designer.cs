using System.Windows.Forms;
using TELVILIO.My;
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace TELVILIO
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.miStudentNameForm = new System.Windows.Forms.ToolStripMenuItem();
            this.miFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.miNext = new System.Windows.Forms.ToolStripMenuItem();
            this.miLast = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.pbCertificate = new System.Windows.Forms.PictureBox();
            this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pdPrint = new System.Windows.Forms.PrintDialog();
            this.MenuStrip1.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbCertificate).BeginInit();
            this.SuspendLayout();
            //
            //MenuStrip1
            //
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.miGenerate,
            this.miStudentNameForm,
            this.miFirst,
            this.miPrevious,
            this.miNext,
            this.miLast});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(698, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            //
            //miOpen
            //
            this.miOpen.Enabled = false;
            this.miOpen.Name = "miOpen";
            this.miOpen.Size = new System.Drawing.Size(232, 20);
            this.miOpen.Text = "&Student Name List File 學生名單輸入表";
            this.miOpen.Click += new EventHandler(this.miOpen_Click);
            //
            //miGenerate
            //
            this.miGenerate.Enabled = false;
            this.miGenerate.Name = "miGenerate";
            this.miGenerate.Size = new System.Drawing.Size(156, 20);
            this.miGenerate.Text = "&Print Certificate 列印證書";
            this.miGenerate.Click += new EventHandler(this.miGenerate_Click);
            //
            //miStudentNameForm
            //
            this.miStudentNameForm.Enabled = false;
            this.miStudentNameForm.Name = "miStudentNameForm";
            this.miStudentNameForm.Size = new System.Drawing.Size(209, 20);
            this.miStudentNameForm.Text = "Student Name Form 學生資料表格";
            this.miStudentNameForm.Click += new EventHandler(this.miStudentNameForm_Click);
            //
            //miFirst
            //
            this.miFirst.Enabled = false;
            this.miFirst.Name = "miFirst";
            this.miFirst.Size = new System.Drawing.Size(32, 20);
            this.miFirst.Text = "|<";
            this.miFirst.Click += new EventHandler(this.miFirst_Click);
            //
            //miPrevious
            //
            this.miPrevious.Enabled = false;
            this.miPrevious.Name = "miPrevious";
            this.miPrevious.Size = new System.Drawing.Size(29, 20);
            this.miPrevious.Text = "<";
            this.miPrevious.Click += new EventHandler(this.miPrevious_Click);
            //
            //miNext
            //
            this.miNext.Enabled = false;
            this.miNext.Name = "miNext";
            this.miNext.Size = new System.Drawing.Size(29, 20);
            this.miNext.Text = ">";
            this.miNext.Click += new EventHandler(this.miNext_Click);
            //
            //miLast
            //
            this.miLast.Enabled = false;
            this.miLast.Name = "miLast";
            this.miLast.Size = new System.Drawing.Size(32, 20);
            this.miLast.Text = ">|";
            this.miLast.Click += new EventHandler(this.miLast_Click);
            //
            //panelMain
            //
            this.panelMain.Controls.Add(this.pbCertificate);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(698, 472);
            this.panelMain.TabIndex = 1;
            this.panelMain.Visible = false;
            //
            //pbCertificate
            //
            this.pbCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCertificate.Location = new System.Drawing.Point(0, 0);
            this.pbCertificate.Name = "pbCertificate";
            this.pbCertificate.Size = new System.Drawing.Size(698, 472);
            this.pbCertificate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCertificate.TabIndex = 3;
            this.pbCertificate.TabStop = false;
            //
            //PrintDocument1
            //
            this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printCert);
            //
            //pdPrint
            //
            this.pdPrint.AllowCurrentPage = true;
            this.pdPrint.AllowSelection = true;
            this.pdPrint.AllowSomePages = true;
            this.pdPrint.UseEXDialog = true;
            //
            //Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 496);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.MenuStrip1);
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "Form1";
            this.Text = "TELVILIO Certificate";
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pbCertificate).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private MenuStrip MenuStrip1;
        private ToolStripMenuItem miFirst;
        private ToolStripMenuItem miGenerate;
        private ToolStripMenuItem miLast;
        private ToolStripMenuItem miNext;
        private ToolStripMenuItem miOpen;
        private ToolStripMenuItem miPrevious;
        private Panel panelMain;
        private PictureBox pbCertificate;
        private PrintDialog pdPrint;
        private PrintDocument PrintDocument1;
        private ToolStripMenuItem miStudentNameForm;
    }
}
