namespace Pep3IepSystem
{
    partial class FrmEditEvaluation1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditEvaluation1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rad0052 = new System.Windows.Forms.RadioButton();
            this.rad0051 = new System.Windows.Forms.RadioButton();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt0072 = new System.Windows.Forms.TextBox();
            this.txt0071 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rad0063 = new System.Windows.Forms.RadioButton();
            this.rad0062 = new System.Windows.Forms.RadioButton();
            this.rad0061 = new System.Windows.Forms.RadioButton();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckb0091 = new System.Windows.Forms.CheckBox();
            this.ckb0092 = new System.Windows.Forms.CheckBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ckb0181 = new System.Windows.Forms.CheckBox();
            this.ckb0182 = new System.Windows.Forms.CheckBox();
            this.ckb0183 = new System.Windows.Forms.CheckBox();
            this.ckb0184 = new System.Windows.Forms.CheckBox();
            this.ckb0171 = new System.Windows.Forms.CheckBox();
            this.ckb0172 = new System.Windows.Forms.CheckBox();
            this.ckb0173 = new System.Windows.Forms.CheckBox();
            this.ckb0174 = new System.Windows.Forms.CheckBox();
            this.ckb0161 = new System.Windows.Forms.CheckBox();
            this.ckb0162 = new System.Windows.Forms.CheckBox();
            this.ckb0163 = new System.Windows.Forms.CheckBox();
            this.ckb0164 = new System.Windows.Forms.CheckBox();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ckb0251 = new System.Windows.Forms.CheckBox();
            this.ckb0252 = new System.Windows.Forms.CheckBox();
            this.ckb0253 = new System.Windows.Forms.CheckBox();
            this.ckb0254 = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.comboBox30 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.ckb0241 = new System.Windows.Forms.CheckBox();
            this.ckb0242 = new System.Windows.Forms.CheckBox();
            this.ckb0243 = new System.Windows.Forms.CheckBox();
            this.ckb0231 = new System.Windows.Forms.CheckBox();
            this.ckb0232 = new System.Windows.Forms.CheckBox();
            this.ckb0233 = new System.Windows.Forms.CheckBox();
            this.ckb0221 = new System.Windows.Forms.CheckBox();
            this.ckb0222 = new System.Windows.Forms.CheckBox();
            this.ckb0223 = new System.Windows.Forms.CheckBox();
            this.ckb0211 = new System.Windows.Forms.CheckBox();
            this.ckb0212 = new System.Windows.Forms.CheckBox();
            this.ckb0213 = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.ckb0271 = new System.Windows.Forms.CheckBox();
            this.ckb0272 = new System.Windows.Forms.CheckBox();
            this.ckb0273 = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 129);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "肥皂泡泡";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox4.Location = new System.Drawing.Point(276, 96);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(100, 20);
            this.comboBox4.TabIndex = 1;
            this.comboBox4.Tag = "P-01-004";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 5;
            this.label4.Tag = "P-01-004";
            this.label4.Text = "4.目光追视跨越中线";
            this.label4.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox3.Location = new System.Drawing.Point(276, 70);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(100, 20);
            this.comboBox3.TabIndex = 1;
            this.comboBox3.Tag = "P-01-003";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Tag = "P-01-003";
            this.label3.Text = "3.目光追视";
            this.label3.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox2.Location = new System.Drawing.Point(276, 44);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 20);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.Tag = "P-01-002";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Tag = "P-01-002";
            this.label2.Text = "2.吹泡泡";
            this.label2.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox1.Location = new System.Drawing.Point(276, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.Tag = "P-01-001";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Tag = "P-01-001";
            this.label1.Text = "1.打开瓶盖";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rad0052);
            this.groupBox2.Controls.Add(this.rad0051);
            this.groupBox2.Controls.Add(this.comboBox8);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(12, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(386, 57);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "触觉块";
            // 
            // rad0052
            // 
            this.rad0052.AutoSize = true;
            this.rad0052.Location = new System.Drawing.Point(189, 24);
            this.rad0052.Name = "rad0052";
            this.rad0052.Size = new System.Drawing.Size(71, 16);
            this.rad0052.TabIndex = 2;
            this.rad0052.TabStop = true;
            this.rad0052.Tag = "P-02-005";
            this.rad0052.Text = "怪异兴趣";
            this.rad0052.UseVisualStyleBackColor = true;
            // 
            // rad0051
            // 
            this.rad0051.AutoSize = true;
            this.rad0051.Location = new System.Drawing.Point(124, 24);
            this.rad0051.Name = "rad0051";
            this.rad0051.Size = new System.Drawing.Size(59, 16);
            this.rad0051.TabIndex = 2;
            this.rad0051.TabStop = true;
            this.rad0051.Tag = "P-02-005";
            this.rad0051.Text = "无兴趣";
            this.rad0051.UseVisualStyleBackColor = true;
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox8.Location = new System.Drawing.Point(276, 22);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(100, 20);
            this.comboBox8.TabIndex = 1;
            this.comboBox8.Tag = "P-02-005";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 5;
            this.label8.Tag = "P-02-005";
            this.label8.Text = "5.扫视触觉块";
            this.label8.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt0072);
            this.groupBox3.Controls.Add(this.txt0071);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.rad0063);
            this.groupBox3.Controls.Add(this.rad0062);
            this.groupBox3.Controls.Add(this.rad0061);
            this.groupBox3.Controls.Add(this.comboBox6);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.comboBox5);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(12, 230);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(386, 135);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "万花筒";
            // 
            // txt0072
            // 
            this.txt0072.Location = new System.Drawing.Point(177, 108);
            this.txt0072.MaxLength = 50;
            this.txt0072.Name = "txt0072";
            this.txt0072.Size = new System.Drawing.Size(83, 21);
            this.txt0072.TabIndex = 4;
            this.txt0072.Tag = "P-03-007";
            // 
            // txt0071
            // 
            this.txt0071.Location = new System.Drawing.Point(177, 85);
            this.txt0071.MaxLength = 50;
            this.txt0071.Name = "txt0071";
            this.txt0071.Size = new System.Drawing.Size(83, 21);
            this.txt0071.TabIndex = 4;
            this.txt0071.Tag = "P-03-007";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(99, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "第二次观察：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(100, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "第一次观察：";
            // 
            // rad0063
            // 
            this.rad0063.AutoSize = true;
            this.rad0063.Location = new System.Drawing.Point(124, 55);
            this.rad0063.Name = "rad0063";
            this.rad0063.Size = new System.Drawing.Size(77, 16);
            this.rad0063.TabIndex = 2;
            this.rad0063.TabStop = true;
            this.rad0063.Tag = "P-03-006";
            this.rad0063.Text = "观看+扭动";
            this.rad0063.UseVisualStyleBackColor = true;
            // 
            // rad0062
            // 
            this.rad0062.AutoSize = true;
            this.rad0062.Location = new System.Drawing.Point(189, 24);
            this.rad0062.Name = "rad0062";
            this.rad0062.Size = new System.Drawing.Size(47, 16);
            this.rad0062.TabIndex = 2;
            this.rad0062.TabStop = true;
            this.rad0062.Tag = "P-03-006";
            this.rad0062.Text = "扭动";
            this.rad0062.UseVisualStyleBackColor = true;
            // 
            // rad0061
            // 
            this.rad0061.AutoSize = true;
            this.rad0061.Location = new System.Drawing.Point(124, 24);
            this.rad0061.Name = "rad0061";
            this.rad0061.Size = new System.Drawing.Size(47, 16);
            this.rad0061.TabIndex = 2;
            this.rad0061.TabStop = true;
            this.rad0061.Tag = "P-03-006";
            this.rad0061.Text = "观看";
            this.rad0061.UseVisualStyleBackColor = true;
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox6.Location = new System.Drawing.Point(276, 86);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(100, 20);
            this.comboBox6.TabIndex = 1;
            this.comboBox6.Tag = "P-03-007";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(17, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 33);
            this.label6.TabIndex = 5;
            this.label6.Tag = "P-03-007";
            this.label6.Text = "7.表现出能够   使用惯用眼";
            this.label6.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox5.Location = new System.Drawing.Point(276, 22);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(100, 20);
            this.comboBox5.TabIndex = 1;
            this.comboBox5.Tag = "P-03-006";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 5;
            this.label5.Tag = "P-03-006";
            this.label5.Text = "6.使用万花筒";
            this.label5.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckb0091);
            this.groupBox4.Controls.Add(this.ckb0092);
            this.groupBox4.Controls.Add(this.comboBox9);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(12, 443);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(386, 76);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "响铃";
            // 
            // ckb0091
            // 
            this.ckb0091.AutoSize = true;
            this.ckb0091.Location = new System.Drawing.Point(148, 24);
            this.ckb0091.Name = "ckb0091";
            this.ckb0091.Size = new System.Drawing.Size(78, 16);
            this.ckb0091.TabIndex = 2;
            this.ckb0091.Tag = "P-04-009";
            this.ckb0091.Text = "第1次尝试";
            this.ckb0091.UseVisualStyleBackColor = true;
            // 
            // ckb0092
            // 
            this.ckb0092.AutoSize = true;
            this.ckb0092.Location = new System.Drawing.Point(148, 48);
            this.ckb0092.Name = "ckb0092";
            this.ckb0092.Size = new System.Drawing.Size(78, 16);
            this.ckb0092.TabIndex = 2;
            this.ckb0092.Tag = "P-04-009";
            this.ckb0092.Text = "第2次尝试";
            this.ckb0092.UseVisualStyleBackColor = true;
            // 
            // comboBox9
            // 
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox9.Location = new System.Drawing.Point(276, 22);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(100, 20);
            this.comboBox9.TabIndex = 1;
            this.comboBox9.Tag = "P-04-009";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 12);
            this.label13.TabIndex = 5;
            this.label13.Tag = "P-04-009";
            this.label13.Text = "9.模仿按动响铃2次";
            this.label13.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBox10);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Location = new System.Drawing.Point(12, 371);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(386, 57);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "手摇铃";
            // 
            // comboBox10
            // 
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox10.Location = new System.Drawing.Point(276, 22);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(100, 20);
            this.comboBox10.TabIndex = 1;
            this.comboBox10.Tag = "P-04-008";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 5;
            this.label14.Tag = "P-04-008";
            this.label14.Text = "8.转向手摇铃声";
            this.label14.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBox14);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.comboBox7);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.comboBox11);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.comboBox12);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.comboBox13);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Location = new System.Drawing.Point(12, 534);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(386, 153);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "胶泥及竹棒";
            // 
            // comboBox14
            // 
            this.comboBox14.FormattingEnabled = true;
            this.comboBox14.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox14.Location = new System.Drawing.Point(276, 122);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(100, 20);
            this.comboBox14.TabIndex = 1;
            this.comboBox14.Tag = "P-05-014";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 130);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 12);
            this.label16.TabIndex = 5;
            this.label16.Tag = "P-05-014";
            this.label16.Text = "14.搓胶泥条";
            this.label16.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox7.Location = new System.Drawing.Point(276, 96);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(100, 20);
            this.comboBox7.TabIndex = 1;
            this.comboBox7.Tag = "P-05-013";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 5;
            this.label10.Tag = "P-05-013";
            this.label10.Text = "13.享受音乐";
            this.label10.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox11
            // 
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox11.Location = new System.Drawing.Point(276, 70);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(100, 20);
            this.comboBox11.TabIndex = 1;
            this.comboBox11.Tag = "P-05-012";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(131, 12);
            this.label11.TabIndex = 5;
            this.label11.Tag = "P-05-012";
            this.label11.Text = "12.唱生日歌假装吹蜡烛";
            this.label11.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox12
            // 
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox12.Location = new System.Drawing.Point(276, 44);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(100, 20);
            this.comboBox12.TabIndex = 1;
            this.comboBox12.Tag = "P-05-011";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 12);
            this.label12.TabIndex = 5;
            this.label12.Tag = "P-05-011";
            this.label12.Text = "11.抓握竹棒";
            this.label12.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox13
            // 
            this.comboBox13.FormattingEnabled = true;
            this.comboBox13.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox13.Location = new System.Drawing.Point(276, 18);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(100, 20);
            this.comboBox13.TabIndex = 1;
            this.comboBox13.Tag = "P-05-010";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(155, 12);
            this.label15.TabIndex = 5;
            this.label15.Tag = "P-05-010";
            this.label15.Text = "10.手指插入胶泥并做出凹位";
            this.label15.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ckb0181);
            this.groupBox7.Controls.Add(this.ckb0182);
            this.groupBox7.Controls.Add(this.ckb0183);
            this.groupBox7.Controls.Add(this.ckb0184);
            this.groupBox7.Controls.Add(this.ckb0171);
            this.groupBox7.Controls.Add(this.ckb0172);
            this.groupBox7.Controls.Add(this.ckb0173);
            this.groupBox7.Controls.Add(this.ckb0174);
            this.groupBox7.Controls.Add(this.ckb0161);
            this.groupBox7.Controls.Add(this.ckb0162);
            this.groupBox7.Controls.Add(this.ckb0163);
            this.groupBox7.Controls.Add(this.ckb0164);
            this.groupBox7.Controls.Add(this.comboBox20);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.comboBox19);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.comboBox15);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.comboBox16);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.comboBox17);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.comboBox18);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Location = new System.Drawing.Point(433, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(414, 258);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "手偶及物件";
            // 
            // ckb0181
            // 
            this.ckb0181.AutoSize = true;
            this.ckb0181.Location = new System.Drawing.Point(177, 142);
            this.ckb0181.Name = "ckb0181";
            this.ckb0181.Size = new System.Drawing.Size(36, 16);
            this.ckb0181.TabIndex = 2;
            this.ckb0181.Tag = "P-06-018";
            this.ckb0181.Text = "眼";
            this.ckb0181.UseVisualStyleBackColor = true;
            // 
            // ckb0182
            // 
            this.ckb0182.AutoSize = true;
            this.ckb0182.Location = new System.Drawing.Point(228, 142);
            this.ckb0182.Name = "ckb0182";
            this.ckb0182.Size = new System.Drawing.Size(36, 16);
            this.ckb0182.TabIndex = 2;
            this.ckb0182.Tag = "P-06-018";
            this.ckb0182.Text = "耳";
            this.ckb0182.UseVisualStyleBackColor = true;
            // 
            // ckb0183
            // 
            this.ckb0183.AutoSize = true;
            this.ckb0183.Location = new System.Drawing.Point(177, 166);
            this.ckb0183.Name = "ckb0183";
            this.ckb0183.Size = new System.Drawing.Size(36, 16);
            this.ckb0183.TabIndex = 2;
            this.ckb0183.Tag = "P-06-018";
            this.ckb0183.Text = "口";
            this.ckb0183.UseVisualStyleBackColor = true;
            // 
            // ckb0184
            // 
            this.ckb0184.AutoSize = true;
            this.ckb0184.Location = new System.Drawing.Point(228, 166);
            this.ckb0184.Name = "ckb0184";
            this.ckb0184.Size = new System.Drawing.Size(36, 16);
            this.ckb0184.TabIndex = 2;
            this.ckb0184.Tag = "P-06-018";
            this.ckb0184.Text = "鼻";
            this.ckb0184.UseVisualStyleBackColor = true;
            // 
            // ckb0171
            // 
            this.ckb0171.AutoSize = true;
            this.ckb0171.Location = new System.Drawing.Point(177, 94);
            this.ckb0171.Name = "ckb0171";
            this.ckb0171.Size = new System.Drawing.Size(36, 16);
            this.ckb0171.TabIndex = 2;
            this.ckb0171.Tag = "P-06-017";
            this.ckb0171.Text = "眼";
            this.ckb0171.UseVisualStyleBackColor = true;
            // 
            // ckb0172
            // 
            this.ckb0172.AutoSize = true;
            this.ckb0172.Location = new System.Drawing.Point(228, 94);
            this.ckb0172.Name = "ckb0172";
            this.ckb0172.Size = new System.Drawing.Size(36, 16);
            this.ckb0172.TabIndex = 2;
            this.ckb0172.Tag = "P-06-017";
            this.ckb0172.Text = "耳";
            this.ckb0172.UseVisualStyleBackColor = true;
            // 
            // ckb0173
            // 
            this.ckb0173.AutoSize = true;
            this.ckb0173.Location = new System.Drawing.Point(177, 117);
            this.ckb0173.Name = "ckb0173";
            this.ckb0173.Size = new System.Drawing.Size(36, 16);
            this.ckb0173.TabIndex = 2;
            this.ckb0173.Tag = "P-06-017";
            this.ckb0173.Text = "口";
            this.ckb0173.UseVisualStyleBackColor = true;
            // 
            // ckb0174
            // 
            this.ckb0174.AutoSize = true;
            this.ckb0174.Location = new System.Drawing.Point(228, 117);
            this.ckb0174.Name = "ckb0174";
            this.ckb0174.Size = new System.Drawing.Size(36, 16);
            this.ckb0174.TabIndex = 2;
            this.ckb0174.Tag = "P-06-017";
            this.ckb0174.Text = "鼻";
            this.ckb0174.UseVisualStyleBackColor = true;
            // 
            // ckb0161
            // 
            this.ckb0161.AutoSize = true;
            this.ckb0161.Location = new System.Drawing.Point(177, 50);
            this.ckb0161.Name = "ckb0161";
            this.ckb0161.Size = new System.Drawing.Size(48, 16);
            this.ckb0161.TabIndex = 2;
            this.ckb0161.Tag = "P-06-016";
            this.ckb0161.Text = "喂饭";
            this.ckb0161.UseVisualStyleBackColor = true;
            // 
            // ckb0162
            // 
            this.ckb0162.AutoSize = true;
            this.ckb0162.Location = new System.Drawing.Point(228, 50);
            this.ckb0162.Name = "ckb0162";
            this.ckb0162.Size = new System.Drawing.Size(48, 16);
            this.ckb0162.TabIndex = 2;
            this.ckb0162.Tag = "P-06-016";
            this.ckb0162.Text = "喝水";
            this.ckb0162.UseVisualStyleBackColor = true;
            // 
            // ckb0163
            // 
            this.ckb0163.AutoSize = true;
            this.ckb0163.Location = new System.Drawing.Point(177, 70);
            this.ckb0163.Name = "ckb0163";
            this.ckb0163.Size = new System.Drawing.Size(48, 16);
            this.ckb0163.TabIndex = 2;
            this.ckb0163.Tag = "P-06-016";
            this.ckb0163.Text = "刷牙";
            this.ckb0163.UseVisualStyleBackColor = true;
            // 
            // ckb0164
            // 
            this.ckb0164.AutoSize = true;
            this.ckb0164.Location = new System.Drawing.Point(228, 70);
            this.ckb0164.Name = "ckb0164";
            this.ckb0164.Size = new System.Drawing.Size(60, 16);
            this.ckb0164.TabIndex = 2;
            this.ckb0164.Tag = "P-06-016";
            this.ckb0164.Text = "擦鼻子";
            this.ckb0164.UseVisualStyleBackColor = true;
            // 
            // comboBox20
            // 
            this.comboBox20.FormattingEnabled = true;
            this.comboBox20.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox20.Location = new System.Drawing.Point(304, 225);
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.Size = new System.Drawing.Size(100, 20);
            this.comboBox20.TabIndex = 1;
            this.comboBox20.Tag = "P-06-020";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 229);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(119, 12);
            this.label22.TabIndex = 5;
            this.label22.Tag = "P-06-020";
            this.label22.Text = "20.与手偶做假想游戏";
            this.label22.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox19
            // 
            this.comboBox19.FormattingEnabled = true;
            this.comboBox19.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox19.Location = new System.Drawing.Point(304, 193);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(100, 20);
            this.comboBox19.TabIndex = 1;
            this.comboBox19.Tag = "P-06-019";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 197);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(143, 12);
            this.label21.TabIndex = 5;
            this.label21.Tag = "P-06-019";
            this.label21.Text = "19.使用两个手偶演出故事";
            this.label21.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox15
            // 
            this.comboBox15.FormattingEnabled = true;
            this.comboBox15.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox15.Location = new System.Drawing.Point(304, 140);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(100, 20);
            this.comboBox15.TabIndex = 1;
            this.comboBox15.Tag = "P-06-018";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 144);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(149, 12);
            this.label17.TabIndex = 5;
            this.label17.Tag = "P-06-018";
            this.label17.Text = "18.指出3个自己的身体部位";
            this.label17.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox16
            // 
            this.comboBox16.FormattingEnabled = true;
            this.comboBox16.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox16.Location = new System.Drawing.Point(304, 92);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new System.Drawing.Size(100, 20);
            this.comboBox16.TabIndex = 1;
            this.comboBox16.Tag = "P-06-017";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 96);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 12);
            this.label18.TabIndex = 5;
            this.label18.Tag = "P-06-017";
            this.label18.Text = "17.指出手偶的3个身体部位";
            this.label18.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox17
            // 
            this.comboBox17.FormattingEnabled = true;
            this.comboBox17.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox17.Location = new System.Drawing.Point(304, 48);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(100, 20);
            this.comboBox17.TabIndex = 1;
            this.comboBox17.Tag = "P-06-016";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(143, 12);
            this.label19.TabIndex = 5;
            this.label19.Tag = "P-06-016";
            this.label19.Text = "16.利用手偶模仿日常动作";
            this.label19.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox18
            // 
            this.comboBox18.FormattingEnabled = true;
            this.comboBox18.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox18.Location = new System.Drawing.Point(304, 18);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new System.Drawing.Size(100, 20);
            this.comboBox18.TabIndex = 1;
            this.comboBox18.Tag = "P-06-015";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 26);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(71, 12);
            this.label20.TabIndex = 5;
            this.label20.Tag = "P-06-015";
            this.label20.Text = "15.操控手偶";
            this.label20.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.comboBox25);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.comboBox24);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.ckb0251);
            this.groupBox8.Controls.Add(this.ckb0252);
            this.groupBox8.Controls.Add(this.ckb0253);
            this.groupBox8.Controls.Add(this.ckb0254);
            this.groupBox8.Location = new System.Drawing.Point(433, 479);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(414, 93);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "物件拼板（雨伞、小鸡、胡碟、雪梨）";
            // 
            // comboBox25
            // 
            this.comboBox25.FormattingEnabled = true;
            this.comboBox25.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox25.Location = new System.Drawing.Point(301, 66);
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.Size = new System.Drawing.Size(100, 20);
            this.comboBox25.TabIndex = 1;
            this.comboBox25.Tag = "P-08-026";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(17, 70);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(107, 12);
            this.label27.TabIndex = 5;
            this.label27.Tag = "P-08-026";
            this.label27.Text = "26.跨越中线取拼块";
            this.label27.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox24
            // 
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox24.Location = new System.Drawing.Point(301, 22);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(100, 20);
            this.comboBox24.TabIndex = 1;
            this.comboBox24.Tag = "P-08-025";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(17, 26);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(113, 12);
            this.label26.TabIndex = 5;
            this.label26.Tag = "P-08-025";
            this.label26.Text = "25.完成4块物件拼板";
            this.label26.Click += new System.EventHandler(this.label1_Click);
            // 
            // ckb0251
            // 
            this.ckb0251.AutoSize = true;
            this.ckb0251.Location = new System.Drawing.Point(183, 24);
            this.ckb0251.Name = "ckb0251";
            this.ckb0251.Size = new System.Drawing.Size(48, 16);
            this.ckb0251.TabIndex = 2;
            this.ckb0251.Tag = "P-08-025";
            this.ckb0251.Text = "小鸡";
            this.ckb0251.UseVisualStyleBackColor = true;
            // 
            // ckb0252
            // 
            this.ckb0252.AutoSize = true;
            this.ckb0252.Location = new System.Drawing.Point(247, 24);
            this.ckb0252.Name = "ckb0252";
            this.ckb0252.Size = new System.Drawing.Size(48, 16);
            this.ckb0252.TabIndex = 2;
            this.ckb0252.Tag = "P-08-025";
            this.ckb0252.Text = "雨伞";
            this.ckb0252.UseVisualStyleBackColor = true;
            // 
            // ckb0253
            // 
            this.ckb0253.AutoSize = true;
            this.ckb0253.Location = new System.Drawing.Point(183, 46);
            this.ckb0253.Name = "ckb0253";
            this.ckb0253.Size = new System.Drawing.Size(48, 16);
            this.ckb0253.TabIndex = 2;
            this.ckb0253.Tag = "P-08-025";
            this.ckb0253.Text = "蝴蝶";
            this.ckb0253.UseVisualStyleBackColor = true;
            // 
            // ckb0254
            // 
            this.ckb0254.AutoSize = true;
            this.ckb0254.Location = new System.Drawing.Point(247, 46);
            this.ckb0254.Name = "ckb0254";
            this.ckb0254.Size = new System.Drawing.Size(48, 16);
            this.ckb0254.TabIndex = 2;
            this.ckb0254.Tag = "P-08-025";
            this.ckb0254.Text = "雪梨";
            this.ckb0254.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBox26);
            this.groupBox10.Controls.Add(this.comboBox27);
            this.groupBox10.Controls.Add(this.comboBox29);
            this.groupBox10.Controls.Add(this.comboBox30);
            this.groupBox10.Controls.Add(this.label28);
            this.groupBox10.Controls.Add(this.label29);
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.label32);
            this.groupBox10.Controls.Add(this.ckb0241);
            this.groupBox10.Controls.Add(this.ckb0242);
            this.groupBox10.Controls.Add(this.ckb0243);
            this.groupBox10.Controls.Add(this.ckb0231);
            this.groupBox10.Controls.Add(this.ckb0232);
            this.groupBox10.Controls.Add(this.ckb0233);
            this.groupBox10.Controls.Add(this.ckb0221);
            this.groupBox10.Controls.Add(this.ckb0222);
            this.groupBox10.Controls.Add(this.ckb0223);
            this.groupBox10.Controls.Add(this.ckb0211);
            this.groupBox10.Controls.Add(this.ckb0212);
            this.groupBox10.Controls.Add(this.ckb0213);
            this.groupBox10.Location = new System.Drawing.Point(435, 276);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(414, 196);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "几何形状拼板";
            // 
            // comboBox26
            // 
            this.comboBox26.FormattingEnabled = true;
            this.comboBox26.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox26.Location = new System.Drawing.Point(301, 146);
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.Size = new System.Drawing.Size(100, 20);
            this.comboBox26.TabIndex = 1;
            this.comboBox26.Tag = "P-07-024";
            // 
            // comboBox27
            // 
            this.comboBox27.FormattingEnabled = true;
            this.comboBox27.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox27.Location = new System.Drawing.Point(301, 105);
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.Size = new System.Drawing.Size(100, 20);
            this.comboBox27.TabIndex = 1;
            this.comboBox27.Tag = "P-07-023";
            // 
            // comboBox29
            // 
            this.comboBox29.FormattingEnabled = true;
            this.comboBox29.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox29.Location = new System.Drawing.Point(301, 64);
            this.comboBox29.Name = "comboBox29";
            this.comboBox29.Size = new System.Drawing.Size(100, 20);
            this.comboBox29.TabIndex = 1;
            this.comboBox29.Tag = "P-07-022";
            // 
            // comboBox30
            // 
            this.comboBox30.FormattingEnabled = true;
            this.comboBox30.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox30.Location = new System.Drawing.Point(304, 22);
            this.comboBox30.Name = "comboBox30";
            this.comboBox30.Size = new System.Drawing.Size(100, 20);
            this.comboBox30.TabIndex = 1;
            this.comboBox30.Tag = "P-07-021";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(14, 150);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(71, 12);
            this.label28.TabIndex = 5;
            this.label28.Tag = "P-07-024";
            this.label28.Text = "24.挑选形状";
            this.label28.Click += new System.EventHandler(this.label1_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(14, 109);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(95, 12);
            this.label29.TabIndex = 5;
            this.label29.Tag = "P-07-023";
            this.label29.Text = "23.说出形状名称";
            this.label29.Click += new System.EventHandler(this.label1_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(14, 68);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 12);
            this.label31.TabIndex = 5;
            this.label31.Tag = "P-07-022";
            this.label31.Text = "22.完成形状拼板";
            this.label31.Click += new System.EventHandler(this.label1_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(17, 26);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(161, 12);
            this.label32.TabIndex = 5;
            this.label32.Tag = "P-07-021";
            this.label32.Text = "21.指示出3块拼块的正确位置";
            this.label32.Click += new System.EventHandler(this.label1_Click);
            // 
            // ckb0241
            // 
            this.ckb0241.AutoSize = true;
            this.ckb0241.Location = new System.Drawing.Point(186, 148);
            this.ckb0241.Name = "ckb0241";
            this.ckb0241.Size = new System.Drawing.Size(60, 16);
            this.ckb0241.TabIndex = 2;
            this.ckb0241.Tag = "P-07-024";
            this.ckb0241.Text = "三角形";
            this.ckb0241.UseVisualStyleBackColor = true;
            // 
            // ckb0242
            // 
            this.ckb0242.AutoSize = true;
            this.ckb0242.Location = new System.Drawing.Point(250, 148);
            this.ckb0242.Name = "ckb0242";
            this.ckb0242.Size = new System.Drawing.Size(48, 16);
            this.ckb0242.TabIndex = 2;
            this.ckb0242.Tag = "P-07-024";
            this.ckb0242.Text = "圆形";
            this.ckb0242.UseVisualStyleBackColor = true;
            // 
            // ckb0243
            // 
            this.ckb0243.AutoSize = true;
            this.ckb0243.Location = new System.Drawing.Point(186, 168);
            this.ckb0243.Name = "ckb0243";
            this.ckb0243.Size = new System.Drawing.Size(60, 16);
            this.ckb0243.TabIndex = 2;
            this.ckb0243.Tag = "P-07-024";
            this.ckb0243.Text = "正方形";
            this.ckb0243.UseVisualStyleBackColor = true;
            // 
            // ckb0231
            // 
            this.ckb0231.AutoSize = true;
            this.ckb0231.Location = new System.Drawing.Point(186, 107);
            this.ckb0231.Name = "ckb0231";
            this.ckb0231.Size = new System.Drawing.Size(60, 16);
            this.ckb0231.TabIndex = 2;
            this.ckb0231.Tag = "P-07-023";
            this.ckb0231.Text = "三角形";
            this.ckb0231.UseVisualStyleBackColor = true;
            // 
            // ckb0232
            // 
            this.ckb0232.AutoSize = true;
            this.ckb0232.Location = new System.Drawing.Point(250, 107);
            this.ckb0232.Name = "ckb0232";
            this.ckb0232.Size = new System.Drawing.Size(48, 16);
            this.ckb0232.TabIndex = 2;
            this.ckb0232.Tag = "P-07-023";
            this.ckb0232.Text = "圆形";
            this.ckb0232.UseVisualStyleBackColor = true;
            // 
            // ckb0233
            // 
            this.ckb0233.AutoSize = true;
            this.ckb0233.Location = new System.Drawing.Point(186, 127);
            this.ckb0233.Name = "ckb0233";
            this.ckb0233.Size = new System.Drawing.Size(60, 16);
            this.ckb0233.TabIndex = 2;
            this.ckb0233.Tag = "P-07-023";
            this.ckb0233.Text = "正方形";
            this.ckb0233.UseVisualStyleBackColor = true;
            // 
            // ckb0221
            // 
            this.ckb0221.AutoSize = true;
            this.ckb0221.Location = new System.Drawing.Point(186, 66);
            this.ckb0221.Name = "ckb0221";
            this.ckb0221.Size = new System.Drawing.Size(60, 16);
            this.ckb0221.TabIndex = 2;
            this.ckb0221.Tag = "P-07-022";
            this.ckb0221.Text = "三角形";
            this.ckb0221.UseVisualStyleBackColor = true;
            // 
            // ckb0222
            // 
            this.ckb0222.AutoSize = true;
            this.ckb0222.Location = new System.Drawing.Point(250, 66);
            this.ckb0222.Name = "ckb0222";
            this.ckb0222.Size = new System.Drawing.Size(48, 16);
            this.ckb0222.TabIndex = 2;
            this.ckb0222.Tag = "P-07-022";
            this.ckb0222.Text = "圆形";
            this.ckb0222.UseVisualStyleBackColor = true;
            // 
            // ckb0223
            // 
            this.ckb0223.AutoSize = true;
            this.ckb0223.Location = new System.Drawing.Point(186, 86);
            this.ckb0223.Name = "ckb0223";
            this.ckb0223.Size = new System.Drawing.Size(60, 16);
            this.ckb0223.TabIndex = 2;
            this.ckb0223.Tag = "P-07-022";
            this.ckb0223.Text = "正方形";
            this.ckb0223.UseVisualStyleBackColor = true;
            // 
            // ckb0211
            // 
            this.ckb0211.AutoSize = true;
            this.ckb0211.Location = new System.Drawing.Point(186, 24);
            this.ckb0211.Name = "ckb0211";
            this.ckb0211.Size = new System.Drawing.Size(60, 16);
            this.ckb0211.TabIndex = 2;
            this.ckb0211.Tag = "P-07-021";
            this.ckb0211.Text = "三角形";
            this.ckb0211.UseVisualStyleBackColor = true;
            // 
            // ckb0212
            // 
            this.ckb0212.AutoSize = true;
            this.ckb0212.Location = new System.Drawing.Point(250, 24);
            this.ckb0212.Name = "ckb0212";
            this.ckb0212.Size = new System.Drawing.Size(48, 16);
            this.ckb0212.TabIndex = 2;
            this.ckb0212.Tag = "P-07-021";
            this.ckb0212.Text = "圆形";
            this.ckb0212.UseVisualStyleBackColor = true;
            // 
            // ckb0213
            // 
            this.ckb0213.AutoSize = true;
            this.ckb0213.Location = new System.Drawing.Point(186, 44);
            this.ckb0213.Name = "ckb0213";
            this.ckb0213.Size = new System.Drawing.Size(60, 16);
            this.ckb0213.TabIndex = 2;
            this.ckb0213.Tag = "P-07-021";
            this.ckb0213.Text = "正方形";
            this.ckb0213.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.comboBox32);
            this.groupBox11.Controls.Add(this.label34);
            this.groupBox11.Controls.Add(this.ckb0271);
            this.groupBox11.Controls.Add(this.ckb0272);
            this.groupBox11.Controls.Add(this.ckb0273);
            this.groupBox11.Location = new System.Drawing.Point(435, 594);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(414, 93);
            this.groupBox11.TabIndex = 5;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "大小拼板：手套";
            // 
            // comboBox32
            // 
            this.comboBox32.FormattingEnabled = true;
            this.comboBox32.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox32.Location = new System.Drawing.Point(301, 22);
            this.comboBox32.Name = "comboBox32";
            this.comboBox32.Size = new System.Drawing.Size(100, 20);
            this.comboBox32.TabIndex = 1;
            this.comboBox32.Tag = "P-09-027";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(17, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(142, 30);
            this.label34.TabIndex = 5;
            this.label34.Tag = "P-09-027";
            this.label34.Text = "27.指示出3块手套拼块的    正确位置";
            this.label34.Click += new System.EventHandler(this.label1_Click);
            // 
            // ckb0271
            // 
            this.ckb0271.AutoSize = true;
            this.ckb0271.Location = new System.Drawing.Point(183, 24);
            this.ckb0271.Name = "ckb0271";
            this.ckb0271.Size = new System.Drawing.Size(36, 16);
            this.ckb0271.TabIndex = 2;
            this.ckb0271.Tag = "P-09-027";
            this.ckb0271.Text = "大";
            this.ckb0271.UseVisualStyleBackColor = true;
            // 
            // ckb0272
            // 
            this.ckb0272.AutoSize = true;
            this.ckb0272.Location = new System.Drawing.Point(247, 24);
            this.ckb0272.Name = "ckb0272";
            this.ckb0272.Size = new System.Drawing.Size(36, 16);
            this.ckb0272.TabIndex = 2;
            this.ckb0272.Tag = "P-09-027";
            this.ckb0272.Text = "中";
            this.ckb0272.UseVisualStyleBackColor = true;
            // 
            // ckb0273
            // 
            this.ckb0273.AutoSize = true;
            this.ckb0273.Location = new System.Drawing.Point(183, 46);
            this.ckb0273.Name = "ckb0273";
            this.ckb0273.Size = new System.Drawing.Size(36, 16);
            this.ckb0273.TabIndex = 2;
            this.ckb0273.Tag = "P-09-027";
            this.ckb0273.Text = "小";
            this.ckb0273.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(28, 704);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 33);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(136, 704);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(149, 32);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "退出（不保存）";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label23
            // 
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label23.Location = new System.Drawing.Point(353, 714);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(481, 19);
            this.label23.TabIndex = 18;
            this.label23.Text = "1、通不过的项目（得分为0）可以不用选择，为空即可。  2、单击项目文字，获取帮助。";
            // 
            // FrmEditEvaluation1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 761);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmEditEvaluation1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "项目数据1-27";
            this.Click += new System.EventHandler(this.label1_Click);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rad0052;
        private System.Windows.Forms.RadioButton rad0051;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rad0063;
        private System.Windows.Forms.RadioButton rad0062;
        private System.Windows.Forms.RadioButton rad0061;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt0072;
        private System.Windows.Forms.TextBox txt0071;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox ckb0092;
        private System.Windows.Forms.CheckBox ckb0091;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox ckb0161;
        private System.Windows.Forms.CheckBox ckb0184;
        private System.Windows.Forms.CheckBox ckb0183;
        private System.Windows.Forms.CheckBox ckb0174;
        private System.Windows.Forms.CheckBox ckb0173;
        private System.Windows.Forms.CheckBox ckb0182;
        private System.Windows.Forms.CheckBox ckb0164;
        private System.Windows.Forms.CheckBox ckb0172;
        private System.Windows.Forms.CheckBox ckb0181;
        private System.Windows.Forms.CheckBox ckb0163;
        private System.Windows.Forms.CheckBox ckb0171;
        private System.Windows.Forms.CheckBox ckb0162;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox ckb0253;
        private System.Windows.Forms.CheckBox ckb0252;
        private System.Windows.Forms.CheckBox ckb0254;
        private System.Windows.Forms.CheckBox ckb0251;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.ComboBox comboBox30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox ckb0243;
        private System.Windows.Forms.CheckBox ckb0241;
        private System.Windows.Forms.CheckBox ckb0233;
        private System.Windows.Forms.CheckBox ckb0231;
        private System.Windows.Forms.CheckBox ckb0223;
        private System.Windows.Forms.CheckBox ckb0242;
        private System.Windows.Forms.CheckBox ckb0221;
        private System.Windows.Forms.CheckBox ckb0232;
        private System.Windows.Forms.CheckBox ckb0213;
        private System.Windows.Forms.CheckBox ckb0222;
        private System.Windows.Forms.CheckBox ckb0211;
        private System.Windows.Forms.CheckBox ckb0212;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox ckb0273;
        private System.Windows.Forms.CheckBox ckb0272;
        private System.Windows.Forms.CheckBox ckb0271;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label23;
    }
}
