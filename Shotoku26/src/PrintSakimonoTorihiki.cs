/*
 * Prints futures-trading and related miscellaneous-income statements. The constructor matches the
 * whole id and adds one draw object for KOB550, KOA050 or KOA055, and none for any other id.
 * DrawKOB550 loads detail rows from a DataTable named by the prefix plus "1", sorts them by
 * VIEWIDX and sets the page count from three rows per page; its zero-condition handler indexes
 * those rows by record number. DrawKOA050 and DrawKOA055 share the same address substitution and
 * nearly the same zero-condition table over KOA050 keys, with KOA055 adding two fields.
 */
using System.Data;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// 先物取引に係る雑所得印刷クラスです。
	/// </summary>
	internal class PrintSakimonoTorihiki : PrintClass,Hand.Fendevio.Lambda.Print.IPrintClass
	{
		public PrintSakimonoTorihiki(string id_, Hand.Fendevio.Lambda.DataManager dm_):base(id_, dm_)
		{
			// The id is matched whole rather than by six-character prefix, so a suffixed id adds
			// no draw.
			switch (id_)
			{
                case "KOB550":
					drawClasses.Add(new DrawKOB550(id_, "ShotokuPrn26.dll", dm_));
					break;
				case "KOA050":
					drawClasses.Add(new DrawKOA050(id_, "ShotokuPrn26.dll", dm_));
					break;
				case "KOA055":
					drawClasses.Add(new DrawKOA055(id_, "ShotokuPrn26.dll", dm_));
					break;
			}
		}
		/// <summary>
        /// (4) 先物取引に係る雑所得の金額の計算明細書
		/// <para>条件によって印字するか否かを判断するクラスです。</para>
		/// </summary>
		public class DrawKOB550 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
		{
			/// <summary>
			/// Detail rows per page; used only for the page count.
			/// </summary>
			private int _rowsPerPage = 3;
			private int _RowsCount = 0;
			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="dm_"></param>
			public DrawKOB550(string id_,string printdll_,Hand.Fendevio.Lambda.DataManager dm_):base(id_,printdll_,dm_)
			{
				this.onJyokenZero+=new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(this.Zero);

				// For example, id KOB550 gives table KOB5501. A missing table makes Tables[name]
				// return null, and the Select call then throws.
				string tableName = id_.Substring(0, 6) + "1";
                
				// A jagged array with one slot holds the single detail table; Zero reads slot 0 by
				// record number.
				base.DataRows = new DataRow[1][];
				// The empty filter selects every row, sorted by VIEWIDX.
				base.DataRows[0] = dm_.T.Tables[tableName].Select(string.Empty, "VIEWIDX");
				_RowsCount = PrintUtility.RecordCount(dm_.T.Tables[tableName], string.Empty);
                if (_RowsCount > 0)
                {
                    // Integer ceiling division: 7 rows give (7 + 2) / 3 = 3 pages. With no rows,
                    // MaxPageNo keeps its base value.
                    base.MaxPageNo = (_RowsCount + (_rowsPerPage - 1)) / _rowsPerPage;
                }
			}
			/// <summary>
			/// Detail fields are checked by column against the row at recno_, and other fields by
			/// full name; anything unlisted yields false.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_,Hand.Fendevio.Lambda.DataManager dm_,int recno_)
			{
				if(fieldname_._データ種類.Equals(Hand.Fendevio.Lambda.Print.DataKind.明細))
				{
					switch (fieldname_.Column)
					{
						case "C19":
							// Both columns are unboxed as decimal, so a DBNull or a differently
							// typed value throws InvalidCastException. recno_ must lie within the
							// selected rows.
							return (decimal)base.DataRows[0][recno_]["C11"] + (decimal)base.DataRows[0][recno_]["C18"] != decimal.Zero;
					}
				}
				else
				{
					switch (fieldname_.ToString())
					{
						case "KOB550_T_2_2_12":
							return dm_["KOB550_T_2_2_4"].C + dm_["KOB550_T_2_2_11"].C != decimal.Zero;							
					}
				}
				return false;
			}
		}

		/// <summary>
		/// （雑所得） 暗号資産の譲渡による所得用@ 
		/// <para>条件によって印字するか否かを判断するクラスです。</para>
		/// </summary>
		public class DrawKOA050 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
		{
			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="dm_"></param>
			public DrawKOA050(string id_,string printdll_,Hand.Fendevio.Lambda.DataManager dm_):base(id_,printdll_,dm_)
			{
				this.onJudgeJyoken+=new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(this.JyokenPrint);
				this.onJyokenZero+=new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}
			/// <summary>
			/// When the address in X_NOZEISHAADR differs from KKIHON_T_1_5_1, the field prints both
			/// on two lines with the second justified. When they match, the existing text stays.
			/// </summary>
			private void JyokenPrint(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_,Hand.Fendevio.Lambda.DataManager dm_,int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "X_NOZEISHAADR":
						if (dm_["X_NOZEISHAADR"].S != dm_["KKIHON_T_1_5_1"].S)
						{
							outrec_.Text = new string[2];
							outrec_.Text[0] = dm_["X_NOZEISHAADR"].S;
							outrec_.Text[1] = dm_["KKIHON_T_1_5_1"].S;
							// IsJustify must already have at least two entries.
							outrec_.IsJustify[1] = true;
						}
						break;
				}
			}
			/// <summary>
			/// Several cases gate one value on another. For example, KOA050_T_2_2_1 is true only if
			/// KOA050_T_1_1_1 and KOA050_T_2_1_1 are both non-zero; when the first is zero it
			/// breaks out to false.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "KOA050_T_2_2_1":	//(1)取引年月日  年
						if (dm_["KOA050_T_1_1_1"].C != decimal.Zero)
						{
							return dm_["KOA050_T_2_1_1"].C != decimal.Zero;
						}
						break;

					case "KOA050_T_2_4_1":	//(2)相手方との関係   親族に対する印字条件

						return dm_["KOA050_T_1_1_1"].C != decimal.Zero;

					case "KOA050_T_2_2_2":	//(1)取引年月日  月

						if (dm_["KOA050_T_2_4_1"].C != decimal.Zero)
						{
							return dm_["KOA050_T_2_1_2"].C != decimal.Zero;
						}
						break;

					case "KOA050_T_2_3_2":	//(3)年　　　月  年　　　月	
						return dm_["KOA050_T_2_1_2"].C != decimal.Zero;
						
					case "KOA050_T_2_4_2":	//(2)相手方との関係   親族に対する印字条件

						return dm_["KOA050_T_2_4_1"].C != decimal.Zero;
						
					case "KOA050_T_2_2_3":	//(1)取引年月日  日

						if (dm_["KOA050_T_2_4_2"].C != decimal.Zero)
						{
							return dm_["KOA050_T_2_1_3"].C != decimal.Zero;
						}
						break;
						
					case "KOA050_T_2_3_3":	//(3)年　　　月    所得の生じた

						return dm_["KOA050_T_2_1_3"].C != decimal.Zero;
						
					case "KOA050_T_2_4_3":	//(2)相手方との関係   親族に対する印字条件

						return dm_["KOA050_T_2_4_2"].C != decimal.Zero;

					case "KOA050_T_4_1_1":	//(7) 株式等に係る
						return dm_["KOA050_T_2_4_3"].C != decimal.Zero;
						
					case "KOA050_T_3_3_1":
						return dm_["KOA050_T_3_1_1"].C != decimal.Zero;
						
					case "KOA050_T_3_3_2":
						return dm_["KOA050_T_3_1_2"].C != decimal.Zero;
						
					case "KOA050_T_3_3_3":
						return dm_["KOA050_T_3_1_3"].C != decimal.Zero;
						
					case "KOA050_T_4_1_3":
					case "KOA050_T_4_1_4":
						// Uses >= rather than !=, so zero and positive values give true and only a
						// negative value gives false.
						return dm_["KOA050_T_1_1_1"].C >= decimal.Zero;	//分離譲渡を含まない譲渡所得. 雑所得
				}

				return false;
			}
		}

		/// <summary>
		/// （雑所得） 暗号資産の譲渡による所得用A
		/// <para>条件によって印字するか否かを判断するクラスです。</para>
		/// </summary>
		public class DrawKOA055 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
		{
			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="dm_"></param>
			public DrawKOA055(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, printdll_, dm_)
			{
				this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(this.JyokenPrint);
				this.onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}
			/// <summary>
			/// Same address rule as DrawKOA050: two lines, second justified, only when the two
			/// stored addresses differ.
			/// </summary>
			private void JyokenPrint(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "X_NOZEISHAADR":
						if (dm_["X_NOZEISHAADR"].S != dm_["KKIHON_T_1_5_1"].S)
						{
							outrec_.Text = new string[2];
							outrec_.Text[0] = dm_["X_NOZEISHAADR"].S;
							outrec_.Text[1] = dm_["KKIHON_T_1_5_1"].S;
							outrec_.IsJustify[1] = true;
						}
						break;
				}
			}
			/// <summary>
			/// Same KOA050 keys and gating as DrawKOA050, plus KOA050_T_3_3_11 and _3_3_12. Each of
			/// these two is true when the matching _3_1_ value is non-zero.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "KOA050_T_2_2_1":	//(1)取引年月日  年
						if (dm_["KOA050_T_1_1_1"].C != decimal.Zero)
						{
							return dm_["KOA050_T_2_1_1"].C != decimal.Zero;
						}
						break;

					case "KOA050_T_2_4_1":	//(2)相手方との関係   親族に対する印字条件

						return dm_["KOA050_T_1_1_1"].C != decimal.Zero;

					case "KOA050_T_2_2_2":	//(1)取引年月日  月

						if (dm_["KOA050_T_2_4_1"].C != decimal.Zero)
						{
							return dm_["KOA050_T_2_1_2"].C != decimal.Zero;
						}
						break;

					case "KOA050_T_2_3_2":	//(3)年　　　月  年　　　月	
						return dm_["KOA050_T_2_1_2"].C != decimal.Zero;
						
					case "KOA050_T_2_4_2":	//(2)相手方との関係   親族に対する印字条件

						return dm_["KOA050_T_2_4_1"].C != decimal.Zero;
						
					case "KOA050_T_2_2_3":	//(1)取引年月日  日

						if (dm_["KOA050_T_2_4_2"].C != decimal.Zero)
						{
							return dm_["KOA050_T_2_1_3"].C != decimal.Zero;
						}
						break;
						
					case "KOA050_T_2_3_3":	//(3)年　　　月    所得の生じた

						return dm_["KOA050_T_2_1_3"].C != decimal.Zero;
						
					case "KOA050_T_2_4_3":	//(2)相手方との関係   親族に対する印字条件

						return dm_["KOA050_T_2_4_2"].C != decimal.Zero;

					case "KOA050_T_3_3_11":
						return dm_["KOA050_T_3_1_11"].C != decimal.Zero;

					case "KOA050_T_3_3_12":
						return dm_["KOA050_T_3_1_12"].C != decimal.Zero;

					case "KOA050_T_3_3_1":
						return dm_["KOA050_T_3_1_1"].C != decimal.Zero;
						
					case "KOA050_T_3_3_2":
						return dm_["KOA050_T_3_1_2"].C != decimal.Zero;
						
					case "KOA050_T_3_3_3":
						return dm_["KOA050_T_3_1_3"].C != decimal.Zero;

					case "KOA050_T_4_1_1":	//(7) 株式等に係る
						return dm_["KOA050_T_2_4_3"].C != decimal.Zero;
						
					case "KOA050_T_4_1_3":
					case "KOA050_T_4_1_4":
						return dm_["KOA050_T_1_1_1"].C >= decimal.Zero;	//分離譲渡を含まない譲渡所得. 雑所得
				}

				return false;
			}
		}
	}
}
