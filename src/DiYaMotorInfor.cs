using System;

namespace Elnotra.StdMotor
{
    /// <summary>
    /// One row of the low-voltage motor table, filled attribute by attribute from MotorShuJu.xml;
    /// attributes absent from a row leave the field at its default (0 or null).
    /// </summary>
    public class DiYaMotorInfor
    {
        public double RatedPower ;//功率 单位KW
        public int JiShu;//极数X
        public double JiZuoHao;// 机座号  80  90  100 112 
        public string Type ;//种类 Y,YX,YL,YLX  分别对应 一般低压电机  铸铝低压电机 绕线低压电机 铸铝绕线低压电机
        public double Voltage;//电压 V
        public int Frequency; // 频率
        /// <summary>
        /// Frame length letter; lookups compare it with exact, case-sensitive string equality.
        /// </summary>
        public string JiZuoHaoL;// 机座字母 M M1 M2  L S  L1 L2 等
        public double Weight; // Kg
        public double Speed;// RPM
        public double PowerFactor ; //功率因数
        public double RatedCurrent ;// A 额定电流
        public double LockCurrent ; // A堵转电流
        public double Sound; //dB噪声
        public double LockedRotorTorque; //启动堵转扭矩 Nm
        public double BreakdownTorque;//断开扭矩 Nm
        public string Vibration; // 振动
        public double Efficiency ; // 效率
        public string FixType;
    }
}
