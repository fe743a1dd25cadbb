/*
 * Edits the scores and observed behaviours for items 1 to 27 of one assessment. Each input's Tag
 * holds the item code it belongs to, and the last digit of its Name picks its slot within that
 * item's PerformanceValue. The constructor loads the stored records into pep3EvaluationRecords,
 * and SetRecords copies them onto the controls. On save, GetRecords and GetPerformances build a
 * fresh list from the controls and write any clearings back onto the loaded list. btnSave_Click
 * then merges the two lists and sends them in one InsertOrUpdateRecord call. Only controls sitting
 * directly inside a GroupBox on the form are read or written.
 */
using BLL;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    public partial class FrmEditEvaluation1 : Form
    {
        private int AssessmentId;//测试ID
        /// <summary>
        /// Records loaded at construction; besides filling the controls, they later receive
        /// in-place clearings (null score, removed bits) for anything the user emptied, so
        /// btnSave_Click can send those back.
        /// </summary>
        private List<Pep3EvaluationRecord> pep3EvaluationRecords;
        Pep3EvaluationRecordManager objPep3EvaluationRecordManager = new Pep3EvaluationRecordManager();

        public FrmEditEvaluation1(int AssessmentId)
        {
            InitializeComponent();
            this.AssessmentId = AssessmentId;
            // InitializeComponent must run first so the tagged controls exist before SetRecords
            // walks them.
            pep3EvaluationRecords= objPep3EvaluationRecordManager.GetAllPep3EvaluationRecord(AssessmentId, 1);
            SetRecords(pep3EvaluationRecords);
        }

        /// <summary>
        /// Matches every control one level inside a GroupBox to a record by Tag; labels and buttons
        /// are passed over, and a control with no matching record or an empty value keeps its
        /// designer default.
        /// </summary>
        private void SetRecords(List<Pep3EvaluationRecord> records)
        {
            foreach (Control control in this.Controls)
            {
                if (control is GroupBox)
                {
                    foreach (Control item in control.Controls)
                    {
                        if (item is ComboBox)
                        {
                            var t = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (t != null)
                            {
                                // A stored score is used directly as the list position, so 0
                                // selects the first choice and 1 the second.
                                if (t.RecordValue != null)
                                {
                                    ComboBox comboBox = (ComboBox)item;
                                    comboBox.SelectedIndex = (int)t.RecordValue;
                                }
                            }
                        }
                        else if (item is RadioButton)
                        {
                            var t = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (t != null && !string.IsNullOrEmpty(t.PerformanceValue))
                            {
                                RadioButton radioButton = (RadioButton)item;
                                // The last character of the name is a one-based slot: "rad0052"
                                // gives index 1, so with PerformanceValue "01" this button is
                                // checked and rad0051 is not.
                                int index = Convert.ToInt32(radioButton.Name.Substring(6)) - 1;
                                radioButton.Checked = t.PerformanceValue.Substring(index, 1) == "1";
                            }
                        }
                        else if (item is CheckBox)
                        {
                            var t = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (t != null && !string.IsNullOrEmpty(t.PerformanceValue))
                            {
                                CheckBox checkBox = (CheckBox)item;
                                int index = Convert.ToInt32(checkBox.Name.Substring(6)) - 1;
                                // PerformanceValue holds a bit mask as decimal text: "5" is binary
                                // 101, so ckb0181 (bit 0) and ckb0183 (bit 2) are checked while
                                // ckb0182 and ckb0184 stay clear.
                                checkBox.Checked = (Convert.ToInt32(t.PerformanceValue) & (1 << index)) != 0;
                            }
                        }
                        else if (item is TextBox)
                        {
                            var t = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (t != null && !string.IsNullOrEmpty(t.PerformanceValue))
                            {
                                // The two observations are stored as "first|second"; txt0071 takes
                                // part 0 and txt0072 part 1.
                                var values = t.PerformanceValue.Split('|');
                                TextBox textBox = (TextBox)item;
                                int index = Convert.ToInt32(textBox.Name.Substring(6)) - 1;
                                textBox.Text = values[index];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the list to save: one record for each combo box scored 0 or 1, after which
        /// GetPerformances adds behaviour data or fills it into those records.
        /// </summary>
        private List<Pep3EvaluationRecord> GetRecords()
        {
            List<Pep3EvaluationRecord> records = new List<Pep3EvaluationRecord>();
            foreach (Control control in this.Controls)
            {
                if (control is GroupBox)
                {
                    foreach (Control item in control.Controls)
                    {
                        if (item is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)item;
                            // Only the first two choices produce a record; an empty box or the
                            // third choice counts as no score, matching the on-form note that
                            // failed items can be left blank.
                            if (comboBox.SelectedIndex==0 || comboBox.SelectedIndex == 1)
                            {
                                Pep3EvaluationRecord record = new Pep3EvaluationRecord
                                {
                                    AssessmentId = this.AssessmentId,
                                    PeCode = comboBox.Tag.ToString(),
                                    RecordValue = comboBox.SelectedIndex
                                };
                                records.Add(record);
                            }
                            else
                            {
                                // The loaded record is changed in place rather than added to the
                                // batch, so btnSave_Click can pick it up later if it ends up fully
                                // empty.
                                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == comboBox.Tag.ToString());
                                if (record != null)
                                {
                                    record.RecordValue = null;
                                }
                            }
                        }
                    }
                }
            }
            return GetPerformances(records);
        }

        /// <summary>
        /// Merges behaviour details into the records from GetRecords. When an item already has a
        /// score record, its PerformanceValue and PerformanceText are filled in; otherwise a record
        /// carrying only the behaviour is added. Items with nothing selected are cleared on the
        /// loaded record instead.
        /// </summary>
        private List<Pep3EvaluationRecord> GetPerformances(List<Pep3EvaluationRecord> records)
        {
            //5.扫视触觉块
            if (rad0051.Checked||rad0052.Checked)
            {
                // Each radio button becomes one character in name order, and the checked button's
                // caption becomes PerformanceText: only rad0052 checked gives "01".
                Pep3EvaluationRecord record = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = "P-02-005",
                    PerformanceValue = (rad0051.Checked ? "1" : "0") + (rad0052.Checked ? "1" : "0"),
                    PerformanceText = rad0051.Checked ? rad0051.Text : rad0052.Checked ? rad0052.Text : null
                };
                var t= records.FirstOrDefault(b => b.PeCode == "P-02-005");
                if (t != null)
                {
                    t.PerformanceValue = record.PerformanceValue;
                    t.PerformanceText = record.PerformanceText;
                }
                else
                {
                    records.Add(record);
                }
            }
            else
            {
                var t = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == "P-02-005");
                if (t != null)
                {
                    t.PerformanceValue = null;
                    t.PerformanceText = null;
                }
            }
            //6.万花筒
            if (rad0061.Checked || rad0062.Checked|| rad0063.Checked)
            {
                // Same encoding with three positions: rad0063 checked alone gives "001".
                Pep3EvaluationRecord record = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = "P-03-006",
                    PerformanceValue = (rad0061.Checked ? "1" : "0") + (rad0062.Checked ? "1" : "0") + (rad0063.Checked ? "1" : "0"),
                    PerformanceText = rad0061.Checked ? rad0061.Text : rad0062.Checked ? rad0062.Text : rad0063.Checked ? rad0063.Text : null
                };
                var t = records.FirstOrDefault(b => b.PeCode == "P-03-006");
                if (t != null)
                {
                    t.PerformanceValue = record.PerformanceValue;
                    t.PerformanceText = record.PerformanceText;
                }
                else
                {
                    records.Add(record);
                }
            }
            else
            {
                var t = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == "P-03-006");
                if (t != null)
                {
                    t.PerformanceValue = null;
                    t.PerformanceText = null;
                }
            }

            //7.表现出能够   使用惯用眼
            if (!string.IsNullOrEmpty(txt0071.Text)|| !string.IsNullOrEmpty(txt0072.Text))
            {
                // Both boxes are joined even when one is empty (for example "left|"), keeping the
                // two-part form that SetRecords splits on.
                Pep3EvaluationRecord record = new Pep3EvaluationRecord
                {
                    AssessmentId =AssessmentId,
                    PeCode = "P-03-007",
                    PerformanceValue = txt0071.Text + "|" + txt0072.Text,
                    PerformanceText = txt0071.Text + "|" + txt0072.Text
                };
                var t = records.FirstOrDefault(b => b.PeCode == "P-03-007");
                if (t != null)
                {
                    t.PerformanceValue = record.PerformanceValue;
                    t.PerformanceText = record.PerformanceText;
                }
                else
                {
                    records.Add(record);
                }
            }
            else
            {
                var t = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == "P-03-007");
                if (t != null)
                {
                    t.PerformanceValue = null;
                    t.PerformanceText = null;
                }
            }
            // Check boxes sharing a Tag are folded into one integer mask. This loop runs after the
            // radio and text steps, so by now the batch already holds any score record for the
            // item.
            foreach (Control control in this.Controls)
            {
                if (control is GroupBox)
                {
                    foreach (Control item in control.Controls)
                    {
                        if (item is CheckBox)
                        {
                            CheckBox checkBox = (CheckBox)item;
                            // Same name rule as SetRecords: "ckb0273" gives index 2, which is bit
                            // value 4.
                            int index = Convert.ToInt32(checkBox.Name.Substring(6)) - 1;
                            if (checkBox.Checked)
                            {
                                int value1 = 0;
                                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == checkBox.Tag.ToString());
                                if (record != null)
                                {
                                    // A record created from a combo box has a null
                                    // PerformanceValue, which Convert.ToInt32 reads as 0, so the
                                    // first checked box starts from an empty mask. Later boxes OR
                                    // into the result, for example 1, then 1|4 = "5".
                                    value1 = Convert.ToInt32(record.PerformanceValue);
                                    record.PerformanceValue =(value1 |= (1 << index)).ToString();
                                    record.PerformanceText = record.PerformanceText + " " + checkBox.Text;
                                }
                                else
                                {
                                    record = new Pep3EvaluationRecord
                                    {
                                        AssessmentId = AssessmentId,
                                        PeCode = checkBox.Tag.ToString()
                                    };
                                    // value1 is still 0 here, so the new mask holds only this
                                    // box's bit. The caption is prefixed with a space so the
                                    // unchecked branch can remove it with the same pattern.
                                    record.PerformanceValue = (value1 |= (1 << index)).ToString();
                                    record.PerformanceText =  " " + checkBox.Text;
                                    records.Add(record);
                                }
                            }
                            else
                            {
                                // An unchecked box clears its bit and caption on the loaded record
                                // only; once every box for an item is cleared, the value becomes
                                // "0", which btnSave_Click treats as empty.
                                var t = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == checkBox.Tag.ToString());
                                if (t != null)
                                {
                                    int p = Convert.ToInt32(t.PerformanceValue);
                                    int mask = ~(1 << index);
                                    t.PerformanceValue = (p & mask).ToString();
                                    if (t.PerformanceText != null)
                                    {
                                        t.PerformanceText=t.PerformanceText.Replace(" "+checkBox.Text, "");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return records;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // GetRecords must run before the filter below, because it is what nulls scores and
            // clears bits on the loaded records.
            List<Pep3EvaluationRecord> records = GetRecords();
            // Loaded records left with no score and no behaviours ("0" or null) are sent in the
            // same batch, so the clearings made here are saved too, unless the batch already holds
            // a new record for the item.
            List<Pep3EvaluationRecord> emptiedRecords = pep3EvaluationRecords.FindAll(b => (b.PerformanceValue == null || b.PerformanceValue == "0") && b.RecordValue == null && !records.Exists(r => r.PeCode == b.PeCode));
            records.AddRange(emptiedRecords);
            // On failure the form stays open with the user's entries still in place.
            if (objPep3EvaluationRecordManager.InsertOrUpdateRecord(records))
            {
                MessageBox.Show("保存成功！");
                this.Close();
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // Cancel; no records are written here.
            this.DialogResult = DialogResult.Cancel;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            // The form's own Click event also routes here; its sender is not a Label, so it
            // returns without opening help.
            if (label == null || label.Tag == null)
            {
                return;
            }
            // The Tag is the item code shared with that item's inputs, so help opens for the
            // clicked item.
            FrmHelp frmHelp = new FrmHelp(label.Tag.ToString());
            frmHelp.ShowDialog();
        }
    }
}
