/*
 * Checks the pillars and lunar-to-solar dates that PingGu_BaZi exposes, and the 调候 reasoning text
 * built for the first chart.
 */
using System.Globalization;
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    public class CalConvTests
    {
        /// <summary>
        /// Rows come in pairs on either side of a boundary: the year changes across 立春, and the
        /// month changes across the 节 of March and of July. The hour-23 row has already rolled to
        /// the next day and carries a 子 hour.
        /// </summary>
        [Theory]
        [InlineData(2012, 10, 10, 10, "壬辰 庚戌 甲辰 己巳")]
        [InlineData(2008, 2, 4, 12, "戊子 甲寅 甲戌 庚午")]
        [InlineData(2008, 2, 3, 12, "丁亥 癸丑 癸酉 戊午")]
        [InlineData(2017, 2, 3, 23, "丁酉 壬寅 壬戌 庚子")]
        [InlineData(2014, 3, 5, 12, "甲午 丙寅 乙亥 壬午")]
        [InlineData(2014, 3, 6, 12, "甲午 丁卯 丙子 甲午")]
        [InlineData(2016, 7, 6, 12, "丙申 甲午 己丑 庚午")]
        [InlineData(2016, 7, 7, 12, "丙申 乙未 庚寅 壬午")]
        public void PillarsOfTheChart(int y, int m, int d, int h, string pillars)
        {
            PingGu_BaZi baZi = new PingGu_BaZi(y, m, d, h, true, false);
            Assert.Equal(pillars, baZi.m_nianZhu + " " + baZi.m_yueZhu + " " + baZi.m_riZhu + " " + baZi.m_shiZhu);
        }

        /// <summary>
        /// The same lunar input with runYue set lands one month later, so both the leap month and
        /// the ordinary month are covered.
        /// </summary>
        [Theory]
        [InlineData(2012, 5, 10, false, 2012, 6, 28)]
        [InlineData(2012, 4, 10, true, 2012, 5, 30)]
        [InlineData(2012, 4, 10, false, 2012, 4, 30)]
        [InlineData(2013, 5, 10, true, 2013, 6, 17)]
        public void LunarInputWithLeapMonth(int y, int m, int d, bool runYue, int gy, int gm, int gd)
        {
            PingGu_BaZi baZi = new PingGu_BaZi(y, m, d, 12, false, runYue);
            Assert.Equal(new[] { gy, gm, gd }, new[] { baZi.m_year, baZi.m_month, baZi.m_day });
        }

        [Fact]
        public void ReasoningEndsWithTheSeasonalAdvice()
        {
            TestData.Load();
            PingGu_BaZi baZi = new PingGu_BaZi(2012, 10, 10, 10, true, false);
            // 甲 and 戌 are the day stem and month branch of the 壬辰 庚戌 甲辰 己巳 chart from these
            // inputs.
            Assert.StartsWith("调候：甲木生戌月，", baZi.m_tuiming_diaohouyong);
            Assert.EndsWith(baZi.m_tuiming_diaohouyong, baZi.guoChen);
        }
    }
}
