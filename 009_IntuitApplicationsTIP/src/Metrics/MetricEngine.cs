/*
 * Runs the configured metric visitors over every document in a session after it ends. Each visitor
 * is created only when its target table ID is configured. Execute then gives each visitor every
 * document in turn. It either hands the visitor to the document as a whole or to each of the
 * document's fields, depending on which visitor interface the visitor implements.
 */
using System;
using System.Collections.Generic;

using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.Metrics
{
    class MetricEngine
    {
        private Session.Session _Session;
        private List<IMetric> _MetricVisitor = new List<IMetric>();

        public MetricEngine(Session.Session session)
        {
            _Session = session;

            // An empty or null table ID leaves a metric out entirely, so nothing is ever sent for
            // it. Added order is field, then document, then link metrics, and Execute runs them in
            // that order.
            if (!string.IsNullOrEmpty(Configuration.Instance.FieldMetricsDbId))
                _MetricVisitor.Add(new FieldModifiedVisitor());

            if (!string.IsNullOrEmpty(Configuration.Instance.SessionMetricsDbId))
                _MetricVisitor.Add(new DocumentModifiedVisitor());

            if (!string.IsNullOrEmpty(Configuration.Instance.LinkByMetricsDbId))
                _MetricVisitor.Add(new LinkByModifiedVisitor());
        }

        /// <summary>
        /// The session is checked here rather than in the constructor, so a null session only fails
        /// when Execute runs.
        /// </summary>
        public void Execute()
        {
            if (_Session == null)
                throw new ArgumentNullException("Session");

            // The visitor loop is the outer loop, so one visitor finishes every document before
            // the next visitor starts.
            foreach (IMetric visitor in _MetricVisitor)
            {
                foreach (SourceDocument sourceDocument in _Session.SessionElements.Documents)
                {
                    // This must come before Accept, because the visitors read DocumentID from this
                    // property and not from what Accept passes in.
                    visitor.SourceDocument = sourceDocument;

                    // IDocumentVisitor is tested first, so a visitor that implements both
                    // interfaces gets only the whole-document visit.
                    if (visitor is IDocumentVisitor)
                    {
                        sourceDocument.Accept((IDocumentVisitor)visitor);
                    }
                    else if (visitor is IFieldVisitor)
                    {
                        foreach (Field field in sourceDocument.Fields)
                        {
                            field.Accept((IFieldVisitor)visitor);
                        }
                    }
                    else
                    {
                        // Any IMetric that implements neither visitor interface stops the whole
                        // run at its first document.
                        throw new ArgumentException("Unhandled Metric Strategy");
                    }
                }
            }
        }
    }
}
