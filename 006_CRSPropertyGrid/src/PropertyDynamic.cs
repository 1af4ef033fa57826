/*
 * Shows, hides or locks a property row at run time. It uses reflection to overwrite the private
 * value inside the BrowsableAttribute or ReadOnlyAttribute that TypeDescriptor reports for a named
 * property. The change is made on that attribute object, not on obj's data.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CRSPropertyGrid
{
    public class PropertyDynamic
    {
        /// <summary>
        /// 设置属性可见性 
        /// </summary>
        /// <param name="obj">目标实例</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="visible">是否显示</param>
        public static void SetPropertyVisibility(object obj, string propertyName, bool visible)
        {
            Type typeDescriptor = typeof(BrowsableAttribute);
            PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(obj);
            // An unknown propertyName makes coll[propertyName] null, so this line throws
            // NullReferenceException.
            AttributeCollection attrs = coll[propertyName].Attributes;

            // Two private field names are tried because the attribute may keep its value either in
            // a named field or in an auto-property backing field; if neither exists, fld is null
            // and SetValue throws.
            FieldInfo fld = typeDescriptor.GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic) ?? typeDescriptor.GetField("<Browsable>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
            fld.SetValue(attrs[typeDescriptor], visible);
        }

        /// <summary>
        /// 设置属性只读
        /// </summary>
        /// <param name="obj">目标实例</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="readOnly">是否只读</param>
        public static void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
        {
            Type typeDescriptor = typeof(ReadOnlyAttribute);
            PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(obj);
            AttributeCollection attrs = coll[propertyName].Attributes;
            FieldInfo fld = typeDescriptor.GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance) ?? typeDescriptor.GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
            fld.SetValue(attrs[typeDescriptor], readOnly);
        }
    }
}
