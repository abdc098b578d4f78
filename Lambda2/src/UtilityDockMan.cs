//******************************************************************************
//
//	ドッキングペインのユーティリティ（帳票メニュー・互換チェック）
//
//******************************************************************************
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メイン画面のドッキングペインを扱います。
    /// </summary>
    public static class UtilityDockMan
    {
        /// <summary>帳票メニュー（ツリー）のペインのキー</summary>
        public const string TYOHYOTREE_PANE = "TyohyoMenu";

        /// <summary>互換チェックのペインのキー</summary>
        public const string SCHEMACHECK_PANE = "SchemaCheck";

        //ペインの最小の大きさ（96DPI）
        private static readonly Size PaneMinimumSize = new Size(100, 60);

        private static DockablePaneBase FindPane(UltraDockManager manager_, string key_)
        {
            // Searches the panes held directly by each dock area, in area order, and returns the
            // first pane with the key, or null when none matches.
            return manager_.DockAreas.SelectMany(a => a.Panes).FirstOrDefault(p => p.Key == key_);
        }

        /// <summary>帳票メニューのペイン</summary>
        public static DockablePaneBase GetTyohyoTreePane(UltraDockManager manager_)
        {
            return FindPane(manager_, TYOHYOTREE_PANE);
        }

        /// <summary>互換チェックのペイン</summary>
        public static DockablePaneBase GetSchemaCheckPane(UltraDockManager manager_)
        {
            return FindPane(manager_, SCHEMACHECK_PANE);
        }

        /// <summary>互換チェックのペインがあるドッキング領域</summary>
        public static DockAreaPane GetSchemaCheckDockAreaPane(UltraDockManager manager_)
        {
            // Expects the check pane to exist, because the search result is used without a null
            // test.
            return GetSchemaCheckPane(manager_).DockAreaPane;
        }

        /// <summary>
        /// ペインがつぶれないよう最小の大きさを設定します（DPI に合わせます）。
        /// </summary>
        public static void DockPaneLimitSizeSet(Form form_, DockablePaneBase pane_)
        {
            // A missing pane, or one that is not in a dock area, is ignored.
            if (pane_ != null && pane_.DockAreaPane != null)
            {
                // The minimum is scaled from 96 DPI. For example, 100×60 becomes 150×90 at 144
                // DPI.
                pane_.DockAreaPane.MinimumSize = Utility.SizeAdjustDPI(form_, PaneMinimumSize);
            }
        }

        /// <summary>
        /// 互換チェックのペインを開く/閉じる
        /// </summary>
        public static void SchemaCheckPaneForceOpenClose(UltraDockManager manager_, bool isOpen_)
        {
            DockablePaneBase pane = GetSchemaCheckPane(manager_);
            if (pane != null)
            {
                // Closed is set to the opposite of the request, and a missing pane is ignored.
                pane.Closed = !isOpen_;
            }
        }

        /// <summary>
        /// ドッキング領域が画面からはみ出さないよう最大の大きさを設定します。
        /// </summary>
        /// <param name="manager_">ドッキングマネージャ</param>
        /// <param name="size_">画面の幅と、上のツールバーが使う高さ</param>
        public static void DockPaneMaxSizeLimit(UltraDockManager manager_, Size size_)
        {
            foreach (DockAreaPane area in manager_.DockAreas)
            {
                // The form is found through the first pane in the area that hosts a control. Areas
                // with no hosted control get no limit.
                DockableControlPane pane = area.Panes.OfType<DockableControlPane>().FirstOrDefault(p => p.Control != null);
                Form form = pane == null ? null : pane.Control.FindForm();
                if (form != null)
                {
                    // The height is the form's client height minus the reserved height, never
                    // below 1. For example, a client height of 700 and a reserved height of 120
                    // give 580, while a reserved height of 700 or more gives 1.
                    area.MaximumSize = new Size(size_.Width, System.Math.Max(1, form.ClientSize.Height - size_.Height));
                }
            }
        }
    }
}
