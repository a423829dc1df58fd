/*
 * Named period with Inicio and Termino dates, an EStatusPeriodoRegistroAviamento and the IEmpresa
 * it belongs to. The constructor fills Empresa from CriadorConceitosEmpresa.CrieEmpresa, and
 * Expirado compares today's date with Termino. Identity is Codigo for any
 * IPeriodoRegistroAviamento implementation, and ToString shows Codigo and Nome.
 */
using System;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace JalreDex.DominioProblema
{
    public class PeriodoRegistroAviamento : IPeriodoRegistroAviamento
    {

        public PeriodoRegistroAviamento()
        {
            // Empresa starts as the factory's result rather than unset; the setter can replace it.
            this._empresa = CriadorConceitosEmpresa.CrieEmpresa();
        }

        #region Atributos

        private long _codigo;
        private DateTime _inicio;
        private DateTime _termino;
        private string _nome;
        private IEmpresa _empresa;
        private EStatusPeriodoRegistroAviamento _status;
        #endregion

        #region IPeriodoRegistroAviamento Members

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

        public DateTime Inicio
        {
            get
            {
                return _inicio;
            }
            set
            {
                _inicio = value;
            }
        }

        public DateTime Termino
        {
            get
            {
                return _termino;
            }
            set
            {
                _termino = value;
            }
        }

        public string Nome
        {
            get
            {
                return _nome;
            }
            set
            {
                _nome = value;
            }
        }

        public EStatusPeriodoRegistroAviamento Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public IEmpresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        /// <summary>
        /// Formats the current date with the short date pattern and parses it back, which gives
        /// today at midnight. It returns true only when that value is strictly later than Termino.
        /// Example: Termino at midnight of day D gives false through all of day D and true from day
        /// D+1; Termino at 18:00 on day D also turns true on D+1. Status is neither read nor
        /// updated.
        /// </summary>
        public bool Expirado()
        {
            return DateTime.Parse(DateTime.Now.ToShortDateString()) > Termino;
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            if(!(obj is IPeriodoRegistroAviamento)) return false;

            IPeriodoRegistroAviamento periodoRegistroAviamento = (IPeriodoRegistroAviamento)(obj);

            return periodoRegistroAviamento.Codigo == this.Codigo;
        }

        public override int GetHashCode()
        {
            return this.Codigo.GetHashCode();
        }

        /// <summary>
        /// Codigo 7 with Nome "Lote A" gives "7 - Lote A".
        /// </summary>
        public override string ToString()
        {
            return this.Codigo.ToString() + " - " + this.Nome;
        }

        #endregion
    }
}
