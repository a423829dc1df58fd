/*
 * Holds a representative settlement behind IAcertoRepresentante: a company, an account, a date, a
 * decimal value and a status string. Each property only reads or writes its backing field with no
 * checks, so a null company or account and any value or status are kept exactly as given.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;


namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    public class AcertoRepresentante : IAcertoRepresentante
    {
        private IEmpresa _empresa;
        private IConta _conta;
        private DateTime _data;
        /// <summary>
        /// Decimal keeps money amounts exact in base ten, so sums of values carry no binary
        /// rounding error.
        /// </summary>
        private decimal _valor;
        private string _status;

        public IEmpresa Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public IConta Conta
        {
            get { return _conta; }
            set { _conta = value; }
        }

        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
