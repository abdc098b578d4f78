using System;
using System.Data;
using System.Drawing;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// データ一覧（DATLST）の印刷クラスです。一覧を表示する画面の DataSet の表を印刷します。
	/// </summary>
	internal class PrintDATLST : PrintClass, IPrintClass
	{
		public PrintDATLST(string id_, DataSet ds_) : base(id_, null)
		{
			base.DocumentName = "データ一覧";
			drawClasses.Add(new DrawList(id_, ds_.Tables[0]));
		}
	}

	/// <summary>
	/// ログ一覧（LOGLST）の印刷クラスです。
	/// </summary>
	internal class PrintLOGLST : PrintClass, IPrintClass
	{
		public PrintLOGLST(string id_, DataSet ds_) : base(id_, null)
		{
			base.DocumentName = "ログ一覧";
			drawClasses.Add(new DrawList(id_, ds_.Tables[0]));
		}
	}

	/// <summary>
	/// 表を１行ずつ印刷する帳票です。１行目に列名、以下 RowsPerPage 行ずつ頁を送ります（A4 縦、mm）。
	/// </summary>
	internal class DrawList : DrawClass, IDrawClass
	{
		private const int RowsPerPage = 50;
		private const float Left = 10f, Top = 10f, Width = 190f, Pitch = 5f;
		private DataTable table;

		public DrawList(string id_, DataTable table_) : base(id_, "ShotokuPrn26.dll", null)
		{
			this.table = table_;
			// Pages = ceiling of rows / 50, with at least 1. 101 rows give (101 + 49) / 50 = 3
			// pages. 0 rows still give one page with just the header.
			this.MaxPageNo = Math.Max(1, (table_.Rows.Count + RowsPerPage - 1) / RowsPerPage);
		}

		/// <summary>
		/// 現在の頁を描きます。文字は DrawClass と同じく装置の画素で、パスとして塗ります（列に入りきらない文字は小さくします）。
		/// </summary>
		public override void Draw(Graphics g_, int flags_)
		{
			g_.PageUnit = GraphicsUnit.Pixel;
			// Converts millimetres to device pixels. At 600 dpi, the 10 mm margin is about 236 px.
			float kx = g_.DpiX / 25.4f, ky = g_.DpiY / 25.4f;
			float x0 = (Left + this.Margin.X) * kx, y0 = (Top + this.Margin.Y) * ky;
			// Columns share the 190 mm equally. Four columns are 47.5 mm each.
			float cw = Width * kx / table.Columns.Count, lh = Pitch * ky;
			using (Font font = new Font("MS Gothic", Pitch * 0.7f, GraphicsUnit.Millimeter))
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.LineAlignment = StringAlignment.Center;
				for (int line = 0; line <= RowsPerPage; line++)
				{
					int rec = (this.CurPageNo - 1) * RowsPerPage + line - 1;
					// Ends the last page at the end of the table.
					if (rec >= table.Rows.Count)
					{
						break;
					}
					for (int c = 0; c < table.Columns.Count; c++)
					{
						string text = line == 0 ? table.Columns[c].Caption : Convert.ToString(table.Rows[rec][c]);
						DrawString(g_, text, font, lh * 0.7f, new RectangleF(x0 + c * cw, y0 + line * lh, cw, lh), format);
					}
				}
			}
		}
	}
}
