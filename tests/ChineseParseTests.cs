using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    public class ChineseParseTests
    {
        // Through the library that App.config maps to sys\chinese.dll, with the dictionary the
        // loader points it at: a surname and a given name that is no word read as a person's name,
        // a surname and an everyday word do not.
        [Theory]
        [InlineData("李浩然", true)]
        [InlineData("李明天", false)]
        public void SurnameAndGivenNameReadAsPersonsName(string xingMing, bool isName)
        {
            TestData.Load();
            bool hit;
            Assert.Equal(isName, Base_ChineseParse.ParseWord(xingMing, out hit));
            Assert.Equal(isName, hit);
        }
    }
}
