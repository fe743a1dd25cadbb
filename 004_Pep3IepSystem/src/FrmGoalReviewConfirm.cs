/*
 * Shows a goal review result as tabs for the user to confirm. An optional text tab summarises the
 * gate and global checks, and each non-null domain review gets a tab whose grid lets the user tick
 * rows through their Selected flag. ShowConfirmation assigns the result, builds the tabs and shows
 * the form modally; the Load handler then sets title and size and builds the tabs again. The grids
 * bind straight to each domain's ReviewRows list, so ticks and the select-all buttons change the
 * row objects in place, and _modified records that a change happened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    /// <summary>
    /// 目标审查确认窗口
    /// </summary>
    public class FrmGoalReviewConfirm : Form
    {
        /// <summary>
        /// Result being confirmed; ShowConfirmation sets it before any tabs are built, and the
        /// grids edit its domain rows in place.
        /// </summary>
        private Models.IepGoalReviewResult _reviewResult;
        /// <summary>
        /// Becomes true on any grid cell value change or select-all/none click; nothing in the form
        /// sets it back to false.
        /// </summary>
        private bool _modified = false;
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private Button btnOK;
        private Button btnCancel;
        private Panel panelButtons;

        /// <summary>
        /// 获取确认后的审查结果
        /// </summary>
        public Models.IepGoalReviewResult ReviewResult => _reviewResult;

        /// <summary>
        /// 获取是否已修改
        /// </summary>
        public bool Modified => _modified;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmGoalReviewConfirm()
        {
            this.InitializeComponent();
            
            // 窗体设置为父窗体的居中显示且可以放大
            this.StartPosition = FormStartPosition.CenterParent;
            // A sizable border with maximize enabled lets the docked tab control and its grids
            // grow with the window; minimize is turned off.
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// 静态方法：显示确认对话框
        /// </summary>
        public static DialogResult ShowConfirmation(Models.IepGoalReviewResult reviewResult, IWin32Window parent = null)
        {
            // The using block disposes the form once ShowDialog returns, so the caller gets only
            // the DialogResult; the ticks made in the grids remain in the reviewResult object it
            // passed in.
            using (var form = new FrmGoalReviewConfirm())
            {
                form._reviewResult = reviewResult;
                // Builds the tabs before the form is shown, with _reviewResult already assigned.
                form.LoadReviewData();
                return form.ShowDialog(parent);
            }
        }

        private void FrmGoalReviewConfirm_Load(object sender, EventArgs e)
        {
            // Keeps the designer from running the sizing and data-loading code.
            if (this.DesignMode) return;

            // 设置窗体标题
            this.Text = "IEP目标审查确认";

            // 设置窗体大小
            this.Width = 1200;
            // Width and Height set the outer size, so the client area ends up smaller than the
            // designer's ClientSize of 1200 x 700 by the border and caption.
            this.Height = 700;

            // Runs again at load, after the sizing, using the same _reviewResult.
            LoadReviewData();
        }

        /// <summary>
        /// 加载审查数据
        /// </summary>
        private void LoadReviewData()
        {
            // With no result, no tabs are added.
            if (_reviewResult == null) return;

            // Required because LoadReviewData runs twice per showing; without it every tab would
            // appear twice. The removed pages are disposed with their grids.
            for (int i = tabControl.TabPages.Count - 1; i >= 0; i--) tabControl.TabPages[i].Dispose();
            tabControl.TabPages.Clear();

            // 添加全局审查TabPage
            if (_reviewResult.GlobalReview != null || _reviewResult.PipelineGate != null)
            {
                // The global tab comes first, and only when the gate or the global review exists.
                AddGlobalReviewTab();
            }

            // 为每个领域添加Tab
            if (_reviewResult.DomainReviews != null)
            {
                foreach (var domainReview in _reviewResult.DomainReviews)
                {
                    // Null entries are skipped, so there can be fewer domain tabs than list
                    // entries.
                    if (domainReview != null)
                    {
                        AddDomainReviewTab(domainReview);
                    }
                }
            }
        }

        /// <summary>
        /// 添加全局审查Tab
        /// </summary>
        private void AddGlobalReviewTab()
        {
            var tab = new TabPage("全局审查");
            var panel = new Panel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                Padding = new Padding(10)
            };

            // 显示全局审查信息
            var sb = new System.Text.StringBuilder();
            
            if (_reviewResult.PipelineGate != null)
            {
                sb.AppendLine("【总体意见】");
                // GatePassed is written as a yes or no word.
                sb.AppendLine($"通过: {(_reviewResult.PipelineGate.GatePassed ? "是" : "否")}");
                if (!string.IsNullOrWhiteSpace(_reviewResult.PipelineGate.GateReason))
                {
                    sb.AppendLine(_reviewResult.PipelineGate.GateReason);
                }
                sb.AppendLine();
            }

            // Each section heading is written even when its text is blank; only the body line is
            // left out for null or whitespace text.
            if (_reviewResult.GlobalReview != null)
            {
                sb.AppendLine("【分布检查】");
                if (!string.IsNullOrWhiteSpace(_reviewResult.GlobalReview.DistributionCheck))
                {
                    sb.AppendLine(_reviewResult.GlobalReview.DistributionCheck);
                }
                sb.AppendLine();

                sb.AppendLine("【负荷检查】");
                if (!string.IsNullOrWhiteSpace(_reviewResult.GlobalReview.LoadCheck))
                {
                    sb.AppendLine(_reviewResult.GlobalReview.LoadCheck);
                }
                sb.AppendLine();

                sb.AppendLine("【调整摘要】");
                if (!string.IsNullOrWhiteSpace(_reviewResult.GlobalReview.AdjustmentSummary))
                {
                    sb.AppendLine(_reviewResult.GlobalReview.AdjustmentSummary);
                }
            }

            // The docked multiline box fills the panel, so its own scroll bars, not the panel's
            // AutoScroll, handle long text.
            var txtInfo = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                Font = new Font("宋体", 10),
                WordWrap = true,
                ScrollBars = ScrollBars.Both,
                Text = sb.ToString()
            };

            panel.Controls.Add(txtInfo);
            tab.Controls.Add(panel);
            tabControl.TabPages.Add(tab);
        }

        /// <summary>
        /// 添加领域审查Tab
        /// </summary>
        private void AddDomainReviewTab(Models.IepDomainReview domainReview)
        {
            // A null FieldName gets a placeholder tab title, while the label below interpolates
            // the raw value, which shows as empty when null.
            var tab = new TabPage(domainReview.FieldName ?? "未命名领域");
            var panel = new Panel
            {
                Dock = DockStyle.Fill,
                AutoScroll = false,
                Padding = new Padding(10)
            };

            // 顶部信息和全选按钮
            var infoPanel = new Panel
            {
                Dock = DockStyle.Top,
                Height = 80,
                Padding = new Padding(5)
            };

            // The counts use ?? 0, so a null list shows 0.
            var lblInfo = new Label
            {
                Dock = DockStyle.Top,
                Text = $"领域：{domainReview.FieldName}  |  已审查: {domainReview.ReviewRows?.Count ?? 0} 项  |  最终目标: {domainReview.FinalTargetSkills?.Count ?? 0} 项",
                Height = 25,
                Font = new Font("宋体", 11, FontStyle.Bold)
            };

            infoPanel.Controls.Add(lblInfo);

            // 添加全选按钮
            var btnSelectAll = new Button
            {
                Text = "全选",
                Width = 80,
                Height = 25,
                Left = 10,
                Top = 30
            };
            var btnDeselectAll = new Button
            {
                Text = "全不选",
                Width = 80,
                Height = 25,
                Left = 100,
                Top = 30
            };

            // Each lambda captures this tab's domainReview, so the buttons act only on their own
            // domain's rows.
            btnSelectAll.Click += (s, e) => SelectAllInDomain(domainReview, true);
            btnDeselectAll.Click += (s, e) => SelectAllInDomain(domainReview, false);

            infoPanel.Controls.Add(btnSelectAll);
            infoPanel.Controls.Add(btnDeselectAll);

            var gridPanel = new Panel
            {
                Dock = DockStyle.Fill
            };

            // Order matters for docking. The Fill panel is added first and the Top panel last, so
            // the info panel is docked first at the top and the grid panel fills what is left
            // below it.
            panel.Controls.Add(gridPanel);
            panel.Controls.Add(infoPanel);

            // 创建DataGridView
            if (domainReview.ReviewRows != null && domainReview.ReviewRows.Count > 0)
            {
                var dataGridView = CreateReviewDataGridView(domainReview);
                dataGridView.Dock = DockStyle.Fill;
                gridPanel.Controls.Add(dataGridView);
            }

            tab.Controls.Add(panel);
            tabControl.TabPages.Add(tab);
        }

        /// <summary>
        /// 创建审查DataGridView
        /// </summary>
        private DataGridView CreateReviewDataGridView(Models.IepDomainReview domainReview)
        {
            // ReadOnly is false at grid level so the checkbox column can be edited; each text
            // column sets ReadOnly itself.
            var dgv = new DataGridView
            {
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeColumns = true,
                AllowUserToResizeRows = true,
                AllowUserToOrderColumns = false,
                RowHeadersVisible = true,
                ColumnHeadersVisible = true,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                ReadOnly = false,
                MultiSelect = false,
                Font = new Font("宋体", 8.5f),
                EnableHeadersVisualStyles = false,
                ColumnHeadersDefaultCellStyle = { Font = new Font("宋体", 8.5f, FontStyle.Bold) },
                DefaultCellStyle = { Font = new Font("宋体", 8.5f) }
            };

            // 复选框列
            dgv.Columns.Add(new DataGridViewCheckBoxColumn
            {
                Name = "Selected",
                HeaderText = "选择",
                Width = 50,  // 增加宽度以容纳"选择"两字
                DataPropertyName = "Selected"
            });

            // 最终目标列（展示核心文本）- 增加宽度使最终目标更宽
            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "FinalTarget",
                HeaderText = "最终目标",
                MinimumWidth = 320,
                Width = 600,  // 增加到600像素
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                DataPropertyName = "FinalTarget",
                ReadOnly = true
            });

            // 原内容列
            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "RawStudyTopic",
                HeaderText = "学习重点（原始）",
                Width = 150,
                DataPropertyName = "RawStudyTopic",
                ReadOnly = true
            });

            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "RawProject",
                HeaderText = "项目（原始）",
                Width = 140,
                DataPropertyName = "RawProject",
                ReadOnly = true
            });

            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "RawTarget",
                HeaderText = "训练目标（原始）",
                Width = 150,
                DataPropertyName = "RawTarget",
                ReadOnly = true
            });

            // 审核意见列
            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ReviewOpinion",
                HeaderText = "审核意见",
                Width = 100,
                DataPropertyName = "ReviewOpinion",
                ReadOnly = true
            });

            // 处理原因列 - 增加宽度
            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Reason",
                HeaderText = "处理原因",
                Width = 220,  // 增加宽度到220像素
                DataPropertyName = "Reason",
                ReadOnly = true
            });


            // 使用BindingSource绑定数据
            dgv.DataSource = new BindingSource(domainReview.ReviewRows, null);

            // 复选框变更事件
            dgv.CellValueChanged += (s, e) =>
            {
                // Fires on any committed value change, which in practice comes from the checkbox
                // column because the other columns are read-only. A checkbox change is committed
                // when the cell leaves edit mode.
                _modified = true;
            };

            // 自动调整行高：绑定完成、行已生成之后
            dgv.DataBindingComplete += (s, e) => dgv.AutoResizeRows();

            // The grid's BindingSource wraps the domain's own ReviewRows list, so edits reach
            // those row objects directly.
            return dgv;
        }

        /// <summary>
        /// 全选或全不选
        /// </summary>
        private void SelectAllInDomain(Models.IepDomainReview domainReview, bool selected)
        {
            // A null domain or null rows list returns early and leaves _modified unchanged.
            if (domainReview?.ReviewRows == null) return;

            foreach (var row in domainReview.ReviewRows)
            {
                row.Selected = selected;
            }

            // Set even when the list is empty.
            _modified = true;

            // 刷新当前Tab的DataGridView
            if (tabControl.SelectedTab != null)
            {
                // The buttons sit on the visible tab, so the selected tab is the one holding this
                // domain's grid.
                var dgv = FindDataGridView(tabControl.SelectedTab);
                if (dgv?.DataSource is BindingSource bs)
                {
                    // ResetBindings(false) makes the grid read every row's value again from the
                    // row objects changed above.
                    bs.ResetBindings(false);
                }
            }
        }

        /// <summary>
        /// 查找窗口中的DataGridView
        /// </summary>
        private DataGridView FindDataGridView(Control parent)
        {
            // Depth-first search returns the first grid it finds. A domain tab holds at most one
            // grid, nested as panel, grid panel, grid.
            foreach (Control control in parent.Controls)
            {
                if (control is DataGridView dgv)
                    return dgv;
                
                var childResult = FindDataGridView(control);
                if (childResult != null)
                    return childResult;
            }
            // Null for the global tab and for domains without rows, so the caller skips the
            // refresh.
            return null;
        }

        /// <summary>
        /// 获取用户确认后的审查结果
        /// </summary>
        public Models.IepGoalReviewResult GetConfirmedResult()
        {
            // 返回修改后的审查结果
            return _reviewResult;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }



        #region Windows Form Designer generated code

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

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panelButtons = new Panel();
            
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();

            // tabControl
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(1200, 650);
            this.tabControl.TabIndex = 0;

            // panelButtons
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 50;
            this.panelButtons.Padding = new Padding(10);

            // btnOK
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(10, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(115, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // FrmGoalReviewConfirm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1200, 700);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelButtons);
            this.Name = "FrmGoalReviewConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "目标审查确认";
            this.Load += new EventHandler(this.FrmGoalReviewConfirm_Load);
            
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
