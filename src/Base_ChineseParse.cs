/*
 * Decides whether a string is a person's name by splitting it with a native Chinese word segmenter
 * and testing the part-of-speech bits of the tokens it returns. The constructor stores the
 * dictionary folder in a static field that the static ParseWord reads, so an instance must be
 * created before ParseWord is called. ParseWord makes the native calls in a fixed order: load the
 * dictionary, open a handle, split with option flags, read each token, close the handle, then free
 * the dictionary.
 */
using System;
using System.Runtime.InteropServices;

namespace MELDAVEL
{
    /// <summary>
    /// Wraps the native segmenter in sys\chinese.dll. Each ParseWord call loads the dictionary,
    /// opens a handle, splits the text, closes the handle and frees the dictionary again, so no
    /// state is kept between calls apart from the static path and handle.
    /// </summary>
    class Base_ChineseParse
    {

        /// <summary>
        /// Option bits for HLSplitWord; each is a distinct power of two (1, 2, 4, 8), so they can
        /// be combined with bitwise OR.
        /// </summary>
        private const int HL_CAL_OPT_KEYWORD	=	1	;   // 是否增加关键词打分功能
        private const int HL_CAL_OPT_FINGER		=	2	;		// 是否增加指纹打分功能
        private const int HL_CAL_OPT_POS        =   4   ;       // 是否增加词性标注
        private const int HL_CAL_OPT_SEARCH     =   8   ;       // 是否增加搜索引擎版分词


        /// <summary>
        /// Part-of-speech masks that are tested against a token's s_dwPOS with bitwise AND; in this
        /// class only NATURE_A_NR is read.
        /// </summary>
        public const int NATURE_D_A = 0x20000000;     //非词中文字符
        public const int NATURE_D_B = 0x20000000;     //区分词
        public const int NATURE_D_C = 0x10000000;  //连词
        public const int NATURE_D_D = 0x08000000;  //副词
        public const int NATURE_D_E = 0x02000000;  //叹词
        public const int NATURE_D_F = 0x02000000;  //方位词
        public const int NATURE_D_I = 0x01000000;  //习语
        public const int NATURE_D_L = 0x00800000;  //习用语
        public const int NATURE_A_M = 0x00200000;  //汉语数量词
        public const int NATURE_D_MQ = 0x00200000;  //数量词
        public const int NATURE_D_N = 0x00100000;  //名词
        public const int NATURE_D_O = 0x00080000;  //拟声词
        public const int NATURE_D_P = 0x00020000;  //介词
        public const int NATURE_A_Q = 0x00020000;  //汉语量词
        public const int NATURE_D_R = 0x00010000;  //代词
        public const int NATURE_D_S = 0x00008000;  //处所词
        public const int NATURE_D_T = 0x00002000;  //时间词
        public const int NATURE_D_U = 0x00002000;  //助词
        public const int NATURE_D_V = 0x00001000;  //动词
        public const int NATURE_D_W = 0x00000800;  //其他专名
        public const int NATURE_D_X = 0x00000200;  //非语素字
        public const int NATURE_D_Y = 0x00000200;  //语气词
        public const int NATURE_D_Z = 0x00000100;  //状态词
        public const int NATURE_A_NR = 0x00000080;  //人名识别
        public const int NATURE_A_NS = 0x00000020;  //地名识别
        public const int NATURE_A_NT = 0x00000020;  //机构名识别
        public const int NATURE_A_NX = 0x00000010;  //字母专名
        public const int NATURE_A_NZ = 0x00000008;  //其他专名
        public const int NATURE_D_H = 0x00000004;  //前接成分
        public const int NATURE_D_K = 0x00000002;  //后接成分


        /// <summary>
        /// Dictionary folder passed to HLSplitInit. It is static and every constructor call
        /// overwrites it, so the most recently created instance decides the path.
        /// </summary>
        public static string m_HLSSplitPath = null;
        /// <summary>
        /// Native split handle, held between HLOpenSplit and HLCloseSplit within one ParseWord call
        /// and overwritten on every call.
        /// </summary>
        private static IntPtr hHandle;


        /// <summary>
        /// Each import binds by name to a native export; SetLastError lets
        /// Marshal.GetLastWin32Error report the native error code after the call.
        /// </summary>
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern bool HLSplitInit(string path);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern IntPtr HLOpenSplit();
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern bool HLSplitWord(IntPtr pHandle, string text, int flag);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern int HLGetWordCnt(IntPtr pHandle);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        private static extern IntPtr HLGetWordAt(IntPtr pHandle, int pos);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern int HLGetFileKeyCnt(IntPtr pHandle);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        private static extern IntPtr HLGetFileKeyAt(IntPtr pHandle, int pos);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern bool HLOpenUsrDict(string lpUserDictName);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern bool HLFreeUsrDict();
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        private static extern bool HLGetFingerM(IntPtr hHandle, ref IntPtr rpData, ref int rdwLen);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern void HLCloseSplit(IntPtr pHandle);
        [DllImport("sys\\chinese.dll", SetLastError = true)]
        static extern void HLFreeSplit();

        /// <summary>
        /// Builds the dictionary path from the start-up folder, so "C:\\App" becomes
        /// "C:\\App\\sys".
        /// </summary>
        public Base_ChineseParse(string startUpPath)
        {
            m_HLSSplitPath = startUpPath + "\\sys";
        }

       //判断名字是否为人名
       // i_name为输入的判断的名字
       // o_isName 判断结果
       //函数返回值 判断是否正确完成
        public static bool ParseWord(string i_name,out bool o_isName)
        {
            // Only turns true together with o_isName, so false means either a native failure or
            // that no token matching the whole input was found.
            bool bRet = false;
            int flag = 0;
            bool bInit = true;
            bool bload = false;

            Trace.i("Base_ChineseParse.ParseWord()-entry i_name=" + i_name);
            o_isName = false;
            try
            {

                //首先加载分词词典
                bload = HLSplitInit(m_HLSSplitPath);
                // A failed dictionary load exits before any handle exists, so nothing needs
                // releasing on this path.
                if (false == bload)
                {
                    Trace.e("Base_ChineseParse.ParseWord()-return. 初始化字典失败!");
                    return bRet;
                }

                
                //创建分词句柄
                Trace.i("Base_ChineseParse.ParseWord()-创建分词句柄");
                hHandle = HLOpenSplit();
                if (IntPtr.Zero == hHandle)
                {
                    Trace.e("Base_ChineseParse.ParseWord()-return. 创建句柄失败!后面卸载分词字典");

                    // The dictionary is loaded but no handle was opened, so only HLFreeSplit is
                    // needed before returning.
                    HLFreeSplit();
                    return bRet;
                }

                //转换词性附加标识计算
                Trace.i("Base_ChineseParse.ParseWord()-获得附加计算标识");
                // Requests part-of-speech tagging (4) plus keyword scoring (1), so flag is 5 when
                // passed to HLSplitWord.
                flag |= (HL_CAL_OPT_POS);
                flag |= HL_CAL_OPT_KEYWORD;

            }
            catch (Exception excep)
            {
                Trace.e("Base_ChineseParse.ParseWord()-return. 初始化过程中出错!" + excep.Message);
                return bRet;
            }

            try
            {
                //开始分词
                bInit = HLSplitWord(hHandle, i_name, flag);
                if (bInit)
                {
                    Trace.i("Base_ChineseParse.ParseWord()-分词成功");
                    // Tokens are read by index from 0 up to the count the handle reports;
                    // HLGetWordAt gives a pointer to a native record for each one.
                    int iWordCnt = HLGetWordCnt(hHandle);
                    for (int i = 0; i < iWordCnt; i++)
                    {
                        IntPtr ptr = HLGetWordAt(hHandle, i);

                        // Copies the native record into a managed SHLSegWord so its s_dwPOS bits
                        // and s_szWord text can be read.
                        SHLSegWord pWord = (SHLSegWord)Marshal.PtrToStructure(ptr, typeof(SHLSegWord));
                        // Person-name test on bit 0x80: a tag such as 0x00100080 passes, while
                        // 0x00100000 does not.
                        if ((pWord.s_dwPOS & NATURE_A_NR) == NATURE_A_NR)
                        {
                            // Only a token equal to the whole input counts. If "张三" comes back as
                            // one tagged token the result is true; if it is split into "张" and
                            // "三", the result is false even when one part carries the bit.
                            if (i_name == pWord.s_szWord)
                            {
                                Trace.i("Base_ChineseParse.ParseWord()-是人名");
                                bRet = true;
                                o_isName = true;
                            }
                        }
                    }
                }
                else
                {
                    Trace.e("Base_ChineseParse.ParseWord()-分析失败!");
                }

                //卸载分词字典
                Trace.i("Base_ChineseParse.ParseWord()-卸载分词字典");
                // The handle is closed and the dictionary freed whether or not the split succeeded.
                HLCloseSplit(hHandle);
                HLFreeSplit();

            }
            catch (Exception excep)
            {
                Trace.e("Base_ChineseParse.ParseWord()-分析过程中出错" + excep.Message);
                // Any exception while splitting or reading tokens forces a false return, even if a
                // match was already recorded; o_isName keeps whatever value was set before the
                // throw.
                bRet = false;
            }
          
            Trace.i("Base_ChineseParse.ParseWord()-return bRet=" + bRet);
            return bRet;
         }

    }

}
