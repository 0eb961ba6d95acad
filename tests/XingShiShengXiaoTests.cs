/*
 * Checks the surname and zodiac naming rules loaded from the rule files. Each rejected name sits
 * next to an accepted one for the same surname, so a failure points at a single rule.
 */
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    /// <summary>
    /// 姓氏起名 (dat/qm_xing.gger) and 生肖起名 (dat/qm_shengxiao.gger) rules, one name per branch.
    /// </summary>
    public class XingShiShengXiaoTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the data load runs before every test.
        /// </summary>
        public XingShiShengXiaoTests()
        {
            TestData.Load();
        }

        [Fact]
        public void StrokeRules()
        {
            Assert.False(QiMing_XingShi.IsXingShiQiMing("蔡", "鑫"));   // 单名字最好用笔划少的字
            Assert.True(QiMing_XingShi.IsXingShiQiMing("蔡", "文"));
            Assert.False(QiMing_XingShi.IsXingShiQiMing("王", "明"));   // 单名字最好用笔划多的字
            Assert.True(QiMing_XingShi.IsXingShiQiMing("王", "鹏"));
            Assert.False(QiMing_XingShi.IsXingShiQiMing("叶", "文涛")); // 首字笔划多而末字笔划少
            Assert.True(QiMing_XingShi.IsXingShiQiMing("叶", "海文"));
            // The accepted name is the same two characters reversed, so the rule depends on their
            // order.
            Assert.False(QiMing_XingShi.IsXingShiQiMing("徐", "浩文")); // 首字笔划少而末字笔划多
            Assert.True(QiMing_XingShi.IsXingShiQiMing("徐", "文浩"));
        }

        [Fact]
        public void InitialToneAndSimilarCharacterRules()
        {
            Assert.False(QiMing_XingShi.IsXingShiQiMing("谢", "欣"));   // 全名字声母 x
            Assert.True(QiMing_XingShi.IsXingShiQiMing("谢", "文"));
            Assert.False(QiMing_XingShi.IsXingShiQiMing("沈", "宇"));   // 首字声调 3
            Assert.True(QiMing_XingShi.IsXingShiQiMing("沈", "明"));
            Assert.False(QiMing_XingShi.IsXingShiQiMing("李", "想"));   // 相似字: 理想 is a word
            // A surname without element data rejects 明, which 沈 accepts.
            Assert.False(QiMing_XingShi.IsXingShiQiMing("钱", "明"));   // no element
        }

        [Fact]
        public void TwoCharacterRulesRejectOnlyWhenBothBreakThem()
        {
            Assert.False(QiMing_XingShi.IsXingShiQiMing("李", "玲丽")); // 双名字声母 l
            Assert.False(QiMing_XingShi.IsXingShiQiMing("李", "奇志")); // 双名字韵母 i
            Assert.False(QiMing_XingShi.IsXingShiQiMing("李", "雨晓")); // 双名字声调 3
            // 雨 on its own breaks the tone-3 rule, yet this name passes because 辰 does not break
            // it.
            Assert.True(QiMing_XingShi.IsXingShiQiMing("李", "雨辰"));
            // 珍 matches 张's 双名字声调 1 alone; 首字声母 zh still rejects.
            Assert.False(QiMing_XingShi.IsXingShiQiMing("张", "珍明"));
        }

        [Fact]
        public void ShengXiaoRules()
        {
            // 猫 is not one of the twelve zodiac animals, and the name is rejected.
            Assert.False(QiMing_ShengXiao.IsShengXiaoName("李", "浩明", "猫"));
            Assert.True(QiMing_ShengXiao.IsShengXiaoName("李", "江明", "龙"));  // built-in good
            Assert.False(QiMing_ShengXiao.IsShengXiaoName("李", "小明", "龙")); // built-in bad
            Assert.True(QiMing_ShengXiao.IsShengXiaoName("李", "浩文", "龙"));  // 好字
            Assert.False(QiMing_ShengXiao.IsShengXiaoName("李", "芳文", "龙")); // 坏字
            // A name containing neither a listed good nor a listed bad character is accepted.
            Assert.True(QiMing_ShengXiao.IsShengXiaoName("李", "文杰", "龙"));
            Assert.StartsWith("生肖为龙，", QiMing_ShengXiao.GetShengXiaoInfo("龙"));
            Assert.StartsWith("李姓出自", QiMing_XingShi.getXingInfo("李"));
        }
    }
}
