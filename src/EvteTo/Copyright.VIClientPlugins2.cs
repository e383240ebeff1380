/*
 * Holds a single internal string constant named END_DATE.
 */
using System;

namespace EvteTo
{
   internal class Copyright
   {
      public const String END_DATE = "2010";
   }
}
