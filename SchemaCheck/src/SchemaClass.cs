/*
 * Holds the table definitions read from an XSD, with no data rows, together with the error tab
 * settings passed in. The bulk check reads column types, lengths and nullability from Tables, and
 * the check dialog builds its buttons from ErrorTabPages. The list is kept by reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// チェックに使うスキーマ(XSD)とエラー一覧のタブ設定
    /// </summary>
    public class SchemaClass
    {
        private DataSet _schema = new DataSet();
        private List<TabPageSetting> _errorTabPages;

        /// <summary>
        /// XSDを読み込む (帳票IDごとの単票テーブル、明細テーブル FORMIDn)
        /// </summary>
        public SchemaClass(TextReader xsd_, List<TabPageSetting> errorTabPages_)
        {
            _schema.ReadXmlSchema(xsd_);
            _errorTabPages = errorTabPages_;
        }

        /// <summary>
        /// エラー一覧のタブ (帳票グループ)
        /// </summary>
        public List<TabPageSetting> ErrorTabPages
        {
            get { return _errorTabPages; }
        }

        /// <summary>
        /// スキーマの表 (列の型・MaxLength・AllowDBNull=false が必須)
        /// </summary>
        internal DataTableCollection Tables
        {
            get { return _schema.Tables; }
        }
    }
}
