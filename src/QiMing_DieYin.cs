/*
 * Decides whether a surname and given name form a repeated-sound name, and finds characters for a
 * reading. IsDieYinQuMing accepts only a one-character surname with a one- or two-character given
 * name; any other lengths give false. GetDieYinZi passes a character's first reading to
 * Base_Zi.FindZi_byPinyin, and GetDieYinMingFromXmlFile forwards to Base_Ming.
 */
using System;
using System.Collections;

namespace MELDAVEL
{
    class QiMing_DieYin
    {
        public static bool IsDieYinQuMing(string i_xing, string i_ming) /// 是否是叠音名
        {
            if (i_xing.Length == 1 && i_ming.Length == 1)/// 单姓且名只有一个
            {
                if (i_xing == i_ming) /// 字完全相同
                {
                    return true;
                }
                else if (PingGu_YuYanXue_PinYin.IsPinYinSame(i_xing[0], i_ming[0])) /// 一样的拼音
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (i_xing.Length == 1 && i_ming.Length == 2) /// 单姓且名有二个
            {
                // With surname A, the given name BB is a repeated name and gives true, while AA
                // repeats the surname itself and gives false.
                if (i_ming[0] == i_ming[1]) /// 字完全相同
                {
                    if (i_xing[0] == i_ming[0])
                    {
                        return false; /// 姓与名同字
                    }
                    else
                    {
                        return true; /// 名为叠字
                    }
                }
                else if (PingGu_YuYanXue_PinYin.IsPinYinSame(i_ming[0], i_ming[1]))/// 名字为叠音字
                {
                    /// 偏(pian2 pian1)
                    if (PingGu_YuYanXue_PinYin.IsPinYinSame(i_ming[0], i_xing[0]))
                    {
                        return false; /// 姓与名同音
                    }
                    else
                    {
                        return true; /// 名为叠音
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static string GetDieYinZi(char i_zi)
        {
            string[] pinyin;
            Base_Zi.GetPinYin(i_zi, out pinyin);
            if (pinyin == null || pinyin.Length == 0)
            {
                return null;
            }
            // Only the first reading is used, so a polyphonic character is matched by that reading
            // alone.
            return GetDieYinZi(pinyin[0], true);
        }

        public static string GetDieYinZi(string i_pinyin, bool i_pinyinStrict)
        {
            // A null or blank reading gives null without a lookup.
            if( i_pinyin != null && i_pinyin.Trim().Length!=0)
            {
                return Base_Zi.FindZi_byPinyin(i_pinyin);
            }
            return null;
        }

        /** 
	 * 获取 叠音名字 
	 * 
	 * @return 
	 */

        public static ArrayList GetDieYinMingFromXmlFile(bool isNv)
        {
            return Base_Ming.GetDieYinMingFromXmlFile(isNv);
        }
    }
}
