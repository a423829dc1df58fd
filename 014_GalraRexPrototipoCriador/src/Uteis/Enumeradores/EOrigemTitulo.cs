/*
 * Lists where a financial title can come from: none, return, manual entry, automatic financial,
 * issued on exit or entry, cash register and automatic representation. Each source has a string
 * code from "0" to "6". CompareTo orders the values by their description text.
 */
using JalteTia.Enumeradores;
using System;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EOrigemTitulo : EnumeradorAbstrato<EOrigemTitulo>, IComparable
    {
        protected EOrigemTitulo(object codigo, string nome) : base(codigo, nome) { }

        protected EOrigemTitulo(object codigo) : base(codigo) { }

        public static EOrigemTitulo Nenhum
        {
            // These codes are strings, unlike the numeric codes used by ETelaSistema or
            // EBalancoStatus.
            get { return new EOrigemTitulo("0", "NENHUM"); }
        }

        public static EOrigemTitulo Devolucao
        {
            get { return new EOrigemTitulo("1", "DEVOLUÇÃO SAÍDA/ENTRADA"); }
        }

        public static EOrigemTitulo LancamentoManual
        {
            get { return new EOrigemTitulo("2", "LANÇAMENTO MANUAL"); }
        }

        public static EOrigemTitulo AutomaticoFinanceiro
        {
            get { return new EOrigemTitulo("3", "AUTOMÁTICO FINANCEIRO"); }
        }

        public static EOrigemTitulo EmitidoVendaEntrada
        {
            get { return new EOrigemTitulo("4", "EMITIDO SAÍDA/ENTRADA"); }
        }

        public static EOrigemTitulo GeradoCaixa
        {
            get { return new EOrigemTitulo("5", "GERADO PELO CAIXA"); }
        }

        public static EOrigemTitulo AutomaticoRepresentacao
        {
            get { return new EOrigemTitulo("6", "AUTOMÁTICO REPRESENTAÇÃO"); }
        }

        #region IComparable Membros

        /// <summary>
        /// A null argument returns 1. An object that is not an EOrigemTitulo raises
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            EOrigemTitulo item = obj as EOrigemTitulo;
            if (item == null)
                throw new ArgumentException("Comparação inválida de um objeto com um tipo de pedido.");

            // Ordering uses Descricao text, so codes play no part. For example, "AUTOMÁTICO
            // FINANCEIRO" compares before "DEVOLUÇÃO SAÍDA/ENTRADA" because 'A' precedes 'D'.
            return this.Descricao.CompareTo(item.Descricao);
        }

        #endregion
    }
}
