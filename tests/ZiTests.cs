/*
 * Each test reloads the data and then reads the static tables of Base_Zi and related classes. One
 * test swaps two static pools and restores them in a finally block, because every other test reads
 * the same pools.
 */
using System.Collections;
using System.Linq;
using System.Threading;
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    /// <summary>
    /// The character data under dat/z as Base_Zi loads it: pinyin search, the pools the random
    /// draw walks, the vulgar filter and the ziys.gger fallback.
    /// </summary>
    public class ZiTests
    {
        /// <summary>
        /// TestData.Load runs before every test, since xUnit builds a fresh instance for each.
        /// </summary>
        public ZiTests()
        {
            TestData.Load();
        }

        [Fact]
        public void PinyinSearchFindsWholeSingleReadings()
        {
            string jia = Base_Zi.FindZi_byPinyin("jia");
            Assert.Contains('佳', jia);
            Assert.Contains('嘉', jia);
            // Every hit reads exactly jia, so characters that also have other readings are left
            // out of the search.
            Assert.All(jia, c => Assert.Equal("jia", Base_Zi.GetPinYin(c)));
            // 叠音 with a one-character name takes the surname's first reading; 曾 reads zeng、ceng.
            Assert.Contains('章', QiMing_DieYin.GetDieYinZi('张'));
            Assert.Contains('增', QiMing_DieYin.GetDieYinZi('曾'));
            // A character with more than one reading is missing from the search even for the first
            // reading, the one GetDieYinZi uses.
            Assert.DoesNotContain('曾', Base_Zi.FindZi_byPinyin("zeng"));
            Assert.Equal("lǐ", Base_Zi.GetPinYinForShow('李'));
        }

        [Fact]
        public void PoolsRepeatNoCharacterAndHoldNoVulgarOne()
        {
            string vulgar = Base_Zi.m_common_suZi + Base_Zi.m_nan_suZi + Base_Zi.m_nv_suZi;
            foreach (string pool in new[] { Base_Zi.m_NanZi, Base_Zi.m_NvZi, Base_Zi.m_NanAndZhongJianZi,
                Base_Zi.m_NvAndZhongJianZi, Base_Zi.m_NanGoodZi, Base_Zi.m_NvGoodZi })
            {
                Assert.False(string.IsNullOrEmpty(pool));
                // A distinct count equal to the length means no character repeats within the pool.
                Assert.Equal(pool.Length, pool.Distinct().Count());
                Assert.Empty(pool.Intersect(vulgar));
                // The two calls differ only in the boolean flag; a pool may not count as vulgar
                // under both settings.
                Assert.False(Base_Zi.ContainsSuZi(pool, false, null, null) && Base_Zi.ContainsSuZi(pool, true, null, null));
            }
            var nv2 = Base_Zi.m_nvTypeList_Len2.Cast<Base_Zi_typeAttr>();
            Assert.Contains(nv2, t => t.leftRightSingle.Contains("左") && t.zi.Length > 0);
            Assert.Contains(nv2, t => t.leftRightSingle.Contains("右") && t.zi.Length > 0);
            Assert.Contains(Base_Zi.m_nanTypeList_Len1.Cast<Base_Zi_typeAttr>(), t => t.zi.Length > 0);
            // Every good character must map to one of the five elements.
            Assert.All(Base_Zi.m_NanGoodZi + Base_Zi.m_NvGoodZi, c => Assert.Contains(Base_Zi.GetWuHang(c), "金木水火土"));
        }

        [Fact]
        public void VulgarCharactersAreFilteredUnlessTheUserTypedThem()
        {
            Assert.True(Base_Zi.ContainsSuZi("死", true, null, null));
            Assert.True(Base_Zi.ContainsSuZi("浩妹", false, null, null));
            Assert.True(Base_Zi.ContainsSuZi("婷彪", true, null, null));
            Assert.False(Base_Zi.ContainsSuZi("浩然", false, null, null));
            // The last argument holds the characters the user typed, and 妹 there exempts 浩妹.
            Assert.False(Base_Zi.ContainsSuZi("浩妹", false, null, "妹"));
            // a character of the full set that is not an ordinary naming one
            Assert.True(Base_Zi.ContainsSuZi("李", false, null, null));
        }

        [Fact]
        public void RandomSamplesEndWhenThePoolRepeatsCharacters()
        {
            string nanZi = Base_Zi.m_NanZi, nanMiddleZi = Base_Zi.m_NanAndZhongJianZi;
            // Both pools now hold only two distinct characters, each repeated, and the draws must
            // still return.
            Base_Zi.m_NanZi = Base_Zi.m_NanAndZhongJianZi = "浩然浩然";
            try
            {
                // A boy's two-character draw samples these pools once in twenty.
                Thread draws = new Thread(() =>
                {
                    string first, second;
                    ArrayList names;
                    for (int i = 0; i < 500; i++)
                    {
                        Base_Zi.GenZiByQiFaShiQiMing(2, false, out first, out second, out names);
                    }
                });
                // A background thread cannot keep the test process alive if the draws never
                // return.
                draws.IsBackground = true;
                draws.Start();
                // Twenty seconds for 500 draws; a false result from Join means the draws did not
                // finish.
                Assert.True(draws.Join(20000));
            }
            finally
            {
                // The pools are static, so they are restored even when the assertion fails.
                Base_Zi.m_NanZi = nanZi;
                Base_Zi.m_NanAndZhongJianZi = nanMiddleZi;
            }
        }

        [Fact]
        public void CharacterMissingFromZiGgerComesFromZiys()
        {
            Assert.False(Base_Zi.ZiNotInYisiTable("狗蛋"));
            Assert.Equal("gǒu", Base_Zi.GetPinYinForShow('狗'));
            // The stroke count, radical and meaning all come from the fallback entry for 狗.
            Assert.Equal(8, Base_Zi.GetJiTiBiHua('狗'));
            Assert.Equal("犭", Base_Zi.GetJianTiBuShou('狗'));
            Assert.Contains("家畜", Base_Zi.GetYiSi('狗'));
            // A character that is in neither table gives null.
            Assert.Null(Base_Zi.GetYiSi('龘'));
            // a cached fallback entry has no toneless pinyin; the pinyin search still runs
            Assert.Contains('佳', Base_Zi.FindZi_byPinyin("jia"));
        }
    }
}
