// Stand-in for the Revit API (Autodesk.Revit.DB): elements, their ids and categories, built by a
// test or the example. Not Revit; only what the libraries call.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Elements held in memory: each one adds itself to its Document's list, a Subelement adds
    /// itself to its element, and a tag keeps only the reference it was made for.
    /// </summary>
    public enum BuiltInCategory
    {
        OST_Rooms = -1
    }

    public class ElementId
    {
        public ElementId(int value)
        {
            IntegerValue = value;
        }

        public int IntegerValue { get; private set; }

        public override bool Equals(object obj)
        {
            ElementId other = obj as ElementId;
            return other != null && other.IntegerValue == IntegerValue;
        }

        public override int GetHashCode()
        {
            return IntegerValue;
        }

        public override string ToString()
        {
            return IntegerValue.ToString();
        }
    }

    public class Category
    {
        public Category(int id, string name, bool isTagCategory)
        {
            Id = new ElementId(id);
            Name = name;
            IsTagCategory = isTagCategory;
        }

        public ElementId Id { get; private set; }
        public string Name { get; private set; }
        public bool IsTagCategory { get; private set; }
    }

    /// <summary>
    /// Made in a document, which numbers it from 1 on.
    /// </summary>
    public class Element
    {
        internal List<Subelement> Subelements = new List<Subelement>();

        public Element(Document document)
        {
            document.Elements.Add(this);
            // Ids run 1, 2, 3 in the order elements are made in a document, unlike Revit, which
            // assigns its own ids.
            Id = new ElementId(document.Elements.Count);
            Document = document;
            GroupId = new ElementId(-1);
        }

        public ElementId Id { get; private set; }
        public Document Document { get; private set; }
        public Category Category { get; set; }

        /// <summary>
        /// Id of the group the element belongs to; -1 when it is in none.
        /// </summary>
        public ElementId GroupId { get; set; }

        public IList<Subelement> GetSubelements()
        {
            return Subelements;
        }
    }

    public class Subelement
    {
        private Reference reference;

        public Subelement(Element element)
        {
            reference = new Reference(element);
            element.Subelements.Add(this);
        }

        public Reference GetReference()
        {
            return reference;
        }
    }

    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; private set; }
    }

    public class Family : Element
    {
        public Family(Document document, Category familyCategory) : base(document)
        {
            FamilyCategory = familyCategory;
        }

        public Category FamilyCategory { get; private set; }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document, Family family) : base(document)
        {
            Family = family;
        }

        public Family Family { get; private set; }
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document) : base(document)
        {
        }

        public Mechanical.Space Space { get; set; }
    }

    public class Level : Element
    {
        public Level(Document document, double elevation) : base(document)
        {
            Elevation = elevation;
        }

        public double Elevation { get; private set; }
    }

    public class View : Element
    {
        public View(Document document) : base(document)
        {
        }
    }

    public enum TagMode
    {
        TM_ADDBY_CATEGORY
    }

    public enum TagOrientation
    {
        Horizontal
    }

    public class IndependentTag : Element
    {
        private IndependentTag(Document document, Reference taggedReference) : base(document)
        {
            TaggedReference = taggedReference;
        }

        /// <summary>
        /// The reference the tag was made for.
        /// </summary>
        public Reference TaggedReference { get; private set; }

        public static IndependentTag Create(Document document, ElementId ownerDBViewId, Reference referenceToTag,
            bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt)
        {
            // This stub keeps only the reference and ignores the view, leader, mode, orientation
            // and point, whereas Revit places the tag in that view.
            return new IndependentTag(document, referenceToTag);
        }
    }
}
