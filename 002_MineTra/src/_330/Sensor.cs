/*
 * Describes one input sensor type by a byte sensor number, and translates between those numbers
 * and the entries of combobox lists in two form layouts. A constructor passes the number to
 * NewSensor, which fills the name, short combobox name, connection name, upper and lower level,
 * minimum span, connection type and temperature flag from one large switch. An optional flag picks
 * alternative level limits for some types. The SensorNumberFromCombobox methods build a sensor
 * number from a list index plus a wire-connection offset of 0 to 2, and the IndexNumberTo methods
 * map a number back to an index, showing a message box and returning 0 for unknown input.
 * Properties expose the stored fields, and Spann shifts the stored span for temperature types when
 * it is read.
 */
using System.Windows.Forms;

namespace MineTra._330
{
    /// <summary>
    /// Marked serializable so the runtime can persist the private fields as stored; the Spann shift
    /// is applied only when the property is read, so a persisted _minSpann keeps its raw value.
    /// </summary>
    [System.Serializable()]
    public class Sensor
    {
        /// <summary>
        /// Full display name such as "RTD Pt100, a=0.003850 *2 wire"; set by NewSensor, returned by
        /// NewSensor and exposed as CompleteName.
        /// </summary>
        string _name;
        /// <summary>
        /// Short label exposed as ComboBoxName; for resistance and RTD types it drops the wire
        /// count, so the 2, 3 and 4 wire variants share one label, and for most other types it
        /// equals _name.
        /// </summary>
        string _shortname;
        /// <summary>
        /// Wire text "2 wire", "3 wire" or "4 wire"; only the resistance, RTD, lin-table resistance
        /// and Callendar Van Dusen cases set it, so for other types it stays null after
        /// construction.
        /// </summary>
        string _ConnectionName;
        /// <summary>
        /// Upper limit, exposed as MaxUpper without the 273150 shift that Spann applies; it stays 0
        /// for types 0, 200, 201 and 251.
        /// </summary>
        int _upperLevel;
        /// <summary>
        /// Lower limit, exposed as MaxLower; it can be negative, as -10000 for the voltage types
        /// 129 and 130.
        /// </summary>
        int _LowerLevel;
        /// <summary>
        /// Smallest span as stored; Spann subtracts 273150 from it for types 5 to 74 and 131 to 141
        /// when read, while writes are stored unchanged.
        /// </summary>
        int _minSpann;
        /// <summary>
        /// The sensor number that drives every switch in this class; the SensorNumber setter
        /// overwrites it without re-running NewSensor, so the other fields then still describe the
        /// earlier type.
        /// </summary>
        byte _SensorType;
        /// <summary>
        /// True for RTD, thermocouple, Callendar Van Dusen, TC lin table, type 200 and internal
        /// temperature; false for resistance, potentiometer, voltage and the resistance lin tables.
        /// </summary>
        bool _Temperature;
        /// <summary>
        /// Wiring kind; for multi-wire types it matches the +0, +1 or +2 offset in the sensor
        /// number, which IndexNumberToConnectionCombobox turns back into combobox index 0, 1 or 2.
        /// </summary>
        ConnectionType _connection;



        /// <summary>
        /// Builds a sensor with the unflagged limits; for example Sensor(137) yields "TC K" with
        /// upper level 1623150 and lower level 73150.
        /// </summary>
        public Sensor(byte sensorType)
        {
            NewSensor(sensorType, false);
            // NewSensor has already stored sensorType in _SensorType, so this assignment leaves
            // the value as it is.
            _SensorType = sensorType;
        }
        /// <summary>
        /// Leaves every field at its default: null names, zero limits and span, sensor number 0 and
        /// the default ConnectionType value; with no NewSensor call, values must come through the
        /// properties.
        /// </summary>
        public Sensor()
        {
        }

        /// <summary>
        /// UpdatedSensors is the NewSensor flag and selects alternative limits for types 2, 3, 4,
        /// 134, 136, 137, 138 and 141; for example Sensor(136, true) gets 1473150 and 63150 instead
        /// of 1273150 and 73150.
        /// </summary>
        public Sensor(byte sensorType,bool UpdatedSensors)
        {
            NewSensor(sensorType, UpdatedSensors);
            _SensorType = sensorType;
        }

        // convert from combobox index + type of connection to sensornumber
        // only for form330

        public byte SensorNumberFromCombobox_330(int index, int Connection, bool TypeOfForm330)
        {
            // Connection is the wire combobox index (0 for 2 wire, 1 for 3 wire, 2 for 4 wire)
            // added to the base number of each multi-wire family; for example index 3 with
            // Connection 2 gives 44, the Ni100 4 wire type, which IndexNumberToSensorCombobox_330
            // maps back to 3. Values outside 0 to 2 give numbers the reverse table does not list.
            byte comSensor = 0;
            switch (index)
            {
                // Index 7 is the plain resistance family, whose numbers 2 to 4 sit below the RTD
                // bases, so the case order here does not follow the index order.
                case 7: comSensor = (byte)(2 + Connection); break;

                // With TypeOfForm330 false, indexes 0 and 1 both use the Ptx base 62 of index 5,
                // so for example index 1 with Connection 1 gives 63 and the reverse table then
                // yields index 5.
                case 0: if (TypeOfForm330) comSensor = (byte)(12 + Connection); else comSensor = (byte)(62 + Connection); break;
                case 1: if (TypeOfForm330) comSensor = (byte)(22 + Connection); else comSensor = (byte)(62 + Connection); break;
                case 2: comSensor = (byte)(32 + Connection); break;
                case 3: comSensor = (byte)(42 + Connection); break;
                case 4: comSensor = (byte)(52 + Connection); break;
                case 5: comSensor = (byte)(62 + Connection); break;
                case 6: comSensor = (byte)(72 + Connection); break;
                // Indexes 8 to 19 have one sensor number each and ignore Connection; the
                // thermocouple numbers skip 135, so index 13 maps to 136.
                case 8: comSensor = 83; break;
                case 9: comSensor = 131; break;
                case 10: comSensor = 132; break;
                case 11: comSensor = 133; break;
                case 12: comSensor = 134; break;
                case 13: comSensor = 136; break;
                case 14: comSensor = 137; break;
                case 15: comSensor = 138; break;
                case 16: comSensor = 139; break;
                case 17: comSensor = 140; break;
                case 18: comSensor = 141; break;
                case 19: comSensor = 130; break;
                // Index 20 is the voltage lin table 201; indexes 21 and 23 add Connection to the
                // lin-table resistance base 202 and the Callendar Van Dusen base 205, while 22 is
                // the TC lin table 208 with no offset.
                case 20: comSensor = 201; break;
                case 21: comSensor = (byte)(202 + Connection); break;
                case 23: comSensor = (byte)(205 + Connection); break;
                case 22: comSensor = 208; break;

                // Any other index, including negative ones, shows a message box and returns 0, a
                // number for which NewSensor sets only empty names.
                default: System.Windows.Forms.MessageBox.Show("Error in SensorNumber " + index.ToString()); break;

            }
            return comSensor;
        }

        // convert from sensornomer to combobox index
        // for form330

        public byte IndexNumberToSensorCombobox_330(int Sensornumber)
        {
            // Inverse of SensorNumberFromCombobox_330 for the form330 list: the three wire
            // variants of a family share one index, so the connection part has to be recovered
            // separately, for example with IndexNumberToConnectionCombobox_330.
            byte index = 0;
            switch (Sensornumber)
            {
                // 2, 3 and 4 are the 2, 3 and 4 wire resistance numbers and all collapse to index
                // 7.
                case 2: index = 7; break;
                case 3: index = 7; break;
                case 4: index = 7; break;

                // Each RTD family base ends in 2 so that base + 0, 1 or 2 gives the 2, 3 or 4 wire
                // variant; 12 to 14 here collapse to index 0.
                case 12: index = 0; break;
                case 13: index = 0; break;
                case 14: index = 0; break;
                case 22: index = 1; break;
                case 23: index = 1; break;
                case 24: index = 1; break;
                case 32: index = 2; break;
                case 33: index = 2; break;
                case 34: index = 2; break;
                case 42: index = 3; break;
                case 43: index = 3; break;
                case 44: index = 3; break;
                case 52: index = 4; break;
                case 53: index = 4; break;
                case 54: index = 4; break;
                case 62: index = 5; break;
                case 63: index = 5; break;
                case 64: index = 5; break;
                case 72: index = 6; break;
                case 73: index = 6; break;
                case 74: index = 6; break;
                case 83: index = 8; break;
                case 131: index = 9; break;
                case 132: index = 10; break;
                case 133: index = 11; break;
                case 134: index = 12; break;
                case 136: index = 13; break;
                case 137: index = 14; break;
                case 138: index = 15; break;
                case 139: index = 16; break;
                case 140: index = 17; break;
                case 141: index = 18; break;
                case 130: index = 19; break;
                // 201 to 208 mirror indexes 20 to 23 of SensorNumberFromCombobox_330; 202 to 204
                // collapse to 21 and 205 to 207 to 23.
                case 201: index = 20; break;
                case 202: index = 21; break;
                case 203: index = 21; break;
                case 204: index = 21; break;
                case 205: index = 23; break;
                case 206: index = 23; break;
                case 207: index = 23; break;
                case 208: index = 22; break;

                // Unknown numbers, such as 0, 129, 209 or 251, show a message box and return 0,
                // which is also the index of the first family, so the caller still gets a
                // valid-looking index.
                default: System.Windows.Forms.MessageBox.Show("Error in SensorNumber " + Sensornumber.ToString()); break;
            }

            // return vaulue
            return index;

        }


        // convert from combobox index + type of connection to sensornumber
        // only for form530

        public byte SensorNumberFromCombobox_530(int index, int Connection)
        {
            // Same scheme as SensorNumberFromCombobox_330 without the form switch; the tail of the
            // list from index 20 is laid out differently.
            byte comSensor = 0;
            switch (index)
            {

                case 7: comSensor = (byte)(2 + Connection); break;

                // Indexes 0 to 6 map to the family bases 12, 22, 32, 42, 52, 62 and 72, each plus
                // Connection 0 to 2.
                case 0: comSensor = (byte)(12 + Connection); break;
                case 1: comSensor = (byte)(22 + Connection); break;
                case 2: comSensor = (byte)(32 + Connection); break;
                case 3: comSensor = (byte)(42 + Connection); break;
                case 4: comSensor = (byte)(52 + Connection); break;
                case 5: comSensor = (byte)(62 + Connection); break;
                case 6: comSensor = (byte)(72 + Connection); break;
                case 8: comSensor = 83; break;
                case 9: comSensor = 131; break;
                case 10: comSensor = 132; break;
                case 11: comSensor = 133; break;
                case 12: comSensor = 134; break;
                case 13: comSensor = 136; break;
                case 14: comSensor = 137; break;
                case 15: comSensor = 138; break;
                case 16: comSensor = 139; break;
                case 17: comSensor = 140; break;
                case 18: comSensor = 141; break;
                case 19: comSensor = 130; break;
                // The form530 list has no voltage lin table: 20 is the lin-table resistance base
                // 202, 22 the Callendar Van Dusen base 205, 21 the TC lin table 208 and 23
                // internal temperature 209; for example index 22 with Connection 1 gives 206.
                case 20: comSensor = (byte)(202 + Connection); break;
                case 22: comSensor = (byte)(205 + Connection); break;
                case 21: comSensor = 208; break;
                case 23: comSensor = 209; break;

                // Unlisted indexes show a message box and return 0.
                default: System.Windows.Forms.MessageBox.Show("Error in SensorNumber " + index.ToString()); break;

            }
            return comSensor;
        }

        // convert from sensornomer to combobox index +
        // for form530

        public byte IndexNumberToSensorCombobox_530(int Sensornumber)
        {

            // Inverse of SensorNumberFromCombobox_530; every multi-wire family collapses to one
            // index, and 201 has no case here, so it reaches the message box and returns 0.
            byte index = 0;
            switch (Sensornumber)
            {
                case 2: index = 7; break;
                case 3: index = 7; break;
                case 4: index = 7; break;
                case 12: index = 0; break;
                case 13: index = 0; break;
                case 14: index = 0; break;
                case 22: index = 1; break;
                case 23: index = 1; break;
                case 24: index = 1; break;
                case 32: index = 2; break;
                case 33: index = 2; break;
                case 34: index = 2; break;
                case 42: index = 3; break;
                case 43: index = 3; break;
                case 44: index = 3; break;
                case 52: index = 4; break;
                case 53: index = 4; break;
                case 54: index = 4; break;
                case 62: index = 5; break;
                case 63: index = 5; break;
                case 64: index = 5; break;
                case 72: index = 6; break;
                case 73: index = 6; break;
                case 74: index = 6; break;
                case 83: index = 8; break;
                case 131: index = 9; break;
                case 132: index = 10; break;
                case 133: index = 11; break;
                case 134: index = 12; break;
                case 136: index = 13; break;
                case 137: index = 14; break;
                case 138: index = 15; break;
                case 139: index = 16; break;
                case 140: index = 17; break;
                case 141: index = 18; break;
                // Both voltage types 129 and 130 map to index 19, but index 19 maps forward to 130
                // only, so a 129 sensor becomes 130 after a round trip through the combobox.
                case 129:
                case 130: index = 19; break;
                // Lin-table resistance 202 to 204 gives index 20 here, one lower than in the
                // form330 table.
                case 202: index = 20; break;
                case 203: index = 20; break;
                case 204: index = 20; break;

                case 205: index = 22; break;
                case 206: index = 22; break;
                case 207: index = 22; break;
                case 208: index = 21; break;
                case 209: index = 23; break;
                // Any other number shows a message box and returns index 0.
                default: System.Windows.Forms.MessageBox.Show("Error in SensorNumber " + Sensornumber.ToString()); break;

            }
            return index;
        }

        // return combobox index for connetiontype
        // for form330
        public byte IndexNumberToConnectionCombobox_330(ConnectionType ConnectionType)
        {
            // 2, 3 and 4 wire map to 0, 1 and 2, matching the offsets added to the family bases;
            // every single-connection kind maps to 0.
            byte index = 0;
            switch (ConnectionType)
            {
                case ConnectionType.TwoWire: index = 0; break;
                case ConnectionType.ThreeWire: index = 1; break;
                case ConnectionType.ForuWire: index = 2; break;
                case ConnectionType.Pot: index = 0; break;
                case ConnectionType.Tc: index = 0; break;
                case ConnectionType.Vcc: index = 0; break;
                case ConnectionType.None: index = 0; break;

                // Reached only for a ConnectionType value outside the named cases, such as a cast
                // integer; it shows a message box and returns 0.
                default: System.Windows.Forms.MessageBox.Show("Error in Connection number " + ConnectionType.ToString()); index = 0; break;
            }
            return index;
        }
        /// <summary>
        /// Has the same mapping as IndexNumberToConnectionCombobox_330 for every shown case.
        /// </summary>
        public byte IndexNumberToConnectionCombobox(ConnectionType ConnectionType)
        {
            byte index = 0;
            switch (ConnectionType)
            {
                case ConnectionType.TwoWire: index = 0; break;
                case ConnectionType.ThreeWire: index = 1; break;
                case ConnectionType.ForuWire: index = 2; break;
                case ConnectionType.Pot: index = 0; break;
                case ConnectionType.Tc: index = 0; break;
                case ConnectionType.Vcc: index = 0; break;
                case ConnectionType.None: index = 0; break;

                default: System.Windows.Forms.MessageBox.Show("Error in Connection number " + ConnectionType.ToString()); index = 0; break;
            }
            return index;
        }
        /// <summary>
        /// Maps a wire text to a number: "" and "3 wire" give 1, "4 wire" gives 2, and any other
        /// text, including "2 wire" and null, matches no case and returns 0.
        /// </summary>
        byte AddConnection(string Connection)
        {
            byte sensor = 0;
            switch (Connection)
            {
                case "": sensor = 1; break;
                case "3 wire": sensor = 1; break;
                case "4 wire": sensor = 2; break;
            }
            return sensor;
        }

        /// <summary>
        /// Fills the descriptive fields from the sensor number and returns the full name; the
        /// NewSensor flag picks alternative limits for types 2, 3, 4, 134, 136, 137, 138 and 141.
        /// Fields a case does not assign keep their earlier values, which after construction are
        /// the defaults.
        /// </summary>
        string NewSensor(byte TypeOfSensor, bool NewSensor)
        {


            // Stored first because the switch reads the field, not the parameter.
            _SensorType = TypeOfSensor;

            switch (_SensorType)
            {
                // Type 0 sets only empty names, so limits, span, connection and flag keep their
                // earlier values.
                case 0:
                    _name = "";
                    _shortname = "";
                    break;

                case 2: //resistance 2 wire
                    _name = "Ohms *2 wire";
                    _shortname = "Resistance";
                    _ConnectionName = "2 wire";
                    // With the flag, the 2 wire upper level is 2000000 and the 3 and 4 wire levels
                    // are 4000000; without it all three use 10000000.
                    if (NewSensor)
                        _upperLevel = 2000000;
                    else
                        _upperLevel = 10000000;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = false;
                    break;
                case 3: // resistance 3 wire

                    _name = "Ohms *3 wire";
                    _shortname = "Resistance";
                    _ConnectionName = "3 wire";
                    if (NewSensor)
                        _upperLevel = 4000000;
                    else
                        _upperLevel = 10000000;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = false;
                    break;
                case 4: // resistance 4 wire
                    _name = "Ohms *4 wire";
                    _shortname = "Resistance";
                    _ConnectionName = "4 wire";
                    if (NewSensor)
                        _upperLevel = 4000000;
                    else
                        _upperLevel = 10000000;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = false;
                    break;
                //RTD
                case 12: //"RTD Pt100, a=0.003850, 2 wire"
                    _name = "RTD Pt100, a=0.003850 *2 wire";
                    _shortname = "RTD Pt100, a=0.003850";
                    _ConnectionName = "2 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 13: //"RTD Pt100, a=0.003850, 3 wire"
                    _name = "RTD Pt100, a=0.003850 *3 wire";
                    _shortname = "RTD Pt100, a=0.003850";
                    _ConnectionName = "3 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 14: //"RTD Pt100, a=0.003850, 4 wire"
                    _name = "RTD Pt100, a=0.003850 *4 wire";
                    _shortname = "RTD Pt100, a=0.003850";
                    _ConnectionName = "4 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 22: //"RTD Pt100, a=0.003916, 2 wire"
                    _name = "RTD Pt100, a=0.003916 *2 wire";
                    _shortname = "RTD Pt100, a=0.003916";
                    _ConnectionName = "2 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 23: //"RTD Pt100, a=0.003916, 3 wire"
                    _name = "RTD Pt100, a=0.003916 *3 wire";
                    _shortname = "RTD Pt100, a=0.003916";
                    _ConnectionName = "3 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 24: //"RTD Pt100, a=0.003916, 4 wire"
                    _name = "RTD Pt100, a=0.003916 *4 wire";
                    _shortname = "RTD Pt100, a=0.003916";
                    _ConnectionName = "4 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 32: //"RTD Ni120, a=0.006720, 2 wire, Edison curve No 7"
                    _name = "RTD Ni120, a=0.006720 *2 wire, Edison curve 7";
                    _shortname = "RTD Ni120, a=0.006720";
                    _ConnectionName = "2 wire";
                    _upperLevel = 523150;
                    _LowerLevel = 213150;
                    _minSpann = 283150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 33: //"RTD Ni120, a=0.006720, 3 wire, Edison curve No 7"
                    _name = "RTD Ni120, a=0.006720 *3 wire, Edison curve 7";
                    _shortname = "RTD Ni120, a=0.006720";
                    _ConnectionName = "3 wire";
                    _upperLevel = 523150;
                    _LowerLevel = 213150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 34: //"RTD Ni120, a=0.006720, 4 wire, Edison curve No 7"
                    _name = "RTD Ni120, a=0.006720 *4 wire, Edison curve 7";
                    _shortname = "RTD Ni120, a=0.006720";
                    _ConnectionName = "4 wire";
                    _upperLevel = 523150;
                    _LowerLevel = 213150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 42: //"RTD Ni100, a=0.006180, 2 wire"
                    _name = "RTD Ni100, a=0.006180 *2 wire";
                    _shortname = "RTD Ni100, a=0.006180";
                    _ConnectionName = "2 wire";
                    _upperLevel = 523150;
                    _LowerLevel = 213150;
                    _minSpann = 283150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 43: //"RTD Ni100, a=0.006180, 3 wire"
                    _name = "RTD Ni100, a=0.006180 *3 wire";
                    _shortname = "RTD Ni100, a=0.006180";
                    _ConnectionName = "3 wire";
                    _upperLevel = 523150;
                    _LowerLevel = 213150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 44: //"RTD Ni100, a=0.006180, 4 wire"
                    _name = "RTD Ni100, a=0.006180 *4 wire";
                    _shortname = "RTD Ni100, a=0.006180";
                    _ConnectionName = "4 wire";
                    _upperLevel = 523150;
                    _LowerLevel = 213150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 52: //"RTD Ni1000, a=0.006180, 2 wire"
                    _name = "RTD Ni1000, a=0.006180 *2 wire";
                    _shortname = "RTD Ni1000, a=0.006180";
                    _ConnectionName = "2 wire";
                    _upperLevel = 453150;
                    _LowerLevel = 223150;
                    _minSpann = 283150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 53: //"RTD Ni1000, a=0.006180, 3 wire"
                    _name = "RTD Ni1000, a=0.006180 *3 wire";
                    _shortname = "RTD Ni1000, a=0.006180";
                    _ConnectionName = "3 wire";
                    _upperLevel = 453150;
                    _LowerLevel = 223150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 54: //"RTD Ni1000, a=0.006180, 4 wire"
                    _name = "RTD Ni1000, a=0.006180 *4 wire";
                    _shortname = "RTD Ni1000, a=0.006180";
                    _ConnectionName = "4 wire";
                    _upperLevel = 453150;
                    _LowerLevel = 223150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 62: //"RTD Ptx, a=0.003850, 2 wire"
                    _name = "RTD Ptx, a=0.003850 *2 wire";
                    _shortname = "RTD Ptx, a=0.003850";
                    _ConnectionName = "2 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 63: //"RTD Ptx, a=0.003850, 3 wire"
                    _name = "RTD Ptx, a=0.003850 *3 wire";
                    _shortname = "RTD Ptx, a=0.003850";
                    _ConnectionName = "3 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 64: //"RTD Ptx, a=0.003850, 4 wire"
                    _name = "RTD Ptx, a=0.003850 *4 wire";
                    _shortname = "RTD Ptx, a=0.003850";
                    _ConnectionName = "4 wire";
                    _upperLevel = 1123150;
                    _LowerLevel = 73150;
                    _minSpann = 283150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 72: //"RTD Cu10, a=0.004274, 2 wire"
                    // The Cu10 family stores a larger span, 356150, which Spann reports as 356150
                    // - 273150 = 83000.
                    _name = "RTD Cu10, a=0.004274 *2 wire";
                    _shortname = "RTD Cu10, a=0.004274";
                    _ConnectionName = "2 wire";
                    _upperLevel = 473150;
                    _LowerLevel = 223150;
                    _minSpann = 356150;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 73: //"RTD Cu10, a=0.004274, 3 wire"
                    _name = "RTD Cu10, a=0.004274 *3 wire";
                    _shortname = "RTD Cu10, a=0.004274";
                    _ConnectionName = "3 wire";
                    _upperLevel = 473150;
                    _LowerLevel = 223150;
                    _minSpann = 356150;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 74: //"RTD Cu10, a=0.004274, 4 wire"
                    _name = "RTD Cu10, a=0.004274 *4 wire";
                    _shortname = "RTD Cu10, a=0.004274";
                    _ConnectionName = "4 wire";
                    _upperLevel = 473150;
                    _LowerLevel = 223150;
                    _minSpann = 356150;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 83: //potentiometer
                    // The potentiometer has no wire variant, so _ConnectionName is not set, and
                    // PhysicallyName gives "%" for it.
                    _name = "Potentiometer";
                    _shortname = _name;
                    _upperLevel = 100000;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.Pot;
                    _Temperature = false;
                    break;
                case 129: //Millivolt <= 100 mV
                    // The voltage types allow a lower level of -10000 and lie outside both shifted
                    // ranges in Spann, so their span 2000 is returned unchanged.
                    _name = "Milli Volt, <= 100 mV";
                    _shortname = _name;
                    _upperLevel = 100000;
                    _LowerLevel = -10000;
                    _minSpann = 2000;
                    _connection = ConnectionType.Vcc;
                    _Temperature = false;
                    break;
                case 130:// mV / Volt <= 1000 mV 
                    _name = "Volt, <= 1000 mV";
                    _shortname = _name;
                    _upperLevel = 1000000;
                    _LowerLevel = -10000;
                    _minSpann = 2000;
                    _connection = ConnectionType.Vcc;
                    _Temperature = false;
                    break;
                // TC
                case 131: // TC  Type B
                    // Thermocouple types 131 to 141 use ConnectionType.Tc and fall in Spann's
                    // second shifted range; for type B the stored span 973150 reads back as
                    // 700000.
                    _name = "TC B";
                    _shortname = _name;
                    _upperLevel = 2073150;
                    _LowerLevel = 673150;
                    _minSpann = 973150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 132:// TC  Type C 
                    _name = "TC C";
                    _shortname = _name;
                    _upperLevel = 2588150;
                    _LowerLevel = 273150;
                    _minSpann = 473150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 133:// TC  Type D 
                    _name = "TC D";
                    _shortname = _name;
                    _upperLevel = 2588150;
                    _LowerLevel = 273150;
                    _minSpann = 473150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 134:// TC  Type E 
                    _name = "TC E";
                    _shortname = _name;
                    _upperLevel = 1273150;
                    // Only the lower level depends on the flag here, 3150 with it and 73150
                    // without; types 138 and 141 follow the same pattern.
                    if (NewSensor)
                        _LowerLevel = 3150;
                    else
                        _LowerLevel = 73150;
                    _minSpann = 323150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 136:// TC  Type J
                    _name = "TC J";
                    _shortname = _name;
                    // For type J both limits change with the flag, so a flagged sensor spans 63150
                    // to 1473150 and an unflagged one 73150 to 1273150; type K below does the same
                    // with its own numbers.
                    if (NewSensor)
                    {
                        _upperLevel = 1473150;
                        _LowerLevel = 63150;
                    }
                    else
                    {
                        _upperLevel = 1273150;
                        _LowerLevel = 73150;
                    }
                    _minSpann = 323150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 137:// TC  Type K
                    _name = "TC K";
                    _shortname = _name;
                    if (NewSensor)
                    {
                        _upperLevel = 1573150;
                        _LowerLevel = 3150;
                    }
                    else
                    {
                        _upperLevel = 1623150;
                        _LowerLevel = 73150;
                    }
                    _minSpann = 323150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 138:// TC  Type N
                    _name = "TC N";
                    _shortname = _name;
                    _upperLevel = 1573150;
                    if (NewSensor)
                        _LowerLevel = 3150;
                    else
                        _LowerLevel = 73150;
                    _minSpann = 373150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 139:// TC  Type R 
                    _name = "TC R";
                    _shortname = _name;
                    _upperLevel = 2023150;
                    _LowerLevel = 223150;
                    _minSpann = 573150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 140:// TC  Type S 
                    _name = "TC S";
                    _shortname = _name;
                    _upperLevel = 2023150;
                    _LowerLevel = 223150;
                    _minSpann = 473150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 141:// TC  Type T
                    _name = "TC T";
                    _shortname = _name;
                    _upperLevel = 673150;
                    if (NewSensor)
                        _LowerLevel = 3150;
                    else
                        _LowerLevel = 73150;
                    _minSpann = 323150;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;

                // Look up table

                case 200:// Look up table; Special settings
                    // Type 200 has zero limits and span with ConnectionType.None, yet sets the
                    // temperature flag; none of the combobox methods here produce or accept 200.
                    _name = "Lin table; Special";
                    _shortname = _name;
                    _upperLevel = 0;
                    _LowerLevel = 0;
                    _minSpann = 0;
                    _connection = ConnectionType.None;
                    _Temperature = true;
                    break;
                case 201: // Look up table; Voltage
                    _name = "Lin table; Volt";
                    _shortname = _name;
                    _upperLevel = 0;
                    _LowerLevel = 0;
                    _minSpann = 0;
                    _connection = ConnectionType.Vcc;
                    _Temperature = false;
                    break;
                case 202: // Look up table; Resistance 2 wire
                    // The resistance lin tables 202 to 204 take the unflagged resistance range, 0
                    // to 10000000 with span 10000, for every wiring.
                    _name = "Lin table; Resistance";
                    _shortname = _name;
                    _ConnectionName = "2 wire";
                    _upperLevel = 10000000;
                    _shortname = _name;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = false;
                    break;
                case 203: // Look up table; Resistance 3 wire
                    _name = "Lin table; Resistance";
                    _shortname = _name;
                    _ConnectionName = "3 wire";
                    _upperLevel = 10000000;
                    _shortname = _name;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = false;
                    break;
                case 204: // Look up table; Resistance 4Wire
                    _name = "Lin table; Resistance";
                    _shortname = _name;
                    _ConnectionName = "4 wire";
                    _upperLevel = 10000000;
                    _shortname = _name;
                    _LowerLevel = 0;
                    _minSpann = 10000;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = false;
                    break;
                case 205: // Look up table: CVD 2 wire
                    // Callendar Van Dusen types 205 to 207 are temperature types but lie outside
                    // Spann's shifted ranges, so their span 10000 is returned as stored.
                    _name = "Callendar Van Dusen";
                    _shortname = _name;
                    _ConnectionName = "2 wire";
                    _shortname = _name;
                    _upperLevel = 1053150;
                    _LowerLevel = 73150;
                    _minSpann = 10000;
                    _connection = ConnectionType.TwoWire;
                    _Temperature = true;
                    break;
                case 206: // Look up table; CVD 3 wire
                    _name = "Callendar Van Dusen";
                    _shortname = _name;
                    _ConnectionName = "3 wire";
                    _shortname = _name;
                    _upperLevel = 1053150;
                    _LowerLevel = 73150;
                    _minSpann = 10000;
                    _connection = ConnectionType.ThreeWire;
                    _Temperature = true;
                    break;
                case 207: // Look up table; CVD 4 wire
                    _name = "Callendar Van Dusen";
                    _shortname = _name;
                    _ConnectionName = "4 wire";
                    _shortname = _name;
                    _upperLevel = 1053150;
                    _LowerLevel = 73150;
                    _minSpann = 10000;
                    _connection = ConnectionType.ForuWire;
                    _Temperature = true;
                    break;
                case 208: // Look up table; TC
                    // The TC lin table uses the Tc connection but, being outside 131 to 141, its
                    // span 50000 is not shifted by Spann.
                    _name = "Lin table; TC";
                    _shortname = _name;
                    _upperLevel = 3000000;
                    _LowerLevel = 0;
                    _minSpann = 50000;
                    _connection = ConnectionType.Tc;
                    _Temperature = true;
                    break;
                case 209: // Internal temperature
                    // Internal temperature has no external wiring; only the form530 tables reach
                    // number 209.
                    _name = "Internal temperature";
                    _shortname = _name;
                    _upperLevel = 358150;
                    _LowerLevel = 233150;
                    _minSpann = 10000;
                    _connection = ConnectionType.None;
                    _Temperature = true;
                    break;


                case 251: //NONE
                    // 251 is the explicit no-sensor entry with zeroed limits; the combobox tables
                    // here neither produce nor accept it.
                    _name = "None";
                    _shortname = _name;
                    _upperLevel = 0;
                    _LowerLevel = 0;
                    _minSpann = 0;
                    _connection = ConnectionType.None;
                    _Temperature = false;
                    break;
                default:
                    // Unknown numbers blank both names and clear the temperature flag but leave
                    // limits, span and connection untouched.
                    _name = "";
                    _shortname = _name;
                    _Temperature = false;
                    break;
            }
            // The constructors discard this return value; the same string stays available through
            // CompleteName.
            return _name;
        }


        /// <summary>
        /// Unit text for types with a plain reading: "Ohm" for 2 to 4, "%" for 83 and "mV" for 129
        /// and 130; every other type, including the resistance lin tables, gets an empty string.
        /// </summary>
        public string PhysicallyName
        {
            get
            {
                string reval = "";
                switch (_SensorType)
                {
                    case 2:
                    case 3:
                    case 4: reval = "Ohm"; break;
                    case 83: reval = "%"; break;
                    case 129:
                    case 130: reval = "mV"; break;
                }
                return reval;
            }
        }

        /// <summary>
        /// Setting the flag changes nothing else; sensor number and limits stay as they were.
        /// </summary>
        public bool Temperature
        {
            get { return _Temperature; }
            set
            {
                try
                {
                    _Temperature = value;
                }
                catch (System.Exception)
                {


                }
            }


        }


        /// <summary>
        /// Setting a number only replaces _SensorType; names, limits and connection keep the values
        /// of the earlier type, while Spann and PhysicallyName follow the new number at once.
        /// </summary>
        public byte SensorNumber
        {
            get { return _SensorType; }
            set
            {
                try
                {
                    _SensorType = value;
                }
                catch (System.Exception)
                {


                }
            }
        }


        /// <summary>
        /// Returns the stored upper level as is, with no 273150 shift, unlike Spann.
        /// </summary>
        public int MaxUpper
        {
            get { return _upperLevel; }
            set
            {
                try
                {
                    _upperLevel = value;
                }
                catch (System.Exception)
                {


                }
            }

        }

        /// <summary>
        /// Returns the stored lower level unshifted; it may be negative for the voltage types.
        /// </summary>
        public int MaxLower
        {
            get { return _LowerLevel; }
            set
            {
                try
                {
                    _LowerLevel = value;
                }
                catch (System.Exception)
                {
                }
            }
        }


        /// <summary>
        /// Full name from NewSensor; empty for type 0 and unknown numbers, and null after the
        /// parameterless constructor until set.
        /// </summary>
        public string CompleteName
        {
            get { return _name; }
            set
            {
                try
                {
                    _name = value;
                }
                catch (System.Exception)
                {
                }
            }

        }

        /// <summary>
        /// Short label from NewSensor, shared by the 2, 3 and 4 wire variants of a family.
        /// </summary>
        public string ComboBoxName
        {
            get { return _shortname; }
            set
            {
                try
                {
                    _shortname = value;
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Wire label; null for types that NewSensor gives none, such as thermocouples, voltages
        /// and the potentiometer.
        /// </summary>
        public string ConnectionName
        {
            get { return _ConnectionName; }
            set
            {
                try
                {
                    _ConnectionName = value;
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// The getter adjusts the stored span by type while the setter does not, so reads and
        /// writes use different scales for temperature types.
        /// </summary>
        public int Spann
        {
            get
            {
                
                // Covers the RTD families 12 to 74; for type 42 the stored 283150 is returned as
                // 10000.
                if (_SensorType > 4 && _SensorType < 75) // subtracts offset for C and F
                    return _minSpann - 273150;

                // Covers thermocouples 131 to 141; 130 and everything from 142 up, including the
                // Callendar Van Dusen and lin-table types, is returned unshifted.
                if (_SensorType > 130 && _SensorType < 142) // subtracts offset for C and F
                    return _minSpann - 273150;

                // Resistance, potentiometer, voltage and table types return the stored span
                // unchanged.
                return _minSpann;

            }

            // Stores the value as given with no 273150 added back, so for a shifted type, writing
            // back the value just read lowers the stored span by 273150.
            set
            {
                try
                {
                    _minSpann = value;
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Calculate spann");
                }
            }

        }

        /// <summary>
        /// Wiring kind; IndexNumberToConnectionCombobox turns it into the connection index that the
        /// SensorNumberFromCombobox methods take as Connection.
        /// </summary>
        public ConnectionType Connection
        {
            get { return _connection; }
            set
            {
                try
                {
                    _connection = value;
                }
                catch (System.Exception)
                {
                }
            }
        }


    }
}
