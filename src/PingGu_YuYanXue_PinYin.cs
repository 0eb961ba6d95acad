/*
 * Compares Chinese characters by the pinyin readings that Base_Zi supplies, to judge how a name
 * sounds. GetShengmu and GetYunmu split each reading into its initial and final, one slot per
 * reading, so a polyphonic character yields several. The Is...Same checks and IsLeiyun compare
 * every pair of readings and return true on the first match. IsPinYinXiangSi ranks two characters
 * by the first check that passes, IsShengMuYunMuXiangSi looks at surname-to-name and name-to-name
 * pairs, and GetTunePower turns the tone numbers from GetShengDiao into a score from 20 to 100
 * with a text verdict. Most methods catch exceptions, trace them and fall back to null or false.
 */
using System;
using MELDAVEL;
using System.Diagnostics;

namespace MELDAVEL
{
    public class PingGu_YuYanXue_PinYin
    {
        public static string[] m_yunMu = new string[]{
            "uang", "iang", "ang", //3
            "uan", "ong", "eng", //3
            "uai", "ian", "iao", "ing", //4
            "an", "ai", "an", "ao", "ei", "en", //6
            "ua", "ui", "uo", "ia", "in", "ou", //6
            "a", "e", "u", "i", "o", "v", //6
        };

        /// <summary>
        /// Toned vowels in four groups of six, a e i o u ü, with tone 1 first and tone 4 last.
        /// GetShengDiao turns a position in this string into a tone number, and
        /// ReplaceIngnorShengDiao treats any character found here as a tone mark.
        /// </summary>
        private static string ShengDiao = "āēīōūǖáéíóúǘǎěǐǒǔǚàèìòùǜ";

        /** 
	* 获取声母 
	* 因为有些字，有多个读音，故返回一个数组 
	* 比如 长(chang zhang) 就有 ch 和 zh 两个声母 
	* 
	* @param c 
	*            要取声母的文字 
	*/
        public static void GetShengmu(char i_zi,out string[] o_shengmu)
        {
            // Starts as null, so a character without readings or a failure inside GetPinYin gives
            // null; a failure after the array is created leaves it partly filled.
            o_shengmu = null;
            Trace.i("PingGu_YuYanXue_PinYin.GetShengmu()-entry i_zi=" + i_zi);
            try
            {
                string[] pinyin;
                Base_Zi.GetPinYin(i_zi, out pinyin);           
                    
                if (pinyin == null)
                {
                    Trace.i("PingGu_YuYanXue_PinYin.GetShengmu()-return 找不到拼音");
                    return;
                }
                // One slot per reading, in GetPinYin's order; empty readings leave their slot
                // null.
                o_shengmu = new string[pinyin.Length];

                for (int i = 0; i < pinyin.Length; i++)
                {
                    if (Base_tool.isStrEmpty(pinyin[i]))
                    {
                        continue;
                    }
                    // A second letter h marks the two-letter initials zh, ch and sh, so "chang"
                    // gives "ch". A reading that starts with a, e or o has no initial and leaves
                    // its slot null. Every other reading takes only its first letter.
                    if (pinyin[i].Length > 1 && pinyin[i][1] == 'h')
                    {
                        o_shengmu[i] = pinyin[i].Substring(0, 2);
                    }
                    else if ("aeo".IndexOf(pinyin[i][0]) == -1)
                    {
                        // Readings starting with y or w take that letter as the initial, so "yang"
                        // gives "y" and "wan" gives "w".
                        o_shengmu[i] = pinyin[i].Substring(0, 1);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.GetShengmu()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue_PinYin.GetShengmu()-return");
            return;
            
        }

        /** 
        * 获取汉字韵母，韵母中，包括 汉字多音项,如：偏(pian2 pian1) 时，就有两个返回项 
        * 
        * @param c 
        * @return 
        */

        public static void GetYunmu(char i_zi,out string[] o_yunmu)
        {
            Trace.i("PingGu_YuYanXue_PinYin.GetYunmu()-entry i_zi=" + i_zi);
            // Null means no readings; an exception from GetPinYin is traced and also leaves null.
            o_yunmu = null;
            string[] pinyin;
            try
            {
                Base_Zi.GetPinYin(i_zi, out pinyin);

                if (pinyin == null || pinyin.Length == 0)
                {
                    Trace.i("PingGu_YuYanXue_PinYin.GetYunmu()-return 找不到拼音");
                    return;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.GetYunmu()错误1：" + e.Message);
                return;
            }
            try
            {
                o_yunmu = new string[pinyin.Length];

                for (int i = 0; i < pinyin.Length; i++)
                {
                    if (Base_tool.isStrEmpty(pinyin[i]))
                    {
                        continue;
                    }
                    Trace.i("PingGu_YuYanXue_PinYin.GetYunmu()-pinyin=" + pinyin[i]);

                    // Drops the initial by the same rule as GetShengmu: "zhang" gives "ang",
                    // "pian" gives "ian", and "an", with no initial, stays "an".
                    if (pinyin[i].Length > 1 && pinyin[i][1] == 'h')
                    {
                        o_yunmu[i] = pinyin[i].Substring(2);
                    }
                    else if ("aeo".IndexOf(pinyin[i][0]) != -1)
                    {
                        o_yunmu[i] = pinyin[i];
                    }
                    else
                    {
                        // Every other reading loses one letter, including a leading y or w, so
                        // "yang" gives "ang" and "wan" gives "an".
                        o_yunmu[i] = pinyin[i].Substring(1);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.GetYunmu()-错误2：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue_PinYin.GetYunmu()-return");
            return;
        }

        /** 
	* 是否是同音字 
	* 
	* @param c1 
	* @param c2 
	* @return 
	*/
        public static bool IsPinYinSame(char i_zi1, char i_zi2)
        {
            string[] pinyin1 = null, pinyin2 = null;
            try
            {
                Base_Zi.GetPinYin(i_zi1, out pinyin1);
                Base_Zi.GetPinYin(i_zi2, out pinyin2);
                if (pinyin1 == null || pinyin2 == null)
                {
                    Trace.i("PingGu_YuYanXue_PinYin.IsPinYinSame()-return false 获取不到拼音");
                    return false;
                }
                // Every reading of the first character is compared with every reading of the
                // second by exact string equality, stopping at the first match, so two polyphonic
                // characters count as homophones when any single reading is shared.
                for (int i = 0; i < pinyin1.Length; i++)
                {
                    for (int j = 0; j < pinyin2.Length; j++)
                    {
                        if (pinyin1[i] == pinyin2[j])
                        {
                            Trace.i("PingGu_YuYanXue_PinYin.IsPinYinSame()-return true");
                            return true;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.IsPinYinSame()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue_PinYin.IsPinYinSame()-return false");
            return false;
        }

        /** 
    * 声母是否相同 
    * 
    * @param c1 
    * @param c2 
    * @return 
    */
        public static bool IsShengmuSame(char i_zi1, char i_zi2)
        {
            Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-enrtry zi=" + i_zi1 + i_zi2);

            try
            {
                string[] pinyin1, pinyin2;
                GetShengmu(i_zi1,out pinyin1);
                GetShengmu(i_zi2,out pinyin2);

                if (pinyin1 == null || pinyin2 == null)
                {
                    Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return false 获取不到拼音");
                    return false;
                }

                for (int i = 0; i < pinyin1.Length; i++)
                {
                    for (int j = 0; j < pinyin2.Length; j++)
                    {
                        // Null slots, from empty readings or readings with no initial, are
                        // skipped rather than compared.
                        if (Base_tool.isStrEmpty(pinyin1[i])
                            || Base_tool.isStrEmpty(pinyin2[j]))
                        {
                            continue;
                        }
                        // Only the first letters of the initials are compared, so "zh" and "z"
                        // match on 'z', and "ch" and "c" match on 'c'.
                        if (pinyin1[i][0] == pinyin2[j][0])
                        {
                            Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return 声母相同");
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.IsShengmuSame()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return false");
            return false;

        }

        /// <summary>
        /// 韵母是否相同
        /// </summary>
        /// <param name="i_zi1"></param>
        /// <param name="i_zi2"></param>
        /// <returns></returns>
        private static bool IsYunMuSame(char i_zi1, char i_zi2)
        {
            Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-enrtry zi=" + i_zi1 + i_zi2);
            try
            {
                string[] pinyin1, pinyin2;
                GetYunmu(i_zi1,out pinyin1);
                GetYunmu(i_zi2,out pinyin2);

                if (pinyin1 == null || pinyin2 == null)
                {
                    Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return 获取不到拼音");
                    return false;
                }

                for (int i = 0; i < pinyin1.Length; i++)
                {
                    for (int j = 0; j < pinyin2.Length; j++)
                    {
                        if (Base_tool.isStrEmpty(pinyin1[i])
                            || Base_tool.isStrEmpty(pinyin2[j]))
                        {
                            continue;
                        }
                        // Exact equality of finals: "ang" matches "ang" but not "iang"; that
                        // looser pairing is left to IsLeiyun through getYunMuIndex.
                        if (pinyin1[i] == pinyin2[j])
                        {
                            Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return 同韵返回true");
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.IsYunMuSame()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return false");
            return false;

        }

        /** 
	* 获取韵母所属的类韵编号，不属于任何类韵时返回 0 
	* @param yunmu 
	* @return 
	*/
        static int getYunMuIndex(string yunmu)
        {
            // The tests are suffix checks taken in order, and the first group that matches wins:
            // "iang" and "ian" end in "ang" and "an" and give 1, "eng" gives 2, "ong" gives 3,
            // "in" and "ing" give 4, and "a" gives 0.
            if (yunmu.EndsWith("ang")
			|| yunmu.EndsWith("an")
			|| yunmu.EndsWith("uang")
			|| yunmu.EndsWith("ua")
			|| yunmu.EndsWith("uan"))
            {
                return 1;
            }
            else if (yunmu.EndsWith("en")
			|| yunmu.EndsWith("eng"))
            {
                return 2;
            }
            else if (yunmu.EndsWith("ong")
			|| yunmu.EndsWith("on")
			|| yunmu.EndsWith("ioang"))
            {
                return 3;
            }
            else if (yunmu.EndsWith("in")
			|| yunmu.EndsWith("ing")
			|| yunmu.EndsWith("uang"))
            {
                return 4;
            }
            else
                return 0;
        }

        /** 
	* 是否是类 韵 
	* 
	* @param c1 
	* @param c2 
	* @return 
	*/
        private static bool IsLeiyun(char i_zi1,char i_zi2)
        {
            Trace.i("PingGu_YuYanXue_PinYin.IsLeiyun()-enrtry zi=" + i_zi1 + i_zi2);
            try
            {
                string[] pinyin1, pinyin2;
                GetYunmu(i_zi1,out pinyin1);
                GetYunmu(i_zi2,out pinyin2);
                if (pinyin1 == null || pinyin2 == null)
                {
                    Trace.i("PingGu_YuYanXue_PinYin.IsLeiyun()-return 获取不到拼音");
                    return false;
                }
                for (int i = 0; i < pinyin1.Length; i++)
                {
                    for (int j = 0; j < pinyin2.Length; j++)
                    {
                        if (Base_tool.isStrEmpty(pinyin1[i])
                            || Base_tool.isStrEmpty(pinyin2[j]))
                        {
                            continue;
                        }
                        // Both finals must fall in the same group and that group must not be 0, so
                        // "an" and "iang" pair as group 1, while "a" and "o", both in group 0, do
                        // not.
                        if (getYunMuIndex(pinyin1[i]) == getYunMuIndex(pinyin2[j]))
                        {
                            if (getYunMuIndex(pinyin1[i]) != 0)
                            {
                                Trace.i("PingGu_YuYanXue_PinYin.IsShengmuSame()-return 类韵返回true");
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.IsLeiyun()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue_PinYin.IsLeiyun()-return false");
            return false;
        }

        /** 
        * 两个字拼音的相似程度：4 拼音相同，1 声母相同，2 韵母相同，3 类韵，0 不相似 
        * 
        * @param c1 
        * @param c2 
        * @return 
        */
        public static int IsPinYinXiangSi(char i_zi1,char i_zi2)
        {
            // The checks run in a fixed order and the first one that passes decides, so the codes
            // are labels, not a scale. For characters with single readings, "zhang" and "zhong"
            // share the initial and give 1; "ban" and "pan" share only the final "an" and give 2;
            // "ban" and "tang" have finals "an" and "ang", both in group 1, and give 3.
            int retval = 0;

            if (IsPinYinSame(i_zi1,i_zi2)) // 拼音
            {
                retval = 4;
            }
            else if (IsShengmuSame(i_zi1,i_zi2)) // 声母
            {
                retval = 1;
            }
            else if (IsYunMuSame(i_zi1,i_zi2)) // 韵母
            {
                retval = 2;
            }
            else if (IsLeiyun(i_zi1,i_zi2)) // 类韵
            {
                retval = 3;
            }
            return retval;
        }

        /** 
        * 姓与名、名与名之间的声母或韵母是否相近 
        * 
        * @param Xing 
        * @param Ming 
        * @return 
        */
        public static bool IsShengMuYunMuXiangSi(string Xing, string Ming)
        {
            try
            {
                // A two-character surname is cut to its second character, the one next to the
                // given name; only that character and the first given-name character are compared,
                // by initial and by class rhyme but not by exact final.
                if (Xing.Length == 2)
                {
                    Xing = Xing[1].ToString();
                }
                if (IsShengmuSame(Xing[0], Ming[0]))
                {
                    return true;
                }
                if (IsLeiyun(Xing[0], Ming[0]))
                {
                    return true;
                }
            }catch(Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.IsShengMuYunMuXiangSi()-1错误："+e.Message);
            }
            // The two given-name characters are compared with each other by initial, exact final
            // and class rhyme; a one-character given name skips this, and an exception in the
            // first block still lets this block run.
            if (Ming.Length == 2)
            {
                try{
                    if (IsShengmuSame(Ming[0],Ming[1]))
                    {
                        return true;
                    }               
                    if (IsYunMuSame(Ming[0],Ming[1]))
                    {
                        return true;
                    }
                    if (IsLeiyun(Ming[0],Ming[1]))
                    {
                        return true;
                    }
                }catch(Exception e)
                {
                    Trace.e("PingGu_YuYanXue_PinYin.IsShengMuYunMuXiangSi()-2错误："+e.Message);
                }
            }
            return false;
        }

        /** 
	* 汉字是否为多音字 
	* 
	* @param c 
	* @return 
	*/
        private static bool IsDuoyin(char i_zi)
        {
            try {
                string[] pinyin;
                Base_Zi.GetPinYin(i_zi,out pinyin);
                // More than one reading marks the character as polyphonic.
                if (pinyin != null && pinyin.Length > 1)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.IsDuoyin()-错误："+e.Message);
            }          
            return false;
        }

        /** 
        * 判断名字（多个汉字） 是否有汉字为多音字 
        * 
        * @param ming 名字 
        * @return 
        */
        public static bool Name_Contains_DuoYinZi(string i_Ming)
        {
            bool retval = false;
            try
            {
                // A null or empty name gives false; otherwise the scan stops at the first
                // polyphonic character.
                if (Base_tool.isStrEmpty(i_Ming))
                {
                    return retval; 
                }

                for (int i = 0; i < i_Ming.Length; i++)
                {
                    if (IsDuoyin(i_Ming[i]))
                    {
                        retval = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.Name_Contains_DuoYinZi()-错误："+e.Message);
            }
            return retval;
        }

        /** 
    * 去掉拼音中的声调，并去掉末尾的逗号 
    * 
    * @param pinyin 
    * @return 
    */
        public static string GetZhenPinYin(string i_pinyin)
        {

            // Each toned vowel is replaced by its plain vowel, and the last row also turns ü and
            // its toned forms into u. For example "hǎo," becomes "hao" once the comma step below
            // has run.
            string[][] replaceItems = new string[][]{
			new string[]{"āáǎà", "a"},
			new string[]{"ēéěè", "e"},
			new string[]{"īíǐì", "i"},
			new string[]{"ōóǒò", "o"},
			new string[]{"ūüúǘùǜǔǚ", "u"}
	    };

            foreach (string[] s in replaceItems)
            {
                string keys = s[0]; // 替换列表 
                foreach (char c in keys)
                {
                    i_pinyin = i_pinyin.Replace(c, s[1][0]);// 替换内容 
                }
            }
            // Expects a non-empty string, since the last character is read without a length check;
            // only one trailing comma is removed.
            if (i_pinyin[i_pinyin.Length - 1] == ',') // 去尾逗号 
            {
                i_pinyin = i_pinyin.Substring(0, i_pinyin.Length - 1);
            }
            return i_pinyin;
        }

        /** 
	* 把带声调的字符按位置替换进拼音 
	* 
	* @param i_zhenPinYin 带声调的拼音 
	* @param i_pinYin 不带声调的拼音 
	* @return 
	*/
        public static string ReplaceIngnorShengDiao(string i_zhenPinYin, string i_pinYin)
        {
            // Both strings must line up character for character: each toned character in
            // i_zhenPinYin overwrites the character at the same index of a copy of i_pinYin, and
            // every other position keeps i_pinYin's character. For example "hǎo" over "hao" gives
            // "hǎo".
            char[] charNewOne = i_pinYin.ToCharArray();

            for (int i = 0; i < i_zhenPinYin.Length; i++)
            {
                if (ShengDiao.IndexOf(i_zhenPinYin[i]) != -1)
                {
                    charNewOne[i] = i_zhenPinYin[i];
                }
            }
            return new string(charNewOne);
        }


        /** 
        * 获取汉字声调 
        * 
        * @param c 
        * @return 
        */
        public static void GetShengDiao(char i_zi,out int[] o_shengdiao)
        {
            int j;
            int i;  
            string[] zhenPinyin = null;
            o_shengdiao = null;
            try
            {
                // Uses the toned readings from Base_Zi.GetZhenPinYin, since the tone is read from
                // the marked vowel.
                Base_Zi.GetZhenPinYin(i_zi,out zhenPinyin);
                if (zhenPinyin == null || zhenPinyin.Length == 0)
                {
                    return;
                }
                o_shengdiao = new int[zhenPinyin.Length];
                
                for (i = 0; i < zhenPinyin.Length; i++)
                {
                    for (j = 0; j < ShengDiao.Length; j++)
                    {
                        if (zhenPinyin[i].IndexOf(ShengDiao[j]) != -1)
                        {
                            break;
                        }
                    }
                    // j is the position in ShengDiao of the first tone mark found in the reading,
                    // or 24 when there is none, and (j + 6) / 6 maps 0–5 to 1, 6–11 to 2, 12–17 to
                    // 3, 18–23 to 4 and 24 to 5. For "hǎo", ǎ sits at 12, so (12 + 6) / 6 = 3.
                    o_shengdiao[i] = (j + 6) / 6;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue_PinYin.GetShengDiao()-错误："+e.Message);
            }
        }

        protected  static int GetTunePower(string i_xingMing, bool isDieYinQiMing, out string fenxi)
        {
            // fenxi collects the analysis text: the name, each character's reading, and at the end
            // one verdict word that matches the returned score.
            fenxi = i_xingMing + "的读音是";
            int [] pinyin;
            for (int i = 0; i < i_xingMing.Length; i++)
            {
                fenxi = fenxi + Base_Zi.GetPinYin(i_xingMing[i]) + " ";
            }
            fenxi = fenxi + "，音律";

            int[] shengDiao = new int[i_xingMing.Length]; ;
            for (int i = 0; i < i_xingMing.Length; i++)
            {
                // Only the first toned reading of each character counts; if any character has
                // none, the method stops at once with 70 and "一般". An unmarked reading counts as
                // tone 5, the highest value in the comparisons below.
                GetShengDiao(i_xingMing[i], out pinyin);
                if (pinyin == null || pinyin.Length == 0)
                {
                    fenxi = fenxi + "一般";
                    return 70; /// 找不到拼音，不计较
                }
                shengDiao[i] = pinyin[0];
            }

            // Two characters: a repeated-sound name scores 100, equal tones 70, a second tone of 4
            // scores 100, and a rise scores 90. Tones 3 then 1 match none of these and reach the
            // 80 at the end.
            if (i_xingMing.Length == 2)
            {
                if (isDieYinQiMing)
                {
                    fenxi = fenxi + "优美";
                    return 100;
                }
                else
                {
                    if (shengDiao[0] == shengDiao[1])
                    {
                        fenxi = fenxi + "一般";
                        return 70; /// 一声一声或二声二声
                    }
                    else
                    {
                        if (shengDiao[1] == 4)
                        {
                            fenxi = fenxi + "响亮";
                            return 100; /// 二一，一四，二四
                        }
                        else
                        {
                            if (shengDiao[0] < shengDiao[1])
                            {
                                fenxi = fenxi + "优美";
                                return 90; /// 所有的低高都是好样的
                            }
                        }
                    }
                }
            }
            else if (i_xingMing.Length == 3)
            {
                // A repeated-sound three-character name scores 60 when the first two characters
                // share a tone, and 100 otherwise.
                if (isDieYinQiMing)
                {
                    if (shengDiao[0] == shengDiao[1])
                    {
                        fenxi = fenxi + "一般";
                        return 60;
                    }
                    else
                    {
                        fenxi = fenxi + "优美";
                        return 100;
                    }
                }
                else
                {
                    if (shengDiao[0] == shengDiao[1] && shengDiao[1] == shengDiao[2])
                    {
                        fenxi = fenxi + "生闷";
                        return 20; /// 三个字声调相同
                    }
                    else
                    {
                        // For other three-character names the first matching rule wins: a dip or a
                        // peak in the middle scores 100, a level start 80, a level end 70 and a
                        // steady fall 90. Tones 4, 1, 3 dip and score 100; a steady rise such as
                        // 1, 2, 3 matches no rule and ends at 80.
                        if (shengDiao[0] > shengDiao[1] && shengDiao[2] > shengDiao[1])
                        {
                            fenxi = fenxi + "优美";
                            return 100;
                        }
                        if (shengDiao[0] < shengDiao[1] && shengDiao[2] < shengDiao[1])
                        {
                            fenxi = fenxi + "优美";
                            return 100;
                        }
                        if (shengDiao[0] == shengDiao[1] && shengDiao[1] > shengDiao[2])
                        {
                            fenxi = fenxi + "较好";
                            return 80;
                        }
                        if (shengDiao[0] == shengDiao[1] && shengDiao[1] < shengDiao[2])
                        {
                            fenxi = fenxi + "较好";
                            return 80;
                        }
                        if (shengDiao[1] == shengDiao[2] && shengDiao[1] < shengDiao[0])
                        {
                            fenxi = fenxi + "一般";
                            return 70;
                        }
                        if (shengDiao[1] == shengDiao[2] && shengDiao[1] > shengDiao[0])
                        {
                            fenxi = fenxi + "一般";
                            return 70;
                        }
                        if (shengDiao[0] > shengDiao[1] && shengDiao[1] > shengDiao[2])
                        {
                            fenxi = fenxi + "很好";
                            return 90;
                        }
                    }
                }
            }
            // Names of any other length, and any pattern not caught above, end here with 80.
            fenxi = fenxi + "较好";
            return 80; /// 较好
        }
    }
}
