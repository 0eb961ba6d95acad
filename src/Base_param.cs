namespace MELDAVEL
{
    /// <summary>
    /// Carries one naming request and its results between the steps of a run. The q_ fields hold
    /// input and the p_ fields hold output, as marked below.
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
