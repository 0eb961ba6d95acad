/*
 * Decides whether a given name fits a Chinese zodiac sign by checking its characters against lists
 * of suitable and unsuitable characters. IsShengXiaoName first consults the built-in lists in
 * m_specialZi. It then falls back to per-sign data read from an XML file and cached in a static
 * Hashtable keyed by the sign's first character. GetShengXiaoInfo uses the same cached data to
 * return the sign's advice text. The constructor must run first because it sets the static file
 * path that these file lookups read.
 */
using System;

using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace MELDAVEL
{
    class QiMing_ShengXiao
    {
        /// <summary>
        /// The twelve signs, in the same order as the rows of m_specialZi, so 鸡 is row 0 and 猪 is
        /// row 11; IsShengXiao compares a single character against these.
        /// </summary>
        const string m_shengXiao = "鸡猴羊马蛇龙兔虎牛鼠狗猪";

        /// <summary>
        /// Twelve rows, one per sign in m_shengXiao order, each holding four strings. In this class
        /// only index 0 (suitable characters) and index 2 (unsuitable characters) are read. Entries
        /// are separated by spaces and may be single characters or two-character names, which
        /// IsShengXiaoName matches as substrings.
        /// </summary>
        static string[][] m_specialZi = new string[][]{
          new string []{"登 精 粹 鼓 迷 纽 钮 牟 特 坤 绅",
          		"米豆虫木禾玉田月人冖山艹 日金",
                "昴 柳 勉 逸 育 朋 柔 林 成 然 庆 狄",
                " 石犭刀力日酉血弓糸车马"},
            new string []{"学 孺 郭 孝 李 振 宸 震 庞 珑 酒 鸿"+
            "成 诚 默 猛 福林 稳权 望棣 朴平 松涛 枫玲 桦珍 极岩 海棠 振荣 柄昆",
            " 木禾金玉豆米田山月氵亻山",
                "演 彪 核 该",
                "火石口人冖糸刀力皮犭"},
            new string [] {"善 科 秦 莲 英 芝 芹 卿 菟 该 核 过 逸 迪 许 骏",
            		"金白玉艹月田豆米马禾木亻鱼",
            		"纽 钮 庞 振 龚 孙 李 学 存 孝 游",
                    "忄犭糸车氵山日火"},
            new string [] {"虔 彪 演 成 威 然 献 狄 融 陀 尾 朱 姝 祥 群 若 芷 苹 豆 米 禾 麦 梁 田 甫 许 英 艺 芸 穗 颖 秋 茂 荣 穆",
            		" 艹 金玉木禾虫豆米亻月土",
            		"孙 李 孺 郭 游 纽 特 生 鸿 茜",
                    "田 火 氵车 石 力 酉 马"},
            new string [] {"郑 鸿 翔 钮 特 许 骏 骆 骐 朱 美 善 羚 辰 龙 鹿 言 京 贝 云 雨 君 民 蔼霖 芬迪 芸生 叶萱 燕敏 茂伟 芫倩 荣俊 葆华 慕伦",
            		"艹虫鱼木禾田山金玉辰",
            		"演 彪 核 该 骇 豆 米 禾 麦 梁",
                    "忄石刀血弓火亻糸辶廴弓几之"},
            new string [] {"深 澜 江 池 潮 萍 沛 潜 鸿 汉 孙 李 学 孟 淳 郭 绅 侯 神 郑 鸿 茜 君 帝 皇 主 长 王 大 天 京 首 颤",
            		"鱼酉亻月金玉白赤氵水雨云天",
            		"彪 演 昴 柳 卿 茆 逸 勉 成 献 然 狄 猛 茉 妹 味 美 善 羚 士 丞 相 公 臣 少 小 卒 工 力 民 巳 虫 毛 它",
                    "土田禾衣土忄日石艹力刀糸犭火"},
            new string [] {"核 孩 朱 妹 善 美 演 虔 虚 钦育 育英 育华 鹏飞 鹏展 知鹏 朝辉 朝霞 明辉 辰朝 昭明 欣明 朋泰 泽朋 云朋 愉媛 愉美 月清 月祺 胜览 胜彩",
            		"亻禾木入宀金白玉豆犭",
            		"鸿 振 农 龚 庞 云",
                    "马酉石力刀皮氵川 "},
            new string [] {"许 杵 骏 骐 腾 成 威 然 献 猛 柳 昴 菟 勉 岚岭 嵩凌 岩峰 巍然 岸清 崎辉 峙轩 嶂仪 天峦",
            		"月犭马衣氵木金山玉",
            		"选 虹 进 建 强 凡 申 袁 侯 蔡",
                    "日火田口儿糸石刀力血弓父足"},
            new string [] {"孟 季 学 存 淳 巴 融 进 建 张 凯 郑 鸿 翁 斐 茜 钧 该 核 恒清 怀济 润慷 悟源 海情 渭慨 愉涛 慢洁 浔忱 恰澜 潜惟 抒沛",
            		"氵亻木",
            		"许 马 骏 骐 骆 骅 冯 朱 妹 茉 美 祥 群 成 国 献 然 狄 猛",
                    "月火田车马石山血糸刀力几"},
            new string [] {"绅 坤 伸 震 振 农 浓 该 家 豪 豫 纽 钮 牟 生 宝宇 安宏 合月 求实 保仓 茵云 佳宇 宙军 仲盈 伏泽 宗英 谷容 慰荣 健茜 围莲",
            		"八宀米豆鱼艹金玉亻木月田",
            		"许 冯 马 骆 妹 美 洋 翔",
                    "山刀力弓土忄石皮氵马酉火车"},
            new string [] {"玛 竹 笃 骏 驻 骐 骞 骅 虎 处 虚 献 华 仁 伦 俊 仿 伟 伯 任 仕 健",
            		"鱼豆米人冖马金玉艹田木禾月氵亻火",
            		"木 辰 酉 兆 鸟 羽 兑 西 金 未 羊 丑 牛 水 氵子 北 亥 吕 雨 云 佳 田 日 禾 米 豆 梁",
                    "火石糸山日酉车刀父言"},
            new string [] {"昴 柳 卿 勉 味 妹 茉 李 孙 存 厚 敦 钮 生 特 埔茵 垦殷 增盛 佳兰 培文 鸿基 庄连 桂春",
            		"豆米鱼 氵金玉月木禾亻山土艹口冖宀",
            		"虫 它 之 弓 几 陀 芝 弟 凡 坤 畅 侯",
                    "糸石刀力血弓儿皮父"},
        };

        /// <summary>
        /// Cache of parsed XML entries keyed by the sign's first character (a boxed char, not a
        /// string); it is shared by all instances and entries are only ever added.
        /// </summary>
        private static Hashtable m_shengXiaoAttrHtSyn=null;
        /// <summary>
        /// Full path of the XML data file; it is static, so the most recently created instance
        /// decides which file later lookups load.
        /// </summary>
        private static string m_shengXiaoXmlPath;
        public QiMing_ShengXiao(string currentDirectory)
        {
            m_shengXiaoXmlPath = currentDirectory + "\\qm_shengxiao.gger";

            // The table is created only once, so entries loaded earlier stay cached even if a
            // later instance points m_shengXiaoXmlPath at another file.
            if (null == m_shengXiaoAttrHtSyn)
            {
                m_shengXiaoAttrHtSyn = new Hashtable();
            }
        }

        //判断是否为生肖的函数
        public static bool IsShengXiao(string i_shengXiao)
        {
            bool bRet = false;
            Trace.i("QiMing_ShengXiao.IsShengXiao()-entry i_shengXiao=" + i_shengXiao);
            if (Base_tool.isStrEmpty(i_shengXiao))
            {
                Trace.w("QiMing_ShengXiao.IsShengXiao()-return 警告：输入参数有误");
                return bRet;
            }
        
            // Only the first character after trimming is compared, so "鼠年" counts as a sign while
            // "年鼠" does not.
            i_shengXiao = i_shengXiao.Trim();
            for (int i = 0; i < m_shengXiao.Length; i++)
            {
                if (m_shengXiao[i] == i_shengXiao[0])
                {
                    bRet = true;
                    break;
                }
            }
            Trace.i("QiMing_ShengXiao.IsShengXiao()-return bRet" + bRet);
            return bRet;
        }

        //根据生肖，获取适合和不适合的字
        private static bool GetWordByShengXiao(string i_shengXiao, out string o_GoodWord, out string o_badWord)
        {
            bool bRet = true;
            Trace.i("QiMing_ShengXiao.GetWordByShengXiao()-entry 先从大体上判断 i_shengXiao=" + i_shengXiao);
            o_GoodWord = null;
            o_badWord = null;
            // Selects a row by the first character only. An unknown sign leaves both outputs null
            // and returns false; IsShengXiaoName ignores that return value and relies on its
            // empty-string checks instead.
            switch (i_shengXiao[0])
            {
                case '鸡':
                    {
                        o_GoodWord = m_specialZi[0][0];
                        o_badWord = m_specialZi[0][2];
                    } break;
                case '猴':
                    {
                        o_GoodWord = m_specialZi[1][0];
                        o_badWord = m_specialZi[1][2];
                    } break;
                case '羊':
                    {
                        o_GoodWord = m_specialZi[2][0];
                        o_badWord = m_specialZi[2][2];
                    } break;
                case '马':
                    {
                        o_GoodWord = m_specialZi[3][0];
                        o_badWord = m_specialZi[3][2];
                    } break;
                case '蛇':
                    {
                        o_GoodWord = m_specialZi[4][0];
                        o_badWord = m_specialZi[4][2];
                    } break;
                case '龙':
                    {
                        o_GoodWord = m_specialZi[5][0];
                        o_badWord = m_specialZi[5][2];
                    } break;
                case '兔':
                    {
                        o_GoodWord = m_specialZi[6][0];
                        o_badWord = m_specialZi[6][2];
                    } break;
                case '虎':
                    {
                        o_GoodWord = m_specialZi[7][0];
                        o_badWord = m_specialZi[7][2];
                    } break;
                case '牛':
                    {
                        o_GoodWord = m_specialZi[8][0];
                        o_badWord = m_specialZi[8][2];
                    } break;
                case '鼠':
                    {
                        o_GoodWord = m_specialZi[9][0];
                        o_badWord = m_specialZi[9][2];
                    } break;
                case '狗':
                    {
                        o_GoodWord = m_specialZi[10][0];
                        o_badWord = m_specialZi[10][2];
                    } break;
                case '猪':
                    {
                        o_GoodWord = m_specialZi[11][0];
                        o_badWord = m_specialZi[11][2];
                    } break;
                default: {
                    Trace.w("QiMing_ShengXiao.GetWordByShengXiao()-警告：没有找到生肖");
                }
                    bRet = false;
                    break;
            }

            Trace.i("QiMing_ShengXiao.GetWordByShengXiao()-return bRet" + bRet);
            return bRet;
        }

        //判断是不是生肖起名
        //i_xing 显示的姓，包括单姓和复姓
        //i_mingNoXing 没有姓的名
        //i_shengXiao 要判断的生肖
        public static bool IsShengXiaoName(string i_xing, string i_mingNoXing, string i_shengXiao)
        {
            // The checks run in a fixed order and the first decisive one wins: the whole given
            // name in the built-in good list, then in the built-in bad list, then any single
            // character in the good list, then any in the bad list. After that come the same
            // per-character good and bad checks against the XML entry, and if none decides, the
            // name counts as suitable. Because good checks come before bad ones, "家冯" with sign 鼠
            // is accepted on 家 even though 冯 is in that sign's bad list.
            bool bRet = false;
            // Holds the IndexOf result of the XML-stage lookups; -1 means the character is absent.
            int isInteger = 0;

            int i = 0;
            Trace.i("QiMing_ShengXiao.IsShengXiaoName()-entry i_shengXiao=" + i_shengXiao + "; i_xing=" + i_xing + "; i_mingNoXing=" + i_mingNoXing);

            if (Base_tool.isStrEmpty(i_xing)
                || Base_tool.isStrEmpty(i_mingNoXing)
                || Base_tool.isStrEmpty(i_shengXiao))
            {
                Trace.w("QiMing_ShengXiao.IsShengXiaoName()-return 警告：输入参数有误");
                return bRet;
            }

            bool isShengXiao = IsShengXiao(i_shengXiao);
            if (false == isShengXiao)
            {
                Trace.w("QiMing_ShengXiao.IsShengXiaoName()-return 警告：输入的生肖有误");
                return bRet;
            }
            // Trimmed after validation so that the row selection and the cache key use the sign
            // character itself rather than leading whitespace.
            i_shengXiao = i_shengXiao.Trim();

            //先从默认的里找
            try
            {
                string goodZi = null, badZi = null;

                //获取默认的生肖好字坏字
                GetWordByShengXiao(i_shengXiao, out goodZi, out badZi);
                // Whole-name substring match: for sign 鼠, "宝宇" is an entry in row 9's good list
                // and returns true here before any per-character check.
                if (false == Base_tool.isStrEmpty(goodZi)
                    && -1 != goodZi.IndexOf(i_mingNoXing))
                {
                    Trace.i("QiMing_ShengXiao.IsShengXiaoName()-return 1此为生肖起名，在适合的名中");
                    bRet = true;
                    return bRet;
                }

                if (false == Base_tool.isStrEmpty(badZi)
                    && -1 != badZi .IndexOf(i_mingNoXing))
                {
                    Trace.i("QiMing_ShengXiao.IsShengXiaoName()-return 2此不是生肖起名");
                    return bRet;
                }

                // Per-character pass: one character found anywhere in the good string is enough,
                // including a character that occurs only inside a two-character entry, such as 宇
                // in "宝宇" for 鼠.
                if (false == Base_tool.isStrEmpty(goodZi))
                {
                    for (i = 0; i < i_mingNoXing.Length; i++)
                    {
                        if (-1 != goodZi.IndexOf(i_mingNoXing[i]))
                        {
                            Trace.i("QiMing_ShengXiao.IsShengXiaoName()-return 3此为生肖起名，在适合的名中");
                            bRet = true;
                            return bRet;
                        }
                    }
                }


                if (false == Base_tool.isStrEmpty(badZi))
                {
                    for (i = 0; i < i_mingNoXing.Length; i++)
                    {
                        if (-1 != badZi .IndexOf(i_mingNoXing[i]))
                        {
                            Trace.i("QiMing_ShengXiao.IsShengXiaoName()-return 4此不是生肖起名");
                            return bRet;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception here is only logged, and control still reaches the XML stage below.
                Trace.e("QiMing_ShengXiao.IsShengXiaoName()-从默认的对比 错误：" + e.Message);
            }

            try
            { 
                string goodZi = null, badZi = null;
                //从生肖数据文件中获取好字坏字
                QiMing_ShengXiaoAttr SXattrBuf = GetAttrFromShengXiaoXmlFile(i_shengXiao);
                // If the file data cannot be read, or the sign is absent from the file, the result
                // is false even though the built-in lists gave no verdict.
                if (null == SXattrBuf)
                {
                    Trace.w("QiMing_ShengXiao.IsShengXiaoName()-return 获取生肖起名数据出错");
                    return bRet;
                }

                goodZi = SXattrBuf.goodZi;
                badZi = SXattrBuf.badZi;

                //一个个查找
                if (!Base_tool.isStrEmpty(goodZi))
                {
                    for (i = 0; i < i_mingNoXing.Length; i++)
                    {
                        isInteger = goodZi.IndexOf(i_mingNoXing[i]);
                        if (isInteger != -1)
                        {
                            Trace.i("QiMing_ShengXiao.IsShengXiaoName()-return 5此为生肖起名，在适合的名中");
                            bRet = true;
                            return bRet;
                        }
                    }
                }

                if (!Base_tool.isStrEmpty(badZi))
                {
                    for (i = 0; i < i_mingNoXing.Length; i++)
                    {
                        isInteger = badZi.IndexOf(i_mingNoXing[i]);
                        if (isInteger != -1)
                        {
                            Trace.i("QiMing_ShengXiao.IsShengXiaoName()-return 6此不是生肖起名");
                            return bRet;
                        }
                    }
                }

                // No character matched either XML list, so the name is treated as fitting the
                // sign.
                bRet = true;
            }
            catch (Exception e)
            {
                Trace.e("QiMing_ShengXiao.IsShengXiaoName()-从数据存储的对比 错误：" + e.Message);
            }
            return bRet;
        }




        //根据生肖，获取注意点信息
        public static string GetShengXiaoInfo(string i_shengXiao)
        {
            // Unlike IsShengXiaoName, this method does not trim its input, so the sign text in the
            // result appears exactly as passed; an empty string is returned when no entry is
            // found.
            QiMing_ShengXiaoAttr SXauBuf = GetAttrFromShengXiaoXmlFile(i_shengXiao);
            if (null != SXauBuf)
            {
                // GetAttribute returns an empty string for a missing attribute, so Trim on
                // zhuYiDian never meets null.
                return ("生肖为" + i_shengXiao + "，" + SXauBuf.zhuYiDian.Trim());
            }

            return "";
        }

        /// <summary>
        /// Holds the three attributes of one sign element: 好字 goes into goodZi, 坏字 into badZi and
        /// 注意点 into zhuYiDian.
        /// </summary>
        public class QiMing_ShengXiaoAttr
        {
            public string goodZi;
            public string badZi;
            public string zhuYiDian;
        }

        //从Xml中获取生肖起名相关数据，并缓存
        private static QiMing_ShengXiaoAttr GetAttrFromShengXiaoXmlFile(string i_shengXiao)
        {
            QiMing_ShengXiaoAttr bufAttr = null;
            
            Trace.i("QiMing_ShengXiao.GetAttrFromShengXiaoXmlFile()-entry i_shengXiao" + i_shengXiao);
            if (Base_tool.isStrEmpty(i_shengXiao))
            {
                Trace.w("QiMing_ShengXiao.GetAttrFromShengXiaoXmlFile()-return 警告：输入参数有误");
                
                return bufAttr;
            }

            // Creates the table if no constructor has run yet, so the Contains call below has an
            // object to query.
            if (null == m_shengXiaoAttrHtSyn)
            {
                m_shengXiaoAttrHtSyn = new Hashtable();
            }
            

            //采用表格形式，直接查找对应的key
            if(m_shengXiaoAttrHtSyn.Contains(i_shengXiao[0]))
            {
                // Cache hit: the file is not read again for this sign.
                bufAttr = (QiMing_ShengXiaoAttr)m_shengXiaoAttrHtSyn[i_shengXiao[0]];
            }
            else
            {
                XmlTextReader xtrBuf = null;
                try
                {

                    Trace.i("QiMing_ShengXiao.GetAttrFromShengXiaoXmlFile()-m_shengXiaoXmlPath=" + m_shengXiaoXmlPath);
                    XmlDocument xmlDocOut = new XmlDocument();
                    xtrBuf = new XmlTextReader(m_shengXiaoXmlPath);
                    // Setting XmlResolver to null stops the reader from fetching external
                    // resources, such as a DTD referenced by the file.
                    xtrBuf.XmlResolver = null;
                    xmlDocOut.Load(xtrBuf);

                    //获取  
                    XmlNode xmlNodeBuf = xmlDocOut.SelectSingleNode("/shengXiao/" + i_shengXiao[0]);
                    // Each sign is an element named by its own character directly under the
                    // shengXiao root, for example /shengXiao/鼠.
                    if (null != xmlNodeBuf)
                    {
                        XmlElement xmlEleBuf = (XmlElement)xmlNodeBuf;
                        bufAttr = new QiMing_ShengXiaoAttr();
                        bufAttr.badZi = xmlEleBuf.GetAttribute("坏字");
                        bufAttr.zhuYiDian = xmlEleBuf.GetAttribute("注意点");
                        bufAttr.goodZi = xmlEleBuf.GetAttribute("好字");
                        // Only entries that are found get cached. A sign missing from the file, or
                        // a load error, returns null, and the whole file is read again on the next
                        // request.
                        m_shengXiaoAttrHtSyn.Add(i_shengXiao[0], bufAttr);
                        Trace.i("QiMing_ShengXiao.GetAttrFromShengXiaoXmlFile()-找到生肖："+i_shengXiao[0]);
                    }
                }
                catch (Exception e)
                {
                    Trace.e("QiMing_ShengXiao.GetAttrFromShengXiaoXmlFile()-错误：" + e.Message);
                }
                finally
                {
                    // The reader is closed on every path, including after a parse error.
                    if (xtrBuf != null) xtrBuf.Close();
                }
            }
            return bufAttr;
        }

    }
}
