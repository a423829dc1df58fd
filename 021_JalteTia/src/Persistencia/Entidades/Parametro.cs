/*
 * Holds one named command parameter with its value and DbType. The two-argument constructor infers
 * the DbType from the value's runtime type through a static table, while the three-argument one
 * takes it as given. All three properties remain settable afterwards.
 */
using System.Collections.Generic;
using System;
using JalteTia.Persistencia.Interfaces;
using System.Data;

namespace JalteTia.Persistencia.Entidades
{

    public class Parametro : IParametro
    {
        private String _nome;
        private Object _valor;
        private DbType _tipo;

         /// <summary>
         /// Fixes the DbType for each type that can be inferred: String maps to AnsiString, decimal
         /// to Double, DateTime to Int32 and bool to AnsiStringFixedLength. These are the forms
         /// AjustadorComandoAbstrato.TrateValor converts such values to.
         /// </summary>
         private static Dictionary<Type, DbType> _dicionarioTipos = null;
        static Parametro() {
            _dicionarioTipos = new Dictionary<Type, DbType>();
            _dicionarioTipos.Add(typeof(Int16), DbType.Int16);
            _dicionarioTipos.Add(typeof(Int32), DbType.Int32);
            _dicionarioTipos.Add(typeof(Int64), DbType.Int64);
            _dicionarioTipos.Add(typeof(String), DbType.AnsiString);
            _dicionarioTipos.Add(typeof(double), DbType.Double);
            _dicionarioTipos.Add(typeof(decimal), DbType.Double);
            _dicionarioTipos.Add(typeof(DateTime), DbType.Int32);
            _dicionarioTipos.Add(typeof(bool), DbType.AnsiStringFixedLength);
        }
        /// <summary>
        /// Cria nova instância de Parâmetro
        /// </summary>
        /// <param name="Nome">Nome do Parâmetro</param>
        /// <param name="Valor">Valor do parâmetro</param>
        public Parametro(String Nome, object Valor) {
            _nome = Nome;
            _valor = Valor;
            // Lookup uses the exact runtime type, so a null value or an unlisted type such as
            // float or byte throws. Such values need the overload that takes a DbType.
            if (Valor == null || !_dicionarioTipos.ContainsKey(Valor.GetType()))
                throw new ApplicationException("Informe o tipo do parâmetro " + Nome);
            _tipo = _dicionarioTipos[Valor.GetType()];
        }

        public Parametro(String Nome, object Valor, DbType Tipo) {
            _nome = Nome;
            _valor = Valor;
            _tipo = Tipo;
        }
        public String Nome {
            get { return _nome; }
            set { _nome = value; }
        } 
        public Object Valor {
            get { return _valor; }
            set { _valor = value; }
        }

        public DbType Tipo {
            get { return _tipo; }
            set { _tipo = value; }
        }

    }
}
