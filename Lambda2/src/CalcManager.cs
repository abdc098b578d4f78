//******************************************************************************
//
//	計算管理
//
//******************************************************************************
using System.Collections.Generic;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票の計算
    /// </summary>
    public interface ICalculate
    {
        /// <summary>帳票ID（"KKIHON" など）</summary>
        string FormName { get; }

        void Calculate(DataManager D, System.EventArgs eventArgs_);
    }

    /// <summary>
    /// 計算の登録と実行。DataManager は calculateAllExecute が無いとき、登録順にこれを実行します
    /// </summary>
    public partial class CalcManager
    {
        private readonly List<ICalculate> calculates = new List<ICalculate>();

        public CalcManager(DataManager dm_)
        {
            DataManager = dm_;
            dm_.CalcManager = this;
        }

        protected DataManager DataManager { get; private set; }

        /// <summary>計算を登録します（実行は登録順）</summary>
        public void Add(ICalculate calculate_)
        {
            calculates.Add(calculate_);
        }

        /// <summary>登録された全計算</summary>
        public void Execute(System.EventArgs e_)
        {
            foreach (ICalculate calculate in calculates)
            {
                calculate.Calculate(DataManager, e_);
            }
        }

        /// <summary>formName_ の計算</summary>
        public void Execute(string formName_, System.EventArgs e_)
        {
            foreach (ICalculate calculate in calculates)
            {
                if (calculate.FormName == formName_) calculate.Calculate(DataManager, e_);
            }
        }
    }
}
