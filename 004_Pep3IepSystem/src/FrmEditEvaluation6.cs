/*
 * Loads the saved records of one assessment for items 127 to 172, shows them in the rating combo
 * boxes, radio pairs, check boxes and answer text boxes, and writes the edited values back. Each
 * control's Tag holds an item code that is matched against PeCode, so all controls sharing a Tag
 * feed one record. The constructor fills pep3EvaluationRecords and SetRecords displays it. On
 * save, GetRecords builds new records from the ratings, and GetPerformances merges answer, check
 * box and radio data into them; both also blank fields on the loaded records for items the user
 * cleared. btnSave_Click then adds those emptied loaded records to the batch and passes everything
 * to the manager in one call.
 */
using BLL;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    /// <summary>
    /// 评估项目127-172
    /// </summary>
    public partial class FrmEditEvaluation6 : Form
    {
        /// <summary>
        /// 评估记录管理
        /// </summary>
        Pep3EvaluationRecordManager objPep3EvaluationRecordManager = new Pep3EvaluationRecordManager();
        /// <summary>
        /// 当前评估记录Id
        /// </summary>
        int AssessmentId;

        /// <summary>
        /// 当前评估记录
        /// </summary>
        List<Pep3EvaluationRecord> pep3EvaluationRecords;

        public FrmEditEvaluation6(int AssessmentId)
        {
            InitializeComponent();
            this.AssessmentId = AssessmentId;

            // The loaded list is kept in the field because GetRecords and GetPerformances later
            // blank fields on these same objects, and btnSave_Click saves some of them.
            pep3EvaluationRecords = objPep3EvaluationRecordManager.GetAllPep3EvaluationRecord(AssessmentId, 6);

            SetRecords(pep3EvaluationRecords);
            ActiveControl = cbo1271;
        }

        /// <summary>
        /// 显示当前评估记录
        /// </summary>
        /// <param name="records"></param>
        private void SetRecords(List<Pep3EvaluationRecord> records)
        {
            // Only controls placed directly in a GroupBox are visited, plus radio buttons one
            // level down inside a Panel; a control placed anywhere else would be neither loaded
            // here nor gathered on save.
            foreach (Control c in this.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control item in c.Controls)
                    {
                        if (item is ComboBox)
                        {
                            var model = records.FirstOrDefault(b => b.PeCode == ((ComboBox)item).Tag.ToString());
                            // RecordValue is used directly as the list index, so a stored 0, 1 or
                            // 2 selects one of the three rating texts; a record without a rating
                            // leaves the box as it was.
                            if (model != null && model.RecordValue != null)
                            {
                                ((ComboBox)item).SelectedIndex = model.RecordValue.Value;
                            }
                        }
                        else if (item is Panel)
                        {
                            foreach (var rad in item.Controls)
                            {
                                if (rad is RadioButton)
                                {
                                    var model = records.FirstOrDefault(b => b.PeCode == ((RadioButton)rad).Tag.ToString());
                                    if (model != null && !String.IsNullOrEmpty(model.PerformanceValue))
                                    {
                                        // The name from its seventh character on gives the
                                        // button's position in its pair: rad1452 yields "2", so i
                                        // = 1. With PerformanceValue "01" that button is checked
                                        // and rad1451 (i = 0) is not.
                                        var i = Convert.ToInt32(((RadioButton)rad).Name.Substring(6)) - 1;
                                        ((RadioButton)rad).Checked = (model.PerformanceValue.Substring(i, 1) == "1");
                                    }
                                }
                            }
                        }
                        else if (item is CheckBox)
                        {
                            var model = records.FirstOrDefault(b => b.PeCode == ((CheckBox)item).Tag.ToString());
                            if (model != null && !String.IsNullOrEmpty(model.PerformanceValue))
                            {
                                // For check boxes, PerformanceValue is an integer bit mask, with
                                // bit i for the box whose name ends in i+1. A stored "5" (binary
                                // 101) checks ckb1331 and ckb1333 and leaves ckb1332 clear.
                                var i = Convert.ToInt32(((CheckBox)item).Name.Substring(6)) - 1;
                                ((CheckBox)item).Checked = (Convert.ToInt32(model.PerformanceValue) & (1 << i)) != 0;
                            }
                        }
                        else if (item is TextBox)
                        {
                            var model = records.FirstOrDefault(b => b.PeCode == ((TextBox)item).Tag.ToString());
                            // The answer text is stored verbatim in PerformanceValue, so it is
                            // copied back unchanged.
                            if (model != null && !String.IsNullOrEmpty(model.PerformanceValue))
                            {
                                ((TextBox)item).Text = model.PerformanceValue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前所填信息
        /// </summary>
        /// <returns></returns>
        private List<Pep3EvaluationRecord> GetRecords()
        {
            List<Pep3EvaluationRecord> records = new List<Pep3EvaluationRecord>();
            foreach (Control c in this.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control item in c.Controls)
                    {
                        if (item is ComboBox)   // 项目得分记录
                        {
                            ComboBox combo = (ComboBox)item;

                            // Only index 0 or 1 creates a record carrying the rating. Index 2 and
                            // an empty selection (-1) both take the else branch, which nulls
                            // RecordValue on the loaded record so btnSave_Click can later save it
                            // blank.
                            if (combo.SelectedIndex == 0 || combo.SelectedIndex == 1)
                            {
                                Pep3EvaluationRecord model = new Pep3EvaluationRecord
                                {
                                    AssessmentId = AssessmentId,
                                    PeCode = combo.Tag.ToString(),
                                    RecordValue = combo.SelectedIndex
                                };
                                records.Add(model);
                            }
                            else
                            {
                                var r = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == combo.Tag.ToString());
                                if (r != null)
                                {
                                    r.RecordValue = null;
                                }
                            }
                        }
                    }
                }
            }

            // The rating records are passed on so that GetPerformances attaches performance data
            // to the same record for an item rather than adding a second record with that PeCode.
            return GetPerformances(records);
        }

        /// <summary>
        /// 获取表现字段信息
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        private List<Pep3EvaluationRecord> GetPerformances(List<Pep3EvaluationRecord> records)
        {
            #region P-41-129和P-41-130的儿童答案
            // P-41-129
            if (!String.IsNullOrEmpty(txt1291.Text))
            {
                var model = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1291.Tag.ToString(),
                    PerformanceValue = txt1291.Text,
                    PerformanceText = txt1291.Text
                };

                // If a rating record for this item was created above, the answer is copied into
                // it; otherwise the answer becomes a new record with no RecordValue.
                var r = records.FirstOrDefault(b => b.PeCode == txt1291.Tag.ToString());
                if (r != null)
                {
                    r.PerformanceValue = model.PerformanceValue;
                    r.PerformanceText = model.PerformanceText;
                }
                else
                {
                    records.Add(model);
                }
            }
            else
            {
                // An empty answer clears both performance fields on the loaded record only; the
                // batch being built is not touched.
                var r = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1291.Tag.ToString());
                if (r != null)
                {
                    r.PerformanceValue = null;
                    r.PerformanceText = null;
                }
            }

            // P-41-130
            if (!String.IsNullOrEmpty(txt1301.Text))
            {
                var model = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1301.Tag.ToString(),
                    PerformanceValue = txt1301.Text,
                    PerformanceText = txt1301.Text
                };

                var r = records.FirstOrDefault(b => b.PeCode == txt1301.Tag.ToString());
                if (r != null)
                {
                    r.PerformanceValue = model.PerformanceValue;
                    r.PerformanceText = model.PerformanceText;
                }
                else
                {
                    records.Add(model);
                }
            }
            else
            {
                var r = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1301.Tag.ToString());
                if (r != null)
                {
                    r.PerformanceValue = null;
                    r.PerformanceText = null;
                }
            }
            #endregion

            foreach (Control c in this.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control item in c.Controls)
                    {
                        if (item is CheckBox)
                        {
                            var checkBox = (CheckBox)item;
                            // The bit position comes from the last digit of the name: ckb1347
                            // gives i = 6, mask 64.
                            var i = Convert.ToInt32(checkBox.Name.Substring(6)) - 1;

                            if (checkBox.Checked)
                            {
                                var result = 0;
                                // Boxes that share a Tag are visited in Controls order and
                                // accumulate into one record. With ckb1341 and ckb1343 checked,
                                // the first sets "1" and its caption preceded by a space; the
                                // second finds that record, converts "1" back to 1, ORs in 4 and
                                // stores "5". Convert.ToInt32 of a null string gives 0, so a
                                // rating record with no performance data starts from an empty
                                // mask.
                                var record = records.FirstOrDefault(b => b.PeCode == checkBox.Tag.ToString());
                                if (record != null)
                                {
                                    result = Convert.ToInt32(record.PerformanceValue);
                                    record.PerformanceValue = (result |= 1 << i).ToString();
                                    record.PerformanceText = record.PerformanceText + " " + checkBox.Text;
                                }
                                else
                                {
                                    Pep3EvaluationRecord model = new Pep3EvaluationRecord
                                    {
                                        AssessmentId = AssessmentId,
                                        PeCode = checkBox.Tag.ToString(),
                                        PerformanceValue = (result |= 1 << i).ToString(),
                                        PerformanceText = " " + checkBox.Text
                                    };

                                    records.Add(model);
                                }
                            }
                            else
                            {
                                // An unchecked box clears its bit and removes its space-prefixed
                                // caption on the loaded record, not in the batch. With a loaded
                                // "5", unchecking ckb1333 (mask 4) leaves "1".
                                var record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == checkBox.Tag.ToString());
                                if (record != null)
                                {
                                    var result = Convert.ToInt32(record.PerformanceValue);
                                    record.PerformanceValue = (result & ~(1 << i)).ToString();

                                    if (record.PerformanceText != null)
                                        record.PerformanceText = record.PerformanceText.Replace(" " + checkBox.Text, "");
                                }
                            }
                        }
                        else if (item is Panel)
                        {
                            string performanceValue = "";

                            // strs is sized by the panel's child count and indexed by the digit
                            // that ends each radio name. A two-button panel therefore yields "10"
                            // for the first button, "01" for the second and "00" for neither.
                            string[] strs = new string[item.Controls.Count];
                            string performanceText = "";
                            foreach (var rad in item.Controls)
                            {
                                if (rad is RadioButton)
                                {
                                    var i = Convert.ToInt32(((RadioButton)rad).Name.Substring(6)) - 1;
                                    strs[i] = ((RadioButton)rad).Checked ? "1" : "0";
                                    performanceText += ((RadioButton)rad).Checked ? ((RadioButton)rad).Text : "";
                                }
                            }
                            performanceValue = strs[0] + strs[1];

                            // Radio buttons in one panel exclude each other, so performanceText holds at
                            // most one caption.
                            if (performanceValue != "00")
                            {
                                // If the batch already holds a record for this item from a rating,
                                // its performance fields are overwritten with the pair; otherwise
                                // a performance-only record is added.
                                var r = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                                if (r != null)
                                {
                                    var result = Convert.ToInt32(r.PerformanceValue);
                                    r.PerformanceValue = performanceValue;
                                    r.PerformanceText = performanceText;
                                }
                                else
                                {
                                    var model = new Pep3EvaluationRecord
                                    {
                                        AssessmentId = AssessmentId,
                                        PeCode = item.Tag.ToString(),
                                        PerformanceValue = performanceValue,
                                        PerformanceText = performanceText
                                    };

                                    records.Add(model);
                                }
                            }
                            else
                            {
                                // When neither button is chosen, only the loaded record is
                                // blanked.
                                var r = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                                if (r != null)
                                {
                                    r.PerformanceValue = null;
                                    r.PerformanceText = null;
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
            // GetRecords both builds the batch and blanks fields on the loaded list, and the
            // filter below relies on that blanking to find records that are now empty.
            var records = GetRecords();
            // 将未填写内容保存
            List<Pep3EvaluationRecord> emptiedRecords = pep3EvaluationRecords.FindAll(b =>
                 ((b.PerformanceValue == null || b.PerformanceValue == "0")) && b.RecordValue == null && !records.Exists(r => r.PeCode == b.PeCode));
            // This adds the loaded records that have lost their rating and whose value is null or
            // "0" after every box was unchecked, so they are saved blank, unless the batch already
            // holds a new record for the item.
            records.AddRange(emptiedRecords);
            // The form closes only when the save succeeds; on failure it stays open with the
            // user's input intact, so saving can be tried again.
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
            // No records are gathered or saved here; if the form was opened with ShowDialog,
            // setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Every item label's Click event is wired to this handler. The label's Tag, an item
            // code such as P-42-145, is passed to FrmHelp, which opens modally.
            FrmHelp frm = new FrmHelp(((Label)sender).Tag.ToString());
            frm.ShowDialog();
        }
    }
}
