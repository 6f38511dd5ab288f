using System.Windows.Forms;
using System.Drawing.Printing;

namespace TELVILIO
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class SingleStudentForm : Form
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
            this.lblStudentName = new System.Windows.Forms.Label();
            this.txtStudentName = new System.Windows.Forms.TextBox();
            this.lblTeacher = new System.Windows.Forms.Label();
            this.txtTeacher = new System.Windows.Forms.TextBox();
            this.lblSchool = new System.Windows.Forms.Label();
            this.txtSchool = new System.Windows.Forms.TextBox();
            this.lblSchool2 = new System.Windows.Forms.Label();
            this.txtSchool2 = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pdPrint = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            //
            //lblStudentName
            //
            this.lblStudentName.Location = new System.Drawing.Point(12, 18);
            this.lblStudentName.Name = "lblStudentName";
            this.lblStudentName.Size = new System.Drawing.Size(200, 20);
            this.lblStudentName.TabIndex = 0;
            this.lblStudentName.Text = "Student Name 學生姓名";
            //
            //txtStudentName
            //
            this.txtStudentName.Location = new System.Drawing.Point(215, 15);
            this.txtStudentName.Name = "txtStudentName";
            this.txtStudentName.Size = new System.Drawing.Size(300, 22);
            this.txtStudentName.TabIndex = 1;
            //
            //lblTeacher
            //
            this.lblTeacher.Location = new System.Drawing.Point(12, 48);
            this.lblTeacher.Name = "lblTeacher";
            this.lblTeacher.Size = new System.Drawing.Size(200, 20);
            this.lblTeacher.TabIndex = 2;
            this.lblTeacher.Text = "Teacher 老師";
            //
            //txtTeacher
            //
            this.txtTeacher.Location = new System.Drawing.Point(215, 45);
            this.txtTeacher.Name = "txtTeacher";
            this.txtTeacher.Size = new System.Drawing.Size(300, 22);
            this.txtTeacher.TabIndex = 3;
            //
            //lblSchool
            //
            this.lblSchool.Location = new System.Drawing.Point(12, 78);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(200, 20);
            this.lblSchool.TabIndex = 4;
            this.lblSchool.Text = "School 學校";
            //
            //txtSchool
            //
            this.txtSchool.Location = new System.Drawing.Point(215, 75);
            this.txtSchool.Name = "txtSchool";
            this.txtSchool.Size = new System.Drawing.Size(300, 22);
            this.txtSchool.TabIndex = 5;
            //
            //lblSchool2
            //
            this.lblSchool2.Location = new System.Drawing.Point(12, 108);
            this.lblSchool2.Name = "lblSchool2";
            this.lblSchool2.Size = new System.Drawing.Size(200, 20);
            this.lblSchool2.TabIndex = 6;
            this.lblSchool2.Text = "School (second line) 學校(第二行)";
            //
            //txtSchool2
            //
            this.txtSchool2.Location = new System.Drawing.Point(215, 105);
            this.txtSchool2.Name = "txtSchool2";
            this.txtSchool2.Size = new System.Drawing.Size(300, 22);
            this.txtSchool2.TabIndex = 7;
            //
            //lblDate
            //
            this.lblDate.Location = new System.Drawing.Point(12, 138);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(200, 20);
            this.lblDate.TabIndex = 8;
            this.lblDate.Text = "Date 日期";
            //
            //txtDate
            //
            this.txtDate.Location = new System.Drawing.Point(215, 135);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(300, 22);
            this.txtDate.TabIndex = 9;
            //
            //btnPrint
            //
            this.btnPrint.Location = new System.Drawing.Point(365, 170);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(150, 25);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "&Print 列印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            //PrintDocument1
            //
            this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printCert);
            //
            //pdPrint
            //
            this.pdPrint.UseEXDialog = true;
            //
            //SingleStudentForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 210);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblStudentName);
            this.Controls.Add(this.txtStudentName);
            this.Controls.Add(this.lblTeacher);
            this.Controls.Add(this.txtTeacher);
            this.Controls.Add(this.lblSchool);
            this.Controls.Add(this.txtSchool);
            this.Controls.Add(this.lblSchool2);
            this.Controls.Add(this.txtSchool2);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtDate);
            this.Name = "SingleStudentForm";
            this.Text = "Student Name Form 學生資料表格";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label lblStudentName;
        private TextBox txtStudentName;
        private Label lblTeacher;
        private TextBox txtTeacher;
        private Label lblSchool;
        private TextBox txtSchool;
        private Label lblSchool2;
        private TextBox txtSchool2;
        private Label lblDate;
        private TextBox txtDate;
        private Button btnPrint;
        private PrintDocument PrintDocument1;
        private PrintDialog pdPrint;
    }
}
