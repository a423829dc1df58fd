/*
 * Records one occurrence of a customer not buying: the customer, the employee, the reason, the
 * date it happened, and a processing date and number. Each property reads and writes its own
 * private field. Identity for Equals and GetHashCode is the code alone, while ToString shows the
 * customer and the reason.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class MotivoNaoVendaCliente : IMotivoNaoVendaCliente
    {
        #region ATRIBUTOS

        private Int64 _codigo;
        private ICliente _cliente;
        private IFuncionario _funcionario;
        private IMotivoNaoVenda _motivoNaoVenda;        
        /// <summary>
        /// Both dates are non-nullable DateTime values, so they read as DateTime.MinValue until
        /// set.
        /// </summary>
        private DateTime _dataOcorrencia;

        private DateTime _dataProcessamento;
        private String _numeroProcessamento;

        #endregion

        #region PROPRIEDADES

        public long Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                _codigo = value;
            }
        }

        public ICliente Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
            }
        }

        public IFuncionario Funcionario
        {
            get
            {
                return _funcionario;
            }
            set
            {
                _funcionario = value;
            }
        }
        public IMotivoNaoVenda MotivoNaoVenda
        {
            get
            {
                return _motivoNaoVenda;
            }
            set
            {
                _motivoNaoVenda = value;
            }
        }
        public DateTime DataOcorrencia
        {
            get
            {
                return _dataOcorrencia;
            }
            set
            {
                _dataOcorrencia = value;
            }
        }
        public DateTime DataProcessamento
        {
            get
            {
                return _dataProcessamento;
            }
            set
            {
                _dataProcessamento = value;
            }
        }
        public String NumeroProcessamento
        {
            get
            {
                return _numeroProcessamento;
            }
            set
            {
                _numeroProcessamento = value;
            }
        }

        #endregion        

        /// <summary>
        /// The as-cast yields null for anything that is not a MotivoNaoVendaCliente, and the is
        /// test on null is false, so null and other types return false. Otherwise only the codes
        /// are compared; for example, two records with code 10 but different customers are equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (!((obj as MotivoNaoVendaCliente) is MotivoNaoVendaCliente))
                return false;

            return _codigo.Equals(((MotivoNaoVendaCliente)obj).Codigo);

        }

        /// <summary>
        /// Hashes the code, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return _codigo.GetHashCode();
        }

        public override string ToString()
        {
            // Null-conditional calls make a missing customer or reason add empty text. For
            // example, with only the reason set, the result is " - 3 - description", using
            // MotivoNaoVenda's own code-and-description text.
            return Cliente?.ToString() + " - " + MotivoNaoVenda?.ToString();
        }


    }
}
