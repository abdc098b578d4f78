//******************************************************************************
//
//	画面の大きさに関するユーティリティ
//
//******************************************************************************
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        /// <summary>
        /// 最小サイズが画面の作業領域を超えないようにします（最低画面幅に表示を合わせる）。
        /// </summary>
        public static void FormMinimumSizeChange(Form form_)
        {
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            form_.MinimumSize = new Size(Math.Min(form_.MinimumSize.Width, area.Width), Math.Min(form_.MinimumSize.Height, area.Height));
        }

        /// <summary>
        /// 起動時の既定の大きさ：作業領域に収まる大きさにします。
        /// </summary>
        public static void FormDefaultSizeSet(Form form_)
        {
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            form_.Size = new Size(Math.Min(form_.Width, area.Width), Math.Min(form_.Height, area.Height));
        }

        /// <summary>
        /// 96DPI を基準にした大きさを画面の DPI に合わせます。
        /// </summary>
        public static Size SizeAdjustDPI(Form form_, Size size_)
        {
            using (Graphics g = form_.CreateGraphics())
            {
                return new Size((int)Math.Round(size_.Width * g.DpiX / 96f), (int)Math.Round(size_.Height * g.DpiY / 96f));
            }
        }

        /// <summary>
        /// 通常表示の画面が作業領域からはみ出すときは作業領域に収めます。
        /// </summary>
        public static void FormSizeAdjust(Form form_)
        {
            if (form_.WindowState != FormWindowState.Normal)
            {
                return;
            }
            Rectangle area = Screen.FromControl(form_).WorkingArea;
            if (form_.Width > area.Width || form_.Height > area.Height)
            {
                form_.Size = new Size(Math.Min(form_.Width, area.Width), Math.Min(form_.Height, area.Height));
            }
        }
    }
}
