// Stand-in for the Revit API (Autodesk.Revit.DB): a document that holds the elements made in it,
// and the collector that reads them. Not Revit; only what the libraries call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal List<Element> Elements = new List<Element>();
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private Document document;
        private Type type = typeof(Element);

        public FilteredElementCollector(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Keeps the elements that are of the given class or derive from it.
        /// </summary>
        public FilteredElementCollector OfClass(Type type)
        {
            this.type = type;
            return this;
        }

        public IEnumerator<Element> GetEnumerator()
        {
            return document.Elements.FindAll(e => type.IsInstanceOfType(e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
