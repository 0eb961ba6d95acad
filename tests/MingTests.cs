/*
 * Exercises the name database and the random draw of candidate names through the static Base_Ming
 * and Base_common entry points, after TestData.Load has prepared the data.
 */
using System.Collections;
using System.IO;
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    public class MingTests
    {
        [Fact]
        public void NameFromTheDatabaseHasWeightReasonAndAllusionExcerpt()
        {
            TestData.Load();
            Base_MingXmlAttr attr;
            // The name file is read while another reader holds it open.
            using (new FileStream(Path.Combine(TestData.Dir, "dat", "m", "nan_2_goodzi.dat"), FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The outer stream shares only Read, so this lookup passes only if it opens the
                // file for reading and allows other readers.
                attr = Base_Ming.getMingInfo("李", "海涛", false);
            }

            Assert.True(attr.isNan);
            // quan is unsigned, hence 93u.
            Assert.Equal(93u, attr.quan);
            Assert.Equal("海上涛头，气势磅礴", attr.quanJieshi);
            // Only the sentence holding 海…涛 is kept from the quatrain.
            Assert.Equal(new ArrayList { "海上涛头一线来，楼前指顾雪成堆。--出自《望海楼晚景》 作者苏轼" }, attr.dgmydycy);
            // Idioms are shown whole, without source when it is "0".
            Assert.Equal("建功立业：建立功勋，成就事业。", Base_Ming.getMingInfo("李", "建业", false).dgmydycy[0]);
        }

        [Fact]
        public void GoodNameDrawStopsAtItsCap()
        {
            TestData.Load();
            Base_param param = new Base_param();
            param.q_xingshi = "李";
            param.qp_mingNoXingArrList = new ArrayList { "建国", "志强", "海峰", "立新", "晓东" };
            param.q_xingMingGoodArrList = new ArrayList(Base_Ming.getExcellentMing(2, false));
            // The count is taken before the draws so that the shrink can be measured.
            int goodCount = param.q_xingMingGoodArrList.Count;
            param.q_xingMingGoodArrListFinalCnt = 2;
            Base_common.param = param;

            bool isOver;
            // After five draws the assertions expect the good list to lose exactly two entries,
            // which is its cap, and the plain list to lose three of its five names.
            for (int i = 0; i < 5; i++)
            {
                Base_common.getOneXingMingAndPingGu_byRandom(param, out isOver);
            }

            Assert.Equal(goodCount - 2, param.q_xingMingGoodArrList.Count);
            Assert.Equal(2, param.qp_mingNoXingArrList.Count);
        }

        [Fact]
        public void ReduplicationByPinyinPairsEachCharacterWithItself()
        {
            TestData.Load();
            Base_param param = new Base_param { q_xingshi = "李", q_mingNoXingShiLen = 2, q_beDieYiQiMing = true, q_dieYinPinYin = "jia" };
            Base_common.param = param;

            Base_common.getAllXingMingArrList(ref param);

            Assert.NotEmpty(param.qp_mingNoXingArrList);
            // With q_beDieYiQiMing set and a name length of 2, every generated name must be one
            // character written twice.
            foreach (string ming in param.qp_mingNoXingArrList)
            {
                Assert.Equal(ming[0], ming[1]);
            }
        }
    }
}
