namespace MELDAVEL
{
    /// <summary>
    /// The rest of Base_param, which carries one naming request and its results between the steps
    /// of a run; its input and output fields stand in Main.cs.
    /// </summary>
    partial class Base_param
    {
        /// 1表示有效 0表示无效
        public string pq_xingShiQiMing;
        /// <summary>
        /// Uses the same "1" valid / "0" invalid strings as pq_xingShiQiMing.
        /// </summary>
        public string pq_shengXiaoQiMing;
    }
}
