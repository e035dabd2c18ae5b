/*
 * Loads a table of motor rows from an XML file beside the application, writing that file from an
 * embedded resource if it is missing, and answers lookups against it. AllList parses every
 * MotorShuJu element into a GaoYaMotorInfo and keeps the list in a static field that every query
 * method reads through. The query methods filter that list on rated power, voltage, XiLieHao,
 * JiZuoHao and JiShu, with a 0.001 tolerance on numbers, and return sorted distinct values, so a
 * caller can narrow a choice one field at a time. GetTongBuSpeed is a separate fixed table from
 * JiShu to a speed string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using Elnotra.Common;
using System.IO;
using Elnotra.StdMotor.Properties;
namespace Elnotra.StdMotor
{
    public class JbGaoYaYhelper
    {
        public enum eXiLieHao
        {
            Y,
            YKK,
            YKS
        }

        /// <summary>
        /// 获取系例号清单
        /// </summary>
        /// <returns></returns>
        public static string[] GetXiLieHaoList()
        {
            // A new array is built on each call, so a caller may change it without affecting later
            // calls. Its values match the eXiLieHao names.
            return new string[] { "Y", "YKK", "YKS" };
        }

        /// <summary>
        /// 获取机座号清单
        /// </summary>
        /// <returns></returns>
        public static string[] GetMotorJiZuoNo()
        {
            // A fixed list that is not read from the XML data, so it can hold values no loaded row
            // has.
            return new string[] { "355", "400", "450", "500", "560", "630", "710", "800", "900", "1000" };
        }

        private static string XmlFilePath
        {
            get
            {
                // Because XmlFolderPath already ends with a separator, plain concatenation gives
                // the full path, for example "C:\App\Infomation\GaoYaMotorInfo.xml".
                return string.Format(@"{0}GaoYaMotorInfo.xml", XmlFolderPath);
            }
        }

        public static string XmlFolderPath
        {
            get
            {
                // BaseDirectory normally ends with a separator already, so a base of "C:\App\"
                // gives "C:\App\Infomation\". The trailing separator lets XmlFilePath append the
                // file name directly.
                return string.Format(@"{0}Infomation{1}", AppDomain.CurrentDomain.BaseDirectory, Path.DirectorySeparatorChar);
            }
        }

        public static string CacheName1
        {
            get
            {
                return "GaoYaMotorInfo";
            }
        }

        /// <summary>
        /// Stays null until a load succeeds, then holds the parsed rows for the life of the
        /// process. The query methods read this one instance.
        /// </summary>
        private static List<GaoYaMotorInfo> allList;

        public static List<GaoYaMotorInfo> AllList()
        {
            if (allList != null)
            {
                // Once a load succeeds, later edits to the XML file on disk are not seen.
                return allList;
            }
            string fileName = XmlFilePath;
            if (!File.Exists(fileName))
            {
                // CreateDirectory is only reached when the file is absent, so the resource text is
                // written only on the first run, or after the file has been deleted; an existing
                // file, even an edited one, is always read instead.
                if (!Directory.Exists(XmlFolderPath))
                {
                    Directory.CreateDirectory(XmlFolderPath);
                }
                // StreamWriter overwrites the file with its default UTF-8 encoding; the using
                // block closes the file before XmlDocument opens it again.
                using (var sw = new StreamWriter(fileName))
                {
                    sw.Write(Resources.GaoYaMotorInfo);
                    sw.Flush();
                }
            }
            XmlDocument xml = new XmlDocument();
            // Malformed XML throws here and the exception reaches the caller with allList still
            // null.
            xml.Load(fileName);
            XmlElement xmlElement = xml.DocumentElement;
            if (xmlElement == null)
            {
                // These null returns are not cached, so each later call reads and parses the file
                // again.
                return null;
            }
            // Only direct children of the root named MotorShuJu are selected; deeper or
            // differently named elements are skipped.
            XmlNodeList xmlNodeList = xmlElement.SelectNodes("MotorShuJu");
            if (xmlNodeList == null || xmlNodeList.Count == 0)
            {
                return null;
            }
            // Kept in allList only once every row has parsed, so a load that throws is tried again
            // by the next call.
            List<GaoYaMotorInfo> list = new List<GaoYaMotorInfo>();
            foreach (XmlNode node in xmlNodeList)
            {
                GaoYaMotorInfo info = new GaoYaMotorInfo();
                // Attributes are matched by exact, case-sensitive name, and unknown names are
                // ignored. A missing attribute leaves that property at its default, such as 0 for
                // numbers or null for strings.
                foreach (XmlAttribute infoAttribute in node.Attributes)
                {
                    if (infoAttribute.Name == "Type")
                    {
                        info.Type = infoAttribute.Value;
                    }
                    else if (infoAttribute.Name == "JiZuoHao")
                    {
                        // The invariant culture makes "355.5" parse the same whatever the machine
                        // locale.
                        info.JiZuoHao = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "XiLieHao")
                    {
                        info.XiLieHao = infoAttribute.Value;
                    }
                    else if (infoAttribute.Name == "JiShu")
                    {
                        // Convert.ToInt32 uses the current culture and throws FormatException on
                        // text such as "6.0", which aborts the whole load.
                        info.JiShu = Convert.ToInt32(infoAttribute.Value);
                    }
                    else if (infoAttribute.Name == "RatedPower")
                    {
                        info.RatedPower = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "Efficiency")
                    {
                        info.Efficiency = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "PowerFactor")
                    {
                        info.PowerFactor = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "LockedRotorTorqueRatio")
                    {
                        info.LockedRotorTorqueRatio = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "StartCurrentRatio")
                    {
                        info.StartCurrentRatio = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "BreakdownTorqueRatio")
                    {
                        info.BreakdownTorqueRatio = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "RatedCurrent")
                    {
                        info.RatedCurrent = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "Speed")
                    {
                        info.Speed = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "Voltage")
                    {
                        info.Voltage = Convert.ToInt32(infoAttribute.Value);
                    }
                    else if (infoAttribute.Name == "Weight")
                    {
                        info.Weight = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "ForceMomentInertia")
                    {
                        info.ForceMomentInertia = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (infoAttribute.Name == "MotorMomentInertia")
                    {
                        info.MotorMomentInertia = Convert.ToDouble(infoAttribute.Value, CultureInfo.InvariantCulture);
                    }
                }
                list.Add(info);
            }
            allList = list;

            if (allList == null || allList.Count() == 0)
            {
                return null;
            }

            // Also registers the same list instance under CacheName1 through DataCache.
            DataCache.SetCache(CacheName1, allList, 10);


            return allList;
        }

        public static List<double> GetAllPowerList()
        {
            if (AllList() == null)
            {
                return null;
            }

            // Distinct keeps the first occurrence in sequence order, so the sorted order survives
            // and the result is ascending, for example 250, 315, 400.
            List<double> result = AllList().OrderBy(x => x.RatedPower).Select(x => x.RatedPower).Distinct().ToList();

            return result;
        }

        public static List<int> GetAllVoltageList(double power)
        {
            if (AllList() == null)
            {
                return null;
            }

            // After the filter every row has the same power, so OrderBy keeps file order (it is
            // stable) and voltages come back in the order they first appear in the file.
            List<int> result = AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001).OrderBy(x => x.RatedPower).Select(x => x.Voltage).Distinct().ToList();

            return result;
        }

        public static List<string> GetAllXiLieHaoList(double power, double voltage)
        {
            if (AllList() == null)
            {
                return null;
            }

            // Sorting by string length puts "Y" before "YKK" and "YKS"; rows of equal length stay
            // in file order.
            List<string> result = AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001 && Math.Abs(voltage - x.Voltage) < 0.001).OrderBy(x => x.XiLieHao.Length).Select(x => x.XiLieHao).Distinct().ToList();

            return result;
        }

        public static List<double> GetAllJiZuoHaoList(double power, double voltage, string xiLieHao)
        {
            if (AllList() == null)
            {
                return null;
            }

            // XiLieHao is compared exactly and is case-sensitive, while power and voltage only
            // need to lie within 0.001.
            List<double> result = AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001 && Math.Abs(voltage - x.Voltage) < 0.001 && xiLieHao == x.XiLieHao).OrderBy(x => x.JiZuoHao).Select(x => x.JiZuoHao).Distinct().ToList();

            return result;
        }

        public static List<int> GetAllJiShuList(double power, double voltage, string xiLieHao, double jiZuoHao)
        {
            if (AllList() == null)
            {
                return null;
            }
            // Combines all four earlier choices, so feeding back values from the previous lists
            // yields the JiShu values available for that combination, ascending.
            List<int> result = AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001 && Math.Abs(voltage - x.Voltage) < 0.001 && xiLieHao == x.XiLieHao && Math.Abs(jiZuoHao - x.JiZuoHao) < 0.001).OrderBy(x => x.JiShu).Select(x => x.JiShu).Distinct().ToList();

            return result;
        }

        /// <summary>
        /// 搜索基座号
        /// </summary>
        /// <param name="XilieHao"></param>
        /// <returns></returns>
        public static List<double> SearchMotorJiZuoHao(string XilieHao)
        {
            if (AllList() == null)
            {
                return null;
            }

            // Starts a second narrowing chain keyed on XiLieHao first; SearchMotorJiShu,
            // SearchMotorDianYa and SearchMotorPower each add one more filter, ending in
            // GetMotorAllInfo.
            List<double> result = AllList().Where(x => XilieHao == x.XiLieHao).OrderBy(x => x.JiZuoHao).Select(x => x.JiZuoHao).Distinct().ToList();

            return result;
        }

        /// <summary>
        /// 搜索额定功率
        /// </summary>
        /// <param name="XilieHao"></param>
        /// <returns></returns>
        public static List<double> SearchMotorPower(string XilieHao, double JiZuoHao, int JiShu, int DianYa)
        {
            if (AllList() == null)
            {
                return null;
            }
            // Integer JiShu and DianYa are compared through Math.Abs with a 0.001 tolerance, which
            // for integers amounts to exact equality.
            List<double> result =
                AllList().Where(x => Math.Abs(x.JiZuoHao - JiZuoHao) < 0.001 && x.XiLieHao == XilieHao && Math.Abs(x.JiShu - JiShu) < 0.001 && Math.Abs(x.Voltage - DianYa) < 0.001)
                         .OrderBy(x => x.RatedPower)
                         .Select(x => x.RatedPower).Distinct().ToList();

            return result;
        }

        /// <summary>
        /// 搜索级数
        /// </summary>
        /// <param name="XilieHao"></param>
        /// <returns></returns>
        public static List<int> SearchMotorJiShu(string XilieHao, double JiZuoHao)
        {
            if (AllList() == null)
            {
                return null;
            }

            // An unknown XiLieHao or JiZuoHao gives an empty list rather than null; null is
            // returned only when the data failed to load.
            List<int> result = AllList().Where(x => Math.Abs(x.JiZuoHao - JiZuoHao) < 0.001 && XilieHao == x.XiLieHao).OrderBy(x => x.JiShu).Select(x => x.JiShu).Distinct().ToList();

            return result;
        }

        /// <summary>
        ///  搜索电压
        /// </summary>
        /// <param name="XilieHao"></param>
        /// <returns></returns>
        public static List<int> SearchMotorDianYa(string XilieHao, double JiZuoHao, int JiShu)
        {
            if (AllList() == null)
            {
                return null;
            }
            // Voltages come back ascending and without repeats for the given XiLieHao, JiZuoHao
            // and JiShu.
            List<int> result = AllList().Where(x => Math.Abs(x.JiZuoHao - JiZuoHao) < 0.001 && XilieHao == x.XiLieHao && Math.Abs(x.JiShu - JiShu) < 0.001).OrderBy(x => x.Voltage).Select(x => x.Voltage).Distinct().ToList();

            return result;
        }

        /// <summary>
        /// 获取同步转速
        /// </summary>
        /// <returns></returns>
        public static string GetTongBuSpeed(int JiShu)
        {
            string result = null;
            // For an int, a difference below 0.001 means an exact match. Each listed value is 6000
            // divided by JiShu with the fraction dropped, for example 14 gives 428 and 22 gives
            // 272.
            if (Math.Abs(2 - JiShu) < 0.001)
            {
                result = "3000";
            }
            else if (Math.Abs(4 - JiShu) < 0.001)
            {
                result = "1500";
            }
            else if (Math.Abs(6 - JiShu) < 0.001)
            {
                result = "1000";
            }
            else if (Math.Abs(8 - JiShu) < 0.001)
            {
                result = "750";
            }
            else if (Math.Abs(10 - JiShu) < 0.001)
            {
                result = "600";
            }
            else if (Math.Abs(12 - JiShu) < 0.001)
            {
                result = "500";
            }
            else if (Math.Abs(14 - JiShu) < 0.001)
            {
                result = "428";
            }
            else if (Math.Abs(16 - JiShu) < 0.001)
            {
                result = "375";
            }
            else if (Math.Abs(18 - JiShu) < 0.001)
            {
                result = "333";
            }
            else if (Math.Abs(20 - JiShu) < 0.001)
            {
                result = "300";
            }
            else if (Math.Abs(22 - JiShu) < 0.001)
            {
                result = "272";
            }
            else if (Math.Abs(24 - JiShu) < 0.001)
            {
                result = "250";
            }
            else
            {
                // Reached for any JiShu not in the even set 2 to 24, including odd numbers, zero,
                // negatives and values above 24.
                result = "< 250";
            }
            return result;
        }

        /// <summary>
        /// 获取某型号马达信息
        /// </summary>
        /// <returns></returns>
        public static GaoYaMotorInfo GetMotorAllInfo(string XilieHao, double JiZuoHao, int JiShu, int DianYa, double power)
        {
            if (AllList() == null)
            {
                return null;
            }

            // Uses the same five filters as the search chain and returns the first matching row in
            // file order, or null when none matches.
            foreach (var item in
                AllList().Where(x => Math.Abs(x.JiZuoHao - JiZuoHao) < 0.001 && XilieHao == x.XiLieHao && Math.Abs(x.JiShu - JiShu) < 0.001 && Math.Abs(x.Voltage - DianYa) < 0.001 && Math.Abs(power - x.RatedPower) < 0.001).Distinct())
            {
                return item;
            }

            return null;
        }
    }
}
