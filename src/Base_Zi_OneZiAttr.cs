/*
 * Holds one character's attributes as public fields: stroke counts, pinyin, radicals, structure,
 * five-element use, gender, traditional form, meaning and usage flags, with no behaviour of its
 * own.
 */
namespace MELDAVEL
{
    public class Base_Zi_OneZiAttr
    {
        public int m_kangXiBiHua;
        public int m_jianTiBiHua;
        public int m_jiXiong;
        public string m_pinYin;
        public string m_zhenPinYin;
        public string m_jianTiBuShou;
        public string m_kangXiBuShou;
        public string m_jieGou;
        public string m_wuHangYongTu;
        public string m_xingBie;
        public string m_fanTi;
        public string m_xingOrMing;
        public int m_kangXiBuShouBiHua;
        public bool m_pingchangqumingyongzi;
        public string m_yisijieshi;
       
    }
}
