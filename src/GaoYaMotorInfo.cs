using System;

namespace Elnotra.StdMotor
{
    /// <summary>
    /// One high-voltage motor record; nothing shown here fills it, so every field starts at its
    /// default.
    /// </summary>
    public class GaoYaMotorInfo
    {
        public double RatedPower ; // 功率 kw 
        public int JiShu; // 极数
        public double JiZuoHao; // 机座号  
        public string Type ; // 种类 Y3 Y4
        public int Voltage ;   // 电压 v
        public double Weight ;  // kg
        public double Speed ; // RPM
        public double PowerFactor ; // 功率因素
        public double RatedCurrent ;  // A 额定电流 
        /// <summary>
        /// Multiples of a rated value, not absolute amounts, unlike the low-voltage record.
        /// </summary>
        public double StartCurrentRatio ; // 启动 电流倍数
        public double LockedRotorTorqueRatio ; //启动堵转扭矩倍数
        public double BreakdownTorqueRatio; // 击穿堵转扭矩倍数
        public double Efficiency ; // 效率
        public double MotorMomentInertia; // kgm2 电机转斛
        public double ForceMomentInertia ; // kgm2 
        public string XiLieHao ; // 系列号
    }
}
