/*
 * Serves low-voltage motor catalogue data, read from an XML file beside the application, to a
 * chain of selection lists. AllList writes the embedded resource text to that file when the file
 * is absent, parses each MotorShuJu element into a DiYaMotorInfor, and keeps the result in a
 * static field that every query method reads through AllList. The Search methods narrow by frame
 * number, length code and pole count, while the Get methods start from rated power. Each filters
 * doubles with a 0.001 tolerance and returns distinct values. The lists of frame numbers, lengths
 * and mounting types are fixed in code and do not come from the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using System.IO;
using Elnotra.Common;

namespace Elnotra.StdMotor
{
    public class JbDiYaYhelper
    {
        /// <summary>
        /// Stays null until a load succeeds. After that, AllList returns this same list on every
        /// call, so edits to the XML file are not seen until the process restarts.
        /// </summary>
        private static List<DiYaMotorInfor> allList = null;

        /// <summary>
        /// These names match the length codes that SearchMotorStandLength returns, including M3,
        /// which is used only for frame 355.
        /// </summary>
        public enum eJiZuoLength
        {
            M,
            M1,
            M2,
            S,
            S1,
            S2,
            L,
            L1,
            L2,
            M3
        }

        public enum eMotorFixType
        {
            B3,
            B35,
            B5,
            V1
        }
        /// <summary>
        /// Fixed in the same order as eMotorFixType and independent of the XML data;
        /// SearchMotorFixType and GetAllFixType return only the types the file actually contains.
        /// </summary>
        public static List<string> SearchMotorFixList()
        {
            string [] arry = { "B3","B35", "B5","V1"};
            return arry.ToList();
        }
        /// <summary>
        /// 80    90    100    112    132    160    180    200    225    250    280    315    355
        /// </summary>
        /// <returns></returns>
        public static List<string> SearchMotorJiZuoNo()
        {
            // The strings here are the exact keys that SearchMotorStandLength switches on.
            string[] arry = {"80","90","100","112","132","160","180","200","225","250","280","315","355"};
            return arry.ToList();
        }

        /// <summary>
        /// AA AQ AA20175-2007 常用表格规格数据
        /// </summary>
        /// <param name="MotorStandNo"></param>
        /// <returns></returns>
        public static List<string> SearchMotorStandLength(string MotorStandNo)
        {
            List<string> lengths = new List<string>();
           
            
            // The match is an exact string match, so "80.0", a null input or any frame not listed
            // here gives an empty list, not null.
            switch (MotorStandNo)
            {
                case "80":
                    lengths.Add("M1");
                    lengths.Add("M2");
                    break;
                case "90":
                  
                    lengths.Add("L");
                    lengths.Add("S");
                    break;
                case "100":
                    lengths.Add("L");
                    lengths.Add("L1");
                    lengths.Add("L2");
                    break;
                case "112":
                    lengths.Add("M");
                    break;
                case "132":
                    lengths.Add("S");
                    lengths.Add("S1");
                    lengths.Add("S2");
                    lengths.Add("M");
                    lengths.Add("M1");
                    lengths.Add("M2");
                    break;
                case "160":
                    lengths.Add("L");
                    lengths.Add("M");
                    lengths.Add("M1");
                    lengths.Add("M2");
                    break;
                case "180":
                    lengths.Add("L");
                    lengths.Add("M");
                    break;
                case "200":
                    lengths.Add("L");
                    lengths.Add("L1");
                    lengths.Add("L2");
                    break;
                case "225":
                    lengths.Add("S");
                    lengths.Add("M");
                    break;
                case "250":
                    lengths.Add("M");
                    break;
                case "280":
                    lengths.Add("S");
                    lengths.Add("M");
                    break;
                case "315":
                    lengths.Add("S");
                    lengths.Add("M");
                    lengths.Add("L1");
                    lengths.Add("L2");
                    break;
                case "355":
                    lengths.Add("M1");
                    lengths.Add("M2");
                    lengths.Add("M3");
                    lengths.Add("L1");
                    lengths.Add("L2");
                    break;
            }
                return lengths;
        }

            private static string XmlFilePath
            {
                // XmlFolderPath already ends with a separator, so the file name is appended
                // directly.
                get { return string.Format("{0}MotorShuJu.xml", XmlFolderPath); }
            }

        public static string XmlFolderPath
        {
            get
            {
                return string.Format("{0}Infomation{1}", AppDomain.CurrentDomain.BaseDirectory, Path.DirectorySeparatorChar);
            }
        }

        public static string CacheName
        {
            get
            {
                // The key under which AllList also stores the parsed list in DataCache. The helper
                // itself reads only allList, not this cache entry.
                return "AllMotorInfo";
            }
        }
        public static List<DiYaMotorInfor> AllList()
        {
            if (allList != null)
            {
                return allList;
            }
            var filePath = XmlFilePath;
            // Only on first use is the resource text written to disk. An existing file is never
            // overwritten, so changes made to it are kept across runs.
            if (!File.Exists(filePath))
            {
                if (!Directory.Exists(XmlFolderPath))
                {
                    Directory.CreateDirectory(XmlFolderPath);
                }
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    writer.Write(Properties.Resources.MotorShuJu);
                    writer.Flush();
                }
            }

            XmlDocument xml = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            xml.XmlResolver = null;
            xml.Load(filePath);
            var mainNode = xml.DocumentElement;
            // These null returns leave allList unset, so every later call reads and parses the
            // file again, and each query method returns null.
            if (mainNode == null) return null;
            // Only direct children of the root element named MotorShuJu become rows.
            var itemList = mainNode.SelectNodes("MotorShuJu");
            if (itemList == null || itemList.Count == 0) return null;
            // Kept in allList only once every row has parsed, so a load that throws is tried again
            // by the next call.
            List<DiYaMotorInfor> list = new List<DiYaMotorInfor>();
            foreach (XmlNode element in itemList)
            {
                DiYaMotorInfor motorInfo = new DiYaMotorInfor();

                // Unknown attributes are ignored, and missing ones keep their defaults of 0 or
                // null. Decimals are parsed with the invariant culture, so "1.5" reads the same
                // under any locale. A value that cannot be converted throws out of AllList.
                // Methods that order by FixType.Length or JiZuoHaoL.Length need every row to carry
                // those attributes.
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    if (attribute.Name == "Type")
                    { motorInfo.Type = attribute.Value;}
                    else  if (attribute.Name == "JiZuoHao")
                    { motorInfo.JiZuoHao =Convert.ToDouble( attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "JiZuoHaoL")
                    { motorInfo.JiZuoHaoL = attribute.Value; }
                    else if (attribute.Name == "JiShu")
                    { motorInfo.JiShu =Convert.ToInt32(attribute.Value);}
                    else if (attribute.Name == "RatedPower")
                    { motorInfo.RatedPower = Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "Efficiency")
                    { motorInfo.Efficiency = Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture); }
                    else if (attribute.Name == "PowerFactor")
                    { motorInfo.PowerFactor = Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture); }
                    else  if (attribute.Name == "LockCurrent")
                    { motorInfo.LockCurrent =Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "LockedRotorTorque")
                    { motorInfo.LockedRotorTorque =Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "BreakdownTorque")
                    { motorInfo.BreakdownTorque =Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "RatedCurrent")
                    {motorInfo.RatedCurrent = Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "Speed")
                    { motorInfo.Speed =Convert.ToDouble( attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "Sound")
                    { motorInfo.Sound =Convert.ToDouble( attribute.Value, CultureInfo.InvariantCulture);}
                    else if (attribute.Name == "Vibration")
                    { motorInfo.Vibration = attribute.Value; }
                    else if (attribute.Name == "Weight")
                    { motorInfo.Weight = Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture); }

                    else if (attribute.Name == "FixType")
                    { motorInfo.FixType = attribute.Value; }
                }

                list.Add(motorInfo);


            }
            allList = list;

           if (allList == null || allList.Count() == 0)
                 return null;


            // The value 20 is passed unchanged to DataCache.SetCache.
            DataCache.SetCache(CacheName, allList, 20);

            return allList;
        }

        /// <summary>
        /// 搜索极座长度  M M1 M2 
        /// </summary>
        /// <param name="JiZuoHao"></param>
        /// <returns></returns>

        public static List<string> SearchMotorJiZuoLength(double JiZuoHao)
        {

            if (AllList() == null) return null;
            // A frame number such as 112 matches its stored double within 0.001. Sorting by the
            // length of the code puts single letters such as M or L before M1 and M2.
            return AllList().Where(x => Math.Abs(JiZuoHao - x.JiZuoHao) < 0.001).OrderBy(x => x.JiZuoHaoL.Length).Select(x => x.JiZuoHaoL).Distinct().ToList();

        }

        /// <summary>
        /// 搜索安装类别
        /// </summary>
        /// <param name="JiZuoHao"></param>
        /// <returns></returns>
        public static List<string> SearchMotorFixType(double JiZuoHao)
        {
            if (AllList() == null) return null;

            // Sorting by the length of the type puts B3 and B5 before B35 and puts all of them
            // before nothing longer.
            return AllList().Where(x => Math.Abs(JiZuoHao - x.JiZuoHao) < 0.001).OrderBy(x => x.FixType.Length).Select(x => x.FixType).Distinct().ToList();


        }
        /// <summary>
        /// 极数 2/ 4 / 6 / 8
        /// </summary>
        /// <param name="JiZuoHao"></param>
        /// <param name="JiZuoLength"></param>
        /// <returns></returns>
        public static List<int> SearchMotorJiShu(double JiZuoHao, string JiZuoLength)
        {
            if (AllList() == null) return null;
            // The length code must match exactly, including case. The pole counts come back in
            // ascending order, for example 2, 4, 6.
            return AllList().Where(x => Math.Abs(JiZuoHao - x.JiZuoHao) < 0.001 && JiZuoLength == x.JiZuoHaoL).OrderBy(x => x.JiShu).Select(x => x.JiShu).Distinct().ToList();
        }


        /// <summary>
        /// 搜索电机信息
        /// </summary>
        /// <param name="JiZuoHao"></param>
        /// <param name="JiZuoLength"></param>
        /// <param name="jishu"></param>
        /// <returns></returns>
        public static DiYaMotorInfor GetMotorAllInfo(double JiZuoHao, string JiZuoLength, int jishu)
        {

            if (AllList() == null) return null;
            // Both pole counts are integers, so the tolerance test is plain equality.
            // DiYaMotorInfor does not override Equals, so Distinct compares references and removes
            // no rows. The first row in file order that matches all three keys is returned, or
            // null if none match.
            var matches = AllList().Where(x => Math.Abs(JiZuoHao - x.JiZuoHao) < 0.001 && JiZuoLength == x.JiZuoHaoL && Math.Abs(jishu - x.JiShu) < 0.001).Distinct();
            foreach (var item in matches)
            {
                return item;
            }

            return null;
           
        }

        /// <summary>
        /// 搜索所有功率
        /// </summary>
        /// <returns></returns>
        public static List<double> GetAllPower()
        {
            if (AllList() == null) return null;
            // This is the first step of the power-led chain: its output feeds GetAllJiZuoHao, then
            // GetAllJiZuoHaoLength, then GetAllJiShu or GetAllFixType.
            return AllList().OrderBy(x=>x.RatedPower).Select(x=>x.RatedPower).Distinct().ToList();
        }
        /// <summary>
        /// 搜索所有机座号
        /// </summary>
        /// <returns></returns>
        public static List<double> GetAllJiZuoHao(double power)
        {
            if (AllList() == null) return null;
            // Frame numbers for one rated power, in ascending order. A power not in the file gives
            // an empty list.
            return AllList().Where(x=>Math.Abs(power-x.RatedPower)<0.001).OrderBy(x => x.JiZuoHao).Select(x => x.JiZuoHao).Distinct().ToList();
        }
        /// <summary>
        /// 搜索机座长度
        /// </summary>
        /// <param name="power"></param>
        /// <param name="jizuohao"></param>
        /// <returns></returns>
        public static List<string> GetAllJiZuoHaoLength(double power, double jizuohao)
        {
            if (AllList() == null) return null;
            // Unlike its neighbours, this result is not sorted, so the codes come back in the
            // order their rows appear in the file.
            return AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001 && Math.Abs(jizuohao - x.JiZuoHao) < 0.001).Select(x => x.JiZuoHaoL).Distinct().ToList();
        }
        /// <summary>
        /// 搜索极数
        /// </summary>
        /// <param name="power"></param>
        /// <param name="jizuohao"></param>
        /// <param name="jizuohaoLength"></param>
        /// <returns></returns>
        public static List<int> GetAllJiShu(double power, double jizuohao, string jizuohaoLength)
        {
            if (AllList() == null) return null;
            // All three keys must match: power and frame within 0.001, and the length code
            // exactly. The pole counts come back in ascending order.
            return AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001 && Math.Abs(jizuohao - x.JiZuoHao) < 0.001 && jizuohaoLength == x.JiZuoHaoL).OrderBy(x=>x.JiShu).Select(x => x.JiShu).Distinct().ToList();
        }
        /// <summary>
        /// 搜索安装类别
        /// </summary>
        /// <param name="power"></param>
        /// <param name="jizuohao"></param>
        /// <returns></returns>
        public static List<string> GetAllFixType(double power, double jizuohao)
        {
            if (AllList() == null) return null;
            // The length code is not part of this filter, so the mounting types of all lengths of
            // the frame at that power are merged.
            return AllList().Where(x => Math.Abs(power - x.RatedPower) < 0.001 && Math.Abs(jizuohao - x.JiZuoHao) < 0.001).OrderBy(x=>x.FixType.Length).Select(x => x.FixType).Distinct().ToList();
        }
    }
}
