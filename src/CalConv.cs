/*
 * Turns a Gregorian date and hour into the four pillars, each a stem from the ten-character string
 * and a branch from the twelve-character string. The year pillar needs the February day from
 * getLiChun. The month pillar asks getJieDay for its month's 节 day and takes the year pillar's
 * stem. The day pillar counts days from a fixed 甲子 day, and the hour pillar needs the day pillar's
 * stem, so a caller computes year before month and day before hour. getJieDay finds the 节 by
 * iterating on the Sun's apparent longitude from getSunLongitude, then shifts that instant by
 * getDeltaT and eight hours to read the Beijing calendar day.
 */
using System;

namespace MELDAVEL
{
    /// <summary>
    /// 四柱换算：由公历日期和小时求年柱、月柱、日柱、时柱。
    /// 年柱以立春换年，月柱以十二节换月，节气日由太阳视黄经求出（VSOP87 地球黄经截断级数，
    /// 加章动与光行差），按北京时间取日。
    /// </summary>
    public class CalConv
    {
        /// <summary>
        /// Indexed 0 to 9. A 60-cycle number n takes stem n % 10 and branch n % 12; because 10 and
        /// 12 share the factor 2, only the 60 matching pairs ever occur.
        /// </summary>
        private const string m_tianGan = "甲乙丙丁戊己庚辛壬癸";
        /// <summary>
        /// Index 0 is 子, which is both the branch of the hour starting at 23:00 and the branch of
        /// the month after 大雪; index 2, 寅, is where the month count starts.
        /// </summary>
        private const string m_diZhi = "子丑寅卯辰巳午未申酉戌亥";

        /// <summary>
        /// VSOP87 地球日心黄经 L0…L5，每三个数一项：振幅(1e-8 弧度)、相位、频率(每千年)
        /// </summary>
        private static readonly double[][] m_vsopL = new double[][] {
            new double[] {
                175347046, 0, 0, 3341656, 4.6692568, 6283.07585, 34894, 4.6261, 12566.1517,
                3497, 2.7441, 5753.3849, 3418, 2.8289, 3.5231, 3136, 3.6277, 77713.7715,
                2676, 4.4181, 7860.4194, 2343, 6.1352, 3930.2097, 1324, 0.7425, 11506.7698,
                1273, 2.0371, 529.691, 1199, 1.1096, 1577.3435, 990, 5.233, 5884.927,
                902, 2.045, 26.298, 857, 3.508, 398.149, 780, 1.179, 5223.694,
                753, 2.533, 5507.553, 505, 4.583, 18849.228, 492, 4.205, 775.523,
                357, 2.92, 0.067, 317, 5.849, 11790.629, 284, 1.899, 796.298,
                271, 0.315, 10977.079, 243, 0.345, 5486.778, 206, 4.806, 2544.314,
                205, 1.869, 5573.143, 202, 2.458, 6069.777, 156, 0.833, 213.299,
                132, 3.411, 2942.463, 126, 1.083, 20.775, 115, 0.645, 0.98,
                103, 0.636, 4694.003, 102, 0.976, 15720.839, 102, 4.267, 7.114,
                99, 6.21, 2146.17, 98, 0.68, 155.42, 86, 5.98, 161000.69,
                85, 1.3, 6275.96, 85, 3.67, 71430.7, 80, 1.81, 17260.15,
                79, 3.04, 12036.46, 75, 1.76, 5088.63, 74, 3.5, 3154.69,
                74, 4.68, 801.82, 70, 0.83, 9437.76, 62, 3.98, 8827.39,
                61, 1.82, 7084.9, 57, 2.78, 6286.6, 56, 4.39, 14143.5,
                56, 3.47, 6279.55, 52, 0.19, 12139.55, 52, 1.33, 1748.02,
                51, 0.28, 5856.48, 49, 0.49, 1194.45, 41, 5.37, 8429.24,
                41, 2.4, 19651.05, 39, 6.17, 10447.39, 37, 6.04, 10213.29,
                37, 2.57, 1059.38, 36, 1.71, 2352.87, 36, 1.78, 6812.77,
                33, 0.59, 17789.85, 30, 0.44, 83996.85, 30, 2.74, 1349.87,
                25, 3.16, 4690.48 },
            new double[] {
                628331966747, 0, 0, 206059, 2.678235, 6283.07585, 4303, 2.6351, 12566.1517,
                425, 1.59, 3.523, 119, 5.796, 26.298, 109, 2.966, 1577.344,
                93, 2.59, 18849.23, 72, 1.14, 529.69, 68, 1.87, 398.15,
                67, 4.41, 5507.55, 59, 2.89, 5223.69, 56, 2.17, 155.42,
                45, 0.4, 796.3, 36, 0.47, 775.52, 29, 2.65, 7.11,
                21, 5.34, 0.98, 19, 1.85, 5486.78, 19, 4.97, 213.3,
                17, 2.99, 6275.96, 16, 0.03, 2544.31, 16, 1.43, 2146.17,
                15, 1.21, 10977.08, 12, 2.83, 1748.02, 12, 3.26, 5088.63,
                12, 5.27, 1194.45, 12, 2.08, 4694, 11, 0.77, 553.57,
                10, 1.3, 6286.6, 10, 4.24, 1349.87, 9, 2.7, 242.73,
                9, 5.64, 951.72, 8, 5.3, 2352.87, 6, 2.65, 9437.76,
                6, 4.67, 4690.48 },
            new double[] {
                52919, 0, 0, 8720, 1.0721, 6283.0758, 309, 0.867, 12566.152,
                27, 0.05, 3.52, 16, 5.19, 26.3, 16, 3.68, 155.42,
                10, 0.76, 18849.23, 9, 2.06, 77713.77, 7, 0.83, 775.52,
                5, 4.66, 1577.34, 4, 1.03, 7.11, 4, 3.44, 5573.14,
                3, 5.14, 796.3, 3, 6.05, 5507.55, 3, 1.19, 242.73,
                3, 6.12, 529.69, 3, 0.31, 398.15, 3, 2.28, 553.57,
                2, 4.38, 5223.69, 2, 3.75, 0.98 },
            new double[] {
                289, 5.844, 6283.076, 35, 0, 0, 17, 5.49, 12566.15,
                3, 5.2, 155.42, 1, 4.72, 3.52, 1, 5.3, 18849.23,
                1, 5.97, 242.73 },
            new double[] { 114, 3.142, 0, 8, 4.13, 6283.08, 1, 3.84, 12566.15 },
            new double[] { 1, 3.14, 0 }
        };

        /// <summary>
        /// ΔT（力学时减世界时，秒），1900 年起每十年一值，其间线性插值
        /// </summary>
        private static readonly double[] m_deltaT = new double[] {
            -2.8, 10.4, 21.2, 24.0, 24.3, 29.1, 33.2, 40.2, 50.5, 56.9, 63.8,
            66.1, 69.4, 77.6, 84.8, 93.0, 113.7, 135.0, 156.9, 179.5, 202.7 };

        /// <summary>
        /// 时辰：23点、0点为子，1、2点为丑，依次类推
        /// </summary>
        public string getShiChen(int hour)
        {
            // Adding one before halving makes each two-hour 时辰 begin on an odd hour: hour 23 gives
            // 24 / 2 = 12, wrapped to 0 (子); hour 0 gives 0; hour 1 gives 1 (丑); hour 10 gives 5
            // (巳).
            return m_diZhi[((hour + 1) / 2) % 12].ToString();
        }

        /// <summary>
        /// 当年立春在二月的哪一天
        /// </summary>
        public int getLiChun(int year)
        {
            // 立春 is the 节 of February, the 315° target in getJieDay, so the result is a day of
            // February.
            return getJieDay(year, 2);
        }

        /// <summary>
        /// 年柱：立春之前仍属上一年
        /// </summary>
        public string getNianZhu(int y, int m, int d, int lichun)
        {
            // January, and February days before 立春, still belong to the previous pillar year;
            // lichun must be this year's February day as returned by getLiChun.
            if (m < 2 || (m == 2 && d < lichun))
            {
                y--;
            }
            // The offset of 4 makes any year with y − 4 divisible by 60 a 甲子 year, and the double
            // modulo keeps n in 0..59 even when y − 4 is negative. Example: 2012 gives 2008 % 60 =
            // 28, stem 28 % 10 = 8 (壬) and branch 28 % 12 = 4 (辰).
            int n = ((y - 4) % 60 + 60) % 60;
            return "" + m_tianGan[n % 10] + m_diZhi[n % 12];
        }

        /// <summary>
        /// 月柱：每个公历月有一个节，节日起换月支；月干按五虎遁由年干推出
        /// </summary>
        public string getYueZhu(int y, int m, int d, string nianZhu)
        {
            // Before this month's 节 the branch is the previous month's. Branch index m is the
            // month that starts in Gregorian month m, and % 12 folds December into 子. January
            // before 小寒 gives 0 (子), January after it gives 1 (丑), and February after 立春 gives 2
            // (寅).
            int zhi = (d >= getJieDay(y, m) ? m : m - 1) % 12;
            // 子 maps to 10 and 丑 to 11, so those months count as the tail of the year that began
            // with 寅, matching the previous-year nianZhu a caller passes before 立春.
            int yueXu = (zhi + 10) % 12;    //寅月为0
            // Five-tiger rule: year stems five apart share a pattern, so year stem index % 5 × 2 +
            // 2 is the stem of the 寅 month. Example: 壬 (8) gives 8 % 5 × 2 + 2 = 8; a 戌 month has
            // yueXu 8, so (8 + 8) % 10 = 6 is 庚, making 庚戌.
            int gan = (m_tianGan.IndexOf(nianZhu[0]) % 5 * 2 + 2 + yueXu) % 10;
            return "" + m_tianGan[gan] + m_diZhi[zhi];
        }

        /// <summary>
        /// 日柱：2000-01-07 为甲子日；23点起算次日
        /// </summary>
        public string getRiZhu(int y, int m, int d, int hour)
        {
            // Whole days between midnights, negative for earlier dates; the reference day is index
            // 0 of the 60-cycle.
            int days = (int)(new DateTime(y, m, d) - new DateTime(2000, 1, 7)).TotalDays;
            // From 23:00 the 子 hour belongs to the next day, so the count moves forward one day
            // and getShiZhu then takes that next day's stem.
            if (hour >= 23)
            {
                days++;
            }
            // The double modulo maps negative counts into 0..59. One day before the reference
            // gives −1 → 59 (癸亥), and 60 days after it gives 0 again (甲子).
            int n = (days % 60 + 60) % 60;
            return "" + m_tianGan[n % 10] + m_diZhi[n % 12];
        }

        /// <summary>
        /// 时柱：时支由小时得出，时干按五鼠遁由日干推出
        /// </summary>
        public string getShiZhu(int hour, string riZhu)
        {
            int zhi = m_diZhi.IndexOf(getShiChen(hour));
            // Five-rat rule: day stems five apart share a pattern, so day stem index % 5 × 2 is
            // the stem of the 子 hour, and each later hour adds one. Example: a 甲 day (0) at hour
            // 10 gives branch 5 and stem 5, which is 己巳; a 壬 day (8) at hour 23 gives 6 + 0 = 6,
            // which is 庚子.
            int gan = (m_tianGan.IndexOf(riZhu[0]) % 5 * 2 + zhi) % 10;
            return "" + m_tianGan[gan] + m_diZhi[zhi];
        }

        /// <summary>
        /// 公历 m 月之节（小寒、立春、惊蛰……大雪）在北京时间的日期
        /// </summary>
        private static int getJieDay(int y, int m)
        {
            // Each month's 节 lies 30° further on, starting from 285° for January: February is
            // 315°, March 345°, and December (285 + 330) % 360 = 255°.
            double target = (285 + 30 * (m - 1)) % 360;
            // Starting guess: the Julian day of midnight on the 6th, found by offsetting from
            // 2451545.0, the Julian day of the epoch's noon. It lies close to the 节, which keeps
            // the first correction small.
            double jd = (new DateTime(y, m, 6) - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays + 2451545.0;
            // Six correction steps with no convergence test. Each step moves the estimate by the
            // remaining angle at the Sun's mean rate, so the error shrinks quickly.
            for (int i = 0; i < 6; i++)
            {
                double diff = target - getSunLongitude(jd);
                // Wraps the difference into −180..180 so targets near 0° step the short way: a
                // 345° target against a longitude of 2° gives 343, which becomes −17.
                diff -= 360 * Math.Floor((diff + 180) / 360);
                // Converts degrees to days at 360° per 365.2422 days.
                jd += diff * 365.2422 / 360;
            }
            //力学时换北京时间
            double jdBeiJing = jd - getDeltaT(y) / 86400 + 8.0 / 24;
            // Converts back through the same epoch and keeps only the day of the month, which
            // callers compare with a day of month m.
            return new DateTime(2000, 1, 1, 12, 0, 0).AddDays(jdBeiJing - 2451545.0).Day;
        }

        private static double getDeltaT(int y)
        {
            // t counts decades from 1900, clamped to 0..19.999 so that i + 1 never passes the last
            // index, 20. Years before 1900 get the first value, and late years stay near the last.
            double t = Math.Min(Math.Max((y - 1900) / 10.0, 0), m_deltaT.Length - 1.001);
            int i = (int)t;
            // Linear interpolation. Example: 2015 gives t = 11.5 and i = 11, so 66.1 + (69.4 −
            // 66.1) × 0.5 = 67.75 seconds.
            return m_deltaT[i] + (m_deltaT[i + 1] - m_deltaT[i]) * (t - i);
        }

        /// <summary>
        /// 太阳视黄经（度），jde 为力学时儒略日
        /// </summary>
        private static double getSunLongitude(double jde)
        {
            // Julian millennia from the epoch, the time unit of the series frequencies.
            double tau = (jde - 2451545.0) / 365250;
            double l = 0;
            // Horner's scheme from the highest power down: l = ((L5·tau + L4)·tau + …)·tau + L0,
            // where each Ln is its row's sum of amplitude × cos(phase + frequency × tau).
            for (int n = m_vsopL.Length - 1; n >= 0; n--)
            {
                double sum = 0;
                for (int i = 0; i < m_vsopL[n].Length; i += 3)
                {
                    sum += m_vsopL[n][i] * Math.Cos(m_vsopL[n][i + 1] + m_vsopL[n][i + 2] * tau);
                }
                l = l * tau + sum;
            }
            // Julian centuries, the unit of the mean-argument polynomials below.
            double t = tau * 10;
            double r = Math.PI / 180;
            double omega = (125.04452 - 1934.136261 * t) * r;
            double sunL = (280.4665 + 36000.7698 * t) * r;
            double moonL = (218.3165 + 481267.8813 * t) * r;
            double meanM = (357.52911 + 35999.05029 * t) * r;
            //章动（角秒）
            double nutation = -17.20 * Math.Sin(omega) - 1.32 * Math.Sin(2 * sunL)
                - 0.23 * Math.Sin(2 * moonL) + 0.21 * Math.Sin(2 * omega);
            //日地距离（天文单位），用于光行差
            double dist = 1.000140 - 0.016708 * Math.Cos(meanM) - 0.000139 * Math.Cos(2 * meanM);
            // l is Earth's heliocentric longitude in 1e-8 radians. Dividing by 1e8 and by r gives
            // degrees, and adding 180 turns it into the Sun's geocentric longitude. Nutation and
            // the aberration term (20.4898 arcseconds divided by the distance) are in arcseconds,
            // hence / 3600.
            double lon = l / 1e8 / r + 180 + (nutation - 0.09033 - 20.4898 / dist) / 3600;
            // Math.Floor brings the value into 0 ≤ lon < 360, negative inputs included.
            return lon - 360 * Math.Floor(lon / 360);
        }
    }
}
