using System;
using System.Text;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// ＤＤＥを制御する
    /// </summary>
	public class DdeClient : IDisposable
	{
        private bool _initialized = false;
        private bool _connected = false;
        private int _instance_id = 0;
        private IntPtr _conversation_handle = IntPtr.Zero;
        private Ddeml.DdeCallback _callback = null;

        #region インストラクタ
        /// <summary>
        /// インスタンスを作成する
        /// </summary>
        public DdeClient()
        {
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化する
        /// </summary>
        /// <param name="afCmd"> APPCMD パラメータのフラグ</param>
        public void Initialize(int afCmd)
        {
            int idInst = 0;
            // The delegate is kept in a field, so the garbage collector does not reclaim it while
            // DDEML still holds the callback pointer.
            this._callback = new Ddeml.DdeCallback(_dde_call_back);
            Ddeml.DdeInitialize(ref idInst,this._callback,afCmd,0);
            // Failure is detected through the returned instance id, not the DdeInitialize return
            // code.
            if(idInst == 0)
            {
                throw new Exception(string.Format("DDE初期化エラー"));
            }
            this._instance_id = idInst;
            this._initialized = true;
        }

        /// <summary>
        /// DDE サーバプログラムへ接続する
        /// </summary>
        /// <param name="service">(DDE の名前)DDEサーバのアプリケーション名</param>
        /// <param name="topic">DDE サーバをさらに限定する名前(トピック名)</param>
        public void Connect(string service,string topic)
        {
            // Only one conversation per instance; a second Connect without Disconnect throws.
            if(this._initialized == false || this._connected == true)
            {
                throw new Exception(string.Format("DDE接続エラー(1)"));
            }
            int idInst = this._instance_id;
            IntPtr hszService = Ddeml.DdeCreateStringHandle(idInst,service,Ddeml.CP_WINANSI);
            IntPtr hszTopic = Ddeml.DdeCreateStringHandle(idInst,topic,Ddeml.CP_WINANSI);
            IntPtr ret = Ddeml.DdeConnect(idInst,hszService,hszTopic,IntPtr.Zero);
            // String handles are freed straight after DdeConnect, on success or failure.
            Ddeml.DdeFreeStringHandle(idInst,hszTopic);
            Ddeml.DdeFreeStringHandle(idInst,hszService);
            if(ret == IntPtr.Zero)
            {
                int err = Ddeml.DdeGetLastError(this._instance_id);
                // When the server exists but refuses, the instance is uninitialised, so Initialize
                // must be called again before the next Connect.
                if(err == Ddeml.DMLERR_NO_CONV_ESTABLISHED)
                {
                    //ウィンドウが表示中？なので１回切る
                    this.Uninitialize();
                    // The message tells the user a dialog open in the viewer (such as Adobe
                    // Reader) is blocking the command.
                    throw new Exception(string.Format("DDE接続エラー(3) error=0x{0:x}" + Environment.NewLine + "Adobe Reader等でダイアログが表示されているため処理できません",err));

                }
                throw new Exception(string.Format("DDE接続エラー(2) error=0x{0:x}",err));
            }
            this._conversation_handle = ret;
            this._connected = true;
        }

        /// <summary>
        /// ＤＤＥを実行する
        /// </summary>
        /// <param name="command">１行コマンド文字列</param>
        public void Execute(string command)
        {
            // Default timeout is 10000 ms (10 seconds).
            this.Execute(command,10000);
        }

        /// <summary>
        /// ＤＤＥを実行する
        /// </summary>
        /// <param name="command">１行コマンド文字列</param>
        /// <param name="timeout">タイムアウト ミリ秒</param>
        public void Execute(string command,int timeout)
        {
            if(this._initialized == false || this._connected == false)
            {
                throw new Exception(string.Format("DDE実行エラー(1)"));
            }
            // Limit is in characters, while the bytes sent are Shift-JIS; double-byte text can
            // exceed 255 bytes and still pass.
            if(command.Length > Ddeml.MAX_STRING_SIZE)//255
            {
                throw new Exception(string.Format("DDE実行エラー(2) Length={0}",command.Length));
            }
            if(timeout <= 0)
            {
                throw new Exception(string.Format("DDE実行エラー(3) timeout={0}",timeout));
            }
            // Sent as Shift-JIS with a trailing null, since the transaction uses CF_TEXT in the
            // ANSI code page.
            byte[] bytes = Encoding.GetEncoding("shift_jis").GetBytes(command + "\0");
            int pdwResult = 0;
            // The length passed is that of the buffer, which already holds its null terminator.
            IntPtr ret = Ddeml.DdeClientTransaction(bytes,bytes.Length,this._conversation_handle,IntPtr.Zero,Ddeml.CF_TEXT,Ddeml.XTYP_EXECUTE,timeout,ref pdwResult);
            if(ret == IntPtr.Zero)
            {
                int err = Ddeml.DdeGetLastError(this._instance_id);
                // These three errors are swallowed, so a command that was not processed can return
                // without an exception.
                if(err != Ddeml.DMLERR_NOTPROCESSED &&
                    err != Ddeml.DMLERR_REENTRANCY &&
                    err != Ddeml.DMLERR_NO_CONV_ESTABLISHED)
                {
                    throw new Exception(string.Format("DDE実行エラー(4) error=0x{0:x}",err));
                }
                //60717＠Windows7環境では上記の障害が起きたので、無視することにした．
            }
        }

        /// <summary>
        /// ＤＤＥを切断する
        /// </summary>
        public void Disconnect()
        {
            if(this._initialized == false || this._connected == false)
            {
                throw new Exception(string.Format("DDE終了エラー(1)"));
            }
            // The instance stays initialised after this, so Connect may be called again.
            Ddeml.DdeDisconnect(this._conversation_handle);
            this._connected = false;
        }

        /// <summary>
        /// ＤＤＥ終了
        /// </summary>
        public void Uninitialize()
        {
            if(this._initialized == false)
            {
                throw new Exception(string.Format("DDE終了エラー(2)"));
            }
            // The result is ignored; the instance is treated as released either way, and a
            // connected conversation ends with it.
            Ddeml.DdeUninitialize(this._instance_id);
            this._initialized = false;
            this._connected = false;
        }

        /// <summary>
        /// DDE メッセージを処理し、DDE関連システムおよび DDEオブジェクトを保持する
        /// アプリケーションが提供するコールバック関数
        /// </summary>
        /// <param name="uType">トランザクションの種類</param>
        /// <param name="uFmt">データのクリップボード書式</param>
        /// <param name="hConv">DDEトランザクションのハンドル</param>
        /// <param name="hsz1">文字列のハンドル</param>
        /// <param name="hsz2">文字列のハンドル</param>
        /// <param name="hData">DDEオブジェクトのハンドル</param>
        /// <param name="dwData1">トランザクションで使用するアプリケーションが指定した値</param>
        /// <param name="dwData2">トランザクションで使用するアプリケーションが指定した値</param>
        /// <returns>不明</returns>
        private IntPtr _dde_call_back(int uType,int uFmt,IntPtr hConv,IntPtr hsz1,IntPtr hsz2,IntPtr hData,IntPtr dwData1,IntPtr dwData2)
        {
            return IntPtr.Zero;
        }
        #endregion
    }
}
