/*
 * Replaces an exact PLA404 segment of an underscore-separated table name with its shorter table
 * form.
 */
using System;
using System.Linq;

namespace PMS
{
    public static class StringExtensions
    {
        public static string ShortenTableName(this string tableName)
        {
            if (!tableName.StartsWith(TYPE_DEVICE.PLA404.ToString()) && !tableName.Contains("_" + TYPE_DEVICE.PLA404.ToString() + "_")) return tableName;
            string[] split = tableName.Split('_');
            int index = split.ToList().IndexOf(TYPE_DEVICE.PLA404.ToString());
            // Only the first exact segment is replaced; PLA404A_X passes the test above but has no
            // such segment, so it is returned unchanged.
            if (index < 0) return tableName;
            split[index] = TYPE_DEVICE.PLA404.ToTableString();
            return String.Join("_", split);
        }
    }
}
