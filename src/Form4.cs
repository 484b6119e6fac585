/*
 * Edits Form1's display period. When the form becomes visible, it loads the three stored counts
 * into the up-down controls and checks a radio button. OK writes only the chosen unit's count
 * back, sets morh and timerper, enables the matching one of Form1's three timers, and hides the
 * form. The counts of the two units not chosen stay as they were, so each unit shows its own last
 * value when it is picked later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeRix
{
    /// <summary>
    /// Sets the period of the display by timer in seconds, minutes or hours.
    /// </summary>
    public class Form4 : Form
    {
        public Form1 frm1;

        private System.ComponentModel.IContainer components = null;
        public RadioButton rse;
        public RadioButton rmin;
        public RadioButton rho;
        public Label label1;
        public Label label4;
        public Label label5;
        private NumericUpDown nudSec;
        private NumericUpDown nudMin;
        private NumericUpDown nudHou;
        public Label label3;
        public Label label2;
        public Label label6;
        public Button button2;
        public ToolTip toolTip1;

        public Form4()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns toolTip1, so disposing it releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rse = new RadioButton();
            this.rmin = new RadioButton();
            this.rho = new RadioButton();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.nudSec = new NumericUpDown();
            this.nudMin = new NumericUpDown();
            this.nudHou = new NumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.button2 = new Button();
            this.toolTip1 = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHou)).BeginInit();
            this.SuspendLayout();
            // 
            // rse
            // 
            this.rse.Location = new Point(12, 12);
            this.rse.Name = "rse";
            this.rse.Size = new Size(85, 20);
            this.rse.TabIndex = 0;
            this.rse.Text = "Секунды";
            // 
            // rmin
            // 
            this.rmin.Location = new Point(12, 40);
            this.rmin.Name = "rmin";
            this.rmin.Size = new Size(85, 20);
            this.rmin.TabIndex = 3;
            this.rmin.Text = "Минуты";
            // 
            // rho
            // 
            this.rho.Location = new Point(12, 68);
            this.rho.Name = "rho";
            this.rho.Size = new Size(85, 20);
            this.rho.TabIndex = 6;
            this.rho.Text = "Часы";
            // 
            // label1
            // 
            this.label1.Location = new Point(100, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 13);
            this.label1.Text = "Каждые";
            // 
            // label4
            // 
            this.label4.Location = new Point(100, 42);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 13);
            this.label4.Text = "Каждые";
            // 
            // label5
            // 
            this.label5.Location = new Point(100, 70);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 13);
            this.label5.Text = "Каждые";
            // 
            // nudSec
            // 
            this.nudSec.Location = new Point(152, 12);
            this.nudSec.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudSec.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudSec.Name = "nudSec";
            this.nudSec.Size = new Size(50, 20);
            this.nudSec.TabIndex = 1;
            this.nudSec.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // nudMin
            // 
            this.nudMin.Location = new Point(152, 40);
            this.nudMin.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nudMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMin.Name = "nudMin";
            this.nudMin.Size = new Size(50, 20);
            this.nudMin.TabIndex = 4;
            this.nudMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudHou
            // 
            this.nudHou.Location = new Point(152, 68);
            this.nudHou.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.nudHou.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudHou.Name = "nudHou";
            this.nudHou.Size = new Size(50, 20);
            this.nudHou.TabIndex = 7;
            this.nudHou.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.Location = new Point(206, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(60, 13);
            this.label3.Text = "секунд";
            // 
            // label2
            // 
            this.label2.Location = new Point(206, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 13);
            this.label2.Text = "минут";
            // 
            // label6
            // 
            this.label6.Location = new Point(206, 70);
            this.label6.Name = "label6";
            this.label6.Size = new Size(60, 13);
            this.label6.Text = "часов";
            // 
            // button2
            // 
            this.button2.Location = new Point(191, 98);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "OK";
            this.toolTip1.SetToolTip(this.button2, "Применить");
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // Form4
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(278, 131);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudHou);
            this.Controls.Add(this.nudMin);
            this.Controls.Add(this.nudSec);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rho);
            this.Controls.Add(this.rmin);
            this.Controls.Add(this.rse);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "По таймеру - Teltetia's Tutor";
            this.VisibleChanged += new EventHandler(this.Form4_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.Form4_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHou)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the stored values and selects the row that morh names, seconds when it names none.
        /// </summary>
        private void Form4_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;
            // Assigning a value outside a control's range (5–3600 seconds, 1–1440 minutes, 1–24
            // hours) throws ArgumentOutOfRangeException, so Form1's stored counts must stay within
            // these bounds.
            nudSec.Value = frm1.timerpersec;
            nudMin.Value = frm1.timerpermin;
            nudHou.Value = frm1.timerperhou;
            // rse is checked first. When rmin or rho is checked after it, rse is unchecked
            // automatically, because radio buttons in the same container exclude one another.
            rse.Checked = true;
            if (frm1.morh == 1)
                rmin.Checked = true;
            if (frm1.morh == 2)
                rho.Checked = true;
        }

        /// <summary>
        /// morh 0, 1 and 2 run timer1 (1 s), timer2 (1 min) and timer3 (1 h); timerper counts
        /// their ticks between displays.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (rse.Checked)
            {
                frm1.morh = 0;
                // The cast is exact because the controls use no decimal places. For example,
                // choosing minutes with 15 gives morh 1, timerpermin 15 and timerper 15.
                frm1.timerpersec = (int)nudSec.Value;
                frm1.timerper = frm1.timerpersec;
            }
            else if (rmin.Checked)
            {
                frm1.morh = 1;
                frm1.timerpermin = (int)nudMin.Value;
                frm1.timerper = frm1.timerpermin;
            }
            else
            {
                frm1.morh = 2;
                frm1.timerperhou = (int)nudHou.Value;
                frm1.timerper = frm1.timerperhou;
            }
            // One timer is enabled and the other two are stopped, so the timer for the previous
            // unit does not keep running.
            frm1.timer1.Enabled = frm1.morh == 0;
            frm1.timer2.Enabled = frm1.morh == 1;
            frm1.timer3.Enabled = frm1.morh == 2;
            this.Hide();
        }

        /// <summary>
        /// Form1 keeps this window and shows it again, so closing only hides it.
        /// </summary>
        private void Form4_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
