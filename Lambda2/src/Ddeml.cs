/*
 * Declares the user32 DDEML functions and Windows SDK constants needed to run a DDE conversation
 * as a client. DdeClient calls DdeInitialize with a DdeCallback, creates service and topic string
 * handles, calls DdeConnect, sends commands through DdeClientTransaction, reads failures with
 * DdeGetLastError, and ends with DdeDisconnect and DdeUninitialize. Every call after
 * initialization takes the instance id that DdeInitialize writes back through its ref parameter.
 * The constants are plain ints, and many are built by or-ing bit flags.
 */
using System;
using System.Runtime.InteropServices;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// DDE (ダイナミック データ エクスチェンジ)
    /// Windows で使用される Win32 関数群
    /// </summary>
	public class Ddeml
	{
        #region 定数
        // Windows SDKの恒等式定義

        public Ddeml()
        {
        }

        #region 定数用系恒等式
        /// <summary>
        /// DdeClient.Execute compares this with command.Length, a count of chars taken before the
        /// command is encoded to Shift_JIS, so the byte buffer sent can be longer than 255.
        /// </summary>
        public const int MAX_STRING_SIZE = 255;//※IPC文字列の最大長
        /// <summary>
        /// Flags for the afCmd argument of DdeInitialize; APPCMD_MASK selects this group of bits.
        /// </summary>
        public const int APPCMD_CLIENTONLY          = 0x00000010;//※DdeInitialize
        public const int APPCMD_FILTERINITS         = 0x00000020;//※DdeInitialize
        public const int APPCMD_MASK                = 0x00000FF0;
        /// <summary>
        /// The APPCLASS values sit in the low four bits picked out by APPCLASS_MASK, apart from the
        /// APPCMD bits, so one of each can be or-ed into afCmd.
        /// </summary>
        public const int APPCLASS_STANDARD = 0x00000000;//※DdeInitialize
        public const int APPCLASS_MONITOR           = 0x00000001;//※DdeInitialize
        public const int APPCLASS_MASK	= 0x0000000F;
        // クリップボード フォーマット
        public const int CF_TEXT = 1;
        // DdeString ハンドル作成時のコードページを表す
        public const int CP_WINANSI = 1004;
        /// <summary>
        /// DdeClient creates its string handles with CP_WINANSI, which matches the ANSI marshalling
        /// of the psz parameter of DdeCreateStringHandle.
        /// </summary>
        public const int CP_WINUNICODE = 1200;
        // DDE コマンド用定数
        public const int DDE_FACK = 0x8000;
        /// <summary>
        /// DDE_FBUSY and DDE_FDEFERUPD share 0x4000, as DDE_FACK and DDE_FACKREQ share 0x8000; each
        /// belongs to a different flag word, so a value alone does not say which flag is meant.
        /// </summary>
        public const int DDE_FBUSY = 0x4000;
        public const int DDE_FDEFERUPD = 0x4000;
        public const int DDE_FACKREQ = 0x8000;
        public const int DDE_FRELEASE = 0x2000;
        public const int DDE_FREQUESTED = 0x1000;
        /// <summary>
        /// Masks the low byte of a status word.
        /// </summary>
        public const int DDE_FAPPSTATUS = 0xff;
        public const int DDE_FNOTPROCESSED = 0x0000;
        /* error codes */
        public const int DMLERR_NO_ERROR = 0;
        /// <summary>
        /// DMLERR_FIRST and DMLERR_LAST bound the error range 0x4000 through 0x4011;
        /// DMLERR_NO_ERROR lies outside it.
        /// </summary>
        public const int DMLERR_FIRST = 0x4000;
        public const int DMLERR_ADVACKTIMEOUT = 0x4000;
        public const int DMLERR_BUSY = 0x4001;
        public const int DMLERR_DATAACKTIMEOUT = 0x4002;
        public const int DMLERR_DLL_NOT_INITIALIZED = 0x4003;
        public const int DMLERR_DLL_USAGE = 0x4004;
        public const int DMLERR_EXECACKTIMEOUT = 0x4005;
        public const int DMLERR_INVALIDPARAMETER = 0x4006;
        public const int DMLERR_LOW_MEMORY = 0x4007;
        public const int DMLERR_MEMORY_ERROR = 0x4008;
        /// <summary>
        /// After a failed transaction, DdeClient.Execute lets this code, DMLERR_REENTRANCY and
        /// DMLERR_NO_CONV_ESTABLISHED pass and throws for every other code.
        /// </summary>
        public const int DMLERR_NOTPROCESSED = 0x4009;
        /// <summary>
        /// DdeClient.Connect treats this code apart from the others and uninitializes the instance
        /// before throwing.
        /// </summary>
        public const int DMLERR_NO_CONV_ESTABLISHED = 0x400a;
        public const int DMLERR_POKEACKTIMEOUT = 0x400b;
        public const int DMLERR_POSTMSG_FAILED = 0x400c;
        public const int DMLERR_REENTRANCY = 0x400d;
        public const int DMLERR_SERVER_DIED = 0x400e;
        public const int DMLERR_SYS_ERROR = 0x400f;
        public const int DMLERR_UNADVACKTIMEOUT = 0x4010;
        public const int DMLERR_UNFOUND_QUEUE_ID = 0x4011;
        public const int DMLERR_LAST = 0x4011;

        // トランザクション フィルタ
        public const int XTYPF_NOBLOCK = 0x0002;
        public const int XTYPF_NODATA = 0x0004;
        public const int XTYPF_ACKREQ = 0x0008;
        /// <summary>
        /// Picks the class bits out of a transaction type; each of the four XCLASS values is a
        /// single bit inside this mask.
        /// </summary>
        public const int XCLASS_MASK = 0xFC00;
        public const int XCLASS_BOOL = 0x1000;
        public const int XCLASS_DATA = 0x2000;
        public const int XCLASS_FLAGS = 0x4000;
        public const int XCLASS_NOTIFICATION = 0x8000;
        // DDE コールバック用トランザクションの種類
        public const int XTYP_ERROR = (0x0000 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK);
        public const int XTYP_ADVDATA = (0x0010 | XCLASS_FLAGS);
        public const int XTYP_ADVREQ = (0x0020 | XCLASS_DATA | XTYPF_NOBLOCK);
        public const int XTYP_ADVSTART = (0x0030 | XCLASS_BOOL);
        public const int XTYP_ADVSTOP = (0x0040 | XCLASS_NOTIFICATION);
        /// <summary>
        /// DdeClient passes this as wType, together with CF_TEXT, to send its execute commands.
        /// </summary>
        public const int XTYP_EXECUTE = (0x0050 | XCLASS_FLAGS);
        public const int XTYP_CONNECT = (0x0060 | XCLASS_BOOL | XTYPF_NOBLOCK);
        public const int XTYP_CONNECT_CONFIRM = (0x0070 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK);
        public const int XTYP_XACT_COMPLETE = (0x0080 | XCLASS_NOTIFICATION );
        public const int XTYP_POKE = (0x0090 | XCLASS_FLAGS);
        public const int XTYP_REGISTER = (0x00A0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK);
        public const int XTYP_REQUEST = (0x00B0 | XCLASS_DATA);
        public const int XTYP_DISCONNECT = (0x00C0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK);
        public const int XTYP_UNREGISTER = (0x00D0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK);
        public const int XTYP_WILDCONNECT = (0x00E0 | XCLASS_DATA | XTYPF_NOBLOCK);
        public const int XTYP_MONITOR = (0x00F0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK);
        /// <summary>
        /// (type &amp; XTYP_MASK) &gt;&gt; XTYP_SHIFT gives the bare type number; for XTYP_EXECUTE,
        /// (0x4050 &amp; 0x00F0) &gt;&gt; 4 = 5.
        /// </summary>
        public const int XTYP_MASK = 0x00F0;
        public const int XTYP_SHIFT = 4;
        #endregion
        #endregion

        #region WIN32 API
        /// <summary>
        /// サーバー アプリケーションへデータを送ったり、あるいはサーバー
        ///　アプリケーションからデータを要求
        /// </summary>
        /// <param name="pData"></param>
        /// <param name="cbData"></param>
        /// <param name="hConv"></param>
        /// <param name="hszItem"></param>
        /// <param name="wFmt"></param>
        /// <param name="wType"></param>
        /// <param name="dwTimeout"></param>
        /// <param name="pdwResult"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet = CharSet.Ansi)]	//DdeClientTransaction
        public static extern IntPtr DdeClientTransaction(IntPtr pData,int cbData,IntPtr hConv,IntPtr hszItem,int wFmt,int wType,int dwTimeout,ref int pdwResult);

        /// <summary>
        /// サーバー アプリケーションへデータを送ったり、あるいはサーバー
        ///　アプリケーションからデータを要求
        /// </summary>
        /// <param name="pData"></param>
        /// <param name="cbData"></param>
        /// <param name="hConv"></param>
        /// <param name="hszItem"></param>
        /// <param name="wFmt"></param>
        /// <param name="wType"></param>
        /// <param name="dwTimeout"></param>
        /// <param name="pdwResult"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet = CharSet.Ansi)]	//DdeClientTransaction
        public static extern IntPtr DdeClientTransaction(Byte[] pData,int cbData,IntPtr hConv,IntPtr hszItem,int wFmt,int wType,int dwTimeout,ref int pdwResult);

        /// <summary>
        /// DdeServerTransaction または DdeClientTransaction へ送られる
        /// 設定値を確立する（該当するアプリケーションとトピックの名前と関連付ける)
        /// </summary>
        /// <param name="idInst"></param>
        /// <param name="hszService"></param>
        /// <param name="hszTopic"></param>
        /// <param name="pCC"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeConnect
        public static extern IntPtr DdeConnect(int idInst,IntPtr hszService,IntPtr hszTopic,IntPtr pCC);

        /// <summary>
        /// ２バイト文字列用ストリングハンドルを作成する。 
        /// あるアプリケーション用の最初のストリングハンドルは、	 
        /// アプリケーションが DdeInitialize を呼び出した後作られる。
        /// </summary>
        /// <param name="idInst"></param>
        /// <param name="psz"></param>
        /// <param name="iCodePage"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeCreateStringHandle
        public static extern IntPtr DdeCreateStringHandle(int idInst,string psz,int iCodePage);
        
        /// <summary>
        /// 会話の設定を断ち切る
        /// </summary>
        /// <param name="hConv"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeDisconnect
        public static extern bool DdeDisconnect(IntPtr hConv);

        /// <summary>
        /// 文字列ハンドルを開放する。
        /// </summary>
        /// <param name="idInst"></param>
        /// <param name="hsz"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeFreeStringHandle
        public static extern bool DdeFreeStringHandle(int idInst,IntPtr hsz);

        /// <summary>
        /// 該当するインスタンスのエラーコードを取得する。
        /// </summary>
        /// <param name="idInst"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeGetLastError()
        public static extern int DdeGetLastError(int idInst);

        /// <summary>
        /// 呼び出し側のアプリケーションに対してDDEの用意をさせ、DDEライブラリが使用する
        /// アプリケーションを登録する。
        /// </summary>
        /// <param name="pidInst"></param>
        /// <param name="pfnCallback"></param>
        /// <param name="afCmd"></param>
        /// <param name="ulRes"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeInitialize
        public static extern int DdeInitialize(ref int pidInst,DdeCallback pfnCallback,int afCmd,int ulRes);

        /// <summary>
        /// ＤＤＥのアンインストール
        /// Interopでかかるとエラーになってしまうので注意
        /// </summary>
        /// <param name="idInst"></param>
        /// <returns></returns>
        [DllImport("user32.dll",CharSet =	CharSet.Ansi)]	//DdeUninitialize
        public static extern bool DdeUninitialize(int idInst);
        #endregion

        #region DELEGATE
        /// <summary>
        /// DDEML calls back through this signature with the transaction type, the format, handles
        /// and two data values; DdeClient's handler returns IntPtr.Zero for every call.
        /// </summary>
        public delegate IntPtr DdeCallback(int uType,int uFmt,IntPtr hConv,IntPtr hsz1,IntPtr hsz2,IntPtr hData,IntPtr dwData1,IntPtr dwData2);
        #endregion
	}
}
