/*
 * Contract of the layout parser: it builds the block tree from a layout XML and supplies
 * formatters and the separator. The implementation uses T to get its formatter strategy from the
 * factory.
 */
using System.Collections.Generic;
using System.Xml;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Interfaces
{
    public interface IParserLayoutDocumento<T>
    {
        IList<IBloco> CarregueBlocos(XmlDocument xml);
        Formatacao.DelagateFromatacao.DelegateSeparador ObtenhaSeparador();
        Formatacao.DelagateFromatacao.DelegateFormatador ObtenhaFormatador(string formato);
    }
}
