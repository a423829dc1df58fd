/*
 * Turns a data-binding source into something enumerable. An IEnumerable is returned as it is, and
 * an IListSource yields its list. When that list holds lists, the named member (or the first one,
 * for an empty name) is read from the list's first item. Anything else gives null.
 */
using System.Collections.Generic;
using System.Web;
using System.Collections;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Web.Controles
{
    class DataSourceResolver
    {
        DataSourceResolver() {}

        public static IEnumerable ResolveDataSource(object o, string data_member)
        {
            IEnumerable enumerable;

            enumerable = o as IEnumerable;

            if (enumerable != null)
                return enumerable;

            IListSource source; 
            
            source = o as IListSource;

            if (source == null)
                return null;

            IList list;
            
            list = source.GetList();

            // A source whose list holds plain rows is bound directly.
            if (!source.ContainsListCollection)
                return list;

            ITypedList typed;

            typed = list as ITypedList;
        
            if (typed == null)
                return null;

            PropertyDescriptorCollection props;

            props = typed.GetItemProperties(new PropertyDescriptor[0]);
        
            if (props == null || props.Count == 0)
               throw new HttpException("O dado selecionado não contém dados membros para ligação.");

            PropertyDescriptor prop;


            // An empty member name picks the first property; otherwise the lookup by name ignores
            // case.
            prop = data_member == "" ? props[0] : props.Find(data_member, true);

            if (prop != null)
                enumerable = prop.GetValue(list[0]) as IEnumerable;

            if (enumerable == null)
                throw new HttpException("Não foi encontrada a lista correspondente ao dado selecionado.");

            return enumerable;
        }
    }
}
