/*
 * Splits search text into tokens by running the states as a state machine over the input,
 * collecting a token each time a subscribed state exits with non-empty text. One quoted state and
 * one regular state are created with the analyzer and reused across calls, while each run starts
 * from a new initial state. TransitionTo moves the exit handler from the old state to the new one,
 * so only the active state reports tokens.
 */
#region

using System;
using System.Collections.Generic;
using EvteTo.VimServices.Search.InternalInterfaces;

#endregion

namespace EvteTo.VimServices.Search.Impl
{
    internal class XQuerySearchTextLexycalAnalyzerImpl : LexycalAnalyzer, StateMachine
    {
        #region Construction

        public XQuerySearchTextLexycalAnalyzerImpl()
        {
            _states.Add(TokenType.Quoted, new QuotedState(this));
            _states.Add(TokenType.Regular, new RegularState(this));

            _tokens = new List<Token>();
        }

        #endregion

        #region Instance implementation

        /// <summary>
        /// Runs while _activeState still points at the exiting state, because TransitionTo exits
        /// before reassigning. Tokens whose text is null or empty, such as whitespace-only runs,
        /// are dropped.
        /// </summary>
        private void OnExitState(object sender, EventArgs e)
        {
            Token token = _activeState.Token;
            if (token != null)
            {
                var st = token.Text;
                if (!string.IsNullOrEmpty(st))
                {
                    _tokens.Add(_activeState.Token);
                }
            }
        }

        /// <summary>
        /// Example: for the input "a b" c, the initial state sees the opening quote with a later
        /// match and picks the quoted state. Leading quotes are then trimmed, so the loop reads a
        /// b" c and produces Quoted a b and Regular c. Null or empty input yields no tokens.
        /// </summary>
        private void Run(string inputText)
        {
            if (string.IsNullOrEmpty(inputText))
            {
                return;
            }
            _activeState = new InitialState(this);
            _activeState.ReadSymbol(inputText, 0);
            inputText = inputText.TrimStart(new[] {'"'});

            for (int i = 0; i < inputText.Length; i++)
            {
                _activeState.ReadSymbol(inputText, i);
            }
            _activeState.Exit();
            // Removes the handler after the final exit so the reused state is not left subscribed.
            // Otherwise, entering that state on a later call would add a second subscription and
            // emit each of its tokens twice.
            _activeState.OnExitState -= OnExitState;
        }

        #endregion

        #region Instance state


        private State _activeState;
        private readonly Dictionary<TokenType, State> _states = new Dictionary<TokenType, State>();
        private readonly List<Token> _tokens;

        #endregion

        #region StateMachine implementation

        public IDictionary<TokenType, State> States
        {
            get { return _states; }
        }

        /// <summary>
        /// The order matters: Exit raises the token event before the handler is removed, and Enter
        /// runs only after the new state is subscribed. For a transition to the same state, this
        /// lets the buffer be read before Enter clears it.
        /// </summary>
        public void TransitionTo(State state)
        {
            _activeState.Exit();
            _activeState.OnExitState -= OnExitState;
            _activeState = state;
            _activeState.OnExitState += OnExitState;
            _activeState.Enter();
        }

        #endregion

        #region Implementation of LexycalAnalyzer

        /// <summary>
        /// Clears the results of any earlier call, so the returned array holds only this input's
        /// tokens. Tokens returns a fresh copy on each read.
        /// </summary>
        public Token[] Analyze(string sourceText)
        {
            _tokens.Clear();
            Run(sourceText);

            return Tokens;
        }

        public Token[] Tokens
        {
            get { return _tokens.ToArray(); }
        }

        #endregion
    }
}
