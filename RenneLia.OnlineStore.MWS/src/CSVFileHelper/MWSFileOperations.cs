/*
 * Reads marketplace report CSV files into entity lists. The Amazon B2B and B2C files go straight
 * through a FileHelpers engine, while the Flipkart and Meesho files go through
 * GetCsvFileContentByHeader. That method matches each header cell to a property by its
 * GetColumnKey form, then fills one new entity per data row using ConvertValue. Meesho records are
 * then given an IGST flag and a date string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using FileHelpers;
using Microsoft.VisualBasic.FileIO;
using RenneLia.OnlineStore.MWS.SqlHelper;
using RenneLia.OnlineStore.SqlHelper;

namespace RenneLia.OnlineStore.MWS.CSVFileHelper
{
    /// <summary>
    /// Reads the marketplaces' report files. The Amazon tax reports are read through the FileHelpers
    /// attributes of their entities (columns in property order, first line skipped); the Flipkart
    /// and Meesho reports by their header line, each column going to the property of the same name
    /// (case, spaces, underscores and other punctuation ignored).
    /// </summary>
    public class MWSFileOperations
    {
        public List<MWSOrderB2BEntity> GetB2BcsvFileContent(string filePath)
        {
            return new FileHelperEngine<MWSOrderB2BEntity>().ReadFileAsList(filePath);
        }

        public List<MWSOrderB2CEntity> GetB2CcsvFileContent(string filePath)
        {
            return new FileHelperEngine<MWSOrderB2CEntity>().ReadFileAsList(filePath);
        }

        public List<FlipkartOrderB2CEntity> GetFlipkartcsvFileContent(string filePath)
        {
            return GetCsvFileContentByHeader<FlipkartOrderB2CEntity>(filePath);
        }

        public List<MeeshoOrderB2CEntity> GetMeeshocsvFileContent(string filePath)
        {
            List<MeeshoOrderB2CEntity> records = GetCsvFileContentByHeader<MeeshoOrderB2CEntity>(filePath);
            foreach (MeeshoOrderB2CEntity record in records)
            {
                // IGST applies when the goods leave the supplier's state.
                record.IsIGST = string.Compare(record.SupplierState, record.ResellerState, true) != 0;
                // The date string is filled from the parsed OrderDate only when the report left it
                // blank; the format is a two-digit day, a short month name and a four-digit year,
                // joined by hyphens.
                if (string.IsNullOrEmpty(record.OrderDateStr))
                {
                    record.OrderDateStr = record.OrderDate.ToString("dd-MMM-yyyy");
                }
            }
            return records;
        }

        /// <summary>
        /// Blank cells keep the property's default; a cell that does not convert to the property's
        /// type throws a FormatException naming the line and column.
        /// </summary>
        private static List<T> GetCsvFileContentByHeader<T>(string filePath) where T : new()
        {
            List<T> records = new List<T>();
            using (TextFieldParser parser = new TextFieldParser(filePath, Encoding.UTF8))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                // An empty file returns an empty list before any header is read.
                if (parser.EndOfData)
                {
                    return records;
                }
                // Two properties whose names reduce to the same key would make ToDictionary throw
                // an ArgumentException.
                Dictionary<string, PropertyInfo> properties = typeof(T).GetProperties().ToDictionary(p => GetColumnKey(p.Name));
                // Each entry lines up by position with a header cell; a header with no matching
                // property becomes null, and its column is skipped in every row.
                PropertyInfo[] columns = parser.ReadFields().Select(h => properties.ContainsKey(GetColumnKey(h)) ? properties[GetColumnKey(h)] : null).ToArray();
                while (!parser.EndOfData)
                {
                    // This is read before ReadFields so the error message points at this record's
                    // line rather than the next one.
                    long lineNumber = parser.LineNumber;
                    string[] fields = parser.ReadFields();
                    if (fields.All(string.IsNullOrWhiteSpace))
                    {
                        continue;
                    }
                    T record = new T();
                    // A short row leaves its remaining properties at their defaults, and cells
                    // past the last header are ignored.
                    for (int i = 0; i < fields.Length && i < columns.Length; i++)
                    {
                        if (columns[i] == null || string.IsNullOrWhiteSpace(fields[i]))
                        {
                            continue;
                        }
                        try
                        {
                            columns[i].SetValue(record, ConvertValue(fields[i].Trim(), columns[i].PropertyType));
                        }
                        catch (FormatException)
                        {
                            // Only FormatException is rewrapped; any other exception from the
                            // conversion or the setter propagates unchanged.
                            throw new FormatException(string.Format("Line {0}: '{1}' is not a valid {2}.", lineNumber, fields[i], columns[i].Name));
                        }
                    }
                    records.Add(record);
                }
            }
            return records;
        }

        private static object ConvertValue(string value, Type type)
        {
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            }
            if (type == typeof(decimal))
            {
                // The percent sign is removed and NumberStyles.Any allows thousands separators, so
                // "18%" gives 18 and "1,234.50" gives 1234.50.
                return decimal.Parse(value.TrimEnd('%'), NumberStyles.Any, CultureInfo.InvariantCulture);
            }
            if (type == typeof(bool))
            {
                // "1", "true" and "yes" in any case give true; any other text gives false, so this
                // branch never throws.
                return value == "1" || string.Compare(value, "true", true) == 0 || string.Compare(value, "yes", true) == 0;
            }
            // Any other type gets the trimmed text unchanged.
            return value;
        }

        private static string GetColumnKey(string name)
        {
            // Letters and digits are kept and lower-cased, so "Order_Id" and "order id" both
            // become "orderid".
            return new string(name.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
        }
    }
}
