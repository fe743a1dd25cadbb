/*
 * Shows a read-only grid of evaluation results and highlights the rows whose development age is
 * greater than the age given at construction. The constructor stores that age and puts it in the
 * title. It then binds the list through a BindingList to the columns built in InitializeComponent,
 * matched by DataPropertyName. As each row paints, RowPrePaint compares its AgeOfDevelopment cell
 * with the stored age.
 */
using Models;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Pep3IepSystem
{
    public class FrmEvaluationResults : Form
    {
        /// <summary>
        /// Age passed to the constructor; it is shown in the title and is the threshold for row
        /// highlighting.
        /// </summary>
        private decimal _age;
        private IContainer components;
        private DataGridView dgvEvaluationRecord;
        private DataGridViewTextBoxColumn Project;
        private DataGridViewTextBoxColumn ByNumbers;
        private DataGridViewTextBoxColumn PartialPassingNumbers;
        private DataGridViewTextBoxColumn OriginalScore;
        private DataGridViewTextBoxColumn AgeOfDevelopment;
        private DataGridViewTextBoxColumn StandardScore;
        private DataGridViewTextBoxColumn PercentageLevelName;
        private DataGridViewTextBoxColumn Developmentlevel;

        public FrmEvaluationResults(List<EvaluationResults> Evaluationlist, decimal Age)
        {
            InitializeComponent();
            _age = Age;
            // With auto generation off, only the eight designer columns appear, each filled from
            // the property named by its DataPropertyName.
            dgvEvaluationRecord.AutoGenerateColumns = false;
            this.Text = string.Format("评估时月龄：{0}", Age);
            BindingList<EvaluationResults> bindingList = new BindingList<EvaluationResults>(Evaluationlist);
            dgvEvaluationRecord.DataSource = bindingList;

        }

        private void dgvEvaluationRecord_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Reads the cell's underlying Value, not the N0-formatted text. A null or non-numeric
            // value fails TryParse and the row keeps its default color.
            if (decimal.TryParse(dgvEvaluationRecord.Rows[e.RowIndex].Cells["AgeOfDevelopment"].Value?.ToString(), out decimal month))
            {
                // The comparison is strict: with age 36, a value of 40 turns the row yellow, while
                // 36 does not.
                if (month > _age)
                {
                    dgvEvaluationRecord.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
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
            DataGridViewCellStyle ageCellStyle = new DataGridViewCellStyle();
            this.dgvEvaluationRecord = new DataGridView();
            this.Project = new DataGridViewTextBoxColumn();
            this.ByNumbers = new DataGridViewTextBoxColumn();
            this.PartialPassingNumbers = new DataGridViewTextBoxColumn();
            this.OriginalScore = new DataGridViewTextBoxColumn();
            this.AgeOfDevelopment = new DataGridViewTextBoxColumn();
            this.StandardScore = new DataGridViewTextBoxColumn();
            this.PercentageLevelName = new DataGridViewTextBoxColumn();
            this.Developmentlevel = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvEvaluationRecord)).BeginInit();
            this.SuspendLayout();

            // dgvEvaluationRecord
            this.dgvEvaluationRecord.AllowUserToAddRows = false;
            this.dgvEvaluationRecord.AllowUserToDeleteRows = false;
            this.dgvEvaluationRecord.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEvaluationRecord.Columns.AddRange(new DataGridViewColumn[] {
                this.Project,
                this.ByNumbers,
                this.PartialPassingNumbers,
                this.OriginalScore,
                this.AgeOfDevelopment,
                this.StandardScore,
                this.PercentageLevelName,
                this.Developmentlevel});
            this.dgvEvaluationRecord.Location = new Point(12, 12);
            this.dgvEvaluationRecord.Name = "dgvEvaluationRecord";
            this.dgvEvaluationRecord.ReadOnly = true;
            this.dgvEvaluationRecord.RowTemplate.Height = 23;
            this.dgvEvaluationRecord.Size = new Size(786, 482);
            this.dgvEvaluationRecord.TabIndex = 0;
            this.dgvEvaluationRecord.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvEvaluationRecord_RowPrePaint);

            // Project
            this.Project.DataPropertyName = "Project";
            this.Project.HeaderText = " 项目";
            this.Project.Name = "Project";
            this.Project.ReadOnly = true;
            this.Project.Width = 150;

            // ByNumbers
            this.ByNumbers.DataPropertyName = "ByNumbers";
            this.ByNumbers.HeaderText = "通过数";
            this.ByNumbers.Name = "ByNumbers";
            this.ByNumbers.ReadOnly = true;
            this.ByNumbers.Width = 70;

            // PartialPassingNumbers
            this.PartialPassingNumbers.DataPropertyName = "PartialPassingNumbers";
            this.PartialPassingNumbers.HeaderText = "部分通过数";
            this.PartialPassingNumbers.Name = "PartialPassingNumbers";
            this.PartialPassingNumbers.ReadOnly = true;

            // OriginalScore
            this.OriginalScore.DataPropertyName = "OriginalScore";
            this.OriginalScore.HeaderText = "原积分";
            this.OriginalScore.Name = "OriginalScore";
            this.OriginalScore.ReadOnly = true;
            this.OriginalScore.Width = 70;

            // AgeOfDevelopment
            this.AgeOfDevelopment.DataPropertyName = "AgeOfDevelopment";
            ageCellStyle.Format = "N0";
            ageCellStyle.NullValue = null;
            this.AgeOfDevelopment.DefaultCellStyle = ageCellStyle;
            this.AgeOfDevelopment.HeaderText = "发展月龄";
            this.AgeOfDevelopment.Name = "AgeOfDevelopment";
            this.AgeOfDevelopment.ReadOnly = true;
            this.AgeOfDevelopment.Width = 90;

            // StandardScore
            this.StandardScore.DataPropertyName = "StandardScore";
            this.StandardScore.HeaderText = "标准分";
            this.StandardScore.Name = "StandardScore";
            this.StandardScore.ReadOnly = true;
            this.StandardScore.Width = 70;

            // PercentageLevelName
            this.PercentageLevelName.DataPropertyName = "PercentageLevelName";
            this.PercentageLevelName.HeaderText = "百分比等级";
            this.PercentageLevelName.Name = "PercentageLevelName";
            this.PercentageLevelName.ReadOnly = true;

            // Developmentlevel
            this.Developmentlevel.DataPropertyName = "Developmentlevel";
            this.Developmentlevel.HeaderText = "发展程度";
            this.Developmentlevel.Name = "Developmentlevel";
            this.Developmentlevel.ReadOnly = true;
            this.Developmentlevel.Width = 90;

            // FrmEvaluationResults
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(804, 505);
            this.Controls.Add(this.dgvEvaluationRecord);
            this.Name = "FrmEvaluationResults";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查看结果";
            ((ISupportInitialize)(this.dgvEvaluationRecord)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
