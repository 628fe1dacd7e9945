/*
 * Runs every diagnostic visitor over every field of every document in a session, and each visitor
 * finishes all fields before the next one starts.
 */
using System;
using System.Collections.Generic;

using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.Diagnostic
{
    class DiagnosticEngine
    {
        Session.Session _Session;
        private List<IFieldVisitor> _FieldVisitors = new List<IFieldVisitor>();

        public DiagnosticEngine(Intuit.Applications.TIP.Session.Session session)
        {
            this._Session = session;
            this._FieldVisitors.Add(new ConfidenceDiagnosticVisitor());
            // Order matters here: both visitors assign DiagnosticFlag, so a field that is both
            // low-confidence and missing a prior-year value ends up flagged PriorYear.
            this._FieldVisitors.Add(new PriorYearCheckVisitor());
        }

        public void Execute()
        {
            // A null session passed to the constructor is reported here, not when the engine is
            // built.
            if (this._Session == null) { throw new ArgumentNullException("Session"); }

            foreach (IFieldVisitor visitor in this._FieldVisitors)
            {
                foreach (SourceDocument doc in _Session.SessionElements.Documents)
                {
                    foreach (Field field in doc.Fields)
                    {
                        field.Accept(visitor);
                    }
                }
            }
        }
    }
}
