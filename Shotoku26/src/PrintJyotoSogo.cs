/*
 * Prints a general-transfer breakdown. The constructor names three six-character prefixes and
 * registers two DrawKOC020 objects, one for the prefix and one with an _1 suffix. Each draw
 * attaches three handlers, all reading the same DataManager: a zero-condition handler, a per-field
 * judge that decides visibility from the condition's 個別判定要素, and a per-record handler that hides
 * accountant fields according to KOF003 settings.
 */
using Hand.Fendevio.Lambda.Print;


namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// 総合譲渡内訳書印刷クラスです。
	/// </summary>
	internal class PrintJyotoSogo : PrintClass,Hand.Fendevio.Lambda.Print.IPrintClass
	{
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id_">文書ＩＤ</param>
        /// <param name="dm_">データマネージャ</param>
		public PrintJyotoSogo(string id_, Hand.Fendevio.Lambda.DataManager dm_):base(id_, dm_)
		{
			switch (id_.Substring(0,6))
			{
                    case "KOC020":
					base.DocumentName = "譲渡所得の内訳書【総合譲渡用】 非連動 その１";
					break;
				case "KOC021":
					base.DocumentName = "譲渡所得の内訳書【総合譲渡用】 非連動 その２";
					break;
				case "KOC022":
					base.DocumentName = "譲渡所得の内訳書【総合譲渡用】 非連動 その３";
                    break;
			}
			
			drawClasses.Add(new DrawKOC020(id_.Substring(0,6)		, "ShotokuPrn26.dll", dm_));
            drawClasses.Add(new DrawKOC020(id_.Substring(0, 6) + "_1"		, "ShotokuPrn26.dll", dm_));
		}
		/// <summary>
		/// 総合譲渡内訳書の印字条件設定、印刷4/23以降は「月」や「日」がゼロの時印刷しないクラスです。
		/// </summary>
		public class DrawKOC020 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
		{
            /// <summary>
            /// コンストラクタです。
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
			public DrawKOC020(string id_,string printdll_,Hand.Fendevio.Lambda.DataManager dm_):base(id_,printdll_,dm_)
			{
				this.onJyokenZero+=new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(this.Zero);

				this.onJudgeJyoken+=new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(this.JyokenPrint);	//Ｘ__ 判定条件
				this.onProcessData+=new Hand.Fendevio.Lambda.Print.DrawClass.ProcessData(this.ApplyInjiSetting);	//印字順設定に伴うフィールド制御
			}
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_,Hand.Fendevio.Lambda.DataManager dm_,int recno_)
			{
				// Builds the key from elements 1 and 2 only; for example, elements 4 and 7 give
				// "_T_4_7_". The tag is not checked, so any tag with these elements matches.
				string key = string.Format("_T_{0}_{1}_", fieldname_.要素１ , fieldname_.要素２);
				switch (key)
				{
					case "_T_4_5_":	//(7) 他の各月に取得した資産に譲渡 取得/譲渡          暦日数

					case "_T_4_7_":	//(7) 他の各月に取得した資産に譲渡 取得/譲渡          日数
					case "_T_4_8_":	//(7) 他の各月に取得した資産に譲渡 譲渡

					case "_T_4_10_"://(7) 他の各月に取得した資産に譲渡 上記譲渡資産
											// The four row-4 cases share one test. The values at
											// element 2 of 5 and 7, with the field's element 3,
											// are added and compared to zero; keys keep the tag's
											// case unchanged.
											return dm_[string.Format("{0}_T_4_5_{1}", fieldname_.タグ名, fieldname_.要素３)].C
												 + dm_[string.Format("{0}_T_4_7_{1}", fieldname_.タグ名, fieldname_.要素３)].C != decimal.Zero;
					case "_T_6_4_":	//(9) 取得費 上記「1」以外の土地の取得/譲渡	取得価格以外のもの(設備費等)

					case "_T_6_7_":	//(9) 取得費 上記「1」以外の土地の取得/譲渡	経費の額及びその算出方(その他)
					case "_T_6_8_":
					case "_T_6_10_":
											// The row-6 cases work the same way, adding the values
											// at element 2 of 4 and 7.
											return dm_[string.Format("{0}_T_6_4_{1}", fieldname_.タグ名, fieldname_.要素３)].C
												 + dm_[string.Format("{0}_T_6_7_{1}", fieldname_.タグ名,  fieldname_.要素３)].C != decimal.Zero;
				}
				return false;
			}
			private void JyokenPrint(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_,Hand.Fendevio.Lambda.DataManager dm_,int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
                        case "KKIHON_T_1_7_2"://（７）電話番号

							// Prints the hyphen only when at least one of the three phone parts is
							// non-empty. Other condition values leave IsPrint untouched.
							if(outrec_.Jyoken.個別判定要素=="ハイフン")
							{                                
								outrec_.IsPrint=dm_["KKIHON_T_1_7_1"].S!="" || dm_["KKIHON_T_1_7_2"].S!="" || dm_["KKIHON_T_1_7_3"].S!="";								
							}
								break;
						case "KZKIHO_T_1_1_5"://（11）税理士又は税務代理士（署名押印又は記名押印）
							// The 入力あり branch and the else branch are complements. One prints when
							// field 3 or field 4 has text; the other prints only when both are
							// empty.
							if(outrec_.Jyoken.個別判定要素=="入力あり")
							{
								outrec_.IsPrint=dm_["KZKIHO_T_1_1_3"].S!="" || dm_["KZKIHO_T_1_1_4"].S!="";
							}
							else
							{
								outrec_.IsPrint=dm_["KZKIHO_T_1_1_3"].S =="" && dm_["KZKIHO_T_1_1_4"].S=="";
							}
							break;

						case "KZKIHO_T_1_1_6"://（11）税理士又は税務代理士（電話番号）
							
							// Same rule for the second phone number: the hyphen prints only if any
							// of fields 6, 7 or 8 has text.
							if(outrec_.Jyoken.個別判定要素=="ハイフン")
							{
								outrec_.IsPrint=dm_["KZKIHO_T_1_1_6"].S!="" || dm_["KZKIHO_T_1_1_7"].S!="" || dm_["KZKIHO_T_1_1_8"].S!="";
							}

							break;
					}
			}
			/// <summary>
			/// A zero in KOF003_T_1_1_1 hides field 3, a zero in _1_1_2 hides fields 4 and 5, and a
			/// zero in _1_1_3 hides fields 6 to 8. A non-zero setting leaves IsPrint as earlier
			/// handlers left it.
			/// </summary>
			private void ApplyInjiSetting(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "KZKIHO_T_1_1_3":
                        if (base.DataManager["KOF003_T_1_1_1"].I.Equals(0))
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
					case "KZKIHO_T_1_1_4":
					case "KZKIHO_T_1_1_5":
						if(base.DataManager["KOF003_T_1_1_2"].I.Equals(0))
						{
							outrec_.IsPrint = false;
						}
						break;
					case "KZKIHO_T_1_1_6":
					case "KZKIHO_T_1_1_7":
					case "KZKIHO_T_1_1_8":
						if(base.DataManager["KOF003_T_1_1_3"].I.Equals(0))
						{
							outrec_.IsPrint = false;
						}
						break;

				}
			}

		}
	}
}
