/*
 * Carries ordering text in the inherited QueryLanguage; MetadadoAbstrato binds it to itself and
 * ObjetoQuery.AddOrdenacao turns it into the query's ordering.
 */
using System;
using System.Runtime.CompilerServices;

namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public class Ordenador : CustomizadorQuery
    {

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Ordenador(string queryLang)
        {
            QueryLanguage = queryLang;
        }

    }
}
