/*
 * Holds one candidate name, xing plus ming, and what a run found for it: xingBie, the weight
 * quanZhi with its explanation, the PingGu_YuYanXue, PingGu_WuGe and BaZi results, a network
 * count, the naming-mode flags and an ordering priority.
 */
using System;

namespace MELDAVEL
{
    public class Base_param_OneXingMingAttr
    {
        public string xing;
        public string ming;

        public NAN_NV_TYPE xingBie;
        public UInt32 quanZhi;
        public string quanZhiJieShi; /// 是如何产生该权值的

        public System.Collections.ArrayList dgmycydy;
	
        public PingGu_YuYanXue yyx;
        public PingGu_WuGe wuGe;
        public PingGu_BaZi_OneXingMingFenXi oneXingMingBaZi;

        public string netCountLevel;
        public int netCount;


        public string shengXiao;
        public bool isShengXiaoQiMing;
        
        /// <summary>
        /// 是否叠音名
        /// </summary>
        public bool isDieYinQiMing;
        public bool isXingShiQiMing;

        public int nameOrderpriority;
    }
}
