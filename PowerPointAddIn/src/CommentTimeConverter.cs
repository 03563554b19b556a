using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointAddIn
{
    /// <summary>
	/// Modern comments, which are available only in the Microsoft 365 subscription (Rolling) release of PowerPoint,
    /// are UTC DateTimes.
    /// Legacy comments, which are available in all versions of PowerPoint, are based on the local time.
	/// 
    /// Comment.TimeZoneBias returns the base time zone used in the conversion, that is, the time zone in minutes 
    /// when the document as saved.   We need to convert the reported date/time to UTC.
    /// 
	/// For modern comments, reading Comment.TimeZoneBias fails, so the current local offset from UTC is used instead.
    /// </summary>
    class CommentTimeConverter
    {
        private bool modernComments;
        
        /// <summary>
        /// Works out the comment time in UTC. Once one comment shows the modern-comment error,
        /// later calls skip TimeZoneBias.
        /// </summary>
        public DateTime GetDateTime(Microsoft.Office.Interop.PowerPoint.Comment ppComment)
        {
            int bias = 0;
            if (!modernComments)
            {
                try
                {
                    bias = ppComment.TimeZoneBias;
                }
                catch (COMException e) when (unchecked((int)0x80048240) == e.HResult)
                {
                    modernComments = true;
                }
            }
            DateTime commentTime = ppComment.DateTime;

            // Modern comments need the offset from GMT
            if (modernComments)
            {
                // Uses the offset in effect now, not the one at the time of the comment, so times
                // across a daylight-saving change can be an hour out. UTC+2 gives bias -120.
                bias = -(int)DateTimeOffset.Now.Offset.TotalMinutes;
            }

            // bias is minutes to add, so 10:00 with bias -120 becomes 08:00 UTC.
            return DateTime.SpecifyKind(commentTime.AddMinutes(bias), DateTimeKind.Utc);
        }
    }
}
