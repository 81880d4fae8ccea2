using System;
using System.Collections.Generic;

namespace MineTra
{
    #region 传感器类型定义
    /// <summary>
    /// 定义一个仪表中某支传感器连接的配置。
    /// </summary>
    [Serializable()]
    public class Sensor
    {
        /// <summary>
        /// 传感器的链接编号。
        /// </summary>
        public SensorNumber220 Number;
        /// <summary>
        /// 输入类型
        /// </summary>
        public InputType Input;
        /// <summary>
        /// 输出类型
        /// </summary>
        public OutputType Output;
        /// <summary>
        /// 测量上限
        /// </summary>
        public PhysicalQuantity MaxLimit;
        /// <summary>
        /// 测量下限
        /// </summary>
        public PhysicalQuantity MinLimit;
        /// <summary>
        /// 获取传感器的名称。
        /// </summary>
        public virtual string Name
        {
            get
            {
                // Base sensors are named by their connection number; subclasses override this with
                // a type description.
                return Number.ToString();
            }
        }
        #region 运算符重载
        /// <summary>
        /// 判等运算符。
        /// </summary>
        public static bool operator == (Sensor lhs, Sensor rhs)
        {
            // object.Equals handles null on either side, so two null sensors compare equal;
            // without a custom Equals override this is reference equality.
            return object.Equals(lhs,rhs);
        }
        /// <summary>
        /// 判不等运算符。
        /// </summary>
        public static bool operator !=(Sensor lhs, Sensor rhs)
        {
            // Defined through == so the two operators can never disagree.
            return !(lhs == rhs);
        }
        #endregion
        /// <summary>
        /// 返回传感器的名称。
        /// </summary>
        /// <returns>传感器的名称。</returns>
        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// 自定义传感器。
    /// </summary>
    [Serializable()]
    public class CustomSensor:Sensor
    {
        /// <summary>
        /// 获取或设置被测量的单位。
        /// </summary>
        public object MeasurementUnit
        {
            // For a temperature input the unit is always reported as K, whatever was set; the
            // stored unit is kept but ignored until Input changes.
            get
            {
                if (Input == InputType.Temperature)
                {
                    return TemperatureUnit.K;
                }
                return measUnit;
            }
            set
            {
                // The cast throws InvalidCastException if the value is not a Unit, so a
                // TemperatureUnit can only be assigned if it is itself a Unit.
                measUnit = (Unit)value;
            }
        }
        private Unit measUnit;
        /// <summary>
        /// 获取或设置传感器在最小测量限上的有效输出值。
        /// </summary>
        public PhysicalQuantity MinOutput;
        /// <summary>
        /// 获取或设置传感器在最大测量限上的有效输出值。
        /// </summary>
        public PhysicalQuantity MaxOutput;
        /// <summary>
        /// 存储自定义传感器的数据点。
        /// </summary>
        public List<decimal[]> DataPoints;
        /// <summary>
        /// 获取一个值，该值表明是否是线性插值。
        /// </summary>
        public bool IsLinear
        {
            get
            {
                // A null DataPoints list means the curve is a straight line between the min and
                // max outputs; an empty list still counts as non-linear.
                return DataPoints == null;
            }
        }
        /// <summary>
        /// 获得名称。
        /// </summary>
        public override string Name
        {
            get
            {
                // Every custom sensor shares one localized name, so the name alone cannot tell two
                // custom sensors apart.
                return My.Resources.Resources.CustomSensor;
            }
        }
    }
    /// <summary>
    /// 定义一个RTD传感器类型。
    /// </summary>
    [Serializable()]
    public class RTDSensor:Sensor
    {
        /// <summary>
        /// 存储材质代号，例如Pt、Cu、Ni120，Ni670
        /// </summary>
        public string Material;
        /// <summary>
        /// 存储0℃时的电阻值。
        /// </summary>
        public decimal RZero;
        /// <summary>
        /// 存储α值；当前仅Pt（铂丝）含有α参数。
        /// </summary>
        public decimal Alpha;
        /// <summary>
        /// 初始化。
        /// </summary>
        public RTDSensor()
        {
            // Every RTD maps a temperature input to a resistance output; the three-argument
            // constructor chains here so it gets the same defaults.
            Input = InputType.Temperature;
            Output = OutputType.Resistance;
        }
        /// <summary>
        /// 指定材质代号、R0及α值初始化。
        /// </summary>
        /// <param name="material">材质代号。</param>
        /// <param name="rzero">0℃时的电阻值。</param>
        /// <param name="alpha">α值。</param>
        public RTDSensor(string material, decimal rzero, decimal alpha)
            : this()
        {
            Material = material;
            RZero = rzero;
            Alpha = alpha;
        }
        /// <summary>
        /// 传感器类型的名称。
        /// </summary>
        public override string Name
        {
            get
            {
                // Only platinum shows α, e.g. "Pt100 (α=0.00385)"; other materials give just
                // material and R0, e.g. "Cu50".
                return Material == "Pt" ? Material + RZero.ToString() + " (α=" + Alpha.ToString() + ")" : Material + RZero.ToString();
            }
        }
    }
    /// <summary>
    /// 表示一个工业标准规定的RTD传感器类型。
    /// </summary>
    [Serializable()]
    public class RTDStandard : RTDSensor
    {
        /// <summary>
        /// 初始化。
        /// </summary>
        public RTDStandard() { }
        /// <summary>
        /// 指定材质代号、R0及α值初始化。
        /// </summary>
        /// <param name="material">材质代号。</param>
        /// <param name="rzero">0℃时的电阻值。</param>
        /// <param name="alpha">α值。</param>
        public RTDStandard(string material, decimal rzero, decimal alpha)
            : base(material, rzero, alpha)
        {
        }
    }
    /// <summary>
    /// 表示PtX型RTD传感器。
    /// </summary>
    [Serializable()]
    public class PtX:RTDSensor
    {
        /// <summary>
        /// 初始化。
        /// </summary>
        public PtX()
        {
            Input = InputType.Temperature;
            Output = OutputType.Resistance;
            // PtX fixes platinum with α 0.00385 and a -200 to 850 ℃ range; RZero stays 0 until the
            // caller sets it.
            Material = "Pt";//默认材料
            Alpha = 0.00385M;
            MaxLimit = new AbsoluteTemperature(850, TemperatureUnit.C);
            MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
        }
        public override string Name
        {
            get
            {
                // RZero is divided by 1000 for display, so an RZero of 100 shows as "PtX (X=0.1;
                // α=0.00385)"; the round trip through double.Parse follows the current culture's
                // decimal separator.
                return "PtX (X=" + (double.Parse(RZero.ToString()) / 1000).ToString() + "; α=" + Alpha.ToString() + ")";
            }
        }
    }

    /// <summary>
    /// 表示一个工业标准规定的热电偶传感器类型。
    /// </summary>
    [Serializable()]
    public class ThermocoupleStandard : Sensor
    {
        /// <summary>
        /// 存储热电偶传感器的类型码，如B、K、E、S、T、R、J、N等。
        /// </summary>
        public char TCType;
        /// <summary>
        /// 初始化。
        /// </summary>
        public ThermocoupleStandard()
        {
            // Thermocouples read temperature as a voltage output; limits are left unset.
            Input = InputType.Temperature;
            Output = OutputType.Voltage;
        }
        /// <summary>
        /// 获取热电偶分度号名称。
        /// </summary>
        public override string Name
        {
            get
            {
                return My.Resources.Resources.TCType + " " + TCType.ToString();
            }
        }
    }

    /// <summary>
    /// 表示非标准制定的模拟量输出传感器。
    /// </summary>
    [Serializable()]
    public class OtherStandard:Sensor
    {
        /// <summary>
        /// 存储模拟量输出传感器的类型。
        /// </summary>
        public string OtherType;
        /// <summary>
        /// 初始化。
        /// </summary>
        public OtherStandard()
        {
            // Output is left at its default value, so the caller must set it.
            Input = InputType.Other;
        }
        /// <summary>
        /// 获取传感器类型。
        /// </summary>
        public override string Name
        {
            get
            {
                // Returns null when OtherType has not been set, and ToString then returns null as
                // well.
                return OtherType;
            }
        }
    }
    #endregion


}
