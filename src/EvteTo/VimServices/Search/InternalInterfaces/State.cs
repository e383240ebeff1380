using System;

namespace EvteTo.VimServices.Search.InternalInterfaces
{
   /// <summary>
   /// Internal interface decribing a state in a state machine.
   /// </summary>
   internal interface State
   {
      /// <summary>
      /// Raised when the machine moves into or out of this state.
      /// </summary>
      event EventHandler<System.EventArgs> OnEnterState;
      event EventHandler<System.EventArgs> OnExitState;

      /// <summary>
      /// Token that this state conveys after the machine transition having entered and leave this state.
      /// </summary>
      Token Token { get; }


      /// <summary>
      /// Instructs this state instance that next input symbol fed into the machine, has been fed.
      /// </summary>
      void ReadSymbol(string text, int currentIndex);


      /// <summary>
      /// Called upon entering into this state by state machine.
      /// </summary>
      void Enter();

      /// <summary>
      /// Called upon leaving this state by state machine.
      /// </summary>
      void Exit();
   }
}
