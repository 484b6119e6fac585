/*
 * Builds a fixed dialog whose labels are filled once, in the constructor, from the executing
 * assembly's metadata. The link label's text is not set here. The OK button and the close box only
 * hide the form, so the same instance keeps its filled labels when it is shown again.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TelmeRix
{
    /// <summary>
    /// The about box: product name, version, copyright and description come from the assembly's
    /// attributes, the licence line from the Lang file.
    /// </summary>
    public class AboutBox1 : Form
    {
        public Form1 frm1;

        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        public LinkLabel linkLabel2;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(
                assembly, typeof(AssemblyProductAttribute))).Product;
            // Version.ToString() gives all four parts, for example 1.0.0.0.
            this.labelVersion.Text = assembly.GetName().Version.ToString();
            this.labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
                assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(
                assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }

        private void InitializeComponent()
        {
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.textBoxDescription = new TextBox();
            this.linkLabel2 = new LinkLabel();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.labelProductName.Location = new Point(12, 9);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(296, 20);
            this.labelProductName.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new Point(12, 32);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(296, 17);
            this.labelVersion.TabIndex = 1;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new Point(12, 52);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(296, 17);
            this.labelCopyright.TabIndex = 2;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new Point(12, 75);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new Size(296, 50);
            this.textBoxDescription.TabIndex = 3;
            this.textBoxDescription.TabStop = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new Point(12, 132);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(200, 17);
            this.linkLabel2.TabIndex = 4;
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(233, 128);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 160);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProductName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "О программе";
            this.FormClosing += new FormClosingEventHandler(this.AboutBox1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Form1 keeps this window and shows it again, so closing only hides it.
        /// </summary>
        private void AboutBox1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled; on application exit or shutdown the
            // form closes normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
