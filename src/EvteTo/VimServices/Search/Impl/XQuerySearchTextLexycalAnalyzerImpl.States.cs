/*
 * Implements the states of the lexer that splits search text into regular and quoted tokens. The
 * analyzer feeds characters one at a time to the active state, and each state decides when to hand
 * control to another through the shared state machine. A state's buffered text becomes a token
 * when the state exits and raises OnExitState. Because Enter clears the buffer, the exit must
 * happen before any re-entry. A quote starts a quoted run only when another quote appears later in
 * the text; an unmatched quote just ends the current regular token.
 */
#region

using System;
using System.Text;
using EvteTo.VimServices.Search.InternalInterfaces;

#endregion

namespace EvteTo.VimServices.Search.Impl
{
    //
    // State pattern implementation
    //

    #region Nested types

    internal abstract class BaseState : State
    {
        #region Instance implementation

        /// <summary>
        /// IndexOf returns -1 when no quote follows, and any hit is at least index + 1, so
        /// comparing the result with index tells whether a closing quote exists. At the last index
        /// the search starts at the string's length, which IndexOf accepts and reports as not
        /// found.
        /// </summary>
        protected static bool ContainsQuoteAfter(string text, int index)
        {
            return text.IndexOf(QUOTE, index + 1) > index;
        }

        #endregion

        #region Instance state

        protected static readonly char QUOTE = '"';
        private readonly StateMachine _stateMachine;

        #endregion

        #region State members

        public event EventHandler<EventArgs> OnEnterState;

        public event EventHandler<EventArgs> OnExitState;

        #endregion

        #region Construction

        public BaseState(StateMachine stateMachine)
        {
            _stateMachine = stateMachine;
        }

        #endregion

        #region State members

        protected StateMachine StateMachine
        {
            get { return _stateMachine; }
        }

        public abstract void ReadSymbol(string text, int currentIndex);

        /// <summary>
        /// Returns a new token built from the state's current buffer on each read. The base and
        /// initial states have no text and return null, which the analyzer skips.
        /// </summary>
        public virtual Token Token
        {
            get { return null; }
        }

        public virtual void Enter()
        {
            if (OnEnterState != null)
                OnEnterState(this, EventArgs.Empty);
        }

        public virtual void Exit()
        {
            if (OnExitState != null)
                OnExitState(this, EventArgs.Empty);
        }

        #endregion
    }

    internal class RegularState : BaseState
    {
        #region Construction

        public RegularState(StateMachine stateMachine) : base(stateMachine)
        {
        }

        #endregion

        #region State members

        /// <summary>
        /// Trims whitespace first and then quotes, so a buffer of "abc " becomes "abc". A buffer
        /// holding only whitespace becomes an empty token, which the analyzer discards.
        /// </summary>
        public override Token Token
        {
            get { return new RegularSearchToken(_text.ToString().Trim().Trim(QUOTE)); }
        }

        /// <summary>
        /// Every character is buffered before deciding what to do. A quote with a later match
        /// switches to the quoted state, and that quote is trimmed off the token emitted on exit.
        /// Whitespace or an unmatched quote re-enters this same state, which emits the buffered
        /// word and clears the buffer. For example, ab cd emits ab at the space and cd when the run
        /// ends.
        /// </summary>
        public override void ReadSymbol(string text, int currentIndex)
        {
            {
                char currentChar = text[currentIndex];

                _text.Append(currentChar);

                bool containsQuoteAfter = ContainsQuoteAfter(text, currentIndex);
                if (currentChar == QUOTE && containsQuoteAfter)
                {
                    StateMachine.TransitionTo(StateMachine.States[TokenType.Quoted]);
                    return;
                }

                if (char.IsWhiteSpace(currentChar) || currentChar == QUOTE)
                {
                    StateMachine.TransitionTo(this);
                }
            }
        }

        public override void Enter()
        {
            _text.Length = 0;
            base.Enter();
        }

        #endregion

        #region Instance state

        private readonly StringBuilder _text = new StringBuilder();

        #endregion
    }

    internal class InitialState : BaseState
    {
        #region Construction

        public InitialState(StateMachine stateMachine) : base(stateMachine)
        {
        }

        #endregion

        #region State members

        /// <summary>
        /// Only chooses the first real state and buffers nothing. It is given index 0 of the
        /// untrimmed input, before the analyzer strips leading quotes.
        /// </summary>
        public override void ReadSymbol(string text, int currentIndex)
        {
            char currentChar = text[currentIndex];
            bool containsQuoteAfter = ContainsQuoteAfter(text, currentIndex);

            if (currentChar == QUOTE && containsQuoteAfter)
            {
                StateMachine.TransitionTo(StateMachine.States[TokenType.Quoted]);
            }
            else
            {
                StateMachine.TransitionTo(StateMachine.States[TokenType.Regular]);
            }
        }

        #endregion
    }

    internal class QuotedState : BaseState
    {
        #region Construction

        public QuotedState(StateMachine stateMachine) : base(stateMachine)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The buffer ends with the closing quote that ended the run, and Trim(QUOTE) removes it
        /// along with any quotes at either end of the content.
        /// </summary>
        public override Token Token
        {
            get { return new QuotedSearchToken(_text.ToString().Trim(QUOTE)); }
        }

        /// <summary>
        /// The opening quote is never buffered here, since either the regular state or the
        /// analyzer's trimming has already consumed it. The next quote closes the run and hands
        /// control to the regular state, which exits this state and emits its token.
        /// </summary>
        public override void ReadSymbol(string text, int currentIndex)
        {
            char currentChar = text[currentIndex];

            _text.Append(currentChar);

            if (currentChar == QUOTE)
            {
                StateMachine.TransitionTo(StateMachine.States[TokenType.Regular]);
            }
        }

        public override void Enter()
        {
            _text.Length = 0;
            base.Enter();
        }

        #endregion

        #region Instance state

        private readonly StringBuilder _text = new StringBuilder();

        #endregion
    }

    #endregion
}
