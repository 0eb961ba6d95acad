/*
 * Judges whether a Chinese given name suits a birth chart's favourable elements. Each character of
 * the name is mapped to one of the five elements, counted, and written into a readable analysis
 * string. The name qualifies when at least one character's element appears in the
 * favourable-element text. When exactly one favourable element is given, the name also must have
 * no character of the element the code pairs against it. All the work runs in the constructor, and
 * callers read m_isBaZiQiMing and m_fenxi afterwards.
 */
using System;

using System.Windows.Forms;

//第一代八字起名
namespace MELDAVEL
{
    public class PingGu_BaZi_OneXingMingFenXi
    {
        //名字五行 
        int m_ming_jing = 0;
        int m_ming_mu = 0;
        int m_ming_shui = 0;
        int m_ming_huo = 0;
        int m_ming_tu = 0;
        public bool m_isBaZiQiMing = false;   //是不是八字起名
        public string m_fenxi;  //分析
        /// <summary>
        /// 评估八字分析
        /// </summary>
        /// <param name="baZiXiYongShen">八字喜用神</param>
        /// <param name="i_ming">添加中文名</param>
        public PingGu_BaZi_OneXingMingFenXi(string baZiXiYongShen, string i_ming)
        {
            string wuHang = null;
            m_isBaZiQiMing = true;

            // If either input is empty, the constructor returns here, leaving m_isBaZiQiMing true
            // and m_fenxi null.
            if (Base_tool.isStrEmpty(baZiXiYongShen) || Base_tool.isStrEmpty(i_ming))
            {
                return;
            }

            m_fenxi = "八字喜用神为：" + baZiXiYongShen + "，名字属性为：";

            // Reset to false so that the loop below must find at least one matching element to set
            // it again.
            m_isBaZiQiMing = false;

            foreach (char me in i_ming)
            {
                wuHang = Base_Zi.GetWuHang(me);
                m_fenxi += wuHang;

                // Strings other than the five element names match no case, but they have already
                // been appended to m_fenxi.
                switch (wuHang)
                {
                    case "金": {
                        m_ming_jing++;
                        if (baZiXiYongShen.Contains("金")) { m_isBaZiQiMing = true; } } break;
                    case "木": {
                        m_ming_mu++;
                        if (baZiXiYongShen.Contains("木")) { m_isBaZiQiMing = true; } } break;
                    case "水": {
                        m_ming_shui++;
                        if (baZiXiYongShen.Contains("水")) { m_isBaZiQiMing = true; }} break;
                    case "火": {
                        m_ming_huo++;
                        if (baZiXiYongShen.Contains("火")) { m_isBaZiQiMing = true; } } break;
                    case "土": {
                        m_ming_tu++;
                        if (baZiXiYongShen.Contains("土")) { m_isBaZiQiMing = true; }} break;
                }

            }

            if (false == m_isBaZiQiMing)
            {
                return;
            }

            //进一步分析
            //如果只有一个喜用神
            if (1 == baZiXiYongShen.Length)
            {
                switch (baZiXiYongShen[0])
                {
                    case '金':
                        {
                            if (m_ming_huo > 0)
                            {
                                m_isBaZiQiMing = false;
                            }
                        }
                        break;
                    case '木':
                        {
                            if (m_ming_jing > 0)
                            {
                                m_isBaZiQiMing = false;
                            }
                        }
                        break;
                    case '水':
                        {
                            if (m_ming_tu > 0)
                            {
                                m_isBaZiQiMing = false;
                            }
                        }
                        break;
                    case '火':
                        {

                            if (m_ming_shui > 0)
                            {
                                m_isBaZiQiMing = false;
                            }
                        }
                        break;
                    case '土':
                        {
                            if (m_ming_mu > 0)
                            {
                                m_isBaZiQiMing = false;
                            }
                        }
                        break;
                }
            }

            if (m_isBaZiQiMing)
            {
                m_fenxi += "，符合八字起名";
            }
        }
    }
}
