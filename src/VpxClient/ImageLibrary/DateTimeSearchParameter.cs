/*
 * Turns a date criterion into a URL-encoded query fragment by converting the date's local day into
 * a millisecond range counted from SerializationConsts.INITIAL_DATE, and letting the operator
 * choose which bounds appear.
 */
using System;
using System.Web;

namespace VpxClient.ImageLibrary {
   public class DateTimeSearchParameter : SearchParameter {
    public DateTime value;

    /// <summary>
    /// Defaults to the current moment, but only its date part reaches the query.
    /// </summary>
    public DateTimeSearchParameter() {
       value = DateTime.Now;
    }

    public DateTimeSearchParameter(SearchField field, SearchOperator operation, DateTime value)
       : base(field, operation) {
       this.value = value;
    }

    /// <summary>
    /// On yields both bounds joined by an encoded semicolon, Before compares against the day's
    /// start and After against its end; any other operator, or an exception during conversion,
    /// returns null.
    /// </summary>
    public override string ToXQueryString() {
       String req = null;
       try {
          double value1, value2;
          ConvertDateToMilliseconds(value, out value1, out value2);

          switch (this.operation) {
             case SearchOperator.On:
                req = HttpUtility.UrlEncode(String.Format("{0}>={1}", field, value1.ToString()));
                req += HttpUtility.UrlEncode(";");
                req += HttpUtility.UrlEncode(String.Format("{0}<={1}", field, value2.ToString()));
                break;
             case SearchOperator.Before:
                req = HttpUtility.UrlEncode(String.Format("{0}<={1}", field, value1.ToString()));
                break;
             case SearchOperator.After:
                req = HttpUtility.UrlEncode(String.Format("{0}>={1}", field, value2.ToString()));
                break;
          }
       }catch {
          VpxDebug.Assert(false); // Date is incorrectly formatted.
       }
       return req;
    }

    private void ConvertDateToMilliseconds(DateTime value, out double millisecondsFrom, out double millisecondsTo) {
       VpxDebug.Assert(true); // Value is valid date
       // The time of day is dropped, and each bound is built as local time then converted to UTC,
       // so the span follows the machine's time zone.
       DateTime date = (new DateTime(value.Year, value.Month, value.Day, 0, 0, 0, 0, DateTimeKind.Local)).ToUniversalTime();
       TimeSpan elapsedTime = date - SerializationConsts.INITIAL_DATE;
       millisecondsFrom = elapsedTime.TotalMilliseconds;
       date = (new DateTime(value.Year, value.Month, value.Day, 23, 59, 59, 999, DateTimeKind.Local)).ToUniversalTime();
       elapsedTime = date - SerializationConsts.INITIAL_DATE;
       millisecondsTo = elapsedTime.TotalMilliseconds;
    }
   }
}
