/*
 * Holds one log entry's type and place. When created, it stamps itself with the current local date
 * as day/month/year text.
 */
using System;

namespace Numerology.Model
{
    public class LogModel
    {

        public String LogType { get; set; }
        public String LogPlace { get; set; }
        /// <summary>
        /// The / in the format is the current culture's date separator, so the text can vary by
        /// culture.
        /// </summary>
        public String LogDate { get; set; } = DateTime.Now.ToString("dd/MM/yyyy");

     


        public LogModel(String type,String place)
        {
            LogType = type;
            LogPlace = place;
        }
    }
}
