using System;
using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// A product component and its named settings (for example "AppGuid").
    /// </summary>
    public class Component
    {
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
    }
}
