using System;

namespace Ac.Products
{
    /// <summary>
    /// One named setting of a component.
    /// </summary>
    public class Parameter
    {
        public String Key { get; set; }
        public String Value { get; set; }
    }
}
