namespace Pep3IepSystem
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            menuStrip = new System.Windows.Forms.MenuStrip();
            EvaluatorsMenu = new System.Windows.Forms.ToolStripMenuItem();
            studentInfoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            newAssessmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tsmiPrintRecord = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintCaregiver = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            switchAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SystemMenu = new System.Windows.Forms.ToolStripMenuItem();
            evaluatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pwdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            aiBillingCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            aiRechargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            statusStrip = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            toolTip = new System.Windows.Forms.ToolTip(components);
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tsBtnStudent = new System.Windows.Forms.ToolStripButton();
            tsBtnNew = new System.Windows.Forms.ToolStripButton();
            menuStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { EvaluatorsMenu, SystemMenu });
            menuStrip.Location = new System.Drawing.Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new System.Drawing.Size(1167, 25);
            menuStrip.TabIndex = 5;
            menuStrip.Text = "MenuStrip";
            // 
            // EvaluatorsMenu
            // 
            EvaluatorsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { studentInfoToolStripMenuItem1, toolStripSeparator3, newAssessmentToolStripMenuItem, toolStripSeparator4, tsmiPrintRecord, tsmiPrintCaregiver, toolStripSeparator1, switchAccountToolStripMenuItem, toolStripSeparator9, exitToolStripMenuItem });
            EvaluatorsMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            EvaluatorsMenu.Name = "EvaluatorsMenu";
            EvaluatorsMenu.Size = new System.Drawing.Size(58, 21);
            EvaluatorsMenu.Text = "评估(&F)";
            // 
            // studentInfoToolStripMenuItem1
            // 
            studentInfoToolStripMenuItem1.Name = "studentInfoToolStripMenuItem1";
            studentInfoToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            studentInfoToolStripMenuItem1.Text = "儿童信息管理 （&C）";
            studentInfoToolStripMenuItem1.Click += studentInfoToolStripMenuItem1_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            // 
            // newAssessmentToolStripMenuItem
            // 
            newAssessmentToolStripMenuItem.Name = "newAssessmentToolStripMenuItem";
            newAssessmentToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            newAssessmentToolStripMenuItem.Text = "评估管理 （&N)";
            newAssessmentToolStripMenuItem.Click += newToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            // 
            // tsmiPrintRecord
            // 
            tsmiPrintRecord.Name = "tsmiPrintRecord";
            tsmiPrintRecord.Size = new System.Drawing.Size(184, 22);
            tsmiPrintRecord.Text = "打印记录表(&R)";
            tsmiPrintRecord.Click += tsmiPrintRecord_Click;
            // 
            // tsmiPrintCaregiver
            // 
            tsmiPrintCaregiver.Name = "tsmiPrintCaregiver";
            tsmiPrintCaregiver.Size = new System.Drawing.Size(184, 22);
            tsmiPrintCaregiver.Text = "打印照顾者报告(&C)";
            tsmiPrintCaregiver.Click += tsmiPrintCaregiver_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // switchAccountToolStripMenuItem
            // 
            switchAccountToolStripMenuItem.Name = "switchAccountToolStripMenuItem";
            switchAccountToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            switchAccountToolStripMenuItem.Text = "切换账号(&L)";
            switchAccountToolStripMenuItem.Click += SwitchAccountToolStripMenuItem_Click;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(181, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            exitToolStripMenuItem.Text = "退出(&X)";
            exitToolStripMenuItem.Click += ExitToolsStripMenuItem_Click;
            // 
            // SystemMenu
            // 
            SystemMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { evaluatorsToolStripMenuItem, pwdToolStripMenuItem, toolStripSeparator8, aiBillingCenterToolStripMenuItem, aiRechargeToolStripMenuItem, toolStripSeparator2, updateToolStripMenuItem, aboutToolStripMenuItem });
            SystemMenu.Name = "SystemMenu";
            SystemMenu.Size = new System.Drawing.Size(61, 21);
            SystemMenu.Text = "系统(&H)";
            // 
            // evaluatorsToolStripMenuItem
            // 
            evaluatorsToolStripMenuItem.Name = "evaluatorsToolStripMenuItem";
            evaluatorsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            evaluatorsToolStripMenuItem.Text = "评估师管理(&E)";
            evaluatorsToolStripMenuItem.Click += evaluatorsToolStripMenuItem_Click;
            // 
            // pwdToolStripMenuItem
            // 
            pwdToolStripMenuItem.Name = "pwdToolStripMenuItem";
            pwdToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            pwdToolStripMenuItem.Text = "修改密码 （&M）";
            pwdToolStripMenuItem.Click += pwdToolStripMenuItem_Click;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // aiBillingCenterToolStripMenuItem
            // 
            aiBillingCenterToolStripMenuItem.Name = "aiBillingCenterToolStripMenuItem";
            aiBillingCenterToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            aiBillingCenterToolStripMenuItem.Text = "AI账单中心(&B)";
            aiBillingCenterToolStripMenuItem.Click += aiBillingCenterToolStripMenuItem_Click;
            // 
            // updateToolStripMenuItem
            // 
            updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            updateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            updateToolStripMenuItem.Text = "软件更新（&U)";
            updateToolStripMenuItem.Click += updateToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // aiRechargeToolStripMenuItem
            // 
            aiRechargeToolStripMenuItem.Name = "aiRechargeToolStripMenuItem";
            aiRechargeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            aiRechargeToolStripMenuItem.Text = "充值查询(&R)";
            aiRechargeToolStripMenuItem.Click += aiRechargeToolStripMenuItem_Click;
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            aboutToolStripMenuItem.Text = "关于(&A) ... ...";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel });
            statusStrip.Location = new System.Drawing.Point(0, 735);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new System.Drawing.Size(1167, 22);
            statusStrip.TabIndex = 2;
            statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            toolStripStatusLabel.Size = new System.Drawing.Size(32, 17);
            toolStripStatusLabel.Text = "状态";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsBtnStudent, tsBtnNew });
            toolStrip1.Location = new System.Drawing.Point(0, 25);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1167, 25);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnStudent
            // 
            tsBtnStudent.Image = (System.Drawing.Image)resources.GetObject("tsBtnStudent.Image");
            tsBtnStudent.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsBtnStudent.Name = "tsBtnStudent";
            tsBtnStudent.Size = new System.Drawing.Size(100, 22);
            tsBtnStudent.Text = "儿童信息管理";
            tsBtnStudent.Click += tsBtnStudent_Click;
            // 
            // tsBtnNew
            // 
            tsBtnNew.Image = (System.Drawing.Image)resources.GetObject("tsBtnNew.Image");
            tsBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsBtnNew.Name = "tsBtnNew";
            tsBtnNew.Size = new System.Drawing.Size(76, 22);
            tsBtnNew.Text = "评估管理";
            tsBtnNew.Click += tsBtnNew_Click;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(1167, 757);
            Controls.Add(toolStrip1);
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            DoubleBuffered = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            IsMdiContainer = true;
            MainMenuStrip = menuStrip;
            Name = "FrmMain";
            Text = "IEP生成系统_PEP-3版";
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EvaluatorsMenu;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem SystemMenu;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem evaluatorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem studentInfoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aiRechargeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aiBillingCenterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newAssessmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pwdToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintCaregiver;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnStudent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        #endregion

    }
}
