/*
 * Pairs a token description with the value entered for it. Both are fixed at construction.
 */
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Common;
namespace EvteTo.SearchControls.Results.Impl
{
   internal class TokenCriterionImpl : TokenCriterion
   {
      #region TokenCriterion Members

      private readonly SearchPropertyTokenInfo mToken;
      public SearchPropertyTokenInfo Token
      {
         get
         {
            return mToken;
         }
      }

      /// <summary>
      /// The value is stored untyped, with no conversion or check.
      /// </summary>
      private readonly object mValue;
      public object Value
      {
         get
         {
            return mValue;
         }
      }

      #endregion

      public TokenCriterionImpl(SearchPropertyTokenInfo token, object value)
      {
         mToken = token;
         mValue = value;
      }
   }

}
