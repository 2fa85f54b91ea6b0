/*
 * An event: the shared activity fields plus its web page, its dates as "yyyy-MM-dd" text that the
 * Android views reformat, its canton, and its parsed start and end times.
 */
using System;

namespace BridaVo.vo
{
    public class EventVO : ActivityVO
    {
        public string Url { get; set; }
        public string Date { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Canton { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }
}
