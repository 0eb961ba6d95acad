/*
 * Holds a lunar year, month and day as plain ints and renders each one in Chinese numerals using
 * the numCN digit table.
 */
namespace MELDAVEL
{
    public class PingGu_BaZi_LunarDateFormat
    {
        public PingGu_BaZi_LunarDateFormat(int year, int month, int date)
        {
            this.year = year;
            this.month = month;
            this.date = date;
        }

        public int year;
        public int month;
        public int date;

        /// <summary>
        /// Converts the year digit by digit with no place words, so 2024 becomes 二〇二四.
        /// </summary>
        public string getYearCN()
        {
            string strRet = "";
            string strTemp = year.ToString();


            for (int i = strTemp.Length, j = 0; j < i; j++)
            {
                strRet += numCN[strTemp[j] - '0'];
            }

            return strRet;
        }

        /// <summary>
        /// Month 1 gives 正, 2 to 10 give the plain numeral, 11 gives 十一, and 12 or anything larger
        /// gives 十二.
        /// </summary>
        public string getMonthCN()
        {
            if (month == 1)
                return "正";
            else if (month <= 10) return numCN[month];
            else if (month == 11) return "十一";
            return "十二";
        }

        /// <summary>
        /// Days 1 to 10 take the prefix 初. Days 11 to 19 give 十 plus the unit (15 becomes 十五), and
        /// days 21 to 29 give 廿 plus the unit. Days 20 and 30 are fixed words, and any day above 30
        /// gives 三十 plus the unit.
        /// </summary>
        public string getDateCN()
        {
            if (date <= 10) return "初" + numCN[date];
            if (date < 20) return "十" + numCN[date % 10];
            if (date == 20) return "二十";
            if (date < 30) return "廿" + numCN[date % 10];
            if (date == 30) return "三十";
            return "三十" + numCN[date % 10];
        }

        private static string[] numCN = new string[] { "〇", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
    }
}
