/*
 * Checks form data against XSD table definitions. Execute walks MainMenu and picks each form ID
 * once for the requested group. It checks the form's single fields (schema table named by the ID,
 * values from the data manager) and its detail rows (longer-named schema tables, rows supplied by
 * GetSeqRows and GetDatas). CheckItem tests required, type and length in turn and records at most
 * one message per field. Subscribers can skip forms or rows and change the rules per field;
 * without subscribers the schema rules apply. Errors are returned and also passed to AfterExecute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>帳票をチェックするか (ビジネスルール)</summary>
    public delegate bool TyohyoKobetuCheckHandler(string id_, string kubun_, ref STargets target_);
    /// <summary>帳票のフォームを取得</summary>
    public delegate Form GetFormHandler(string id_);
    /// <summary>行(項目)をチェックするか</summary>
    public delegate bool RowKobetuCheckHandler(string id_, DataRow row_, string fields_, ref STargets target_, bool isIkkatu_);
    /// <summary>チェック項目の変更 (必須の切替など)</summary>
    public delegate void ChangeDetailItemHandler(ref Detail detail_, DataRow row_);
    /// <summary>明細行 (テーブル名 → VIEWIDX順の行)</summary>
    public delegate Dictionary<string, DataRow[]> GetSeqRowsHandler(string id_);
    /// <summary>明細行の値を読む行 (テーブル名 → 行)</summary>
    public delegate Dictionary<string, DataRow> GetDatasHandler(string id_, DataRow row_);
    /// <summary>チェック終了</summary>
    public delegate void AfterExecuteHandler(bool isReCalc_, SchemaErrorClass[] errors_);

    /// <summary>
    /// 一括チェック: チェック対象の帳票の各項目・各明細行を、XSDで宣言された型・桁数・必須と照合する
    /// </summary>
    public class SchemaIkkatsuCheck
    {
        public event TyohyoKobetuCheckHandler TyohyoKobetuCheck;
        public event GetFormHandler GetForm;
        public event RowKobetuCheckHandler RowKobetuCheck;
        public event ChangeDetailItemHandler ChangeDetailItem;
        public event GetSeqRowsHandler GetSeqRows;
        public event GetDatasHandler GetDatas;
        public event AfterExecuteHandler AfterExecute;

        private SchemaClass _schema;
        private DataManager _dm;
        private FendevioTree _tree;

        public SchemaIkkatsuCheck(SchemaClass schema_, DataManager dm_, FendevioTree tree_)
        {
            _schema = schema_;
            _dm = dm_;
            _tree = tree_;
        }

        /// <summary>
        /// チェック実行。MainMenuの帳票を順に (kubun_ が空なら全グループ) チェックし、AfterExecute を呼ぶ
        /// </summary>
        /// <param name="kubun_">グループ(KUBUN)。""で全て</param>
        public SchemaErrorClass[] Execute(string kubun_)
        {
            List<SchemaErrorClass> errors = new List<SchemaErrorClass>();
            List<string> checkedIds = new List<string>();
            foreach (DataRow menu in _dm.T.Tables["MainMenu"].Rows)
            {
                string id = menu["ID"].ToString();
                string kubun = menu["KUBUN"].ToString();
                // An ID listed under several menu rows is checked only once. The group filter
                // applies only when kubun_ is non-empty.
                if (checkedIds.Contains(id) || (!string.IsNullOrEmpty(kubun_) && kubun != kubun_))
                {
                    continue;
                }
                if (!HasSchema(id))
                {
                    continue;
                }
                STargets target = STargets.ON;
                // The handler can veto a form by returning false or by setting the target to OFF.
                // With no handler, every form that has a schema is checked.
                if (TyohyoKobetuCheck != null && (!TyohyoKobetuCheck(id, kubun, ref target) || target == STargets.OFF))
                {
                    continue;
                }
                Dictionary<string, DataRow[]> seqRows = (GetSeqRows != null) ? GetSeqRows(id) : new Dictionary<string, DataRow[]>();
                // The ID is marked as checked only after the veto, so a form vetoed under one menu
                // row can still be checked under a later row with another group.
                checkedIds.Add(id);
                string text = id;
                // The tree node key is the ID and the group joined by an underscore. Without a
                // tree or a matching node, the bare ID becomes the display text.
                if (_tree != null && _tree.GetNodeByKey(id + "_" + kubun) != null)
                {
                    text = _tree.GetNodeByKey(id + "_" + kubun).Text;
                }

                // 単票項目
                if (_schema.Tables.Contains(id))
                {
                    foreach (DataColumn col in _schema.Tables[id].Columns)
                    {
                        if (col.ColumnName != "VIEWIDX" && IsRowTarget(id, null, col.ColumnName))
                        {
                            // Single fields have no row, so viewidx is 0 and the value is the data
                            // manager's text for the column name.
                            CheckItem(errors, id, kubun, text, col, col.ColumnName, null, 0, _dm[col.ColumnName].S);
                        }
                    }
                }

                // 明細行 (空行は対象外)。帳票IDだけの名前の表は単票項目の表なので除く
                foreach (KeyValuePair<string, DataRow[]> seq in seqRows)
                {
                    // A key of six characters or fewer is skipped: for example, KOB060 is skipped
                    // and KOB0601 is processed. DetailFieldName relies on this length.
                    if (seq.Key.Length <= 6)
                    {
                        continue;
                    }
                    for (int i = 0; i < seq.Value.Length; i++)
                    {
                        DataRow row = seq.Value[i];
                        // The row number shown comes from VIEWIDX when the row has that column,
                        // otherwise from its 1-based position; for example, the third row gives 3.
                        int viewidx = row.Table.Columns.Contains("VIEWIDX") ? Convert.ToInt32(row["VIEWIDX"]) : i + 1;
                        // GetDatas maps each detail table to the row holding its values for this
                        // line. With no subscriber, the dictionary is empty and the line produces
                        // no checks.
                        Dictionary<string, DataRow> datas = (GetDatas != null) ? GetDatas(id, row) : new Dictionary<string, DataRow>();
                        foreach (KeyValuePair<string, DataRow> data in datas)
                        {
                            if (data.Key.Length <= 6 || !_schema.Tables.Contains(data.Key) || IsEmptyRow(data.Value))
                            {
                                continue;
                            }
                            List<string> fields = new List<string>();
                            foreach (DataColumn col in _schema.Tables[data.Key].Columns)
                            {
                                if (col.ColumnName != "VIEWIDX")
                                {
                                    fields.Add(DetailFieldName(data.Key, col.ColumnName));
                                }
                            }
                            // The row hook receives all of the row's field names joined by
                            // semicolons, for example KOB060_D_1_C1;KOB060_D_1_C2, and can skip
                            // the whole row.
                            if (!IsRowTarget(id, row, string.Join(";", fields.ToArray())))
                            {
                                continue;
                            }
                            foreach (DataColumn col in _schema.Tables[data.Key].Columns)
                            {
                                if (col.ColumnName != "VIEWIDX")
                                {
                                    // A column missing from the data row is read as null.
                                    // Convert.ToString turns that into an empty string, so the
                                    // field counts as not entered.
                                    object value = data.Value.Table.Columns.Contains(col.ColumnName) ? data.Value[col.ColumnName] : null;
                                    CheckItem(errors, id, kubun, text, col, DetailFieldName(data.Key, col.ColumnName), row, viewidx, Convert.ToString(value));
                                }
                            }
                        }
                    }
                }
            }

            // このチェックはデータを変更しないので再計算は不要
            if (AfterExecute != null)
            {
                AfterExecute(false, errors.ToArray());
            }
            return errors.ToArray();
        }

        /// <summary>
        /// スキーマに帳票の表 (単票 FORMID、明細 FORMIDn) があるか
        /// </summary>
        private bool HasSchema(string id_)
        {
            foreach (DataTable table in _schema.Tables)
            {
                if (table.TableName.StartsWith(id_))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 明細のフィールド番号: テーブル KOB0601 の列 C1 → KOB060_D_1_C1
        /// </summary>
        private static string DetailFieldName(string table_, string column_)
        {
            // Needs a table name of at least six characters, which Execute ensures by passing only
            // longer names.
            return table_.Substring(0, 6) + "_D_" + table_.Substring(6) + "_" + column_;
        }

        private bool IsRowTarget(string id_, DataRow row_, string fields_)
        {
            STargets target = STargets.ON;
            // Each call starts from ON and passes true for isIkkatu. A row counts only if the
            // handler returns true and leaves the target ON; with no handler, every row counts.
            return RowKobetuCheck == null || (RowKobetuCheck(id_, row_, fields_, ref target, true) && target == STargets.ON);
        }

        /// <summary>
        /// 入力の無い行 (VIEWIDX以外がnull、""、0)
        /// </summary>
        private static bool IsEmptyRow(DataRow row_)
        {
            foreach (DataColumn col in row_.Table.Columns)
            {
                string value = Convert.ToString(row_[col]);
                // Null and DBNull convert to an empty string, and "0" also counts as empty. A
                // false boolean converts to "False", so it counts as entered.
                if (col.ColumnName != "VIEWIDX" && value != "" && value != "0")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 1項目のチェック: 必須・型・桁数
        /// </summary>
        private void CheckItem(List<SchemaErrorClass> errors_, string id_, string kubun_, string text_,
                               DataColumn col_, string field_, DataRow row_, int viewidx_, string value_)
        {
            Detail detail = new Detail();
            detail.Fields = field_;
            detail.Required = col_.AllowDBNull ? STargets.OFF : STargets.ON;
            detail.DataType = col_.DataType;
            detail.MaxLength = col_.MaxLength;
            if (ChangeDetailItem != null)
            {
                // The hook can change any rule before the checks, for example clearing Required.
                // For single fields it receives a null row.
                ChangeDetailItem(ref detail, row_);
            }

            string message = null;
            // An empty value is tested only against the required rule. Non-empty values are tested
            // for type first, then length, and only the first failure is recorded.
            if (string.IsNullOrEmpty(value_))
            {
                if (detail.Required == STargets.ON)
                {
                    message = "必須項目が入力されていません。";
                }
            }
            else if (!IsValidType(value_, detail.DataType))
            {
                message = "入力値の型が正しくありません。";
            }
            else if (detail.MaxLength > 0 && value_.Length > detail.MaxLength)
            {
                // A column with no declared length has MaxLength -1 and skips this test. For
                // example, a limit of 10 and a 12-character value give an error.
                message = "文字数が" + detail.MaxLength + "文字を超えています。";
            }
            if (message != null)
            {
                errors_.Add(new SchemaErrorClass(id_, kubun_, text_, field_, viewidx_, row_, message));
            }
        }

        private static bool IsValidType(string value_, Type type_)
        {
            try
            {
                // A value is valid if its text converts to the column type under the current
                // culture. For example, "12.5" fails for Int32 but passes for Decimal, and any
                // text passes for String.
                Convert.ChangeType(value_, type_, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
