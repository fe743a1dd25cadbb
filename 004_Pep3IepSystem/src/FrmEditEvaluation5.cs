/*
 * Loads and edits the stored evaluation records for items 100 to 126 of one assessment. The
 * constructor fetches the records, and SetRecords pushes them into the controls by matching each
 * control's Tag against a record's PeCode. On save, GetRecords builds new records from the score
 * combo boxes and hands them to GetPerformances. GetPerformances merges the detail values from
 * text boxes, radio buttons and check boxes into the record with the same PeCode, or adds one.
 * Both stages also null out or clear fields on the loaded list, and btnSave_Click sends those
 * emptied records with the new ones in one InsertOrUpdateRecord call.
 */
using BLL;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    public partial class FrmEditEvaluation5 : Form
    {
        /// <summary>
        /// Assessment whose records are loaded; every new record built on save is stamped with it.
        /// </summary>
        int AssessmentId;
        /// <summary>
        /// Records as loaded in the constructor. The save path changes them in place to mark
        /// cleared values, so they are the baseline for finding what the user emptied.
        /// </summary>
        List<Pep3EvaluationRecord> pep3EvaluationRecords;
        public FrmEditEvaluation5(int AssessmentId)
        {
            InitializeComponent();
            this.AssessmentId = AssessmentId;
            // The list must be fetched before SetRecords runs, and it is kept in the field for the
            // save path.
            pep3EvaluationRecords = objPep3EvaluationRecordManager.GetAllPep3EvaluationRecord(AssessmentId, 5);
            SetRecords(pep3EvaluationRecords);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the manager already exists when
        /// the constructor calls it.
        /// </summary>
        BLL.Pep3EvaluationRecordManager objPep3EvaluationRecordManager = new Pep3EvaluationRecordManager();
        /// <summary>
        /// Only direct children of the form's group boxes are visited, plus radio buttons one level
        /// down inside a Panel; labels and buttons are skipped. Every ComboBox, CheckBox, TextBox
        /// or RadioButton reached needs a Tag, since Tag.ToString() is called on it. A control with
        /// no matching record keeps its designer default.
        /// </summary>
        private void SetRecords(List<Pep3EvaluationRecord> records)
        {
            foreach (Control ctr in this.Controls)
            {
                if (ctr is GroupBox)
                {
                    foreach (Control item in ctr.Controls)
                    {
                        if (item is ComboBox)
                        {
                            // RecordValue is used directly as the item position, so it has to be 0
                            // to 2 for the three items; a null value leaves the combo unselected.
                            Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (record != null && record.RecordValue != null)
                            {
                                (item as ComboBox).SelectedIndex = record.RecordValue.Value;
                            }
                        }
                        else if (item is Panel)
                        {
                            foreach (Control rad in item.Controls)
                            {
                                if (rad is RadioButton)
                                {
                                    Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == rad.Tag.ToString());
                                    if (record != null && !string.IsNullOrEmpty(record.PerformanceValue))
                                    {
                                        RadioButton radioButton = (RadioButton)rad;
                                        // The digits after the six-character prefix give the
                                        // position in the flag string. For example, rad1082 gives
                                        // Substring(6) = "2", which is index 1, so with a stored
                                        // value of "0101010" the second character '1' checks it.
                                        // Radio names must keep this prefix-plus-position pattern.
                                        int index = Convert.ToInt32(radioButton.Name.Substring(6)) - 1;
                                        // Each radio reads only its own character, so both panels
                                        // of item 108 are restored from one stored string.
                                        radioButton.Checked = record.PerformanceValue.Substring(index, 1) == "1";
                                    }
                                }
                            }
                        }
                        else if (item is CheckBox)
                        {
                            Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (record != null && !string.IsNullOrEmpty(record.PerformanceValue))
                            {
                                CheckBox ckb = (CheckBox)item;
                                // Check boxes store a bitmask as a decimal string. ckb1053 gives
                                // index 2, so a value of "5" (binary 101) checks it and ckb1051 at
                                // index 0, while ckb1052 at index 1 stays clear. ckb10310 gives
                                // Substring(6) = "10", which is index 9.
                                int index = Convert.ToInt32(ckb.Name.Substring(6)) - 1;
                                ckb.Checked = (Convert.ToInt32(record.PerformanceValue) & (1 << index)) != 0;
                            }
                        }
                        else if (item is TextBox)
                        {
                            Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == item.Tag.ToString());
                            if (record != null && !string.IsNullOrEmpty(record.PerformanceValue))
                            {
                                // The split is taken for every text box but only used for the
                                // two-field item P-32-104.
                                string[] split = record.PerformanceValue.Split('|');
                                TextBox txt = (TextBox)item;
                                int index = Convert.ToInt32(txt.Name.Substring(6)) - 1;
                                if (txt.Tag.ToString() == "P-32-104")
                                {
                                    // txt1041 takes the first part and txt1042 the second: "5|3"
                                    // gives 5 and 3.
                                    txt.Text = split[index];
                                }
                                else if (txt.Tag.ToString() == "P-33-108")
                                {
                                    // txt1086 gives index 5, which skips the five radio flags
                                    // stored first: "0101010" yields "10".
                                    txt.Text = record.PerformanceValue.Substring(index);
                                }
                                else
                                {
                                    // Single-field items store the box text unchanged.
                                    txt.Text = record.PerformanceValue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must run before GetPerformances. It makes one record per score combo set to the first or
        /// second item, and GetPerformances then finds these by PeCode and adds the detail values
        /// to the same record instead of making a second one.
        /// </summary>
        private List<Pep3EvaluationRecord> GetRecords()
        {
            List<Pep3EvaluationRecord> records = new List<Pep3EvaluationRecord>();
            foreach (Control ctr in this.Controls)
            {
                if (ctr is GroupBox)
                {
                    foreach (Control item in ctr.Controls)
                    {
                        if (item is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)item;
                            // Index 2 and no selection (-1) both go to the else branch, so no new
                            // record is made for them. Instead, the loaded record with that PeCode
                            // gets RecordValue null, which the filter in btnSave_Click relies on.
                            if (comboBox.SelectedIndex == 0 || comboBox.SelectedIndex == 1)
                            {
                                Pep3EvaluationRecord record = new Pep3EvaluationRecord
                                {
                                    AssessmentId = AssessmentId,
                                    PeCode = comboBox.Tag.ToString(),
                                    RecordValue = comboBox.SelectedIndex
                                };
                                records.Add(record);
                            }
                            else
                            {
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
        /// Each region follows one pattern. If its controls hold any input, it builds
        /// PerformanceValue (the form SetRecords parses back) and PerformanceText (a readable
        /// form), then copies both into the record already made for that PeCode or adds a new one.
        /// If the controls are empty, it nulls both fields on the loaded record instead.
        /// </summary>
        private List<Pep3EvaluationRecord> GetPerformances(List<Pep3EvaluationRecord> records)
        {
            #region P-32-104

            if (!string.IsNullOrEmpty(txt1041.Text) || !string.IsNullOrEmpty(txt1042.Text))
            {
                // Both boxes are joined with '|' so that each keeps its position: if only the
                // second is filled, the value is "|3".
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1041.Tag.ToString(),
                    PerformanceValue = txt1041.Text + "|" + txt1042.Text,
                    PerformanceText = txt1041.Text + "|" + txt1042.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == txt1041.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1041.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region  P-33-108
            // The two radio panels and the count box form one item, so any one of them being
            // filled saves the whole item.
            if (rad1081.Checked || rad1082.Checked || rad1083.Checked || rad1084.Checked || rad1085.Checked || !string.IsNullOrEmpty(txt1086.Text))
            {
                // PerformanceValue is five '0'/'1' flags in radio order 1081 to 1085, followed by
                // the raw count text, which is the layout SetRecords reads back. With 1082 and
                // 1084 checked and a count of 10, it is "0101010", and PerformanceText is
                // "部分示范|颜色|10".
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = rad1081.Tag.ToString(),
                    PerformanceValue = (rad1081.Checked ? "1" : "0") + (rad1082.Checked ? "1" : "0") + (rad1083.Checked ? "1" : "0") + (rad1084.Checked ? "1" : "0") + (rad1085.Checked ? "1" : "0") + txt1086.Text,
                    PerformanceText = (rad1081.Checked ? rad1081.Text : rad1082.Checked ? rad1082.Text : rad1083.Checked ? rad1083.Text : "")
                        + "|" + (rad1084.Checked ? rad1084.Text : rad1085.Checked ? rad1085.Text : "")
                        + "|" + txt1086.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == rad1081.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == rad1081.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region P-34-116
            if (rad1161.Checked || rad1162.Checked)
            {
                // The value is a two-flag string: "10" for the first radio, "01" for the second.
                // The panel lets only one radio be checked, so the text is that radio's caption.
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = rad1161.Tag.ToString(),
                    PerformanceValue = (rad1161.Checked ? "1" : "0") + (rad1162.Checked ? "1" : "0"),
                    PerformanceText = rad1161.Checked ? rad1161.Text : rad1162.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == rad1161.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == rad1161.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region P-34-117
            if (rad1171.Checked || rad1172.Checked)
            {
                // Same two-flag layout as P-34-116, for the rad1171/rad1172 pair.
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = rad1171.Tag.ToString(),
                    PerformanceValue = (rad1171.Checked ? "1" : "0") + (rad1172.Checked ? "1" : "0"),
                    PerformanceText = rad1171.Checked ? rad1171.Text : rad1172.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == rad1171.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == rad1171.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region 119
            // Items 119 to 122 each keep the box content as both value and text; an empty box
            // clears the loaded record's fields.
            if (!string.IsNullOrEmpty(txt1191.Text))
            {
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1191.Tag.ToString(),
                    PerformanceValue = txt1191.Text,
                    PerformanceText = txt1191.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == txt1191.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1191.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region  120,
            if (!string.IsNullOrEmpty(txt1201.Text))
            {
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1201.Tag.ToString(),
                    PerformanceValue = txt1201.Text,
                    PerformanceText = txt1201.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == txt1201.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1201.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region 121
            if (!string.IsNullOrEmpty(txt1211.Text))
            {
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1211.Tag.ToString(),
                    PerformanceValue = txt1211.Text,
                    PerformanceText = txt1211.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == txt1211.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1211.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region 122
            if (!string.IsNullOrEmpty(txt1221.Text))
            {
                Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                {
                    AssessmentId = AssessmentId,
                    PeCode = txt1221.Tag.ToString(),
                    PerformanceValue = txt1221.Text,
                    PerformanceText = txt1221.Text
                };
                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == txt1221.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = record1.PerformanceValue;
                    record.PerformanceText = record1.PerformanceText;
                }
                else
                {
                    records.Add(record1);
                }
            }
            else
            {
                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == txt1221.Tag.ToString());
                if (record != null)
                {
                    record.PerformanceValue = null;
                    record.PerformanceText = null;
                }
            }
            #endregion

            #region P-39-123
            // The loop is not limited to P-39-123: it covers every check box in every group box,
            // grouped by Tag. Items 101 to 107, 111 to 114, 123, 125 and 126 all get their bitmask
            // here, after the text items so it never meets their codes.
            foreach (Control ctr in this.Controls)
            {
                if (ctr is GroupBox)
                {
                    foreach (Control item in ctr.Controls)
                    {
                        if (item is CheckBox)
                        {
                            CheckBox ckb = (CheckBox)item;
                            // Same name rule as in SetRecords: ckb1235 gives bit 4 and ckb10310
                            // gives bit 9.
                            int index = Convert.ToInt32(ckb.Name.Substring(6)) - 1;
                            if (ckb.Checked)
                            {
                                int value = 0;
                                Pep3EvaluationRecord record = records.FirstOrDefault(b => b.PeCode == ckb.Tag.ToString());
                                if (record != null)
                                {
                                    // A record made from a score combo has PerformanceValue null,
                                    // and Convert.ToInt32 on a null string returns 0, so the first
                                    // checked box for a code starts from an empty mask.
                                    value = Convert.ToInt32(record.PerformanceValue);
                                    // For P-33-105 with boxes 1 and 3 checked: the first gives 0 |
                                    // 1<<0 = 1, then 1 | 1<<2 = 5, stored as "5" with the text " 红
                                    // 蓝".
                                    record.PerformanceValue = (value |= (1 << index)).ToString();
                                    record.PerformanceText = record.PerformanceText + " " + ckb.Text;
                                }
                                else
                                {
                                    Pep3EvaluationRecord record1 = new Pep3EvaluationRecord
                                    {
                                        AssessmentId = AssessmentId,
                                        PeCode = ckb.Tag.ToString(),
                                        PerformanceValue = (value |= (1 << index)).ToString(),
                                        PerformanceText = " " + ckb.Text
                                    };
                                    records.Add(record1);
                                }
                            }
                            else
                            {
                                // An unchecked box changes only the loaded record: it clears that
                                // box's bit and removes its caption. When all bits of a loaded
                                // record are cleared it reads "0", which btnSave_Click counts as
                                // emptied if no new record with that code exists.
                                Pep3EvaluationRecord record = pep3EvaluationRecords.FirstOrDefault(b => b.PeCode == ckb.Tag.ToString());
                                if (record != null)
                                {
                                    int value = Convert.ToInt32(record.PerformanceValue);
                                    int a = ~(1 << index);
                                    record.PerformanceValue = (value &= a).ToString();
                                    if (record.PerformanceText != null)
                                    {
                                        record.PerformanceText = record.PerformanceText.Replace(" " + ckb.Text, "");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            return records;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var records = GetRecords();
            // Must run after GetRecords. GetRecords and GetPerformances null out values and clear
            // bits on the loaded records, and only the emptied ones match this filter afterwards.
            // They are added so these items go to InsertOrUpdateRecord together with the edited
            // ones, except items that already have a new record in the batch.
            var emptiedRecords = pep3EvaluationRecords.FindAll(b => (b.PerformanceValue == null || b.PerformanceValue == "0") && b.RecordValue == null && !records.Exists(r => r.PeCode == b.PeCode));
            records.AddRange(emptiedRecords);
            // One batch call carries new, merged and emptied records, and its result decides
            // whether the form closes.
            bool saved = objPep3EvaluationRecordManager.InsertOrUpdateRecord(records);

            if (saved)
            {
                MessageBox.Show("保存成功！");
                this.Close();
            }
            else
            {
                // On failure the form stays open with the user's input still in the controls.
                MessageBox.Show("保存失败！");

            }


        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, setting DialogResult closes it, and nothing is
            // sent to the manager.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared Click handler for the item captions. Each caption's Tag holds its item code,
        /// which is passed to the help form opened modally.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            FrmHelp frmHelp = new FrmHelp(((Label)sender).Tag.ToString());
            frmHelp.ShowDialog();
        }
    }
}
