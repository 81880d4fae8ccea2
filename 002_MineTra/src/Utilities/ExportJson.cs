/*
 * Serializes the settings of the transmitter held by a FormTransmitter into a flat JSON object by
 * reflection. The object is appended to an open file stream after a fixed separator byte sequence.
 * The transmitter is first unwrapped to its inner SC1504 object when it has one. Its public fields
 * and properties become "key":"value" lines, and custom sensor tables are added for Transmitter220
 * and SC1504 objects. Every value is written as a quoted string and nested members become dotted
 * keys. Exceptions at each stage are swallowed, so whatever entries were already collected are
 * still written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using MineTra._330;
using System.Data;

namespace MineTra.Utilities
{
    static class ExportJson
    {

        /// <summary>
        /// Returns the inner SC1504 object of the known wrapper types, checked in this order. Any
        /// other transmitter, or null, gives null, so the caller falls back to the wrapper itself.
        /// </summary>
        private static MineTra._330.SC1504 GetTransmitter1504(TransmitterBase trans)
        {
            if (trans is Transmitter_310)
                return ((Transmitter_310)trans).My300;

            if (trans is Transmitter_230)
                return ((Transmitter_230)trans).My230;

            if (trans is Transmitter_330)
                return ((Transmitter_330)trans).My330;

            if (trans is Transmitter_330_G2)
                return ((Transmitter_330_G2)trans).My330_G2;

            if (trans is Transmitter_450)
                return ((Transmitter_450)trans).My330_G2;

            if (trans is Transmitter_530)
                return ((Transmitter_530)trans).My530;

            if (trans is Transmitter_1601)
                return ((Transmitter_1601)trans).My330;

            return null;

        }


        /// <summary>
        /// Builds a leading TransmitterTypeId entry, then one entry per public instance field, then
        /// one per public instance property. Primitive, decimal and string members are formatted
        /// through string interpolation. For example, a field Gain holding 2 yields "Gain":"2", and
        /// a null string yields an empty value.
        /// </summary>
        private static string[] GetTransmitterSettings(string transmitterName, object transmitter)
        {
            List<string> returnData = new List<string>();
            var type = transmitter.GetType();
            returnData.Add($"\"TransmitterTypeId\":\"{transmitterName}\"");
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (var field in fields)
            {
                if (field.FieldType.IsPrimitive || field.FieldType == typeof(decimal) || field.FieldType == typeof(string))
                {
                    var keyName = field.Name;
                    var keyValue = field.GetValue(transmitter);
                    returnData.Add($"\"{keyName}\":\"{keyValue}\"");
                    continue;
                }
                // Any other member is expanded one level only: each public field of its value
                // becomes "Parent.Child":"value". A null value adds nothing. An exception while
                // reading drops the rest of that member but keeps the entries already added.
                try
                {
                    var parentKeyName = field.Name;
                    var parentKeyTransmitter = field.GetValue(transmitter);
                    if (parentKeyTransmitter != null)
                    {
                        var subFields = parentKeyTransmitter.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                        foreach (var subField in subFields)
                        {
                            var subKeyName = subField.Name;
                            var subKeyValue = subField.GetValue(parentKeyTransmitter);
                            returnData.Add($"\"{parentKeyName}.{subKeyName}\":\"{subKeyValue}\"");
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var prop in properties)
            {
                if (prop.PropertyType.IsPrimitive ||
                    prop.PropertyType == typeof(decimal) ||
                    prop.PropertyType == typeof(string))
                {
                    var keyName = prop.Name;
                    var keyValue = prop.GetValue(transmitter, null);
                    returnData.Add($"\"{keyName}\":\"{keyValue}\"");
                    continue;
                }
                try
                {
                    var parentKeyName = prop.Name;
                    var parentKeyTransmitter = prop.GetValue(transmitter, null);
                    if (parentKeyTransmitter != null)
                    {
                        // Properties are expanded through the public fields of their value, not
                        // through its properties.
                        var subFields = parentKeyTransmitter.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                        foreach (var subField in subFields)
                        {
                            var subKeyName = subField.Name;
                            var subKeyValue = subField.GetValue(parentKeyTransmitter);
                            returnData.Add($"\"{parentKeyName}.{subKeyName}\":\"{subKeyValue}\"");
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return returnData.ToArray();
        }


        /// <summary>
        /// Emits the custom table of one channel under keys prefixed CustomTable1 or CustomTable2.
        /// A null sensor returns no entries. A sensor that is not a CustomSensor makes the cast
        /// throw, which is caught, so it also returns none.
        /// </summary>
        private static string[] GetCustomSensors220(Sensor sensor, int channel)
        {
            List<string> returnData = new List<string>();
            try
            {
                CustomSensor customSensor = (CustomSensor)sensor;
                if (customSensor == null)
                    return returnData.ToArray();
                returnData.Add($"\"CustomTable{channel}.Count\":\"{customSensor.DataPoints.Count}\"");
                // Here the Output key carries MeasurementUnit, and the Input key carries Output.
                returnData.Add($"\"CustomTable{channel}.Output\":\"{customSensor.MeasurementUnit}\"");
                returnData.Add($"\"CustomTable{channel}.Input\":\"{customSensor.Output}\"");
                for (int i = 0; i < customSensor.DataPoints.Count; i++)
                {
                    // Each data point is joined with commas into one value under
                    // CustomTable{channel}.data{i}, numbered from 0.
                    var postionValue = string.Join(",", customSensor.DataPoints[i]);
                    var postionKey = $"CustomTable{channel}.data{i}";
                    returnData.Add($"\"{postionKey}\":\"{postionValue}\"");
                }
            }
            catch (Exception)
            {
            }
            return returnData.ToArray();
        }

        private static string[] GetCustomSensors1504(MineTra._330.SC1504 transitter)
        {
            List<string> returnData = new List<string>();
            try
            {
                // Any null along the chain gives a null count, which is treated as 0, so nothing
                // is emitted for a missing or empty table.
                var count = transitter?.MainCustomTabel?.MyCustomTabel?.Rows?.Count;
                if ((count ?? 0) > 0)
                {
                    returnData.Add($"\"CustomTable1.Count\":\"{count}\"");
                    returnData.Add($"\"CustomTable1.UnitName\":\"{transitter.MainCustomTabel.UnitName}\"");
                    returnData.Add($"\"CustomTable1.UnitClass\":\"{transitter.MainCustomTabel.UnitClass}\"");
                    returnData.Add($"\"CustomTable1.UnitNumber\":\"{transitter.MainCustomTabel.UnitNumber}\"");
                    for (int i = 0; i < count; i++)
                    {
                        DataRow dataRow = transitter.MainCustomTabel.MyCustomTabel.Rows[i];
                        var postionKey = $"CustomTable1.data{i}";
                        // Only the first two columns of each row are written; for example, a first
                        // row (4, 20) becomes "CustomTable1.data0":"4,20".
                        var postionValue = $"{dataRow[0]},{dataRow[1]}";
                        returnData.Add($"\"{postionKey}\":\"{postionValue}\"");
                    }
                }
            }
            catch (Exception)
            {
            }
            return returnData.ToArray();
        }


        private static string GetTransmitterSettings(FormTransmitter formTransmitter)
        {
            var transmitter1504 = GetTransmitter1504(formTransmitter.Transmitter);
            // The settings come from the inner SC1504 object when there is one, otherwise from the
            // form's own Transmitter. The type id is always the form's Name.
            var transmitter = transmitter1504 ?? formTransmitter.Transmitter as object;

            List<string> returnData = new List<string>();
            returnData.AddRange(GetTransmitterSettings(formTransmitter.Name, transmitter));
            try
            {
                if (transmitter is Transmitter220)
                {
                    returnData.AddRange(GetCustomSensors220((transmitter as Transmitter220)?.Channel1, 1));
                    returnData.AddRange(GetCustomSensors220((transmitter as Transmitter220)?.Channel2, 2));
                }
                if (transmitter is MineTra._330.SC1504)
                {
                    returnData.AddRange(GetCustomSensors1504((MineTra._330.SC1504)transmitter));
                }
            }
            catch (Exception)
            {
            }
            // Wraps the entries in braces, each entry on its own line, separated by a comma and
            // newline. For example, entries A and B give an opening brace line, then A with a
            // trailing comma, then B, then a closing brace followed by a newline.
            return $"{{\n{string.Join(",\n", returnData)}\n}}\n";
        }

        public static void SaveTransmitterJson(FileStream fileStream, FormTransmitter formTransmitter)
        {
            try
            {
                byte[] JSON_DATA_SPLITTER = { 0x1e, 0x1e, 0x1e, 0x1e, 0x1e, 0x1e, 0x1e, 0x0a };

                var json = GetTransmitterSettings(formTransmitter);
                byte[] jsonBytes = Encoding.UTF8.GetBytes(json);
                // Both writes go to the stream's current position, and the stream is neither
                // flushed nor closed here, so the caller owns it. Because exceptions are
                // swallowed, a failure in the second write leaves the separator alone in the
                // stream.
                fileStream.Write(JSON_DATA_SPLITTER, 0, JSON_DATA_SPLITTER.Length);
                fileStream.Write(jsonBytes, 0, jsonBytes.Length);
            }
            catch (Exception)
            {
            }
        }
    }
}
