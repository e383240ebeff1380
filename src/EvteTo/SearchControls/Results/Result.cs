/*
 * Gives the whole program one shared ResultFactory, created by Utils.CreateResultFactory when the
 * class is first initialized.
 */
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Results.Impl;

namespace EvteTo.SearchControls.Results
{
   public static class Result
   {
      private static readonly ResultFactory _factory =
         Utils.CreateResultFactory();

      public static ResultFactory Factory
      {
         get
         {
            return _factory;
         }
      }
   }
}
