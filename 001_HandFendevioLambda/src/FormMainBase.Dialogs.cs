// [dialogs] の画面を使う FormMainBase の処理：メイン画面がコンパイルできるよう宣言だけを置いています
// （本体は [dialogs] で書かれます）。
using System;

namespace Hand.Fendevio.Lambda
{
  public partial class FormMainBase
  {
    /// <summary>データを開く画面で選んだデータを開きます（開いた場合 true）。</summary>
    protected bool FormOpenShowProc(FormOpen form_, string title_, string subId_, DialogPropertyEdit propertyEdit_, bool isAddOpenLog_ = true)
    {
      throw new NotImplementedException("[dialogs]");
    }

    /// <summary>バックアップ・リストアの画面</summary>
    protected void FormBackUpShowProc(FormBackup form_, string title_)
    {
      throw new NotImplementedException("[dialogs]");
    }

    /// <summary>データの削除の画面</summary>
    protected void DeleteStatusFormShowProc(FormDelete form_, DialogPropertyEdit propertyEdit_)
    {
      throw new NotImplementedException("[dialogs]");
    }

    /// <summary>ステータス変更の画面</summary>
    protected void DeleteStatusFormShowProc(FormStatusEdit form_, DialogPropertyEdit propertyEdit_)
    {
      throw new NotImplementedException("[dialogs]");
    }

    /// <summary>税理士基本情報一括変更</summary>
    protected void ZeirishiIkkatuProc(FormSearch form_, Action<UserControlDataList, bool> columnSet_)
    {
      throw new NotImplementedException("[dialogs]");
    }

    /// <summary>データ繰越・変換など：選んだデータに proc_ を行います。</summary>
    protected void FormKurikoshiShowProc(FormOpen form_, Action<DataManager> proc_, string title_, string subId_, DialogPropertyEdit propertyEdit_, bool isAddOpenLog_ = true)
    {
      throw new NotImplementedException("[dialogs]");
    }

    /// <summary>設定の画面</summary>
    protected void OptionFormShowProc(FormOptionSetting form_)
    {
      throw new NotImplementedException("[dialogs]");
    }
  }
}
