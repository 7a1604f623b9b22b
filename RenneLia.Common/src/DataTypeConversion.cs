/*
 * Stateless conversion helpers: positional date parsing, image and byte-array round trips,
 * quantity arithmetic on "paid+free" deal text, and truncation and character scrubbing of product
 * names.
 */
using System;
using System.Drawing;
using System.IO; // for MemoryStream

namespace RenneLia.Common
{
    public class DataTypeConversion
    {
        /// <summary>
        /// Public, static and writable, so a change by any caller applies to the whole process.
        /// </summary>
        public static int MaxAccountNameength_For_Chart = 15;
        /// <summary>
        /// Takes day, month and year from the positions they hold in the uppercased format. With
        /// the default format, "25-12-2023" gives day 25 at index 0, month 12 at index 3 and year
        /// 2023 at index 6. Any failure, including a non-numeric month or an impossible date, falls
        /// back to DateTime.Parse under the current culture. That call's own exception propagates.
        /// </summary>
        public static DateTime? ConvertStringToDate(string date, string dateFormat)
        {
            DateTime? dt = null;
            try
            {
                if (string.IsNullOrEmpty(dateFormat)) { dateFormat = "dd-MM-yyyy"; }
                dateFormat = dateFormat.ToUpper();

                var index = dateFormat.IndexOf("DD");
                var daystr = date.Substring(index, 2);
                var day = Convert.ToInt16(daystr);

                index = dateFormat.IndexOf("YYYY");
                var yearstr = date.Substring(index, 4);
                var year = Convert.ToInt16(yearstr);

                var month = 0;
                if (dateFormat.Contains("MMM"))
                {
                    index = dateFormat.IndexOf("MMM");
                    month = Convert.ToInt16(date.Substring(index, 3));
                }
                else
                {
                    index = dateFormat.IndexOf("MM");
                    month = Convert.ToInt16(date.Substring(index, 2));
                }

                var resultDate = new DateTime(year, month, day);
                dt = resultDate;
            }
            catch
            {
                dt = DateTime.Parse(date);
            }

            return dt;
        }

        /// <summary>
        /// Saves in the image's own RawFormat, so the bytes keep the source encoding.
        /// </summary>
        public static byte[] ImageToByteArray(Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                imageIn.Save(ms, imageIn.RawFormat);
                return ms.ToArray();
            }
        }

        public static Bitmap ByteArrayToImage(byte[] blob)
        {
            Bitmap bm = default(Bitmap);

            // The stream is left open: GDI+ reads a Bitmap's source stream for as long as the
            // Bitmap is in use.
            var mStream = new MemoryStream();
            {
                byte[] pData = blob;
                mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
                bm = new Bitmap(mStream, true);
            }
            return bm;
        }

        public static string ReplaceUnderScoreWithSpace(string inputStringWithUnderscore)
        {
            return inputStringWithUnderscore.Replace("_", " ");
        }

        /// <summary>
        /// For "10+2" and quantity 24, paid is 10 and the substring "+2" parses as 2. Then 24 / 12
        /// * 2 = 4 free units are removed, returning 20. Text without '+' leaves the quantity
        /// unchanged, and a deal summing to zero returns 0.
        /// </summary>
        public static decimal QuantityWithoutDeal(decimal quantity, string deal)
        {
            if (!string.IsNullOrEmpty(deal) && deal.Contains("+"))
            {
                var paid = decimal.Zero;
                var free = decimal.Zero;

                var index = deal.IndexOf("+");
                paid = decimal.Parse(deal.Substring(0, index));

                index = deal.IndexOf("+");
                free = decimal.Parse(deal.Substring(index, deal.Length - index));

                var dealQuantity = (free + paid) != decimal.Zero ? quantity / (free + paid) * free : quantity;
                quantity = quantity - dealQuantity;
            }

            return quantity;
        }

        public static decimal FreeQuantityOnly(string dealText)
        {
            var free = decimal.Zero;

            // Only a plain number counts as free quantity; deal text with '+' or unparseable text
            // gives 0.
            if (!string.IsNullOrEmpty(dealText) && (!dealText.Contains("+")))
            {
                decimal.TryParse(dealText.Trim(), out free);
            }

            return free;
        }

        public static string TrimText(string text, int maxLenght)
        {
            var returnText = text;
            if (text.Length > maxLenght)
            {
                returnText = text.Substring(0, maxLenght);
            }

            return returnText;
        }

        public static string GetValidProductName(string inputStringWithUnderscore)
        {
            // Over 24 characters, keeps the first 9 characters, then 5 starting 15 from the end,
            // then 9 starting 10 from the end. This drops the middle and the last character; for
            // length 30 it keeps indexes 0–8, 15–19 and 20–28.
            if (inputStringWithUnderscore.Length > 24)
            {
                inputStringWithUnderscore = 
                    inputStringWithUnderscore.Substring(0, 9) + " " +
                    inputStringWithUnderscore.Substring(inputStringWithUnderscore.Length - 15, 5) + " " +
                    inputStringWithUnderscore.Substring(inputStringWithUnderscore.Length - 10, 9);
            }
            // Scrubbing runs after shortening, so the result can be under 25 characters.
            inputStringWithUnderscore = inputStringWithUnderscore.Replace("/", string.Empty)
                .Replace("_", " ").Replace("\"", string.Empty).Replace("'", string.Empty).Replace("\\", string.Empty)
                .Replace("~", string.Empty).Replace("#", string.Empty).Replace("@", " ")
                .Replace(",", string.Empty).Replace("(", " ").Replace(")", " ").Replace("&", " ");
            return inputStringWithUnderscore;
        }
    }
}
