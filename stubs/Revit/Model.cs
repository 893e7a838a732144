// Stand-in for the Revit API (Autodesk.Revit.DB): a plain model of elements, types and parameters
// read from and written to an XML model file, so that the add-ins' commands can run without Revit.
// Only the members that the add-ins call are here; the classes are partial so that each part of the
// stand-in can add the members its callers need in a file of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);

        public ElementId(long id) { Value = id; }

        public long Value { get; }

        public bool Equals(ElementId other) => !(other is null) && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public partial class Category
    {
        internal Category(string name, long id) { Name = name; Id = new ElementId(id); }
        public string Name { get; }
        public ElementId Id { get; }

        /// <summary>Revit's own name for each built-in category that a model file may name.</summary>
        internal static readonly Dictionary<BuiltInCategory, string> Names = new Dictionary<BuiltInCategory, string>
        {
            { BuiltInCategory.OST_Walls, "Walls" },
            { BuiltInCategory.OST_Windows, "Windows" },
            { BuiltInCategory.OST_Doors, "Doors" },
            { BuiltInCategory.OST_Floors, "Floors" },
            { BuiltInCategory.OST_StructConnections, "Structural Connections" },
            { BuiltInCategory.OST_StructuralFraming, "Structural Framing" },
        };
    }

    public enum BuiltInCategory : long
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Windows = -2000014,
        OST_Doors = -2000023,
        OST_Floors = -2000032,
        OST_StructConnections = -2001330,
        OST_StructuralFraming = -2001320,
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public partial class Definition
    {
        internal Definition(string name) { Name = name; }
        public string Name { get; }
    }

    public partial class Parameter
    {
        private object _value;

        internal Parameter(Element owner, string name, StorageType storageType, object value, bool isReadOnly)
        {
            Element = owner;
            Definition = new Definition(name);
            StorageType = storageType;
            _value = value;
            IsReadOnly = isReadOnly;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; }
        public bool HasValue => _value != null;

        public double AsDouble() => _value is double d ? d : 0.0;
        public int AsInteger() => _value is int i ? i : 0;
        public string AsString() => StorageType == StorageType.String ? _value as string : null;
        public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;

        public bool Set(double value) => StorageType == StorageType.Double && Assign(value);
        public bool Set(int value) => StorageType == StorageType.Integer && Assign(value);
        public bool Set(string value) => StorageType == StorageType.String && Assign(value);
        public bool Set(ElementId value) => StorageType == StorageType.ElementId && Assign(value);

        private bool Assign(object value)
        {
            if (IsReadOnly) return false;
            Element.Document.Modify(this, _value);
            _value = value;
            return true;
        }

        internal void Restore(object value) => _value = value;

        internal static object Parse(StorageType storageType, string text)
        {
            switch (storageType)
            {
                case StorageType.Double: return double.Parse(text, CultureInfo.InvariantCulture);
                case StorageType.Integer: return int.Parse(text, CultureInfo.InvariantCulture);
                case StorageType.ElementId: return new ElementId(long.Parse(text, CultureInfo.InvariantCulture));
                case StorageType.String: return text;
                default: return null;
            }
        }

        internal string Format() => _value is double d ? d.ToString("R", CultureInfo.InvariantCulture)
            : _value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : _value?.ToString();
    }

    public partial class Element
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();

        public ElementId Id { get; internal set; }
        public virtual string Name { get; set; }
        public Category Category { get; internal set; }
        public Document Document { get; internal set; }
        internal ElementId TypeId { get; set; } = ElementId.InvalidElementId;

        public ElementId GetTypeId() => TypeId;
        public IList<Parameter> GetOrderedParameters() => _parameters.ToList();
        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Definition.Name == name);

        /// <summary>Reads what every element holds: name, category, type and parameters.</summary>
        protected internal virtual void Read(XElement xml)
        {
            Name = (string)xml.Attribute("name");
            string category = (string)xml.Attribute("category");
            if (category != null) Category = Document.GetCategory(category);
            string type = (string)xml.Attribute("type");
            if (type != null) TypeId = new ElementId(long.Parse(type, CultureInfo.InvariantCulture));
            foreach (XElement p in xml.Elements("parameter"))
            {
                StorageType storage = (StorageType)Enum.Parse(typeof(StorageType), (string)p.Attribute("storage") ?? "String");
                string value = (string)p.Attribute("value");
                _parameters.Add(new Parameter(this, (string)p.Attribute("name"), storage,
                    value == null ? null : Parameter.Parse(storage, value), (bool?)p.Attribute("readonly") ?? false));
            }
        }

        protected internal virtual void Write(XElement xml)
        {
            xml.SetAttributeValue("name", Name);
            xml.SetAttributeValue("category", Category?.Name);
            if (TypeId != ElementId.InvalidElementId) xml.SetAttributeValue("type", TypeId);
            foreach (Parameter p in _parameters)
            {
                xml.Add(new XElement("parameter", new XAttribute("name", p.Definition.Name),
                    new XAttribute("storage", p.StorageType), p.HasValue ? new XAttribute("value", p.Format()) : null,
                    p.IsReadOnly ? new XAttribute("readonly", true) : null));
            }
        }
    }

    public partial class ElementType : Element
    {
        public string FamilyName { get; internal set; }

        protected internal override void Read(XElement xml)
        {
            base.Read(xml);
            FamilyName = (string)xml.Attribute("family");
        }

        protected internal override void Write(XElement xml)
        {
            base.Write(xml);
            xml.SetAttributeValue("family", FamilyName);
        }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Error }

    public partial class Transaction : IDisposable
    {
        private readonly Document _document;
        private string _name;
        internal readonly List<KeyValuePair<Parameter, object>> UndoLog = new List<KeyValuePair<Parameter, object>>();

        public Transaction(Document document, string name) { _document = document; _name = name; }

        internal TransactionStatus Status { get; private set; }

        public TransactionStatus Start()
        {
            if (_document.OpenTransaction != null) throw new InvalidOperationException("A transaction is already open in this document.");
            if (string.IsNullOrEmpty(_name)) throw new InvalidOperationException("A transaction needs a name.");
            _document.OpenTransaction = this;
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            EnsureStarted();
            _document.OpenTransaction = null;
            _document.Committed.Add(_name);
            return Status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            EnsureStarted();
            for (int i = UndoLog.Count - 1; i >= 0; i--) UndoLog[i].Key.Restore(UndoLog[i].Value);
            UndoLog.Clear();
            _document.OpenTransaction = null;
            return Status = TransactionStatus.RolledBack;
        }

        private void EnsureStarted()
        {
            if (Status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
        }

        public void Dispose()
        {
            if (Status == TransactionStatus.Started) RollBack();
        }
    }

    /// <summary>
    /// An open model. Elements are read from a model file of the form
    /// &lt;model title=".."&gt;&lt;element id=".." class="Wall" category="Walls" name=".." type=".."&gt;
    /// &lt;parameter name=".." storage="Double" value=".."/&gt;&lt;/element&gt;&lt;selection ids="1 2"/&gt;&lt;/model&gt;;
    /// class names a class of this namespace (Element when left out).
    /// </summary>
    public partial class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private readonly Dictionary<string, Category> _categories = new Dictionary<string, Category>();

        public string Title { get; internal set; }
        internal Transaction OpenTransaction { get; set; }

        /// <summary>The names of the committed transactions, oldest first, as Revit's undo list shows them.</summary>
        internal List<string> Committed { get; } = new List<string>();
        internal List<ElementId> Selection { get; } = new List<ElementId>();
        internal IEnumerable<Element> Elements => _elements.Values;

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out Element e) ? e : null;

        internal void Modify(Parameter parameter, object oldValue)
        {
            if (OpenTransaction == null)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            OpenTransaction.UndoLog.Add(new KeyValuePair<Parameter, object>(parameter, oldValue));
        }

        internal Category GetCategory(string name)
        {
            if (!_categories.TryGetValue(name, out Category category))
            {
                var known = Category.Names.Where(n => n.Value == name).Select(n => (long?)n.Key).FirstOrDefault();
                category = new Category(name, known ?? -3000000 - _categories.Count);
                _categories.Add(name, category);
            }
            return category;
        }

        internal static Document Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            var document = new Document { Title = (string)root.Attribute("title") ?? System.IO.Path.GetFileNameWithoutExtension(path) };
            foreach (XElement xml in root.Elements("element"))
            {
                string className = (string)xml.Attribute("class") ?? nameof(Element);
                Type type = typeof(Element).Assembly.GetType(typeof(Element).Namespace + "." + className, true);
                var element = (Element)Activator.CreateInstance(type, true);
                element.Id = new ElementId(long.Parse((string)xml.Attribute("id"), CultureInfo.InvariantCulture));
                element.Document = document;
                document._elements.Add(element.Id, element);
            }
            foreach (XElement xml in root.Elements("element"))
                document._elements[new ElementId(long.Parse((string)xml.Attribute("id"), CultureInfo.InvariantCulture))].Read(xml);
            string selection = (string)root.Element("selection")?.Attribute("ids");
            if (!string.IsNullOrWhiteSpace(selection))
                document.Selection.AddRange(selection.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new ElementId(long.Parse(s, CultureInfo.InvariantCulture))));
            return document;
        }

        /// <summary>Writes the model back to a model file of the same form.</summary>
        public void SaveAs(string path)
        {
            var root = new XElement("model", new XAttribute("title", Title));
            foreach (Element element in _elements.Values)
            {
                var xml = new XElement("element", new XAttribute("id", element.Id));
                if (element.GetType() != typeof(Element)) xml.Add(new XAttribute("class", element.GetType().Name));
                element.Write(xml);
                root.Add(xml);
            }
            if (Selection.Count > 0) root.Add(new XElement("selection", new XAttribute("ids", string.Join(" ", Selection))));
            new XDocument(root).Save(path);
        }
    }
}
