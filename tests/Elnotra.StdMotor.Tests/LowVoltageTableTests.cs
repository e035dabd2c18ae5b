/*
 * Tests the low-voltage table through frame-first and power-first selection chains, and through
 * lookups for keys the table lacks. The static constructor deletes the file so that the first load
 * writes it. The instance constructor sets a German culture before every test, so the load runs
 * under a decimal comma. The load result and the cache are shared by all tests in the process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Caching;
using Elnotra.StdMotor;
using Xunit;

namespace Elnotra.StdMotor.Tests
{
    /// <summary>
    /// Every low-voltage table test stands here: the table is loaded once per process, so the
    /// first call in this class is the one that writes the file.
    /// </summary>
    public class LowVoltageTableTests
    {
        private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "Infomation", "MotorShuJu.xml");

        /// <summary>
        /// Runs once before the first instance is created, so the file is gone before any test
        /// loads the table.
        /// </summary>
        static LowVoltageTableTests()
        {
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }

        public LowVoltageTableTests()
        {
            // Whichever test loads the table first reads it under a decimal comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        }

        [Fact]
        public void FrameFirstSelection()
        {
            List<DiYaMotorInfor> all = JbDiYaYhelper.AllList();
            Assert.NotEmpty(all);
            Assert.True(File.Exists(FilePath));
            // Confirms that the loaded list and the cached entry are the same object.
            Assert.Same(all, MemoryCache.Default.Get(JbDiYaYhelper.CacheName));

            Assert.Contains("132", JbDiYaYhelper.SearchMotorJiZuoNo());
            Assert.Equal(new List<string> { "M1", "M2" }, JbDiYaYhelper.SearchMotorStandLength("80"));
            Assert.Equal(new List<string> { "B3", "B35", "B5", "V1" }, JbDiYaYhelper.SearchMotorFixList());
            // The expected order is the one asserted here, which is not alphabetical.
            Assert.Equal(new List<string> { "S", "M", "S1", "S2", "M1", "M2" }, JbDiYaYhelper.SearchMotorJiZuoLength(132));
            Assert.Equal(new List<string> { "B3" }, JbDiYaYhelper.SearchMotorFixType(132));
            Assert.Equal(new List<int> { 4, 6, 8 }, JbDiYaYhelper.SearchMotorJiShu(132, "M1"));
            DiYaMotorInfor motor = JbDiYaYhelper.GetMotorAllInfo(80, "M1", 10);
            // Reading 0.25 correctly under de-DE shows that table numbers do not depend on the
            // current culture.
            Assert.Equal(0.25, motor.RatedPower);
            Assert.Equal("Y", motor.Type);
            Assert.Equal(0, motor.Speed);
        }

        [Fact]
        public void PowerFirstSelection()
        {
            List<double> powers = JbDiYaYhelper.GetAllPower();
            Assert.Equal(0.18, powers[0]);
            Assert.Equal(new List<double> { 160, 180 }, JbDiYaYhelper.GetAllJiZuoHao(11));
            Assert.Equal(new List<string> { "L", "M", "M1", "M2" }, JbDiYaYhelper.GetAllJiZuoHaoLength(11, 160));
            Assert.Equal(new List<int> { 2, 4 }, JbDiYaYhelper.GetAllJiShu(11, 160, "M1"));
            Assert.Equal(new List<string> { "B3" }, JbDiYaYhelper.GetAllFixType(11, 160));
        }

        [Fact]
        public void KeysTheTableLacksGiveEmptyListsOrNull()
        {
            Assert.Empty(JbDiYaYhelper.SearchMotorStandLength("400"));
            Assert.Empty(JbDiYaYhelper.SearchMotorJiZuoLength(400));
            // Length names match case-sensitively, so "m1" finds nothing.
            Assert.Empty(JbDiYaYhelper.SearchMotorJiShu(132, "m1"));
            Assert.Null(JbDiYaYhelper.GetMotorAllInfo(132, "M1", 2));
            // 12 kW is not a table power, so the list comes back empty rather than null.
            Assert.Empty(JbDiYaYhelper.GetAllJiZuoHao(12));
            Assert.Empty(JbDiYaYhelper.GetAllJiShu(11, 160, "S"));
        }
    }
}
