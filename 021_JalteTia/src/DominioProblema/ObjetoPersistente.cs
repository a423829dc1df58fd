using System;
using System.Collections.Generic;

using JalteTia.Utilitarios;

namespace JalteTia.DominioProblema
{
    /// <summary>
    /// Esta classe implementa padrões de persistência
    /// a objetos que deverão ser persistidos, obedecendo ao conceito de
    /// ORM (Object Relation Mapping) usado para persistência de objetos. 
    /// Baseia-se em Java Hibernate e NHibernate
    /// </summary>
    [System.Serializable]
    public abstract class ObjetoPersistente : Interfaces.IObjetoPersistente
    {
        /// <summary>
        /// Esta propriedade controla a identidade de um objeto de negócio, que o
        /// distigue totalmente de qualquer OUTRO objeto de negócio.
        /// Serve ao framework para identificação de objetos.
        /// Obedece a regra de que para objetos de mesmo tipo e mesmo código não existem
        /// base de dados, visto que OIDs não mudam.
        /// Deve haver implementação de GET e SET 
        /// devido ao framework Nólio e a Reflection.
        /// </summary>
        public virtual long Codigo { get; set; }

        public virtual string Descricao { get; set; }

        /// <summary>
        /// Identity is Codigo alone, whatever the concrete type. Any two objects with Codigo 0,
        /// such as records not yet saved, compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ObjetoPersistente && (obj as ObjetoPersistente).Codigo.Equals(Codigo);
        }

        /// <summary>
        /// Hashes on Codigo alone, to stay consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }

        /// <summary>
        /// Returns an empty list when ManipuladorDeLista rejects the input, so callers never get
        /// null. Duplicate codes are kept.
        /// </summary>
        public static IList<long> ObtenhaListaDeCodigosPorListaDeObjetos<T>(IList<T> lista) where T : ObjetoPersistente 
        {
            if (!ManipuladorDeLista.ListaTipadaEhConsistente<T>(lista)) return new List<long>();
            IList<long> codigos = new List<long>();
            foreach(T obj in lista)
            {
                codigos.Add(obj.Codigo);
            }
            return codigos;
        }

        public static List<long> ObtenhaListaDeCodigosPorListaDeObjetos<T>(List<T> lista) where T : ObjetoPersistente
        {
            if (!ManipuladorDeLista.ListaTipadaEhConsistente<T>(lista)) return new List<long>();
            List<long> codigos = new List<long>();
            foreach (T obj in lista)
            {
                codigos.Add(obj.Codigo);
            }
            return codigos;
        }

        /// <summary>
        /// Builds stub objects that carry only Codigo. T needs a public parameterless constructor
        /// for Activator.CreateInstance.
        /// </summary>
        public static IList<T> ObtenhaListaDeObjetoPorListaDeCodigos<T>(IList<long> listaDeCodigos) where T : ObjetoPersistente
        {
            if (!ManipuladorDeLista.ListaTipadaEhConsistente<long>(listaDeCodigos)) return new List<T>();
            IList<T> objetos = new List<T>();
            foreach (long campo in listaDeCodigos)
            {
                T obj = Activator.CreateInstance<T>();
                obj.Codigo = campo;
                objetos.Add(obj);
            }
            return objetos;
        }

        public static List<T> ObtenhaListaDeObjetoPorListaDeCodigos<T>(List<long> listaDeCodigos) where T : ObjetoPersistente
        {
            if (!ManipuladorDeLista.ListaTipadaEhConsistente<long>(listaDeCodigos)) return new List<T>();
            List<T> objetos = new List<T>();
            foreach (long campo in listaDeCodigos)
            {
                T obj = Activator.CreateInstance<T>();
                obj.Codigo = campo;
                objetos.Add(obj);
            }
            return objetos;
        }

        /// <summary>
        /// Obtem os objetos que tem Codigo igual a Zero, para serem
        /// inseridos na base de dados
        /// </summary>
        public static List<T> ObtenhaObjetosComCodigoZerado<T>(List<T> objetos) where T : ObjetoPersistente
        {
            List<T> listaAux = new List<T>();
            foreach (T obj in objetos)
            {
                if (obj.Codigo.Equals(0)) listaAux.Add(obj);
            }
            return listaAux;
        }

        /// <summary>
        /// Obtem os objetos que tem Codigo diferente de Zero
        /// </summary>
        public static IList<T> ObtenhaObjetosComCodigoDiferenteDeZero<T>(IList<T> objetos) where T : ObjetoPersistente
        {
            List<T> listaAux = new List<T>();
            foreach (T obj in objetos)
            {
                if (!obj.Codigo.Equals(0)) listaAux.Add(obj);
            }
            return listaAux;
        }

        /// <summary>
        /// Este método obtem os objetos pertencentes a 
        /// listaAnalisada que não estão presentes na listaBase.
        /// Para tanto verifica o Código dos objetos.
        /// </summary>
        public static List<T> ObtenhaDiferenteEntreListas<T>(List<T> listaBase, List<T> listaAnalisada) where T : ObjetoPersistente
        {
            List<T> retorno = new List<T>();
            foreach (T obj in listaAnalisada)
            {
                if (!listaBase.Contains(obj)) retorno.Add(obj);
            }
            return retorno;
        }

        protected ObjetoPersistente()
        {
        }
    }
}
