namespace Pan
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_save = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_panDt = new System.Windows.Forms.TextBox();
            this.textBox_injiAmt = new System.Windows.Forms.TextBox();
            this.textBox_sangsoGagha = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_sangsoIn = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_suriGbn = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_wongoSoga = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_jeobsu = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_jaepanbu = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_wongo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_caseId = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_caseNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_confirmDt = new System.Windows.Forms.TextBox();
            this.textBox_saveYn = new System.Windows.Forms.TextBox();
            this.textBox_sangsoIl = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_byeonghaGbn = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_pigoSoga = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_result = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_pigo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_caseName = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.button_close = new System.Windows.Forms.Button();
            this.button_search = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBox_송달 = new System.Windows.Forms.CheckBox();
            this.checkBox_제출서류 = new System.Windows.Forms.CheckBox();
            this.checkBox_명령 = new System.Windows.Forms.CheckBox();
            this.checkBox_기일 = new System.Windows.Forms.CheckBox();
            this.checkBox_전체 = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(641, 683);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 312);
            this.panel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_save);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(581, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(151, 312);
            this.panel1.TabIndex = 3;
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.CadetBlue;
            this.button_save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_save.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_save.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_save.Location = new System.Drawing.Point(0, 0);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(151, 174);
            this.button_save.TabIndex = 4;
            this.button_save.Text = "저장";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.CadetBlue;
            this.button_cancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_cancel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_cancel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_cancel.Location = new System.Drawing.Point(0, 174);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(151, 138);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "취소";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.textBox_panDt);
            this.groupBox1.Controls.Add(this.textBox_injiAmt);
            this.groupBox1.Controls.Add(this.textBox_sangsoGagha);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_sangsoIn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_suriGbn);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_wongoSoga);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox_jeobsu);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.textBox_jaepanbu);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.textBox_wongo);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.textBox_caseId);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.textBox_caseNo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox_confirmDt);
            this.groupBox1.Controls.Add(this.textBox_saveYn);
            this.groupBox1.Controls.Add(this.textBox_sangsoIl);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_byeonghaGbn);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_pigoSoga);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBox_result);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox_pigo);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBox_caseName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(732, 312);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "판례정보";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(310, 281);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "확정일";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(310, 227);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "보존여부";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(310, 202);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "상소일";
            // 
            // textBox_panDt
            // 
            this.textBox_panDt.Location = new System.Drawing.Point(87, 277);
            this.textBox_panDt.Name = "textBox_panDt";
            this.textBox_panDt.ReadOnly = true;
            this.textBox_panDt.Size = new System.Drawing.Size(179, 21);
            this.textBox_panDt.TabIndex = 1;
            // 
            // textBox_injiAmt
            // 
            this.textBox_injiAmt.Location = new System.Drawing.Point(87, 250);
            this.textBox_injiAmt.Name = "textBox_injiAmt";
            this.textBox_injiAmt.ReadOnly = true;
            this.textBox_injiAmt.Size = new System.Drawing.Size(179, 21);
            this.textBox_injiAmt.TabIndex = 1;
            // 
            // textBox_sangsoGagha
            // 
            this.textBox_sangsoGagha.Location = new System.Drawing.Point(87, 223);
            this.textBox_sangsoGagha.Name = "textBox_sangsoGagha";
            this.textBox_sangsoGagha.ReadOnly = true;
            this.textBox_sangsoGagha.Size = new System.Drawing.Size(179, 21);
            this.textBox_sangsoGagha.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "판례아이디";
            // 
            // textBox_sangsoIn
            // 
            this.textBox_sangsoIn.Location = new System.Drawing.Point(87, 198);
            this.textBox_sangsoIn.Name = "textBox_sangsoIn";
            this.textBox_sangsoIn.ReadOnly = true;
            this.textBox_sangsoIn.Size = new System.Drawing.Size(179, 21);
            this.textBox_sangsoIn.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "사건번호";
            // 
            // textBox_suriGbn
            // 
            this.textBox_suriGbn.Location = new System.Drawing.Point(87, 173);
            this.textBox_suriGbn.Name = "textBox_suriGbn";
            this.textBox_suriGbn.ReadOnly = true;
            this.textBox_suriGbn.Size = new System.Drawing.Size(179, 21);
            this.textBox_suriGbn.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "원고";
            // 
            // textBox_wongoSoga
            // 
            this.textBox_wongoSoga.Location = new System.Drawing.Point(87, 148);
            this.textBox_wongoSoga.Name = "textBox_wongoSoga";
            this.textBox_wongoSoga.ReadOnly = true;
            this.textBox_wongoSoga.Size = new System.Drawing.Size(179, 21);
            this.textBox_wongoSoga.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(310, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "사건명";
            // 
            // textBox_jeobsu
            // 
            this.textBox_jeobsu.Location = new System.Drawing.Point(87, 123);
            this.textBox_jeobsu.Name = "textBox_jeobsu";
            this.textBox_jeobsu.ReadOnly = true;
            this.textBox_jeobsu.Size = new System.Drawing.Size(179, 21);
            this.textBox_jeobsu.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(310, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "피고";
            // 
            // textBox_jaepanbu
            // 
            this.textBox_jaepanbu.Location = new System.Drawing.Point(87, 98);
            this.textBox_jaepanbu.Name = "textBox_jaepanbu";
            this.textBox_jaepanbu.ReadOnly = true;
            this.textBox_jaepanbu.Size = new System.Drawing.Size(472, 21);
            this.textBox_jaepanbu.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(310, 127);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "종국결과";
            // 
            // textBox_wongo
            // 
            this.textBox_wongo.Location = new System.Drawing.Point(87, 73);
            this.textBox_wongo.Name = "textBox_wongo";
            this.textBox_wongo.ReadOnly = true;
            this.textBox_wongo.Size = new System.Drawing.Size(179, 21);
            this.textBox_wongo.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(310, 152);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "피고소가";
            // 
            // textBox_caseId
            // 
            this.textBox_caseId.Location = new System.Drawing.Point(87, 20);
            this.textBox_caseId.Name = "textBox_caseId";
            this.textBox_caseId.ReadOnly = true;
            this.textBox_caseId.Size = new System.Drawing.Size(179, 21);
            this.textBox_caseId.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(310, 177);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "병합구분";
            // 
            // textBox_caseNo
            // 
            this.textBox_caseNo.Location = new System.Drawing.Point(87, 48);
            this.textBox_caseNo.Name = "textBox_caseNo";
            this.textBox_caseNo.ReadOnly = true;
            this.textBox_caseNo.Size = new System.Drawing.Size(179, 21);
            this.textBox_caseNo.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "재판부";
            // 
            // textBox_confirmDt
            // 
            this.textBox_confirmDt.Location = new System.Drawing.Point(374, 277);
            this.textBox_confirmDt.Name = "textBox_confirmDt";
            this.textBox_confirmDt.ReadOnly = true;
            this.textBox_confirmDt.Size = new System.Drawing.Size(186, 21);
            this.textBox_confirmDt.TabIndex = 1;
            // 
            // textBox_saveYn
            // 
            this.textBox_saveYn.Location = new System.Drawing.Point(374, 223);
            this.textBox_saveYn.Name = "textBox_saveYn";
            this.textBox_saveYn.ReadOnly = true;
            this.textBox_saveYn.Size = new System.Drawing.Size(186, 21);
            this.textBox_saveYn.TabIndex = 1;
            // 
            // textBox_sangsoIl
            // 
            this.textBox_sangsoIl.Location = new System.Drawing.Point(374, 198);
            this.textBox_sangsoIl.Name = "textBox_sangsoIl";
            this.textBox_sangsoIl.ReadOnly = true;
            this.textBox_sangsoIl.Size = new System.Drawing.Size(186, 21);
            this.textBox_sangsoIl.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "접수일";
            // 
            // textBox_byeonghaGbn
            // 
            this.textBox_byeonghaGbn.Location = new System.Drawing.Point(374, 173);
            this.textBox_byeonghaGbn.Name = "textBox_byeonghaGbn";
            this.textBox_byeonghaGbn.ReadOnly = true;
            this.textBox_byeonghaGbn.Size = new System.Drawing.Size(186, 21);
            this.textBox_byeonghaGbn.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "원고소가";
            // 
            // textBox_pigoSoga
            // 
            this.textBox_pigoSoga.Location = new System.Drawing.Point(374, 148);
            this.textBox_pigoSoga.Name = "textBox_pigoSoga";
            this.textBox_pigoSoga.ReadOnly = true;
            this.textBox_pigoSoga.Size = new System.Drawing.Size(186, 21);
            this.textBox_pigoSoga.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "수리구분";
            // 
            // textBox_result
            // 
            this.textBox_result.Location = new System.Drawing.Point(374, 123);
            this.textBox_result.Name = "textBox_result";
            this.textBox_result.ReadOnly = true;
            this.textBox_result.Size = new System.Drawing.Size(186, 21);
            this.textBox_result.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 281);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "판결도달일";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 202);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "상소인";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 254);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "인지액";
            // 
            // textBox_pigo
            // 
            this.textBox_pigo.Location = new System.Drawing.Point(374, 73);
            this.textBox_pigo.Name = "textBox_pigo";
            this.textBox_pigo.ReadOnly = true;
            this.textBox_pigo.Size = new System.Drawing.Size(186, 21);
            this.textBox_pigo.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 227);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "상소각하일";
            // 
            // textBox_caseName
            // 
            this.textBox_caseName.Location = new System.Drawing.Point(374, 48);
            this.textBox_caseName.Name = "textBox_caseName";
            this.textBox_caseName.ReadOnly = true;
            this.textBox_caseName.Size = new System.Drawing.Size(186, 21);
            this.textBox_caseName.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(746, 715);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(738, 689);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "대법원화면";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.button1);
            this.panel6.Controls.Add(this.webBrowser1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(641, 683);
            this.panel6.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.CadetBlue;
            this.button1.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button1.Location = new System.Drawing.Point(272, 366);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(188, 95);
            this.button1.TabIndex = 1;
            this.button1.Text = "검  색";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button_search_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(644, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(91, 683);
            this.panel5.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button_close);
            this.panel7.Controls.Add(this.button_search);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(91, 683);
            this.panel7.TabIndex = 0;
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.CadetBlue;
            this.button_close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_close.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_close.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_close.Location = new System.Drawing.Point(0, 347);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(91, 336);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "닫기";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_search
            // 
            this.button_search.BackColor = System.Drawing.Color.CadetBlue;
            this.button_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_search.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_search.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_search.Location = new System.Drawing.Point(0, 0);
            this.button_search.Name = "button_search";
            this.button_search.Size = new System.Drawing.Size(91, 347);
            this.button_search.TabIndex = 3;
            this.button_search.Text = "검색";
            this.button_search.UseVisualStyleBackColor = false;
            this.button_search.Visible = false;
            this.button_search.Click += new System.EventHandler(this.button_search_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(738, 689);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "사건정보";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 315);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(732, 371);
            this.panel3.TabIndex = 3;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 56);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(732, 315);
            this.dataGridView1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.checkBox_송달);
            this.panel4.Controls.Add(this.checkBox_제출서류);
            this.panel4.Controls.Add(this.checkBox_명령);
            this.panel4.Controls.Add(this.checkBox_기일);
            this.panel4.Controls.Add(this.checkBox_전체);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(732, 56);
            this.panel4.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(9, 37);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(313, 12);
            this.label21.TabIndex = 1;
            this.label21.Text = "저장할 프로세스구분을 체크하고 저장버튼을 클릭하세요!";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(318, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(207, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "<- 조회를 원하는 항목을 체크하세요!";
            // 
            // checkBox_송달
            // 
            this.checkBox_송달.AutoSize = true;
            this.checkBox_송달.Location = new System.Drawing.Point(255, 11);
            this.checkBox_송달.Name = "checkBox_송달";
            this.checkBox_송달.Size = new System.Drawing.Size(48, 16);
            this.checkBox_송달.TabIndex = 0;
            this.checkBox_송달.Text = "송달";
            this.checkBox_송달.UseVisualStyleBackColor = true;
            this.checkBox_송달.CheckedChanged += new System.EventHandler(this.checkBox_전체_CheckedChanged);
            // 
            // checkBox_제출서류
            // 
            this.checkBox_제출서류.AutoSize = true;
            this.checkBox_제출서류.Location = new System.Drawing.Point(177, 11);
            this.checkBox_제출서류.Name = "checkBox_제출서류";
            this.checkBox_제출서류.Size = new System.Drawing.Size(72, 16);
            this.checkBox_제출서류.TabIndex = 0;
            this.checkBox_제출서류.Text = "제츨서류";
            this.checkBox_제출서류.UseVisualStyleBackColor = true;
            this.checkBox_제출서류.CheckedChanged += new System.EventHandler(this.checkBox_전체_CheckedChanged);
            // 
            // checkBox_명령
            // 
            this.checkBox_명령.AutoSize = true;
            this.checkBox_명령.Location = new System.Drawing.Point(123, 11);
            this.checkBox_명령.Name = "checkBox_명령";
            this.checkBox_명령.Size = new System.Drawing.Size(48, 16);
            this.checkBox_명령.TabIndex = 0;
            this.checkBox_명령.Text = "명령";
            this.checkBox_명령.UseVisualStyleBackColor = true;
            this.checkBox_명령.CheckedChanged += new System.EventHandler(this.checkBox_전체_CheckedChanged);
            // 
            // checkBox_기일
            // 
            this.checkBox_기일.AutoSize = true;
            this.checkBox_기일.Checked = true;
            this.checkBox_기일.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_기일.Location = new System.Drawing.Point(69, 11);
            this.checkBox_기일.Name = "checkBox_기일";
            this.checkBox_기일.Size = new System.Drawing.Size(48, 16);
            this.checkBox_기일.TabIndex = 0;
            this.checkBox_기일.Text = "기일";
            this.checkBox_기일.UseVisualStyleBackColor = true;
            this.checkBox_기일.CheckedChanged += new System.EventHandler(this.checkBox_전체_CheckedChanged);
            // 
            // checkBox_전체
            // 
            this.checkBox_전체.AutoSize = true;
            this.checkBox_전체.Location = new System.Drawing.Point(15, 11);
            this.checkBox_전체.Name = "checkBox_전체";
            this.checkBox_전체.Size = new System.Drawing.Size(48, 16);
            this.checkBox_전체.TabIndex = 0;
            this.checkBox_전체.Text = "전체";
            this.checkBox_전체.UseVisualStyleBackColor = true;
            this.checkBox_전체.CheckedChanged += new System.EventHandler(this.checkBox_전체_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 715);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "엠텐 - 전국법원사건정보,일정 가져오기";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_sangsoGagha;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_sangsoIn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_suriGbn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_wongoSoga;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_jeobsu;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_jaepanbu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_wongo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_caseId;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_caseNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_sangsoIl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_byeonghaGbn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_pigoSoga;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_result;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_pigo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_caseName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox_송달;
        private System.Windows.Forms.CheckBox checkBox_제출서류;
        private System.Windows.Forms.CheckBox checkBox_명령;
        private System.Windows.Forms.CheckBox checkBox_기일;
        private System.Windows.Forms.CheckBox checkBox_전체;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_search;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_saveYn;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_panDt;
        private System.Windows.Forms.TextBox textBox_injiAmt;
        private System.Windows.Forms.TextBox textBox_confirmDt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button1;
    }
}
