using System;

namespace ZoomLa.Common
{
    public static class DataConverter
    {
        /// <summary>
        /// The whole number in input, or 0 when it holds none.
        /// </summary>
        public static int CLng(object input)
        {
            int result;
            int.TryParse(Convert.ToString(input), out result);
            return result;
        }

        /// <summary>
        /// The date in input, or DateTime.MinValue when it holds none.
        /// </summary>
        public static DateTime CDate(object input)
        {
            if (input is DateTime)
            {
                return (DateTime)input;
            }
            DateTime result;
            DateTime.TryParse(Convert.ToString(input), out result);
            return result;
        }
    }
}
