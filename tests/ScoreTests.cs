using System.IO;
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    /// <summary>
    /// The name score's data-driven branches (五格 texts, famous people, bad homophones, everyday
    /// words) and the sex that assessment reads.
    /// </summary>
    public class ScoreTests
    {
        public ScoreTests()
        {
            TestData.Load();
        }

        /// <summary>
        /// Scores one name the way getOneXingMingAndPingGu_byRandom does in assessment.
        /// </summary>
        static Base_param_OneXingMingAttr Assess(string xing, string ming)
        {
            Base_common.param = new Base_param { mode_table = 1, p_refWuGe = true };
            Base_param_OneXingMingAttr attr = new Base_param_OneXingMingAttr { xing = xing, ming = ming };
            attr.wuGe = new PingGu_WuGe(xing, ming, false);
            attr.yyx = new PingGu_YuYanXue(xing, ming, false);
            return attr;
        }

        [Fact]
        public void WuGeTextFollowsTheTotal()
        {
            Base_param_OneXingMingAttr attr = Assess("王", "浩宇");
            PingGu_WuGe wuGe = attr.wuGe;
            Assert.StartsWith(wuGe.m_ZongGe + "数", wuGe.m_81Gr);
            string jiXiong = wuGe.m_81Gr_jiXiong == WUGE_JIXIONG.WUGE_XIONG ? "凶"
                : wuGe.m_81Gr_jiXiong == WUGE_JIXIONG.WUGE_BANJI ? "半吉" : "吉";
            Assert.Contains("（" + jiXiong + "）", wuGe.m_81Gr);
            // The Gs entry has its own verdict; for 27 (司马文明) both entries say 凶.
            Assert.Equal(WUGE_JIXIONG.WUGE_XIONG, new PingGu_WuGe("司马", "文明", false).m_81Gs_jiXiong);
            Assert.Contains("五格(与八字不同)：" + wuGe.m_81Gr + wuGe.m_81Gs,
                Base_common.GetXingMingCommonInfo(attr));
        }

        [Fact]
        public void WuGeStrokesAndOuterGrid()
        {
            // The file counts 阝 as 2 strokes: on the left it stands for 阜 (8), on the right for 邑 (7).
            Assert.Equal(Base_Zi.GetKangXiBiHua('陈') + 6 + 4, new PingGu_WuGe("陈", "文", false).m_ZongGe);
            Assert.Equal(Base_Zi.GetKangXiBiHua('郭') + 5 + 4, new PingGu_WuGe("郭", "文", false).m_ZongGe);
            // A two-character surname's outer grid takes the last character of a two-character name.
            Assert.Equal(Base_Zi.GetKangXiBiHua('司') + Base_Zi.GetKangXiBiHua('明'), new PingGu_WuGe("司马", "文明", false).m_WaiGe);
        }

        [Fact]
        public void ReadingWithNoInitialKeepsItsWholeFinal()
        {
            // 安 an and 昂 ang have no initial; their finals share a rhyme class.
            string[] yunmu;
            PingGu_YuYanXue_PinYin.GetYunmu('安', out yunmu);
            Assert.Equal("an", yunmu[0]);
            Assert.False(PingGu_YuYanXue_PinYin.IsShengmuSame('安', '昂'));
            Assert.Equal(3, PingGu_YuYanXue_PinYin.IsPinYinXiangSi('安', '昂'));
        }

        [Fact]
        public void OrdinaryNameHitsNoList()
        {
            PingGu_YuYanXue yyx = Assess("王", "浩宇").yyx;
            Assert.False(yyx.isMinRen || yyx.isBuLianXieYin || yyx.isCi);
        }

        [Fact]
        public void FamousNameFillsTheHistoryAndLowersTheLevel()
        {
            Base_param_OneXingMingAttr attr = Assess("李", "白");
            Assert.Contains("诗仙", Base_common.GetXingMingHistoryOrDianGu(attr));
            Assert.Contains("伟人或名人名字", attr.yyx.yyxFenXi);
            Assert.Equal("差", attr.yyx.yyxValueLevel);
        }

        [Fact]
        public void BadHomophoneIsQuoted()
        {
            Assert.Contains("含有不良谐音\"肚子疼\"", Assess("杜", "子腾").yyx.yyxFenXi);
        }

        [Fact]
        public void EverydayWordIsMarked()
        {
            // The given name alone (c\2), surname + one-character name (c\2), surname + name (c\3).
            // The lists are read while another reader holds them open.
            using (new FileStream(Path.Combine(TestData.Dir, "dat", "c", "2", "g.gger"), FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Contains("较口语化", Assess("王", "国庆").yyx.yyxFenXi);
            }
            Assert.Contains("较口语化", Assess("叶", "子").yyx.yyxFenXi);
            Assert.Contains("较口语化", Assess("张", "家口").yyx.yyxFenXi);
            // 许多多 is only the end of the word 许许多多.
            Assert.False(Assess("许", "多多").yyx.isCi);
        }

        [Fact]
        public void AssessingAGirlScoresAsAGirl()
        {
            Base_common.param = new Base_param { mode_table = 1, p_xingshi = "李", p_xingBie = "女",
                p_shengxiao = "鼠", p_notime = true, p_xuYaoPingGuDeMing = "清照" };
            Assert.True(Base_common.checkAndAnalyseParam());
            Assert.True(Base_common.isNv());
        }
    }
}
