/*
 * Runs a word-pair drill from a tray icon over the table tVoc in db.mdb, which is looked up next
 * to the executable. The same hidden form also serves as the editor for that table. Form1_Load
 * opens the shared connection, restores menu check marks and timer settings from config, loads the
 * interface texts through LoadLang, and enables at most one period timer. A left click on
 * notifyIcon1, whether real or simulated by EveryIntervalTick, either takes a random pair through
 * GetData and GenerateRnd and shows it in frm5 or a balloon tip, or hands control to frm2. The
 * menu handlers keep paired check marks opposite to each other, and the exit item writes them all
 * back through config before quitting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Xml;
using System.Collections;
using System.Data;
using IsolatedStorage;

namespace TelmeRix
{
    public class Form1 : Form
    {
        /// <summary>
        /// Holds the loaded language file. LoadLang reloads it on each language switch and then
        /// reads nodelist from it.
        /// </summary>
        XmlDocument xmld = new XmlDocument();

        /// <summary>
        /// The path is built from Application.StartupPath, so db.mdb is found beside the executable
        /// whatever the working directory is. Form1_Load opens this connection and every command
        /// here runs on it.
        /// </summary>
        public OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\db.mdb;Mode=Read|Write;");

        /// <summary>
        /// Shared by GetData and GenerateRnd for the count, ID and pair queries. Its text and
        /// parameters are replaced before each use.
        /// </summary>
        public OleDbCommand cmd = new OleDbCommand();

        OleDbCommand cmdIns = new OleDbCommand();

        /// <summary>
        /// Gets conn in Form1_Load and is used only as da's SelectCommand. builder derives the
        /// editor's insert, update and delete statements from it.
        /// </summary>
        OleDbCommand cmdUpd = new OleDbCommand();        
	
        /// <summary>
        /// LoadLang reads interface texts from this list by fixed position, 0 through 48.
        /// </summary>
        private XmlNodeList nodelist;
    	private XmlNode node;

        /// <summary>
        /// w1 and w2 hold the last pair read by notifyIcon1_MouseUp. w1 is Word1 when
        /// словоПереводToolStripMenuItem is checked and Word2 otherwise, because GetData swaps the
        /// selected columns.
        /// </summary>
        public string w1;
        public string w2;
        /// <summary>
        /// True draws from every stored ID. False draws from the range wo_from to wo_to.
        /// radioButton1 mirrors this value in the editor.
        /// </summary>
        private bool showallwords = true;

        /// <summary>
        /// The one reader used by every query here. Each query closes it before the next query runs
        /// on conn.
        /// </summary>
        public OleDbDataReader dr;
        /// <summary>
        /// Row count from the last GetData. It bounds the draw loop in GenerateRnd and the wrap of
        /// cn.
        /// </summary>
        public int wcount;
        /// <summary>
        /// Index into ra of the next ID to show. It is reset to 0 whenever the word set or the
        /// range mode changes.
        /// </summary>
        public int cn = 0;
        /// <summary>
        /// ra is the shown order of IDs. ia is the pool GenerateRnd draws from.
        /// </summary>
        public ArrayList ra = new ArrayList();
        public ArrayList ia = new ArrayList();
        /// <summary>
        /// wo_from and wo_to are 1-based and inclusive, and the range branch of GenerateRnd uses
        /// them directly as IDs.
        /// </summary>
        private int wo_from = 0;
        private int wo_to = 0;
        /// <summary>
        /// Copied into frm5.autoc and also picks the btnautoc image before frm5 is shown.
        /// </summary>
        public bool autoclose = false;

        /// <summary>
        /// These forms are created with this one and reused. LoadLang sets their texts, so they
        /// must exist before Form1_Load runs.
        /// </summary>
        private AboutBox1 abt = new AboutBox1();
        Form2 frm2 = new Form2();
        Form3 frm3 = new Form3();
        Form4 frm4 = new Form4();
        Form5 frm5 = new Form5();
        Form6 frm6 = new Form6();
        Form7 frm7 = new Form7();

        /// <summary>
        /// Header texts for grid columns 1 and 2. LoadLang replaces them from list positions 19 and
        /// 20.
        /// </summary>
        private string wrd = "Слово";
        private string trans = "Перевод";

        /// <summary>
        /// Created at the end of Form1_Load. The editor fills table "Voc" of ds through da, and
        /// button1 writes it back through builder.
        /// </summary>
        OleDbDataAdapter da;
        DataSet ds;
        OleDbCommandBuilder builder;

        /// <summary>
        /// Picks the period timer. 99 runs none, 0 runs timer1 (1000 ms), 1 runs timer2 (60000 ms)
        /// and 2 runs timer3 (3600000 ms). This follows the switch in Form1_Load.
        /// </summary>
        public int morh = 99;

        /// <summary>
        /// timerper is the number of ticks per display and is compared with tp. The other three
        /// values are only loaded and saved here, and the seconds value is raised to at least 5 on
        /// load.
        /// </summary>
        public int timerper = 0;
        public int timerpersec = 0;
        public int timerpermin = 0;
        public int timerperhou = 0;
	
        private RegistryKey reg;
        private RegistryKey reg2;

        /// <summary>
        /// Tick counter for EveryIntervalTick. It starts at 1 and goes back to 1 after each
        /// display.
        /// </summary>
        private long tp = 1;
        /// <summary>
        /// 1, 2 or 3 selects Lang_Ru.xml, Lang_En.xml or Lang_Uz.xml in LoadLang and the matching
        /// language check mark.
        /// </summary>
        public int planguage = 1;

        public ConfigurationManager config;

        private System.ComponentModel.IContainer components = null;
        public NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem режимПрограммыToolStripMenuItem;
        private ToolStripMenuItem обучениеToolStripMenuItem;
        private ToolStripMenuItem проверкаToolStripMenuItem;
        private ToolStripMenuItem настройкиToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem выходToolStripMenuItem;
        private Button button1;
        private ToolStripMenuItem вОтдельномОкнеToolStripMenuItem;
        private ToolStripMenuItem вТрееToolStripMenuItem;
        private DataGridView dg1;
        private ToolStripMenuItem оПрограммеToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem приКликеВИконкуToolStripMenuItem;
        public ToolStripMenuItem поТаймеруToolStripMenuItem;
        private ToolStripMenuItem поддержатьАвтораToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Timer timer3;
        private ToolTip toolTip1;
        private Button button3;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem словоПереводToolStripMenuItem;
        public ToolStripMenuItem переводСловоToolStripMenuItem;
        private ToolStripMenuItem автозагрузкаПрограммыToolStripMenuItem;
        private PictureBox pictureBox1;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem russianToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem ozbekToolStripMenuItem;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private ComboBox cms;
        public Label label6;
        private ComboBox cmpo;
        public System.Windows.Forms.Timer timer4;
        private ToolStripMenuItem всплывающееОкноВТрееToolStripMenuItem;

        public Form1()
        {
            InitializeComponent();
        // Keyed by Application.ProductName. It must exist before Form1_Load, which reads every
        // setting from it.
        config = ConfigurationManager.GetConfigurationManager
            (Application.ProductName);
        }

        /// <summary>
        /// components owns the tray icon, the menu, the timers and the tooltip, so disposing it
        /// releases them together.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tray menu tree and the editor controls. The timers are created without
        /// Enabled, so none of them runs until Form1_Load or another handler turns one on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.режимПрограммыToolStripMenuItem = new ToolStripMenuItem();
            this.обучениеToolStripMenuItem = new ToolStripMenuItem();
            this.вОтдельномОкнеToolStripMenuItem = new ToolStripMenuItem();
            this.всплывающееОкноВТрееToolStripMenuItem = new ToolStripMenuItem();
            this.вТрееToolStripMenuItem = new ToolStripMenuItem();
            this.проверкаToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.приКликеВИконкуToolStripMenuItem = new ToolStripMenuItem();
            this.поТаймеруToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.словоПереводToolStripMenuItem = new ToolStripMenuItem();
            this.переводСловоToolStripMenuItem = new ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.оПрограммеToolStripMenuItem = new ToolStripMenuItem();
            this.поддержатьАвтораToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.автозагрузкаПрограммыToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.russianToolStripMenuItem = new ToolStripMenuItem();
            this.englishToolStripMenuItem = new ToolStripMenuItem();
            this.ozbekToolStripMenuItem = new ToolStripMenuItem();
            this.выходToolStripMenuItem = new ToolStripMenuItem();
            this.dg1 = new DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.button1 = new Button();
            this.button3 = new Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.cms = new ComboBox();
            this.label6 = new Label();
            this.cmpo = new ComboBox();
            this.pictureBox1 = new PictureBox();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Melleto's Tutor";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseUp += new MouseEventHandler(this.notifyIcon1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.режимПрограммыToolStripMenuItem,
                this.настройкиToolStripMenuItem,
                this.toolStripMenuItem1,
                this.оПрограммеToolStripMenuItem,
                this.поддержатьАвтораToolStripMenuItem,
                this.toolStripMenuItem3,
                this.автозагрузкаПрограммыToolStripMenuItem,
                this.toolStripMenuItem5,
                this.выходToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(191, 192);
            // 
            // режимПрограммыToolStripMenuItem
            // 
            this.режимПрограммыToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.обучениеToolStripMenuItem,
                this.проверкаToolStripMenuItem,
                this.toolStripMenuItem2,
                this.приКликеВИконкуToolStripMenuItem,
                this.поТаймеруToolStripMenuItem,
                this.toolStripMenuItem4,
                this.словоПереводToolStripMenuItem,
                this.переводСловоToolStripMenuItem});
            this.режимПрограммыToolStripMenuItem.Image = ((Image)(resources.GetObject("режимПрограммыToolStripMenuItem.Image")));
            this.режимПрограммыToolStripMenuItem.Name = "режимПрограммыToolStripMenuItem";
            this.режимПрограммыToolStripMenuItem.Size = new Size(190, 22);
            this.режимПрограммыToolStripMenuItem.Text = "Режим работы";
            // 
            // обучениеToolStripMenuItem
            // 
            this.обучениеToolStripMenuItem.Checked = true;
            this.обучениеToolStripMenuItem.CheckState = CheckState.Checked;
            this.обучениеToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.вОтдельномОкнеToolStripMenuItem,
                this.всплывающееОкноВТрееToolStripMenuItem,
                this.вТрееToolStripMenuItem});
            this.обучениеToolStripMenuItem.Image = ((Image)(resources.GetObject("обучениеToolStripMenuItem.Image")));
            this.обучениеToolStripMenuItem.Name = "обучениеToolStripMenuItem";
            this.обучениеToolStripMenuItem.Size = new Size(174, 22);
            this.обучениеToolStripMenuItem.Text = "Обучение";
            this.обучениеToolStripMenuItem.Click += new EventHandler(this.обучениеToolStripMenuItem_Click);
            // 
            // вОтдельномОкнеToolStripMenuItem
            // 
            this.вОтдельномОкнеToolStripMenuItem.Image = ((Image)(resources.GetObject("вОтдельномОкнеToolStripMenuItem.Image")));
            this.вОтдельномОкнеToolStripMenuItem.Name = "вОтдельномОкнеToolStripMenuItem";
            this.вОтдельномОкнеToolStripMenuItem.Size = new Size(174, 22);
            this.вОтдельномОкнеToolStripMenuItem.Text = "Окно в центре";
            this.вОтдельномОкнеToolStripMenuItem.Click += new EventHandler(this.вОтдельномОкнеToolStripMenuItem_Click);
            // 
            // всплывающееОкноВТрееToolStripMenuItem
            // 
            this.всплывающееОкноВТрееToolStripMenuItem.Image = ((Image)(resources.GetObject("всплывающееОкноВТрееToolStripMenuItem.Image")));
            this.всплывающееОкноВТрееToolStripMenuItem.Name = "всплывающееОкноВТрееToolStripMenuItem";
            this.всплывающееОкноВТрееToolStripMenuItem.Size = new Size(174, 22);
            this.всплывающееОкноВТрееToolStripMenuItem.Text = "Всплывающее окно";
            this.всплывающееОкноВТрееToolStripMenuItem.Click += new EventHandler(this.всплывающееОкноВТрееToolStripMenuItem_Click);
            // 
            // вТрееToolStripMenuItem
            // 
            this.вТрееToolStripMenuItem.Image = ((Image)(resources.GetObject("вТрееToolStripMenuItem.Image")));
            this.вТрееToolStripMenuItem.Name = "вТрееToolStripMenuItem";
            this.вТрееToolStripMenuItem.Size = new Size(174, 22);
            this.вТрееToolStripMenuItem.Text = "В трее";
            this.вТрееToolStripMenuItem.Click += new EventHandler(this.вТрееToolStripMenuItem_Click);
            // 
            // проверкаToolStripMenuItem
            // 
            this.проверкаToolStripMenuItem.CheckOnClick = true;
            this.проверкаToolStripMenuItem.Image = ((Image)(resources.GetObject("проверкаToolStripMenuItem.Image")));
            this.проверкаToolStripMenuItem.Name = "проверкаToolStripMenuItem";
            this.проверкаToolStripMenuItem.Size = new Size(174, 22);
            this.проверкаToolStripMenuItem.Text = "Проверка";
            this.проверкаToolStripMenuItem.Click += new EventHandler(this.проверкаToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(171, 6);
            // 
            // приКликеВИконкуToolStripMenuItem
            // 
            this.приКликеВИконкуToolStripMenuItem.Checked = true;
            this.приКликеВИконкуToolStripMenuItem.CheckOnClick = true;
            this.приКликеВИконкуToolStripMenuItem.CheckState = CheckState.Checked;
            this.приКликеВИконкуToolStripMenuItem.Image = ((Image)(resources.GetObject("приКликеВИконкуToolStripMenuItem.Image")));
            this.приКликеВИконкуToolStripMenuItem.Name = "приКликеВИконкуToolStripMenuItem";
            this.приКликеВИконкуToolStripMenuItem.Size = new Size(174, 22);
            this.приКликеВИконкуToolStripMenuItem.Text = "При клике в иконку";
            this.приКликеВИконкуToolStripMenuItem.Click += new EventHandler(this.приКликеВИконкуToolStripMenuItem_Click);
            // 
            // поТаймеруToolStripMenuItem
            // 
            this.поТаймеруToolStripMenuItem.Image = ((Image)(resources.GetObject("поТаймеруToolStripMenuItem.Image")));
            this.поТаймеруToolStripMenuItem.Name = "поТаймеруToolStripMenuItem";
            this.поТаймеруToolStripMenuItem.Size = new Size(174, 22);
            this.поТаймеруToolStripMenuItem.Text = "По таймеру...";
            this.поТаймеруToolStripMenuItem.Click += new EventHandler(this.поТаймеруToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(171, 6);
            // 
            // словоПереводToolStripMenuItem
            // 
            this.словоПереводToolStripMenuItem.Checked = true;
            this.словоПереводToolStripMenuItem.CheckOnClick = true;
            this.словоПереводToolStripMenuItem.CheckState = CheckState.Checked;
            this.словоПереводToolStripMenuItem.Image = ((Image)(resources.GetObject("словоПереводToolStripMenuItem.Image")));
            this.словоПереводToolStripMenuItem.Name = "словоПереводToolStripMenuItem";
            this.словоПереводToolStripMenuItem.Size = new Size(174, 22);
            this.словоПереводToolStripMenuItem.Text = "Слово-->Перевод";
            this.словоПереводToolStripMenuItem.Click += new EventHandler(this.словоПереводToolStripMenuItem_Click);
            // 
            // переводСловоToolStripMenuItem
            // 
            this.переводСловоToolStripMenuItem.CheckOnClick = true;
            this.переводСловоToolStripMenuItem.Image = ((Image)(resources.GetObject("переводСловоToolStripMenuItem.Image")));
            this.переводСловоToolStripMenuItem.Name = "переводСловоToolStripMenuItem";
            this.переводСловоToolStripMenuItem.Size = new Size(174, 22);
            this.переводСловоToolStripMenuItem.Text = "Перевод-->Слово";
            this.переводСловоToolStripMenuItem.Click += new EventHandler(this.переводСловоToolStripMenuItem_Click);
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.Image = ((Image)(resources.GetObject("настройкиToolStripMenuItem.Image")));
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new Size(190, 22);
            this.настройкиToolStripMenuItem.Text = "Ввод новых слов...";
            this.настройкиToolStripMenuItem.Click += new EventHandler(this.настройкиToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(187, 6);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Image = ((Image)(resources.GetObject("оПрограммеToolStripMenuItem.Image")));
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new Size(190, 22);
            this.оПрограммеToolStripMenuItem.Text = "О Программе...";
            this.оПрограммеToolStripMenuItem.Click += new EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // поддержатьАвтораToolStripMenuItem
            // 
            this.поддержатьАвтораToolStripMenuItem.Image = ((Image)(resources.GetObject("поддержатьАвтораToolStripMenuItem.Image")));
            this.поддержатьАвтораToolStripMenuItem.Name = "поддержатьАвтораToolStripMenuItem";
            this.поддержатьАвтораToolStripMenuItem.Size = new Size(190, 22);
            this.поддержатьАвтораToolStripMenuItem.Text = "Поддержать автора...";
            this.поддержатьАвтораToolStripMenuItem.Click += new EventHandler(this.поддержатьАвтораToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(187, 6);
            // 
            // автозагрузкаПрограммыToolStripMenuItem
            // 
            this.автозагрузкаПрограммыToolStripMenuItem.CheckOnClick = true;
            this.автозагрузкаПрограммыToolStripMenuItem.Image = ((Image)(resources.GetObject("автозагрузкаПрограммыToolStripMenuItem.Image")));
            this.автозагрузкаПрограммыToolStripMenuItem.Name = "автозагрузкаПрограммыToolStripMenuItem";
            this.автозагрузкаПрограммыToolStripMenuItem.Size = new Size(190, 22);
            this.автозагрузкаПрограммыToolStripMenuItem.Text = "Автозапуск";
            this.автозагрузкаПрограммыToolStripMenuItem.ToolTipText = "Автоматически запускать программу при  каждом включении компьютера";
            this.автозагрузкаПрограммыToolStripMenuItem.Click += new EventHandler(this.автозагрузкаПрограммыToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new ToolStripItem[] {
                this.russianToolStripMenuItem,
                this.englishToolStripMenuItem,
                this.ozbekToolStripMenuItem});
            this.toolStripMenuItem5.Image = ((Image)(resources.GetObject("toolStripMenuItem5.Image")));
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size(190, 22);
            this.toolStripMenuItem5.Text = "Язык";
            // 
            // russianToolStripMenuItem
            // 
            this.russianToolStripMenuItem.Checked = true;
            this.russianToolStripMenuItem.CheckState = CheckState.Checked;
            this.russianToolStripMenuItem.Image = ((Image)(resources.GetObject("russianToolStripMenuItem.Image")));
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Size = new Size(114, 22);
            this.russianToolStripMenuItem.Text = "Русский";
            this.russianToolStripMenuItem.Click += new EventHandler(this.russianToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Image = ((Image)(resources.GetObject("englishToolStripMenuItem.Image")));
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new Size(114, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // ozbekToolStripMenuItem
            // 
            this.ozbekToolStripMenuItem.Image = ((Image)(resources.GetObject("ozbekToolStripMenuItem.Image")));
            this.ozbekToolStripMenuItem.Name = "ozbekToolStripMenuItem";
            this.ozbekToolStripMenuItem.Size = new Size(114, 22);
            this.ozbekToolStripMenuItem.Text = "O'zbek";
            this.ozbekToolStripMenuItem.Click += new EventHandler(this.ozbekToolStripMenuItem_Click);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Image = ((Image)(resources.GetObject("выходToolStripMenuItem.Image")));
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.Size = new Size(190, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // dg1
            // 
            // Mono's DataGridView throws when it binds a data source with AllCells, and cancels
            // its own new row while moving into the next one, so the editor keeps a blank row of
            // the table at its end instead.
            this.dg1.AllowUserToAddRows = false;
            this.dg1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dg1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.Dock = DockStyle.Top;
            this.dg1.Location = new Point(0, 0);
            this.dg1.Name = "dg1";
            this.dg1.RowHeadersVisible = false;
            this.dg1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dg1.Size = new Size(367, 334);
            this.dg1.TabIndex = 3;
            this.dg1.CellEndEdit += new DataGridViewCellEventHandler(this.dg1_CellEndEdit);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.BackgroundImage = ((Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Location = new Point(288, 342);
            this.button1.Name = "button1";
            this.button1.Size = new Size(36, 36);
            this.button1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.button1, "Обновить");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.AutoSize = true;
            this.button3.BackgroundImage = ((Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = ImageLayout.Stretch;
            this.button3.DialogResult = DialogResult.OK;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Location = new Point(327, 342);
            this.button3.Name = "button3";
            this.button3.Size = new Size(36, 36);
            this.button3.TabIndex = 1;
            this.toolTip1.SetToolTip(this.button3, "Отмена");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 60000;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 3600000;
            this.timer3.Tick += new EventHandler(this.timer3_Tick);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(54, 338);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(83, 17);
            this.radioButton1.TabIndex = 33;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Все записи";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(54, 361);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(71, 17);
            this.radioButton2.TabIndex = 34;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Записи с";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // cms
            // 
            this.cms.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cms.Enabled = false;
            this.cms.FormattingEnabled = true;
            this.cms.Location = new Point(131, 361);
            this.cms.Name = "cms";
            this.cms.Size = new Size(41, 21);
            this.cms.TabIndex = 35;
            this.cms.SelectedIndexChanged += new EventHandler(this.cms_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(176, 364);
            this.label6.Name = "label6";
            this.label6.Size = new Size(19, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "по";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmpo
            // 
            this.cmpo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmpo.Enabled = false;
            this.cmpo.FormattingEnabled = true;
            this.cmpo.Location = new Point(215, 361);
            this.cmpo.Name = "cmpo";
            this.cmpo.Size = new Size(41, 21);
            this.cmpo.TabIndex = 37;
            this.cmpo.SelectedIndexChanged += new EventHandler(this.cmpo_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(1, 342);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(36, 36);
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // timer4
            // 
            this.timer4.Interval = 5;
            this.timer4.Tick += new EventHandler(this.timer4_Tick);
            // 
            // Form1
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(367, 385);
            this.ControlBox = false;
            this.Controls.Add(this.cmpo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cms);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.dg1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ввод новых слов - Teltetia's Tutor ";
            this.Load += new EventHandler(this.Form1_Load);
            this.Shown += new EventHandler(this.Form1_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Restores state at startup. Because planguage is assigned just before it, LoadLang marks
        /// the right language.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
        // An exception at any step shows its message and skips the rest. That includes creating
        // ds, da and builder at the end.
        try
        {        
            conn.Open();
            
            cmd.Connection = conn;
            cmdUpd.Connection = conn;

          // When LangChoosed reads false, the form and the tray icon are hidden and frm6 is shown
          // with a reference back to this form.
          bool langdlog = config.ReadBoolean("LangChoosed", false);

          if (!langdlog)
          {
            frm6.frm1 = this;
            this.Visible = false;
            notifyIcon1.Visible = false;
            frm6.Show();
          }
          
          обучениеToolStripMenuItem.Checked =
              config.ReadBoolean("Mode", true);
          приКликеВИконкуToolStripMenuItem.Checked = 
              config.ReadBoolean("ClickOrTimer", true);
          if (обучениеToolStripMenuItem.Checked)
          {
            // ModeLearn 0, 1 and 2 check the three learning sub-items in turn. Any other value
            // leaves all three unchecked.
            if (config.ReadInteger("ModeLearn", 0) == 0)
            {
                вОтдельномОкнеToolStripMenuItem.Checked = true;
            }
            if (config.ReadInteger("ModeLearn", 0) == 1)
            {
                всплывающееОкноВТрееToolStripMenuItem.Checked = true;
            }
            if (config.ReadInteger("ModeLearn", 0) == 2)
            {
                вТрееToolStripMenuItem.Checked = true;
            }
          }
          else
          {
            // With обучениеToolStripMenuItem unchecked, every learning sub-item is cleared and the
            // checking item is marked.
            вОтдельномОкнеToolStripMenuItem.Checked = false;
            всплывающееОкноВТрееToolStripMenuItem.Checked = false;
            вТрееToolStripMenuItem.Checked = false;
            проверкаToolStripMenuItem.Checked = true;
          }

          // Only W1toW2 is stored, and переводСловоToolStripMenuItem always takes the opposite
          // mark.
          словоПереводToolStripMenuItem.Checked = config.ReadBoolean("W1toW2", true);
          if (словоПереводToolStripMenuItem.Checked)
            переводСловоToolStripMenuItem.Checked = false;
          else
            переводСловоToolStripMenuItem.Checked = true;

          timerper = config.ReadInteger("TimerPer", 1);

          timerpersec = config.ReadInteger("TimerPerSec", 5);
          timerpermin = config.ReadInteger("TimerPerMin", 1);
          timerperhou = config.ReadInteger("TimerPerHour", 1);
          // A stored seconds value below 5 is raised to 5. For example, 2 becomes 5.
          if (timerpersec < 5) {
              timerpersec = 5;
          }
          автозагрузкаПрограммыToolStripMenuItem.Checked =
            config.ReadBoolean("AutoStartProg", false);

          morh = config.ReadInteger("SecMinHour", 99);
          autoclose = config.ReadBoolean("AutoCloseInfoWnd", false);

          // planguage is set first because LoadLang reads the field, not its argument, to place
          // the language check marks.
          planguage = config.ReadInteger("Language", 1);
          LoadLang(planguage);
            
          showallwords = config.ReadBoolean("ShowAllWords", true);
          wo_from = config.ReadInteger("Word_from", 1);
          wo_to = config.ReadInteger("Word_to", 1);    

          // Recomputes the checking mark from обучениеToolStripMenuItem. This replaces the mark
          // set in the else branch above.
          if (обучениеToolStripMenuItem.Checked)
            проверкаToolStripMenuItem.Checked = false;
          else
            проверкаToolStripMenuItem.Checked = true;
        
          // If more than one sub-item is checked, the first checked one in this order clears the
          // ones after it.
          if (обучениеToolStripMenuItem.Checked)
          {
            if (вОтдельномОкнеToolStripMenuItem.Checked)
            {
              вТрееToolStripMenuItem.Checked = false;
              всплывающееОкноВТрееToolStripMenuItem.Checked = false;
            }
            if (всплывающееОкноВТрееToolStripMenuItem.Checked)
            {
              вТрееToolStripMenuItem.Checked = false;
              вОтдельномОкнеToolStripMenuItem.Checked = false;
            }
            if (вТрееToolStripMenuItem.Checked)
            {
              всплывающееОкноВТрееToolStripMenuItem.Checked = false;
              вОтдельномОкнеToolStripMenuItem.Checked = false;
            }
          }
          
          // Only ClickOrTimer is stored, so поТаймеруToolStripMenuItem always takes the opposite
          // mark.
          if (приКликеВИконкуToolStripMenuItem.Checked)
            поТаймеруToolStripMenuItem.Checked = false;
          else
            поТаймеруToolStripMenuItem.Checked = true;

          if (проверкаToolStripMenuItem.Checked)
          {
            вОтдельномОкнеToolStripMenuItem.Checked = false;
            вТрееToolStripMenuItem.Checked = false;
          }

           // Enables at most one of timer1, timer2 and timer3. A morh outside 99, 0, 1 and 2
           // leaves all three as InitializeComponent created them.
           switch(morh)
            {
                case 99:
                  timer1.Enabled = false;
                  timer2.Enabled = false;
                  timer3.Enabled = false;
                  break;
                case 0:
                  timer1.Enabled = true;
                  timer2.Enabled = false;
                  timer3.Enabled = false;
                  break;
                case 1:
                  timer2.Enabled = true;
                  timer1.Enabled = false;
                  timer3.Enabled = false;
                  break;
                case 2:
                  timer3.Enabled = true;
                  timer1.Enabled = false;
                  timer2.Enabled = false;
                  break;
            }
            
            ds = new DataSet();
            da = new OleDbDataAdapter();
            builder = new OleDbCommandBuilder();
            // Topmost flags are handed to frm2 and frm5 here and saved back from them on exit.
            frm2.topm = config.ReadBoolean("QTopMostWnd", false);
            frm5.topm = config.ReadBoolean("ITopMostWnd", false);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Teltetia's Tutor");
        }
        }

        /// <summary>
        /// Only the left button does anything. The right button opens contextMenuStrip1, which
        /// InitializeComponent assigned to the icon.
        /// </summary>
        private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
        {
          if (e.Button == MouseButtons.Left)
          {
           if (обучениеToolStripMenuItem.Checked)
           {
            // A failed draw returns here, before the timers are stopped at the end.
            if (!GetData()) return;
            // Both columns are copied out and the reader is closed at once, so every display
            // branch below works from w1 and w2 alone.
            w1 = dr.GetValue(0).ToString();
            w2 = dr.GetValue(1).ToString(); 
            if (!dr.IsClosed) dr.Close();
          // If обучениеToolStripMenuItem is checked but none of its three sub-items is, nothing is
          // shown, though the pair has been consumed and cn has advanced.
          if (вОтдельномОкнеToolStripMenuItem.Checked)
          {
            frm5.frm1 = this;
            // When frm5 is already visible, the new pair is read but not shown.
            if (!frm5.Visible)
            {
              if (frm2.Visible) frm2.Hide();
              frm5.lblw.Text = w1.ToUpper();
              frm5.lblw2.Text = w2.ToUpper();
              frm5.autoc = autoclose;

              // The button images reflect autoclose and frm5.topm as they stand at the moment of
              // showing.
              if (autoclose)
                frm5.btnautoc.Image = Properties.Resources.window_delete2;
              else
                frm5.btnautoc.Image = Properties.Resources.window;

              if (!frm5.topm)
              {
                  frm5.TopMost = false;
                  frm5.btntopm.Image = Properties.Resources.window;
              }
              else
              {
                  frm5.TopMost = true;
                  frm5.btntopm.Image = Properties.Resources.window_top;
              }
              frm5.StartPosition = FormStartPosition.CenterScreen;
              // timer4 is turned off here, so a centered frm5 does not slide.
              timer4.Enabled = false;
              frm5.Show();
            }
            if (!dr.IsClosed) dr.Close();
          }
          else if (всплывающееОкноВТрееToolStripMenuItem.Checked)
          {
            frm5.frm1 = this;
            if (!frm5.Visible)
            {
              if (frm2.Visible) frm2.Hide();
              frm5.lblw.Text = w1.ToUpper();
              frm5.lblw2.Text = w2.ToUpper();
              frm5.autoc = autoclose;
              if (autoclose)
                frm5.btnautoc.Image = Properties.Resources.window_delete2;
              else
                frm5.btnautoc.Image = Properties.Resources.window;

              if (!frm5.topm)
                  frm5.btntopm.Image = Properties.Resources.window;
              else
                  frm5.btntopm.Image = Properties.Resources.window_top;

              // Places frm5 just below the bottom of the working area, right-aligned. timer4 then
              // raises it 10 px every 5 ms. For a height of 150 and a bottom of 1040, it stops
              // after 15 ticks, at Top 890.
              frm5.StartPosition = FormStartPosition.Manual;
              frm5.Top = Screen.PrimaryScreen.WorkingArea.Bottom;
              frm5.Left = Screen.PrimaryScreen.WorkingArea.Right - frm5.Width;
              frm5.Show();
              timer4.Enabled = true;
            }
            if (!dr.IsClosed) dr.Close();
          }
          else if (вТрееToolStripMenuItem.Checked)
          {
            timer4.Enabled = false;
            // The balloon shows the pair as "W1 - W2" in upper case.
            notifyIcon1.ShowBalloonTip(3, "Teltetia's Tutor", 
            w1.ToUpper() + " - " + w2.ToUpper(), ToolTipIcon.Info);
            if (!dr.IsClosed) dr.Close();
            // Returning here skips the timer shutdown below, so a running period timer keeps
            // firing in this mode.
            return;
          }
           }
           else
           {
            frm2.frm1 = this;
            if (!frm2.Visible)
            {
              if (frm5.Visible) frm5.Hide(); 
              // po is set before frm2 is shown. The topmost state and its image are applied after
              // Show, and GetWord runs last.
              frm2.po = 2;
                frm2.Show();
                if (!frm2.topm)
                {
                    frm2.TopMost = false;
                    frm2.btntopm.Image = Properties.Resources.window;
                }
                else
                {
                    frm2.TopMost = true;
                    frm2.btntopm.Image = Properties.Resources.window_top;
                }
              frm2.tLbl1.Image = Properties.Resources.smile;
              frm2.GetWord();
            }           
           }
            // Stops every period timer after each left click, including a click simulated by
            // EveryIntervalTick.
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
          }
        }
             
        /// <summary>
        /// Leaves dr open on the chosen row. Callers read columns 0 and 1 and must close dr before
        /// cmd runs another reader on the same connection. Returns false, with no row to read,
        /// when no pair was found or an error was shown.
        /// </summary>
        public bool GetData()
        {
          try
          {
            // cmd is shared with the count query, so parameters from the previous call are
            // removed first.
            cmd.Parameters.Clear();
            // The count is read on every call, so words added or removed in the editor change the
            // draw size at once.
            cmd.CommandText = "Select count(*) From tVoc";
            dr = cmd.ExecuteReader();
            dr.Read();
            wcount = Convert.ToInt16(dr.GetValue(0));
            dr.Close();
            
            // Each call appends another ordering to ra, which is cleared only by button1 and the
            // radio buttons, while cn reads ra from the front.
            GenerateRnd();
            
            // The prompt column is always read first, so callers use column 0 for the prompt and
            // column 1 for the answer in either direction.
            if (словоПереводToolStripMenuItem.Checked)
              cmd.CommandText = "Select Word1, Word2 From tVoc where ID= ?";
            else
              cmd.CommandText = "Select Word2, Word1 From tVoc where ID= ?";
            // OleDb binds "?" placeholders by position, so the name "@ID" does not affect the
            // match.
            cmd.Parameters.AddWithValue("@ID", ra[cn]);
            dr = cmd.ExecuteReader();
            // The reader has already run, so clearing the parameters here leaves cmd empty for the
            // next query.
            cmd.Parameters.Clear();
            bool found = dr.Read();
                
            // cn goes from 0 up to wcount and then back to 0. With wcount = 3, successive calls
            // read ra[0], ra[1], ra[2], ra[3] and then ra[0] again.
            if (cn < wcount)
            cn = cn + 1;
            else
            cn = 0;
            if (!found) dr.Close();
            return found;
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "Teltetia's Tutor");
            return false;
          }
        }
        
        /// <summary>
        /// Any pLang other than 1, 2 or 3 keeps the document and list already loaded and reapplies
        /// their texts.
        /// </summary>
        public void LoadLang (int pLang) 
        {
        try
        {         
            if (pLang == 1)
            {
            	xmld.Load(Application.StartupPath + "\\Lang_Ru.xml");
            	nodelist = xmld.SelectNodes("/Russian/Words/Word");
            }
            else if (pLang == 2)
            {
            	xmld.Load(Application.StartupPath + "\\Lang_En.xml");
            	nodelist = xmld.SelectNodes("/English/Words/Word");
            }
            else if (pLang == 3)
            {
            	xmld.Load(Application.StartupPath + "\\Lang_Uz.xml");
            	nodelist = xmld.SelectNodes("/Uzbek/Words/Word");
            }
          
            // The check marks follow the planguage field, so every caller sets planguage before
            // calling.
            if (planguage == 1)
            {
            	russianToolStripMenuItem.Checked = true;
            	englishToolStripMenuItem.Checked = false;
            	ozbekToolStripMenuItem.Checked = false;
            }
            if (planguage == 2)
            {
            	englishToolStripMenuItem.Checked = true;
            	russianToolStripMenuItem.Checked = false;
            	ozbekToolStripMenuItem.Checked = false;
            }
            if (planguage == 3)
            {
            	ozbekToolStripMenuItem.Checked = true;
            	englishToolStripMenuItem.Checked = false;
            	russianToolStripMenuItem.Checked = false;
            }
            
            // Every text comes from a fixed position in the Word list and a named attribute on it.
            // If a position is missing, Item returns null; if an attribute is missing,
            // GetNamedItem returns null. Either way the exception is caught, the message is shown,
            // and the texts after that point stay unchanged.
            node = nodelist.Item(0);
            режимПрограммыToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("OperMode").Value;
            
            node = nodelist.Item(1);
            обучениеToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("Learning").Value;
            node = nodelist.Item(2);
            вОтдельномОкнеToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("InWindow").Value;
            node = nodelist.Item(3);
            всплывающееОкноВТрееToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("PopUpWind").Value;
            node = nodelist.Item(4);
            вТрееToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("ToolTip").Value;
            node = nodelist.Item(5);
            проверкаToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("Checking").Value;
            node = nodelist.Item(6);
            приКликеВИконкуToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("IconClick").Value;
            node = nodelist.Item(7);
            поТаймеруToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("ByTimer").Value;
            node = nodelist.Item(8);
            словоПереводToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("WordTrans").Value;
            node = nodelist.Item(9);
            переводСловоToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("TransWord").Value;
            node = nodelist.Item(10);
            настройкиToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("AddNewWords").Value;
            node = nodelist.Item(11);
            оПрограммеToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("About").Value;
            node = nodelist.Item(12);
            поддержатьАвтораToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("PresentAuthor").Value;
            node = nodelist.Item(13);
            автозагрузкаПрограммыToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("AutostartProg").Value;
            node = nodelist.Item(14);
            toolStripMenuItem5.Text = node.Attributes.GetNamedItem("ProgLanguage").Value;
            node = nodelist.Item(15);
            выходToolStripMenuItem.Text = node.Attributes.
             GetNamedItem("Exit").Value;
    
            node = nodelist.Item(16);
            this.Text = node.Attributes.GetNamedItem("Form1Text").Value;
            node = nodelist.Item(17);
            toolTip1.SetToolTip(button1, node.Attributes.
            GetNamedItem("Form1Btn1Text").Value);
            node = nodelist.Item(18);
            toolTip1.SetToolTip(button3, node.Attributes.
            GetNamedItem("Form1Btn2Text").Value);
            node = nodelist.Item(19);
            wrd = node.Attributes.GetNamedItem("Form1GrText1").Value;
            node = nodelist.Item(20);
            trans = node.Attributes.GetNamedItem("Form1GrText2").Value;

            node = nodelist.Item(21);
            
            abt.Text = node.Attributes.GetNamedItem("AbtText").Value;
            node = nodelist.Item(22);
            abt.linkLabel2.Text = node.Attributes.GetNamedItem("AbtLiceneText").Value;
            node = nodelist.Item(23);
            frm2.Text = node.Attributes.GetNamedItem("Form2Text").Value;
            node = nodelist.Item(24);
            frm2.right_ = node.Attributes.GetNamedItem("Form2FRight").Value;
            node = nodelist.Item(25);
            frm2.wrong_ = node.Attributes.GetNamedItem("Form2FWrong").Value;
            node = nodelist.Item(26);
            frm2.btnCheck.ToolTipText = node.Attributes.GetNamedItem("Form2BCheckText").Value;            
            node = nodelist.Item(27);
            frm2.btnhelp.ToolTipText = node.Attributes.GetNamedItem("Form2BHelpText").Value;
            node = nodelist.Item(28);
            frm2.btnagain.ToolTipText = node.Attributes.GetNamedItem("Form2BAgainText").Value;             
            node = nodelist.Item(29);
            frm2.btnexit.ToolTipText = node.Attributes.GetNamedItem("Form2BExitText").Value; 

            node = nodelist.Item(30);
            frm3.Text = node.Attributes.GetNamedItem("Form3Text").Value;
            node = nodelist.Item(31);
            frm3.label1.Text = node.Attributes.GetNamedItem("Form3MainText").Value;

            node = nodelist.Item(32);
            frm4.Text = node.Attributes.GetNamedItem("Form4Text").Value;
            node = nodelist.Item(33);
            frm4.label1.Text = node.Attributes.GetNamedItem("Form4TmText").Value;
            // One attribute supplies the same text for all three of frm4's unit labels.
            frm4.label4.Text = node.Attributes.GetNamedItem("Form4TmText").Value;
            frm4.label5.Text = node.Attributes.GetNamedItem("Form4TmText").Value;
            node = nodelist.Item(34);
            frm4.rse.Text = node.Attributes.GetNamedItem("Form4ESecText").Value;
            node = nodelist.Item(35);
            frm4.rmin.Text = node.Attributes.GetNamedItem("Form4EMinText").Value;            
            node = nodelist.Item(36);
            frm4.rho.Text = node.Attributes.GetNamedItem("Form4EHourText").Value;
            node = nodelist.Item(37);
            frm4.label3.Text = node.Attributes.GetNamedItem("Form4SecText").Value;
            node = nodelist.Item(38);
            frm4.label2.Text = node.Attributes.GetNamedItem("Form4MinText").Value;
            node = nodelist.Item(39);
            frm4.label6.Text = node.Attributes.GetNamedItem("Form4HourText").Value;                       
            node = nodelist.Item(40);
            frm4.toolTip1.SetToolTip(frm4.button2, node.Attributes. GetNamedItem("Form4Btn2Text").Value);

            node = nodelist.Item(41);
            frm5.Text = node.Attributes.GetNamedItem("Form5Text").Value;            
            node = nodelist.Item(42);
            frm5.btnautoc.ToolTipText = node.Attributes.GetNamedItem("Form5AutoCloseText").Value;            

            node = nodelist.Item(43);
            frm7.Text = node.Attributes.GetNamedItem("Form7Text").Value;	    

            node = nodelist.Item(44);    
            frm2.tlblBalli.Text = node.Attributes.GetNamedItem("Form2Points").Value; 

            node = nodelist.Item(45);    
            radioButton1.Text = node.Attributes.GetNamedItem("AllRecords").Value;
            node = nodelist.Item(46);      
            radioButton2.Text = node.Attributes.GetNamedItem("RecordsFrom").Value;
            node = nodelist.Item(47);      
            label6.Text = node.Attributes.GetNamedItem("RecordsTo").Value;
            node = nodelist.Item(48);    
            frm2.btntopm.ToolTipText = node.Attributes.GetNamedItem("TopMost").Value;

            // frm5 reuses frm2's topmost tooltip, so the language file has no separate entry for
            // it.
            frm5.btntopm.ToolTipText = frm2.btntopm.ToolTipText;
	  }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Teltetia's Tutor");
        }
        }
       
        /// <summary>
        /// The learning sub-items stay as they are, so the previously chosen display style is kept.
        /// </summary>
        private void обучениеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            обучениеToolStripMenuItem.Checked = true;
            проверкаToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Saves every setting and then exits. ModeLearn and Language are written only when one of
        /// their items is checked, otherwise the stored value stays. ShowAllWords, Word_from and
        /// Word_to are written from the fields, which hold the range even when the editor has not
        /// been opened.
        /// </summary>
        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config.Write("Mode", Convert.ToString(обучениеToolStripMenuItem.Checked));
            config.Write("ClickOrTimer", Convert.ToString(приКликеВИконкуToolStripMenuItem.Checked));
            if (вОтдельномОкнеToolStripMenuItem.Checked)
                config.Write("ModeLearn", "0");
            if (всплывающееОкноВТрееToolStripMenuItem.Checked)
                config.Write("ModeLearn", "1");
            if (вТрееToolStripMenuItem.Checked)
                config.Write("ModeLearn", "2");
            config.Write("TimerPer", Convert.ToString(timerper));
            config.Write("TimerPerSec", Convert.ToString(timerpersec));
            config.Write("TimerPerMin", Convert.ToString(timerpermin));
            config.Write("TimerPerHour", Convert.ToString(timerperhou));
            config.Write("SecMinHour", Convert.ToString(morh));
            config.Write("W1toW2", Convert.ToString(словоПереводToolStripMenuItem.Checked));
            config.Write("AutoStartProg", Convert.ToString(автозагрузкаПрограммыToolStripMenuItem.Checked));
            config.Write("AutoCloseInfoWnd", Convert.ToString(autoclose));
            if (russianToolStripMenuItem.Checked)
                config.Write("Language", "1");
            if (englishToolStripMenuItem.Checked)
                config.Write("Language", "2");
            if (ozbekToolStripMenuItem.Checked)
                config.Write("Language", "3");
            config.Write("ShowAllWords", Convert.ToString(showallwords));
            config.Write("Word_from", Convert.ToString(wo_from));
            config.Write("Word_to", Convert.ToString(wo_to));
            config.Write("QTopMostWnd", Convert.ToString(frm2.topm));
            config.Write("ITopMostWnd", Convert.ToString(frm5.topm));
            // The collected values are persisted before Application.Exit ends the message loop.
            config.Persist();
            Application.Exit();
        }

        /// <summary>
        /// With обучениеToolStripMenuItem cleared, notifyIcon1_MouseUp takes the frm2 branch
        /// whatever the sub-items say.
        /// </summary>
        private void проверкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            проверкаToolStripMenuItem.Checked = true;
            обучениеToolStripMenuItem.Checked = false;
            вОтдельномОкнеToolStripMenuItem.Checked = false;
            вТрееToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Only the check marks and frm4 are handled here. No timer is started in this method.
        /// </summary>
        private void поТаймеруToolStripMenuItem_Click(object sender, EventArgs e)
        {
            поТаймеруToolStripMenuItem.Checked = true;
            приКликеВИконкуToolStripMenuItem.Checked = false;
            frm4.frm1 = this;
            frm4.Show();
        }

        private void вОтдельномОкнеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            вОтдельномОкнеToolStripMenuItem.Checked = true;
            вТрееToolStripMenuItem.Checked = false;
            всплывающееОкноВТрееToolStripMenuItem.Checked = false;
            обучениеToolStripMenuItem.Checked = true;
            проверкаToolStripMenuItem.Checked = false;
        }

        private void вТрееToolStripMenuItem_Click(object sender, EventArgs e)
        {
            вТрееToolStripMenuItem.Checked = true;
            вОтдельномОкнеToolStripMenuItem.Checked = false;
            обучениеToolStripMenuItem.Checked = true;
            проверкаToolStripMenuItem.Checked = false;
            всплывающееОкноВТрееToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Opens the editor. It reloads the whole table each time, so edits that were never saved
        /// are dropped.
        /// </summary>
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
          try
          {
            // Clearing the tables lets Fill build "Voc" from scratch instead of merging into the
            // previous load.
            ds.Tables.Clear();
            // cmdUpd is the editor's own, so GetData changing cmd cannot change what OK writes.
            cmdUpd.CommandText = "Select * From tVoc";
            da.SelectCommand = cmdUpd;
            da.Fill(ds, "Voc");
            // The blank row is added before binding, so it appears as the grid's last row.
            ds.Tables["Voc"].Rows.Add(ds.Tables["Voc"].NewRow());
            dg1.DataSource = ds.Tables["Voc"].DefaultView;
            // The first column of the table cannot be edited in the grid.
            ds.Tables["Voc"].Columns[0].ReadOnly = true;
                    this.Visible = true;
                    dg1.Columns[1].HeaderText = wrd;
                    dg1.Columns[2].HeaderText = trans;
                    // The grid's last row is the blank entry row, so this puts the cursor on it
                    // and scrolls it into view. Rows.Count - 1 is therefore the number of stored
                    // words.
                    dg1.Rows[dg1.Rows.Count - 1].Cells[1].Selected = true;
                    dg1.FirstDisplayedScrollingRowIndex = dg1.Rows.Count - 1;

            // The combos list the positions 1 to Rows.Count - 1. For 10 stored words the grid has
            // 11 rows and the combos get 1 to 10.
            if (cms.Items.Count < dg1.Rows.Count)
            {
              cms.Items.Clear();
              cmpo.Items.Clear();
            for (int i = 1; i <= (dg1.Rows.Count - 1); i++)
            {
                cms.Items.Add(i);
                cmpo.Items.Add(i);
            }
            }

            // Changing radioButton1 here can raise both radio handlers, which reset cn and ra.
            radioButton1.Checked = showallwords;
            if (!showallwords)
              radioButton2.Checked = true;

            // In DropDownList mode, setting Text selects the matching item. Its
            // SelectedIndexChanged handler then writes the value back to wo_from or wo_to.
            cms.Text = Convert.ToString(wo_from);
            cmpo.Text = Convert.ToString(wo_to);
           }
           catch (Exception ex)
           {
            MessageBox.Show(ex.Message, "Teltetia's Tutor");
           }
        }

        /// <summary>
        /// Builds a random order of word IDs in ra by drawing from the pool ia without replacement.
        /// With the IDs 1, 2 and 4, ia starts as [1,2,4]. A draw of 0.5 gives index (int)(0.5*3) = 1,
        /// which moves 2 into ra and leaves ia as [1,4]. Each loop empties ia by removing as many
        /// items as it added.
        /// </summary>
        private void GenerateRnd()         
        {
        // The all-words branch draws from the IDs actually stored.
        if (showallwords)
        {
         // Deleted words leave gaps in the IDs, so the pool takes the stored IDs.
         cmd.CommandText = "Select ID From tVoc";
         dr = cmd.ExecuteReader();
         while (dr.Read())
                ia.Add (dr.GetValue(0));
         dr.Close();
         Random _rnd = new Random();
              for (int i = 0; i < wcount; i++)
              {
                // NextDouble is below 1, so the index is normally below Count. The clamp keeps it
                // in range if the product rounds up.
                int _index = (int)(_rnd.NextDouble() * ia.Count);
                if (_index >= ia.Count)
                  _index = ia.Count - 1;
                ra.Add(ia[_index]);
                ia.RemoveAt(_index);
              }
         }
        else
        {         
         // Positions are used directly as IDs. A range of 3 to 5 fills the pool with 3, 4 and 5.
         for (int i = wo_from - 1; i < wo_to; i++)
                ia.Add (i + 1);
         Random _rnd = new Random();
         for (int i = wo_from -1; i < wo_to; i++ )
              {
                int _index = (int)(_rnd.NextDouble() * ia.Count);
                if (_index >= ia.Count)
                  _index = ia.Count;
                ra.Add(ia[_index]);
                ia.RemoveAt(_index);
              }
        }
        }

        private void button1_Click(object sender, EventArgs e)
        {
          try
          {
            // Hides the editor first, then saves. An error is shown after the form is already
            // hidden.
            this.Visible = false;
            // builder must be attached to da before Update so it can generate the commands from
            // da's SelectCommand.
            builder.DataAdapter = da;
            // A blank entry row is never saved.
            foreach (DataRow row in ds.Tables["Voc"].Select("", "", DataViewRowState.Added))
              if (row["Word1"].ToString() == "" && row["Word2"].ToString() == "")
                row.Delete();
            da.Update(ds, "Voc");
            // Added and deleted words change the IDs, so the old random order is dropped.
            cn = 0;
            ra.Clear();
          }
          catch(Exception ex)
          {
            MessageBox.Show(ex.Message, "Teltetia's Tutor");
          }
        }

        /// <summary>
        /// Hides the form right after its first showing, after Form1_Load has run, so the program
        /// starts in the tray only.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abt.frm1 = this;
            abt.Show();
        }

        private void приКликеВИконкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // morh 99 disables every period timer and is the value saved on exit.
            morh = 99;
            приКликеВИконкуToolStripMenuItem.Checked = true;
            поТаймеруToolStripMenuItem.Checked = false;
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
        }

        private void поддержатьАвтораToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm3.frm1 = this;
            frm3.Show();
          frm3.textBox1.Focus();
        }

        /// <summary>
        /// timer1, timer2 and timer3 all share EveryIntervalTick, so tp counts ticks of whichever
        /// one is enabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
          EveryIntervalTick(sender);
        }

        /// <summary>
        /// A word typed into the blank last row makes it a pair, so another blank row follows it.
        /// </summary>
        private void dg1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only an edit in the last row adds a new blank row. Editing an earlier row leaves the
            // row count unchanged.
            if (e.RowIndex == dg1.Rows.Count - 1 && dg1[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
              ds.Tables["Voc"].Rows.Add(ds.Tables["Voc"].NewRow());
        }

        /// <summary>
        /// Hides the editor without calling Update. The next open clears ds and so discards these
        /// edits.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
	  
        private void timer2_Tick(object sender, EventArgs e)
        {
          EveryIntervalTick(sender);
        }

        /// <summary>
        /// Counts ticks of whichever period timer is running and fires one display every timerper
        /// ticks. With timer2 (60000 ms) and timerper = 3, tp goes 1→2→3 and the third tick, at
        /// minute 3, simulates a click and resets tp to 1. A tp left above a lowered timerper fires
        /// at the next tick.
        /// </summary>
        private void EveryIntervalTick(object sender)
        {
            if (tp >= timerper)
            {
              this.notifyIcon1_MouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));
              tp = 1;
            }
            else if (tp < timerper)
              tp = tp + 1;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
          EveryIntervalTick(sender);
        }

        private void словоПереводToolStripMenuItem_Click(object sender, EventArgs e)
        {
            словоПереводToolStripMenuItem.Checked = true;
            переводСловоToolStripMenuItem.Checked = false;
        }

        private void переводСловоToolStripMenuItem_Click(object sender, EventArgs e)
        {
            переводСловоToolStripMenuItem.Checked = true;
            словоПереводToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked when Click fires, so Checked here is the new
        /// state.
        /// </summary>
        private void автозагрузкаПрограммыToolStripMenuItem_Click(object sender, EventArgs e)
        {
          try
          {
            reg = Registry.CurrentUser;
            if (автозагрузкаПрограммыToolStripMenuItem.Checked)
            {
              // Under HKEY_CURRENT_USER, stores the path to the running executable under the value
              // name "BralaTec".
              reg = reg.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
              reg.SetValue("BralaTec", 
              Application.StartupPath + "\\" + 
              System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".exe");
              reg.Close();
            }
            else
            {
              // If the Run key or the value is absent, the exception ends in the message box
              // below.
              reg2 = reg.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
              reg2.DeleteValue("BralaTec", true);
              reg2.Close();
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, "Teltetia's Tutor");
          }    
        }

        private void russianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            russianToolStripMenuItem.Checked = true;
            ozbekToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = false;
            // planguage is assigned before LoadLang because LoadLang sets the language check marks
            // from the field.
            planguage = 1;
            LoadLang(1);
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            englishToolStripMenuItem.Checked = true;
            ozbekToolStripMenuItem.Checked = false;
            russianToolStripMenuItem.Checked = false;
            planguage = 2;
            LoadLang(2);
        }

        private void ozbekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ozbekToolStripMenuItem.Checked = true;
            russianToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = false;
            planguage = 3;
            LoadLang(3);
        }

        /// <summary>
        /// Moves frm5 up 10 px per tick until its bottom edge reaches the working area's bottom.
        /// After that it keeps ticking without moving until another path disables it.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            if (frm5.Top > 
              Screen.PrimaryScreen.WorkingArea.Bottom - frm5.Height)
                frm5.Top = frm5.Top - 10;
        }

        private void всплывающееОкноВТрееToolStripMenuItem_Click(object sender, EventArgs e)
        {
            всплывающееОкноВТрееToolStripMenuItem.Checked = true;
            вОтдельномОкнеToolStripMenuItem.Checked = false;
            вТрееToolStripMenuItem.Checked = false;
            обучениеToolStripMenuItem.Checked = true;
            проверкаToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// If the start is above the end, the end is raised to match. From 7 and to 4 sets cmpo to
        /// 7, and that assignment raises this handler again.
        /// </summary>
        private void cmpo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cms.Text != "" && Convert.ToInt32(cms.Text) > Convert.ToInt32(cmpo.Text)) 
                     cmpo.Text =  cms.Text;
            if (cmpo.Text != "")
             wo_to = Convert.ToInt32(cmpo.Text);
        }

       /// <summary>
       /// Checking either radio button changes both, so this handler reads radioButton1's own
       /// state. It enables the combos only in range mode.
       /// </summary>
       private void radioButton1_CheckedChanged(object sender, EventArgs e)
       {
            if (radioButton1.Checked)
            {
              cms.Enabled = false;
              cmpo.Enabled = false;
              showallwords = true;
            }
            else
            {
            	showallwords = false;
              cms.Enabled = true;
              cmpo.Enabled = true;
            }
            // Clearing ra makes the next GetData build its order under the new mode.
            cn = 0;
            ra.Clear();
       }

       /// <summary>
       /// Like cmpo's handler, but it keeps the start and pushes the end up to it. It then stores
       /// the start in wo_from.
       /// </summary>
       private void cms_SelectedIndexChanged(object sender, EventArgs e)
       {
            if (cmpo.Text != "" && Convert.ToInt32(cms.Text) > Convert.ToInt32(cmpo.Text)) 
                     cmpo.Text =  cms.Text;
            if (cms.Text != "")
             wo_from = Convert.ToInt32(cms.Text);
        }

        /// <summary>
        /// showallwords is set by radioButton1's handler. This one only resets the order.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
         cn = 0;
         ra.Clear();
        }
    }
}
