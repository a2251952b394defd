/*
 * Returns the elements of a document for a Type fixed at construction, fetched through the
 * GetElementsOfCategoryClass extension method on every Provide call.
 */
using Autodesk.Revit.DB;
using JalriDor.Common.ValueProviders.Interfaces;
using JalriDor.ElementUtils;
using System;
using System.Collections.Generic;

namespace JalriDor.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        /// <summary>
        /// Set only by the constructor and read on each Provide call.
        /// </summary>
        private Type _type;

        public ElementsProviderOfType(Type type) 
        { 
            _type = type;
        }

        public List<Element> Provide(Document doc)
        {
            return doc.GetElementsOfCategoryClass(_type);
        }
    }
}
