namespace Pep3IepSystem
{
    partial class FrmEditEvaluation5
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditEvaluation5));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbo0281 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt1041 = new System.Windows.Forms.TextBox();
            this.txt1042 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckb1051 = new System.Windows.Forms.CheckBox();
            this.ckb1052 = new System.Windows.Forms.CheckBox();
            this.ckb1053 = new System.Windows.Forms.CheckBox();
            this.ckb1054 = new System.Windows.Forms.CheckBox();
            this.ckb1055 = new System.Windows.Forms.CheckBox();
            this.ckb1061 = new System.Windows.Forms.CheckBox();
            this.ckb1062 = new System.Windows.Forms.CheckBox();
            this.ckb1063 = new System.Windows.Forms.CheckBox();
            this.ckb1064 = new System.Windows.Forms.CheckBox();
            this.ckb1065 = new System.Windows.Forms.CheckBox();
            this.ckb1071 = new System.Windows.Forms.CheckBox();
            this.ckb1072 = new System.Windows.Forms.CheckBox();
            this.ckb1073 = new System.Windows.Forms.CheckBox();
            this.ckb1074 = new System.Windows.Forms.CheckBox();
            this.ckb1075 = new System.Windows.Forms.CheckBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckb1111 = new System.Windows.Forms.CheckBox();
            this.ckb1112 = new System.Windows.Forms.CheckBox();
            this.ckb1113 = new System.Windows.Forms.CheckBox();
            this.ckb1114 = new System.Windows.Forms.CheckBox();
            this.ckb1121 = new System.Windows.Forms.CheckBox();
            this.ckb1122 = new System.Windows.Forms.CheckBox();
            this.ckb1131 = new System.Windows.Forms.CheckBox();
            this.ckb1132 = new System.Windows.Forms.CheckBox();
            this.ckb1141 = new System.Windows.Forms.CheckBox();
            this.ckb1142 = new System.Windows.Forms.CheckBox();
            this.ckb1143 = new System.Windows.Forms.CheckBox();
            this.txt1086 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rad1082 = new System.Windows.Forms.RadioButton();
            this.rad1083 = new System.Windows.Forms.RadioButton();
            this.rad1081 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rad1085 = new System.Windows.Forms.RadioButton();
            this.rad1084 = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txt1201 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txt1191 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ckb1031 = new System.Windows.Forms.CheckBox();
            this.ckb1032 = new System.Windows.Forms.CheckBox();
            this.ckb1033 = new System.Windows.Forms.CheckBox();
            this.ckb1034 = new System.Windows.Forms.CheckBox();
            this.ckb1035 = new System.Windows.Forms.CheckBox();
            this.ckb1036 = new System.Windows.Forms.CheckBox();
            this.ckb1037 = new System.Windows.Forms.CheckBox();
            this.ckb1038 = new System.Windows.Forms.CheckBox();
            this.ckb1039 = new System.Windows.Forms.CheckBox();
            this.ckb10310 = new System.Windows.Forms.CheckBox();
            this.ckb1021 = new System.Windows.Forms.CheckBox();
            this.ckb1011 = new System.Windows.Forms.CheckBox();
            this.ckb1022 = new System.Windows.Forms.CheckBox();
            this.ckb1012 = new System.Windows.Forms.CheckBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rad1172 = new System.Windows.Forms.RadioButton();
            this.rad1171 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rad1162 = new System.Windows.Forms.RadioButton();
            this.rad1161 = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txt1211 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txt1221 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.ckb1231 = new System.Windows.Forms.CheckBox();
            this.ckb1232 = new System.Windows.Forms.CheckBox();
            this.ckb1233 = new System.Windows.Forms.CheckBox();
            this.ckb1234 = new System.Windows.Forms.CheckBox();
            this.ckb1235 = new System.Windows.Forms.CheckBox();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.ckb1251 = new System.Windows.Forms.CheckBox();
            this.ckb1252 = new System.Windows.Forms.CheckBox();
            this.ckb1253 = new System.Windows.Forms.CheckBox();
            this.ckb1254 = new System.Windows.Forms.CheckBox();
            this.ckb1255 = new System.Windows.Forms.CheckBox();
            this.ckb1261 = new System.Windows.Forms.CheckBox();
            this.ckb1262 = new System.Windows.Forms.CheckBox();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbo0281);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(11, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 51);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "杯子及积木";
            // 
            // cbo0281
            // 
            this.cbo0281.FormattingEnabled = true;
            this.cbo0281.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.cbo0281.Location = new System.Drawing.Point(301, 22);
            this.cbo0281.Name = "cbo0281";
            this.cbo0281.Size = new System.Drawing.Size(100, 20);
            this.cbo0281.TabIndex = 1;
            this.cbo0281.Tag = "P-31-100";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(124, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 27);
            this.label3.TabIndex = 5;
            this.label3.Tag = "";
            this.label3.Text = "把一块积木放进杯子，再把杯子放在地板上";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 16);
            this.label1.TabIndex = 5;
            this.label1.Tag = "P-31-100";
            this.label1.Text = "100.执行两步指令";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt1041);
            this.groupBox2.Controls.Add(this.txt1042);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Location = new System.Drawing.Point(11, 191);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(413, 69);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "积木、筹码及透明盒";
            // 
            // txt1041
            // 
            this.txt1041.Location = new System.Drawing.Point(226, 15);
            this.txt1041.Name = "txt1041";
            this.txt1041.Size = new System.Drawing.Size(58, 21);
            this.txt1041.TabIndex = 6;
            this.txt1041.Tag = "P-32-104";
            // 
            // txt1042
            // 
            this.txt1042.Location = new System.Drawing.Point(226, 41);
            this.txt1042.Name = "txt1042";
            this.txt1042.Size = new System.Drawing.Size(58, 21);
            this.txt1042.TabIndex = 6;
            this.txt1042.Tag = "P-32-104";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(124, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "完成筹码块数：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(124, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "完成积木块数：";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(7, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 17);
            this.label8.TabIndex = 1;
            this.label8.Tag = "P-32-104";
            this.label8.Text = "104.两种物件分类";
            this.label8.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox4.Location = new System.Drawing.Point(300, 16);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(100, 20);
            this.comboBox4.TabIndex = 1;
            this.comboBox4.Tag = "P-32-104";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckb1051);
            this.groupBox4.Controls.Add(this.ckb1052);
            this.groupBox4.Controls.Add(this.ckb1053);
            this.groupBox4.Controls.Add(this.ckb1054);
            this.groupBox4.Controls.Add(this.ckb1055);
            this.groupBox4.Controls.Add(this.ckb1061);
            this.groupBox4.Controls.Add(this.ckb1062);
            this.groupBox4.Controls.Add(this.ckb1063);
            this.groupBox4.Controls.Add(this.ckb1064);
            this.groupBox4.Controls.Add(this.ckb1065);
            this.groupBox4.Controls.Add(this.ckb1071);
            this.groupBox4.Controls.Add(this.ckb1072);
            this.groupBox4.Controls.Add(this.ckb1073);
            this.groupBox4.Controls.Add(this.ckb1074);
            this.groupBox4.Controls.Add(this.ckb1075);
            this.groupBox4.Controls.Add(this.comboBox3);
            this.groupBox4.Controls.Add(this.comboBox2);
            this.groupBox4.Controls.Add(this.comboBox7);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(12, 266);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(413, 141);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "测试书及5种颜色积木";
            // 
            // ckb1051
            // 
            this.ckb1051.AutoSize = true;
            this.ckb1051.Location = new System.Drawing.Point(125, 17);
            this.ckb1051.Name = "ckb1051";
            this.ckb1051.Size = new System.Drawing.Size(36, 16);
            this.ckb1051.TabIndex = 10;
            this.ckb1051.Tag = "P-33-105";
            this.ckb1051.Text = "红";
            this.ckb1051.UseVisualStyleBackColor = true;
            // 
            // ckb1052
            // 
            this.ckb1052.AutoSize = true;
            this.ckb1052.Location = new System.Drawing.Point(173, 17);
            this.ckb1052.Name = "ckb1052";
            this.ckb1052.Size = new System.Drawing.Size(36, 16);
            this.ckb1052.TabIndex = 10;
            this.ckb1052.Tag = "P-33-105";
            this.ckb1052.Text = "黄";
            this.ckb1052.UseVisualStyleBackColor = true;
            // 
            // ckb1053
            // 
            this.ckb1053.AutoSize = true;
            this.ckb1053.Location = new System.Drawing.Point(220, 17);
            this.ckb1053.Name = "ckb1053";
            this.ckb1053.Size = new System.Drawing.Size(36, 16);
            this.ckb1053.TabIndex = 10;
            this.ckb1053.Tag = "P-33-105";
            this.ckb1053.Text = "蓝";
            this.ckb1053.UseVisualStyleBackColor = true;
            // 
            // ckb1054
            // 
            this.ckb1054.AutoSize = true;
            this.ckb1054.Location = new System.Drawing.Point(125, 37);
            this.ckb1054.Name = "ckb1054";
            this.ckb1054.Size = new System.Drawing.Size(36, 16);
            this.ckb1054.TabIndex = 10;
            this.ckb1054.Tag = "P-33-105";
            this.ckb1054.Text = "白";
            this.ckb1054.UseVisualStyleBackColor = true;
            // 
            // ckb1055
            // 
            this.ckb1055.AutoSize = true;
            this.ckb1055.Location = new System.Drawing.Point(173, 37);
            this.ckb1055.Name = "ckb1055";
            this.ckb1055.Size = new System.Drawing.Size(36, 16);
            this.ckb1055.TabIndex = 10;
            this.ckb1055.Tag = "P-33-105";
            this.ckb1055.Text = "绿";
            this.ckb1055.UseVisualStyleBackColor = true;
            // 
            // ckb1061
            // 
            this.ckb1061.AutoSize = true;
            this.ckb1061.Location = new System.Drawing.Point(125, 57);
            this.ckb1061.Name = "ckb1061";
            this.ckb1061.Size = new System.Drawing.Size(36, 16);
            this.ckb1061.TabIndex = 10;
            this.ckb1061.Tag = "P-33-106";
            this.ckb1061.Text = "红";
            this.ckb1061.UseVisualStyleBackColor = true;
            // 
            // ckb1062
            // 
            this.ckb1062.AutoSize = true;
            this.ckb1062.Location = new System.Drawing.Point(173, 57);
            this.ckb1062.Name = "ckb1062";
            this.ckb1062.Size = new System.Drawing.Size(36, 16);
            this.ckb1062.TabIndex = 10;
            this.ckb1062.Tag = "P-33-106";
            this.ckb1062.Text = "黄";
            this.ckb1062.UseVisualStyleBackColor = true;
            // 
            // ckb1063
            // 
            this.ckb1063.AutoSize = true;
            this.ckb1063.Location = new System.Drawing.Point(220, 57);
            this.ckb1063.Name = "ckb1063";
            this.ckb1063.Size = new System.Drawing.Size(36, 16);
            this.ckb1063.TabIndex = 10;
            this.ckb1063.Tag = "P-33-106";
            this.ckb1063.Text = "蓝";
            this.ckb1063.UseVisualStyleBackColor = true;
            // 
            // ckb1064
            // 
            this.ckb1064.AutoSize = true;
            this.ckb1064.Location = new System.Drawing.Point(125, 77);
            this.ckb1064.Name = "ckb1064";
            this.ckb1064.Size = new System.Drawing.Size(36, 16);
            this.ckb1064.TabIndex = 10;
            this.ckb1064.Tag = "P-33-106";
            this.ckb1064.Text = "白";
            this.ckb1064.UseVisualStyleBackColor = true;
            // 
            // ckb1065
            // 
            this.ckb1065.AutoSize = true;
            this.ckb1065.Location = new System.Drawing.Point(173, 77);
            this.ckb1065.Name = "ckb1065";
            this.ckb1065.Size = new System.Drawing.Size(36, 16);
            this.ckb1065.TabIndex = 10;
            this.ckb1065.Tag = "P-33-106";
            this.ckb1065.Text = "绿";
            this.ckb1065.UseVisualStyleBackColor = true;
            // 
            // ckb1071
            // 
            this.ckb1071.AutoSize = true;
            this.ckb1071.Location = new System.Drawing.Point(125, 97);
            this.ckb1071.Name = "ckb1071";
            this.ckb1071.Size = new System.Drawing.Size(36, 16);
            this.ckb1071.TabIndex = 10;
            this.ckb1071.Tag = "P-33-107";
            this.ckb1071.Text = "红";
            this.ckb1071.UseVisualStyleBackColor = true;
            // 
            // ckb1072
            // 
            this.ckb1072.AutoSize = true;
            this.ckb1072.Location = new System.Drawing.Point(173, 97);
            this.ckb1072.Name = "ckb1072";
            this.ckb1072.Size = new System.Drawing.Size(36, 16);
            this.ckb1072.TabIndex = 10;
            this.ckb1072.Tag = "P-33-107";
            this.ckb1072.Text = "黄";
            this.ckb1072.UseVisualStyleBackColor = true;
            // 
            // ckb1073
            // 
            this.ckb1073.AutoSize = true;
            this.ckb1073.Location = new System.Drawing.Point(220, 97);
            this.ckb1073.Name = "ckb1073";
            this.ckb1073.Size = new System.Drawing.Size(36, 16);
            this.ckb1073.TabIndex = 10;
            this.ckb1073.Tag = "P-33-107";
            this.ckb1073.Text = "蓝";
            this.ckb1073.UseVisualStyleBackColor = true;
            // 
            // ckb1074
            // 
            this.ckb1074.AutoSize = true;
            this.ckb1074.Location = new System.Drawing.Point(125, 117);
            this.ckb1074.Name = "ckb1074";
            this.ckb1074.Size = new System.Drawing.Size(36, 16);
            this.ckb1074.TabIndex = 10;
            this.ckb1074.Tag = "P-33-107";
            this.ckb1074.Text = "白";
            this.ckb1074.UseVisualStyleBackColor = true;
            // 
            // ckb1075
            // 
            this.ckb1075.AutoSize = true;
            this.ckb1075.Location = new System.Drawing.Point(173, 117);
            this.ckb1075.Name = "ckb1075";
            this.ckb1075.Size = new System.Drawing.Size(36, 16);
            this.ckb1075.TabIndex = 10;
            this.ckb1075.Tag = "P-33-107";
            this.ckb1075.Text = "绿";
            this.ckb1075.UseVisualStyleBackColor = true;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox3.Location = new System.Drawing.Point(300, 95);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(100, 20);
            this.comboBox3.TabIndex = 10;
            this.comboBox3.Tag = "P-33-107";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox2.Location = new System.Drawing.Point(300, 55);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 20);
            this.comboBox2.TabIndex = 10;
            this.comboBox2.Tag = "P-33-106";
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox7.Location = new System.Drawing.Point(300, 15);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(100, 20);
            this.comboBox7.TabIndex = 10;
            this.comboBox7.Tag = "P-33-105";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 28);
            this.label4.TabIndex = 9;
            this.label4.Tag = "P-33-107";
            this.label4.Text = "107.按指示挑选    5种颜色";
            this.label4.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 17);
            this.label2.TabIndex = 9;
            this.label2.Tag = "P-33-106";
            this.label2.Text = "106.说出5种颜色";
            this.label2.Click += new System.EventHandler(this.label1_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 28);
            this.label14.TabIndex = 9;
            this.label14.Tag = "P-33-105";
            this.label14.Text = "105.配对5种颜色     积木在图片上";
            this.label14.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckb1111);
            this.groupBox5.Controls.Add(this.ckb1112);
            this.groupBox5.Controls.Add(this.ckb1113);
            this.groupBox5.Controls.Add(this.ckb1114);
            this.groupBox5.Controls.Add(this.ckb1121);
            this.groupBox5.Controls.Add(this.ckb1122);
            this.groupBox5.Controls.Add(this.ckb1131);
            this.groupBox5.Controls.Add(this.ckb1132);
            this.groupBox5.Controls.Add(this.ckb1141);
            this.groupBox5.Controls.Add(this.ckb1142);
            this.groupBox5.Controls.Add(this.ckb1143);
            this.groupBox5.Controls.Add(this.txt1086);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.comboBox27);
            this.groupBox5.Controls.Add(this.comboBox26);
            this.groupBox5.Controls.Add(this.comboBox23);
            this.groupBox5.Controls.Add(this.comboBox10);
            this.groupBox5.Controls.Add(this.comboBox9);
            this.groupBox5.Controls.Add(this.comboBox5);
            this.groupBox5.Controls.Add(this.comboBox8);
            this.groupBox5.Controls.Add(this.panel7);
            this.groupBox5.Controls.Add(this.panel1);
            this.groupBox5.Location = new System.Drawing.Point(14, 413);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(412, 302);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "形状色卡";
            // 
            // ckb1111
            // 
            this.ckb1111.AutoSize = true;
            this.ckb1111.Location = new System.Drawing.Point(178, 157);
            this.ckb1111.Name = "ckb1111";
            this.ckb1111.Size = new System.Drawing.Size(54, 16);
            this.ckb1111.TabIndex = 10;
            this.ckb1111.Tag = "P-34-111";
            this.ckb1111.Text = "m-m-m";
            this.ckb1111.UseVisualStyleBackColor = true;
            // 
            // ckb1112
            // 
            this.ckb1112.AutoSize = true;
            this.ckb1112.Location = new System.Drawing.Point(235, 157);
            this.ckb1112.Name = "ckb1112";
            this.ckb1112.Size = new System.Drawing.Size(54, 16);
            this.ckb1112.TabIndex = 10;
            this.ckb1112.Tag = "P-34-111";
            this.ckb1112.Text = "ba-ba";
            this.ckb1112.UseVisualStyleBackColor = true;
            // 
            // ckb1113
            // 
            this.ckb1113.AutoSize = true;
            this.ckb1113.Location = new System.Drawing.Point(178, 175);
            this.ckb1113.Name = "ckb1113";
            this.ckb1113.Size = new System.Drawing.Size(54, 16);
            this.ckb1113.TabIndex = 10;
            this.ckb1113.Tag = "P-34-111";
            this.ckb1113.Text = "pa-ta";
            this.ckb1113.UseVisualStyleBackColor = true;
            // 
            // ckb1114
            // 
            this.ckb1114.AutoSize = true;
            this.ckb1114.Location = new System.Drawing.Point(235, 175);
            this.ckb1114.Name = "ckb1114";
            this.ckb1114.Size = new System.Drawing.Size(54, 16);
            this.ckb1114.TabIndex = 10;
            this.ckb1114.Tag = "P-34-111";
            this.ckb1114.Text = "la-la";
            this.ckb1114.UseVisualStyleBackColor = true;
            // 
            // ckb1121
            // 
            this.ckb1121.AutoSize = true;
            this.ckb1121.Location = new System.Drawing.Point(178, 206);
            this.ckb1121.Name = "ckb1121";
            this.ckb1121.Size = new System.Drawing.Size(42, 16);
            this.ckb1121.TabIndex = 10;
            this.ckb1121.Tag = "P-34-112";
            this.ckb1121.Text = "7-9";
            this.ckb1121.UseVisualStyleBackColor = true;
            // 
            // ckb1122
            // 
            this.ckb1122.AutoSize = true;
            this.ckb1122.Location = new System.Drawing.Point(235, 206);
            this.ckb1122.Name = "ckb1122";
            this.ckb1122.Size = new System.Drawing.Size(42, 16);
            this.ckb1122.TabIndex = 10;
            this.ckb1122.Tag = "P-34-112";
            this.ckb1122.Text = "5-3";
            this.ckb1122.UseVisualStyleBackColor = true;
            // 
            // ckb1131
            // 
            this.ckb1131.AutoSize = true;
            this.ckb1131.Location = new System.Drawing.Point(178, 239);
            this.ckb1131.Name = "ckb1131";
            this.ckb1131.Size = new System.Drawing.Size(54, 16);
            this.ckb1131.TabIndex = 10;
            this.ckb1131.Tag = "P-34-113";
            this.ckb1131.Text = "2-4-1";
            this.ckb1131.UseVisualStyleBackColor = true;
            // 
            // ckb1132
            // 
            this.ckb1132.AutoSize = true;
            this.ckb1132.Location = new System.Drawing.Point(235, 239);
            this.ckb1132.Name = "ckb1132";
            this.ckb1132.Size = new System.Drawing.Size(54, 16);
            this.ckb1132.TabIndex = 10;
            this.ckb1132.Tag = "P-34-113";
            this.ckb1132.Text = "5-7-9";
            this.ckb1132.UseVisualStyleBackColor = true;
            // 
            // ckb1141
            // 
            this.ckb1141.AutoSize = true;
            this.ckb1141.Location = new System.Drawing.Point(120, 271);
            this.ckb1141.Name = "ckb1141";
            this.ckb1141.Size = new System.Drawing.Size(48, 16);
            this.ckb1141.TabIndex = 10;
            this.ckb1141.Tag = "P-34-114";
            this.ckb1141.Text = "姐姐";
            this.ckb1141.UseVisualStyleBackColor = true;
            // 
            // ckb1142
            // 
            this.ckb1142.AutoSize = true;
            this.ckb1142.Location = new System.Drawing.Point(178, 271);
            this.ckb1142.Name = "ckb1142";
            this.ckb1142.Size = new System.Drawing.Size(48, 16);
            this.ckb1142.TabIndex = 10;
            this.ckb1142.Tag = "P-34-114";
            this.ckb1142.Text = "车车";
            this.ckb1142.UseVisualStyleBackColor = true;
            // 
            // ckb1143
            // 
            this.ckb1143.AutoSize = true;
            this.ckb1143.Location = new System.Drawing.Point(236, 271);
            this.ckb1143.Name = "ckb1143";
            this.ckb1143.Size = new System.Drawing.Size(48, 16);
            this.ckb1143.TabIndex = 10;
            this.ckb1143.Tag = "P-34-114";
            this.ckb1143.Text = "拜拜";
            this.ckb1143.UseVisualStyleBackColor = true;
            // 
            // txt1086
            // 
            this.txt1086.Location = new System.Drawing.Point(195, 73);
            this.txt1086.Name = "txt1086";
            this.txt1086.Size = new System.Drawing.Size(51, 21);
            this.txt1086.TabIndex = 6;
            this.txt1086.Tag = "P-33-108";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(3, 272);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(108, 15);
            this.label33.TabIndex = 9;
            this.label33.Tag = "P-34-114";
            this.label33.Text = "114.复述2个字的词";
            this.label33.Click += new System.EventHandler(this.label1_Click);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(5, 240);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(89, 15);
            this.label32.TabIndex = 9;
            this.label32.Tag = "P-34-113";
            this.label32.Text = "113.复述三位数";
            this.label32.Click += new System.EventHandler(this.label1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(131, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "完成块数：";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(5, 207);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 15);
            this.label17.TabIndex = 9;
            this.label17.Tag = "P-34-112";
            this.label17.Text = "112.复述两位数";
            this.label17.Click += new System.EventHandler(this.label1_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(5, 158);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(167, 15);
            this.label16.TabIndex = 9;
            this.label16.Tag = "P-34-111";
            this.label16.Text = "111.模仿3种声音 练习 da-da";
            this.label16.Click += new System.EventHandler(this.label1_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(5, 132);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(204, 15);
            this.label13.TabIndex = 9;
            this.label13.Tag = "P-34-110";
            this.label13.Text = "110.对他人模仿自己的声音有反应";
            this.label13.Click += new System.EventHandler(this.label1_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(5, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(204, 15);
            this.label10.TabIndex = 9;
            this.label10.Tag = "P-34-109";
            this.label10.Text = "109.对他人模仿自己的动作有反应";
            this.label10.Click += new System.EventHandler(this.label1_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(5, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(288, 31);
            this.label15.TabIndex = 9;
            this.label15.Tag = "P-33-108";
            this.label15.Text = "108.依据颜色或形状把1 2张卡片分类成组，或105=0或1分给0分";
            this.label15.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox27
            // 
            this.comboBox27.FormattingEnabled = true;
            this.comboBox27.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox27.Location = new System.Drawing.Point(297, 269);
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.Size = new System.Drawing.Size(100, 20);
            this.comboBox27.TabIndex = 10;
            this.comboBox27.Tag = "P-34-114";
            // 
            // comboBox26
            // 
            this.comboBox26.FormattingEnabled = true;
            this.comboBox26.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox26.Location = new System.Drawing.Point(297, 237);
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.Size = new System.Drawing.Size(100, 20);
            this.comboBox26.TabIndex = 10;
            this.comboBox26.Tag = "P-34-113";
            // 
            // comboBox23
            // 
            this.comboBox23.FormattingEnabled = true;
            this.comboBox23.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox23.Location = new System.Drawing.Point(297, 204);
            this.comboBox23.Name = "comboBox23";
            this.comboBox23.Size = new System.Drawing.Size(100, 20);
            this.comboBox23.TabIndex = 10;
            this.comboBox23.Tag = "P-34-112";
            // 
            // comboBox10
            // 
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox10.Location = new System.Drawing.Point(297, 155);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(100, 20);
            this.comboBox10.TabIndex = 10;
            this.comboBox10.Tag = "P-34-111";
            // 
            // comboBox9
            // 
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox9.Location = new System.Drawing.Point(297, 129);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(100, 20);
            this.comboBox9.TabIndex = 10;
            this.comboBox9.Tag = "P-34-110";
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox5.Location = new System.Drawing.Point(297, 103);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(100, 20);
            this.comboBox5.TabIndex = 10;
            this.comboBox5.Tag = "P-34-109";
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox8.Location = new System.Drawing.Point(299, 15);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(100, 20);
            this.comboBox8.TabIndex = 10;
            this.comboBox8.Tag = "P-33-108";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rad1082);
            this.panel7.Controls.Add(this.rad1083);
            this.panel7.Controls.Add(this.rad1081);
            this.panel7.Location = new System.Drawing.Point(7, 48);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(237, 20);
            this.panel7.TabIndex = 4;
            // 
            // rad1082
            // 
            this.rad1082.AutoSize = true;
            this.rad1082.Location = new System.Drawing.Point(78, 2);
            this.rad1082.Name = "rad1082";
            this.rad1082.Size = new System.Drawing.Size(71, 16);
            this.rad1082.TabIndex = 5;
            this.rad1082.TabStop = true;
            this.rad1082.Tag = "P-33-108";
            this.rad1082.Text = "部分示范";
            this.rad1082.UseVisualStyleBackColor = true;
            // 
            // rad1083
            // 
            this.rad1083.AutoSize = true;
            this.rad1083.Location = new System.Drawing.Point(155, 2);
            this.rad1083.Name = "rad1083";
            this.rad1083.Size = new System.Drawing.Size(71, 16);
            this.rad1083.TabIndex = 5;
            this.rad1083.TabStop = true;
            this.rad1083.Tag = "P-33-108";
            this.rad1083.Text = "全部示范";
            this.rad1083.UseVisualStyleBackColor = true;
            // 
            // rad1081
            // 
            this.rad1081.AutoSize = true;
            this.rad1081.Location = new System.Drawing.Point(3, 1);
            this.rad1081.Name = "rad1081";
            this.rad1081.Size = new System.Drawing.Size(71, 16);
            this.rad1081.TabIndex = 5;
            this.rad1081.TabStop = true;
            this.rad1081.Tag = "P-33-108";
            this.rad1081.Text = "自行完成";
            this.rad1081.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rad1085);
            this.panel1.Controls.Add(this.rad1084);
            this.panel1.Location = new System.Drawing.Point(7, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 27);
            this.panel1.TabIndex = 4;
            // 
            // rad1085
            // 
            this.rad1085.AutoSize = true;
            this.rad1085.Location = new System.Drawing.Point(53, 5);
            this.rad1085.Name = "rad1085";
            this.rad1085.Size = new System.Drawing.Size(47, 16);
            this.rad1085.TabIndex = 5;
            this.rad1085.TabStop = true;
            this.rad1085.Tag = "P-33-108";
            this.rad1085.Text = "形状";
            this.rad1085.UseVisualStyleBackColor = true;
            // 
            // rad1084
            // 
            this.rad1084.AutoSize = true;
            this.rad1084.Location = new System.Drawing.Point(3, 5);
            this.rad1084.Name = "rad1084";
            this.rad1084.Size = new System.Drawing.Size(47, 16);
            this.rad1084.TabIndex = 5;
            this.rad1084.TabStop = true;
            this.rad1084.Tag = "P-33-108";
            this.rad1084.Text = "颜色";
            this.rad1084.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txt1201);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.comboBox11);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Location = new System.Drawing.Point(430, 214);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(417, 50);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "测试用书图卡或实物";
            // 
            // txt1201
            // 
            this.txt1201.Location = new System.Drawing.Point(204, 18);
            this.txt1201.Name = "txt1201";
            this.txt1201.Size = new System.Drawing.Size(92, 21);
            this.txt1201.TabIndex = 6;
            this.txt1201.Tag = "P-36-120";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(130, 21);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 12);
            this.label29.TabIndex = 5;
            this.label29.Text = "使用的词语：";
            // 
            // comboBox11
            // 
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox11.Location = new System.Drawing.Point(302, 18);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(100, 20);
            this.comboBox11.TabIndex = 10;
            this.comboBox11.Tag = "P-36-120";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(138, 14);
            this.label18.TabIndex = 9;
            this.label18.Tag = "P-36-120";
            this.label18.Text = "120.运用数的量词两次";
            this.label18.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txt1191);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.comboBox17);
            this.groupBox8.Controls.Add(this.comboBox14);
            this.groupBox8.Location = new System.Drawing.Point(432, 135);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(417, 68);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "杯子及喜欢的物件";
            // 
            // txt1191
            // 
            this.txt1191.Location = new System.Drawing.Point(184, 40);
            this.txt1191.Name = "txt1191";
            this.txt1191.Size = new System.Drawing.Size(110, 21);
            this.txt1191.TabIndex = 6;
            this.txt1191.Tag = "P-35-119";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 44);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 17);
            this.label27.TabIndex = 9;
            this.label27.Tag = "P-35-119";
            this.label27.Text = "119.明白代词";
            this.label27.Click += new System.EventHandler(this.label1_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(126, 44);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 5;
            this.label28.Text = "给我：";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(12, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(129, 18);
            this.label22.TabIndex = 9;
            this.label22.Tag = "P-35-118";
            this.label22.Text = "118.要求食物或饮品";
            this.label22.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox17
            // 
            this.comboBox17.FormattingEnabled = true;
            this.comboBox17.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox17.Location = new System.Drawing.Point(306, 41);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(100, 20);
            this.comboBox17.TabIndex = 10;
            this.comboBox17.Tag = "P-35-119";
            // 
            // comboBox14
            // 
            this.comboBox14.FormattingEnabled = true;
            this.comboBox14.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox14.Location = new System.Drawing.Point(306, 15);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(100, 20);
            this.comboBox14.TabIndex = 10;
            this.comboBox14.Tag = "P-35-118";
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(122, 721);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(149, 32);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "退出（不保存）";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(14, 721);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 33);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ckb1031);
            this.groupBox3.Controls.Add(this.ckb1032);
            this.groupBox3.Controls.Add(this.ckb1033);
            this.groupBox3.Controls.Add(this.ckb1034);
            this.groupBox3.Controls.Add(this.ckb1035);
            this.groupBox3.Controls.Add(this.ckb1036);
            this.groupBox3.Controls.Add(this.ckb1037);
            this.groupBox3.Controls.Add(this.ckb1038);
            this.groupBox3.Controls.Add(this.ckb1039);
            this.groupBox3.Controls.Add(this.ckb10310);
            this.groupBox3.Controls.Add(this.ckb1021);
            this.groupBox3.Controls.Add(this.ckb1011);
            this.groupBox3.Controls.Add(this.ckb1022);
            this.groupBox3.Controls.Add(this.ckb1012);
            this.groupBox3.Controls.Add(this.comboBox6);
            this.groupBox3.Controls.Add(this.comboBox24);
            this.groupBox3.Controls.Add(this.comboBox25);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(11, 69);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(414, 116);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "8块和7块积木";
            // 
            // ckb1031
            // 
            this.ckb1031.AutoSize = true;
            this.ckb1031.Location = new System.Drawing.Point(109, 74);
            this.ckb1031.Name = "ckb1031";
            this.ckb1031.Size = new System.Drawing.Size(30, 16);
            this.ckb1031.TabIndex = 12;
            this.ckb1031.Tag = "P-31-103";
            this.ckb1031.Text = "1";
            this.ckb1031.UseVisualStyleBackColor = true;
            // 
            // ckb1032
            // 
            this.ckb1032.AutoSize = true;
            this.ckb1032.Location = new System.Drawing.Point(145, 74);
            this.ckb1032.Name = "ckb1032";
            this.ckb1032.Size = new System.Drawing.Size(30, 16);
            this.ckb1032.TabIndex = 11;
            this.ckb1032.Tag = "P-31-103";
            this.ckb1032.Text = "2";
            this.ckb1032.UseVisualStyleBackColor = true;
            // 
            // ckb1033
            // 
            this.ckb1033.AutoSize = true;
            this.ckb1033.Location = new System.Drawing.Point(181, 74);
            this.ckb1033.Name = "ckb1033";
            this.ckb1033.Size = new System.Drawing.Size(30, 16);
            this.ckb1033.TabIndex = 5;
            this.ckb1033.Tag = "P-31-103";
            this.ckb1033.Text = "3";
            this.ckb1033.UseVisualStyleBackColor = true;
            // 
            // ckb1034
            // 
            this.ckb1034.AutoSize = true;
            this.ckb1034.Location = new System.Drawing.Point(217, 74);
            this.ckb1034.Name = "ckb1034";
            this.ckb1034.Size = new System.Drawing.Size(30, 16);
            this.ckb1034.TabIndex = 3;
            this.ckb1034.Tag = "P-31-103";
            this.ckb1034.Text = "4";
            this.ckb1034.UseVisualStyleBackColor = true;
            // 
            // ckb1035
            // 
            this.ckb1035.AutoSize = true;
            this.ckb1035.Location = new System.Drawing.Point(253, 74);
            this.ckb1035.Name = "ckb1035";
            this.ckb1035.Size = new System.Drawing.Size(30, 16);
            this.ckb1035.TabIndex = 10;
            this.ckb1035.Tag = "P-31-103";
            this.ckb1035.Text = "5";
            this.ckb1035.UseVisualStyleBackColor = true;
            // 
            // ckb1036
            // 
            this.ckb1036.AutoSize = true;
            this.ckb1036.Location = new System.Drawing.Point(109, 92);
            this.ckb1036.Name = "ckb1036";
            this.ckb1036.Size = new System.Drawing.Size(30, 16);
            this.ckb1036.TabIndex = 7;
            this.ckb1036.Tag = "P-31-103";
            this.ckb1036.Text = "6";
            this.ckb1036.UseVisualStyleBackColor = true;
            // 
            // ckb1037
            // 
            this.ckb1037.AutoSize = true;
            this.ckb1037.Location = new System.Drawing.Point(145, 92);
            this.ckb1037.Name = "ckb1037";
            this.ckb1037.Size = new System.Drawing.Size(30, 16);
            this.ckb1037.TabIndex = 4;
            this.ckb1037.Tag = "P-31-103";
            this.ckb1037.Text = "7";
            this.ckb1037.UseVisualStyleBackColor = true;
            // 
            // ckb1038
            // 
            this.ckb1038.AutoSize = true;
            this.ckb1038.Location = new System.Drawing.Point(181, 92);
            this.ckb1038.Name = "ckb1038";
            this.ckb1038.Size = new System.Drawing.Size(30, 16);
            this.ckb1038.TabIndex = 6;
            this.ckb1038.Tag = "P-31-103";
            this.ckb1038.Text = "8";
            this.ckb1038.UseVisualStyleBackColor = true;
            // 
            // ckb1039
            // 
            this.ckb1039.AutoSize = true;
            this.ckb1039.Location = new System.Drawing.Point(217, 92);
            this.ckb1039.Name = "ckb1039";
            this.ckb1039.Size = new System.Drawing.Size(30, 16);
            this.ckb1039.TabIndex = 9;
            this.ckb1039.Tag = "P-31-103";
            this.ckb1039.Text = "9";
            this.ckb1039.UseVisualStyleBackColor = true;
            // 
            // ckb10310
            // 
            this.ckb10310.AutoSize = true;
            this.ckb10310.Location = new System.Drawing.Point(253, 92);
            this.ckb10310.Name = "ckb10310";
            this.ckb10310.Size = new System.Drawing.Size(36, 16);
            this.ckb10310.TabIndex = 8;
            this.ckb10310.Tag = "P-31-103";
            this.ckb10310.Text = "10";
            this.ckb10310.UseVisualStyleBackColor = true;
            // 
            // ckb1021
            // 
            this.ckb1021.AutoSize = true;
            this.ckb1021.Location = new System.Drawing.Point(174, 46);
            this.ckb1021.Name = "ckb1021";
            this.ckb1021.Size = new System.Drawing.Size(42, 16);
            this.ckb1021.TabIndex = 2;
            this.ckb1021.Tag = "P-31-102";
            this.ckb1021.Text = "2块";
            this.ckb1021.UseVisualStyleBackColor = true;
            // 
            // ckb1011
            // 
            this.ckb1011.AutoSize = true;
            this.ckb1011.Location = new System.Drawing.Point(174, 17);
            this.ckb1011.Name = "ckb1011";
            this.ckb1011.Size = new System.Drawing.Size(42, 16);
            this.ckb1011.TabIndex = 2;
            this.ckb1011.Tag = "P-31-101";
            this.ckb1011.Text = "2块";
            this.ckb1011.UseVisualStyleBackColor = true;
            // 
            // ckb1022
            // 
            this.ckb1022.AutoSize = true;
            this.ckb1022.Location = new System.Drawing.Point(238, 46);
            this.ckb1022.Name = "ckb1022";
            this.ckb1022.Size = new System.Drawing.Size(42, 16);
            this.ckb1022.TabIndex = 2;
            this.ckb1022.Tag = "P-31-102";
            this.ckb1022.Text = "7块";
            this.ckb1022.UseVisualStyleBackColor = true;
            // 
            // ckb1012
            // 
            this.ckb1012.AutoSize = true;
            this.ckb1012.Location = new System.Drawing.Point(238, 17);
            this.ckb1012.Name = "ckb1012";
            this.ckb1012.Size = new System.Drawing.Size(42, 16);
            this.ckb1012.TabIndex = 2;
            this.ckb1012.Tag = "P-31-101";
            this.ckb1012.Text = "6块";
            this.ckb1012.UseVisualStyleBackColor = true;
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox6.Location = new System.Drawing.Point(301, 72);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(100, 20);
            this.comboBox6.TabIndex = 1;
            this.comboBox6.Tag = "P-31-103";
            // 
            // comboBox24
            // 
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox24.Location = new System.Drawing.Point(301, 44);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(100, 20);
            this.comboBox24.TabIndex = 1;
            this.comboBox24.Tag = "P-31-102";
            // 
            // comboBox25
            // 
            this.comboBox25.FormattingEnabled = true;
            this.comboBox25.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox25.Location = new System.Drawing.Point(301, 15);
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.Size = new System.Drawing.Size(100, 20);
            this.comboBox25.TabIndex = 1;
            this.comboBox25.Tag = "P-31-101";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(7, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 17);
            this.label5.TabIndex = 5;
            this.label5.Tag = "P-31-103";
            this.label5.Text = "103.唱数1到10";
            this.label5.Click += new System.EventHandler(this.label1_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 19);
            this.label6.TabIndex = 5;
            this.label6.Tag = "P-31-102";
            this.label6.Text = "102.数出2及7块积木";
            this.label6.Click += new System.EventHandler(this.label1_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(151, 16);
            this.label12.TabIndex = 5;
            this.label12.Tag = "P-31-101";
            this.label12.Text = "101.按指示交出2及6块积木";
            this.label12.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.comboBox1);
            this.groupBox6.Controls.Add(this.comboBox16);
            this.groupBox6.Controls.Add(this.comboBox15);
            this.groupBox6.Controls.Add(this.panel3);
            this.groupBox6.Controls.Add(this.panel2);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Location = new System.Drawing.Point(432, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(412, 116);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "无";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(126, 17);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(127, 27);
            this.label23.TabIndex = 11;
            this.label23.Text = "1、宝宝看2、我要饼干3、妹妹哭了";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(12, 17);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(108, 27);
            this.label24.TabIndex = 9;
            this.label24.Tag = "P-34-115";
            this.label24.Text = "115.复述2-3词短句 若114=0分，给0分";
            this.label24.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox1.Location = new System.Drawing.Point(306, 14);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.Tag = "P-34-115";
            // 
            // comboBox16
            // 
            this.comboBox16.FormattingEnabled = true;
            this.comboBox16.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox16.Location = new System.Drawing.Point(306, 85);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new System.Drawing.Size(100, 20);
            this.comboBox16.TabIndex = 10;
            this.comboBox16.Tag = "P-34-117";
            // 
            // comboBox15
            // 
            this.comboBox15.FormattingEnabled = true;
            this.comboBox15.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox15.Location = new System.Drawing.Point(306, 51);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(100, 20);
            this.comboBox15.TabIndex = 10;
            this.comboBox15.Tag = "P-34-116";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rad1172);
            this.panel3.Controls.Add(this.rad1171);
            this.panel3.Location = new System.Drawing.Point(169, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(125, 18);
            this.panel3.TabIndex = 4;
            this.panel3.Tag = "P-34-117";
            // 
            // rad1172
            // 
            this.rad1172.AutoSize = true;
            this.rad1172.Location = new System.Drawing.Point(73, 1);
            this.rad1172.Name = "rad1172";
            this.rad1172.Size = new System.Drawing.Size(47, 16);
            this.rad1172.TabIndex = 5;
            this.rad1172.TabStop = true;
            this.rad1172.Tag = "P-34-117";
            this.rad1172.Text = "过多";
            this.rad1172.UseVisualStyleBackColor = true;
            // 
            // rad1171
            // 
            this.rad1171.AutoSize = true;
            this.rad1171.Location = new System.Drawing.Point(11, 1);
            this.rad1171.Name = "rad1171";
            this.rad1171.Size = new System.Drawing.Size(59, 16);
            this.rad1171.TabIndex = 5;
            this.rad1171.TabStop = true;
            this.rad1171.Tag = "P-34-117";
            this.rad1171.Text = "不适用";
            this.rad1171.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rad1162);
            this.panel2.Controls.Add(this.rad1161);
            this.panel2.Location = new System.Drawing.Point(181, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(113, 18);
            this.panel2.TabIndex = 4;
            // 
            // rad1162
            // 
            this.rad1162.AutoSize = true;
            this.rad1162.Location = new System.Drawing.Point(53, 1);
            this.rad1162.Name = "rad1162";
            this.rad1162.Size = new System.Drawing.Size(47, 16);
            this.rad1162.TabIndex = 5;
            this.rad1162.TabStop = true;
            this.rad1162.Tag = "P-34-116";
            this.rad1162.Text = "没有";
            this.rad1162.UseVisualStyleBackColor = true;
            // 
            // rad1161
            // 
            this.rad1161.AutoSize = true;
            this.rad1161.Location = new System.Drawing.Point(3, 1);
            this.rad1161.Name = "rad1161";
            this.rad1161.Size = new System.Drawing.Size(47, 16);
            this.rad1161.TabIndex = 5;
            this.rad1161.TabStop = true;
            this.rad1161.Tag = "P-34-116";
            this.rad1161.Text = "短暂";
            this.rad1161.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(12, 88);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(167, 17);
            this.label26.TabIndex = 9;
            this.label26.Tag = "P-34-117";
            this.label26.Text = "117.没有延宕性鹦鹉式讲话";
            this.label26.Click += new System.EventHandler(this.label1_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(12, 54);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(167, 35);
            this.label25.TabIndex = 9;
            this.label25.Tag = "P-34-116";
            this.label25.Text = "116.测试者向儿童说话时儿童能望着测试员的面孔";
            this.label25.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txt1211);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.comboBox12);
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Location = new System.Drawing.Point(430, 276);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(417, 50);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "果汁、杯、曲奇饼干及动物手偶";
            // 
            // txt1211
            // 
            this.txt1211.Location = new System.Drawing.Point(204, 15);
            this.txt1211.Name = "txt1211";
            this.txt1211.Size = new System.Drawing.Size(92, 21);
            this.txt1211.TabIndex = 6;
            this.txt1211.Tag = "P-37-121";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(108, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 5;
            this.label19.Text = "使用的词语：";
            // 
            // comboBox12
            // 
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox12.Location = new System.Drawing.Point(302, 18);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(100, 20);
            this.comboBox12.TabIndex = 10;
            this.comboBox12.Tag = "P-37-121";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(138, 14);
            this.label20.TabIndex = 9;
            this.label20.Tag = "P-37-121";
            this.label20.Text = "121.运用一个代词";
            this.label20.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txt1221);
            this.groupBox10.Controls.Add(this.label21);
            this.groupBox10.Controls.Add(this.comboBox13);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Location = new System.Drawing.Point(430, 332);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(417, 75);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "果汁、杯、曲奇饼、梳子及肥泡";
            // 
            // txt1221
            // 
            this.txt1221.Location = new System.Drawing.Point(16, 38);
            this.txt1221.Name = "txt1221";
            this.txt1221.Size = new System.Drawing.Size(280, 21);
            this.txt1221.TabIndex = 6;
            this.txt1221.Tag = "P-38-122";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(140, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 5;
            this.label21.Text = "使用的句子：";
            // 
            // comboBox13
            // 
            this.comboBox13.FormattingEnabled = true;
            this.comboBox13.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox13.Location = new System.Drawing.Point(302, 18);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(100, 20);
            this.comboBox13.TabIndex = 10;
            this.comboBox13.Tag = "P-38-122";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(138, 14);
            this.label30.TabIndex = 9;
            this.label30.Tag = "P-38-122";
            this.label30.Text = "122.运用三句双词短语";
            this.label30.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.ckb1231);
            this.groupBox11.Controls.Add(this.ckb1232);
            this.groupBox11.Controls.Add(this.ckb1233);
            this.groupBox11.Controls.Add(this.ckb1234);
            this.groupBox11.Controls.Add(this.ckb1235);
            this.groupBox11.Controls.Add(this.comboBox20);
            this.groupBox11.Controls.Add(this.label35);
            this.groupBox11.Location = new System.Drawing.Point(434, 414);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(413, 125);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "小球、杯子、手偶、袋子、盒子";
            // 
            // ckb1231
            // 
            this.ckb1231.AutoSize = true;
            this.ckb1231.Location = new System.Drawing.Point(125, 17);
            this.ckb1231.Name = "ckb1231";
            this.ckb1231.Size = new System.Drawing.Size(84, 16);
            this.ckb1231.TabIndex = 10;
            this.ckb1231.Tag = "P-39-123";
            this.ckb1231.Text = "1.敲打盒子";
            this.ckb1231.UseVisualStyleBackColor = true;
            // 
            // ckb1232
            // 
            this.ckb1232.AutoSize = true;
            this.ckb1232.Location = new System.Drawing.Point(125, 37);
            this.ckb1232.Name = "ckb1232";
            this.ckb1232.Size = new System.Drawing.Size(84, 16);
            this.ckb1232.TabIndex = 10;
            this.ckb1232.Tag = "P-39-123";
            this.ckb1232.Text = "2.拍拍小狗";
            this.ckb1232.UseVisualStyleBackColor = true;
            // 
            // ckb1233
            // 
            this.ckb1233.AutoSize = true;
            this.ckb1233.Location = new System.Drawing.Point(125, 59);
            this.ckb1233.Name = "ckb1233";
            this.ckb1233.Size = new System.Drawing.Size(96, 16);
            this.ckb1233.TabIndex = 10;
            this.ckb1233.Tag = "P-39-123";
            this.ckb1233.Text = "3.站起来跳下";
            this.ckb1233.UseVisualStyleBackColor = true;
            // 
            // ckb1234
            // 
            this.ckb1234.AutoSize = true;
            this.ckb1234.Location = new System.Drawing.Point(125, 81);
            this.ckb1234.Name = "ckb1234";
            this.ckb1234.Size = new System.Drawing.Size(192, 16);
            this.ckb1234.TabIndex = 10;
            this.ckb1234.Tag = "P-39-123";
            this.ckb1234.Text = "4.把杯子放到盒子里，然后坐下";
            this.ckb1234.UseVisualStyleBackColor = true;
            // 
            // ckb1235
            // 
            this.ckb1235.AutoSize = true;
            this.ckb1235.Location = new System.Drawing.Point(125, 103);
            this.ckb1235.Name = "ckb1235";
            this.ckb1235.Size = new System.Drawing.Size(132, 16);
            this.ckb1235.TabIndex = 10;
            this.ckb1235.Tag = "P-39-123";
            this.ckb1235.Text = "5.敲敲门，再摸摸墙";
            this.ckb1235.UseVisualStyleBackColor = true;
            // 
            // comboBox20
            // 
            this.comboBox20.FormattingEnabled = true;
            this.comboBox20.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox20.Location = new System.Drawing.Point(300, 15);
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.Size = new System.Drawing.Size(100, 20);
            this.comboBox20.TabIndex = 10;
            this.comboBox20.Tag = "P-39-123";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 18);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(101, 28);
            this.label35.TabIndex = 9;
            this.label35.Tag = "P-39-123";
            this.label35.Text = "123.遵从4项1-2步口语指令";
            this.label35.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.comboBox18);
            this.groupBox12.Controls.Add(this.label34);
            this.groupBox12.Location = new System.Drawing.Point(433, 547);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(414, 51);
            this.groupBox12.TabIndex = 5;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "灯开关";
            // 
            // comboBox18
            // 
            this.comboBox18.FormattingEnabled = true;
            this.comboBox18.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox18.Location = new System.Drawing.Point(301, 22);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new System.Drawing.Size(100, 20);
            this.comboBox18.TabIndex = 1;
            this.comboBox18.Tag = "P-40-124";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(7, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(111, 16);
            this.label34.TabIndex = 5;
            this.label34.Tag = "P-40-124";
            this.label34.Text = "124.开关灯按钮";
            this.label34.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.ckb1251);
            this.groupBox13.Controls.Add(this.ckb1252);
            this.groupBox13.Controls.Add(this.ckb1253);
            this.groupBox13.Controls.Add(this.ckb1254);
            this.groupBox13.Controls.Add(this.ckb1255);
            this.groupBox13.Controls.Add(this.ckb1261);
            this.groupBox13.Controls.Add(this.ckb1262);
            this.groupBox13.Controls.Add(this.comboBox21);
            this.groupBox13.Controls.Add(this.comboBox19);
            this.groupBox13.Controls.Add(this.label36);
            this.groupBox13.Controls.Add(this.label31);
            this.groupBox13.Location = new System.Drawing.Point(432, 606);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(417, 116);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "指令";
            // 
            // ckb1251
            // 
            this.ckb1251.AutoSize = true;
            this.ckb1251.Location = new System.Drawing.Point(125, 17);
            this.ckb1251.Name = "ckb1251";
            this.ckb1251.Size = new System.Drawing.Size(90, 16);
            this.ckb1251.TabIndex = 10;
            this.ckb1251.Tag = "P-41-125";
            this.ckb1251.Text = "叫名字+招手";
            this.ckb1251.UseVisualStyleBackColor = true;
            // 
            // ckb1252
            // 
            this.ckb1252.AutoSize = true;
            this.ckb1252.Location = new System.Drawing.Point(221, 17);
            this.ckb1252.Name = "ckb1252";
            this.ckb1252.Size = new System.Drawing.Size(48, 16);
            this.ckb1252.TabIndex = 10;
            this.ckb1252.Tag = "P-41-125";
            this.ckb1252.Text = "坐下";
            this.ckb1252.UseVisualStyleBackColor = true;
            // 
            // ckb1253
            // 
            this.ckb1253.AutoSize = true;
            this.ckb1253.Location = new System.Drawing.Point(126, 39);
            this.ckb1253.Name = "ckb1253";
            this.ckb1253.Size = new System.Drawing.Size(72, 16);
            this.ckb1253.TabIndex = 10;
            this.ckb1253.Tag = "P-41-125";
            this.ckb1253.Text = "拿走积木";
            this.ckb1253.UseVisualStyleBackColor = true;
            // 
            // ckb1254
            // 
            this.ckb1254.AutoSize = true;
            this.ckb1254.Location = new System.Drawing.Point(221, 39);
            this.ckb1254.Name = "ckb1254";
            this.ckb1254.Size = new System.Drawing.Size(72, 16);
            this.ckb1254.TabIndex = 10;
            this.ckb1254.Tag = "P-41-125";
            this.ckb1254.Text = "把笔给我";
            this.ckb1254.UseVisualStyleBackColor = true;
            // 
            // ckb1255
            // 
            this.ckb1255.AutoSize = true;
            this.ckb1255.Location = new System.Drawing.Point(126, 61);
            this.ckb1255.Name = "ckb1255";
            this.ckb1255.Size = new System.Drawing.Size(48, 16);
            this.ckb1255.TabIndex = 10;
            this.ckb1255.Tag = "P-41-125";
            this.ckb1255.Text = "其他";
            this.ckb1255.UseVisualStyleBackColor = true;
            // 
            // ckb1261
            // 
            this.ckb1261.AutoSize = true;
            this.ckb1261.Location = new System.Drawing.Point(125, 81);
            this.ckb1261.Name = "ckb1261";
            this.ckb1261.Size = new System.Drawing.Size(48, 16);
            this.ckb1261.TabIndex = 10;
            this.ckb1261.Tag = "P-41-126";
            this.ckb1261.Text = "不要";
            this.ckb1261.UseVisualStyleBackColor = true;
            // 
            // ckb1262
            // 
            this.ckb1262.AutoSize = true;
            this.ckb1262.Location = new System.Drawing.Point(221, 81);
            this.ckb1262.Name = "ckb1262";
            this.ckb1262.Size = new System.Drawing.Size(48, 16);
            this.ckb1262.TabIndex = 10;
            this.ckb1262.Tag = "P-41-126";
            this.ckb1262.Text = "停止";
            this.ckb1262.UseVisualStyleBackColor = true;
            // 
            // comboBox21
            // 
            this.comboBox21.FormattingEnabled = true;
            this.comboBox21.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox21.Location = new System.Drawing.Point(300, 79);
            this.comboBox21.Name = "comboBox21";
            this.comboBox21.Size = new System.Drawing.Size(100, 20);
            this.comboBox21.TabIndex = 10;
            this.comboBox21.Tag = "P-41-126";
            // 
            // comboBox19
            // 
            this.comboBox19.FormattingEnabled = true;
            this.comboBox19.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox19.Location = new System.Drawing.Point(300, 15);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(100, 20);
            this.comboBox19.TabIndex = 10;
            this.comboBox19.Tag = "P-41-125";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(6, 82);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(101, 28);
            this.label36.TabIndex = 9;
            this.label36.Tag = "P-41-126";
            this.label36.Text = "126.回应不要或停止的指令";
            this.label36.Click += new System.EventHandler(this.label1_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(101, 28);
            this.label31.TabIndex = 9;
            this.label31.Tag = "P-41-125";
            this.label31.Text = "125.对手势作出反应";
            this.label31.Click += new System.EventHandler(this.label1_Click);
            // 
            // FrmEditEvaluation5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 761);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmEditEvaluation5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "项目数据100-126";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbo0281;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt1042;
        private System.Windows.Forms.TextBox txt1041;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox ckb1055;
        private System.Windows.Forms.CheckBox ckb1053;
        private System.Windows.Forms.CheckBox ckb1054;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.CheckBox ckb1052;
        private System.Windows.Forms.CheckBox ckb1051;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rad1082;
        private System.Windows.Forms.RadioButton rad1081;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox ckb1012;
        private System.Windows.Forms.CheckBox ckb1011;
        private System.Windows.Forms.CheckBox ckb1034;
        private System.Windows.Forms.CheckBox ckb1037;
        private System.Windows.Forms.CheckBox ckb1033;
        private System.Windows.Forms.CheckBox ckb1038;
        private System.Windows.Forms.CheckBox ckb1036;
        private System.Windows.Forms.CheckBox ckb10310;
        private System.Windows.Forms.CheckBox ckb1039;
        private System.Windows.Forms.CheckBox ckb1035;
        private System.Windows.Forms.CheckBox ckb1032;
        private System.Windows.Forms.CheckBox ckb1031;
        private System.Windows.Forms.CheckBox ckb1075;
        private System.Windows.Forms.CheckBox ckb1065;
        private System.Windows.Forms.CheckBox ckb1073;
        private System.Windows.Forms.CheckBox ckb1063;
        private System.Windows.Forms.CheckBox ckb1074;
        private System.Windows.Forms.CheckBox ckb1064;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.CheckBox ckb1072;
        private System.Windows.Forms.CheckBox ckb1062;
        private System.Windows.Forms.CheckBox ckb1071;
        private System.Windows.Forms.CheckBox ckb1061;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rad1083;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rad1085;
        private System.Windows.Forms.RadioButton rad1084;
        private System.Windows.Forms.TextBox txt1086;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ckb1112;
        private System.Windows.Forms.CheckBox ckb1113;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.CheckBox ckb1114;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.CheckBox ckb1111;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox ckb1143;
        private System.Windows.Forms.CheckBox ckb1132;
        private System.Windows.Forms.CheckBox ckb1122;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.CheckBox ckb1141;
        private System.Windows.Forms.CheckBox ckb1142;
        private System.Windows.Forms.CheckBox ckb1131;
        private System.Windows.Forms.CheckBox ckb1121;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rad1162;
        private System.Windows.Forms.RadioButton rad1161;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rad1172;
        private System.Windows.Forms.RadioButton rad1171;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt1191;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.TextBox txt1201;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox txt1211;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox txt1221;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox ckb1234;
        private System.Windows.Forms.CheckBox ckb1235;
        private System.Windows.Forms.CheckBox ckb1232;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.CheckBox ckb1233;
        private System.Windows.Forms.CheckBox ckb1231;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox ckb1254;
        private System.Windows.Forms.CheckBox ckb1255;
        private System.Windows.Forms.CheckBox ckb1262;
        private System.Windows.Forms.CheckBox ckb1252;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.CheckBox ckb1261;
        private System.Windows.Forms.CheckBox ckb1253;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox ckb1251;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox ckb1021;
        private System.Windows.Forms.CheckBox ckb1022;
    }
}
