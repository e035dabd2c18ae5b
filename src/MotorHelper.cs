/*
 * Converts between motor values using fixed lookup tables. It maps a value n to a pole count, a
 * pole count jishu to a tongBuZhuanSu value, and a required power to a standard step. It also maps
 * jiZuoHao codes and pole counts to power ratings, and back again. All members are static, and the
 * only shared data is MotorPowerList50, which GetStdPower reads through GetMotorPowerList.
 * GetPowerByJiZuoHao and GetJiZuoHaoByPower are a forward and a reverse table over the same codes
 * and pole counts 2 to 10. No call order is required, and unmatched input is reported by sentinel
 * values (0, -1, false or null).
 */
using System;
using System.Collections.Generic;


namespace Elnotra.StdMotor
    {
       /// <summary>
       /// Holds no instance state, so it is used without construction; MotorPowerList50 is the only
       /// data shared between calls.
       /// </summary>
       public class MotorHelper
        {
            /// <summary>
            /// Ascending list of 51 standard power steps from 0.55 to 4500. GetStdPower relies on
            /// the ascending order because it returns the first entry that exceeds the request: a
            /// large value placed early would be returned for every smaller request. The array is
            /// handed out by reference through GetMotorPowerList, so anything a caller writes into
            /// it is seen by every later GetStdPower call.
            /// </summary>
            static double[] MotorPowerList50 = new double[] { 0.55, 0.75, 1.1, 1.5, 2.2, 3, 4, 5.5, 7.5, 11, 15, 18.5, 22, 30, 37, 45, 55, 75, 90, 110, 132, 160, 185, 200, 220, 250, 280, 315, 355, 400, 450, 500, 560, 630, 710, 800, 900, 1000, 1120, 1250, 1400, 1600, 1800, 2000, 2240, 2500, 2800, 3150, 3550, 4000, 4500 };

            /// <summary>
            /// Maps n to a pole count by testing open bands. Frequence 60 uses one table and every
            /// other frequence value, 50 included, uses a second. Bands exclude both ends and leave
            /// gaps, so a boundary value or a value in a gap returns 0, and callers must treat 0 as
            /// no match. Example at frequence 50: n = 1450 passes 1300 &lt; n &lt; 1650 and returns
            /// 4, while n = 1650 fails that band and all others and returns 0.
            /// </summary>
            public static int GetPoleNum(int frequence, double n)
            {

                // Only exactly 60 selects this table; any other int, such as 0 or 400, falls to
                // the else branch and is read against the 50 table.
                if (frequence == 60)
                {
                    // Bands are tested from the 2-pole band at the top of n downward. In both
                    // tables the open bands never overlap, so the testing order decides which test
                    // runs first but never changes the result.
                    if (n > 3200 && n < 3650)
                    {
                        return 2;
                    }
                    else if (n > 1600 && n < 2200)
                    {
                        // Example: n = 1750 at frequence 60 fails the 2-pole band and lands here
                        // with 4. The stretch between 2200 and 3200 matches no band and returns 0.
                        return 4;
                    }
                    else if (n > 1000 && n < 1500)
                    {
                        // The bands 780 < n < 1000 and 1000 < n < 1500 meet at 1000 but both
                        // exclude it, so n = 1000 at 60 returns 0 rather than 6 or 8. The stretch
                        // from 1500 to 1600 is also a gap.
                        return 6;
                    }
                    else if (n > 780 && n < 1000)
                    {
                        return 8;
                    }
                    else if (n > 650 && n < 780)
                    {
                        return 10;
                    }
                    else if (n > 550 && n < 620)
                    {
                        // A gap lies between 620 and 650, so n = 630 at 60 matches neither the
                        // 10-pole nor the 12-pole band and reaches the final else. A second gap
                        // lies between 540 and 550.
                        return 12;
                    }
                    else if (n > 460 && n < 540)
                    {
                        return 14;
                    }
                    else if (n > 410 && n < 460)
                    {
                        return 16;
                    }
                    else if (n > 370 && n < 410)
                    {
                        return 18;
                    }
                    else if (n > 285 && n < 370)
                    {
                        // Lowest band of the 60 table. Any n at or below 285, and any n at or
                        // above 3650, reaches the else below and returns 0.
                        return 20;
                    }
                    else
                    {
                        // 0 is the no-match result shared by both tables. It is not a valid pole
                        // count, so a caller can test for it directly; GetTongBuZhuanSu, for one,
                        // returns false when given 0.
                        return 0;
                    }
                }
                else
                {
                    // Table for every frequence other than 60. Several bands are narrower than in
                    // the 60 table and leave wider gaps. For example, n = 800 is excluded from 700
                    // < n < 800 and is below 850, so it returns 0.
                    if (n > 2500 && n < 3100)
                    {
                        return 2;
                    }
                    else if (n > 1300 && n < 1650)
                    {
                        return 4;
                    }
                    else if (n > 850 && n < 1200)
                    {
                        // Example: n = 980 at frequence 50 fails the 2-pole and 4-pole bands and
                        // passes 850 < n < 1200, returning 6.
                        return 6;
                    }
                    else if (n > 700 && n < 800)
                    {
                        return 8;
                    }
                    else if (n > 560 && n < 640)
                    {
                        return 10;
                    }
                    else if (n > 470 && n < 550)
                    {
                        return 12;
                    }
                    else if (n > 420 && n < 445)
                    {
                        // Gaps surround this narrow band: 395 to 420 below and 445 to 470 above. n
                        // = 410 and n = 450 at frequence 50 both return 0.
                        return 14;
                    }
                    else if (n > 350 && n < 395)
                    {
                        return 16;
                    }
                    else if (n > 314 && n < 345)
                    {
                        return 18;
                    }
                    else if (n > 285 && n < 300)
                    {
                        // The lowest band at 50 is only 15 wide. n = 310 lies in the gap between
                        // 300 and 314 and returns 0, as does any n at or below 285.
                        return 20;
                    }
                    else
                    {
                        // No band matched; same 0 sentinel as the 60 table.
                        return 0;
                    }
                }

            }
            /// <summary>
            /// Rounds a required power up to a standard step. The list is walked in ascending
            /// order, and the first entry whose value times xishu is strictly greater than power is
            /// returned unscaled. xishu above 1 widens each step's threshold and below 1 narrows
            /// it, without changing the value returned. With xishu = 1, power 5 returns 5.5, but
            /// power 5.5 returns 7.5 because 5.5 &lt; 5.5 is false. With xishu = 1.1 the 5.5 step
            /// accepts anything below 6.05, so power 5.5 returns 5.5.
            /// </summary>
            public static double GetStdPower(double power, int frequence = 50, double xishu = 1.0)
            {
                // The list comes from GetMotorPowerList, which hands back the shared
                // MotorPowerList50 array itself.
                double[] list = GetMotorPowerList(frequence);
                for (int i = 0; i < list.Length; i++)
                {
                    // The test is strict and the threshold scales with xishu. With xishu at 0 or
                    // below, no power of 0 or more passes any step and the loop ends in -1.
                    if (power < list[i]*xishu)
                    {
                        // The entry is returned as stored, so it is the same double as the
                        // matching literal in GetJiZuoHaoByPower. GetStdPower(5) gives 5.5, which
                        // the 2-pole reverse lookup matches exactly and maps to "132S1".
                        return list[i];
                    }
                }
                // -1 means power is not below the largest step times xishu. With xishu = 1, any
                // power of 4500 or more ends here.
                return -1;

            }
            /// <summary>
            /// Returns the MotorPowerList50 reference, not a copy, so the caller shares the array
            /// with GetStdPower.
            /// </summary>
            public static double[] GetMotorPowerList(int frequence = 50)
            {
                return MotorPowerList50;
            }
            /// <summary>
            /// Flags powers within 1 of 185 or 220 as not recommended and accepts every other
            /// value. The window is open on both sides: 184.5 and 185.9 give false, while 184 and
            /// 186 give true. The method does not check that power is a standard step, so a value
            /// such as 17 also gives true.
            /// </summary>
            public static bool IsRecomendPower(double power)
            {
                // Math.Abs makes the window symmetric around 185, covering values just below it as
                // well as just above.
                if (Math.Abs(power - 185) < 1)
                {
                    return false;
                }
                // Same open window of 1 around 220, so 219.5 gives false and 221 gives true.
                if (Math.Abs(power - 220) < 1)
                {
                    return false;
                }

                // Any value outside both windows, zero and negative values included, is reported
                // as recommended.
                return true;
            }

            /// <summary>
            /// Writes the tongBuZhuanSu value for an even pole count jishu from 2 to 20 into the
            /// ref argument and returns true. Each table entry equals 6000 / jishu at frequence 50
            /// or 7200 / jishu at 60, rounded to the nearest whole number; for example, jishu 14 at
            /// 50 gives 428.57, stored as 429. Any other jishu still overwrites the ref value with
            /// the 2-pole entry but returns false. Callers must check the return value before
            /// trusting tongBuZhuanSu.
            /// </summary>
            public static bool GetTongBuZhuanSu(int jishu, ref double tongBuZhuanSu, int Frequence = 50)
            {
                // As in GetPoleNum, only exactly 60 selects this table and every other Frequence
                // uses the 50 table. A pole count produced by GetPoleNum can be passed straight
                // in, and its 0 no-match result ends in the false branch.
                if (Frequence == 60)
                {
                    if (jishu == 2)
                    {
                        tongBuZhuanSu = 3600;
                    }
                    else if (jishu == 4)
                    {
                        tongBuZhuanSu = 1800;
                    }
                    else if (jishu == 6)
                    {
                        tongBuZhuanSu = 1200;
                    }
                    else if (jishu == 8)
                    {
                        tongBuZhuanSu = 900;
                    }
                    else if (jishu == 10)
                    {
                        tongBuZhuanSu = 720;
                    }
                    else if (jishu == 12)
                    {
                        tongBuZhuanSu = 600;
                    }
                    else if (jishu == 14)
                    {
                        // 7200 / 14 = 514.29, kept as 514.
                        tongBuZhuanSu = 514;
                    }
                    else if (jishu == 16)
                    {
                        tongBuZhuanSu = 450;
                    }
                    else if (jishu == 18)
                    {
                        // 7200 / 18 = 400 exactly, so no rounding happens here.
                        tongBuZhuanSu = 400;
                    }
                    else if (jishu == 20)
                    {
                        tongBuZhuanSu = 360;
                    }
                    else
                    {
                        // Odd pole counts, 0, negatives and values above 20 land here. The 2-pole
                        // value 3600 is still written, so the ref argument never keeps whatever
                        // the caller passed in.
                        tongBuZhuanSu = 3600;
                        // Returning false is the only sign that the value just written is a
                        // fallback and not a match.
                        return false;
                    }

                }
                else
                {
                    if (jishu == 2)
                    {
                        tongBuZhuanSu = 3000;
                    }
                    else if (jishu == 4)
                    {
                        tongBuZhuanSu = 1500;
                    }
                    else if (jishu == 6)

                    {
                        tongBuZhuanSu = 1000;
                    }
                    else if (jishu == 8)
                    {
                        tongBuZhuanSu = 750;
                    }
                    else if (jishu == 10)
                    {
                        tongBuZhuanSu = 600;
                    }
                    else if (jishu == 12)
                    {
                        tongBuZhuanSu = 500;
                    }
                    else if (jishu == 14)
                    {
                        // 6000 / 14 = 428.57, rounded up to 429; the 60 table rounds 514.29 down,
                        // so both tables use nearest rounding.
                        tongBuZhuanSu = 429;
                    }
                    else if (jishu == 16)
                    {
                        tongBuZhuanSu = 375;
                    }
                    else if (jishu == 18)
                    {
                        // 6000 / 18 = 333.33, kept as 333.
                        tongBuZhuanSu = 333;
                    }
                    else if (jishu == 20)
                    {
                        tongBuZhuanSu = 300;
                    }
                    else
                    {
                        // Fallback for an unmatched jishu in the 50 table: the 2-pole value 3000
                        // is written before returning false.
                        tongBuZhuanSu = 3000;
                        return false;
                    }

                }

                // Reached only for a matched jishu, since both else branches return early.
                return true;

            }

            /// <summary>
            /// Forward lookup from a jiZuoHao code and a pole count (2, 4, 6, 8 or 10) to a power
            /// rating. Codes are compared with string equality, which is exact and case-sensitive,
            /// so "90s" or " 90S" matches nothing; a null code also matches nothing. Inside a
            /// matched code, a pole count outside the five handled values or a combination with no
            /// rating returns -1. An unknown code falls through to the -1 at the end. Example:
            /// ("160L", 4) returns 15.
            /// </summary>
            public static double GetPowerByJiZuoHao(string jiZuoHao, int poleNumber, int frequence = 50)
            {
                #region "老规格"
                // Each code branch is one row of the table. Within a row the power mostly falls as
                // poleNumber rises from 2 to 8.
                if (jiZuoHao == "801")
                {
                    // 801 is the only row before 250M that gives a 10-pole rating, 0.25. The rows
                    // from 802 to 225M all return -1 for 10 poles.
                    if (poleNumber == 2)
                    {
                        return 0.75;
                    }
                    else if (poleNumber == 4)
                    {
                        return 0.55;
                    }
                    else if (poleNumber == 6)
                    {
                        return 0.37;
                    }
                    else if (poleNumber == 8)
                    {
                        return 0.18;
                    }
                    else if (poleNumber == 10)
                    {
                        return 0.25;
                    }
                    return -1;
                }
                else if (jiZuoHao == "802")
                {
                    // From here to 225M, 10 poles gives -1 both through the explicit branch and
                    // through the trailing return.
                    if (poleNumber == 2)
                    {
                        return 1.1;
                    }
                    else if (poleNumber == 4)
                    {
                        return 0.75;
                    }
                    else if (poleNumber == 6)
                    {
                        return 0.55;
                    }
                    else if (poleNumber == 8)
                    {
                        return 0.25;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "90S")//Y90S-2
                {
                    // Example: ("90S", 6) returns 0.75, and GetJiZuoHaoByPower(0.75, 6) returns a
                    // list holding only "90S", so this row round-trips.
                    if (poleNumber == 2)
                    {
                        return 1.5;
                    }
                    else if (poleNumber == 4)
                    {
                        return 1.1;
                    }
                    else if (poleNumber == 6)
                    {
                        return 0.75;
                    }
                    else if (poleNumber == 8)
                    {
                        return 0.37;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "90L")//Y90L-2
                {
                    // Example: ("90L", 8) returns 0.55. A pole count such as 3 passes none of the
                    // branches and also gets -1.
                    if (poleNumber == 2)
                    {
                        return 2.2;
                    }
                    else if (poleNumber == 4)
                    {
                        return 1.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return 1.1;
                    }
                    else if (poleNumber == 8)
                    {
                        return 0.55;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "100L1")//Y100L1-4
                {
                    // 100L1 and 100L2 share 3 at 2 poles and 1.5 at 6 poles, but differ at 4 poles
                    // (2.2 against 3) and at 8 poles (0.75 against 1.1).
                    if (poleNumber == 2)
                    {
                        return 3;
                    }
                    else if (poleNumber == 4)
                    {
                        return 2.2;
                    }
                    else if (poleNumber == 6)
                    {
                        return 1.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 0.75;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "100L2")//Y100L2-4
                {
                    // At 4 poles the reverse lookup maps 3 back to 100L2 alone, since 100L1 gives
                    // 2.2 there.
                    if (poleNumber == 2)
                    {
                        return 3;
                    }
                    else if (poleNumber == 4)
                    {
                        return 3;
                    }
                    else if (poleNumber == 6)
                    {
                        return 1.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 1.1;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "100L")//Y100L
                {
                    // A code without a trailing digit repeats the row of the same code ending in
                    // 2. Here 100L equals 100L2, and the same holds for 132S, 132M, 160M, 200L,
                    // 315L, 355S, 355M and 355L.
                    if (poleNumber == 2)
                    {
                        return 3;
                    }
                    else if (poleNumber == 4)
                    {
                        return 3;
                    }
                    else if (poleNumber == 6)
                    {
                        return 1.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 1.1;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;

                }
                else if (jiZuoHao == "112M")//Y112M-2
                {
                    // Example: ("112M", 6) returns 2.2, the value GetJiZuoHaoByPower maps back to
                    // "112M" for 6 poles.
                    if (poleNumber == 2)
                    {
                        return 4;
                    }
                    else if (poleNumber == 4)
                    {
                        return 4;
                    }
                    else if (poleNumber == 6)
                    {
                        return 2.2;
                    }
                    else if (poleNumber == 8)
                    {
                        return 1.5;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "132S1")//Y132S1-2
                {
                    // 132S1 and 132S2 differ only at 2 poles (5.5 against 7.5). At 4, 6 and 8
                    // poles both give 5.5, 3.0 and 2.2.
                    if (poleNumber == 2)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 4)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 6)
                    {
                        // 3.0 and 3 are the same double, so this value matches the power == 3 test
                        // in GetJiZuoHaoByPower.
                        return 3.0;
                    }
                    else if (poleNumber == 8)
                    {
                        return 2.2;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "132S2")
                {
                    if (poleNumber == 2)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 4)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return 3.0;
                    }
                    else if (poleNumber == 8)
                    {
                        return 2.2;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "132S")//Y132S-2
                {
                    if (poleNumber == 2)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 4)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return 3.0;
                    }
                    else if (poleNumber == 8)
                    {
                        return 2.2;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "132M1")
                {
                    // 132M1 gives -1 for 2 poles as well as for 10, so only 4, 6 and 8 poles have
                    // a rating in this row.
                    if (poleNumber == 2)
                    {
                        return -1;
                    }
                    else if (poleNumber == 4)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return 4;
                    }
                    else if (poleNumber == 8)
                    {
                        return 3;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;

                }
                else if (jiZuoHao == "132M2")
                {
                    // 132M2 and 132M1 share 7.5 at 4 poles and 3 at 8 poles but differ at 6 poles
                    // (5.5 against 4).
                    if (poleNumber == 2)
                    {
                        return 4;
                    }
                    else if (poleNumber == 4)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 3;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "132M")
                {
                    if (poleNumber == 2)
                    {
                        return 4;
                    }
                    else if (poleNumber == 4)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 3;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "160M1")//Y160M-1-4
                {
                    // 160M1 differs from 160M2 at 2 poles (11 against 15) and at 8 poles (4
                    // against 5.5); both give 11 at 4 poles and 7.5 at 6.
                    if (poleNumber == 2)
                    {
                        return 11;
                    }
                    else if (poleNumber == 4)
                    {
                        return 11;
                    }
                    else if (poleNumber == 6)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 4;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "160M2")//Y160M-2-4
                {
                    if (poleNumber == 2)
                    {
                        return 15;
                    }
                    else if (poleNumber == 4)
                    {
                        return 11;
                    }
                    else if (poleNumber == 6)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "160M")//Y160M-4
                {
                    if (poleNumber == 2)
                    {
                        return 15;
                    }
                    else if (poleNumber == 4)
                    {
                        return 11;
                    }
                    else if (poleNumber == 6)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 5.5;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }

                else if (jiZuoHao == "160L")//Y160L-4
                {
                    // Example: ("160L", 2) returns 18.5, the value the 2-pole reverse lookup maps
                    // back to "160L".
                    if (poleNumber == 2)
                    {
                        return 18.5;
                    }
                    else if (poleNumber == 4)
                    {
                        return 15;
                    }
                    else if (poleNumber == 6)
                    {
                        return 11;
                    }
                    else if (poleNumber == 8)
                    {
                        return 7.5;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "180M")//Y180M-4
                {
                    // 180M has ratings only for 2 and 4 poles; 6, 8 and 10 all return -1.
                    if (poleNumber == 2)
                    {
                        return 22;
                    }
                    else if (poleNumber == 4)
                    {
                        return 18.5;
                    }
                    else if (poleNumber == 6)
                    {
                        return -1;
                    }
                    else if (poleNumber == 8)
                    {
                        return -1;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "180L")//Y180L-2,-4,-6,-8
                {
                    // 180L shares 22 at 2 poles with 180M, which is why the 2-pole reverse lookup
                    // for 22 lists both codes.
                    if (poleNumber == 2)
                    {
                        return 22;
                    }
                    else if (poleNumber == 4)
                    {
                        return 22;
                    }
                    else if (poleNumber == 6)
                    {
                        return 15;
                    }
                    else if (poleNumber == 8)
                    {
                        return 11;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "200L1")//Y200L1-2-4
                {
                    // 200L1 and 200L2 share 30 at 4 poles and 15 at 8 poles, so the reverse
                    // lookups for those pairs list both codes.
                    if (poleNumber == 2)
                    {
                        return 30;
                    }
                    else if (poleNumber == 4)
                    {
                        return 30;
                    }
                    else if (poleNumber == 6)
                    {
                        return 18.5;
                    }
                    else if (poleNumber == 8)
                    {
                        return 15;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "200L2")//Y200L2-2
                {
                    // Example: ("200L2", 2) returns 37, and 37 at 2 poles maps back to both
                    // "200L2" and "225S".
                    if (poleNumber == 2)
                    {
                        return 37;
                    }
                    else if (poleNumber == 4)
                    {
                        return 30;
                    }
                    else if (poleNumber == 6)
                    {
                        return 22;
                    }
                    else if (poleNumber == 8)
                    {
                        return 15;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "200L")//Y200L-2-8
                {
                    if (poleNumber == 2)
                    {
                        return 37;
                    }
                    else if (poleNumber == 4)
                    {
                        return 30;
                    }
                    else if (poleNumber == 6)
                    {
                        return 22;
                    }
                    else if (poleNumber == 8)
                    {
                        return 15;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "225S")//Y225S-4
                {
                    // 225S has no 6-pole or 10-pole rating, so those pole counts return -1 while 8
                    // poles gives 18.5.
                    if (poleNumber == 2)
                    {
                        return 37;
                    }
                    else if (poleNumber == 4)
                    {
                        return 37;
                    }
                    else if (poleNumber == 6)
                    {
                        return -1;
                    }
                    else if (poleNumber == 8)
                    {
                        return 18.5;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "225M")//Y225M-2--8
                {
                    // Example: ("225M", 6) returns 30, which the 6-pole reverse entry for 30 maps
                    // back to "225M".
                    if (poleNumber == 2)
                    {
                        return 45;
                    }
                    else if (poleNumber == 4)
                    {
                        return 45;
                    }
                    else if (poleNumber == 6)
                    {
                        return 30;
                    }
                    else if (poleNumber == 8)
                    {
                        return 22;
                    }
                    else if (poleNumber == 10)
                    {
                        return -1;
                    }
                    return -1;
                }
                else if (jiZuoHao == "250M")//Y250M-2,-6,-8,-10
                {
                    // 250M is the first row after 802 with a 10-pole rating, 18.5. From here to
                    // the last row, every row rates all five pole counts.
                    if (poleNumber == 2)
                    {
                        return 55;
                    }
                    else if (poleNumber == 4)
                    {
                        return 55;
                    }
                    else if (poleNumber == 6)
                    {
                        return 37;
                    }
                    else if (poleNumber == 8)
                    {
                        return 30;
                    }
                    else if (poleNumber == 10)
                    {
                        return 18.5;
                    }
                    return -1;
                }
                else if (jiZuoHao == "280S")//Y280S-2,-6,-8,-10
                {
                    // From 250M onward the 2-pole and 4-pole values are equal in every row.
                    if (poleNumber == 2)
                    {
                        return 75;
                    }
                    else if (poleNumber == 4)
                    {
                        return 75;
                    }
                    else if (poleNumber == 6)
                    {
                        return 45;
                    }
                    else if (poleNumber == 8)
                    {
                        return 37;
                    }
                    else if (poleNumber == 10)
                    {
                        return 30;
                    }
                    return -1;
                }
                else if (jiZuoHao == "280M")//Y280M-2,-6,-8,-10
                {
                    // Example: ("280M", 10) returns 37, and 37 at 10 poles maps back to "280M".
                    if (poleNumber == 2)
                    {
                        return 90;
                    }
                    else if (poleNumber == 4)
                    {
                        return 90;
                    }
                    else if (poleNumber == 6)
                    {
                        return 55;
                    }
                    else if (poleNumber == 8)
                    {
                        return 45;
                    }
                    else if (poleNumber == 10)
                    {
                        return 37;
                    }
                    return -1;
                }
                else if (jiZuoHao == "315S")//Y315S-2,-8,-10
                {
                    // Example: ("315S", 8) returns 55, and the 8-pole reverse entry for 55 lists
                    // only "315S".
                    if (poleNumber == 2)
                    {
                        return 110;
                    }
                    else if (poleNumber == 4)
                    {
                        return 110;
                    }
                    else if (poleNumber == 6)
                    {
                        return 75;
                    }
                    else if (poleNumber == 8)
                    {
                        return 55;
                    }
                    else if (poleNumber == 10)
                    {
                        return 45;
                    }
                    return -1;
                }
                else if (jiZuoHao == "315M")//Y315M-2,-4,-6,-8,-10
                {
                    // Example: ("315M", 6) returns 90, which the 6-pole reverse entry for 90 maps
                    // back to "315M".
                    if (poleNumber == 2)
                    {
                        return 132;
                    }
                    else if (poleNumber == 4)
                    {
                        return 132;
                    }
                    else if (poleNumber == 6)
                    {
                        return 90;
                    }
                    else if (poleNumber == 8)
                    {
                        return 75;
                    }
                    else if (poleNumber == 10)
                    {
                        return 55;
                    }
                    return -1;
                }
                else if (jiZuoHao == "315L1")//Y315L1-2,-4,-6,-8,-10
                {
                    // Example: ("315L1", 10) returns 75, which the 10-pole reverse lookup maps
                    // back to "315L1".
                    if (poleNumber == 2)
                    {
                        return 160;
                    }
                    else if (poleNumber == 4)
                    {
                        return 160;
                    }
                    else if (poleNumber == 6)
                    {
                        return 110;
                    }
                    else if (poleNumber == 8)
                    {
                        return 90;
                    }
                    else if (poleNumber == 10)
                    {
                        return 75;
                    }
                    return -1;
                }
                else if (jiZuoHao == "315L2")//Y315L2-2,-4,-6,-8,-10
                {
                    // 315L2 shares 200 at 2 and 4 poles with 355S2, and 90 at 10 poles with both
                    // 355S1 and 355S2, so those reverse entries list several codes.
                    if (poleNumber == 2)
                    {
                        return 200;
                    }
                    else if (poleNumber == 4)
                    {
                        return 200;
                    }
                    else if (poleNumber == 6)
                    {
                        return 132;
                    }
                    else if (poleNumber == 8)
                    {
                        return 110;
                    }
                    else if (poleNumber == 10)
                    {
                        return 90;
                    }
                    return -1;
                }
                else if (jiZuoHao == "315L")//Y315L-4
                {
                    if (poleNumber == 2)
                    {
                        return 200;
                    }
                    else if (poleNumber == 4)
                    {
                        return 200;
                    }
                    else if (poleNumber == 6)
                    {
                        return 132;
                    }
                    else if (poleNumber == 8)
                    {
                        return 110;
                    }
                    else if (poleNumber == 10)
                    {
                        return 90;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355S1")//YS2-355S1-2,-4,-6,-8,-10
                {
                    // 355S1 and 355S2 share 160 at 6 poles, 132 at 8 and 90 at 10, but differ at 2
                    // and 4 poles (185 against 200).
                    if (poleNumber == 2)
                    {
                        return 185;
                    }
                    else if (poleNumber == 4)
                    {
                        return 185;
                    }
                    else if (poleNumber == 6)
                    {
                        return 160;
                    }
                    else if (poleNumber == 8)
                    {
                        return 132;
                    }
                    else if (poleNumber == 10)
                    {
                        return 90;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355S2")
                {
                    if (poleNumber == 2)
                    {
                        return 200;
                    }
                    else if (poleNumber == 4)
                    {
                        return 200;
                    }
                    else if (poleNumber == 6)
                    {
                        return 160;
                    }
                    else if (poleNumber == 8)
                    {
                        return 132;
                    }
                    else if (poleNumber == 10)
                    {
                        return 90;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355S")//Y355S-4
                {
                    if (poleNumber == 2)
                    {
                        return 200;
                    }
                    else if (poleNumber == 4)
                    {
                        return 200;
                    }
                    else if (poleNumber == 6)
                    {
                        return 160;
                    }
                    else if (poleNumber == 8)
                    {
                        return 132;
                    }
                    else if (poleNumber == 10)
                    {
                        return 90;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355M1")//Y355M1-2-4
                {
                    // Example: ("355M1", 6) returns 185, a value IsRecomendPower reports as not
                    // recommended.
                    if (poleNumber == 2)
                    {
                        return 220;
                    }
                    else if (poleNumber == 4)
                    {
                        return 220;
                    }
                    else if (poleNumber == 6)
                    {
                        return 185;
                    }
                    else if (poleNumber == 8)
                    {
                        return 160;
                    }
                    else if (poleNumber == 10)
                    {
                        return 110;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355M2")//YS2-355M2-2,-4,-6,-8,-10
                {
                    // 355M2 and 355M1 share 160 at 8 poles, which is why the 8-pole reverse entry
                    // for 160 lists both.
                    if (poleNumber == 2)
                    {
                        return 250;
                    }
                    else if (poleNumber == 4)
                    {
                        return 250;
                    }
                    else if (poleNumber == 6)
                    {
                        return 200;
                    }
                    else if (poleNumber == 8)
                    {
                        return 160;
                    }
                    else if (poleNumber == 10)
                    {
                        return 132;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355M")//Y355M-2-4
                {
                    if (poleNumber == 2)
                    {
                        return 250;
                    }
                    else if (poleNumber == 4)
                    {
                        return 250;
                    }
                    else if (poleNumber == 6)
                    {
                        return 200;
                    }
                    else if (poleNumber == 8)
                    {
                        return 160;
                    }
                    else if (poleNumber == 10)
                    {
                        return 132;
                    }
                    return -1;
                }

                else if (jiZuoHao == "355L1")//Y355L1-2,-4,-6,-8,-10
                {
                    // Example: ("355L1", 6) returns 220, and GetJiZuoHaoByPower(220, 6) gives
                    // "355L1".
                    if (poleNumber == 2)
                    {
                        return 280;
                    }
                    else if (poleNumber == 4)
                    {
                        return 280;
                    }
                    else if (poleNumber == 6)
                    {
                        return 220;
                    }
                    else if (poleNumber == 8)
                    {
                        return 185;
                    }
                    else if (poleNumber == 10)
                    {
                        return 160;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355L2")//Y355L2-2-4-6-8
                {
                    // Example: ("355L2", 10) returns 185, which the 10-pole reverse entry maps
                    // back to "355L2".
                    if (poleNumber == 2)
                    {
                        return 315;
                    }
                    else if (poleNumber == 4)
                    {
                        return 315;
                    }
                    else if (poleNumber == 6)
                    {
                        return 250;
                    }
                    else if (poleNumber == 8)
                    {
                        return 200;
                    }
                    else if (poleNumber == 10)
                    {
                        return 185;
                    }
                    return -1;
                }
                else if (jiZuoHao == "355L")//Y355L-4
                {
                    if (poleNumber == 2)
                    {
                        return 315;
                    }
                    else if (poleNumber == 4)
                    {
                        return 315;
                    }
                    else if (poleNumber == 6)
                    {
                        return 250;
                    }
                    else if (poleNumber == 8)
                    {
                        return 200;
                    }
                    else if (poleNumber == 10)
                    {
                        return 185;
                    }
                    return -1;
                }
                else if (jiZuoHao == "400S")//Y400S-4
                {
                    // Example: ("400S", 8) returns 220, which the 8-pole reverse lookup maps back
                    // to "400S".
                    if (poleNumber == 2)
                    {
                        return 355;
                    }
                    else if (poleNumber == 4)
                    {
                        return 355;
                    }
                    else if (poleNumber == 6)
                    {
                        return 280;
                    }
                    else if (poleNumber == 8)
                    {
                        return 220;
                    }
                    else if (poleNumber == 10)
                    {
                        return 200;
                    }
                    return -1;
                }
                else if (jiZuoHao == "400M")//Y400M-4
                {
                    // Example: ("400M", 10) returns 220, and 220 at 10 poles maps back to "400M".
                    if (poleNumber == 2)
                    {
                        return 400;
                    }
                    else if (poleNumber == 4)
                    {
                        return 400;
                    }
                    else if (poleNumber == 6)
                    {
                        return 315;
                    }
                    else if (poleNumber == 8)
                    {
                        return 250;
                    }
                    else if (poleNumber == 10)
                    {
                        return 220;
                    }
                    return -1;
                }
                else if (jiZuoHao == "400L")//Y400L-2-4
                {
                    // 400L and 450S share 450 at 2 and 4 poles, 355 at 6 and 250 at 10, but differ
                    // at 8 poles (280 against 315).
                    if (poleNumber == 2)
                    {
                        return 450;
                    }
                    else if (poleNumber == 4)
                    {
                        return 450;
                    }
                    else if (poleNumber == 6)
                    {
                        return 355;
                    }
                    else if (poleNumber == 8)
                    {
                        return 280;
                    }
                    else if (poleNumber == 10)
                    {
                        return 250;
                    }
                    return -1;
                }
                else if (jiZuoHao == "450S")//YKS450-2-4-6-8-10
                {
                    if (poleNumber == 2)
                    {
                        return 450;
                    }
                    else if (poleNumber == 4)
                    {
                        return 450;
                    }
                    else if (poleNumber == 6)
                    {
                        return 355;
                    }
                    else if (poleNumber == 8)
                    {
                        return 315;
                    }
                    else if (poleNumber == 10)
                    {
                        return 250;
                    }
                    return -1;
                }
                else if (jiZuoHao == "450M")//YKS450-2-4-6-8-10
                {
                    // Example: ("450M", 6) returns 400, which the 6-pole reverse entry maps back
                    // to "450M".
                    if (poleNumber == 2)
                    {
                        return 500;
                    }
                    else if (poleNumber == 4)
                    {
                        return 500;
                    }
                    else if (poleNumber == 6)
                    {
                        return 400;
                    }
                    else if (poleNumber == 8)
                    {
                        return 355;
                    }
                    else if (poleNumber == 10)
                    {
                        return 280;
                    }
                    return -1;
                }
                else if (jiZuoHao == "450L")//Y450L-2-4-6-8-10
                {
                    // Last row of the table. Example: ("450L", 8) returns 400, which the 8-pole
                    // reverse lookup maps back to "450L".
                    if (poleNumber == 2)
                    {
                        return 560;
                    }
                    else if (poleNumber == 4)
                    {
                        return 560;
                    }
                    else if (poleNumber == 6)
                    {
                        return 450;
                    }
                    else if (poleNumber == 8)
                    {
                        return 400;
                    }
                    else if (poleNumber == 10)
                    {
                        return 315;
                    }
                    return -1;
                }


                #endregion

                // Reached only when jiZuoHao equals none of the listed codes, including null or a
                // different letter case; every matched code returns inside its own branch.
                return -1;
            }

            /// <summary>
            /// Reverse of GetPowerByJiZuoHao: for a pole count of 2, 4, 6, 8 or 10 and a power,
            /// returns the jiZuoHao codes that the branches below list for that power. Power is
            /// compared with ==, so it must equal one of the literals exactly; a computed value
            /// that differs from a literal in its last bits does not match. A match returns one to
            /// three codes in a fixed order. No match returns null, never an empty list, so callers
            /// must test for null. Example: (30, 4) returns "200L1" then "200L2".
            /// </summary>
            public static List<string> GetJiZuoHaoByPower(double power, int poleNumber, int frequence = 50)
            {
                // Filled and returned only on a match; on no match the method returns null and
                // this list is discarded.
                List<string> list = new List<string>();
                // Pole counts other than 2, 4, 6, 8 and 10, including the 0 that GetPoleNum
                // returns for no match, skip every group and reach the null return.
                if (poleNumber == 2)
                {
                    // 2-pole group, ascending by power from 0.75 to 560. Each branch adds its
                    // codes and returns at once, so at most one branch runs per call.
                    if (power == 0.75)
                    {
                        list.Add("801");
                        return list;
                    }
                    else if (power == 1.1)
                    {
                        list.Add("802");
                        return list;
                    }
                    else if (power == 1.5)
                    {
                        list.Add("90S");
                        return list;

                    }
                    else if (power == 2.2)
                    {
                        list.Add("90L");
                        return list;

                    }
                    else if (power == 3)
                    {
                        // Two rows give 3 at 2 poles, so both codes are added, 100L1 first.
                        list.Add("100L1");
                        list.Add("100L2");
                        return list;

                    }
                    else if (power == 4)
                    {
                        // 112M and 132M both give 4 at 2 poles in GetPowerByJiZuoHao, so both are
                        // returned.
                        list.Add("112M");
                        list.Add("132M");
                        return list;

                    }
                    else if (power == 5.5)
                    {
                        // 132S1 gives 5.5 at 2 poles; 132S2 gives 7.5 and is returned by the next
                        // branch.
                        list.Add("132S1");
                        return list;

                    }
                    else if (power == 7.5)
                    {
                        list.Add("132S2");
                        return list;

                    }
                    else if (power == 11)
                    {
                        list.Add("160M1");
                        return list;

                    }
                    else if (power == 15)
                    {

                        list.Add("160M2");
                        return list;

                    }
                    else if (power == 18.5)
                    {

                        list.Add("160L");
                        return list;

                    }
                    else if (power == 22)
                    {

                        // 180M and 180L both give 22 at 2 poles.
                        list.Add("180M");
                        list.Add("180L");
                        return list;

                    }
                    else if (power == 30)
                    {

                        list.Add("200L1");
                        return list;

                    }
                    else if (power == 37)
                    {
                        // 37 at 2 poles is shared by 200L2 and 225S.
                        list.Add("200L2");
                        list.Add("225S");
                        return list;

                    }
                    else if (power == 45)
                    {
                        list.Add("225M");
                        return list;

                    }
                    else if (power == 55)
                    {
                        list.Add("250M");
                        return list;
                    }
                    else if (power == 75)
                    {
                        list.Add("280S");
                        return list;

                    }
                    else if (power == 90)
                    {
                        list.Add("280M");
                        return list;

                    }
                    else if (power == 110)
                    {
                        list.Add("315S");
                        return list;

                    }
                    else if (power == 132)
                    {
                        list.Add("315M");
                        return list;

                    }
                    else if (power == 160)
                    {
                        list.Add("315L1");
                        return list;

                    }
                    else if (power == 185)
                    {
                        // 185 is one of the two powers IsRecomendPower rejects; this lookup still
                        // returns its code.
                        list.Add("355S1");
                        return list;

                    }
                    else if (power == 200)
                    {
                        // 315L2 and 355S2 both give 200 at 2 poles.
                        list.Add("315L2");
                        list.Add("355S2");
                        return list;

                    }
                    else if (power == 220)
                    {
                        list.Add("355M1");
                        return list;

                    }
                    else if (power == 250)
                    {
                        list.Add("355M2");
                        return list;

                    }
                    else if (power == 280)
                    {
                        list.Add("355L1");
                        return list;

                    }
                    else if (power == 315)
                    {
                        list.Add("355L2");
                        return list;

                    }
                    else if (power == 355)
                    {

                        list.Add("400S");
                        return list;

                    }
                    else if (power == 400)
                    {

                        list.Add("400M");
                        return list;

                    }
                    else if (power == 450)
                    {

                        // 400L and 450S share 450 at 2 poles.
                        list.Add("400L");
                        list.Add("450S");
                        return list;

                    }
                    else if (power == 500)
                    {
                        list.Add("450M");
                        return list;

                    }
                    else if (power == 560)
                    {
                        // 560 is the highest 2-pole power. A power above it, or one between steps
                        // such as 600, leaves this group unmatched and gets null.
                        list.Add("450L");
                        return list;

                    }
                }
                else if (poleNumber == 4)
                {
                    // 4-pole group, ascending from 0.55 for 801 to 560 for 450L.
                    if (power == 0.55)
                    {
                        list.Add("801");
                        return list;

                    }
                    else if (power == 0.75)
                    {
                        list.Add("802");
                        return list;

                    }
                    else if (power == 1.1)
                    {
                        list.Add("90S");
                        return list;

                    }
                    else if (power == 1.5)
                    {
                        list.Add("90L");
                        return list;

                    }
                    else if (power == 2.2)
                    {
                        list.Add("100L1");
                        return list;

                    }
                    else if (power == 3)
                    {
                        list.Add("100L2");
                        return list;

                    }
                    else if (power == 4)
                    {

                        list.Add("112M");
                        return list;

                    }
                    else if (power == 5.5)
                    {
                        // 132S1 and 132S2 both give 5.5 at 4 poles.
                        list.Add("132S1");
                        list.Add("132S2");
                        return list;

                    }
                    else if (power == 7.5)
                    {

                        // 132M1 and 132M2 both give 7.5 at 4 poles.
                        list.Add("132M1");
                        list.Add("132M2");
                        return list;

                    }
                    else if (power == 11)
                    {

                        // 160M1 and 160M2 both give 11 at 4 poles.
                        list.Add("160M1");
                        list.Add("160M2");
                        return list;

                    }
                    else if (power == 15)
                    {

                        list.Add("160L");
                        return list;

                    }
                    else if (power == 18.5)
                    {
                        list.Add("180M");
                        return list;

                    }
                    else if (power == 22)
                    {

                        list.Add("180L");
                        return list;

                    }
                    else if (power == 30)
                    {
                        // 200L1 and 200L2 share 30 at 4 poles.
                        list.Add("200L1");
                        list.Add("200L2");
                        return list;

                    }
                    else if (power == 37)
                    {

                        list.Add("225S");
                        return list;

                    }
                    else if (power == 45)
                    {

                        list.Add("225M");
                        return list;

                    }
                    else if (power == 55)
                    {

                        list.Add("250M");
                        return list;

                    }
                    else if (power == 75)
                    {

                        list.Add("280S");
                        return list;

                    }
                    else if (power == 90)
                    {

                        list.Add("280M");
                        return list;

                    }
                    else if (power == 110)
                    {

                        list.Add("315S");
                        return list;

                    }
                    else if (power == 132)
                    {

                        list.Add("315M");
                        return list;

                    }
                    else if (power == 160)
                    {

                        list.Add("315L1");
                        return list;

                    }
                    else if (power == 185)
                    {

                        list.Add("355S1");
                        return list;

                    }
                    else if (power == 200)
                    {
                        // 315L2 and 355S2 share 200 at 4 poles.
                        list.Add("315L2");
                        list.Add("355S2");
                        return list;

                    }
                    else if (power == 220)
                    {

                        list.Add("355M1");
                        return list;

                    }
                    else if (power == 250)
                    {
                        list.Add("355M2");
                        return list;

                    }
                    else if (power == 280)
                    {
                        list.Add("355L1");
                        return list;

                    }
                    else if (power == 315)
                    {

                        list.Add("355L2");
                        return list;

                    }
                    else if (power == 355)
                    {

                        list.Add("400S");
                        return list;

                    }
                    else if (power == 400)
                    {

                        list.Add("400M");
                        return list;
                    }
                    else if (power == 450)
                    {

                        // 400L and 450S share 450 at 4 poles.
                        list.Add("400L");
                        list.Add("450S");
                        return list;

                    }
                    else if (power == 500)
                    {

                        list.Add("450M");
                        return list;

                    }
                    else if (power == 560)
                    {

                        // Top of the 4-pole group; any higher power falls through to null.
                        list.Add("450L");
                        return list;

                    }
                }
                else if (poleNumber == 6)
                {
                    // 6-pole group, ascending from 0.37 for 801 to 450 for 450L.
                    if (power == 0.37)
                    {
                        list.Add("801");
                        return list;

                    }
                    else if (power == 0.55)
                    {
                        list.Add("802");
                        return list;

                    }
                    else if (power == 0.75)
                    {
                        list.Add("90S");
                        return list;

                    }
                    else if (power == 1.1)
                    {
                        list.Add("90L");
                        return list;

                    }
                    else if (power == 1.5)
                    {
                        // 100L1 and 100L2 both give 1.5 at 6 poles.
                        list.Add("100L1");
                        list.Add("100L2");
                        return list;

                    }
                    else if (power == 2.2)
                    {
                        list.Add("112M");
                        return list;

                    }
                    else if (power == 3)
                    {
                        // 132S1 and 132S2 both give 3 at 6 poles.
                        list.Add("132S1");
                        list.Add("132S2");
                        return list;

                    }
                    else if (power == 4)
                    {

                        // The 132M rows split at 6 poles: 132M1 gives 4 and 132M2 gives 5.5, so
                        // each of these powers has a single code.
                        list.Add("132M1");
                        return list;
                    }
                    else if (power == 5.5)
                    {
                        list.Add("132M2");
                        return list;

                    }
                    else if (power == 7.5)
                    {

                        // 160M1 and 160M2 share 7.5 at 6 poles.
                        list.Add("160M1");
                        list.Add("160M2");
                        return list;

                    }
                    else if (power == 11)
                    {

                        list.Add("160L");
                        return list;

                    }
                    else if (power == 15)
                    {

                        // 180M has no 6-pole rating, so 15 maps to 180L alone.
                        list.Add("180L");
                        return list;

                    }
                    else if (power == 18.5)
                    {

                        list.Add("200L1");
                        return list;

                    }
                    else if (power == 22)
                    {

                        list.Add("200L2");
                        return list;
                    }
                    else if (power == 30)
                    {

                        list.Add("225M");
                        return list;

                    }
                    else if (power == 37)
                    {

                        list.Add("250M");
                        return list;

                    }
                    else if (power == 45)
                    {
                        list.Add("280S");
                        return list;

                    }
                    else if (power == 55)
                    {

                        list.Add("280M");
                        return list;

                    }
                    else if (power == 75)
                    {

                        list.Add("315S");
                        return list;

                    }
                    else if (power == 90)
                    {

                        list.Add("315M");
                        return list;

                    }
                    else if (power == 110)
                    {

                        list.Add("315L1");
                        return list;

                    }
                    else if (power == 132)
                    {

                        list.Add("315L2");
                        return list;

                    }
                    else if (power == 160)
                    {

                        // 355S1 and 355S2 both give 160 at 6 poles.
                        list.Add("355S1");
                        list.Add("355S2");
                        return list;

                    }
                    else if (power == 185)
                    {
                        // 185 matches the 6-pole rating of 355M1, even though IsRecomendPower
                        // flags that power.
                        list.Add("355M1");
                        return list;

                    }
                    else if (power == 200)
                    {
                        list.Add("355M2");
                        return list;

                    }
                    else if (power == 220)
                    {

                        list.Add("355L1");
                        return list;
                    }
                    else if (power == 250)
                    {

                        list.Add("355L2");
                        return list;

                    }
                    else if (power == 280)
                    {

                        list.Add("400S");

                        return list;

                    }
                    else if (power == 315)
                    {

                        list.Add("400M");

                        return list;
                    }
                    else if (power == 355)
                    {

                        // 400L and 450S share 355 at 6 poles.
                        list.Add("400L");
                        list.Add("450S");
                        return list;
                    }
                    else if (power == 400)
                    {

                        list.Add("450M");
                        return list;

                    }
                    else if (power == 450)
                    {

                        // Top of the 6-pole group; higher powers fall through to null.
                        list.Add("450L");
                        return list;

                    }

                }

                else if (poleNumber == 8)
                {
                    // 8-pole group, ascending from 0.18 for 801 to 400 for 450L.
                    if (power == 0.18)
                    {
                        list.Add("801");
                        return list;

                    }
                    else if (power == 0.25)
                    {
                        list.Add("802");
                        return list;

                    }
                    else if (power == 0.37)
                    {
                        list.Add("90S");
                        return list;

                    }
                    else if (power == 0.55)
                    {
                        list.Add("90L");
                        return list;

                    }
                    else if (power == 0.75)
                    {
                        list.Add("100L1");
                        return list;

                    }
                    else if (power == 1.1)
                    {
                        list.Add("100L2");
                        return list;

                    }
                    else if (power == 1.5)
                    {
                        list.Add("112M");
                        return list;

                    }
                    else if (power == 2.2)
                    {
                        // 132S1 and 132S2 both give 2.2 at 8 poles.
                        list.Add("132S1");
                        list.Add("132S2");
                        return list;

                    }
                    else if (power == 3)
                    {

                        // 132M1 and 132M2 both give 3 at 8 poles.
                        list.Add("132M1");
                        list.Add("132M2");

                        return list;
                    }
                    else if (power == 4)
                    {
                        // At 8 poles the 160M rows differ, 4 for 160M1 and 5.5 for 160M2, so each
                        // maps alone.
                        list.Add("160M1");

                        return list;

                    }
                    else if (power == 5.5)
                    {

                        list.Add("160M2");
                        return list;

                    }
                    else if (power == 7.5)
                    {

                        list.Add("160L");
                        return list;
                    }
                    else if (power == 11)
                    {

                        list.Add("180L");
                        return list;
                    }
                    else if (power == 15)
                    {

                        // 200L1 and 200L2 share 15 at 8 poles.
                        list.Add("200L1");
                        list.Add("200L2");
                        return list;
                    }
                    else if (power == 18.5)
                    {

                        list.Add("225S");
                        return list;

                    }
                    else if (power == 22)
                    {

                        list.Add("225M");
                        return list;
                    }
                    else if (power == 30)
                    {

                        list.Add("250M");
                        return list;

                    }
                    else if (power == 37)
                    {
                        list.Add("280S");
                        return list;

                    }
                    else if (power == 45)
                    {

                        list.Add("280M");
                        return list;

                    }
                    else if (power == 55)
                    {

                        list.Add("315S");
                        return list;

                    }
                    else if (power == 75)
                    {

                        list.Add("315M");
                        return list;

                    }
                    else if (power == 90)
                    {

                        list.Add("315L1");
                        return list;

                    }
                    else if (power == 110)
                    {

                        list.Add("315L2");
                        return list;

                    }
                    else if (power == 132)
                    {

                        // 355S1 and 355S2 share 132 at 8 poles.
                        list.Add("355S1");
                        list.Add("355S2");
                        return list;
                    }
                    else if (power == 160)
                    {
                        // 355M1 and 355M2 share 160 at 8 poles.
                        list.Add("355M1");
                        list.Add("355M2");
                        return list;

                    }
                    else if (power == 185)
                    {

                        list.Add("355L1");
                        return list;

                    }
                    else if (power == 200)
                    {

                        list.Add("355L2");
                        return list;

                    }
                    else if (power == 220)
                    {

                        list.Add("400S");
                        return list;

                    }
                    else if (power == 250)
                    {
                        list.Add("400M");
                        return list;

                    }
                    else if (power == 280)
                    {
                        // At 8 poles 400L (280) and 450S (315) differ, so they map to separate
                        // powers here, unlike in the 2-, 4-, 6- and 10-pole groups.
                        list.Add("400L");
                        return list;

                    }
                    else if (power == 315)
                    {
                        list.Add("450S");
                        return list;
                    }
                    else if (power == 355)
                    {
                        list.Add("450M");
                        return list;

                    }
                    else if (power == 400)
                    {
                        list.Add("450L");
                        return list;

                    }

                }
                else if (poleNumber == 10)
                {
                    // 10-pole group, ascending from 18.5 for 250M; any smaller power at 10 poles
                    // finds no branch and returns null.
                    if (power == 18.5)
                    {
                        list.Add("250M");
                        return list;

                    }
                    else if (power == 30)
                    {
                        list.Add("280S");
                        return list;

                    }
                    else if (power == 37)
                    {
                        list.Add("280M");
                        return list;

                    }
                    else if (power == 45)
                    {
                        list.Add("315S");
                        return list;

                    }
                    else if (power == 55)
                    {
                        list.Add("315M");
                        return list;

                    }
                    else if (power == 75)
                    {
                        list.Add("315L1");
                        return list;
                    }
                    else if (power == 90)
                    {
                        // Three codes give 90 at 10 poles, 315L2, 355S1 and 355S2; this is the
                        // longest list the method returns.
                        list.Add("315L2");
                        list.Add("355S1");
                        list.Add("355S2");
                        return list;
                    }
                    else if (power == 110)
                    {
                        list.Add("355M1");
                        return list;

                    }
                    else if (power == 132)
                    {
                        list.Add("355M2");
                        return list;

                    }
                    else if (power == 160)
                    {

                        list.Add("355L1");
                        return list;
                    }
                    else if (power == 185)
                    {

                        list.Add("355L2");
                        return list;
                    }
                    else if (power == 200)
                    {
                        list.Add("400S");
                        return list;

                    }
                    else if (power == 220)
                    {

                        list.Add("400M");
                        return list;

                    }
                    else if (power == 250)
                    {

                        // 400L and 450S share 250 at 10 poles.
                        list.Add("400L");
                        list.Add("450S");
                        return list;

                    }
                    else if (power == 280)
                    {

                        list.Add("450M");
                        return list;

                    }
                    else if (power == 315)
                    {

                        // 315 is the highest 10-pole power.
                        list.Add("450L");
                        return list;

                    }

                }





                // null, not an empty list, signals no match: an unlisted pole count, a power equal
                // to none of its group's literals, or a step the group lacks.
                return null;
            }

        }
    }
