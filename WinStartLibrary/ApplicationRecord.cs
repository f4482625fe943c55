using System.Collections.Generic;

namespace WinStartLibrary
{
    /// <summary>
    /// A typical application (pump, fan, ...) with its name in each application culture and its
    /// start time, start current and stop time for four motor current bands.
    /// </summary>
    public class ApplicationRecord
    {
        public const int APP_VALUES_60A = 0;
        public const int APP_VALUES_60_199A = 1;
        public const int APP_VALUES_200_584A = 2;
        public const int APP_VALUES_584A = 3;

        public List<string> NameTranslations = new List<string>();
        public int[] StartTimeValues;
        public int[] StartCurrentValues;
        /// <summary>-1 where the application sets no stop time.</summary>
        public int[] StopTimeValues;
    }
}
