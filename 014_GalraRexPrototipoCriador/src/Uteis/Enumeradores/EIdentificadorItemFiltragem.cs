/*
 * Defines the filter item identifiers (seller, region, customer, city) with int codes 1 to 4.
 * CompareTo lets lists of these values be sorted by their description text rather than by code.
 */
using System;
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class EIdentificadorItemFiltragem : EnumeradorAbstrato<EIdentificadorItemFiltragem>, IComparable
    {
        /// <summary>
        /// Construtor de Escopos de DE Entidades
        /// </summary>
        /// <param name="codigo">ID</param>
        /// <param name="nome">Descriçaõ do Item - String</param>
        protected EIdentificadorItemFiltragem(object codigo, string nome ) : base(codigo, nome) { }

        /// <summary>
        /// No Protegido do Metodo Construtor 
        /// </summary>
        /// <param name="codigo">ID</param>
        protected EIdentificadorItemFiltragem(object codigo) : base(codigo) { }


        public static EIdentificadorItemFiltragem Vendedor
        {
            get { return new EIdentificadorItemFiltragem(1, "VENDEDOR"); }
        }

        public static EIdentificadorItemFiltragem Regiao
        {
            get { return new EIdentificadorItemFiltragem(2, "REGIAO"); }
        }

        public static EIdentificadorItemFiltragem Cliente
        {
            get { return new EIdentificadorItemFiltragem(3, "CLIENTE"); }
        }

        public static EIdentificadorItemFiltragem Cidade
        {
            get { return new EIdentificadorItemFiltragem(4, "CIDADE"); }
        }

        #region IComparable Membros

        /// <summary>
        /// Null sorts before any instance, and any other type is rejected. Between two instances,
        /// the order comes only from Descricao.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Returning 1 puts this instance after null, as IComparable expects.
            if (obj == null)
                return 1;

            EIdentificadorItemFiltragem item = obj as EIdentificadorItemFiltragem;
            if (item == null)
                throw new ArgumentException("Comparação inválida de um objeto com uma situação de pedido.");

            // Sorting follows the text order of Descricao, not the numeric code. For example,
            // comparing "CIDADE" with "CLIENTE" gives a negative result because 'I' precedes 'L'.
            // This happens even though Cidade has code 4 and Cliente has code 3.
            return this.Descricao.CompareTo(item.Descricao);
        }

        #endregion
    }
}
