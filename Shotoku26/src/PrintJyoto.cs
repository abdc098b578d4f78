/*
 * Prints a land-and-building transfer breakdown spread over several sheets, keyed by the first six
 * characters of the document id. The constructor names three known prefixes and registers four
 * DrawKOC050 objects: one for the prefix and one each for its _1, _2 and _3 variants. Each draw
 * attaches one zero-condition handler and two per-record handlers to DrawClass events, all reading
 * the DataManager passed in. The record handlers are added with += in sequence, so when the event
 * fires ZeirishiName runs before ApplyInjiSetting.
 */
using System.Drawing;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// 確定申告書（一般用）印刷クラスです。
	/// </summary>
	internal class PrintJyoto : PrintClass ,Hand.Fendevio.Lambda.Print.IPrintClass
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="id_">文書番号</param>
		/// <param name="dm_">計算システムデータマネージャ</param>
		public PrintJyoto(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
		{
			// Only the six-character prefix is matched, so ids with any suffix share one name. An
			// id shorter than six characters makes Substring throw, and a prefix outside the three
			// cases leaves DocumentName unchanged.
			switch (id_.Substring(0,6))
			{
				case "KOC050":
					base.DocumentName = "譲渡所得の内訳書【土地・建物用】非連動 その１";
					break;
				case "KOC051":
					base.DocumentName = "譲渡所得の内訳書【土地・建物用】非連動 その２";
					break;
				case "KOC052":
					base.DocumentName = "譲渡所得の内訳書【土地・建物用】非連動 その３";
					break;
			}
						
			// The four draws differ only in id suffix. Each still compares field tags against the
			// bare six-character prefix.
			drawClasses.Add(new DrawKOC050(id_.Substring(0,6), "ShotokuPrn26.dll", dm_));
            drawClasses.Add(new DrawKOC050(id_.Substring(0, 6)+"_1", "ShotokuPrn26.dll", dm_));
            drawClasses.Add(new DrawKOC050(id_.Substring(0, 6) + "_2", "ShotokuPrn26.dll", dm_));
            drawClasses.Add(new DrawKOC050(id_.Substring(0, 6) + "_3", "ShotokuPrn26.dll", dm_));
      	}
		/// <summary>
		/// 「月」や「日」がゼロの時印刷しないクラスです。
		/// </summary>
		public class DrawKOC050 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
		{
			public DrawKOC050(string id_,string printdll_,Hand.Fendevio.Lambda.DataManager dm_):base(id_, printdll_, dm_)
			{
				this.onJyokenZero+=new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(this.Zero);
				this.onProcessData+=new Hand.Fendevio.Lambda.Print.DrawClass.ProcessData(this.ZeirishiName);	//税理士の住所・氏名を設定
				this.onProcessData+=new Hand.Fendevio.Lambda.Print.DrawClass.ProcessData(this.ApplyInjiSetting);	//印字順設定に伴うフィールド制御
			}
			/// <summary>
			/// Returns true only for fields whose tag equals this draw's six-character prefix and
			/// whose elements fall in the listed cases; every other field yields false. For element
			/// 1 of 10 with element 2 of 6, 9, 10 or 12, it adds three values sharing the field's
			/// element 3. With tag KOC050 and element 3 of 2 it adds KOC050_T_10_6_2,
			/// KOC050_T_10_8_2 and KOC050_T_10_9_2 and tests the sum against zero.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_,Hand.Fendevio.Lambda.DataManager dm_,int recno_)
			{
                if (fieldname_.タグ名.Equals(base.ID.Substring(0, 6)))
                {
                    switch (fieldname_.要素１)
                    {
                        case "10":
                            switch (fieldname_.要素２)
                            {
                                case "6":
                                case "9":
                                case "10":
                                case "12":
                                    // Keys are upper-cased before lookup, so lower-case parts
                                    // still reach the stored name.
                                    return dm_[string.Format("{0}_T_10_6_{1}", fieldname_.タグ名 , fieldname_.要素３).ToUpper()].C
                                            + dm_[string.Format("{0}_T_10_8_{1}", fieldname_.タグ名, fieldname_.要素３).ToUpper()].C
                                            + dm_[string.Format("{0}_T_10_9_{1}", fieldname_.タグ名, fieldname_.要素３).ToUpper()].C != decimal.Zero;
                            }
                            break;
                        case "13":
                        case "14":
                            switch (fieldname_.要素２)
                            {
                                case "4":
                                case "5":
                                case "6":
                                    // For elements 13 and 14 only element 3 of 3 counts. For
                                    // example, field KOC050_T_14_6_3 tests KOC050_T_14_4_3 plus
                                    // KOC050_T_14_5_3.
                                    if (fieldname_.要素３.Equals("3"))
                                    {
                                        return dm_[string.Format("{0}_T_{1}_4_3", fieldname_.タグ名,fieldname_.要素１).ToUpper()].C
                                            + dm_[string.Format("{0}_T_{1}_5_3", fieldname_.タグ名, fieldname_.要素１).ToUpper()].C != decimal.Zero;
                                    }
                                    break;
                            }
                            break;
                    }
                }

                return false;
			}
			private void ZeirishiName(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_)
			{
				switch (outrec_.FieldName.ToString())
				{
                    case "KZKIHO_T_1_1_4":
                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_3"].S))
                        {
                            outrec_.Position.LineAlignment = System.Drawing.StringAlignment.Near;
                        }
                        break;
                    case "KZKIHO_T_1_1_5":
                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_3"].S))
                        {
                            outrec_.Position.LineAlignment = System.Drawing.StringAlignment.Near;
                        }

                        if (string.IsNullOrEmpty(base.DataManager["KZKIHO_T_1_1_4"].S))
                        {
                            // RectangleF is a struct, so the range is rebuilt whole: X moves left
                            // by 10 while Y, width and height stay.
                            outrec_.Range = new RectangleF(outrec_.Range.X - 10, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                        }

                        break;
				}
			}
			/// <summary>
			/// Hides an accountant field when its matching KOF003 setting is 0: field 3 follows
			/// KOF003_T_1_1_1, fields 6 to 8 follow _1_1_3, and fields 4 and 5 follow _1_1_2. A
			/// non-zero setting leaves IsPrint as it was.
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
					case "KZKIHO_T_1_1_6":
					case "KZKIHO_T_1_1_7":
					case "KZKIHO_T_1_1_8":
						if(base.DataManager["KOF003_T_1_1_3"].I.Equals(0))
						{
							outrec_.IsPrint = false;
						}
						break;
                    case "KZKIHO_T_1_1_4":
                    case "KZKIHO_T_1_1_5":
                        if (base.DataManager["KOF003_T_1_1_2"].I.Equals(0))
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
				}
			}
		}
	}
}
