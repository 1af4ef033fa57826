using System;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace BriveLio
{
    /// <summary>
    /// Associates a property with resource keys for its localized name and description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Index key for resource file</param>
        public GlobalizedPropertyAttribute(string name)
        {
            // The name is a resource key, not display text. An empty key makes DisplayName fall
            // back to the base display name.
            resourceName = name;
        }

        #region Member variables

        /// <summary>
        /// Empty strings, never null, mark a value as unset, because the lookups test Length.
        /// </summary>
        string resourceName = "";
        string resourceDescription = "";
        string resourceTable = "";

        #endregion

        #region Property get/set

        public string Name
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public string Description
        {
            get { return resourceDescription; }
            set { resourceDescription = value; }
        }

        /// <summary>
        /// This is a full resource base name. When it is empty, the class attribute is used, and
        /// then the component's own Namespace.TypeName.
        /// </summary>
        public string Table
        {
            get { return resourceTable; }
            set { resourceTable = value; }
        }

        #endregion
    }

    /// <summary>
    /// Optional attribute for associating a resource table for local string lookup.
    /// </summary>
    /// <example>
    /// [GlobalizedObjectAttribute("YourNamespace.YourResources")]
    /// </example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class GlobalizedObjectAttribute : Attribute
    {
        string resourceTable = "";

        /// <summary>
        /// The name is a ResourceManager base name, such as "CRSPropertyGrid.Properties.Resources".
        /// </summary>
        public GlobalizedObjectAttribute(string name)
        {
            resourceTable = name;
        }

        public string Table
        {
            get { return resourceTable; }
        }
    }

    /// <summary>
    /// Specifies the name of the category in which to group the property or event. 
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    class GlobalizedCategoryAttribute : CategoryAttribute
    {
        string table = "";

        public GlobalizedCategoryAttribute() : base()
        {
        }

        public GlobalizedCategoryAttribute(string name) : base(name)
        {
        }

        public string TableName
        {
            get { return table; }
            set { table = value; }
        }

        protected override string GetLocalizedString(string value)
        {
            string s = base.GetLocalizedString(value);
            // This looks in the assembly that holds this attribute class, while DisplayName and
            // Description look in the component's assembly.
            ResourceManager catresmgr = new ResourceManager(table,
                                                            Assembly.GetExecutingAssembly());

            try
            {
                // A table that is not found throws, and the catch then shows the raw category key.
                // A key that is missing from a found table gives null instead.
                return catresmgr.GetString(value);
            }
            catch (Exception)
            {
                return value;
            }
        }
    }

    /// <summary>
    /// The class that supports globalization for properties and performs actual
    /// string lookups
    /// </summary>
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Every member that is not about text forwards to this descriptor, so values, reset and
        /// serialization are unchanged.
        /// </summary>
        PropertyDescriptor basePropertyDescriptor;
        string localizedName = "";
        string localizedDescription = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="basePropertyDescriptor">PropertyDescriptor base instance</param>
        public GlobalizedPropertyDescriptor(PropertyDescriptor
                                            basePropertyDescriptor) :
            base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        /// <summary>
        /// The base collection is handed back after its category attributes have been changed in
        /// place. No copy is made.
        /// </summary>
        public override System.ComponentModel.AttributeCollection Attributes
        {
            get
            {
                AttributeCollection collection = basePropertyDescriptor.Attributes;

                foreach (Attribute attr in collection)
                {
                    if (attr is GlobalizedCategoryAttribute)
                    {
                        GlobalizedCategoryAttribute gca = (GlobalizedCategoryAttribute)attr;

                        // The category table is set here, before the grid reads the category,
                        // because GetLocalizedString looks up in whatever TableName holds at that
                        // moment. For a component type Foo in namespace Bar the table is
                        // "Bar.Foo".
                        gca.TableName = (basePropertyDescriptor.ComponentType).Namespace + "." +
                                                                                            basePropertyDescriptor.ComponentType.Name;
                    }
                }
                return collection;
            }
        }

        /// <summary>
        /// This method is not overrridden since property editors should not
        /// be resource-dependent
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        /// <summary>
        /// Overridden property that performs lookup to support globalized names and
        /// descriptions
        /// </summary>
        public override string DisplayName
        {
            get
            {
                string baseName = "";
                string name = "";

                foreach (Attribute attr in basePropertyDescriptor.Attributes)
                {
                    // Only an exact GlobalizedPropertyAttribute counts here, so subclasses of it
                    // are ignored.
                    if (attr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        name = ((GlobalizedPropertyAttribute)attr).Name;
                        baseName = ((GlobalizedPropertyAttribute)attr).Table;
                    }
                }

                // An empty Table on the property attribute defers to the class-level
                // GlobalizedObjectAttribute. Passing false to GetCustomAttributes ignores that
                // attribute on base classes.
                if (baseName.Length == 0)
                {
                    // Attempt an object-level lookup, if any
                    GlobalizedObjectAttribute[] attrs = (GlobalizedObjectAttribute[])
                                                        basePropertyDescriptor.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute),
                                                                                                 false);
                    if (attrs.Length != 0)
                    {
                        baseName = attrs[0].Table;
                    }
                }

                // Last ditch effort at determining resource table name
                if (baseName.Length == 0) baseName = (basePropertyDescriptor.ComponentType).Namespace + "." +
                                                                                                        basePropertyDescriptor.ComponentType.Name;
                // Last ditch effort at determining name
                if (name.Length == 0) name = basePropertyDescriptor.DisplayName;

                // A new ResourceManager is built on every read. The lookup uses the current UI
                // culture.
                ResourceManager resmgr =
                    new ResourceManager(baseName,
                                        basePropertyDescriptor.ComponentType.Assembly);

                // If the name is not found, just use the basePropertyDescriptor display name
                string n = resmgr.GetString(name);
                // When the key is absent, the unlocalized name is shown, so the grid never shows a
                // blank name.
                localizedName = (n != null) ? n : basePropertyDescriptor.DisplayName;

                return localizedName;
            }
        }

        /// <summary>
        /// Overridden property that performs lookup to support globalized names and
        /// descriptions
        /// </summary>
        public override string Description
        {
            get
            {
                string baseName = "";
                string description = "";

                foreach (Attribute attr in basePropertyDescriptor.Attributes)
                {
                    if (attr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        description = ((GlobalizedPropertyAttribute)attr).Description;
                        baseName = ((GlobalizedPropertyAttribute)attr).Table;
                    }
                }

                if (baseName.Length == 0)
                {
                    // Attempt an object-level lookup, if any
                    GlobalizedObjectAttribute[] attrs = (GlobalizedObjectAttribute[])
                                                        basePropertyDescriptor.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute),
                                                                                                 false);
                    if (attrs.Length != 0)
                    {
                        baseName = attrs[0].Table;
                    }
                }

                // Last ditch effort at determining resource table name
                if (baseName.Length == 0) baseName = (basePropertyDescriptor.ComponentType).Namespace + "." +
                                                                                                        basePropertyDescriptor.ComponentType.Name;

                // If the description is not specified, try
                // the propertyName + "Description"
                if (description.Length == 0) description = basePropertyDescriptor.DisplayName + "Description";

                // With no Description key set, a property shown as "Scale" is looked up under
                // "ScaleDescription". The key is built from the base DisplayName, not from Name.
                ResourceManager resmgr =
                    new ResourceManager(baseName,
                                        basePropertyDescriptor.ComponentType.Assembly);
                // If the description is not found, use an empty description
                string n = resmgr.GetString(description);
                // When the key is absent, the description is empty rather than the key text.
                localizedDescription = (n != null) ? n : "";

                return localizedDescription;
            }
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override string Name
        {
            get { return basePropertyDescriptor.Name; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        // <summary>
        /// This method is not overrridden since property editors should not
        /// be resource-dependent
        /// </summary>
        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        // <summary>
        /// This method is not overrridden since property editors should not
        /// be resource-dependent
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }

        // <summary>
        /// This method is not overrridden since property editors should not
        /// be resource-dependent
        /// </summary>
        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }
    }
}
