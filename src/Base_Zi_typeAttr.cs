namespace MELDAVEL
{
    /// <summary>
    /// 儿歌里面有一句 高处也有扶栏 代表着字的左右结构
    ///                 重在身上藏     代表着字的上下结构
    /// </summary>
    public class Base_Zi_typeAttr
    {
        public string typeIntro;  
        /// <summary>
        /// One of the five fortune grades listed, from worst to best.
        /// </summary>
        public string badMidGood;   /// 十分不幸 不幸 一般 很好 十分走运
        public string leftRightSingle;  /// 左右
        public string zi;   /// 十
    }
}
