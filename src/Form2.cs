/*
 * Runs a quiz one word at a time. GetWord reads a prompt and its answer through Form1's GetData
 * and reader dr. The check button compares the typed text with that answer, while po counts the
 * tries left and points adds up right answers in the toolbar. The next-word button sets po back to
 * 2 before it fetches, so each word allows two wrong answers. Hiding the window by any route
 * raises VisibleChanged, which hands control back to Form1's period timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeRix
{
    /// <summary>
    /// The quiz window: asks a word from the database and checks the typed answer.
    /// </summary>
    public class Form2 : Form
    {
        public Form1 frm1;
        /// <summary>
        /// The tries left for the word asked.
        /// </summary>
        public int po = 2;
        public bool topm = false;
        public string right_ = "Правильно!";
        public string wrong_ = "Неправильно!";
        private string answer = "";
        /// <summary>
        /// Nothing in this class resets points, so the score carries across every word for as long
        /// as this form instance lives.
        /// </summary>
        private int points = 0;

        private ToolStrip toolStrip1;
        public ToolStripLabel tLbl1;
        public ToolStripButton btnCheck;
        public ToolStripButton btnhelp;
        public ToolStripButton btnagain;
        public ToolStripButton btnexit;
        public ToolStripButton btntopm;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripLabel tlblBalli;
        private ToolStripLabel tlblPoints;
        private Label lblWord;
        private TextBox txtAnswer;
        private Label lblResult;

        public Form2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tLbl1 = new ToolStripLabel();
            this.btnCheck = new ToolStripButton();
            this.btnhelp = new ToolStripButton();
            this.btnagain = new ToolStripButton();
            this.btnexit = new ToolStripButton();
            this.btntopm = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tlblBalli = new ToolStripLabel();
            this.tlblPoints = new ToolStripLabel();
            this.lblWord = new Label();
            this.txtAnswer = new TextBox();
            this.lblResult = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tLbl1,
                this.btnCheck,
                this.btnhelp,
                this.btnagain,
                this.btnexit,
                this.btntopm,
                this.toolStripSeparator1,
                this.tlblBalli,
                this.tlblPoints});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(280, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tLbl1
            // 
            this.tLbl1.Name = "tLbl1";
            this.tLbl1.Size = new Size(16, 22);
            // 
            // btnCheck
            // 
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(23, 22);
            this.btnCheck.Text = "?";
            this.btnCheck.ToolTipText = "Проверить";
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // btnhelp
            // 
            this.btnhelp.Name = "btnhelp";
            this.btnhelp.Size = new Size(23, 22);
            this.btnhelp.Text = "!";
            this.btnhelp.ToolTipText = "Подсказка";
            this.btnhelp.Click += new EventHandler(this.btnhelp_Click);
            // 
            // btnagain
            // 
            this.btnagain.Name = "btnagain";
            this.btnagain.Size = new Size(23, 22);
            this.btnagain.Text = ">";
            this.btnagain.ToolTipText = "Следующее слово";
            this.btnagain.Click += new EventHandler(this.btnagain_Click);
            // 
            // btnexit
            // 
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new Size(23, 22);
            this.btnexit.Text = "X";
            this.btnexit.ToolTipText = "Выход";
            this.btnexit.Click += new EventHandler(this.btnexit_Click);
            // 
            // btntopm
            // 
            this.btntopm.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btntopm.Name = "btntopm";
            this.btntopm.Size = new Size(23, 22);
            this.btntopm.Click += new EventHandler(this.btntopm_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tlblBalli
            // 
            this.tlblBalli.Name = "tlblBalli";
            this.tlblBalli.Size = new Size(40, 22);
            this.tlblBalli.Text = "Баллы:";
            // 
            // tlblPoints
            // 
            this.tlblPoints.Name = "tlblPoints";
            this.tlblPoints.Size = new Size(13, 22);
            this.tlblPoints.Text = "0";
            // 
            // lblWord
            // 
            this.lblWord.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblWord.Location = new Point(0, 30);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new Size(280, 30);
            this.lblWord.TabIndex = 1;
            this.lblWord.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new Point(40, 65);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new Size(200, 20);
            this.txtAnswer.TabIndex = 2;
            // 
            // lblResult
            // 
            this.lblResult.Location = new Point(0, 92);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(280, 20);
            this.lblResult.TabIndex = 3;
            this.lblResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 120);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.lblWord);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Проверка - Teltetia's Tutor";
            this.VisibleChanged += new EventHandler(this.Form2_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.Form2_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Asks the next pair: column 0 of frm1.dr is the prompt and column 1 the answer.
        /// </summary>
        public void GetWord()
        {
            // If GetData fails, the previous prompt, answer and result text stay in place, yet po
            // has already been reset by btnagain_Click.
            if (!frm1.GetData()) return;
            lblWord.Text = frm1.dr.GetValue(0).ToString();
            answer = frm1.dr.GetValue(1).ToString();
            // The reader is closed as soon as both columns are read, and the IsClosed check keeps
            // it from being closed twice.
            if (!frm1.dr.IsClosed) frm1.dr.Close();
            txtAnswer.Text = "";
            lblResult.Text = "";
            txtAnswer.Focus();
        }

        /// <summary>
        /// Case and outer spaces do not count. A right answer ends the word; a wrong one takes a
        /// try, and with none left the answer is shown.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // po is 0 once a word is finished, whether it was answered right or ran out of tries,
            // so further clicks do nothing until the next word.
            if (po == 0)
                return;
            // ignoreCase is true, so " Cat " against "cat" compares as 0 and counts as a match.
            if (String.Compare(txtAnswer.Text.Trim(), answer.Trim(), true) == 0)
            {
                // Setting po to 0 locks the word, so a second click cannot add another point.
                po = 0;
                points = points + 1;
                tlblPoints.Text = Convert.ToString(points);
                lblResult.Text = right_;
            }
            else
            {
                // Starting from po = 2, the first wrong answer leaves 1 try; the second brings po
                // to 0 and appends the answer to the message.
                po = po - 1;
                lblResult.Text = wrong_;
                if (po == 0)
                    lblResult.Text = wrong_ + " " + answer;
            }
        }

        private void btnhelp_Click(object sender, EventArgs e)
        {
            // The hint shows the answer without using a try or changing po.
            lblResult.Text = answer;
        }

        private void btnagain_Click(object sender, EventArgs e)
        {
            po = 2;
            GetWord();
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            this.Hide();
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
        /// Form1 stops the period timers at every display; the one that morh selects runs again
        /// once the window is gone.
        /// </summary>
        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // Exactly one timer runs for morh 0, 1 or 2; any other value leaves all three
                // stopped.
                frm1.timer1.Enabled = frm1.morh == 0;
                frm1.timer2.Enabled = frm1.morh == 1;
                frm1.timer3.Enabled = frm1.morh == 2;
            }
        }

        /// <summary>
        /// Form1 keeps this window and shows it again, so closing only hides it.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
