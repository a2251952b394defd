// Small working replacement for the Ac.Products library: only what JalriDor.Utilities calls.
using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// A product component and its key/value parameters.
    /// </summary>
    public class Component
    {
        public Component()
        {
            Parameters = new List<Parameter>();
        }

        public List<Parameter> Parameters { get; set; }
    }

    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
