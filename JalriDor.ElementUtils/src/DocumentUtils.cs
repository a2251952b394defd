using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace JalriDor.ElementUtils
{
    public static class DocumentUtils
    {
        /// <summary>
        /// The document's elements of the given class, read anew on every call.
        /// </summary>
        public static List<Element> GetElementsOfCategoryClass(this Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToList();
        }
    }
}
