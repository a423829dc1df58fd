/*
 * Builds a description attribute whose text is copied from the Description of a named property on
 * another type, so the text lives in one place. The lookup goes through TypeDescriptor, and any
 * step that finds nothing leaves the fixed fallback message.
 */
using System;
using System.ComponentModel;

namespace JalteTia.Anotadores.Componentes
{
    public class ReferencedDescriptionAttribute : DescriptionAttribute
    {
        public ReferencedDescriptionAttribute(Type referencedType, string propertyName)
        {
            string referencedDescription = "Referenced description not available";
            PropertyDescriptorCollection propDescCollection
                = TypeDescriptor.GetProperties(referencedType);
            if (propDescCollection != null)
            {
                PropertyDescriptor propDesc = propDescCollection[propertyName];
                if (propDesc != null)
                {
                    AttributeCollection attributeCollection = propDesc.Attributes;
                    // When the property has no Description, the collection indexer returns the
                    // default DescriptionAttribute with empty text, so that case also keeps the
                    // fallback.
                    DescriptionAttribute description = (DescriptionAttribute)
                        attributeCollection[typeof(System.ComponentModel.DescriptionAttribute)];
                    if (!String.IsNullOrEmpty(description.Description))
                        referencedDescription = description.Description;
                }
            }
            DescriptionValue = referencedDescription;
        }
    }
}
