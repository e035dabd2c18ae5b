/*
 * Maps a motor power to a coefficient by straight-line interpolation in a fixed table of
 * power/coefficient pairs. The table is built on the first call and reused after that. A power
 * below the lowest key gets the first value, a power at or above the highest key gets the last
 * value, and any power between two keys gets a value interpolated between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnotra.StdMotor
{
    public class ISO5199Helper
    {
        /// <summary>
        /// Keys must stay in ascending order, because the lookup stops at the first key greater
        /// than the power.
        /// </summary>
        private static List<KeyValuePair<double, double>> power_coeff_list = null;

        public static double GetMotorCoeff(double power)
        {
           
            if (power_coeff_list == null)
            {
                power_coeff_list = new List<KeyValuePair<double, double>>();
                power_coeff_list.Add(new KeyValuePair<double, double>(1, 1.7));
                power_coeff_list.Add(new KeyValuePair<double, double>(2, 1.315));
                power_coeff_list.Add(new KeyValuePair<double, double>(3, 1.282));
                power_coeff_list.Add(new KeyValuePair<double, double>(4, 1.263));
                power_coeff_list.Add(new KeyValuePair<double, double>(5, 1.245));
                power_coeff_list.Add(new KeyValuePair<double, double>(6, 1.235));
                power_coeff_list.Add(new KeyValuePair<double, double>(7, 1.223));
                power_coeff_list.Add(new KeyValuePair<double, double>(8, 1.213));
                power_coeff_list.Add(new KeyValuePair<double, double>(9, 1.204));
                power_coeff_list.Add(new KeyValuePair<double, double>(10, 1.200));
                power_coeff_list.Add(new KeyValuePair<double, double>(20, 1.160));
                power_coeff_list.Add(new KeyValuePair<double, double>(30, 1.140));
                power_coeff_list.Add(new KeyValuePair<double, double>(40, 1.125));
                power_coeff_list.Add(new KeyValuePair<double, double>(50, 1.115));
                power_coeff_list.Add(new KeyValuePair<double, double>(60, 1.110));
                power_coeff_list.Add(new KeyValuePair<double, double>(70, 1.105));
                power_coeff_list.Add(new KeyValuePair<double, double>(100, 1.110));
            }

            

            for (int i = 0; i < power_coeff_list.Count(); i++)
            {
                var x = power_coeff_list[i];
                // A power equal to a key skips that key and is interpolated from it on the next
                // step, which gives the key's own value; for example, 2 gives 1.315.
                if (power < x.Key)
                {
                     if (i == 0)
                    {
                        return power_coeff_list[0].Value;
                    }
                     else
                     {
                        var previous = power_coeff_list[i - 1];
                        // For 15 the first larger key is 20 and the one before it is 10, so the
                        // result is 1.200 + (15 - 10) * (1.160 - 1.200) / (20 - 10) = 1.180.
                        return previous.Value + (power - previous.Key) * (x.Value - previous.Value) / (x.Key - previous.Key);
                         
                     }
                   
                }

            }
            // Reached for any power of 100 or more, which gets the last coefficient with no
            // extrapolation.
            return power_coeff_list[power_coeff_list.Count() - 1].Value;
               
        }

    }
}
