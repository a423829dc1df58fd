/*
 * Holds the parameter set for one SPED generation as plain settable properties: code and
 * description, period dates, submission and profile flags, generation switches, register parameter
 * strings, activity branch and incidence regime. Every getter returns its field and every setter
 * stores the value unchanged. No validation, conversion or check between fields is done, so code
 * that fills the object must keep rules such as which flags may be set together.
 */
namespace SPED.DominioProblema
{
    using JalteTia.Anotadores.Criacao;
    using global::SPED.PrototipoCriador.Criadores.DominioProblema;
    using global::SPED.PrototipoCriador.Interfaces.DominioProblema;
    using global::SPED.PrototipoCriador.Uteis.Enumeradores;
 
    /// <summary>
    /// Classra que representa um parametro sped
    /// </summary>
    public class SPED: ISPED
    {
        /// <summary>
        /// A new instance starts with Codigo 0, every bool false, every string null and both enum
        /// fields at the enum's zero value, until a setter runs.
        /// </summary>
        private long _codigo;
        private string _descricao;
        /// <summary>
        /// Period dates are kept as text, not DateTime, and no format is parsed or enforced here,
        /// so an empty or malformed value is stored as given.
        /// </summary>
        private string _dataInicial;
        private string _dataTermino;
        /// <summary>
        /// The two remessa flags are separate fields, so both may be true, or both false, at once.
        /// </summary>
        private bool _remessaOriginal;
        private bool _remessaSubstituto;
        /// <summary>
        /// The three profile flags are also independent: setting PerfilB does not clear PerfilA or
        /// PerfilC, so more than one may be true at a time.
        /// </summary>
        private bool _perfilA;
        private bool _perfilB;
        private bool _perfilC;
        /// <summary>
        /// GeraInventario and GeraContabil are stored booleans with no behaviour attached here;
        /// they take effect only where other code reads them.
        /// </summary>
        private bool _geraInventario;
        private bool _geraContabil;
        private string _recibo;
        private string _spedFinal;
        /// <summary>
        /// The three natureza flags are separate booleans, and nothing here makes them mutually
        /// exclusive.
        /// </summary>
        private bool _naturezaCooperativa;
        private bool _naturezaPis;
        private bool _naturezaOutros;
        /// <summary>
        /// Versao12 and Versao11 are unrelated fields, so both may be true together.
        /// </summary>
        private bool _versao12;
        private bool _versao11;
        /// <summary>
        /// These seven strings are carried verbatim: nothing here splits lists, trims spaces or
        /// checks content, so the code that reads a property interprets any structure inside it.
        /// </summary>
        private string _cfopsNotasEntradasCreditosReal;
        private string _registro01750190Diversos;
        private string _agrupamentoPadraoVariosRegistros;
        private string _registro01750190NotasEntradasParametro1;
        private string _registro01750190NotasEntradasParametro2;
        private string _registro0450NotasEntradasParametro1;
        private string _registro0450NotasSaidasParametro1;
        private string _registro0200NotasSaidasParametro1;
        /// <summary>
        /// The enum fields accept any value cast into them, including ones without a named member,
        /// because the setters do no range check.
        /// </summary>
        private ERamoAtividade _ramoAtividade;
        private ERegimeIncidencia _regimeIncidencia; 

        /// <summary>
        /// Código do parametro
        /// </summary>
        public long Codigo
        {
            // Codigo is a long, so the full 64-bit range is accepted, including zero and negative
            // values.
            get
            {
                return this._codigo;
            }
            set
            {
                this._codigo = value;
            }
        }

        /// <summary>
        /// Descrição do parametro
        /// </summary>

        public string Descricao
        {
            // Descricao accepts null and empty strings, and the getter returns exactly what was
            // stored, with no trimming.
            get
            {
                return this._descricao;
            }
            set
            {
                this._descricao = value;
            }
        }

        /// <summary>
        /// Data inicial
        /// </summary>

        public string DataInicial
        {
            // DataInicial and DataTermino are never compared with each other, so a start after the
            // end is stored without error.
            get
            {
                return this._dataInicial;
            }
            set
            {
                this._dataInicial = value;
            }
        }

        /// <summary>
        /// Data Termino
        /// </summary>

        public string DataTermino
        {
            get
            {
                return this._dataTermino;
            }
            set
            {
                this._dataTermino = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool RemessaOriginal
        {
            // This setter writes only _remessaOriginal, so a caller that needs exactly one remessa
            // flag set must clear the other itself.
            get
            {
                return this._remessaOriginal;
            }
            set
            {
                this._remessaOriginal = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool RemessaSubstituto
        {
            get
            {
                return this._remessaSubstituto;
            }
            set
            {
                this._remessaSubstituto = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool PerfilA
        {
            get
            {
                return this._perfilA;
            }
            set
            {
                this._perfilA = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool PerfilB
        {
            get
            {
                return this._perfilB;
            }
            set
            {
                this._perfilB = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool PerfilC
        {
            get
            {
                return this._perfilC;
            }
            set
            {
                this._perfilC = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool GeraInventario
        {
            get
            {
                return this._geraInventario;
            }
            set
            {
                this._geraInventario = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool GeraContabil
        {
            get
            {
                return this._geraContabil;
            }
            set
            {
                this._geraContabil = value;
            }
        }

        /// <summary>
        /// Recibo
        /// </summary>
        public string Recibo
        {
            // Recibo is stored as text and is null until set; no length or character rule is
            // applied.
            get
            {
                return this._recibo;
            }
            set
            {
                this._recibo = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string SpedFinal
        {
            // SpedFinal is likewise a free string with no validation.
            get
            {
                return this._spedFinal;
            }
            set
            {
                this._spedFinal = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool NaturezaCooperativa
        {
            get
            {
                return this._naturezaCooperativa;
            }
            set
            {
                this._naturezaCooperativa = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool NaturezaPis
        {
            get
            {
                return this._naturezaPis;
            }
            set
            {
                this._naturezaPis = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool NaturezaOutros
        {
            get
            {
                return this._naturezaOutros;
            }
            set
            {
                this._naturezaOutros = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool Versao12
        {
            get
            {
                return this._versao12;
            }
            set
            {
                this._versao12 = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public bool Versao11
        {
            get
            {
                return this._versao11;
            }
            set
            {
                this._versao11 = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string CfopsNotasEntradasCreditosReal
        {
            // CfopsNotasEntradasCreditosReal is returned as one string; if it holds several
            // values, the caller must split them.
            get
            {
                return this._cfopsNotasEntradasCreditosReal;
            }
            set
            {
                this._cfopsNotasEntradasCreditosReal = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string Registro01750190Diversos
        {
            // The Registro properties keep the register digits in their names as they stand, and
            // each stores one independent string.
            get
            {
                return this._registro01750190Diversos;
            }
            set
            {
                this._registro01750190Diversos = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string AgrupamentoPadraoVariosRegistros
        {
            get
            {
                return this._agrupamentoPadraoVariosRegistros;
            }
            set
            {
                this._agrupamentoPadraoVariosRegistros = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string Registro01750190NotasEntradasParametro1
        {
            get
            {
                return this._registro01750190NotasEntradasParametro1;
            }
            set
            {
                this._registro01750190NotasEntradasParametro1 = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string Registro01750190NotasEntradasParametro2
        {
            get
            {
                return this._registro01750190NotasEntradasParametro2;
            }
            set
            {
                this._registro01750190NotasEntradasParametro2 = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string Registro0450NotasEntradasParametro1
        {
            get
            {
                return this._registro0450NotasEntradasParametro1;
            }
            set
            {
                this._registro0450NotasEntradasParametro1 = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string Registro0450NotasSaidasParametro1
        {
            get
            {
                return this._registro0450NotasSaidasParametro1;
            }
            set
            {
                this._registro0450NotasSaidasParametro1 = value;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        public string Registro0200NotasSaidasParametro1
        {
            get
            {
                return this._registro0200NotasSaidasParametro1;
            }
            set
            {
                this._registro0200NotasSaidasParametro1 = value;
            }
        }

        /// <summary>
        /// Stores and returns the ERamoAtividade value with no range check; an instance that was
        /// never set reports the enum's zero value.
        /// </summary>
        public ERamoAtividade RamoAtividade
        {
            get
            {
                return _ramoAtividade;
            }
            set
            {
                _ramoAtividade = value;
            }
        }

        /// <summary>
        /// RegimeIncidencia has the same ERegimeIncidencia type as EmpresaExtendida.TipoIncidencia,
        /// so a value copied between the two needs no conversion.
        /// </summary>
        public ERegimeIncidencia RegimeIncidencia
        {
            get
            {
                return this._regimeIncidencia;
            }
            set
            {
                this._regimeIncidencia = value;
            }
        }
    } 
}
