/*
 * Reads shaft power, rated speed and an optional frequency from the command line, then runs them
 * through one chain of lookups: pole count and synchronous speed from the speed, a standard rating
 * from the power scaled by the ISO 5199 coefficient, frame codes for that rating and pole count,
 * and low-voltage frames with their lengths and fixing types. The pole count and the standard
 * rating found early are reused by the later lookups, and each lookup that finds nothing prints
 * its own "none" line instead of stopping the run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Elnotra.StdMotor;

namespace Elnotra.StdMotor.Example
{
    /// <summary>
    /// Chooses a standard motor for a shaft power in kW and a rated speed in rpm, optionally at a
    /// frequency other than 50 Hz.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            double power = 0;
            double speed = 0;
            // Stays 50 unless a third argument is given and parses; all parsing uses the invariant
            // culture, so "7.5" reads the same under any locale.
            int frequence = 50;
            // Fewer than two arguments, or any argument that does not parse, prints the usage line
            // and exits with 1.
            if (args.Length < 2
                || !double.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out power)
                || !double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out speed)
                || (args.Length > 2 && !int.TryParse(args[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out frequence)))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <power kW> <rated speed rpm> [frequency Hz, default 50]");
                return 1;
            }

            // Tests show 0 when the speed falls between bands, e.g. 1250 rpm at 50 Hz.
            int jishu = MotorHelper.GetPoleNum(frequence, speed);
            double tongBuZhuanSu = 0;
            // GetPoleNum's 0 for "not found" is no pole count GetTongBuZhuanSu knows, so one check serves both.
            if (MotorHelper.GetTongBuZhuanSu(jishu, ref tongBuZhuanSu, frequence))
            {
                Console.WriteLine("pole count: {0}, synchronous speed: {1} rpm", jishu, tongBuZhuanSu);
            }
            else
            {
                Console.WriteLine("pole count: none for {0} rpm at {1} Hz", speed, frequence);
            }

            // Tests show 15 kW gives 1.180, so 17.7 kW is rounded to a rating, and a power equal
            // to a rating moves up to the next one (7.5 gives 11).
            double coeff = ISO5199Helper.GetMotorCoeff(power);
            double stdPower = MotorHelper.GetStdPower(power * coeff, frequence);
            Console.WriteLine("ISO 5199 coefficient: {0:0.000}, standard rating: {1}", coeff,
                stdPower == -1 ? string.Format("none for {0:0.###} kW", power * coeff) : stdPower + " kW");

            // A null list means there are no codes for this rating and pole count; the print below
            // handles it.
            List<string> codes = MotorHelper.GetJiZuoHaoByPower(stdPower, jishu, frequence);
            Console.WriteLine("frame codes: {0}", codes == null ? "none for that rating and pole count" : string.Join(", ", codes));

            // Null and empty are treated alike, and the run still exits with 0 because the earlier
            // lines have already printed.
            List<double> frames = JbDiYaYhelper.GetAllJiZuoHao(stdPower);
            if (frames == null || frames.Count == 0)
            {
                Console.WriteLine("low-voltage frames: none for that rating");
                return 0;
            }
            List<string> parts = new List<string>();
            // Each frame prints its lengths and fixing types joined by "/", and frames are
            // separated by "; ". With the test table, 11 kW and frame 160 give "160 L/M/M1/M2 B3".
            foreach (double jiZuoHao in frames)
            {
                parts.Add(string.Format("{0} {1} {2}", jiZuoHao,
                    string.Join("/", JbDiYaYhelper.GetAllJiZuoHaoLength(stdPower, jiZuoHao)),
                    string.Join("/", JbDiYaYhelper.GetAllFixType(stdPower, jiZuoHao))));
            }
            Console.WriteLine("low-voltage frames: {0}", string.Join("; ", parts));
            return 0;
        }
    }
}
