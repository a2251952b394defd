/*
 * Creates independent tags for elements in a view and looks up tag family types whose category
 * name is derived from the element's category name by simple singularising rules. Tag creation
 * returns null instead of throwing on failure.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace JalriDor.ElementUtils
{
    public class IndependentTagUtils
    {
        public static IndependentTag CreateTag(Document doc, View currentView, Element element,
            bool useLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ point)
        {
            // Any exception from building the reference or from IndependentTag.Create is
            // swallowed, so callers must check the result for null.
            try
            {
                Reference reference = new Reference(element);

                // Rooms are tagged through the reference of their first subelement when one
                // exists; otherwise the element's own reference is used.
                if (element.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Rooms)
                {
                    IList<Subelement> subelements = element.GetSubelements();
                   
                    if (subelements.Count > 0)
                    {
                        reference = subelements.FirstOrDefault().GetReference();
                    }
                }
                return IndependentTag.Create(doc, currentView.Id, reference, useLeader, tagMode, tagOrientation, point);
            }
            catch
            { }
            return null;
        }
        public static List<FamilySymbol> GetTagCategoryForElement(Element element)
        {

            string cName = element.Category.Name;
            // The first guess drops the final character of the category name, e.g. "Walls" becomes
            // "Wall Tags".
            List<FamilySymbol> availableTags = new FilteredElementCollector(element.Document).OfClass(typeof(FamilySymbol))
            .Cast<FamilySymbol>()
            .Where(f => f.Family.FamilyCategory.IsTagCategory
            && f.Family.FamilyCategory.Name == cName.Remove(cName.Length - 1) + " Tags").ToList();

            // For names ending in "ies", "ies" becomes "ys" and the final character is then
            // dropped, so "Categories" is tried as "Category Tags".
            if (availableTags.Count == 0 && cName.EndsWith("ies"))
            {
                cName = cName.Remove(cName.Length - 3) + "ys";
                availableTags = new FilteredElementCollector(element.Document).OfClass(typeof(FamilySymbol))
                .Cast<FamilySymbol>()
                .Where(f => f.Family.FamilyCategory.IsTagCategory
                && f.Family.FamilyCategory.Name == cName.Remove(cName.Length - 1) + " Tags").ToList();
            }
            // The last fallback appends " Tags" to the current name unchanged, so "Casework" gives
            // "Casework Tags"; if the "ies" branch ran, the rewritten name is used here.
            if (availableTags.Count == 0)
            {
                availableTags = new FilteredElementCollector(element.Document).OfClass(typeof(FamilySymbol))
                        .Cast<FamilySymbol>()
                        .Where(f => f.Family.FamilyCategory.IsTagCategory
                        && f.Family.FamilyCategory.Name == cName + " Tags").ToList();
            }

            return availableTags;
        }
    }
}
