/*
 * Prints one investment-trust transfer extract through a single DrawKOB100, whose zero-condition
 * handler maps pairs of output fields to one amount each.
 */
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// 証券投資信託の受益権の譲渡による所得用・抜粋印刷クラスです。
	/// </summary>
	internal class PrintShokenToshi : PrintClass,Hand.Fendevio.Lambda.Print.IPrintClass
	{
		public PrintShokenToshi(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
		{
			drawClasses.Add(new DrawKOB100(id_, "ShotokuPrn26.dll", dm_));
		}
		/// <summary>
		/// 条件パターンクラスです。
		/// </summary>
		public class DrawKOB100 : DrawClass, Hand.Fendevio.Lambda.Print.IDrawClass
		{
			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="dm_"></param>
			public DrawKOB100(string id_,string printdll_,Hand.Fendevio.Lambda.DataManager dm_):base(id_,printdll_,dm_)
			{
				this.onJyokenZero+=new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}
			/// <summary>
			/// Each pair of row-2 fields is true when its source amount is non-zero: element 2 of 1
			/// reads KOB100_T_1_3_3, 2 reads _1_3_4, and 3 reads _1_3_5. Every other field gives
			/// false.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_,Hand.Fendevio.Lambda.DataManager dm_,int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "KOB100_T_2_1_1":	//条件：源泉分離額
					case "KOB100_T_2_1_2":	//条件：源泉分離額
						return dm_["KOB100_T_1_3_3"].C != decimal.Zero;						
					case "KOB100_T_2_2_1":	//条件：16%特定額
					case "KOB100_T_2_2_2":	//条件：16%特定額
						return dm_["KOB100_T_1_3_4"].C != decimal.Zero;
					case "KOB100_T_2_3_1":	//条件：20%特定課税額
					case "KOB100_T_2_3_2":	//条件：20%特定課税額
						return dm_["KOB100_T_1_3_5"].C != decimal.Zero;
				}
				return false;
			}
		}
	}
}
