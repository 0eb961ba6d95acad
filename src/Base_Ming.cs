/*
 * Loads eleven name tables from .gger files into hashtables and answers lookups against them. Each
 * table is keyed by a decrypted name, and its value packs two things: a byte position into the
 * matching .dat file, and a weight in its last three digits. The constructor sets the shared base
 * path and triggers a one-time load, which also collects high-weight names into four shared lists.
 * Every static method reads this static state, so a Base_Ming must be constructed before any of
 * them is called. getMingInfo picks tables by name length and a preferred order, and
 * getMingXmlAttrByOffset reads the matched record from the .dat file.
 */
using System;
using System.Text;
using System.Collections;

namespace MELDAVEL
{
    class Base_Ming
    {
        /// <summary>
        /// Index order matters. The code reaches tables by fixed position: 0–2 feed both the nan
        /// and nv good-name lists, 3–6 only nv, and 7–10 only nan. Each entry is also the base name
        /// of the .gger file loaded at start and of the .dat file read for details, so reordering
        /// or inserting entries breaks every hard-coded index below.
        /// </summary>
        public static string[] m_xmlTable=new string[]{"mid_1","mid_2","mid_2dieyin","nv_1","nv_2_goodzi","nv_2_common","nv_2dieyin",
                                                        "nan_1","nan_2_goodzi","nan_2_common","nan_2dieyin"};

        /// <summary>
        /// 可做好字名的好字
        /// </summary>
        private static String m_nangoodZi = "坚刚牛力山钧柱劲舟春峰浩然石阳日光大天江海铁强辉亮雄伟宇仁义勇礼恭智忠良德善喜祥运吉顺达宝瑞泰寿康玉和荣茂福富兴发永志功华胜基梁栋金银铜锡豹虎鸽星岳琦铭茗嘉子彦琛泽祖杰如彬文鹏诚骏武俊思梓博佳云振晨昊启一睿建景哲奕林卓清皓健承宏书锦国若立东润学家明涵鑫洋霖轩贤源宁锋涛钦成航松龙熙恒毅聪潇森瑜鸣超";
        /// <summary>
        /// Character set checked by isMingNoXingInGoodZi for the nv side; lookups use IndexOf, so
        /// the order and any repeats of characters here have no effect.
        /// </summary>
        private static String m_nvgoodZi = "嫒媪芭笆苞贝蓓婢碧蔻葵阑蓝篮蕾莉丽俐俪荔莲娈荠菱芦萝麦曼蔓玫梅嵋湄镁媚魅绵苗藐妙茗茉裳芍娜楠婻嫩妮尼霓旎袅妞女藕葩琶琵飘娉苹萍菩萋萁茜嫱荞巧芩芹琴晴箐琼萩蕖鹊葚茸蓉茹蕊莎姗珊姝淑菽芯昕馨茱竹竺娅胭嫣妍昙桃甜亭婷葶娲宛婉菀琬薇雯鸳妩嬉禧霞仙娴香杏萱雪姿姊笫艳燕鸯瑶窈叶旖茵荫莺婴瑛缨樱璎荥莹萦滢颍颖莠妤苑媛芸蕴簪贞芝苎伶苓玲葭姣娇婕姐芥巾堇谨瑾妗婧菊苣娟鹃绢珏帼晗菡荷菏蝴凰簧茴卉荟彗慧蕙玑姬蕃芳妃菲翡芬凤芙芾苻馥乖闺瑰茨丛翠妲黛丹萏荻蝶朵娥婀萼彩草岑钗婵蝉钏嫡娌娣妒妪媾妆妨姻姹娓环金玉珍珠宝瑜绣琳璧银琰兰桂榴花梨艾柳藤红青素白洁美惠秀荣倩孀娑娆月云虹冰海雁潇影清文敏智静新爱贤雅谌佳英懿貂慈小瑞希舒盛长灵晋顺好飞克闻如佩评钟照涵仰宜启结心渭容葛语天眉庭韵楚礼琪祺淇靓君怡诗";

        /// <summary>
        /// 各名字文件对应的名哈希表
        /// </summary>
        private static Hashtable[] m_mHashTable = null;
        /// <summary>
        /// Directory prefix ending in a backslash, rewritten by every constructor call. Both the
        /// .gger load and every later .dat read build their paths from it, so constructing again
        /// with another directory changes where details are read from but does not reload the
        /// tables.
        /// </summary>
        private static string m_startUpPath;

        /// <summary>
        /// Names weighted 80 to 99, collected during loading and split by side and by length
        /// (exactly one character versus anything else). These four lists stay null until the first
        /// construction.
        /// </summary>
        public static ArrayList m_nan1GoodMingArr = null;
        public static ArrayList m_nan2GoodMingArr = null;
        public static ArrayList m_nv1GoodMingArr = null;
        public static ArrayList m_nv2GoodMingArr = null;
        public Base_Ming(string currentDirectory)
        {
            m_startUpPath = currentDirectory + @"\m\";
            // The load runs at most once, because initMingToHashtable returns early as soon as
            // m_mHashTable is set.
            initMingToHashtable();
            
        }

        #region 名字xml到Hashtable逻辑
        /// <summary>
        /// Builds one Hashtable per entry of m_xmlTable and fills the good-name lists. A .gger file
        /// is a run of records of the form encrypted name, '$', digits, '@': characters before '$'
        /// form the name, characters between '$' and '@' form the packed number, and '@' commits
        /// the record. Text after the last '@' is dropped. A failure inside one file is caught for
        /// that file alone, leaving its table with only the records read before it, while the
        /// remaining files still load.
        /// </summary>
        private static void initMingToHashtable() 
        {
            Trace.i("Base_Ming.initMingToHashtable()-entry m_xmlTable.Length"+ m_xmlTable.Length);
            if (m_mHashTable != null) 
            {
                Trace.w("Base_Ming.initMingToHashtable()-return 已经初始化，无需再次进入");
                return;
            }
            m_nan1GoodMingArr = new ArrayList();
            m_nv1GoodMingArr = new ArrayList();
            m_nan2GoodMingArr = new ArrayList();
            m_nv2GoodMingArr = new ArrayList();

            m_mHashTable = new Hashtable[m_xmlTable.Length];
            /*11个文件写入到11个Hashtable*/
            for (int j = 0; j < m_xmlTable.Length; j++) 
            {
                // Created before the try, so a file that fails to open still leaves an empty table
                // at index j. This keeps the fixed indices used by the lookup methods valid.
                m_mHashTable[j] = new Hashtable();
                string filePath = m_startUpPath + m_xmlTable[j] + ".gger";

                try
                {
                    System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);

                    int iTemp;

                    char tempChar;
                    bool bTurnToGetMing = true;//true 获取名字，false 获取偏移位

                    String tempMing = "";
                    String tempMingOffsetAndQuan = "";
                    while ((iTemp = sr.Read()) != -1)
                    {
                        tempChar = Convert.ToChar(iTemp);

                        /*这种低级符号不用解密    开始*/
                        if (tempChar == '$')
                        {//$后是偏移位了
                            // '$' switches from collecting the name to collecting the packed
                            // number; the '$' itself is not stored in either buffer.
                            bTurnToGetMing = false;
                            continue;
                        }
                        else if (tempChar == '@')
                        {//@表示一个新的名字
                            
                            /*非常有必要（下面）的解密代码    开始*/
                            string mingDeced = Base_Encrypt.Decrypt_base64(tempMing);
                            /*非常有必要（上面）的解密代码    结束*/

                            UInt64 mingOffset = Convert.ToUInt64(tempMingOffsetAndQuan);
                            // The table keeps the whole packed number. The weight is derived here
                            // only to pick good names; the byte position is split off later in
                            // getMingXmlAttrByOffset.
                            uint iQuan = getQuanByOffset(mingOffset);
                            // Hashtable.Add throws if this table already holds the name, and the
                            // catch below then ends the load of this file.
                            m_mHashTable[j].Add(mingDeced, mingOffset);

                            #region 添加到优秀名
                            // Weights 80 to 99 count as good. A one-character name goes to a *1
                            // list and any other length to a *2 list. For example, a two-character
                            // name from table 5 with weight 85 lands only in m_nv2GoodMingArr,
                            // while the same name from table 1 would land in both
                            // m_nan2GoodMingArr and m_nv2GoodMingArr.
                            if (iQuan >= 80 && iQuan < 100)
                            {
                                if (j < 3)
                                {
                                    if (mingDeced.Length == 1)
                                    {
                                        m_nan1GoodMingArr.Add(mingDeced);
                                        m_nv1GoodMingArr.Add(mingDeced);
                                    }
                                    else
                                    {
                                        m_nan2GoodMingArr.Add(mingDeced);
                                        m_nv2GoodMingArr.Add(mingDeced);
                                    }
                                }
                                else if (j < 7)
                                {
                                    if (mingDeced.Length == 1)
                                    {
                                        m_nv1GoodMingArr.Add(mingDeced);
                                    }
                                    else
                                    {
                                        m_nv2GoodMingArr.Add(mingDeced);
                                    }
                                }
                                else
                                {
                                    if (mingDeced.Length == 1)
                                    {
                                        m_nan1GoodMingArr.Add(mingDeced);
                                    }
                                    else
                                    {
                                        m_nan2GoodMingArr.Add(mingDeced);
                                    }
                                }
                            }
                            #endregion

                            tempMing = "";
                            tempMingOffsetAndQuan = "";

                            bTurnToGetMing = true;//下一个名字了

                            continue;
                        }
                        /*这种低级符号不用解密    结束*/

                        if (bTurnToGetMing)
                        {
                            // Every other character is appended to whichever buffer the current
                            // mode selects. Record text is not trimmed, so any stray character
                            // becomes part of the name or of the number.
                            tempMing += tempChar;
                        }
                        else
                        {
                            tempMingOffsetAndQuan += tempChar;
                        }
                    }/* while ((iTemp = sr.Read()) != -1) */
                    sr.Close();
                    fs.Close();
                    System.GC.Collect();
                    Trace.i("Base_Ming.initMingToHashtable()-完成");
                }
                catch (Exception e)
                {
                    Trace.e("Base_Ming.initMingToHashtable()-错误：" + e.Message);
                }
            }/*for (int j = 0; j < xmlTable.Length; j++) */
            
            System.GC.Collect();
            Trace.i("Base_Ming.initMingToHashtable()-return");
        }
        #endregion

        #region 读取地阴名
        /// <summary>
        /// Returns a new list of the names (keys) in nv_2dieyin (index 6) when isNv is true,
        /// otherwise nan_2dieyin (index 10). Order follows Hashtable enumeration and is not sorted.
        /// Throws if no Base_Ming has been constructed yet, since m_mHashTable is still null.
        /// </summary>
        public static ArrayList GetDieYinMingFromXmlFile(bool isNv)
        {
            ArrayList listRet;
            if (isNv)
            {
                listRet = new ArrayList(m_mHashTable[6].Keys);
            }
            else
            {
                listRet = new ArrayList(m_mHashTable[10].Keys);
            }
            return listRet;
        }
        #endregion

        #region 读取好字名
        /// <summary>
        /// Same as GetDieYinMingFromXmlFile, but over nv_2_goodzi (index 4) or nan_2_goodzi (index
        /// 8).
        /// </summary>
        public static ArrayList GetGoodZiMingFromXmlFile(bool isNv)
        {
            ArrayList listRet;
            if (isNv)
            {
                listRet = new ArrayList(m_mHashTable[4].Keys);
            }
            else
            {
                listRet = new ArrayList(m_mHashTable[8].Keys);
            }
            return listRet;
        }

        /// <summary>
        /// 是名字无姓部分，而且包含了好字（但不一定是单字好字名生成器里面能玩得转的）
        /// 第一个字或第二个字为好字
        /// </summary>
        private static bool isMingNoXingInGoodZi(string i_ming, bool isNv)
        {
            // Null and empty input are rejected first, so the i_ming[0] read below cannot fail.
            if (null == i_ming || i_ming.Equals(""))
            {
                return false;
            }

            bool bRet = false;
            // Only the first two characters are checked; either one appearing in the side's
            // character set makes the result true, and later characters are ignored. Example: if
            // only the second character of a two-character name is in m_nangoodZi, the second test
            // still sets bRet.
            if (isNv)
            {
                if (-1 != m_nvgoodZi.IndexOf(i_ming[0]))
                {
                    bRet = true;
                }

                if (i_ming.Length > 1 && -1 != m_nvgoodZi.IndexOf(i_ming[1]))
                {
                    bRet = true;
                }
            }
            else
            {
                if (-1 != m_nangoodZi.IndexOf(i_ming[0]))
                {
                    bRet = true;
                }

                if (i_ming.Length > 1 && -1 != m_nangoodZi.IndexOf(i_ming[1]))
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        #endregion

        #region 读取名的解释内容
        /// <summary>
        /// Extracts the weight from a packed value. It takes the last three decimal digits (x -
        /// x/1000*1000, that is, x mod 1000), then subtracts 100 when they are below 300 and 300
        /// otherwise. Example: 12345 gives 345, then 345 - 300 = 45; 7185 gives 185, then 85. The
        /// higher digits are the byte position and are not used here.
        /// </summary>
        private static uint getQuanByOffset(UInt64 offsetAndQuan)
        {
            UInt32 quan = (UInt32)(offsetAndQuan - offsetAndQuan / 1000 * 1000);//获取权值

            if (quan < 300)
            {
                quan -= 100;
            }
            else
            {
                quan -= 300;
            }

            return quan;
        }
        
        /// <summary>
        /// 从文件中读取解释
        /// </summary>
        /// <param name="fileName">xml文件名</param>
        /// <param name="offsetAndQuan">偏移和权值</param>
        private static Base_MingXmlAttr getMingXmlAttrByOffset(string fileName, UInt64 offsetAndQuan,bool bGetDgmycydy,string mingNoXing)
        {
            Base_MingXmlAttr retAttr = null;
            Trace.i("Base_Ming.getMingXmlAttrByOffset()-entry offsetAndQuan=" + offsetAndQuan + "; bGetDgmycydy="+ bGetDgmycydy);

            string filePath;
            UInt64 offset; 

            try
            {
                filePath = m_startUpPath + fileName + ".dat";
                offset = offsetAndQuan / 1000;

                Trace.i("Base_Ming.getMingXmlAttrByOffset()-filePath=" + filePath);

                System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);

                retAttr = new Base_MingXmlAttr();

                // The seek is made on the FileStream before the StreamReader has read anything, so
                // the reader's first buffer fill starts at this byte position. The position counts
                // bytes, so it has to fall on a UTF-8 character boundary.
                fs.Seek((long)offset, System.IO.SeekOrigin.Begin);

                int iTemp; 
                char tempChar='\0';
                string mingAttr="";

                while ((iTemp = sr.Read()) != -1)
                {
                    tempChar = Convert.ToChar(iTemp);

                    if (tempChar == '@')
                    {
                        break;
                    }
                    else
                    {
                        mingAttr += tempChar;
                    }
                }

                sr.Close();
                fs.Close();


                Trace.i("Base_Ming.getMingXmlAttrByOffset()-mingAttr=" + mingAttr);

                // Only the first '$' splits the record; any later '$' stays in the index text.
                int idx = mingAttr.IndexOf('$');
                string dianguIdx=null;
                if (-1 != idx)
                {//取名类型的文件
                    retAttr.quanJieshi = mingAttr.Substring(0, idx);
                    dianguIdx = mingAttr.Substring(idx+1);    
                }
                else
                {
                    retAttr.quanJieshi = null;
                    dianguIdx = mingAttr;
                }
                Trace.i("Base_Ming.getMingXmlAttrByOffset()-dianguIdx=" + dianguIdx);

                // Base_DgMyDyCy details are fetched only on request; every lookup chain in this
                // file ends up passing true.
                if (bGetDgmycydy)
                {//获取典故名言诗词
                    retAttr.dgmydycy = Base_DgMyDyCy.GetDgMyDyCy(dianguIdx, mingNoXing);//典故名言经典
                }

                // The weight comes from the same packed value, so it is set whether or not details
                // were fetched.
                retAttr.quan = getQuanByOffset(offsetAndQuan);
                Trace.i("Base_Ming.getMingXmlAttrByOffset()-quan=" + retAttr.quan);
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingXmlAttrByOffset()-错误："+e.Message);
            }

            Trace.i("Base_Ming.getMingXmlAttrByOffset()-return");
            return retAttr;
        }
        /// <summary>
        /// 男2
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_Len2Nan(string i_mingNoXing,bool bGetDgmycydy)
        {
            bool bExcellent=false;
            Base_MingXmlAttr retAttr=null;
            try
            {
                if (i_mingNoXing.Length != 2 || m_mHashTable == null)
                {
                    return retAttr;
                }

                UInt64 offsetAndQuan;
                //先查地阴
                if (m_mHashTable[10].Contains(i_mingNoXing))
                {
                    // Values were boxed as UInt64 during loading, so this unboxing cast has to
                    // name exactly that type.
                    offsetAndQuan = (UInt64)m_mHashTable[10][i_mingNoXing];
                    retAttr = getMingXmlAttrByOffset(m_xmlTable[10], offsetAndQuan,bGetDgmycydy,i_mingNoXing);
                    retAttr.isDieYin = true;
                    retAttr.isNan = true;
                    
                    return retAttr;
                }

                if (isMingNoXingInGoodZi(i_mingNoXing, false))
                {
                    bExcellent = true;
                }
                if (bExcellent)
                {
                    //再好字名
                    if (m_mHashTable[8].Contains(i_mingNoXing))
                    {
                        offsetAndQuan = (UInt64)m_mHashTable[8][i_mingNoXing];
                        retAttr = getMingXmlAttrByOffset(m_xmlTable[8], offsetAndQuan,bGetDgmycydy,i_mingNoXing);
                        retAttr.isNan = true;
                    }
                    
                    return retAttr;
                }

                //再寻常名
                if (m_mHashTable[9].Contains(i_mingNoXing))
                {
                    offsetAndQuan = (UInt64)m_mHashTable[9][i_mingNoXing];
                    retAttr = getMingXmlAttrByOffset(m_xmlTable[9], offsetAndQuan,bGetDgmycydy,i_mingNoXing);
                    if (null != retAttr)
                    {
                        retAttr.isNan = true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_Len2Nan()-1错误：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// 女2
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_Len2Nv(string i_mingNoXing, bool bGetDgmycydy)
        {
            bool bExcellent = false;
            Base_MingXmlAttr retAttr = null;
            try
            {
                if (i_mingNoXing.Length != 2 || m_mHashTable == null)
                {
                    return retAttr;
                }

                UInt64 offsetAndQuan = 0;
                //先查地阴
                if (m_mHashTable[6].Contains(i_mingNoXing))
                {
                    offsetAndQuan = (UInt64)m_mHashTable[6][i_mingNoXing];
                    retAttr = getMingXmlAttrByOffset(m_xmlTable[6], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                    retAttr.isDieYin = true;
                    retAttr.isNv = true;
                    return retAttr;
                }

                if (isMingNoXingInGoodZi(i_mingNoXing, true))
                {
                    bExcellent = true;
                }
                if (bExcellent)
                {
                    //再好字名
                    if (m_mHashTable[4].Contains(i_mingNoXing))
                    {
                        offsetAndQuan = (UInt64)m_mHashTable[4][i_mingNoXing];
                        retAttr = getMingXmlAttrByOffset(m_xmlTable[4], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                        if (null != retAttr)
                        {
                            retAttr.isNv = true;
                        }
                    }
                    
                    return retAttr;
                }

                //再寻常名
                if (m_mHashTable[5].Contains(i_mingNoXing))
                {
                    offsetAndQuan = (UInt64)m_mHashTable[5][i_mingNoXing];
                    retAttr = getMingXmlAttrByOffset(m_xmlTable[5], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                    retAttr.isNv = true;
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_Len2Nv()-1错误：" + e.Message);
            }
            return retAttr;
        }

        //男女通用，中级取名
        private static Base_MingXmlAttr getMingInfo_Len2Mid(string i_mingNoXing, bool bGetDgmycydy)
        {
            Base_MingXmlAttr retAttr = null;
            try
            {
                if (m_mHashTable[2].Contains(i_mingNoXing))
                {
                    try
                    {
                        UInt64 offsetAndQuan = (UInt64)m_mHashTable[2][i_mingNoXing];

                        retAttr = getMingXmlAttrByOffset(m_xmlTable[2], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                        if (null != retAttr)
                        {
                            retAttr.isMid = true;
                            retAttr.isDieYin = true;
                        }
                        else
                        {
                            Trace.e("Base_Ming.getMingInfo_Len2Mid()-错误，找不到内容");
                        }

                    }
                    catch (Exception e)
                    {
                        Trace.e("Base_Ming.getMingInfo_Len2Mid()-错误1：" + e.Message);
                    }
                    return retAttr;
                }

                if (m_mHashTable[1].Contains(i_mingNoXing))
                {
                    try
                    {
                        UInt64 offsetAndQuan = (UInt64)m_mHashTable[1][i_mingNoXing];

                        retAttr = getMingXmlAttrByOffset(m_xmlTable[1], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                        if (null != retAttr)
                        {
                            retAttr.isMid = true;
                        }
                        else
                        {
                            Trace.e("Base_Ming.getMingInfo_Len2Mid()-错误，找不到内容");
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.e("Base_Ming.getMingInfo_Len2Mid()-错误2：" + e.Message);
                    }
                    return retAttr;
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_Len2Mid()-错误：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// Single-character lookup in nan_1 (index 7) that marks isNan. Returns null for any other
        /// length, before loading, or when the character is absent.
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_Len1Nan(string i_mingNoXing, bool bGetDgmycydy)
        {
            Base_MingXmlAttr retAttr = null;
            
            try
            {
                if (i_mingNoXing.Length != 1 || m_mHashTable == null)
                {//单字名
                    return retAttr;
                }
                if (m_mHashTable[7].Contains(i_mingNoXing))
                {
                    UInt64 offsetAndQuan = (UInt64)m_mHashTable[7][i_mingNoXing];

                    retAttr = getMingXmlAttrByOffset(m_xmlTable[7], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                    if (null != retAttr)
                    {
                        retAttr.isNan = true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_Len1Nan()-1错误：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// Single-character lookup in nv_1 (index 3) that marks isNv, with the same null cases as
        /// getMingInfo_Len1Nan.
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_Len1Nv(string i_mingNoXing, bool bGetDgmycydy)
        {
            Base_MingXmlAttr retAttr = null;

            try
            {
                if (i_mingNoXing.Length != 1 || m_mHashTable == null)
                {//单字名
                    return retAttr;
                }
                if (m_mHashTable[3].Contains(i_mingNoXing))
                {
                    UInt64 offsetAndQuan = (UInt64)m_mHashTable[3][i_mingNoXing];

                    retAttr = getMingXmlAttrByOffset(m_xmlTable[3], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                    retAttr.isNv = true;
                    return retAttr;
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_Len1Nv()-1错误：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// Single-character lookup in mid_1 (index 0) that marks isMid, with the same null cases as
        /// getMingInfo_Len1Nan.
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_Len1Mid(string i_mingNoXing, bool bGetDgmycydy)
        {
            Base_MingXmlAttr retAttr = null;

            try
            {
                if (i_mingNoXing.Length != 1 || m_mHashTable == null)
                {//单字名
                    return retAttr;
                }
                if (m_mHashTable[0].Contains(i_mingNoXing))
                {
                    UInt64 offsetAndQuan = (UInt64)m_mHashTable[0][i_mingNoXing];
                    retAttr = getMingXmlAttrByOffset(m_xmlTable[0], offsetAndQuan, bGetDgmycydy, i_mingNoXing);
                    retAttr.isMid = true;
                    return retAttr;
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_Len1Mid()-1错误：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// 获取名字2信息
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_len2(string i_xing,string i_mingNoXing, bool preCheckNv)
        {
            Base_MingXmlAttr retAttr = null;
            try
            {
                if (m_mHashTable == null)
                {
                    return retAttr;
                }

                if (preCheckNv)
                {
                    retAttr = getMingInfo_Len2Nv(i_mingNoXing,true);
                    if (null == retAttr)
                    {
                        retAttr = getMingInfo_Len2Mid(i_mingNoXing, true);
                        if (null == retAttr)
                        {
                            retAttr = getMingInfo_Len2Nan(i_mingNoXing, true);
                        }
                    }
                }
                else
                {
                    retAttr = getMingInfo_Len2Nan(i_mingNoXing,true);
                    if (null == retAttr)
                    {
                        retAttr = getMingInfo_Len2Mid(i_mingNoXing, true);
                        if (null == retAttr)
                        {
                            retAttr = getMingInfo_Len2Nv(i_mingNoXing, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_len2()-ERROR：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// 获取名字1信息
        /// </summary>
        private static Base_MingXmlAttr getMingInfo_len1(string i_xing,string i_mingNoXing)
        {
            Base_MingXmlAttr retAttr = null;
            try
            {
                if (m_mHashTable == null)
                {
                    return retAttr;
                }
                retAttr = getMingInfo_Len1Nv(i_mingNoXing, true);
                if (null == retAttr)
                {
                    retAttr = getMingInfo_Len1Mid(i_mingNoXing, true);
                    if (null == retAttr)
                    {
                        retAttr = getMingInfo_Len1Nan(i_mingNoXing, true);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo_len1()-ERROR：" + e.Message);
            }
            return retAttr;
        }

        /// <summary>
        /// 获取名字按次序排列的解释
        /// </summary>
        /// <param name="i_mingNoXing">名字去姓的部分</param>
        /// <param name="preCheckNv">先查女名</param>
        public static Base_MingXmlAttr getMingInfo(string i_xing, string i_mingNoXing, bool preCheckNv)
        {            
            Base_MingXmlAttr retAttr = null;
            if (m_mHashTable == null || null == i_mingNoXing)
            {
                return retAttr;
            }

            if (2 == i_mingNoXing.Length)
            {
                retAttr = getMingInfo_len2(i_xing, i_mingNoXing,preCheckNv);
                return retAttr;
            }

            try
            {
                // For a one-character surname and name, such as "X" and "Y", this looks up "XY" in
                // the two-character tables.
                Base_MingXmlAttr xingMingAttr = getMingInfo_len2(i_xing,i_xing + i_mingNoXing, preCheckNv);

                //开始读取名部分
                retAttr = getMingInfo_len1(i_xing, i_mingNoXing);
                
                if (null == retAttr)
                {
                    retAttr = xingMingAttr;   
                }
                else if (null != xingMingAttr)
                {
                    if (null != retAttr.dgmydycy)
                    {
                        // Example: a joined list [a, b] and a single list [c] give [a, b, c] on
                        // the returned object. The joined object's own list is extended in place,
                        // and the returned object then refers to that same list.
                        foreach (string cy in retAttr.dgmydycy)
                        {
                            if (null == xingMingAttr.dgmydycy)
                            {
                                xingMingAttr.dgmydycy = new ArrayList();
                            }
                            xingMingAttr.dgmydycy.Add(cy);
                        }
                    }

                    retAttr.dgmydycy = xingMingAttr.dgmydycy;
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ming.getMingInfo()-ERROR:" + e.Message);
            }
            return retAttr;
        }
        #endregion

        /// <summary>
        /// 取优秀名
        /// </summary>
        public static ArrayList getExcellentMing(int mingNoXingShiLen,bool isNv)
        {
            // Returns the shared lists built during loading, not copies, so a caller's changes are
            // seen by every later caller. A length of exactly 1 selects the single-character list,
            // and any other value selects the other list. All four are null until a Base_Ming has
            // been constructed.
            if (isNv)
            {                
                if (1 == mingNoXingShiLen)
                {
                    return m_nv1GoodMingArr;
                }
                else
                {
                    return m_nv2GoodMingArr;
                }
            }
            else
            {
                if (1 == mingNoXingShiLen)
                {
                    return m_nan1GoodMingArr;
                }
                else
                {
                    return m_nan2GoodMingArr;
                }
            }
        }

        /// <summary>
        /// Filters one side's *2 good-name list to the names whose first character (or second, when
        /// isSecondZi is true) occurs in mustContainsZi, and returns them in a new list. Returns
        /// null when the lists are not loaded yet. Source order is kept, so the result follows the
        /// order in which names were loaded.
        /// </summary>
        public static ArrayList getExcellentMingLen2(bool isNv,string mustContainsZi,bool isSecondZi)
        {
            ArrayList arrRet=null;
            ArrayList arrSrc = null;

            try
            {
                if (isNv)
                {
                    arrSrc = m_nv2GoodMingArr;
                }
                else
                {
                    arrSrc = m_nan2GoodMingArr;
                }

                if (null == arrSrc)
                {
                    return arrRet;
                }
                arrRet = new ArrayList();
                for (int i = 0; i < arrSrc.Count; i++)
                {
                    string s=(string)arrSrc[i];
                    char tmp=s[0];
                    if(isSecondZi){
                        tmp = s[1];
                    }
                    if ( -1 != mustContainsZi.IndexOf(tmp))
                    {
                        arrRet.Add(s);
                    }
                }
            }
            catch(Exception e)
            {
                Trace.e("Base_Ming.getExcellentMingLen2()-错误："+e.Message);
            }
            return arrRet;
        }

    }
}
