using System;
using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 入力画面の配色（オプション設定の ColorIndex）
    /// </summary>
    public enum LaColorIndex
    {
        InitialColor,
        Memo,
        Yellow,
    }

    /// <summary>
    /// 明細の表示形式
    /// </summary>
    public enum MeisaiType
    {
        MoputeMultiRow,
    }

    /// <summary>
    /// セルの値の型（文字は Text のみ）
    /// </summary>
    public enum ValueType
    {
        Text,
        Number,
        Check,
    }

    /// <summary>
    /// 画面の DPI とそれに合わせた幅の倍率
    /// </summary>
    public class ControlsManager
    {
        private static ControlsManager instance;

        private ControlsManager()
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    DPI = (int)Math.Round(g.DpiX);
                }
            }
            catch
            {
                DPI = 96;
            }
            if (DPI <= 0) DPI = 96;
        }

        public static ControlsManager GetInstance()
        {
            if (instance == null) instance = new ControlsManager();
            return instance;
        }

        /// <summary>画面の DPI（標準 96）</summary>
        public int DPI { get; private set; }

        /// <summary>標準 DPI に対する幅の倍率（96 DPI で 1）</summary>
        public float AdjustmentWidth
        {
            get { return DPI / 96f; }
        }

        /// <summary>
        /// 配色ごとの背景色
        /// </summary>
        internal static Color BackColorOf(LaColorIndex color_)
        {
            return color_ == LaColorIndex.Yellow ? Color.FromArgb(255, 255, 210) : Color.LightGray;
        }
    }
}
