/*
 * Builds one fixed catalogue of sensor definitions and lets callers look entries up by their
 * SensorNumber220 constant. The definitions cover voltage, resistance and potentiometer inputs,
 * platinum, nickel and copper RTDs, and thermocouple types, each with a Number and a lower and
 * upper limit. The catalogue is built once, during type initialization: a static field initializer
 * calls the private constructor, which fills the static AllSensors list. Each accessor then scans
 * that list in insertion order and returns the first entry whose Number matches, or null when none
 * does. The exception is ThePtX_10_1000, which builds a new PtX on every call and never reads the
 * list.
 */
using System;
using System.Collections.Generic;
using MineTra;
using System.Windows;

namespace MineTra
{
    /// <summary>
    /// The only constructor is private, so outside code cannot create instances. The single
    /// instance exists only to run the constructor through the static initializer below.
    /// </summary>
    public class PredefinedSensors220
    {
        /// <summary>
        /// Running this initializer is what calls the constructor and fills AllSensors. Reading
        /// AllSensors, as every scanning accessor does, forces type initialization first, so the
        /// list is filled before any lookup.
        /// </summary>
        private static PredefinedSensors220 instance = new PredefinedSensors220();
        /// <summary>
        /// Has no initializer of its own. Static initializers run in textual order, so adding one
        /// here would run after the instance above and replace the filled list. Because the field
        /// is public and writable, the accessors see whatever list it holds when they are called.
        /// </summary>
        public static List<Sensor> AllSensors;

        /// <summary>
        /// Adds 26 entries in a fixed order: four generic inputs, five platinum RTDs, three nickel
        /// RTDs, one copper RTD, then thirteen thermocouples. The order matters only if two entries
        /// share a Number, since each accessor returns the first match.
        /// </summary>
        private PredefinedSensors220()
        {
            AllSensors = new List<Sensor>();

            // Reused for several generic entries. Each block assigns a fresh object before setting
            // properties, so entries already added are not changed by later blocks.
            OtherStandard sensor;

            // Voltage Sensor
            sensor = new OtherStandard();
            // Generic entries give their limits as PhysicalQuantity values with a unit string. The
            // RTD and thermocouple entries below use AbsoluteTemperature in °C instead.
            sensor.OtherType = "Volt (-10 - 1000 mV)";
            sensor.Number = SensorNumber220.SENSOR_VOLT_NO;
            sensor.MaxLimit = new PhysicalQuantity(1000, "mV");
            sensor.MinLimit = new PhysicalQuantity(-10, "mV");
            sensor.Output = OutputType.Voltage;
            AllSensors.Add(sensor);
            // Shares the -10 to 1000 mV limits and Voltage output of the entry above, so only the
            // label and Number tell the two apart.
            OtherStandard SENSOR_VOLT_HI = new OtherStandard();
            SENSOR_VOLT_HI.OtherType = "Volt Hi (-10 - 1000 mV)";
            SENSOR_VOLT_HI.Number = SensorNumber220.SENSOR_VOLT_HI_NO;
            SENSOR_VOLT_HI.MaxLimit = new PhysicalQuantity(1000, "mV");
            SENSOR_VOLT_HI.MinLimit = new PhysicalQuantity(-10, "mV");
            SENSOR_VOLT_HI.Output = OutputType.Voltage;
            AllSensors.Add(SENSOR_VOLT_HI);

            // Resistance Sensor
            sensor = new OtherStandard();
            // Resistance input spanning 0 to 4000 "Ω", with Output set to Resistance.
            sensor.OtherType = "Resistance (0 - 4000 Ω)";
            sensor.Number = SensorNumber220.SENSOR_RES_NO;
            sensor.MaxLimit = new PhysicalQuantity(4000, "Ω");
            sensor.MinLimit = new PhysicalQuantity(0, "Ω");
            sensor.Output = OutputType.Resistance;
            AllSensors.Add(sensor);

            // Potentiometer Sensor
            sensor = new OtherStandard();
            // The limits here are 0 to 100 in "%" rather than ohms, while Output stays Resistance
            // and the label quotes a 100 to 4000 Ω span.
            sensor.OtherType = "Pot    (100 - 4000 Ω)";
            sensor.Number = SensorNumber220.SENSOR_POT_NO;
            sensor.MaxLimit = new PhysicalQuantity(100, "%");
            sensor.MinLimit = new PhysicalQuantity(0, "%");
            sensor.Output = OutputType.Resistance;
            AllSensors.Add(sensor);

            // Pt100
            RTDStandard pt;
            // Platinum entries pass "Pt", a resistance value and a decimal coefficient to the
            // constructor. The M suffix makes the coefficient a decimal literal.
            pt = new RTDStandard("Pt", 100, .00385M);
            pt.Number = SensorNumber220.PT100_385_NO;
            pt.MaxLimit = new AbsoluteTemperature(850, TemperatureUnit.C);
            pt.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(pt);

            // Pt100 a3916
            pt = new RTDStandard("Pt", 100, .003916M);
            // Same material and resistance as the entry above, with coefficient .003916 instead of
            // .00385. Only its distinct Number lets ThePt100_3916 find it instead of the .00385
            // entry.
            pt.Number = SensorNumber220.PT100_3916_NO;
            pt.MaxLimit = new AbsoluteTemperature(850, TemperatureUnit.C);
            pt.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(pt);

            // Pt200
            pt = new RTDStandard("Pt", 200, .00385M);
            pt.Number = SensorNumber220.PT200_385_NO;
            // Upper limit of 1000 °C, above the 850 °C used by the other platinum entries.
            pt.MaxLimit = new AbsoluteTemperature(1000, TemperatureUnit.C);
            pt.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(pt);

            // Pt500
            pt = new RTDStandard("Pt", 500, .00385M);
            pt.Number = SensorNumber220.PT500_385_NO;
            pt.MaxLimit = new AbsoluteTemperature(850, TemperatureUnit.C);
            pt.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(pt);

            // Pt1000
            pt = new RTDStandard("Pt", 1000, .00385M);
            pt.Number = SensorNumber220.PT1000_385_NO;
            pt.MaxLimit = new AbsoluteTemperature(850, TemperatureUnit.C);
            pt.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(pt);

            // Ni100
            RTDStandard nickel;

            // Nickel and copper entries use the parameterless constructor and set Material and
            // RZero as properties. Unlike the platinum entries, no coefficient is supplied here.
            nickel = new RTDStandard();
            nickel.Number = SensorNumber220.NI100_NO;
            nickel.Material = "Ni";
            nickel.RZero = 100;
            nickel.MaxLimit = new AbsoluteTemperature(250, TemperatureUnit.C);
            nickel.MinLimit = new AbsoluteTemperature(-60, TemperatureUnit.C);
            AllSensors.Add(nickel);

            // Ni120
            nickel = new RTDStandard();
            nickel.Number = SensorNumber220.NI120_NO;
            nickel.Material = "Ni";
            nickel.RZero = 120;
            nickel.MaxLimit = new AbsoluteTemperature(250, TemperatureUnit.C);
            nickel.MinLimit = new AbsoluteTemperature(-60, TemperatureUnit.C);
            AllSensors.Add(nickel);

            // Ni1000
            nickel = new RTDStandard();
            nickel.Number = SensorNumber220.NI1000_NO;
            nickel.Material = "Ni";
            nickel.RZero = 1000;
            // Narrower range than Ni100 and Ni120: -50 to 180 °C instead of -60 to 250 °C.
            nickel.MaxLimit = new AbsoluteTemperature(180, TemperatureUnit.C);
            nickel.MinLimit = new AbsoluteTemperature(-50, TemperatureUnit.C);
            AllSensors.Add(nickel);

            // Copper 10
            RTDStandard copper;
            copper = new RTDStandard();
            copper.Number = SensorNumber220.CU10_NO;
            copper.Material = "Cu";
            // Smallest RZero in the catalogue, with limits of -50 to 200 °C.
            copper.RZero = 10;
            copper.MaxLimit = new AbsoluteTemperature(200, TemperatureUnit.C);
            copper.MinLimit = new AbsoluteTemperature(-50, TemperatureUnit.C);
            AllSensors.Add(copper);

            // Type B
            ThermocoupleStandard TCB = new ThermocoupleStandard();
            // Thermocouple entries set TCType to a single letter and give °C limits. Type B is the
            // only one whose lower limit, 400 °C, lies above zero.
            TCB.Number = SensorNumber220.TC_B_NO;
            TCB.TCType = 'B';
            TCB.MaxLimit = new AbsoluteTemperature(1800, TemperatureUnit.C);
            TCB.MinLimit = new AbsoluteTemperature(400, TemperatureUnit.C);
            AllSensors.Add(TCB);

            // Type C
            ThermocoupleStandard TCC = new ThermocoupleStandard();
            TCC.Number = SensorNumber220.TC_C_NO;
            TCC.TCType = 'C';
            // C and D share identical limits, 0 to 2315 °C, the highest upper limit in the
            // catalogue.
            TCC.MaxLimit = new AbsoluteTemperature(2315, TemperatureUnit.C);
            TCC.MinLimit = new AbsoluteTemperature(0, TemperatureUnit.C);
            AllSensors.Add(TCC);

            // Type D
            ThermocoupleStandard TCD = new ThermocoupleStandard();
            TCD.Number = SensorNumber220.TC_D_NO;
            TCD.TCType = 'D';
            TCD.MaxLimit = new AbsoluteTemperature(2315, TemperatureUnit.C);
            TCD.MinLimit = new AbsoluteTemperature(0, TemperatureUnit.C);
            AllSensors.Add(TCD);

            // Type E
            ThermocoupleStandard TCE = new ThermocoupleStandard();
            TCE.Number = SensorNumber220.TC_E_NO;
            TCE.TCType = 'E';
            TCE.MaxLimit = new AbsoluteTemperature(1000, TemperatureUnit.C);
            TCE.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(TCE);

            // Type J
            ThermocoupleStandard TCJ = new ThermocoupleStandard();
            TCJ.Number = SensorNumber220.TC_J_NO;
            TCJ.TCType = 'J';
            TCJ.MaxLimit = new AbsoluteTemperature(1000, TemperatureUnit.C);
            TCJ.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(TCJ);

            // Type K
            ThermocoupleStandard TCK = new ThermocoupleStandard();
            TCK.Number = SensorNumber220.TC_K_NO;
            TCK.TCType = 'K';
            TCK.MaxLimit = new AbsoluteTemperature(1350, TemperatureUnit.C);
            TCK.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(TCK);

            // Type L
            ThermocoupleStandard TCL = new ThermocoupleStandard();
            TCL.Number = SensorNumber220.TC_L_NO;
            TCL.TCType = 'L';
            TCL.MaxLimit = new AbsoluteTemperature(900, TemperatureUnit.C);
            TCL.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(TCL);

            // Type N
            ThermocoupleStandard TCN = new ThermocoupleStandard();
            TCN.Number = SensorNumber220.TC_N_NO;
            TCN.TCType = 'N';
            TCN.MaxLimit = new AbsoluteTemperature(1300, TemperatureUnit.C);
            // The lowest lower limit in the catalogue, -250 °C.
            TCN.MinLimit = new AbsoluteTemperature(-250, TemperatureUnit.C);
            AllSensors.Add(TCN);

            // Type R
            ThermocoupleStandard TCR = new ThermocoupleStandard();
            TCR.Number = SensorNumber220.TC_R_NO;
            TCR.TCType = 'R';
            TCR.MaxLimit = new AbsoluteTemperature(1750, TemperatureUnit.C);
            TCR.MinLimit = new AbsoluteTemperature(-50, TemperatureUnit.C);
            AllSensors.Add(TCR);

            // Type S
            ThermocoupleStandard TCS = new ThermocoupleStandard();
            TCS.Number = SensorNumber220.TC_S_NO;
            TCS.TCType = 'S';
            TCS.MaxLimit = new AbsoluteTemperature(1750, TemperatureUnit.C);
            TCS.MinLimit = new AbsoluteTemperature(-50, TemperatureUnit.C);
            AllSensors.Add(TCS);

            // Type T
            ThermocoupleStandard TCT = new ThermocoupleStandard();
            TCT.Number = SensorNumber220.TC_T_NO;
            TCT.TCType = 'T';
            TCT.MaxLimit = new AbsoluteTemperature(400, TemperatureUnit.C);
            TCT.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(TCT);

            // Type U
            ThermocoupleStandard TCU = new ThermocoupleStandard();
            TCU.Number = SensorNumber220.TC_U_NO;
            TCU.TCType = 'U';
            TCU.MaxLimit = new AbsoluteTemperature(600, TemperatureUnit.C);
            TCU.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
            AllSensors.Add(TCU);
            
            // Type W
            ThermocoupleStandard TCW = new ThermocoupleStandard();
            TCW.Number = SensorNumber220.TC_W_NO;
            TCW.TCType = 'W';
            // Last entry added, so TheTC_W reaches it only after comparing against all 25 earlier
            // entries.
            TCW.MaxLimit = new AbsoluteTemperature(2000, TemperatureUnit.C);
            TCW.MinLimit = new AbsoluteTemperature(0, TemperatureUnit.C);
            AllSensors.Add(TCW);
        }

        #region Accessors
        /// <summary>
        /// Scans AllSensors in order and returns the first entry whose Number equals the constant,
        /// cast to OtherStandard, or null when nothing matches. The cast holds because the
        /// constructor builds this Number as an OtherStandard. An entry of another type carrying
        /// the same Number earlier in the list would make the cast throw InvalidCastException.
        /// </summary>
        public static OtherStandard TheSENSOR_VOLT()
        {
            // Reading AllSensors here triggers type initialization if it has not run yet, so the
            // loop never sees an unfilled list.
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.SENSOR_VOLT_NO)
                {
                    return (OtherStandard)sensor;
                }
            }
            // Reached only when no entry carries this Number. Callers must check for null before
            // use.
            return null;
        }

        public static OtherStandard TheSENSOR_VOLT_HI()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                // The voltage-high entry is second in insertion order, so a match normally needs
                // two comparisons.
                if (sensor.Number == SensorNumber220.SENSOR_VOLT_HI_NO)
                {
                    return (OtherStandard)sensor;
                }
            }
            return null;
        }

        public static OtherStandard TheSENSOR_RES()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.SENSOR_RES_NO)
                {
                    return (OtherStandard)sensor;
                }
            }
            return null;
        }

        public static OtherStandard TheSENSOR_POT()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.SENSOR_POT_NO)
                {
                    return (OtherStandard)sensor;
                }
            }
            return null;
        }

        /// <summary>
        /// RTD accessors cast the match to RTDSensor, while the list holds an RTDStandard for this
        /// Number. The lookup therefore succeeds only if that object converts to RTDSensor;
        /// otherwise the cast throws.
        /// </summary>
        public static RTDSensor ThePt100_385()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.PT100_385_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor ThePt100_3916()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                // Traced example: the entries compared are the four generic inputs, then Pt100
                // with .00385, and the sixth entry matches, provided no earlier Number equals
                // PT100_3916_NO.
                if (sensor.Number == SensorNumber220.PT100_3916_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor ThePt200_385()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.PT200_385_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor ThePt500_385()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.PT500_385_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor ThePt1000_385()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.PT1000_385_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor TheNi100()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                // Nickel lookups work like the platinum ones. A miss returns null rather than
                // throwing.
                if (sensor.Number == SensorNumber220.NI100_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor TheNi120()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.NI120_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor TheNi1000()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.NI1000_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        public static RTDSensor TheCu10()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                // Copper is the thirteenth entry, the last RTD added before the thermocouples.
                if (sensor.Number == SensorNumber220.CU10_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the other accessors, this one does not search AllSensors. Every call builds a new
        /// PtX, sets its Number and an RZero of 25, and returns it. Two calls therefore yield
        /// separate objects, and changes to one are not seen through the next call.
        /// </summary>
        public static PtX ThePtX_10_1000()
        {
            PtX ptx;
            ptx = new PtX();
            ptx.Number = SensorNumber220.PtX_10_1000_NO;
            ptx.RZero = 25;
            return ptx;
        }

        /// <summary>
        /// Same scan and RTDSensor cast as the other RTD accessors. The constructor adds no entry
        /// with RTD_ULIN_NO, so the result is null unless an entry with that Number is placed in
        /// AllSensors.
        /// </summary>
        public static RTDSensor TheRTDUlin()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.RTD_ULIN_NO)
                {
                    return (RTDSensor)sensor;
                }
            }
            return null;
        }

        /// <summary>
        /// Thermocouple accessors return the match as the base Sensor without a cast, so they
        /// cannot throw on type. Callers that need ThermocoupleStandard members must cast the
        /// result themselves.
        /// </summary>
        public static Sensor TheTC_B()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_B_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_C()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_C_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_D()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_D_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_E()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_E_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_J()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_J_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_K()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                // Traced example: Number is compared against entries in insertion order, and the
                // nineteenth, built in the Type K block, matches unless an earlier entry shares
                // TC_K_NO.
                if (sensor.Number == SensorNumber220.TC_K_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_L()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_L_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_N()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_N_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_R()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_R_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_S()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_S_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_T()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_T_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_U()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                // Type U has the -200 to 600 °C entry. A null result means the list no longer
                // holds an entry with TC_U_NO.
                if (sensor.Number == SensorNumber220.TC_U_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        public static Sensor TheTC_W()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_W_NO)
                {
                    return sensor;
                }
            }
            return null;
        }

        /// <summary>
        /// Same scan as the other thermocouple accessors. The constructor adds no entry with
        /// TC_ULIN_NO, so the result is null unless an entry with that Number is placed in
        /// AllSensors.
        /// </summary>
        public static Sensor TheTC_Ulin()
        {
            foreach (Sensor sensor in PredefinedSensors220.AllSensors)
            {
                if (sensor.Number == SensorNumber220.TC_ULIN_NO)
                {
                    return sensor;
                }
            }
            return null;
        }
        #endregion
    }
}
