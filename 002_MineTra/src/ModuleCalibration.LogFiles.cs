/*
 * Loads calibration parameters from two fixed setup files, fills a ten-byte command buffer, saves
 * the filter text box, and turns device answer lines into tab-separated rows. ReadAllFile,
 * MakeTabFile and ReadLogfile all read lines from FormDebugView.Default.RichTextBoxAnswer and
 * append finished rows to FormParameter.Default.RichTextBoxFilter. MakeTabFile first replaces the
 * answer box with a file's text, and SaveCalibFile writes the filter box to disk. ReadLogfile also
 * collects five fields per row into Array_1 to Array_5 and sorted lists, then shows min, median
 * and max for each. Errors go to a message box, or to Module220Global.StationErrString when
 * Module220Global.AutoProductionCalibration is set.
 */
#region "Imports"

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace MineTra
{
    internal sealed partial class ModuleCalibration
    {
        // Format file
        // Parameter Value

        public static bool UpDateR520()
        {
            // Stays true only if both setup files open and are read to the end without an
            // exception escaping a line; per-line "Parameter is not valid" reports do not change
            // it.
            bool result = true;
            string value;
            string line;

            // FileMode.Open throws if the file does not exist, and the outer catch below turns
            // that into result = false plus a read error.
            try
            {
                using (var reader = new StreamReader(File.Open(@"C:\IntellIPAQSetupFiles\R520_OPM_2x3.usr", FileMode.Open)))
                {
                    // ReadLine returns null at end of file, which ends the loop; every non-null
                    // line, even an empty one, goes through the split below.
                    do
                    {
                        line = reader.ReadLine();
                        if (line != null)
                        {
                            PM_Base parameter = null;
                            // The line splits at its first space: "ABC 12" gives separator 3, name
                            // "ABC" and value "12". A line with no space gives -1, so Substring(0,
                            // -1) throws outside the inner try, reaches the outer catch and skips
                            // the rest of this file.
                            int separator = line.IndexOf(" ");
                            string name = line.Substring(0, separator);
                            // separator + 2 - 1 is separator + 1, so value is everything after the
                            // first space, and any later spaces stay in it.
                            value = line.Substring(separator + 2 - 1);
                            try
                            {
                                // Any exception from the lookup, the cast to PM_Base, reading
                                // ParameterName or UpdateParameter lands in the catch below, which
                                // reports only this name; the loop then goes on with the next
                                // line.
                                parameter = (PM_Base)ModuleFormParameter.GetParameter(name);
                                // A parameter whose ParameterName is empty counts as not found,
                                // and no value is applied.
                                if (string.IsNullOrEmpty(parameter.ParameterName))
                                {
                                    // When automatic production calibration is off, errors appear
                                    // in a modal message box; when it is on, they go to
                                    // Module220Global.StationErrString.
                                    if (!Module220Global.AutoProductionCalibration)
                                    {
                                        MessageBox.Show(@"Parameter is not valid / " + name);
                                    }
                                    else
                                    {
                                        // Each new error overwrites StationErrString, so after the
                                        // loop only the last invalid name is kept.
                                        Module220Global.StationErrString = @"Parameter is not valid / " + name;
                                    }
                                }
                                else
                                {
                                    // The value goes through AnswerText.Text, and UpdateParameter
                                    // gets the text as that box holds it, not the raw substring.
                                    ModuleFormParameter.AnswerText.Text = value;
                                    FormParameter.Default.UpdateParameter(parameter, ModuleFormParameter.AnswerText.Text);
                                }
                            }
                            catch (Exception)
                            {
                                // A failed lookup or update gives the same message as an unknown
                                // name, so the two causes look alike to the user.
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show(@"Parameter is not valid / " + name);
                                }
                                else
                                {
                                    Module220Global.StationErrString = @"Parameter is not valid / " + name;
                                }
                            }
                        }
                    } while (line != null);
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                // Only a failure to open or read the file, or a line with no space, sets result
                // false; the exception text is added to the message.
                result = false;
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show(@"The file could not be read:" + ex);
                }
                else
                {
                    Module220Global.StationErrString = @"The file could not be read:" + ex;
                }
            }

            // The second file is read even if the first one failed. A name present in both files
            // ends up with the value from this file, because it is applied last.
            try
            {
                using (var reader = new StreamReader(File.Open(@"C:\IntellIPAQSetupFiles\R520_IPM.fact", FileMode.Open)))
                {
                    do
                    {
                        line = reader.ReadLine();
                        if (line != null)
                        {
                            PM_Base parameter = null;
                            int separator = line.IndexOf(" ");
                            string name = line.Substring(0, separator);
                            value = line.Substring(separator + 2 - 1);
                            try
                            {
                                parameter = (PM_Base)ModuleFormParameter.GetParameter(name);
                                if (string.IsNullOrEmpty(parameter.ParameterName))
                                {
                                    if (!Module220Global.AutoProductionCalibration)
                                    {
                                        MessageBox.Show(@"Parameter is not valid / " + name);
                                    }
                                    else
                                    {
                                        Module220Global.StationErrString = @"Parameter is not valid / " + name;
                                    }
                                }
                                else
                                {
                                    ModuleFormParameter.AnswerText.Text = value;
                                    FormParameter.Default.UpdateParameter(parameter, ModuleFormParameter.AnswerText.Text);
                                }
                            }
                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show(@"Parameter is not valid / " + name);
                                }
                                else
                                {
                                    Module220Global.StationErrString = @"Parameter is not valid / " + name;
                                }
                            }
                        }
                    } while (line != null);
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                result = false;
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show(@"The file could not be read:" + ex);
                }
                else
                {
                    Module220Global.StationErrString = @"The file could not be read:" + ex;
                }
            }
            // True only when neither outer catch ran.
            return result;
        }


        private static bool SetupCommand_0(ref int size)
        {
            // size is set to 10 before the try, so the caller gets the frame length even when rc
            // is false.
            bool rc = true;
            size = 10;
            try
            {
                // Writes ten fixed bytes into SendBuffer positions 0 to 9 and leaves every other
                // position as it was. rc becomes false only if one of these writes throws, for
                // example when SendBuffer has fewer than ten elements.
                SendBuffer[0] = 255;
                SendBuffer[1] = 255;
                SendBuffer[2] = 255;
                SendBuffer[3] = 255;
                SendBuffer[4] = 255;
                SendBuffer[5] = 2; // 02
                SendBuffer[6] = 0; //    // command = commandID
                SendBuffer[7] = 0;
                SendBuffer[8] = 0; //    // length of datagram
                SendBuffer[9] = 2;
                // Fill array with values, <STX> <cmd l> <cmd h> <lenl> <lenh> <data> <XOR MSB> <LSB> <ETX>
            }
            catch (Exception)
            {
                // exception
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// Saves the calib_ file.
        /// </summary>
        /// <param name="Name">The name.</param>
        public static void SaveCalibFile(string Name) // Salva texto no arquivo
        {
            // Nothing is written if the dialog is cancelled; on OK the chosen path gets the filter
            // box as plain text, so any formatting is lost.
            if (FormParameter.Default.SaveFileCalib.ShowDialog() == DialogResult.OK)
            {
                DateTime now = DateTime.Now;
                string fileName = FormParameter.Default.SaveFileCalib.FileName;
                // RichTextBoxFilter holds the tab-separated rows that ReadAllFile, MakeTabFile or
                // ReadLogfile appended, so one of them must run first to give this file content.
                FormParameter.Default.RichTextBoxFilter.SaveFile(fileName, RichTextBoxStreamType.PlainText);
            }
        }

        /// <summary>
        /// Reads all file.
        /// </summary>
        public static void ReadAllFile()
        {
            // Parses each line of the answer box with a state machine from A to P, joins the
            // fields with tabs, and appends each finished row to RichTextBoxFilter. A line that
            // fails any delimiter lookup leaves no output.
            string line = null;
            string row = "";
            int i = 0;
            string state = "A";
            int rowCount = 0;
            int lineIndex = 0;
            // The tab character is used as the column separator in every output row.
            char tab = char.Parse("\t");
            // Clearing first means the filter box holds only the rows from this run.
            FormParameter.Default.RichTextBoxFilter.Clear();

            try
            {
                // Indexing Lines[0] throws when the answer box has no lines, and that is reported
                // as an empty file. If the first line exists but is empty, the while loop never
                // runs and the method returns quietly with no rows.
                line = FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex];
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("File is empthy");
                }
                else
                {
                    Module220Global.StationErrString = "File is empthy";
                }
                return;
            }
            // Parsing stops at the first empty line, so lines after a blank line are never read.
            while (!string.IsNullOrEmpty(line))
            {
                // Each new line starts again in state A with row built from scratch.
                state = "A";
                // Lines that contain "ACK" and do not contain "NAK" carry no data; they are
                // skipped without going through the state machine. A line with both words is
                // parsed.
                if (line.Contains("ACK") && !line.Contains("NAK"))
                {
                    lineIndex++;
                    // Past the last line, line becomes "", which ends the outer loop.
                    line = lineIndex < FormDebugView.Default.RichTextBoxAnswer.Lines.Length ? FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex] : "";
                    continue;
                }
                // Each state cuts a field off the front of line and adds it to row. "END" moves to
                // the next answer line, and an empty state leaves this inner loop.
                while (!string.IsNullOrEmpty(state))
                {
                    switch (state)
                    {
                        case "A":
                            row = "";
                            // NextChar sets i through ref, and the code then uses i as the cut
                            // point for line. A failed lookup clears row and sends the line to
                            // END.
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                // Substring(1, i) skips the first character. With i = 4 on "xabcd
                                // efg", row gets "abcd", and line.Substring(5) leaves "efg".
                                row = line.Substring(1, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            // Only this second lookup decides the next state: if it succeeds,
                            // state becomes B even when the first lookup failed.
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            // A tab closes the first column, which holds the two space-delimited
                            // pieces joined without a gap.
                            row = row + tab.ToString();
                            state = "B";
                            break;
                        case "B":
                            // State B joins three space-delimited pieces and a ">"-terminated
                            // piece into one column. Only the ">" lookup can stop the row here;
                            // earlier failures are overwritten by state C.
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                // i + 3 - 1 drops the space plus one more character before the ">"
                                // search.
                                line = line.Substring(i + 3 - 1);
                            }
                            if (NextChar(ref i, line, ">") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // The field takes i + 4 characters, which is through three characters
                            // past the offset in i; line then restarts at i + 5, so one more
                            // character is dropped.
                            row = row + line.Substring(0, i + 4);
                            line = line.Substring(i + 6 - 1);
                            row = row + tab.ToString();
                            state = "C";
                            break;
                        case "C":
                            // State C takes the text up to and including the next ">" as its own
                            // column.
                            if (NextChar(ref i, line, ">") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i + 1);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab.ToString();
                            state = "D";
                            break;
                        case "D":
                            // States D, F, H, J, L, M and N take fixed widths with no checks. A
                            // line shorter than the width makes Substring throw, and nothing in
                            // this method catches it.
                            row = row + line.Substring(0, 3) + tab.ToString();
                            line = line.Substring(3);
                            state = "E";
                            break;
                        case "E":
                            // The field before the comma becomes a column, and i + 1 drops the
                            // comma itself.
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab.ToString();
                            state = "F";
                            break;
                        case "F":
                            // Takes two characters, which may include the comma's follow-on text,
                            // then moves on to the next comma field.
                            row = row + line.Substring(0, 2) + tab.ToString();
                            line = line.Substring(2);
                            state = "G";
                            break;
                        case "G":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab.ToString();
                            state = "H";
                            break;
                        case "H":
                            row = row + line.Substring(0, 2) + tab.ToString();
                            line = line.Substring(2);
                            state = "I";
                            break;
                        case "I":
                            // The cut uses i + 1 - 1, which is i, so the "@" stays at the front of
                            // line and state J takes it as its one-character column.
                            if (NextChar(ref i, line, "@") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 1 - 1);
                            row = row + tab.ToString();
                            state = "J";
                            break;
                        case "J":
                            row = row + line.Substring(0, 1) + tab.ToString();
                            line = line.Substring(1);
                            state = "K";
                            break;
                        case "K":
                            // As in state I, the comma is kept in line, and state L takes it as a
                            // one-character column.
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 1 - 1);
                            row = row + tab.ToString();
                            state = "L";
                            break;
                        case "L":
                            row = row + line.Substring(0, 1) + tab.ToString();
                            line = line.Substring(1);
                            state = "M";
                            break;
                        case "M":
                            // Six characters, then three, are taken as separate fixed-width
                            // columns.
                            row = row + line.Substring(0, 6) + tab.ToString();
                            line = line.Substring(6);
                            state = "N";
                            break;
                        case "N":
                            row = row + line.Substring(0, 3) + tab.ToString();
                            line = line.Substring(3);
                            state = "O";
                            break;
                        case "O":
                            // State O moves line to the next "N" and keeps that "N". The two
                            // space-delimited pieces after it are joined into one column, and only
                            // the last lookup can stop the row.
                            if (NextChar(ref i, line, "N") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                line = line.Substring(i + 1 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab.ToString();
                            state = "P";
                            break;
                        case "P":
                            // State P drops everything before the next "T"; from the "T" to the
                            // end of the line becomes the last column. Substring(0, line.Length)
                            // returns the whole string.
                            if (NextChar(ref i, line, "T") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            line = line.Substring(i + 1 - 1);
                            line = line.Substring(0, line.Length);
                            row = row + line + "\r\n";
                            // A row reaches the output only after passing every state; failed
                            // lines are dropped with nothing written.
                            FormParameter.Default.RichTextBoxFilter.AppendText(row);
                            rowCount++;
                            state = "END";
                            break;
                        case "END":
                            // Reading past the last line throws, the empty catch swallows it, and
                            // line stays "", which ends the outer loop.
                            lineIndex++;
                            line = "";
                            try
                            {
                                line = FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex];
                            }
                            catch (Exception)
                            {
                            }
                            state = "";
                            break;
                        // Any state not listed ends the inner loop, as END does.
                        default:
                            state = "";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the tab file.
        /// </summary>
        /// <param name="FileName">Name of the file.</param>
        public static void MakeTabFile(string FileName)
        {
            // Loads the file behind OpenFileDialogTabFile into the answer box, then parses it line
            // by line into tab-separated rows in RichTextBoxFilter. It uses the same A, B, O and P
            // states as ReadAllFile, but different middle states (C1 to C3, E to I).
            Stream stream = null;
            string line = null;
            string row = "";
            int i = 0;
            string state = "A";
            int rowCount = 0;
            // A long index is valid for array access, so Lines[lineIndex] works here as it would
            // with an int.
            long lineIndex = 0;
            char tab = char.Parse("\t");
            FormParameter.Default.RichTextBoxFilter.Clear();
            try
            {
                // The dialog is not shown here; OpenFile uses the file name the dialog already
                // holds. Any failure, such as no selected or readable file, shows "Error when open
                // file" and stops.
                stream = FormParameter.Default.OpenFileDialogTabFile.OpenFile();
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error when open file");
                }
                else
                {
                    Module220Global.StationErrString = "Error when open file";
                }
                return;
            }
            // Disposing the reader also disposes the stream. The whole file replaces the answer
            // box text, so later calls to ReadAllFile or ReadLogfile parse this file as well.
            using (var reader = new StreamReader(stream))
            {
                FormDebugView.Default.RichTextBoxAnswer.Text = reader.ReadToEnd();
            }
            try
            {
                // An empty file leaves Lines with no entries, so Lines[0] throws and the
                // empty-file message is shown.
                line = FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex];
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("File is empthy");
                }
                else
                {
                    Module220Global.StationErrString = "File is empthy";
                }
                return;
            }
            while (!string.IsNullOrEmpty(line))
            {
                state = "A";
                // Acknowledgement lines are skipped here in the same way as in ReadAllFile.
                if (line.Contains("ACK") && !line.Contains("NAK"))
                {
                    lineIndex++;
                    line = lineIndex < FormDebugView.Default.RichTextBoxAnswer.Lines.Length ? FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex] : "";
                    continue;
                }
                while (!string.IsNullOrEmpty(state))
                {
                    switch (state)
                    {
                        case "A":
                            row = "";
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                // State A works as in ReadAllFile: it skips the first character
                                // and joins two space-delimited pieces into the first column.
                                row = line.Substring(1, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "B";
                            break;
                        case "B":
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 3 - 1);
                            }
                            if (NextChar(ref i, line, ">") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // Same ">" cut as ReadAllFile, but the next state is C1, so the middle
                            // of the line is split differently.
                            row = row + line.Substring(0, i + 4);
                            line = line.Substring(i + 6 - 1);
                            row = row + tab;
                            state = "C1";
                            break;
                        case "C1":
                            // The column runs up to the next "Z"; i + 1 - 1 keeps the "Z" at the
                            // front of line for state C2.
                            if (NextChar(ref i, line, "Z") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 1 - 1);
                            row = row + tab;
                            state = "C2";
                            break;
                        case "C2":
                            // The column runs from the kept "Z" up to the next "<", and the "<"
                            // stays in line for state C3.
                            if (NextChar(ref i, line, "<") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            string str = row + line.Substring(0, i - 3);
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 1 - 1);
                            row = row + tab;
                            state = "C3";
                            break;
                        case "C3":
                            // From the "<" up to and including the next ">" becomes one column.
                            if (NextChar(ref i, line, ">") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i + 1);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "D";
                            break;
                        case "D":
                            row = row + line.Substring(0, 3) + tab;
                            line = line.Substring(3);
                            state = "E";
                            break;
                        case "E":
                            // The text before "@" becomes a column, and the "@" is dropped from
                            // line; state F adds a literal "@" column back.
                            if (NextChar(ref i, line, "@") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "F";
                            break;
                        case "F":
                            // Writes "@", then the next four characters as their own column, then
                            // drops five characters, so one character after those four is skipped.
                            row = row + "@" + tab + line.Substring(0, 4) + tab;
                            line = line.Substring(5);
                            state = "G";
                            break;
                        case "G":
                            // States G to G3 each take the text before the next comma as a column
                            // and drop the comma, which gives four comma-separated columns.
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "G1";
                            break;
                        case "G1":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "G2";
                            break;
                        case "G2":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "G3";
                            break;
                        case "G3":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "G4";
                            break;
                        case "G4":
                            // G4 only checks that a space is still present; it consumes nothing,
                            // and the i it finds is not used.
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            state = "H";
                            break;
                        case "H":
                            // Four characters, then three, become fixed-width columns; a shorter
                            // line makes Substring throw.
                            row = row + line.Substring(0, 4) + tab;
                            line = line.Substring(4);
                            state = "I";
                            break;
                        case "I":
                            row = row + line.Substring(0, 3) + tab;
                            line = line.Substring(3);
                            state = "O";
                            break;
                        case "O":
                            // Unlike ReadAllFile, each of the two space-delimited pieces after the
                            // "N" is closed by its own tab, giving two columns.
                            if (NextChar(ref i, line, "N") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                line = line.Substring(i + 1 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                                row = row + tab;
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "P";
                            break;
                        case "P":
                            if (NextChar(ref i, line, "T") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // The rest of the line from the next "T" becomes the last column, and
                            // the row is written.
                            line = line.Substring(i + 1 - 1);
                            line = line.Substring(0, line.Length);
                            row = row + line + "\r\n";
                            FormParameter.Default.RichTextBoxFilter.AppendText(row);
                            rowCount++;
                            state = "END";
                            break;
                        case "END":
                            lineIndex++;
                            line = "";
                            try
                            {
                                line = FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex];
                                // Shows the current line number and pumps the message queue, so
                                // the form keeps redrawing while a large file is parsed.
                                FormParameter.Default.TextBoxLineCounter.Text = Conversions.ToString(lineIndex);
                                Application.DoEvents();
                            }
                            catch (Exception)
                            {
                            }
                            state = "";
                            break;
                        default:
                            state = "";
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Reads the logfile.
        /// </summary>
        public static void ReadLogfile()
        {
            // Parses the answer box like ReadAllFile, but also stores five numeric fields per row
            // and stops after TIMEOUT_ICT_MANAGER complete rows. With enough rows it shows min,
            // median and max for each of the five fields; with fewer rows it reports an error and
            // sets the calibration state.
            string line = null;
            string row = "";
            int i = 0;
            string state = "A";
            int sampleCount = 0;
            int lineIndex = 0;
            char tab = char.Parse("\t");
            // Each field has its own write index starting at 1, so Array_1 to Array_5 are filled
            // from slot 1 upward.
            int index1 = 1;
            int index2 = 1;
            int index3 = 1;
            int index4 = 1;
            int index5 = 1;
            // Each sorted list maps "value index" to index, so taking its keys in order gives that
            // field's samples sorted as strings.
            SortedList<string, string> sorted1 = new SortedList<string, string>();
            SortedList<string, string> sorted2 = new SortedList<string, string>();
            SortedList<string, string> sorted3 = new SortedList<string, string>();
            SortedList<string, string> sorted4 = new SortedList<string, string>();
            SortedList<string, string> sorted5 = new SortedList<string, string>();
            string median = "";
            string max = "";
            string min = "";
            // Counts failed Add calls instead of letting one stop the parse.
            int duplicateCount = 0;
            FormParameter.Default.RichTextBoxFilter.Clear();
            ClearArray_1();
            // Unlike the other two parsers, this read is not guarded: an empty answer box makes
            // Lines[0] throw out of the method.
            line = FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex];
            while (!string.IsNullOrEmpty(line))
            {
                state = "A";
                if (line.Contains("ACK") && !line.Contains("NAK"))
                {
                    lineIndex++;
                    line = lineIndex < FormDebugView.Default.RichTextBoxAnswer.Lines.Length ? FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex] : "";
                    continue;
                }
                while (!string.IsNullOrEmpty(state))
                {
                    switch (state)
                    {
                        // States A to D and the skip rules match ReadAllFile; the extra work is in
                        // states E, G, I, K and M, which also record their field.
                        case "A":
                            row = "";
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = line.Substring(1, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "B";
                            break;
                        case "B":
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 3 - 1);
                            }
                            if (NextChar(ref i, line, ">") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i + 4);
                            line = line.Substring(i + 6 - 1);
                            row = row + tab;
                            state = "C";
                            break;
                        case "C":
                            if (NextChar(ref i, line, ">") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i + 1);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "D";
                            break;
                        case "D":
                            row = row + line.Substring(0, 3) + tab;
                            line = line.Substring(3);
                            state = "E";
                            break;
                        case "E":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // The text before the comma is both stored as a sample of the first
                            // field and written to the row.
                            Array_1[index1] = line.Substring(0, i);
                            try
                            {
                                // A key such as "001234 7" joins the value and its index, so equal
                                // values stay as separate entries. A failed Add only increases
                                // duplicateCount.
                                sorted1.Add(Array_1[index1] + " " + Conversions.ToString(index1), Conversions.ToString(index1));
                            }
                            catch (Exception)
                            {
                                duplicateCount++;
                            }
                            // The index grows as soon as this field is parsed, even if the row
                            // later fails, so the arrays and lists can hold fields from lines that
                            // never reach the output.
                            index1++;
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "F";
                            break;
                        case "F":
                            row = row + line.Substring(0, 2) + tab;
                            line = line.Substring(2);
                            state = "G";
                            break;
                        case "G":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // Second field: the comma-terminated text after the two-character
                            // column from state F.
                            Array_2[index2] = line.Substring(0, i);
                            try
                            {
                                sorted2.Add(Array_2[index2] + " " + Conversions.ToString(index2), Conversions.ToString(index2));
                            }
                            catch (Exception)
                            {
                                duplicateCount++;
                            }
                            index2++;
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "H";
                            break;
                        case "H":
                            row = row + line.Substring(0, 2) + tab;
                            line = line.Substring(2);
                            state = "I";
                            break;
                        case "I":
                            if (NextChar(ref i, line, "@") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // Third field: the text before "@"; the "@" stays in line and becomes
                            // state J's column.
                            Array_3[index3] = line.Substring(0, i);
                            try
                            {
                                sorted3.Add(Array_3[index3] + " " + Conversions.ToString(index3), Conversions.ToString(index3));
                            }
                            catch (Exception)
                            {
                                duplicateCount++;
                            }
                            index3++;
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 1 - 1);
                            row = row + tab;
                            state = "J";
                            break;
                        case "J":
                            row = row + line.Substring(0, 1) + tab;
                            line = line.Substring(1);
                            state = "K";
                            break;
                        case "K":
                            if (NextChar(ref i, line, ",") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            // Fourth field: the text up to the comma, which stays in line for
                            // state L.
                            Array_4[index4] = line.Substring(0, i);
                            try
                            {
                                sorted4.Add(Array_4[index4] + " " + Conversions.ToString(index4), Conversions.ToString(index4));
                            }
                            catch (Exception)
                            {
                                duplicateCount++;
                            }
                            index4++;
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 1 - 1);
                            row = row + tab;
                            state = "L";
                            break;
                        case "L":
                            row = row + line.Substring(0, 1) + tab;
                            line = line.Substring(1);
                            state = "M";
                            break;
                        case "M":
                            // Fifth field: a fixed four characters. Line then drops five
                            // characters, so one extra character after the field is skipped, which
                            // differs from ReadAllFile's six-character state M.
                            Array_5[index5] = line.Substring(0, 4);
                            try
                            {
                                sorted5.Add(Array_5[index5] + " " + Conversions.ToString(index5), Conversions.ToString(index5));
                            }
                            catch (Exception)
                            {
                                duplicateCount++;
                            }
                            index5++;
                            row = row + line.Substring(0, 4) + tab;
                            line = line.Substring(5);
                            state = "N";
                            break;
                        case "N":
                            row = row + line.Substring(0, 3) + tab;
                            line = line.Substring(3);
                            state = "O";
                            break;
                        case "O":
                            if (NextChar(ref i, line, "N") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                line = line.Substring(i + 1 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                            }
                            else
                            {
                                row = row + line.Substring(0, i);
                                line = line.Substring(i + 2 - 1);
                            }
                            if (NextChar(ref i, line, " ") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            row = row + line.Substring(0, i);
                            line = line.Substring(i + 2 - 1);
                            row = row + tab;
                            state = "P";
                            break;
                        case "P":
                            if (NextChar(ref i, line, "T") == false)
                            {
                                row = "";
                                state = "END";
                                break;
                            }
                            line = line.Substring(i + 1 - 1);
                            line = line.Substring(0, line.Length);
                            row = row + line + "\r\n";
                            FormParameter.Default.RichTextBoxFilter.AppendText(row);
                            sampleCount++;
                            state = "END";
                            // Once sampleCount reaches TIMEOUT_ICT_MANAGER, both state and line
                            // are cleared, which ends both loops, so any later lines are not read.
                            if (sampleCount < TIMEOUT_ICT_MANAGER)
                            {
                                break;
                            }
                            state = "";
                            line = "";
                            break;
                        case "END":
                            line = "";
                            lineIndex++;
                            try
                            {
                                line = FormDebugView.Default.RichTextBoxAnswer.Lines[lineIndex];
                            }
                            catch (Exception)
                            {
                            }
                            state = "";
                            break;
                        default:
                            state = "";
                            break;
                    }
                }
            }

            // Fewer complete rows than TIMEOUT_ICT_MANAGER means no statistics are computed.
            if (sampleCount < TIMEOUT_ICT_MANAGER)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("There is insufficientlely samples in file Samples = " + sampleCount);
                    // In manual mode, only IPMCalibrationMode records the failure, next to the
                    // message box.
                    IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                }
                else
                {
                    // In automatic mode, the stop-calibration handler is called directly with null
                    // sender and arguments, then the error text and the manager status are set.
                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                    Module220Global.StationErrString = "There is insufficientlely samples in file Samples = " + sampleCount;
                    StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                }
            }
            else
            {
                index1 = 1;
                string medianRaw;
                // Keys are walked in sorted order: the first is taken as min, the 50th as median
                // and the TIMEOUT_ICT_MANAGER-th as max. Keys sort by string comparison, not by
                // numeric value.
                foreach (string key in sorted1.Keys)
                {
                    if (index1 == 1)
                    {
                        // Only the first six characters of a key are used, which cuts off the "
                        // index" suffix for six-character values; a key shorter than six
                        // characters makes Substring throw.
                        min = key.Substring(0, 6);
                    }
                    if (index1 == 50)
                    {
                        median = key.Substring(0, 6);
                    }
                    if (index1 == TIMEOUT_ICT_MANAGER)
                    {
                        max = key.Substring(0, 6);
                    }
                    index1++;
                }
                // min, median and max are not reset between fields, so a position the list does
                // not reach keeps the text from the previous field.
                FormParameter.Default.TextBoxMin_C1.Text = min;
                FormParameter.Default.TextBoxMedian_C1.Text = median;
                FormParameter.Default.TextBoxMax_C1.Text = max;
                index1 = 1;
                MedianCounter_C1 = 0;
                // MedianCounter_C1 counts how many samples share the median's first six
                // characters: for example, three keys starting "001234" give 3.
                foreach (string key in sorted1.Keys)
                {
                    if (median == key.Substring(0, 6))
                    {
                        MedianCounter_C1++;
                    }
                    index1++;
                }
                index2 = 1;
                // The second field goes through the same min/median/max pass and median count,
                // written to the C2 text boxes and MedianCounter_C2.
                foreach (string key in sorted2.Keys)
                {
                    if (index2 == 1)
                    {
                        min = key.Substring(0, 6);
                    }
                    if (index2 == 50)
                    {
                        median = key.Substring(0, 6);
                    }
                    if (index2 == TIMEOUT_ICT_MANAGER)
                    {
                        max = key.Substring(0, 6);
                    }
                    index2++;
                }
                FormParameter.Default.TextBoxMin_C2.Text = min;
                FormParameter.Default.TextBoxMedian_C2.Text = median;
                FormParameter.Default.TextBoxMax_C2.Text = max;
                index2 = 1;
                MedianCounter_C2 = 0;
                foreach (string key in sorted2.Keys)
                {
                    if (median == key.Substring(0, 6))
                    {
                        MedianCounter_C2++;
                    }
                    index2++;
                }
                index3 = 1;
                // The third field repeats the same pass for the C3 boxes and MedianCounter_C3.
                foreach (string key in sorted3.Keys)
                {
                    if (index3 == 1)
                    {
                        min = key.Substring(0, 6);
                    }
                    if (index3 == 50)
                    {
                        median = key.Substring(0, 6);
                    }
                    if (index3 == TIMEOUT_ICT_MANAGER)
                    {
                        max = key.Substring(0, 6);
                    }
                    index3++;
                }
                FormParameter.Default.TextBoxMin_C3.Text = min;
                FormParameter.Default.TextBoxMedian_C3.Text = median;
                FormParameter.Default.TextBoxMax_C3.Text = max;
                index3 = 1;
                MedianCounter_C3 = 0;
                foreach (string key in sorted3.Keys)
                {
                    if (median == key.Substring(0, 6))
                    {
                        MedianCounter_C3++;
                    }
                    index3++;
                }
                // medianRaw keeps the unconverted median text for field four, because median
                // itself is replaced by its formatted value.
                medianRaw = "";
                index4 = 1;
                foreach (string key in sorted4.Keys)
                {
                    if (index4 == 1)
                    {
                        min = key.Substring(0, 4);
                        // The four characters are read as hex, 27315 is subtracted, and the result
                        // is divided by TIMEOUT_ICT_MANAGER as a decimal and formatted with two
                        // decimals. For example, "7530" is 30000, which gives 2685 before the
                        // division. Text that is not hex makes int.Parse throw.
                        min = Microsoft.VisualBasic.Strings.Format((int.Parse(min, System.Globalization.NumberStyles.HexNumber) - 27315) / (decimal)TIMEOUT_ICT_MANAGER, "#0.00");
                    }
                    if (index4 == 50)
                    {
                        median = key.Substring(0, 4);
                        medianRaw = median;
                        median = Microsoft.VisualBasic.Strings.Format((int.Parse(median, System.Globalization.NumberStyles.HexNumber) - 27315) / (decimal)TIMEOUT_ICT_MANAGER, "#0.00");
                        // PlintTemp receives the formatted median of field four.
                        PlintTemp = median;
                    }
                    if (index4 == TIMEOUT_ICT_MANAGER)
                    {
                        max = key.Substring(0, 4);
                        max = Microsoft.VisualBasic.Strings.Format((int.Parse(max, System.Globalization.NumberStyles.HexNumber) - 27315) / (decimal)TIMEOUT_ICT_MANAGER, "#0.00");
                    }
                    index4++;
                }
                FormParameter.Default.TextBoxMin_C4.Text = min;
                FormParameter.Default.TextBoxMedian_C4.Text = median;
                FormParameter.Default.TextBoxMax_C4.Text = max;
                index4 = 1;
                MedianCounter_C4 = 0;
                foreach (string key in sorted4.Keys)
                {
                    // Matching uses the raw four hex characters, so samples are counted by their
                    // stored text, not by the converted value.
                    if (medianRaw == key.Substring(0, 4))
                    {
                        MedianCounter_C4++;
                    }
                    index4++;
                }
                index5 = 1;
                // The fifth field is shown as raw four-character text, with no conversion and no
                // median count.
                foreach (string key in sorted5.Keys)
                {
                    if (index5 == 1)
                    {
                        min = key.Substring(0, 4);
                    }
                    if (index5 == 50)
                    {
                        median = key.Substring(0, 4);
                    }
                    if (index5 == TIMEOUT_ICT_MANAGER)
                    {
                        max = key.Substring(0, 4);
                    }
                    index5++;
                }
                FormParameter.Default.TextBoxMin_C5.Text = min;
                FormParameter.Default.TextBoxMedian_C5.Text = median;
                FormParameter.Default.TextBoxMax_C5.Text = max;
            }
            sorted1 = null;
            sorted2 = null;
            sorted3 = null;
            sorted4 = null;
            sorted5 = null;
        }
    }
}
