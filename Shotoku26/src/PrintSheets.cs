/*
 * Maps each printable form to a document name and an ordered list of sheet IDs, each added as a
 * DrawClass over ShotokuPrn26.dll. PrintSheets takes its first argument as the ID whose MainMenu
 * CAPTION names the document, falling back to the ID text itself. Every remaining argument becomes
 * one DrawClass, in order. Each subclass only chooses that argument list: fixed, derived from id_,
 * or extended from the data, as PrintTEA060 does.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// 帳票IDを並べるだけの印刷クラスです。set_[0] は文書名をとる帳票メニューのID（メニューに無ければそのまま文書名）、
	/// set_[1..] は印刷順の帳票IDです。
	/// </summary>
	internal class PrintSheets : PrintClass, IPrintClass
	{
		public PrintSheets(string id_, DataManager dm_, params string[] set_) : base(id_, dm_)
		{
			// Any set_[0] with no MainMenu row becomes the document name exactly as written.
			base.DocumentName = MenuCaption(dm_, set_[0]) ?? set_[0];
			// Starts at 1 because set_[0] only names the document; it is printed only when
			// repeated, as in (KKIHON, KKIHON).
			for (int i = 1; i < set_.Length; i++)
			{
				drawClasses.Add(new DrawClass(set_[i], "ShotokuPrn26.dll", dm_));
			}
		}

		/// <summary>
		/// 帳票メニューの名称です。メニューに無いIDは null です。
		/// </summary>
		internal static string MenuCaption(DataManager dm_, string id_)
		{
			DataTable t = dm_.T.Tables[TD.MainMenu];
			// A missing MainMenu table gives an empty row array, so the result is null rather than
			// an exception; if several rows match, the first CAPTION wins.
			DataRow[] dr = t == null ? new DataRow[0] : t.Select(string.Format("ID = '{0}'", id_));
			return dr.Length > 0 ? dr[0]["CAPTION"].ToString() : null;
		}
	}

	internal class PrintKKIHON : PrintSheets
	{
		public PrintKKIHON(string id_, DataManager dm_) : base(id_, dm_, ID.KKIHON, ID.KKIHON) { }
	}

	internal class PrintKZDAIS : PrintSheets
	{
		public PrintKZDAIS(string id_, DataManager dm_) : base(id_, dm_, ID.KZDAIS, ID.KZDAIS) { }
	}

	/// <summary>
	/// 税理士法第33条の2の添付書面（KZTMP1・KZTMP2）。タブの番号が付いたIDでも４枚とも印刷します。
	/// </summary>
	internal class PrintKZTMP1 : PrintSheets
	{
		/// <summary>
		/// Only the first six characters of id_ are used. "KZTMP2_3" yields KZTMP2, KZTMP2_1,
		/// KZTMP2_2 and KZTMP2_3 under KZTMP2's caption. An id_ shorter than six characters throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public PrintKZTMP1(string id_, DataManager dm_)
			: base(id_, dm_, id_.Substring(0, 6), id_.Substring(0, 6), id_.Substring(0, 6) + "_1", id_.Substring(0, 6) + "_2", id_.Substring(0, 6) + "_3") { }
	}

	/// <summary>
	/// 申告書。第一表（申告書A）には控用などの帳票（KOP001～KOP012）と付表 KOA080 が、第四表には KOA027F・KOA028F が付きます
	/// （PrintShotoku.IsEnabled の対応と同じ）。
	/// </summary>
	internal class PrintShinkoku : PrintSheets
	{
		public PrintShinkoku(string id_, DataManager dm_) : base(id_, dm_, Set(id_)) { }

		private static string[] Set(string id_)
		{
			// Any ID in a group selects the whole group: KOP002 takes its name from KOA011 and
			// prints KOA011, KOP001, KOP002, KOP003, KOP011, KOP012 and KOA080 in that order.
			switch (id_)
			{
				case ID.KOA011:
				case ID.KOP001:
				case ID.KOP002:
				case ID.KOP003:
				case ID.KOP011:
				case ID.KOP012:
				case ID.KOA080:
					return new string[] { ID.KOA011, ID.KOA011, ID.KOP001, ID.KOP002, ID.KOP003, ID.KOP011, ID.KOP012, ID.KOA080 };
				case ID.KOA027:
				case ID.KOA027F:
					return new string[] { ID.KOA027, ID.KOA027, ID.KOA027F };
				case ID.KOA028:
				case ID.KOA028F:
					return new string[] { ID.KOA028, ID.KOA028, ID.KOA028F };
				case ID.KOP021:
				case ID.KOP022:
					// The name entry here is a literal word rather than an ID constant; it is
					// still looked up in MainMenu and used as written when no row matches.
					return new string[] { "申告書", ID.KOP021, ID.KOP022 };
			}
			// Any other ID prints only itself, named by its own caption.
			return new string[] { id_, id_ };
		}
	}

	/// <summary>
	/// 青色申告決算書（一般・農業・不動産）の各頁。三頁などの次の _1 の帳票は収支内訳書と共通です。
	/// </summary>
	internal class PrintKessan : PrintSheets
	{
		public PrintKessan(string id_, DataManager dm_) : base(id_, dm_, Set(id_)) { }

		private static string[] Set(string id_)
		{
			// The first five characters pick the group, so every KOA24x ID prints the full set;
			// anything other than KOA24 or KOA22 falls to the KOA21x set.
			switch (id_.Substring(0, 5))
			{
				case "KOA24":
					// KOA240 only names the document and is not in the sheet list; KOA243_1 comes
					// right after KOA243.
					return new string[] { ID.KOA240, ID.KOA241, ID.KOA242, ID.KOA243, "KOA243_1", ID.KOA244 };
				case "KOA22":
					return new string[] { ID.KOA220, ID.KOA221, ID.KOA222, "KOA222_1", ID.KOA223, "KOA223_1", ID.KOA224 };
			}
			return new string[] { ID.KOA210, ID.KOA211, ID.KOA212, ID.KOA213, "KOA213_1", ID.KOA214 };
		}
	}

	/// <summary>
	/// 収支内訳書（一般・農業・不動産）。白色では決算書と共通の _1 の帳票もこちらで印刷します。
	/// </summary>
	internal class PrintShushi : PrintSheets
	{
		public PrintShushi(string id_, DataManager dm_) : base(id_, dm_, Set(id_)) { }

		private static string[] Set(string id_)
		{
			// The _1 sheets are the same IDs used by the KOA24x, KOA22x and KOA21x sets in
			// PrintKessan, so they appear in both documents.
			switch (id_.Substring(0, 5))
			{
				case "KOA12":
					return new string[] { ID.KOA120, ID.KOA121, ID.KOA122, "KOA243_1" };
				case "KOA13":
					return new string[] { ID.KOA130, ID.KOA131, "KOA222_1", ID.KOA132, "KOA223_1" };
			}
			return new string[] { ID.KOA110, ID.KOA111, ID.KOA112, "KOA213_1" };
		}
	}

	internal class PrintShotokuUchiwake : PrintSheets
	{
		public PrintShotokuUchiwake(string id_, DataManager dm_) : base(id_, dm_, ID.KOB060, ID.KOB060) { }
	}

	internal class PrintIryohi : PrintSheets
	{
		public PrintIryohi(string id_, DataManager dm_) : base(id_, dm_, ID.KOB560, ID.KOB560) { }
	}

	internal class PrintZaisan : PrintSheets
	{
		public PrintZaisan(string id_, DataManager dm_) : base(id_, dm_, ID.KOB050, ID.KOB050) { }
	}

	internal class PrintHeikin : PrintSheets
	{
		public PrintHeikin(string id_, DataManager dm_) : base(id_, dm_, ID.KOB010, ID.KOB010) { }
	}

	internal class PrintJyutaku : PrintSheets
	{
		/// <summary>
		/// KOB130 is only the name source; the sheets are KOB131 to KOB134.
		/// </summary>
		public PrintJyutaku(string id_, DataManager dm_) : base(id_, dm_, ID.KOB130, ID.KOB131, ID.KOB132, ID.KOB133, ID.KOB134) { }
	}

	internal class PrintSeitoKifukin : PrintSheets
	{
		public PrintSeitoKifukin(string id_, DataManager dm_) : base(id_, dm_, ID.KOB200, ID.KOB200) { }
	}

	internal class PrintNpoHojinKifukin : PrintSheets
	{
		public PrintNpoHojinKifukin(string id_, DataManager dm_) : base(id_, dm_, ID.KOB920, ID.KOB920) { }
	}

	internal class PrintKoekiShadanHojinKifukin : PrintSheets
	{
		public PrintKoekiShadanHojinKifukin(string id_, DataManager dm_) : base(id_, dm_, ID.KOB930, ID.KOB930) { }
	}

	internal class PrintKyuyoShotoku : PrintSheets
	{
		/// <summary>
		/// "KOB070" has no ID constant and is only the name source; KOB071 to KOB074 are the
		/// sheets.
		/// </summary>
		public PrintKyuyoShotoku(string id_, DataManager dm_) : base(id_, dm_, "KOB070", ID.KOB071, ID.KOB072, ID.KOB073, ID.KOB074) { }
	}

	internal class PrintDKIHON : PrintSheets
	{
		public PrintDKIHON(string id_, DataManager dm_) : base(id_, dm_, "DKIHON", "DKIHON") { }
	}

	// 電子申告用明細（KOE010～KOE100）と添付書類送付書（KOE999）は１枚ずつです。
	internal class PrintKOE010 : PrintSheets { public PrintKOE010(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	/// <summary>
	/// Each of these prints whatever id_ it receives, under that ID's caption.
	/// </summary>
	internal class PrintKOE020 : PrintSheets { public PrintKOE020(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE030 : PrintSheets { public PrintKOE030(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE040 : PrintSheets { public PrintKOE040(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE050 : PrintSheets { public PrintKOE050(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE060 : PrintSheets { public PrintKOE060(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE070 : PrintSheets { public PrintKOE070(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE080 : PrintSheets { public PrintKOE080(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE090 : PrintSheets { public PrintKOE090(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE100 : PrintSheets { public PrintKOE100(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }
	internal class PrintKOE999 : PrintSheets { public PrintKOE999(string id_, DataManager dm_) : base(id_, dm_, id_, id_) { } }

	/// <summary>
	/// 記載事項の明細。１枚目に入りきらない行に入力があれば次葉 TEA061 を付けます。
	/// </summary>
	internal class PrintTEA060 : PrintSheets
	{
		/// <summary>１枚目の行数（全52行の前半）。残りは次葉に印刷します。</summary>
		private const int RowsOfFirstSheet = 26;

		public PrintTEA060(string id_, DataManager dm_) : base(id_, dm_, ID.TEA060, ID.TEA060)
		{
			// The base constructor has already added TEA060, so TEA061 is always placed after it.
			if (IsJiyo(dm_))
			{
				drawClasses.Add(new DrawClass(ID.TEA061, "ShotokuPrn26.dll", dm_));
			}
		}

		/// <summary>
		/// 次葉が要るか（１枚目の後の行のどれかに入力がある）。
		/// </summary>
		public static bool IsJiyo(DataManager dm_)
		{
			// Scans from row 27 through the last row ShotokuUtility reports for TEA060 and stops
			// at the first non-empty field; if that last row is 26 or less, the loop never runs
			// and the result is false.
			for (int row = RowsOfFirstSheet + 1; row <= ShotokuUtility.GetLastElm3(ID.TEA060); row++)
			{
				foreach (string field in ShotokuUtility.GetRowFieldNo(ID.TEA060, row))
				{
					if (!string.IsNullOrEmpty(dm_[field].S))
					{
						return true;
					}
				}
			}
			return false;
		}
	}

	internal class PrintKOF010 : PrintSheets
	{
		public PrintKOF010(string id_, DataManager dm_) : base(id_, dm_, ID.KOF010, ID.KOF010) { }
	}

	internal class PrintKOF020 : PrintSheets
	{
		public PrintKOF020(string id_, DataManager dm_) : base(id_, dm_, ID.KOF020, ID.KOF020) { }
	}

	internal class PrintKOF030 : PrintSheets
	{
		/// <summary>
		/// KOF030 is both the name source and the first sheet, followed by KOF031 and KOF032.
		/// </summary>
		public PrintKOF030(string id_, DataManager dm_) : base(id_, dm_, ID.KOF030, ID.KOF030, ID.KOF031, ID.KOF032) { }
	}

	/// <summary>
	/// 国外財産調書（HSZ900）と合計表（HSZ901）。
	/// </summary>
	internal class PrintHSZ900 : PrintSheets
	{
		public PrintHSZ900(string id_, DataManager dm_) : base(id_, dm_, ID.HSZ900, ID.HSZ900, ID.HSZ901) { }
	}
}
