namespace Pep3IepSystem
{
    partial class FrmEditEvaluation6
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditEvaluation6));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckb1331 = new System.Windows.Forms.CheckBox();
            this.ckb1332 = new System.Windows.Forms.CheckBox();
            this.ckb1333 = new System.Windows.Forms.CheckBox();
            this.ckb1334 = new System.Windows.Forms.CheckBox();
            this.ckb1341 = new System.Windows.Forms.CheckBox();
            this.ckb1342 = new System.Windows.Forms.CheckBox();
            this.ckb1343 = new System.Windows.Forms.CheckBox();
            this.ckb1344 = new System.Windows.Forms.CheckBox();
            this.ckb1345 = new System.Windows.Forms.CheckBox();
            this.ckb1346 = new System.Windows.Forms.CheckBox();
            this.ckb1347 = new System.Windows.Forms.CheckBox();
            this.ckb1311 = new System.Windows.Forms.CheckBox();
            this.ckb1312 = new System.Windows.Forms.CheckBox();
            this.ckb1313 = new System.Windows.Forms.CheckBox();
            this.txt1301 = new System.Windows.Forms.TextBox();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rad1452 = new System.Windows.Forms.RadioButton();
            this.rad1451 = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rad1442 = new System.Windows.Forms.RadioButton();
            this.rad1441 = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rad1422 = new System.Windows.Forms.RadioButton();
            this.rad1421 = new System.Windows.Forms.RadioButton();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rad1412 = new System.Windows.Forms.RadioButton();
            this.rad1411 = new System.Windows.Forms.RadioButton();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rad1402 = new System.Windows.Forms.RadioButton();
            this.rad1401 = new System.Windows.Forms.RadioButton();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rad1392 = new System.Windows.Forms.RadioButton();
            this.rad1391 = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rad1382 = new System.Windows.Forms.RadioButton();
            this.rad1381 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rad1372 = new System.Windows.Forms.RadioButton();
            this.rad1371 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rad1362 = new System.Windows.Forms.RadioButton();
            this.rad1361 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rad1352 = new System.Windows.Forms.RadioButton();
            this.rad1351 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox30 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.rad1462 = new System.Windows.Forms.RadioButton();
            this.rad1461 = new System.Windows.Forms.RadioButton();
            this.txt1291 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbo1271 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.comboBox45 = new System.Windows.Forms.ComboBox();
            this.comboBox44 = new System.Windows.Forms.ComboBox();
            this.comboBox43 = new System.Windows.Forms.ComboBox();
            this.comboBox42 = new System.Windows.Forms.ComboBox();
            this.comboBox41 = new System.Windows.Forms.ComboBox();
            this.comboBox40 = new System.Windows.Forms.ComboBox();
            this.comboBox39 = new System.Windows.Forms.ComboBox();
            this.comboBox38 = new System.Windows.Forms.ComboBox();
            this.comboBox37 = new System.Windows.Forms.ComboBox();
            this.comboBox36 = new System.Windows.Forms.ComboBox();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.comboBox28 = new System.Windows.Forms.ComboBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.rad1722 = new System.Windows.Forms.RadioButton();
            this.rad1721 = new System.Windows.Forms.RadioButton();
            this.panel20 = new System.Windows.Forms.Panel();
            this.rad1712 = new System.Windows.Forms.RadioButton();
            this.rad1711 = new System.Windows.Forms.RadioButton();
            this.panel19 = new System.Windows.Forms.Panel();
            this.rad1702 = new System.Windows.Forms.RadioButton();
            this.rad1701 = new System.Windows.Forms.RadioButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.rad1692 = new System.Windows.Forms.RadioButton();
            this.rad1691 = new System.Windows.Forms.RadioButton();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.comboBox22 = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.comboBox35 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.comboBox34 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.rad1622 = new System.Windows.Forms.RadioButton();
            this.rad1621 = new System.Windows.Forms.RadioButton();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox33 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.rad1612 = new System.Windows.Forms.RadioButton();
            this.rad1611 = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBox31 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.rad1682 = new System.Windows.Forms.RadioButton();
            this.rad1681 = new System.Windows.Forms.RadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.rad1602 = new System.Windows.Forms.RadioButton();
            this.rad1601 = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.rad1592 = new System.Windows.Forms.RadioButton();
            this.rad1591 = new System.Windows.Forms.RadioButton();
            this.label31 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.rad1552 = new System.Windows.Forms.RadioButton();
            this.rad1551 = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.rad1482 = new System.Windows.Forms.RadioButton();
            this.rad1481 = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rad1542 = new System.Windows.Forms.RadioButton();
            this.rad1541 = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.rad1512 = new System.Windows.Forms.RadioButton();
            this.rad1511 = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.rad1502 = new System.Windows.Forms.RadioButton();
            this.rad1501 = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.rad1492 = new System.Windows.Forms.RadioButton();
            this.rad1491 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.rad1472 = new System.Windows.Forms.RadioButton();
            this.rad1471 = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel21.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel22.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckb1331);
            this.groupBox1.Controls.Add(this.ckb1332);
            this.groupBox1.Controls.Add(this.ckb1333);
            this.groupBox1.Controls.Add(this.ckb1334);
            this.groupBox1.Controls.Add(this.ckb1341);
            this.groupBox1.Controls.Add(this.ckb1342);
            this.groupBox1.Controls.Add(this.ckb1343);
            this.groupBox1.Controls.Add(this.ckb1344);
            this.groupBox1.Controls.Add(this.ckb1345);
            this.groupBox1.Controls.Add(this.ckb1346);
            this.groupBox1.Controls.Add(this.ckb1347);
            this.groupBox1.Controls.Add(this.ckb1311);
            this.groupBox1.Controls.Add(this.ckb1312);
            this.groupBox1.Controls.Add(this.ckb1313);
            this.groupBox1.Controls.Add(this.txt1301);
            this.groupBox1.Controls.Add(this.comboBox18);
            this.groupBox1.Controls.Add(this.comboBox17);
            this.groupBox1.Controls.Add(this.comboBox16);
            this.groupBox1.Controls.Add(this.comboBox15);
            this.groupBox1.Controls.Add(this.comboBox14);
            this.groupBox1.Controls.Add(this.comboBox6);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.panel10);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.panel9);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Controls.Add(this.comboBox13);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.comboBox12);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.comboBox11);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox10);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox9);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.comboBox30);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.comboBox8);
            this.groupBox1.Controls.Add(this.comboBox7);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.comboBox5);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.panel21);
            this.groupBox1.Controls.Add(this.txt1291);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbo1271);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(11, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 704);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "指令";
            // 
            // ckb1331
            // 
            this.ckb1331.AutoSize = true;
            this.ckb1331.Location = new System.Drawing.Point(131, 190);
            this.ckb1331.Name = "ckb1331";
            this.ckb1331.Size = new System.Drawing.Size(48, 16);
            this.ckb1331.TabIndex = 12;
            this.ckb1331.Tag = "P-41-133";
            this.ckb1331.Text = "何人";
            this.ckb1331.UseVisualStyleBackColor = true;
            // 
            // ckb1332
            // 
            this.ckb1332.AutoSize = true;
            this.ckb1332.Location = new System.Drawing.Point(206, 189);
            this.ckb1332.Name = "ckb1332";
            this.ckb1332.Size = new System.Drawing.Size(48, 16);
            this.ckb1332.TabIndex = 11;
            this.ckb1332.Tag = "P-41-133";
            this.ckb1332.Text = "何事";
            this.ckb1332.UseVisualStyleBackColor = true;
            // 
            // ckb1333
            // 
            this.ckb1333.AutoSize = true;
            this.ckb1333.Location = new System.Drawing.Point(131, 208);
            this.ckb1333.Name = "ckb1333";
            this.ckb1333.Size = new System.Drawing.Size(48, 16);
            this.ckb1333.TabIndex = 7;
            this.ckb1333.Tag = "P-41-133";
            this.ckb1333.Text = "何地";
            this.ckb1333.UseVisualStyleBackColor = true;
            // 
            // ckb1334
            // 
            this.ckb1334.AutoSize = true;
            this.ckb1334.Location = new System.Drawing.Point(206, 208);
            this.ckb1334.Name = "ckb1334";
            this.ckb1334.Size = new System.Drawing.Size(48, 16);
            this.ckb1334.TabIndex = 4;
            this.ckb1334.Tag = "P-41-133";
            this.ckb1334.Text = "何时";
            this.ckb1334.UseVisualStyleBackColor = true;
            // 
            // ckb1341
            // 
            this.ckb1341.AutoSize = true;
            this.ckb1341.Location = new System.Drawing.Point(131, 231);
            this.ckb1341.Name = "ckb1341";
            this.ckb1341.Size = new System.Drawing.Size(48, 16);
            this.ckb1341.TabIndex = 12;
            this.ckb1341.Tag = "P-41-134";
            this.ckb1341.Text = "坐下";
            this.ckb1341.UseVisualStyleBackColor = true;
            // 
            // ckb1342
            // 
            this.ckb1342.AutoSize = true;
            this.ckb1342.Location = new System.Drawing.Point(206, 230);
            this.ckb1342.Name = "ckb1342";
            this.ckb1342.Size = new System.Drawing.Size(48, 16);
            this.ckb1342.TabIndex = 11;
            this.ckb1342.Tag = "P-41-134";
            this.ckb1342.Text = "起身";
            this.ckb1342.UseVisualStyleBackColor = true;
            // 
            // ckb1343
            // 
            this.ckb1343.AutoSize = true;
            this.ckb1343.Location = new System.Drawing.Point(131, 249);
            this.ckb1343.Name = "ckb1343";
            this.ckb1343.Size = new System.Drawing.Size(48, 16);
            this.ckb1343.TabIndex = 7;
            this.ckb1343.Tag = "P-41-134";
            this.ckb1343.Text = "过来";
            this.ckb1343.UseVisualStyleBackColor = true;
            // 
            // ckb1344
            // 
            this.ckb1344.AutoSize = true;
            this.ckb1344.Location = new System.Drawing.Point(206, 249);
            this.ckb1344.Name = "ckb1344";
            this.ckb1344.Size = new System.Drawing.Size(48, 16);
            this.ckb1344.TabIndex = 4;
            this.ckb1344.Tag = "P-41-134";
            this.ckb1344.Text = "给我";
            this.ckb1344.UseVisualStyleBackColor = true;
            // 
            // ckb1345
            // 
            this.ckb1345.AutoSize = true;
            this.ckb1345.Location = new System.Drawing.Point(131, 269);
            this.ckb1345.Name = "ckb1345";
            this.ckb1345.Size = new System.Drawing.Size(72, 16);
            this.ckb1345.TabIndex = 7;
            this.ckb1345.Tag = "P-41-134";
            this.ckb1345.Text = "把手放下";
            this.ckb1345.UseVisualStyleBackColor = true;
            // 
            // ckb1346
            // 
            this.ckb1346.AutoSize = true;
            this.ckb1346.Location = new System.Drawing.Point(206, 269);
            this.ckb1346.Name = "ckb1346";
            this.ckb1346.Size = new System.Drawing.Size(48, 16);
            this.ckb1346.TabIndex = 4;
            this.ckb1346.Tag = "P-41-134";
            this.ckb1346.Text = "开门";
            this.ckb1346.UseVisualStyleBackColor = true;
            // 
            // ckb1347
            // 
            this.ckb1347.AutoSize = true;
            this.ckb1347.Location = new System.Drawing.Point(131, 291);
            this.ckb1347.Name = "ckb1347";
            this.ckb1347.Size = new System.Drawing.Size(48, 16);
            this.ckb1347.TabIndex = 4;
            this.ckb1347.Tag = "P-41-134";
            this.ckb1347.Text = "其他";
            this.ckb1347.UseVisualStyleBackColor = true;
            // 
            // ckb1311
            // 
            this.ckb1311.AutoSize = true;
            this.ckb1311.Location = new System.Drawing.Point(176, 128);
            this.ckb1311.Name = "ckb1311";
            this.ckb1311.Size = new System.Drawing.Size(36, 16);
            this.ckb1311.TabIndex = 12;
            this.ckb1311.Tag = "P-41-131";
            this.ckb1311.Text = "跳";
            this.ckb1311.UseVisualStyleBackColor = true;
            // 
            // ckb1312
            // 
            this.ckb1312.AutoSize = true;
            this.ckb1312.Location = new System.Drawing.Point(232, 127);
            this.ckb1312.Name = "ckb1312";
            this.ckb1312.Size = new System.Drawing.Size(48, 16);
            this.ckb1312.TabIndex = 11;
            this.ckb1312.Tag = "P-41-131";
            this.ckb1312.Text = "坐下";
            this.ckb1312.UseVisualStyleBackColor = true;
            // 
            // ckb1313
            // 
            this.ckb1313.AutoSize = true;
            this.ckb1313.Location = new System.Drawing.Point(176, 144);
            this.ckb1313.Name = "ckb1313";
            this.ckb1313.Size = new System.Drawing.Size(60, 16);
            this.ckb1313.TabIndex = 5;
            this.ckb1313.Tag = "P-41-131";
            this.ckb1313.Text = "站起来";
            this.ckb1313.UseVisualStyleBackColor = true;
            // 
            // txt1301
            // 
            this.txt1301.Location = new System.Drawing.Point(217, 99);
            this.txt1301.Name = "txt1301";
            this.txt1301.Size = new System.Drawing.Size(65, 21);
            this.txt1301.TabIndex = 6;
            this.txt1301.Tag = "P-41-130";
            // 
            // comboBox18
            // 
            this.comboBox18.FormattingEnabled = true;
            this.comboBox18.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox18.Location = new System.Drawing.Point(303, 647);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new System.Drawing.Size(100, 20);
            this.comboBox18.TabIndex = 10;
            this.comboBox18.Tag = "P-42-145";
            // 
            // comboBox17
            // 
            this.comboBox17.FormattingEnabled = true;
            this.comboBox17.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox17.Location = new System.Drawing.Point(303, 612);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(100, 20);
            this.comboBox17.TabIndex = 10;
            this.comboBox17.Tag = "P-42-144";
            // 
            // comboBox16
            // 
            this.comboBox16.FormattingEnabled = true;
            this.comboBox16.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox16.Location = new System.Drawing.Point(303, 586);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new System.Drawing.Size(100, 20);
            this.comboBox16.TabIndex = 10;
            this.comboBox16.Tag = "P-42-143";
            // 
            // comboBox15
            // 
            this.comboBox15.FormattingEnabled = true;
            this.comboBox15.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox15.Location = new System.Drawing.Point(303, 548);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(100, 20);
            this.comboBox15.TabIndex = 10;
            this.comboBox15.Tag = "P-42-142";
            // 
            // comboBox14
            // 
            this.comboBox14.FormattingEnabled = true;
            this.comboBox14.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox14.Location = new System.Drawing.Point(303, 513);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(100, 20);
            this.comboBox14.TabIndex = 10;
            this.comboBox14.Tag = "P-42-141";
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox6.Location = new System.Drawing.Point(303, 485);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(100, 20);
            this.comboBox6.TabIndex = 10;
            this.comboBox6.Tag = "P-42-140";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox4.Location = new System.Drawing.Point(303, 449);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(100, 20);
            this.comboBox4.TabIndex = 10;
            this.comboBox4.Tag = "P-42-139";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rad1452);
            this.panel10.Controls.Add(this.rad1451);
            this.panel10.Location = new System.Drawing.Point(143, 647);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(149, 18);
            this.panel10.TabIndex = 4;
            this.panel10.Tag = "P-42-145";
            // 
            // rad1452
            // 
            this.rad1452.AutoSize = true;
            this.rad1452.Location = new System.Drawing.Point(73, 1);
            this.rad1452.Name = "rad1452";
            this.rad1452.Size = new System.Drawing.Size(47, 16);
            this.rad1452.TabIndex = 5;
            this.rad1452.TabStop = true;
            this.rad1452.Tag = "P-42-145";
            this.rad1452.Text = "过多";
            this.rad1452.UseVisualStyleBackColor = true;
            // 
            // rad1451
            // 
            this.rad1451.AutoSize = true;
            this.rad1451.Location = new System.Drawing.Point(11, 1);
            this.rad1451.Name = "rad1451";
            this.rad1451.Size = new System.Drawing.Size(59, 16);
            this.rad1451.TabIndex = 5;
            this.rad1451.TabStop = true;
            this.rad1451.Tag = "P-42-145";
            this.rad1451.Text = "不适应";
            this.rad1451.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox1.Location = new System.Drawing.Point(303, 413);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.Tag = "P-42-138";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rad1442);
            this.panel9.Controls.Add(this.rad1441);
            this.panel9.Location = new System.Drawing.Point(143, 612);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(149, 18);
            this.panel9.TabIndex = 4;
            this.panel9.Tag = "P-42-144";
            // 
            // rad1442
            // 
            this.rad1442.AutoSize = true;
            this.rad1442.Location = new System.Drawing.Point(73, 1);
            this.rad1442.Name = "rad1442";
            this.rad1442.Size = new System.Drawing.Size(47, 16);
            this.rad1442.TabIndex = 5;
            this.rad1442.TabStop = true;
            this.rad1442.Tag = "P-42-144";
            this.rad1442.Text = "过多";
            this.rad1442.UseVisualStyleBackColor = true;
            // 
            // rad1441
            // 
            this.rad1441.AutoSize = true;
            this.rad1441.Location = new System.Drawing.Point(11, 1);
            this.rad1441.Name = "rad1441";
            this.rad1441.Size = new System.Drawing.Size(59, 16);
            this.rad1441.TabIndex = 5;
            this.rad1441.TabStop = true;
            this.rad1441.Tag = "P-42-144";
            this.rad1441.Text = "不适应";
            this.rad1441.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rad1422);
            this.panel8.Controls.Add(this.rad1421);
            this.panel8.Location = new System.Drawing.Point(140, 550);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(149, 18);
            this.panel8.TabIndex = 4;
            this.panel8.Tag = "P-42-142";
            // 
            // rad1422
            // 
            this.rad1422.AutoSize = true;
            this.rad1422.Location = new System.Drawing.Point(73, 1);
            this.rad1422.Name = "rad1422";
            this.rad1422.Size = new System.Drawing.Size(71, 16);
            this.rad1422.TabIndex = 5;
            this.rad1422.TabStop = true;
            this.rad1422.Tag = "P-42-142";
            this.rad1422.Text = "怪异行为";
            this.rad1422.UseVisualStyleBackColor = true;
            // 
            // rad1421
            // 
            this.rad1421.AutoSize = true;
            this.rad1421.Location = new System.Drawing.Point(11, 1);
            this.rad1421.Name = "rad1421";
            this.rad1421.Size = new System.Drawing.Size(47, 16);
            this.rad1421.TabIndex = 5;
            this.rad1421.TabStop = true;
            this.rad1421.Tag = "P-42-142";
            this.rad1421.Text = "混乱";
            this.rad1421.UseVisualStyleBackColor = true;
            // 
            // comboBox13
            // 
            this.comboBox13.FormattingEnabled = true;
            this.comboBox13.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox13.Location = new System.Drawing.Point(303, 380);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(100, 20);
            this.comboBox13.TabIndex = 10;
            this.comboBox13.Tag = "P-42-137";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rad1412);
            this.panel7.Controls.Add(this.rad1411);
            this.panel7.Location = new System.Drawing.Point(140, 515);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(149, 18);
            this.panel7.TabIndex = 4;
            this.panel7.Tag = "P-42-141";
            // 
            // rad1412
            // 
            this.rad1412.AutoSize = true;
            this.rad1412.Location = new System.Drawing.Point(73, 1);
            this.rad1412.Name = "rad1412";
            this.rad1412.Size = new System.Drawing.Size(71, 16);
            this.rad1412.TabIndex = 5;
            this.rad1412.TabStop = true;
            this.rad1412.Tag = "P-42-141";
            this.rad1412.Text = "过分兴趣";
            this.rad1412.UseVisualStyleBackColor = true;
            // 
            // rad1411
            // 
            this.rad1411.AutoSize = true;
            this.rad1411.Location = new System.Drawing.Point(11, 1);
            this.rad1411.Name = "rad1411";
            this.rad1411.Size = new System.Drawing.Size(47, 16);
            this.rad1411.TabIndex = 5;
            this.rad1411.TabStop = true;
            this.rad1411.Tag = "P-42-141";
            this.rad1411.Text = "正常";
            this.rad1411.UseVisualStyleBackColor = true;
            // 
            // comboBox12
            // 
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox12.Location = new System.Drawing.Point(303, 347);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(100, 20);
            this.comboBox12.TabIndex = 10;
            this.comboBox12.Tag = "P-42-136";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rad1402);
            this.panel6.Controls.Add(this.rad1401);
            this.panel6.Location = new System.Drawing.Point(141, 486);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(149, 18);
            this.panel6.TabIndex = 4;
            this.panel6.Tag = "P-42-140";
            // 
            // rad1402
            // 
            this.rad1402.AutoSize = true;
            this.rad1402.Location = new System.Drawing.Point(73, 1);
            this.rad1402.Name = "rad1402";
            this.rad1402.Size = new System.Drawing.Size(71, 16);
            this.rad1402.TabIndex = 5;
            this.rad1402.TabStop = true;
            this.rad1402.Tag = "P-42-140";
            this.rad1402.Text = "过分兴趣";
            this.rad1402.UseVisualStyleBackColor = true;
            // 
            // rad1401
            // 
            this.rad1401.AutoSize = true;
            this.rad1401.Location = new System.Drawing.Point(11, 1);
            this.rad1401.Name = "rad1401";
            this.rad1401.Size = new System.Drawing.Size(47, 16);
            this.rad1401.TabIndex = 5;
            this.rad1401.TabStop = true;
            this.rad1401.Tag = "P-42-140";
            this.rad1401.Text = "正常";
            this.rad1401.UseVisualStyleBackColor = true;
            // 
            // comboBox11
            // 
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox11.Location = new System.Drawing.Point(302, 316);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(100, 20);
            this.comboBox11.TabIndex = 10;
            this.comboBox11.Tag = "P-42-135";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rad1392);
            this.panel3.Controls.Add(this.rad1391);
            this.panel3.Location = new System.Drawing.Point(141, 450);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(149, 18);
            this.panel3.TabIndex = 4;
            this.panel3.Tag = "P-42-139";
            // 
            // rad1392
            // 
            this.rad1392.AutoSize = true;
            this.rad1392.Location = new System.Drawing.Point(73, 1);
            this.rad1392.Name = "rad1392";
            this.rad1392.Size = new System.Drawing.Size(71, 16);
            this.rad1392.TabIndex = 5;
            this.rad1392.TabStop = true;
            this.rad1392.Tag = "P-42-139";
            this.rad1392.Text = "怪异兴趣";
            this.rad1392.UseVisualStyleBackColor = true;
            // 
            // rad1391
            // 
            this.rad1391.AutoSize = true;
            this.rad1391.Location = new System.Drawing.Point(11, 1);
            this.rad1391.Name = "rad1391";
            this.rad1391.Size = new System.Drawing.Size(47, 16);
            this.rad1391.TabIndex = 5;
            this.rad1391.TabStop = true;
            this.rad1391.Tag = "P-42-139";
            this.rad1391.Text = "抗拒";
            this.rad1391.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 643);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(129, 24);
            this.label22.TabIndex = 9;
            this.label22.Tag = "P-42-145";
            this.label22.Text = "145.没有持续的重复某些字词或声音";
            this.label22.Click += new System.EventHandler(this.label1_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 608);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 31);
            this.label21.TabIndex = 9;
            this.label21.Tag = "P-42-144";
            this.label21.Text = "144.没有不恰当的重复刚听到的字词或短语";
            this.label21.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rad1382);
            this.panel2.Controls.Add(this.rad1381);
            this.panel2.Location = new System.Drawing.Point(141, 414);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(149, 18);
            this.panel2.TabIndex = 4;
            this.panel2.Tag = "P-42-138";
            // 
            // rad1382
            // 
            this.rad1382.AutoSize = true;
            this.rad1382.Location = new System.Drawing.Point(73, 1);
            this.rad1382.Name = "rad1382";
            this.rad1382.Size = new System.Drawing.Size(71, 16);
            this.rad1382.TabIndex = 5;
            this.rad1382.TabStop = true;
            this.rad1382.Tag = "P-42-138";
            this.rad1382.Text = "过度反应";
            this.rad1382.UseVisualStyleBackColor = true;
            // 
            // rad1381
            // 
            this.rad1381.AutoSize = true;
            this.rad1381.Location = new System.Drawing.Point(11, 1);
            this.rad1381.Name = "rad1381";
            this.rad1381.Size = new System.Drawing.Size(59, 16);
            this.rad1381.TabIndex = 5;
            this.rad1381.TabStop = true;
            this.rad1381.Tag = "P-42-138";
            this.rad1381.Text = "无反应";
            this.rad1381.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 586);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(149, 22);
            this.label12.TabIndex = 9;
            this.label12.Tag = "P-42-143";
            this.label12.Text = "143.能使用语言或手势求助";
            this.label12.Click += new System.EventHandler(this.label1_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 546);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 27);
            this.label11.TabIndex = 9;
            this.label11.Tag = "P-42-142";
            this.label11.Text = "142.完成大部分适龄的测试项目";
            this.label11.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rad1372);
            this.panel5.Controls.Add(this.rad1371);
            this.panel5.Location = new System.Drawing.Point(141, 381);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(149, 18);
            this.panel5.TabIndex = 4;
            this.panel5.Tag = "P-42-137";
            // 
            // rad1372
            // 
            this.rad1372.AutoSize = true;
            this.rad1372.Location = new System.Drawing.Point(73, 1);
            this.rad1372.Name = "rad1372";
            this.rad1372.Size = new System.Drawing.Size(71, 16);
            this.rad1372.TabIndex = 5;
            this.rad1372.TabStop = true;
            this.rad1372.Tag = "P-42-137";
            this.rad1372.Text = "怪异行为";
            this.rad1372.UseVisualStyleBackColor = true;
            // 
            // rad1371
            // 
            this.rad1371.AutoSize = true;
            this.rad1371.Location = new System.Drawing.Point(11, 1);
            this.rad1371.Name = "rad1371";
            this.rad1371.Size = new System.Drawing.Size(59, 16);
            this.rad1371.TabIndex = 5;
            this.rad1371.TabStop = true;
            this.rad1371.Tag = "P-42-137";
            this.rad1371.Text = "无兴趣";
            this.rad1371.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 511);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 27);
            this.label9.TabIndex = 9;
            this.label9.Tag = "P-42-141";
            this.label9.Text = "141.对嗅觉有恰当的兴趣";
            this.label9.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rad1362);
            this.panel4.Controls.Add(this.rad1361);
            this.panel4.Location = new System.Drawing.Point(141, 348);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(149, 18);
            this.panel4.TabIndex = 4;
            this.panel4.Tag = "P-42-136";
            // 
            // rad1362
            // 
            this.rad1362.AutoSize = true;
            this.rad1362.Location = new System.Drawing.Point(73, 1);
            this.rad1362.Name = "rad1362";
            this.rad1362.Size = new System.Drawing.Size(71, 16);
            this.rad1362.TabIndex = 5;
            this.rad1362.TabStop = true;
            this.rad1362.Tag = "P-42-136";
            this.rad1362.Text = "怪异行为";
            this.rad1362.UseVisualStyleBackColor = true;
            // 
            // rad1361
            // 
            this.rad1361.AutoSize = true;
            this.rad1361.Location = new System.Drawing.Point(11, 1);
            this.rad1361.Name = "rad1361";
            this.rad1361.Size = new System.Drawing.Size(59, 16);
            this.rad1361.TabIndex = 5;
            this.rad1361.TabStop = true;
            this.rad1361.Tag = "P-42-136";
            this.rad1361.Text = "无兴趣";
            this.rad1361.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(9, 489);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 16);
            this.label8.TabIndex = 9;
            this.label8.Tag = "P-42-140";
            this.label8.Text = "140.恰当的适用味觉";
            this.label8.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rad1352);
            this.panel1.Controls.Add(this.rad1351);
            this.panel1.Location = new System.Drawing.Point(140, 316);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(149, 18);
            this.panel1.TabIndex = 4;
            this.panel1.Tag = "P-42-135";
            // 
            // rad1352
            // 
            this.rad1352.AutoSize = true;
            this.rad1352.Location = new System.Drawing.Point(73, 1);
            this.rad1352.Name = "rad1352";
            this.rad1352.Size = new System.Drawing.Size(71, 16);
            this.rad1352.TabIndex = 5;
            this.rad1352.TabStop = true;
            this.rad1352.Tag = "P-42-135";
            this.rad1352.Text = "过分刺激";
            this.rad1352.UseVisualStyleBackColor = true;
            // 
            // rad1351
            // 
            this.rad1351.AutoSize = true;
            this.rad1351.Location = new System.Drawing.Point(11, 1);
            this.rad1351.Name = "rad1351";
            this.rad1351.Size = new System.Drawing.Size(47, 16);
            this.rad1351.TabIndex = 5;
            this.rad1351.TabStop = true;
            this.rad1351.Tag = "P-42-135";
            this.rad1351.Text = "正常";
            this.rad1351.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(9, 445);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 29);
            this.label6.TabIndex = 9;
            this.label6.Tag = "P-42-139";
            this.label6.Text = "139.恰当的探索不同质感";
            this.label6.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox10
            // 
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox10.Location = new System.Drawing.Point(300, 227);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(100, 20);
            this.comboBox10.TabIndex = 1;
            this.comboBox10.Tag = "P-41-134";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 409);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 29);
            this.label5.TabIndex = 9;
            this.label5.Tag = "P-42-138";
            this.label5.Text = "138.恰当的对声音作出反应";
            this.label5.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox9
            // 
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox9.Location = new System.Drawing.Point(300, 186);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(100, 20);
            this.comboBox9.TabIndex = 1;
            this.comboBox9.Tag = "P-41-133";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(9, 376);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 29);
            this.label20.TabIndex = 9;
            this.label20.Tag = "P-42-137";
            this.label20.Text = "137.恰当的探索测试房间的环境\r\n";
            this.label20.Click += new System.EventHandler(this.label1_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(9, 343);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 29);
            this.label19.TabIndex = 9;
            this.label19.Tag = "P-42-136";
            this.label19.Text = "136.单独玩耍时能恰当的使用空间及材料";
            this.label19.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox30
            // 
            this.comboBox30.FormattingEnabled = true;
            this.comboBox30.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox30.Location = new System.Drawing.Point(302, 676);
            this.comboBox30.Name = "comboBox30";
            this.comboBox30.Size = new System.Drawing.Size(100, 20);
            this.comboBox30.TabIndex = 10;
            this.comboBox30.Tag = "P-42-146";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 319);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 14);
            this.label18.TabIndex = 9;
            this.label18.Tag = "P-42-135";
            this.label18.Text = "135.使用视觉信息";
            this.label18.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox8.Location = new System.Drawing.Point(300, 160);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(100, 20);
            this.comboBox8.TabIndex = 1;
            this.comboBox8.Tag = "P-41-132";
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox7.Location = new System.Drawing.Point(300, 125);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(100, 20);
            this.comboBox7.TabIndex = 1;
            this.comboBox7.Tag = "P-41-131";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 231);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 34);
            this.label16.TabIndex = 5;
            this.label16.Tag = "P-41-134";
            this.label16.Text = "134.遵从三个简单的动作指令";
            this.label16.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox5.Location = new System.Drawing.Point(301, 99);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(100, 20);
            this.comboBox5.TabIndex = 1;
            this.comboBox5.Tag = "P-41-130";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 190);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 16);
            this.label15.TabIndex = 5;
            this.label15.Tag = "P-41-133";
            this.label15.Text = "133.回答三句问句";
            this.label15.Click += new System.EventHandler(this.label1_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(5, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 14);
            this.label13.TabIndex = 5;
            this.label13.Tag = "P-41-130";
            this.label13.Text = "130.能回答自己的性别";
            this.label13.Click += new System.EventHandler(this.label1_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 164);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(169, 17);
            this.label14.TabIndex = 5;
            this.label14.Tag = "P-41-132";
            this.label14.Text = "132.正确运用代名词";
            this.label14.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox3.Location = new System.Drawing.Point(301, 71);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(100, 20);
            this.comboBox3.TabIndex = 1;
            this.comboBox3.Tag = "P-41-129";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 129);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(169, 17);
            this.label10.TabIndex = 5;
            this.label10.Tag = "P-41-131";
            this.label10.Text = "131.明白三个动词并示范动作";
            this.label10.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.rad1462);
            this.panel21.Controls.Add(this.rad1461);
            this.panel21.Location = new System.Drawing.Point(142, 676);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(149, 18);
            this.panel21.TabIndex = 4;
            this.panel21.Tag = "P-42-146";
            // 
            // rad1462
            // 
            this.rad1462.AutoSize = true;
            this.rad1462.Location = new System.Drawing.Point(73, 1);
            this.rad1462.Name = "rad1462";
            this.rad1462.Size = new System.Drawing.Size(47, 16);
            this.rad1462.TabIndex = 5;
            this.rad1462.TabStop = true;
            this.rad1462.Tag = "P-42-146";
            this.rad1462.Text = "怪异";
            this.rad1462.UseVisualStyleBackColor = true;
            // 
            // rad1461
            // 
            this.rad1461.AutoSize = true;
            this.rad1461.Location = new System.Drawing.Point(11, 1);
            this.rad1461.Name = "rad1461";
            this.rad1461.Size = new System.Drawing.Size(59, 16);
            this.rad1461.TabIndex = 5;
            this.rad1461.TabStop = true;
            this.rad1461.Tag = "P-42-146";
            this.rad1461.Text = "不适应";
            this.rad1461.UseVisualStyleBackColor = true;
            // 
            // txt1291
            // 
            this.txt1291.Location = new System.Drawing.Point(217, 70);
            this.txt1291.Name = "txt1291";
            this.txt1291.Size = new System.Drawing.Size(65, 21);
            this.txt1291.TabIndex = 6;
            this.txt1291.Tag = "P-41-129";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 14);
            this.label3.TabIndex = 5;
            this.label3.Tag = "P-41-129";
            this.label3.Text = "129.回答你是谁？";
            this.label3.Click += new System.EventHandler(this.label1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(143, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "儿童答案：";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox2.Location = new System.Drawing.Point(300, 42);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 20);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.Tag = "P-41-128";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(7, 672);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(129, 24);
            this.label34.TabIndex = 9;
            this.label34.Tag = "P-42-146";
            this.label34.Text = "146.表现恰当的说话语调声量和速度";
            this.label34.Click += new System.EventHandler(this.label1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(143, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "儿童答案：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 14);
            this.label2.TabIndex = 5;
            this.label2.Tag = "P-41-128";
            this.label2.Text = "128.明白过来的指令";
            this.label2.Click += new System.EventHandler(this.label1_Click);
            // 
            // cbo1271
            // 
            this.cbo1271.FormattingEnabled = true;
            this.cbo1271.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.cbo1271.Location = new System.Drawing.Point(300, 16);
            this.cbo1271.Name = "cbo1271";
            this.cbo1271.Size = new System.Drawing.Size(100, 20);
            this.cbo1271.TabIndex = 0;
            this.cbo1271.Tag = "P-41-127";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 14);
            this.label1.TabIndex = 5;
            this.label1.Tag = "P-41-127";
            this.label1.Text = "127.听到自己的名字反应";
            this.label1.Click += new System.EventHandler(this.label1_Click);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox32);
            this.groupBox2.Controls.Add(this.comboBox45);
            this.groupBox2.Controls.Add(this.comboBox44);
            this.groupBox2.Controls.Add(this.comboBox43);
            this.groupBox2.Controls.Add(this.comboBox42);
            this.groupBox2.Controls.Add(this.comboBox41);
            this.groupBox2.Controls.Add(this.comboBox40);
            this.groupBox2.Controls.Add(this.comboBox39);
            this.groupBox2.Controls.Add(this.comboBox38);
            this.groupBox2.Controls.Add(this.comboBox37);
            this.groupBox2.Controls.Add(this.comboBox36);
            this.groupBox2.Controls.Add(this.comboBox29);
            this.groupBox2.Controls.Add(this.comboBox28);
            this.groupBox2.Controls.Add(this.panel27);
            this.groupBox2.Controls.Add(this.panel20);
            this.groupBox2.Controls.Add(this.panel19);
            this.groupBox2.Controls.Add(this.panel18);
            this.groupBox2.Controls.Add(this.comboBox27);
            this.groupBox2.Controls.Add(this.comboBox26);
            this.groupBox2.Controls.Add(this.comboBox25);
            this.groupBox2.Controls.Add(this.comboBox24);
            this.groupBox2.Controls.Add(this.comboBox23);
            this.groupBox2.Controls.Add(this.comboBox22);
            this.groupBox2.Controls.Add(this.label49);
            this.groupBox2.Controls.Add(this.comboBox21);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.comboBox20);
            this.groupBox2.Controls.Add(this.label47);
            this.groupBox2.Controls.Add(this.comboBox19);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.comboBox35);
            this.groupBox2.Controls.Add(this.label45);
            this.groupBox2.Controls.Add(this.comboBox34);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.panel16);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.comboBox33);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.panel15);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.comboBox31);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.panel17);
            this.groupBox2.Controls.Add(this.panel14);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.panel13);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.panel12);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.panel23);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.panel11);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.panel26);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.panel25);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.panel24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.panel22);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Location = new System.Drawing.Point(435, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(414, 737);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "指令";
            // 
            // comboBox32
            // 
            this.comboBox32.FormattingEnabled = true;
            this.comboBox32.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox32.Location = new System.Drawing.Point(303, 45);
            this.comboBox32.Name = "comboBox32";
            this.comboBox32.Size = new System.Drawing.Size(100, 20);
            this.comboBox32.TabIndex = 10;
            this.comboBox32.Tag = "P-42-148";
            // 
            // comboBox45
            // 
            this.comboBox45.FormattingEnabled = true;
            this.comboBox45.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox45.Location = new System.Drawing.Point(303, 704);
            this.comboBox45.Name = "comboBox45";
            this.comboBox45.Size = new System.Drawing.Size(100, 20);
            this.comboBox45.TabIndex = 10;
            this.comboBox45.Tag = "P-42-172";
            // 
            // comboBox44
            // 
            this.comboBox44.FormattingEnabled = true;
            this.comboBox44.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox44.Location = new System.Drawing.Point(303, 678);
            this.comboBox44.Name = "comboBox44";
            this.comboBox44.Size = new System.Drawing.Size(100, 20);
            this.comboBox44.TabIndex = 10;
            this.comboBox44.Tag = "P-42-171";
            // 
            // comboBox43
            // 
            this.comboBox43.FormattingEnabled = true;
            this.comboBox43.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox43.Location = new System.Drawing.Point(303, 652);
            this.comboBox43.Name = "comboBox43";
            this.comboBox43.Size = new System.Drawing.Size(100, 20);
            this.comboBox43.TabIndex = 10;
            this.comboBox43.Tag = "P-42-170";
            // 
            // comboBox42
            // 
            this.comboBox42.FormattingEnabled = true;
            this.comboBox42.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox42.Location = new System.Drawing.Point(303, 626);
            this.comboBox42.Name = "comboBox42";
            this.comboBox42.Size = new System.Drawing.Size(100, 20);
            this.comboBox42.TabIndex = 10;
            this.comboBox42.Tag = "P-42-169";
            // 
            // comboBox41
            // 
            this.comboBox41.FormattingEnabled = true;
            this.comboBox41.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox41.Location = new System.Drawing.Point(303, 600);
            this.comboBox41.Name = "comboBox41";
            this.comboBox41.Size = new System.Drawing.Size(100, 20);
            this.comboBox41.TabIndex = 10;
            this.comboBox41.Tag = "P-42-168";
            // 
            // comboBox40
            // 
            this.comboBox40.FormattingEnabled = true;
            this.comboBox40.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox40.Location = new System.Drawing.Point(303, 575);
            this.comboBox40.Name = "comboBox40";
            this.comboBox40.Size = new System.Drawing.Size(100, 20);
            this.comboBox40.TabIndex = 10;
            this.comboBox40.Tag = "P-42-167";
            // 
            // comboBox39
            // 
            this.comboBox39.FormattingEnabled = true;
            this.comboBox39.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox39.Location = new System.Drawing.Point(303, 550);
            this.comboBox39.Name = "comboBox39";
            this.comboBox39.Size = new System.Drawing.Size(100, 20);
            this.comboBox39.TabIndex = 10;
            this.comboBox39.Tag = "P-42-166";
            // 
            // comboBox38
            // 
            this.comboBox38.FormattingEnabled = true;
            this.comboBox38.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox38.Location = new System.Drawing.Point(303, 524);
            this.comboBox38.Name = "comboBox38";
            this.comboBox38.Size = new System.Drawing.Size(100, 20);
            this.comboBox38.TabIndex = 10;
            this.comboBox38.Tag = "P-42-165";
            // 
            // comboBox37
            // 
            this.comboBox37.FormattingEnabled = true;
            this.comboBox37.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox37.Location = new System.Drawing.Point(303, 498);
            this.comboBox37.Name = "comboBox37";
            this.comboBox37.Size = new System.Drawing.Size(100, 20);
            this.comboBox37.TabIndex = 10;
            this.comboBox37.Tag = "P-42-164";
            // 
            // comboBox36
            // 
            this.comboBox36.FormattingEnabled = true;
            this.comboBox36.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox36.Location = new System.Drawing.Point(303, 472);
            this.comboBox36.Name = "comboBox36";
            this.comboBox36.Size = new System.Drawing.Size(100, 20);
            this.comboBox36.TabIndex = 10;
            this.comboBox36.Tag = "P-42-163";
            // 
            // comboBox29
            // 
            this.comboBox29.FormattingEnabled = true;
            this.comboBox29.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox29.Location = new System.Drawing.Point(303, 445);
            this.comboBox29.Name = "comboBox29";
            this.comboBox29.Size = new System.Drawing.Size(100, 20);
            this.comboBox29.TabIndex = 10;
            this.comboBox29.Tag = "P-42-162";
            // 
            // comboBox28
            // 
            this.comboBox28.FormattingEnabled = true;
            this.comboBox28.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox28.Location = new System.Drawing.Point(303, 417);
            this.comboBox28.Name = "comboBox28";
            this.comboBox28.Size = new System.Drawing.Size(100, 20);
            this.comboBox28.TabIndex = 10;
            this.comboBox28.Tag = "P-42-161";
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.rad1722);
            this.panel27.Controls.Add(this.rad1721);
            this.panel27.Location = new System.Drawing.Point(148, 704);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(149, 18);
            this.panel27.TabIndex = 4;
            this.panel27.Tag = "P-42-172";
            // 
            // rad1722
            // 
            this.rad1722.AutoSize = true;
            this.rad1722.Location = new System.Drawing.Point(73, 1);
            this.rad1722.Name = "rad1722";
            this.rad1722.Size = new System.Drawing.Size(35, 16);
            this.rad1722.TabIndex = 1;
            this.rad1722.TabStop = true;
            this.rad1722.Tag = "P-42-172";
            this.rad1722.Text = "无";
            this.rad1722.UseVisualStyleBackColor = true;
            // 
            // rad1721
            // 
            this.rad1721.AutoSize = true;
            this.rad1721.Location = new System.Drawing.Point(11, 1);
            this.rad1721.Name = "rad1721";
            this.rad1721.Size = new System.Drawing.Size(59, 16);
            this.rad1721.TabIndex = 5;
            this.rad1721.TabStop = true;
            this.rad1721.Tag = "P-42-172";
            this.rad1721.Text = "不一致";
            this.rad1721.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.rad1712);
            this.panel20.Controls.Add(this.rad1711);
            this.panel20.Location = new System.Drawing.Point(148, 680);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(149, 18);
            this.panel20.TabIndex = 4;
            this.panel20.Tag = "P-42-171";
            // 
            // rad1712
            // 
            this.rad1712.AutoSize = true;
            this.rad1712.Location = new System.Drawing.Point(73, 1);
            this.rad1712.Name = "rad1712";
            this.rad1712.Size = new System.Drawing.Size(35, 16);
            this.rad1712.TabIndex = 5;
            this.rad1712.TabStop = true;
            this.rad1712.Tag = "P-42-171";
            this.rad1712.Text = "无";
            this.rad1712.UseVisualStyleBackColor = true;
            // 
            // rad1711
            // 
            this.rad1711.AutoSize = true;
            this.rad1711.Location = new System.Drawing.Point(11, 1);
            this.rad1711.Name = "rad1711";
            this.rad1711.Size = new System.Drawing.Size(59, 16);
            this.rad1711.TabIndex = 5;
            this.rad1711.TabStop = true;
            this.rad1711.Tag = "P-42-171";
            this.rad1711.Text = "不一致";
            this.rad1711.UseVisualStyleBackColor = true;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.rad1702);
            this.panel19.Controls.Add(this.rad1701);
            this.panel19.Location = new System.Drawing.Point(148, 652);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(149, 18);
            this.panel19.TabIndex = 4;
            this.panel19.Tag = "P-42-170";
            // 
            // rad1702
            // 
            this.rad1702.AutoSize = true;
            this.rad1702.Location = new System.Drawing.Point(73, 1);
            this.rad1702.Name = "rad1702";
            this.rad1702.Size = new System.Drawing.Size(47, 16);
            this.rad1702.TabIndex = 5;
            this.rad1702.TabStop = true;
            this.rad1702.Tag = "P-42-170";
            this.rad1702.Text = "被动";
            this.rad1702.UseVisualStyleBackColor = true;
            // 
            // rad1701
            // 
            this.rad1701.AutoSize = true;
            this.rad1701.Location = new System.Drawing.Point(11, 1);
            this.rad1701.Name = "rad1701";
            this.rad1701.Size = new System.Drawing.Size(59, 16);
            this.rad1701.TabIndex = 5;
            this.rad1701.TabStop = true;
            this.rad1701.Tag = "P-42-170";
            this.rad1701.Text = "不察觉";
            this.rad1701.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.rad1692);
            this.panel18.Controls.Add(this.rad1691);
            this.panel18.Location = new System.Drawing.Point(148, 624);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(149, 18);
            this.panel18.TabIndex = 4;
            this.panel18.Tag = "P-42-169";
            // 
            // rad1692
            // 
            this.rad1692.AutoSize = true;
            this.rad1692.Location = new System.Drawing.Point(73, 1);
            this.rad1692.Name = "rad1692";
            this.rad1692.Size = new System.Drawing.Size(71, 16);
            this.rad1692.TabIndex = 5;
            this.rad1692.TabStop = true;
            this.rad1692.Tag = "P-42-169";
            this.rad1692.Text = "怪异动作";
            this.rad1692.UseVisualStyleBackColor = true;
            // 
            // rad1691
            // 
            this.rad1691.AutoSize = true;
            this.rad1691.Location = new System.Drawing.Point(11, 1);
            this.rad1691.Name = "rad1691";
            this.rad1691.Size = new System.Drawing.Size(47, 16);
            this.rad1691.TabIndex = 5;
            this.rad1691.TabStop = true;
            this.rad1691.Tag = "P-42-169";
            this.rad1691.Text = "正常";
            this.rad1691.UseVisualStyleBackColor = true;
            // 
            // comboBox27
            // 
            this.comboBox27.FormattingEnabled = true;
            this.comboBox27.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox27.Location = new System.Drawing.Point(303, 391);
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.Size = new System.Drawing.Size(100, 20);
            this.comboBox27.TabIndex = 10;
            this.comboBox27.Tag = "P-42-160";
            // 
            // comboBox26
            // 
            this.comboBox26.FormattingEnabled = true;
            this.comboBox26.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox26.Location = new System.Drawing.Point(303, 365);
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.Size = new System.Drawing.Size(100, 20);
            this.comboBox26.TabIndex = 10;
            this.comboBox26.Tag = "P-42-159";
            // 
            // comboBox25
            // 
            this.comboBox25.FormattingEnabled = true;
            this.comboBox25.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox25.Location = new System.Drawing.Point(303, 338);
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.Size = new System.Drawing.Size(100, 20);
            this.comboBox25.TabIndex = 10;
            this.comboBox25.Tag = "P-42-158";
            // 
            // comboBox24
            // 
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox24.Location = new System.Drawing.Point(303, 308);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(100, 20);
            this.comboBox24.TabIndex = 10;
            this.comboBox24.Tag = "P-42-157";
            // 
            // comboBox23
            // 
            this.comboBox23.FormattingEnabled = true;
            this.comboBox23.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox23.Location = new System.Drawing.Point(303, 281);
            this.comboBox23.Name = "comboBox23";
            this.comboBox23.Size = new System.Drawing.Size(100, 20);
            this.comboBox23.TabIndex = 10;
            this.comboBox23.Tag = "P-42-156";
            // 
            // comboBox22
            // 
            this.comboBox22.FormattingEnabled = true;
            this.comboBox22.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox22.Location = new System.Drawing.Point(303, 255);
            this.comboBox22.Name = "comboBox22";
            this.comboBox22.Size = new System.Drawing.Size(100, 20);
            this.comboBox22.TabIndex = 10;
            this.comboBox22.Tag = "P-42-155";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(9, 706);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(128, 18);
            this.label49.TabIndex = 9;
            this.label49.Tag = "P-42-172";
            this.label49.Text = "172.对社交赞赏有反应";
            this.label49.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox21
            // 
            this.comboBox21.FormattingEnabled = true;
            this.comboBox21.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox21.Location = new System.Drawing.Point(303, 229);
            this.comboBox21.Name = "comboBox21";
            this.comboBox21.Size = new System.Drawing.Size(100, 20);
            this.comboBox21.TabIndex = 10;
            this.comboBox21.Tag = "P-42-154";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(9, 680);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(128, 18);
            this.label48.TabIndex = 9;
            this.label48.Tag = "P-42-171";
            this.label48.Text = "171.对物质奖励有反应";
            this.label48.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox20
            // 
            this.comboBox20.FormattingEnabled = true;
            this.comboBox20.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox20.Location = new System.Drawing.Point(304, 203);
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.Size = new System.Drawing.Size(100, 20);
            this.comboBox20.TabIndex = 10;
            this.comboBox20.Tag = "P-42-153";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(9, 654);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(128, 18);
            this.label47.TabIndex = 9;
            this.label47.Tag = "P-42-170";
            this.label47.Text = "170.能恰当的回应测试员";
            this.label47.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox19
            // 
            this.comboBox19.FormattingEnabled = true;
            this.comboBox19.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox19.Location = new System.Drawing.Point(304, 178);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(100, 20);
            this.comboBox19.TabIndex = 10;
            this.comboBox19.Tag = "P-42-152";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(9, 628);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(128, 18);
            this.label46.TabIndex = 9;
            this.label46.Tag = "P-42-169";
            this.label46.Text = "169.动作及动静";
            this.label46.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox35
            // 
            this.comboBox35.FormattingEnabled = true;
            this.comboBox35.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox35.Location = new System.Drawing.Point(304, 146);
            this.comboBox35.Name = "comboBox35";
            this.comboBox35.Size = new System.Drawing.Size(100, 20);
            this.comboBox35.TabIndex = 10;
            this.comboBox35.Tag = "P-42-151";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(9, 602);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(128, 18);
            this.label45.TabIndex = 9;
            this.label45.Tag = "P-42-168";
            this.label45.Text = "168.向测试员求助";
            this.label45.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox34
            // 
            this.comboBox34.FormattingEnabled = true;
            this.comboBox34.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox34.Location = new System.Drawing.Point(304, 117);
            this.comboBox34.Name = "comboBox34";
            this.comboBox34.Size = new System.Drawing.Size(100, 20);
            this.comboBox34.TabIndex = 10;
            this.comboBox34.Tag = "P-42-150";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(9, 577);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(164, 18);
            this.label44.TabIndex = 9;
            this.label44.Tag = "P-42-167";
            this.label44.Text = "167.对测试员的声音有反应";
            this.label44.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.rad1622);
            this.panel16.Controls.Add(this.rad1621);
            this.panel16.Location = new System.Drawing.Point(144, 446);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(149, 18);
            this.panel16.TabIndex = 4;
            this.panel16.Tag = "P-42-162";
            // 
            // rad1622
            // 
            this.rad1622.AutoSize = true;
            this.rad1622.Location = new System.Drawing.Point(73, 1);
            this.rad1622.Name = "rad1622";
            this.rad1622.Size = new System.Drawing.Size(71, 16);
            this.rad1622.TabIndex = 5;
            this.rad1622.TabStop = true;
            this.rad1622.Tag = "P-42-162";
            this.rad1622.Text = "极端反应";
            this.rad1622.UseVisualStyleBackColor = true;
            // 
            // rad1621
            // 
            this.rad1621.AutoSize = true;
            this.rad1621.Location = new System.Drawing.Point(11, 1);
            this.rad1621.Name = "rad1621";
            this.rad1621.Size = new System.Drawing.Size(47, 16);
            this.rad1621.TabIndex = 5;
            this.rad1621.TabStop = true;
            this.rad1621.Tag = "P-42-162";
            this.rad1621.Text = "接受";
            this.rad1621.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(9, 552);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(128, 18);
            this.label43.TabIndex = 9;
            this.label43.Tag = "P-42-166";
            this.label43.Text = "166.保持眼神接触";
            this.label43.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox33
            // 
            this.comboBox33.FormattingEnabled = true;
            this.comboBox33.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox33.Location = new System.Drawing.Point(304, 82);
            this.comboBox33.Name = "comboBox33";
            this.comboBox33.Size = new System.Drawing.Size(100, 20);
            this.comboBox33.TabIndex = 10;
            this.comboBox33.Tag = "P-42-149";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(9, 526);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(128, 18);
            this.label42.TabIndex = 9;
            this.label42.Tag = "P-42-165";
            this.label42.Text = "165.分享兴趣";
            this.label42.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.rad1612);
            this.panel15.Controls.Add(this.rad1611);
            this.panel15.Location = new System.Drawing.Point(144, 418);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(149, 18);
            this.panel15.TabIndex = 4;
            this.panel15.Tag = "P-42-161";
            // 
            // rad1612
            // 
            this.rad1612.AutoSize = true;
            this.rad1612.Location = new System.Drawing.Point(73, 1);
            this.rad1612.Name = "rad1612";
            this.rad1612.Size = new System.Drawing.Size(71, 16);
            this.rad1612.TabIndex = 5;
            this.rad1612.TabStop = true;
            this.rad1612.Tag = "P-42-161";
            this.rad1612.Text = "极端反应";
            this.rad1612.UseVisualStyleBackColor = true;
            // 
            // rad1611
            // 
            this.rad1611.AutoSize = true;
            this.rad1611.Location = new System.Drawing.Point(11, 1);
            this.rad1611.Name = "rad1611";
            this.rad1611.Size = new System.Drawing.Size(35, 16);
            this.rad1611.TabIndex = 5;
            this.rad1611.TabStop = true;
            this.rad1611.Tag = "P-42-161";
            this.rad1611.Text = "短";
            this.rad1611.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(9, 500);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(128, 18);
            this.label41.TabIndex = 9;
            this.label41.Tag = "P-42-164";
            this.label41.Text = "164.活动持久性";
            this.label41.Click += new System.EventHandler(this.label1_Click);
            // 
            // comboBox31
            // 
            this.comboBox31.FormattingEnabled = true;
            this.comboBox31.Items.AddRange(new object[] {
            "通过/恰当",
            "部分通过/轻微",
            "未能能过/严重"});
            this.comboBox31.Location = new System.Drawing.Point(304, 15);
            this.comboBox31.Name = "comboBox31";
            this.comboBox31.Size = new System.Drawing.Size(100, 20);
            this.comboBox31.TabIndex = 10;
            this.comboBox31.Tag = "P-42-147";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(9, 474);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(128, 18);
            this.label40.TabIndex = 9;
            this.label40.Tag = "P-42-163";
            this.label40.Text = "163.自我改正";
            this.label40.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.rad1682);
            this.panel17.Controls.Add(this.rad1681);
            this.panel17.Location = new System.Drawing.Point(148, 598);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(149, 18);
            this.panel17.TabIndex = 4;
            this.panel17.Tag = "P-42-168";
            // 
            // rad1682
            // 
            this.rad1682.AutoSize = true;
            this.rad1682.Location = new System.Drawing.Point(73, 1);
            this.rad1682.Name = "rad1682";
            this.rad1682.Size = new System.Drawing.Size(71, 16);
            this.rad1682.TabIndex = 5;
            this.rad1682.TabStop = true;
            this.rad1682.Tag = "P-42-168";
            this.rad1682.Text = "过分要求";
            this.rad1682.UseVisualStyleBackColor = true;
            // 
            // rad1681
            // 
            this.rad1681.AutoSize = true;
            this.rad1681.Location = new System.Drawing.Point(11, 1);
            this.rad1681.Name = "rad1681";
            this.rad1681.Size = new System.Drawing.Size(35, 16);
            this.rad1681.TabIndex = 5;
            this.rad1681.TabStop = true;
            this.rad1681.Tag = "P-42-168";
            this.rad1681.Text = "无";
            this.rad1681.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.rad1602);
            this.panel14.Controls.Add(this.rad1601);
            this.panel14.Location = new System.Drawing.Point(144, 392);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(149, 18);
            this.panel14.TabIndex = 4;
            this.panel14.Tag = "P-42-160";
            // 
            // rad1602
            // 
            this.rad1602.AutoSize = true;
            this.rad1602.Location = new System.Drawing.Point(73, 1);
            this.rad1602.Name = "rad1602";
            this.rad1602.Size = new System.Drawing.Size(47, 16);
            this.rad1602.TabIndex = 5;
            this.rad1602.TabStop = true;
            this.rad1602.Tag = "P-42-160";
            this.rad1602.Text = "过多";
            this.rad1602.UseVisualStyleBackColor = true;
            // 
            // rad1601
            // 
            this.rad1601.AutoSize = true;
            this.rad1601.Location = new System.Drawing.Point(11, 1);
            this.rad1601.Name = "rad1601";
            this.rad1601.Size = new System.Drawing.Size(35, 16);
            this.rad1601.TabIndex = 5;
            this.rad1601.TabStop = true;
            this.rad1601.Tag = "P-42-160";
            this.rad1601.Text = "无";
            this.rad1601.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(9, 447);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(128, 18);
            this.label33.TabIndex = 9;
            this.label33.Tag = "P-42-162";
            this.label33.Text = "162.从容的转换活动";
            this.label33.Click += new System.EventHandler(this.label1_Click);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(9, 419);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(128, 18);
            this.label32.TabIndex = 9;
            this.label32.Tag = "P-42-161";
            this.label32.Text = "161.合乎年龄的专注力";
            this.label32.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.rad1592);
            this.panel13.Controls.Add(this.rad1591);
            this.panel13.Location = new System.Drawing.Point(144, 366);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(149, 18);
            this.panel13.TabIndex = 4;
            this.panel13.Tag = "P-42-159";
            // 
            // rad1592
            // 
            this.rad1592.AutoSize = true;
            this.rad1592.Location = new System.Drawing.Point(73, 1);
            this.rad1592.Name = "rad1592";
            this.rad1592.Size = new System.Drawing.Size(71, 16);
            this.rad1592.TabIndex = 5;
            this.rad1592.TabStop = true;
            this.rad1592.Tag = "P-42-159";
            this.rad1592.Text = "怪异反应";
            this.rad1592.UseVisualStyleBackColor = true;
            // 
            // rad1591
            // 
            this.rad1591.AutoSize = true;
            this.rad1591.Location = new System.Drawing.Point(11, 1);
            this.rad1591.Name = "rad1591";
            this.rad1591.Size = new System.Drawing.Size(59, 16);
            this.rad1591.TabIndex = 5;
            this.rad1591.TabStop = true;
            this.rad1591.Tag = "P-42-159";
            this.rad1591.Text = "无变化";
            this.rad1591.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(9, 393);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(111, 18);
            this.label31.TabIndex = 9;
            this.label31.Tag = "P-42-160";
            this.label31.Text = "160.恐惧的反应";
            this.label31.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.rad1552);
            this.panel12.Controls.Add(this.rad1551);
            this.panel12.Location = new System.Drawing.Point(142, 255);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(149, 18);
            this.panel12.TabIndex = 4;
            this.panel12.Tag = "P-42-155";
            // 
            // rad1552
            // 
            this.rad1552.AutoSize = true;
            this.rad1552.Location = new System.Drawing.Point(73, 1);
            this.rad1552.Name = "rad1552";
            this.rad1552.Size = new System.Drawing.Size(71, 16);
            this.rad1552.TabIndex = 5;
            this.rad1552.TabStop = true;
            this.rad1552.Tag = "P-42-155";
            this.rad1552.Text = "经常混乱";
            this.rad1552.UseVisualStyleBackColor = true;
            // 
            // rad1551
            // 
            this.rad1551.AutoSize = true;
            this.rad1551.Location = new System.Drawing.Point(11, 1);
            this.rad1551.Name = "rad1551";
            this.rad1551.Size = new System.Drawing.Size(47, 16);
            this.rad1551.TabIndex = 5;
            this.rad1551.TabStop = true;
            this.rad1551.Tag = "P-42-155";
            this.rad1551.Text = "中间";
            this.rad1551.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(9, 367);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(111, 18);
            this.label30.TabIndex = 9;
            this.label30.Tag = "P-42-159";
            this.label30.Text = "159.恰当的情感";
            this.label30.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.rad1482);
            this.panel23.Controls.Add(this.rad1481);
            this.panel23.Location = new System.Drawing.Point(142, 47);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(149, 18);
            this.panel23.TabIndex = 4;
            this.panel23.Tag = "P-42-148";
            // 
            // rad1482
            // 
            this.rad1482.AutoSize = true;
            this.rad1482.Location = new System.Drawing.Point(73, 1);
            this.rad1482.Name = "rad1482";
            this.rad1482.Size = new System.Drawing.Size(59, 16);
            this.rad1482.TabIndex = 5;
            this.rad1482.TabStop = true;
            this.rad1482.Tag = "P-42-148";
            this.rad1482.Text = "不恰当";
            this.rad1482.UseVisualStyleBackColor = true;
            // 
            // rad1481
            // 
            this.rad1481.AutoSize = true;
            this.rad1481.Location = new System.Drawing.Point(11, 1);
            this.rad1481.Name = "rad1481";
            this.rad1481.Size = new System.Drawing.Size(59, 16);
            this.rad1481.TabIndex = 5;
            this.rad1481.TabStop = true;
            this.rad1481.Tag = "P-42-148";
            this.rad1481.Text = "不适应";
            this.rad1481.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(9, 339);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(154, 18);
            this.label29.TabIndex = 9;
            this.label29.Tag = "P-42-158";
            this.label29.Text = "158.情绪表达";
            this.label29.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rad1542);
            this.panel11.Controls.Add(this.rad1541);
            this.panel11.Location = new System.Drawing.Point(142, 229);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(149, 18);
            this.panel11.TabIndex = 4;
            this.panel11.Tag = "P-42-154";
            // 
            // rad1542
            // 
            this.rad1542.AutoSize = true;
            this.rad1542.Location = new System.Drawing.Point(73, 1);
            this.rad1542.Name = "rad1542";
            this.rad1542.Size = new System.Drawing.Size(71, 16);
            this.rad1542.TabIndex = 5;
            this.rad1542.TabStop = true;
            this.rad1542.Tag = "P-42-154";
            this.rad1542.Text = "过分反抗";
            this.rad1542.UseVisualStyleBackColor = true;
            // 
            // rad1541
            // 
            this.rad1541.AutoSize = true;
            this.rad1541.Location = new System.Drawing.Point(11, 1);
            this.rad1541.Name = "rad1541";
            this.rad1541.Size = new System.Drawing.Size(47, 16);
            this.rad1541.TabIndex = 5;
            this.rad1541.TabStop = true;
            this.rad1541.Tag = "P-42-154";
            this.rad1541.Text = "反复";
            this.rad1541.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(9, 309);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(154, 18);
            this.label28.TabIndex = 9;
            this.label28.Tag = "P-42-157";
            this.label28.Text = "157.用身体语言表达情感";
            this.label28.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.rad1512);
            this.panel26.Controls.Add(this.rad1511);
            this.panel26.Location = new System.Drawing.Point(144, 147);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(149, 18);
            this.panel26.TabIndex = 4;
            this.panel26.Tag = "P-42-151";
            // 
            // rad1512
            // 
            this.rad1512.AutoSize = true;
            this.rad1512.Location = new System.Drawing.Point(73, 1);
            this.rad1512.Name = "rad1512";
            this.rad1512.Size = new System.Drawing.Size(71, 16);
            this.rad1512.TabIndex = 5;
            this.rad1512.TabStop = true;
            this.rad1512.Tag = "P-42-151";
            this.rad1512.Text = "怪异沉迷";
            this.rad1512.UseVisualStyleBackColor = true;
            // 
            // rad1511
            // 
            this.rad1511.AutoSize = true;
            this.rad1511.Location = new System.Drawing.Point(11, 1);
            this.rad1511.Name = "rad1511";
            this.rad1511.Size = new System.Drawing.Size(35, 16);
            this.rad1511.TabIndex = 5;
            this.rad1511.TabStop = true;
            this.rad1511.Tag = "P-42-151";
            this.rad1511.Text = "无";
            this.rad1511.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(9, 282);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(154, 18);
            this.label27.TabIndex = 9;
            this.label27.Tag = "P-42-156";
            this.label27.Text = "156.用面部表情表达情感";
            this.label27.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.rad1502);
            this.panel25.Controls.Add(this.rad1501);
            this.panel25.Location = new System.Drawing.Point(144, 118);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(149, 18);
            this.panel25.TabIndex = 4;
            this.panel25.Tag = "P-42-150";
            // 
            // rad1502
            // 
            this.rad1502.AutoSize = true;
            this.rad1502.Location = new System.Drawing.Point(73, 1);
            this.rad1502.Name = "rad1502";
            this.rad1502.Size = new System.Drawing.Size(71, 16);
            this.rad1502.TabIndex = 5;
            this.rad1502.TabStop = true;
            this.rad1502.Tag = "P-42-150";
            this.rad1502.Text = "无法明白";
            this.rad1502.UseVisualStyleBackColor = true;
            // 
            // rad1501
            // 
            this.rad1501.AutoSize = true;
            this.rad1501.Location = new System.Drawing.Point(11, 1);
            this.rad1501.Name = "rad1501";
            this.rad1501.Size = new System.Drawing.Size(59, 16);
            this.rad1501.TabIndex = 5;
            this.rad1501.TabStop = true;
            this.rad1501.Tag = "P-42-150";
            this.rad1501.Text = "不适应";
            this.rad1501.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(9, 256);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(129, 18);
            this.label26.TabIndex = 9;
            this.label26.Tag = "P-42-155";
            this.label26.Text = "155.语言组织能力";
            this.label26.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.rad1492);
            this.panel24.Controls.Add(this.rad1491);
            this.panel24.Location = new System.Drawing.Point(144, 83);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(149, 18);
            this.panel24.TabIndex = 4;
            this.panel24.Tag = "P-42-149";
            // 
            // rad1492
            // 
            this.rad1492.AutoSize = true;
            this.rad1492.Location = new System.Drawing.Point(73, 1);
            this.rad1492.Name = "rad1492";
            this.rad1492.Size = new System.Drawing.Size(47, 16);
            this.rad1492.TabIndex = 5;
            this.rad1492.TabStop = true;
            this.rad1492.Tag = "P-42-149";
            this.rad1492.Text = "过多";
            this.rad1492.UseVisualStyleBackColor = true;
            // 
            // rad1491
            // 
            this.rad1491.AutoSize = true;
            this.rad1491.Location = new System.Drawing.Point(11, 1);
            this.rad1491.Name = "rad1491";
            this.rad1491.Size = new System.Drawing.Size(59, 16);
            this.rad1491.TabIndex = 5;
            this.rad1491.TabStop = true;
            this.rad1491.Tag = "P-42-149";
            this.rad1491.Text = "不适应";
            this.rad1491.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 232);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(129, 17);
            this.label25.TabIndex = 9;
            this.label25.Tag = "P-42-154";
            this.label25.Text = "154.与测试员合作";
            this.label25.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.rad1472);
            this.panel22.Controls.Add(this.rad1471);
            this.panel22.Location = new System.Drawing.Point(144, 15);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(149, 18);
            this.panel22.TabIndex = 4;
            this.panel22.Tag = "P-42-147";
            // 
            // rad1472
            // 
            this.rad1472.AutoSize = true;
            this.rad1472.Location = new System.Drawing.Point(73, 1);
            this.rad1472.Name = "rad1472";
            this.rad1472.Size = new System.Drawing.Size(47, 16);
            this.rad1472.TabIndex = 5;
            this.rad1472.TabStop = true;
            this.rad1472.Tag = "P-42-147";
            this.rad1472.Text = "过多";
            this.rad1472.UseVisualStyleBackColor = true;
            // 
            // rad1471
            // 
            this.rad1471.AutoSize = true;
            this.rad1471.Location = new System.Drawing.Point(11, 1);
            this.rad1471.Name = "rad1471";
            this.rad1471.Size = new System.Drawing.Size(59, 16);
            this.rad1471.TabIndex = 5;
            this.rad1471.TabStop = true;
            this.rad1471.Tag = "P-42-147";
            this.rad1471.Text = "不适应";
            this.rad1471.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(9, 206);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(129, 21);
            this.label24.TabIndex = 9;
            this.label24.Tag = "P-42-153";
            this.label24.Text = "153.与测试员持续对话";
            this.label24.Click += new System.EventHandler(this.label1_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(9, 181);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(129, 21);
            this.label23.TabIndex = 9;
            this.label23.Tag = "P-42-152";
            this.label23.Text = "152.与测试员主动沟通";
            this.label23.Click += new System.EventHandler(this.label1_Click);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 43);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(129, 29);
            this.label36.TabIndex = 9;
            this.label36.Tag = "P-42-148";
            this.label36.Text = "148.使用与其年龄相符的词汇沟通";
            this.label36.Click += new System.EventHandler(this.label1_Click);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(9, 145);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(129, 34);
            this.label39.TabIndex = 9;
            this.label39.Tag = "P-42-151";
            this.label39.Text = "151.与年龄相符的自发性沟通";
            this.label39.Click += new System.EventHandler(this.label1_Click);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(9, 116);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(129, 26);
            this.label38.TabIndex = 9;
            this.label38.Tag = "P-42-150";
            this.label38.Text = "150.与年龄相符的发音功能";
            this.label38.Click += new System.EventHandler(this.label1_Click);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(9, 81);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(129, 34);
            this.label37.TabIndex = 9;
            this.label37.Tag = "P-42-149";
            this.label37.Text = "149.没有说出奇怪语句或自创语";
            this.label37.Click += new System.EventHandler(this.label1_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(9, 17);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(129, 18);
            this.label35.TabIndex = 9;
            this.label35.Tag = "P-42-147";
            this.label35.Text = "147.没有无意义的声音";
            this.label35.Click += new System.EventHandler(this.label1_Click);
            // 
            // FrmEditEvaluation6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 761);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmEditEvaluation6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "项目数据127-172";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbo1271;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt1301;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt1291;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.CheckBox ckb1313;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox ckb1312;
        private System.Windows.Forms.CheckBox ckb1311;
        private System.Windows.Forms.CheckBox ckb1334;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.CheckBox ckb1333;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox ckb1332;
        private System.Windows.Forms.CheckBox ckb1331;
        private System.Windows.Forms.CheckBox ckb1344;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.CheckBox ckb1343;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox ckb1342;
        private System.Windows.Forms.CheckBox ckb1341;
        private System.Windows.Forms.CheckBox ckb1346;
        private System.Windows.Forms.CheckBox ckb1345;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rad1372;
        private System.Windows.Forms.RadioButton rad1371;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rad1362;
        private System.Windows.Forms.RadioButton rad1361;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rad1352;
        private System.Windows.Forms.RadioButton rad1351;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rad1412;
        private System.Windows.Forms.RadioButton rad1411;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rad1402;
        private System.Windows.Forms.RadioButton rad1401;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rad1392;
        private System.Windows.Forms.RadioButton rad1391;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rad1382;
        private System.Windows.Forms.RadioButton rad1381;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rad1422;
        private System.Windows.Forms.RadioButton rad1421;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rad1452;
        private System.Windows.Forms.RadioButton rad1451;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rad1442;
        private System.Windows.Forms.RadioButton rad1441;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox30;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.RadioButton rad1462;
        private System.Windows.Forms.RadioButton rad1461;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.ComboBox comboBox31;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.RadioButton rad1482;
        private System.Windows.Forms.RadioButton rad1481;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.RadioButton rad1472;
        private System.Windows.Forms.RadioButton rad1471;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBox34;
        private System.Windows.Forms.ComboBox comboBox33;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.RadioButton rad1502;
        private System.Windows.Forms.RadioButton rad1501;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.RadioButton rad1492;
        private System.Windows.Forms.RadioButton rad1491;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comboBox35;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.RadioButton rad1512;
        private System.Windows.Forms.RadioButton rad1511;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rad1542;
        private System.Windows.Forms.RadioButton rad1541;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.ComboBox comboBox22;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton rad1552;
        private System.Windows.Forms.RadioButton rad1551;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.RadioButton rad1592;
        private System.Windows.Forms.RadioButton rad1591;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton rad1602;
        private System.Windows.Forms.RadioButton rad1601;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBox44;
        private System.Windows.Forms.ComboBox comboBox43;
        private System.Windows.Forms.ComboBox comboBox42;
        private System.Windows.Forms.ComboBox comboBox41;
        private System.Windows.Forms.ComboBox comboBox40;
        private System.Windows.Forms.ComboBox comboBox39;
        private System.Windows.Forms.ComboBox comboBox38;
        private System.Windows.Forms.ComboBox comboBox37;
        private System.Windows.Forms.ComboBox comboBox36;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.ComboBox comboBox28;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.RadioButton rad1622;
        private System.Windows.Forms.RadioButton rad1621;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.RadioButton rad1612;
        private System.Windows.Forms.RadioButton rad1611;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox45;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.RadioButton rad1682;
        private System.Windows.Forms.RadioButton rad1681;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.RadioButton rad1722;
        private System.Windows.Forms.RadioButton rad1721;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.RadioButton rad1712;
        private System.Windows.Forms.RadioButton rad1711;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.RadioButton rad1702;
        private System.Windows.Forms.RadioButton rad1701;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.RadioButton rad1692;
        private System.Windows.Forms.RadioButton rad1691;
        private System.Windows.Forms.CheckBox ckb1347;
    }
}
