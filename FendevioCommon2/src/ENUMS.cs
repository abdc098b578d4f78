/*
 * Declares int-backed option sets for output and printing settings. Most start at 0, so an unset
 * field reads as the first option. KamokuType starts at 1, and FileSystemError uses bit values.
 */
namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// 出力タイプを定数化
    /// </summary>
    public enum OutputType : int
    {
        原則様式 = 0,
        簡略様式,
    }

    /// <summary>
    /// 減損会計選択を定数化
    /// </summary>
    public enum KamokuType : int
    {
        /// <summary>
        /// Numbering starts at 1, so default(KamokuType), which is 0, names no member.
        /// </summary>
        有形固定資産 = 1,
        土地等,
        建設仮勘定,
        無形固定資産,
        繰延資産均等,
        繰延資産一時,
        一括償却資産,
        /// <summary>
        /// 100 stands apart from the contiguous values 1 to 7 used by the other members.
        /// </summary>
        減損選択 = 100,     // 減損選択画面で使用される、仮想科目
    }

    /// <summary>
    /// 出力対象を定数化
    /// </summary>
    public enum SyokyakuKikanType : int
    {
        決算 = 0,
        累計,
        月次,
    }

    /// <summary>
    /// 明細出力単位を定数化
    /// </summary>
    public enum MeisaiOutputUnitType : int
    {
        /// <summary>
        /// Only 0 means the same here and in OutputUnitType, so converting between the two must map
        /// by name. A plain int cast turns 事業所ごと (2 here) into 部門ごと there.
        /// </summary>
        全社 = 0,
        科目ごと,
        事業所ごと,
        部門ごと,
    }

    /// <summary>
    /// 出力単位を定数化
    /// </summary>
    public enum OutputUnitType : int
    {
        全社 = 0,
        事業所ごと,
        部門ごと,
    }

    /// <summary>
    /// 一括出力時の優先順序を定数化
    /// </summary>
    public enum OutputUnitTypeSokatu : int
    {
        事業所ごと科目ごと = 0,
        部門ごと科目ごと,
        科目ごと事業所ごと,
        科目ごと部門ごと,
    }

    /// <summary>
    /// 印刷対象を固定値化
    /// </summary>
    public enum PrintTargetType : int
    {
        全ての資産を印刷 = 0,
        リース資産以外を印刷,
        リース資産のみを印刷,
    }

    /// <summary>
    /// ファイルシステムのエラーを定数化します
    /// </summary>
    public enum FileSystemError : int
    {
        /// <summary>
        /// As the first member with no initializer it takes 0, the no-error value. The others are
        /// distinct powers of two, so several failures can be combined with bitwise OR, e.g. 2 | 16
        /// = 18, and tested with a mask.
        /// </summary>
        問題なし,
        ドライブの準備ができていません = 1,
        フォルダが存在しません = 2,
        IOエラーでフォルダの読込ができません = 4,
        アクセス権エラーでフォルダの読込ができません = 8,
        IOエラーでファイルの作成ができません = 16,
        アクセス権エラーでファイルの作成ができません = 32,
        IOエラーでフォルダの作成ができません = 64,
        アクセス権エラーでフォルダの作成ができません = 128,
    }

    /// <summary>
    /// 減損損失合計表の印刷方法を定数化
    /// </summary>
    public enum GensonMeisaiOutputType : int
    {
        合計表 = 0,
        明細表,
    }

    /// <summary>
    /// 枝番印刷区分を定数化
    /// </summary>
    public enum EdabanPrintType : int
    {
        まとめて印刷 = 0,
        別々に印刷,
    }

    /// <summary>
    /// 資産明細の印刷パターンを定数化
    /// </summary>
    public enum SyokyakuMeisaiPrintPattern : int
    {
        全資産 = 0,
        増加資産,
    }

    /// <summary>
    /// 資産コードの印刷タイプを定数化
    /// </summary>
    public enum SyokyakuSisanCodePrintType : int
    {
        印刷しない = 0,
        資産コード,
        抹消コード,
        資産No
    }

    /// <summary>
    /// 資産の行数/数量の印刷タイプを定数化
    /// </summary>
    public enum SyokyakuSuryoPrintType : int
    {
        印刷しない = 0,
        行数の計,
        数量の計,
    }

    /// <summary>
    /// 取得価額科目明細表の合計値印刷タイプを定数化
    /// </summary>
    public enum SyutokuKagakuSumPrintType : int
    {
        明細行の計を印刷 = 0,
        印刷しない,
    }

}
