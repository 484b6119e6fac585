/*
 * Shows two labels, bold lblw and regular lblw2, under two toggle buttons: auto-close and
 * stay-on-top. Turning auto-close on also sets Form1.autoclose and arms this form's own 5000 ms
 * timer. Visibility drives the timers. Showing the form starts that timer only when auto-close is
 * on. Hiding it stops Form1's timer4 and restarts the period timer that morh selects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeRix
{
    /// <summary>
    /// The info window of learning mode. Form1 fills it, places it in the centre of the screen or
    /// below the working area, where its timer4 slides it up, and shows it.
    /// </summary>
    public class Form5 : Form
    {
        public Form1 frm1;
        /// <summary>
        /// Both flags start false and change only through the toolbar buttons; the buttons get
        /// their images only on their first click.
        /// </summary>
        public bool autoc = false;
        public bool topm = false;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        public ToolStripButton btnautoc;
        public ToolStripButton btntopm;
        public Label lblw;
        public Label lblw2;
        private Timer timer1;

        public Form5()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.btnautoc = new ToolStripButton();
            this.btntopm = new ToolStripButton();
            this.lblw = new Label();
            this.lblw2 = new Label();
            this.timer1 = new Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btnautoc,
                this.btntopm});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(260, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnautoc
            // 
            this.btnautoc.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnautoc.Name = "btnautoc";
            this.btnautoc.Size = new Size(23, 22);
            this.btnautoc.Click += new EventHandler(this.btnautoc_Click);
            // 
            // btntopm
            // 
            this.btntopm.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btntopm.Name = "btntopm";
            this.btntopm.Size = new Size(23, 22);
            this.btntopm.Click += new EventHandler(this.btntopm_Click);
            // 
            // lblw
            // 
            this.lblw.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblw.Location = new Point(0, 30);
            this.lblw.Name = "lblw";
            this.lblw.Size = new Size(260, 30);
            this.lblw.TabIndex = 1;
            this.lblw.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblw2
            // 
            this.lblw2.Font = new Font("Microsoft Sans Serif", 12F);
            this.lblw2.Location = new Point(0, 65);
            this.lblw2.Name = "lblw2";
            this.lblw2.Size = new Size(260, 30);
            this.lblw2.TabIndex = 2;
            this.lblw2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 105);
            this.Controls.Add(this.lblw2);
            this.Controls.Add(this.lblw);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form5";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Teltetia's Tutor";
            this.VisibleChanged += new EventHandler(this.Form5_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.Form5_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnautoc_Click(object sender, EventArgs e)
        {
            autoc = !autoc;
            frm1.autoclose = autoc;
            if (autoc)
                btnautoc.Image = Properties.Resources.window_delete2;
            else
                btnautoc.Image = Properties.Resources.window;
            // Turning auto-close on while the window is open starts the 5000 ms countdown from the
            // click, not from when the window opened.
            timer1.Enabled = autoc;
        }

        private void btntopm_Click(object sender, EventArgs e)
        {
            topm = !topm;
            this.TopMost = topm;
            if (topm)
                btntopm.Image = Properties.Resources.window_top;
            else
                btntopm.Image = Properties.Resources.window;
        }

        /// <summary>
        /// With auto-close on, the window hides itself a few seconds after it opened.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Hide raises VisibleChanged, which stops this timer, so it does not fire again while
            // the window is hidden.
            this.Hide();
        }

        /// <summary>
        /// Form1 stops the period timers at every display; the one that morh selects runs again
        /// once the window is gone.
        /// </summary>
        private void Form5_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding sets the timer to false, so each later show with auto-close on starts a fresh
            // 5000 ms interval.
            timer1.Enabled = this.Visible && autoc;
            if (!this.Visible)
            {
                // Form1's timer4 is stopped together with the restart of the period timer, so it
                // does not keep running while the window is hidden.
                frm1.timer4.Enabled = false;
                frm1.timer1.Enabled = frm1.morh == 0;
                frm1.timer2.Enabled = frm1.morh == 1;
                frm1.timer3.Enabled = frm1.morh == 2;
            }
        }

        /// <summary>
        /// Form1 keeps this window and shows it again, so closing only hides it.
        /// </summary>
        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
