/*
 * Runs SchemaIkkatsuCheck against a small inline XSD that has one single-record table, KKIHON, and
 * one detail table, KOB0601. Make prepares a DataManager as product 所得税, edition 1999. It writes
 * the XSD to disk, loads it into the data set, adds a MainMenu table that maps form IDs to kinds,
 * and wires the check's callbacks. Each test sets values, calls Execute and reads back the
 * SchemaErrorClass array. The tests cover type errors, required fields, the ChangeDetailItem
 * override of required, and detail-row errors with their view index and kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Shotoku26.Tests
{
    // SchemaCheck: 小さなXSD (単票 KKIHON、明細 KOB0601) でチェックする
    public class LibsSchemaTests
    {
        /// <summary>
        /// The version attribute 9.9 is what GetSchemaFileVersion must return. Elements without
        /// minOccurs='0' are required: here KKIHON_T_1_5_1 and C1.
        /// </summary>
        const string XSD = @"<?xml version='1.0' encoding='utf-8'?>
<xs:schema id='Shotoku' version='9.9' xmlns='' xmlns:xs='http://www.w3.org/2001/XMLSchema' xmlns:msdata='urn:schemas-microsoft-com:xml-msdata'>
 <xs:element name='Shotoku' msdata:IsDataSet='true'><xs:complexType><xs:choice minOccurs='0' maxOccurs='unbounded'>
  <xs:element name='KKIHON'><xs:complexType><xs:sequence>
   <xs:element name='KKIHON_T_1_1_1' type='xs:decimal' minOccurs='0'/>
   <xs:element name='KKIHON_T_1_5_1' type='xs:string'/>
   <xs:element name='KKIHON_T_1_9_1' type='xs:string' minOccurs='0'/>
   <xs:element name='VIEWIDX' type='xs:int' minOccurs='0'/>
  </xs:sequence></xs:complexType></xs:element>
  <xs:element name='KOB0601'><xs:complexType><xs:sequence>
   <xs:element name='C1' type='xs:string'/>
   <xs:element name='C2' type='xs:decimal' minOccurs='0'/>
   <xs:element name='VIEWIDX' type='xs:int' minOccurs='0'/>
  </xs:sequence></xs:complexType></xs:element>
 </xs:choice></xs:complexType></xs:element></xs:schema>";

        // FormMain.SchemaMapFileLoad と同じく SchemaUtility でスキーマを取り、コールバックをつなぐ
        static SchemaIkkatsuCheck Make(DataManager dm, ChangeDetailItemHandler change)
        {
            dm.Product = ProductType.所得税;
            dm.Edition = 1999;
            // The XSD is written beside the tests under a name matching Edition 1999, and the same
            // text is loaded into dm.T below.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shotoku1999.xsd"), XSD);
            dm.T.ReadXmlSchema(new StringReader(XSD));
            DataTable menu = dm.T.Tables.Add("MainMenu");
            menu.Columns.Add("ID");
            menu.Columns.Add("KUBUN");
            // The menu ties each form ID to its kind. DetailRowRequired expects KOB0601's error to
            // carry KEISAN, taken from the KOB060 row.
            menu.Rows.Add("KKIHON", "KIHON");
            menu.Rows.Add("KOB060", "KEISAN");
            Assert.Equal("9.9", SchemaUtility.GetSchemaFileVersion(dm));
            SchemaIkkatsuCheck check = new SchemaIkkatsuCheck(SchemaUtility.GetSchemaCheckClass(dm), dm, null);
            // This callback answers true for every form and leaves the targets untouched.
            check.TyohyoKobetuCheck += delegate(string id, string kubun, ref STargets t) { return true; };
            // This returns every table whose name contains the id, with rows sorted by VIEWIDX.
            // For example, id KOB060 picks up KOB0601, and KKIHON picks up only KKIHON.
            check.GetSeqRows += delegate(string id)
            {
                Dictionary<string, DataRow[]> rows = new Dictionary<string, DataRow[]>();
                foreach (DataTable dt in dm.T.Tables)
                    if (dt.TableName.Contains(id)) rows.Add(dt.TableName, dt.Select("", "VIEWIDX"));
                return rows;
            };
            // Each row is handed back alone, keyed by its own table's name.
            check.GetDatas += delegate(string id, DataRow row)
            {
                Dictionary<string, DataRow> d = new Dictionary<string, DataRow>();
                d.Add(row.Table.TableName, row);
                return d;
            };
            // The ChangeDetailItem hook is optional; only ChangeDetailItemRequired passes one.
            if (change != null) check.ChangeDetailItem += change;
            return check;
        }

        [Fact]
        public void WrongTypeAndMissingRequired()
        {
            DataManager dm = new DataManager();
            SchemaIkkatsuCheck check = Make(dm, null);
            // A non-number in a decimal field gives the first error. KKIHON_T_1_5_1 is left empty,
            // so its required rule gives the second, in schema order.
            dm["KKIHON_T_1_1_1"].S = "abc";
            SchemaErrorClass[] errors = check.Execute("");
            Assert.Equal(2, errors.Length);
            Assert.Equal("KKIHON", errors[0].ID);
            Assert.Equal("KKIHON_T_1_1_1", errors[0].FieldNo);
            Assert.Equal("KKIHON_T_1_5_1", errors[1].FieldNo);
        }

        [Fact]
        public void ChangeDetailItemRequired()
        {
            DataManager dm = new DataManager();
            // FormMain.ChangeDetailItem の規則: 住所地で申告なら 1_5_1 は任意、1_9_1 が必須
            SchemaIkkatsuCheck check = Make(dm, delegate(ref Detail detail, DataRow row)
            {
                // With 1_5_1 made optional and 1_9_1 made required, only 1_9_1 fails. 1_1_1 is
                // empty and optional, so it adds no type error.
                if (detail.Fields == "KKIHON_T_1_5_1") detail.Required = STargets.OFF;
                if (detail.Fields == "KKIHON_T_1_9_1") detail.Required = STargets.ON;
            });
            SchemaErrorClass[] errors = check.Execute("");
            Assert.Single(errors);
            Assert.Equal("KKIHON_T_1_9_1", errors[0].FieldNo);
        }

        [Fact]
        public void DetailRowRequired()
        {
            DataManager dm = new DataManager();
            SchemaIkkatsuCheck check = Make(dm, null);
            // Filling 1_5_1 clears the KKIHON error, so the one remaining error comes from the
            // detail table.
            dm["KKIHON_T_1_5_1"].S = "東京都";
            DataTable t = dm.T.Tables["KOB0601"];
            t.Rows.Add("", 0m, 1);       // 空行はチェックしない
            // This row has C2 = 5 but no C1, so C1's required rule fires. The error is reported as
            // KOB060_D_1_C1 with the row's VIEWIDX 2.
            t.Rows.Add("", 5m, 2);
            SchemaErrorClass[] errors = check.Execute("");
            Assert.Single(errors);
            Assert.Equal("KOB060_D_1_C1", errors[0].FieldNo);
            Assert.Equal(2, errors[0].ViewIdx);
            Assert.Equal("KEISAN", errors[0].Kubun);
        }
    }
}
