/*
 * Tests the high-voltage motor table through power-first and series-first selection chains, a
 * failed load, and lookups for keys the table lacks. The static constructor runs before any test:
 * it plants a file with an unparsable row, loads it twice, then deletes it, so the first test load
 * writes and caches the shipped table. The tests share the file on disk and MemoryCache.Default,
 * so they depend on that order within one process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Caching;
using Elnotra.StdMotor;
using Xunit;

namespace Elnotra.StdMotor.Tests
{
    /// <summary>
    /// Every high-voltage table test stands here: the table is loaded once per process, so the
    /// first call in this class is the one that writes the file.
    /// </summary>
    public class HighVoltageTableTests
    {
        /// <summary>
        /// Must name the file that JbGaoYaYhelper loads, or the writes, deletes and existence check
        /// here would miss it.
        /// </summary>
        private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "Infomation", "GaoYaMotorInfo.xml");

        /// <summary>
        /// The second load fails with the same FormatException, which shows a failed load is not
        /// kept and is tried again.
        /// </summary>
        private static readonly Exception SecondLoadError;

        static HighVoltageTableTests()
        {
            // The first two loads meet a row that does not parse; the file is then removed, so
            // the next load writes the shipped table.
            Directory.CreateDirectory(JbGaoYaYhelper.XmlFolderPath);
            // The JiZuoHao value "x" does not parse as a number, so every load of this file
            // throws.
            File.WriteAllText(FilePath, "<GaoYaMotorInfo><MotorShuJu JiZuoHao=\"355\" /><MotorShuJu JiZuoHao=\"x\" /></GaoYaMotorInfo>");
            // Only the exception from the second load is checked; this first one is discarded.
            Record.Exception(() => JbGaoYaYhelper.AllList());
            SecondLoadError = Record.Exception(() => JbGaoYaYhelper.AllList());
            // Removing the bad file before any test runs lets the first test load write the
            // shipped table.
            File.Delete(FilePath);
        }

        [Fact]
        public void LoadThatFailsIsTriedAgain()
        {
            Assert.IsType<FormatException>(SecondLoadError);
        }

        [Fact]
        public void PowerFirstSelection()
        {
            List<GaoYaMotorInfo> all = JbGaoYaYhelper.AllList();
            Assert.NotEmpty(all);
            Assert.True(File.Exists(FilePath));
            // Same checks that the cache holds the very list that was returned under CacheName1,
            // not a copy.
            Assert.Same(all, MemoryCache.Default.Get(JbGaoYaYhelper.CacheName1));

            List<double> powers = JbGaoYaYhelper.GetAllPowerList();
            Assert.Equal(90, powers[0]);
            Assert.Equal(560, powers[powers.Count - 1]);
            Assert.Equal(new List<int> { 6000, 10000 }, JbGaoYaYhelper.GetAllVoltageList(185));
            Assert.Equal(new List<string> { "Y", "YKS" }, JbGaoYaYhelper.GetAllXiLieHaoList(450, 6000));
            Assert.Equal(new List<double> { 400, 450 }, JbGaoYaYhelper.GetAllJiZuoHaoList(450, 6000, "Y"));
            Assert.Equal(new List<int> { 2, 4 }, JbGaoYaYhelper.GetAllJiShuList(450, 6000, "Y", 400));
            GaoYaMotorInfo motor = JbGaoYaYhelper.GetMotorAllInfo("YKS", 450, 2, 10000, 500);
            Assert.Equal(10000, motor.Voltage);
            Assert.Equal(0, motor.Efficiency);
        }

        [Fact]
        public void SeriesFirstSelection()
        {
            Assert.Equal(new[] { "Y", "YKK", "YKS" }, JbGaoYaYhelper.GetXiLieHaoList());
            Assert.Contains("450", JbGaoYaYhelper.GetMotorJiZuoNo());
            Assert.Equal(new List<double> { 450 }, JbGaoYaYhelper.SearchMotorJiZuoHao("YKS"));
            Assert.Equal(new List<int> { 2, 4, 6, 8, 10 }, JbGaoYaYhelper.SearchMotorJiShu("YKS", 450));
            Assert.Equal(new List<int> { 6000, 10000 }, JbGaoYaYhelper.SearchMotorDianYa("Y", 355, 2));
            Assert.Equal(new List<double> { 185, 200, 220, 250, 280, 315 }, JbGaoYaYhelper.SearchMotorPower("Y", 355, 2, 6000));
        }

        [Fact]
        public void KeysTheTableLacksGiveEmptyListsOrNull()
        {
            // Series names match case-sensitively, so "y" finds nothing even though "Y" exists.
            Assert.Empty(JbGaoYaYhelper.SearchMotorJiZuoHao("y"));
            Assert.Empty(JbGaoYaYhelper.GetAllVoltageList(186));
            Assert.Empty(JbGaoYaYhelper.SearchMotorDianYa("Y", 500, 2));
            // 3000 V is not in the table, so no record matches and the result is null rather than
            // an exception.
            Assert.Null(JbGaoYaYhelper.GetMotorAllInfo("Y", 355, 2, 3000, 185));
        }
    }
}
