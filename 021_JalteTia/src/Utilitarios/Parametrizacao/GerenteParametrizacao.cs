/*
 * Static helpers that create a ParametroAplicacao, add a value to it and remove a value by
 * identifier, each passing straight through to the parameter object.
 */
using System.Collections.Generic;
using JalteTia.DominioProblema.Sistema;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.DominioProblema.Interfaces;

namespace JalteTia.Utilitarios.Parametrizacao
{
    public class GerenteParametrizacao
    {
        public static ParametroAplicacao CrieParametro(string nome, string descricao)
        {
            return new ParametroAplicacao(nome, descricao);
        }

        public static IValorParametroAplicacao AdicioneValorParametro(ParametroAplicacao parametro, string identificador, object valor, EnumeradorTipoValorParametro tipo)
        {
            // The value is stored as its ToString text, so a null valor throws
            // NullReferenceException here.
            return parametro.AdicioneValor(identificador, valor.ToString(), tipo);
        }

        public static bool ExcluirValorParametro(ParametroAplicacao parametro, string identificador)
        {
            return parametro.Valores.Remove(identificador);
        }
        
    }
}
