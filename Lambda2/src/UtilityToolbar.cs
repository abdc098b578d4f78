//******************************************************************************
//
//	ツールバーのユーティリティ
//
//******************************************************************************
using System.Linq;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// ツールの追加と検索
    /// </summary>
    public static class UtilityToolbar
    {
        /// <summary>
        /// ボタンを作り、ポップアップ parentKey_ の afterKey_ の後に置きます（afterKey_ が無ければ末尾）。
        /// </summary>
        public static void MakeNewToolButton(UltraToolbarsManager manager_, string key_, string caption_, string toolTip_, string parentKey_, string afterKey_, bool isFirstInGroup_)
        {
            MakeButton(manager_, key_, caption_, toolTip_, parentKey_, afterKey_, isFirstInGroup_, 1);
        }

        /// <summary>
        /// ボタンを作り、ポップアップ parentKey_ の beforeKey_ の前に置きます（beforeKey_ が無ければ末尾）。
        /// </summary>
        public static void MakeNewToolButtonPrev(UltraToolbarsManager manager_, string key_, string caption_, string toolTip_, string parentKey_, string beforeKey_, bool isFirstInGroup_)
        {
            MakeButton(manager_, key_, caption_, toolTip_, parentKey_, beforeKey_, isFirstInGroup_, 0);
        }

        private static void MakeButton(UltraToolbarsManager manager_, string key_, string caption_, string toolTip_, string parentKey_, string anchorKey_, bool isFirstInGroup_, int offset_)
        {
            // The button is defined once in the manager's tool collection. An existing definition
            // keeps its caption and tooltip.
            if (!manager_.Tools.Exists(key_))
            {
                ButtonTool tool = new ButtonTool(key_);
                tool.SharedProps.Caption = caption_;
                tool.SharedProps.ToolTipText = toolTip_;
                manager_.Tools.Add(tool);
            }
            // If the parent is missing or is not a popup menu, the call ends here, after the tool
            // definition has been made.
            PopupMenuTool popup = manager_.Tools.Exists(parentKey_) ? manager_.Tools[parentKey_] as PopupMenuTool : null;
            // A popup that already holds the key is left as it is, so repeated calls neither
            // duplicate nor move the button.
            if (popup == null || popup.Tools.Exists(key_))
            {
                return;
            }
            int index = popup.Tools.IndexOf(anchorKey_);
            // With the anchor at index 3, offset 1 inserts at 4 (after) and offset 0 at 3
            // (before). A missing anchor appends at Count. The grouping flag is set on this
            // instance only.
            popup.Tools.InsertTool(index < 0 ? popup.Tools.Count : index + offset_, key_).InstanceProps.IsFirstInGroup = isFirstInGroup_;
        }

        /// <summary>
        /// ツールがいずれかのツールバーに置かれているか
        /// </summary>
        public static bool IsContainTool(UltraToolbarsManager manager_, string key_)
        {
            // Looks only at tools placed directly on toolbars, not at tools inside popup menus.
            return manager_.Toolbars.Any(bar => bar.Tools.Exists(key_));
        }
    }
}
