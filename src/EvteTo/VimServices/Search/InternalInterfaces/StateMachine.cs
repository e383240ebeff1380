using System.Collections.Generic;
using EvteTo.VimServices.Search.Impl;

namespace EvteTo.VimServices.Search.InternalInterfaces
{
   /// <summary>
   /// Internal interface implemented by state machine, implementing certain language lexycal analyzer.
   /// </summary>
   internal interface StateMachine
   {
      /// <summary>
      /// States this machine may be in.
      /// </summary>
      IDictionary<TokenType, State> States { get; }

      /// <summary>
      /// Moves this machine to a new state.
      /// </summary>
      void TransitionTo(State state);
   }
}
