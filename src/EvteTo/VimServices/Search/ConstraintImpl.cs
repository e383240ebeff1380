/*
 * A plain leaf constraint that keeps all the base state and sends visitors to
 * VisitDefaultConstraint.
 */
using Debug = QuabeVia.Utils.Diagnostics;

using EvteTo.VimServices.Search;

namespace EvteTo.VimServices.Search
{
    internal class ConstraintImpl : ConstraintBase
    {
        public override void Accept(Visitor visitor)
        {
            visitor.VisitDefaultConstraint(this);
        }
    }
}
