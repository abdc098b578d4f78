/*
 * Routes print requests from the main form. Load maps a form ID to the PrintClass subclass that
 * lays it out, and Preview wraps that class's DrawClasses in a HandDocument and shows them in a
 * modal preview dialog. Hakushi and OCR open their own print dialogs. Instance state supplies the
 * data source, message manager and main form to these dialogs, and the DataSet constructor
 * switches Load to the two list reports. IsEnabled decides whether a form ID can be printed: it
 * maps the ID to a main-menu entry, checks that entry's VISIBLE flag and looks for a matching
 * DrawClass.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
    class PrintShotoku
    {
        // 「プレビュー」を実行中であることを示すフラグ。
        // プレビュー中にさらに「プレビュー」を実行した場合(プリントで行うことがある）、二重起動になる。
        // そのため、「プレビュー」が実行中であることを示すフラグを使い
        // 実行中の場合は、プレビューを起動して良いか確認し、二重起動にならないようにする
        private static bool isActived = false;
        /// <summary>
        /// The flag is static, so one value is shared by every instance; Preview itself neither
        /// reads nor sets it.
        /// </summary>
        public static bool IsActived
        {
            get { return isActived; }
            set { isActived = value; }
        }

        /// <summary>
        /// Forwarded as the preview dialog's Option2; Option1 and Option3 are always passed as
        /// false.
        /// </summary>
        private bool isOption2 = false;
        public bool IsOption2
        {
            get { return this.isOption2; }
            set { this.isOption2 = value; }
        }

        /// <summary>
        /// Data source for Load when no DataSet is set, and passed to every dialog this class
        /// opens.
        /// </summary>
        DataManager dataManager;
        public DataManager DataManager
        { get { return this.dataManager; } set { this.dataManager = value; } }

        /// <summary>
        /// When non-null, Load uses the DataSet overload, which knows only DATLST and LOGLST.
        /// </summary>
        DataSet datasetManager;
        public DataSet DataSetManager
        { get { return this.datasetManager; } set { this.datasetManager = value; } }
        /// <summary>
        /// Every catch block reports through this, so it must be set before Preview, Hakushi or OCR
        /// runs; the parameterless constructor leaves it null.
        /// </summary>
        MessageManager messageMan;
        public MessageManager MessageMan
        { get { return this.messageMan; } set { this.messageMan = value; } }

        /// <summary>
        /// Write-only; handed to each dialog as its MainForm.
        /// </summary>
        FormMain _mainForm;
        public FormMain MainForm
        { set { this._mainForm = value; } }

        public PrintShotoku() { }
        /// <summary>
        /// Takes the message manager from the DataManager, so dataManager_ must not be null.
        /// </summary>
        public PrintShotoku(DataManager dataManager_)
        {
            this.DataManager = dataManager_;
            this.messageMan = dataManager_.MessageMan;
        }

        /// <summary>
        /// With a non-null DataSet, Load goes to the DataSet overload and DataManager stays null.
        /// </summary>
        public PrintShotoku(DataSet datasetManager_, MessageManager messageManager_)
        {
            this.DataSetManager = datasetManager_;
            this.messageMan = messageManager_;
        }

        /// <summary>
        /// DataSetManager takes priority over DataManager when both are set.
        /// </summary>
        private PrintClass Load(string id_)
        {
            if (this.DataSetManager != null)
                return Load(id_, DataSetManager);
            else
                return Load(id_, this.DataManager);
        }

        /// <summary>
        /// Loads the print class, copies its DrawClasses into a preview-mode HandDocument and shows
        /// it modally. Any failure, including the FormatException for an unknown ID, is wrapped in
        /// LambdaException and shown as message M64.
        /// </summary>
        public void Preview(string id_, int rowIndex_)
        {
            try
            {
                PrintClass pc = this.Load(id_);
                    HandDocument doc = new HandDocument();
                    doc.PrintMode = PrintMode.Preview;
                    // HSZ900 gets a fixed document name; every other ID keeps the name from its
                    // print class.
                    switch (id_)
                    {
                        case ID.HSZ900:
                            doc.DocumentName = "国外財産調書及び合計表";
                            break;
                        default:
                            doc.DocumentName = pc.DocumentName;
                            break;
                    }

                    // The document draws whatever DrawClasses the print class built for this ID.
                    doc.DrawClassList.AddRange(pc.DrawClasses);

                    // The using block disposes the dialog once ShowDialog returns.
                    using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                    {
                        // Only the ID given to the dialog changes: KOA128 is shown as KOA027F and
                        // KOB133 as KOB134, while the pages already loaded stay those of the
                        // original ID.
                        switch (id_)
                        {
                            case ID.KOA128:
                                id_ = ID.KOA027F;
                                break;
                            case ID.KOB133:
                                id_ = ID.KOB134;
                                break;
                        }

                        dlg.ID = id_;
                        dlg.Document = doc;
                        dlg.DataManager = this.DataManager;
                        dlg.MessageMan = this.MessageMan;
                        dlg.Option1 = false;
                        dlg.Option2 = this.IsOption2;
                        dlg.Option3 = false;
                        dlg.MainForm = this._mainForm;
                        dlg.ShowDialog();
                    }
            }
            catch (Exception ex)
            {
                // Wrapping the exception gives MessageShow its detail text.
                LambdaException lex = new LambdaException("",ex);
                MessageMan.MessageShow("M64", lex.GetExceptionDetailString());
            }
        }
        /// <summary>
        /// Opens PrintHakushiDialog modally with the current data manager and main form, with the
        /// same M64 error reporting as Preview.
        /// </summary>
        public void Hakushi()
        {
            try
            {
                using (PrintHakushiDialog dlg = new PrintHakushiDialog())
                {
                    dlg.DataManager = this.DataManager;
                    dlg.MainForm = this._mainForm;
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LambdaException lex = new LambdaException("", ex);
                MessageMan.MessageShow("M64", lex.GetExceptionDetailString());
            }
        }
        public void OCR(string key_)
        {
            try
            {
                // key_ reaches the dialog only through its constructor.
                using (PrintOCRDialog dlg = new PrintOCRDialog(key_))
                {
                    dlg.DataManager = this.DataManager;
                    dlg.MainForm = this._mainForm;
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LambdaException lex = new LambdaException("", ex);
                MessageMan.MessageShow("M64", lex.GetExceptionDetailString());
            }
        }

        /// <summary>
        /// Unknown IDs throw FormatException without the message box that the DataManager overload
        /// shows.
        /// </summary>
        public static PrintClass Load(string id_, DataSet ds_)
        {
            switch (id_)
            {
                case "DATLST":
                    return new PrintDATLST(id_, ds_);
                case "LOGLST":
                    return new PrintLOGLST(id_, ds_);
            }
            throw new FormatException();
        }


#region "static PrintClass"
        /// <summary>
        /// Each case returns a new print class built with the requested ID, so one class can serve
        /// several related forms; for example, all eight KZTMP IDs go to PrintKZTMP1.
        /// </summary>
        public static PrintClass Load(string id_, DataManager dm_)
        {
                switch (id_)
                {
                    case ID.KKIHON: 
                        return new PrintKKIHON(id_, dm_);
                    case ID.KZDAIS: 
                        return new PrintKZDAIS(id_, dm_);
                    case ID.KZTMP1:
                    case ID.KZTMP1_1:
                    case ID.KZTMP1_2:
                    case ID.KZTMP1_3:
                    case ID.KZTMP2:
                    case ID.KZTMP2_1:
                    case ID.KZTMP2_2:
                    case ID.KZTMP2_3:
                        return new PrintKZTMP1(id_, dm_);
                    case ID.KOA011:
                    case ID.KOA012:
                    case ID.KOA013:
                    case ID.KOA021:
                    case ID.KOA022:
                    case ID.KOA023:
                    case ID.KOA080:
                    case ID.KOA024:
                    case ID.KOA025:
                    case ID.KOA026:
                    case ID.KOA027:
                    case ID.KOA028:
                    case ID.KOA128:
                    case ID.KOA029:
                    case ID.KOP001:
                    case ID.KOP002:
                    case ID.KOP003:
                    case ID.KOP011:
                    case ID.KOP012:
                    case ID.KOP021:
                    case ID.KOP022:
                    case ID.KOA027F:
                    case ID.KOA028F:
                        return new PrintShinkoku(id_, dm_);
                    case ID.KOA210:
                    case ID.KOA211:
                    case ID.KOA212:
                    case ID.KOA213:
                    case ID.KOA214:
                        return new PrintKessan(id_, dm_);
                    case ID.KOA240:
                    case ID.KOA241:
                    case ID.KOA242:
                    case ID.KOA243:
                    case ID.KOA244:
                        return new PrintKessan(id_, dm_);
                    case ID.KOA220:
                    case ID.KOA221:
                    case ID.KOA222:
                    case ID.KOA223:
                    case ID.KOA224:
                        return new PrintKessan(id_, dm_);
                    case ID.KOA110:
                    case ID.KOA111:
                    case ID.KOA112:
                        return new PrintShushi(id_, dm_);
                    case ID.KOA120:
                    case ID.KOA121:
                    case ID.KOA122:
                        return new PrintShushi(id_, dm_);
                    case ID.KOA130:
                    case ID.KOA131:
                    case ID.KOA132:
                        return new PrintShushi(id_, dm_);
                    case ID.KOB060: 
                        return new PrintShotokuUchiwake(id_, dm_);
                    case ID.KOB560:
                        return new PrintIryohi(id_, dm_);
                    case ID.KOB050:
                        return new PrintZaisan(id_, dm_);
                    case ID.KOB010:
                        return new PrintHeikin(id_, dm_);
                    case ID.KOB100:
                        return new PrintShokenToshi(id_, dm_);
                    case ID.KOB130:
                    case ID.KOB131:
                    case ID.KOB132:
                    case ID.KOB133:
                    case ID.KOB134:
                        return new PrintJyutaku(id_, dm_);
                    case ID.KOB200:
                        return new PrintSeitoKifukin(id_, dm_);
                    case ID.KOB920:
                        return new PrintNpoHojinKifukin(id_, dm_);
                    case ID.KOB930:
                        return new PrintKoekiShadanHojinKifukin(id_, dm_);
                    case ID.KOS021:
                    case ID.KOS022:
                        return new PrintZatsusonshitsuKeisansho(id_, dm_);
                    case ID.KOC080:
                    case ID.KOC081:                    
                    case ID.KOC082:
                        return new PrintKabushiki(id_, dm_);
                    case ID.KOA090: 
                    case ID.KOA091:
                        return new PrintKabushikiFuhyo(id_, dm_);
                    case ID.KOC110:                    
                    case ID.KOC111:
                    case ID.KOC112:
                        return new PrintKabushiki(id_, dm_);
                    case ID.KOA070: 
                    case ID.KOA071:
                        return new PrintKabushikiFuhyo(id_, dm_);
                    case ID.KOB550: 
                    case ID.KOA050: 
                    case ID.KOA055: 
                        return new PrintSakimonoTorihiki(id_, dm_);
                    case ID.KOC050:
                    case ID.KOC050_1:
                    case ID.KOC050_2:
                    case ID.KOC050_3:
                    case ID.KOC051:
                    case ID.KOC051_1:
                    case ID.KOC051_2:
                    case ID.KOC051_3:
                    case ID.KOC052:
                    case ID.KOC052_1:
                    case ID.KOC052_2:
                    case ID.KOC052_3:
                        return new PrintJyoto(id_, dm_);
                    case ID.KOC020:
                    case ID.KOC020_1:
                    case ID.KOC021:
                    case ID.KOC021_1:
                    case ID.KOC022:
                    case ID.KOC022_1:
                        return new PrintJyotoSogo(id_, dm_);
                    case ID.KOB071:
                    case ID.KOB072:
                    case ID.KOB073:
                    case ID.KOB074:
                        return new PrintKyuyoShotoku(id_, dm_);
                    case "DKIHON": return new PrintDKIHON(id_, dm_);
                    case ID.KOE010: return new PrintKOE010(id_, dm_);
                    case ID.KOE020: return new PrintKOE020(id_, dm_);
                    case ID.KOE030: return new PrintKOE030(id_, dm_);
                    case ID.KOE040: return new PrintKOE040(id_, dm_);
                    case ID.KOE050: return new PrintKOE050(id_, dm_);
                    case ID.KOE060: return new PrintKOE060(id_, dm_);
                    case ID.KOE070: return new PrintKOE070(id_, dm_);
                    case ID.KOE080: return new PrintKOE080(id_, dm_);
                    case ID.KOE090: return new PrintKOE090(id_, dm_);
                    case ID.KOE100: return new PrintKOE100(id_, dm_);
                    case ID.KOE999: return new PrintKOE999(id_, dm_);
                    case ID.TEA060:
                    case ID.TEA061:
                        return new PrintTEA060(id_, dm_);
                    case ID.KOF010: return new PrintKOF010(id_, dm_);
                    case ID.KOF020: return new PrintKOF020(id_, dm_);
                    case ID.KOF030:
                    case ID.KOF031:
                    case ID.KOF032:
                        return new PrintKOF030(id_, dm_);
                case ID.HSZ900:
                case ID.HSZ901:
                    return new PrintHSZ900(id_, dm_);
                // An unknown ID shows a message box titled with the ID before throwing, so callers
                // such as Preview and IsEnabled get both the box and the FormatException.
                default:
                        MessageBox.Show("帳票が存在しません。", id_, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        throw new FormatException();
                }
            }
#endregion


            /// <summary>
            /// Returns whether form ID_ can be printed. It finds the main-menu ID whose print class
            /// draws ID_ and requires that menu row to exist and be VISIBLE. It then loads the
            /// print class and looks for a DrawClass whose ID equals ID_.
            /// </summary>
            public static bool IsEnabled(string ID_, DataManager dm_)
            {
                string id;
                switch (ID_)
                {
                    // These IDs are drawn by the KOA011 print class, so the KOA011 menu entry
                    // decides.
                    case ID.KOP001:
                    case ID.KOP002:
                    case ID.KOP011:
                    case ID.KOP012:
                    case ID.KOP003:
                    case ID.KOA080:
                        id = ID.KOA011;
                        break;
                    // For these suffixed IDs the menu entry depends on field KKIHON_T_1_23_1: any
                    // nonzero value selects the KOA1xx entry, and zero selects the KOA2xx one.
                    case "KOA213_1":
                        if (!dm_[FN.KKIHON_T_1_23_1].I.Equals(0))
                        {
                            id = ID.KOA112;
                        }
                        else
                        {
                            id = ID.KOA213;
                        }
                        break;
                    case "KOA243_1":
                        if (!dm_[FN.KKIHON_T_1_23_1].I.Equals(0))
                        {
                            id = ID.KOA122;
                        }
                        else
                        {
                            id = ID.KOA243;
                        }
                        break;
                    case "KOA223_1":
                        if (!dm_[FN.KKIHON_T_1_23_1].I.Equals(0))
                        {
                            id = ID.KOA132;
                        }
                        else
                        {
                            id = ID.KOA223;
                        }
                        break;
                    case "KOA222_1":
                        if (!dm_[FN.KKIHON_T_1_23_1].I.Equals(0))
                        {
                            id = ID.KOA131;
                        }
                        else
                        {
                            id = ID.KOA222;
                        }
                        break;
                    case ID.KOB132:
                    case ID.KOB133:
                    case ID.KOB134:
                        id = ID.KOB131;
                        break;
                    case ID.KOA091:
                        id = ID.KOA090;
                        break;
                    case ID.KOA071:
                        id = ID.KOA070;
                        break;
                    // KOP021 and KOP022 are always enabled, with no menu or DrawClass check.
                    case ID.KOP021:
                    case ID.KOP022:
                        return true;
                    case ID.KOF031:
                    case ID.KOF032:
                        id = ID.KOF030;
                        break;
                    // TEA061 is decided by PrintTEA060.IsJiyo alone.
                    case ID.TEA061:
                        return PrintTEA060.IsJiyo(dm_);
                    case ID.KOB074:
                        id = ID.KOB073;
                        break;
                    case ID.HSZ901:
                        id = ID.HSZ900;
                        break;
                    default:
                        // Other IDs use their first six characters, so KOC050_1 checks the KOC050
                        // menu entry. ID_ must be at least six characters long, or Substring
                        // throws ArgumentOutOfRangeException.
                        id = ID_.Substring(0, 6);
                        break;
                }

                // Looks up the menu row by its ID column in the MainMenu table of dm_.T.
                DataRow[] dr = dm_.T.Tables[TD.MainMenu].Select(string.Format("ID = '{0}'", id));
                // A missing row or a false VISIBLE flag returns false without loading any print
                // class.
                if (dr.Length > 0 && (bool)dr[0]["VISIBLE"])
                {
                    // Loading uses the mapped menu ID but matching uses the original ID_. For
                    // KOB133 this loads PrintJyutaku for KOB131 and returns true if one of its
                    // DrawClasses has ID KOB133. A FormatException from Load for an unknown ID is
                    // not caught here.
                    PrintClass pc = PrintShotoku.Load(id, dm_);
                    foreach (DrawClass dc in pc.DrawClasses)
                    {
                        if (dc.ID.Equals(ID_))
                        {
                            return true;
                        }
                    }
                }
                // Also reached when the menu row is visible but no DrawClass has ID_.
                return false;
            }
    }
}
