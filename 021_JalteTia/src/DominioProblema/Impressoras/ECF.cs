/*
 * Holds the identifying data of one fiscal printer as plain text fields and copies it in three
 * ways: Clone builds a field-by-field copy, Serialize writes every field under a fixed key, and
 * the protected constructor rebuilds an instance from those same keys. CatalogoECF also writes
 * these records by property name and reads them by element name. A new field therefore has to be
 * added to Clone, to Serialize, to the protected constructor and, if it must survive the catalog
 * file, to the XML reader there.
 */
using System;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.Serializacao;

namespace JalteTia.DominioProblema.Impressoras
{
    [Serializable]
    public class ECF : IECF, ICloneable, ISerializavel
    {
        private string _codigo;
        private string _serie;
        private string _mfAdicional;
        private string _tipo;
        private string _marca;
        private string _modelo;
        private string _versaoSB;
        private string _dataSB;
        private string _horaSB;
        private string _marcaCC;
        private string _modeloCC;
        private string _versaoCC;
        private string _totalizadorGeral;

        /// <summary>
        /// The public parameterless constructor lets object initializers, such as those in Clone
        /// and CatalogoECF, build instances whose fields stay null until assigned.
        /// </summary>
        public ECF() { }

        #region Properties

        /// <summary>
        /// CatalogoECF.ObtenhaECF finds records by this value with an ordinal string Equals, so it
        /// should be unique within the catalog.
        /// </summary>
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public string MFAdicional
        {
            get { return _mfAdicional; }
            set { _mfAdicional = value; }
        }

        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public string Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }

        public string Modelo
        {
            get { return _modelo; }
            set { _modelo = value; }
        }

        public string VersaoSB
        {
            get { return _versaoSB; }
            set { _versaoSB = value; }
        }

        /// <summary>
        /// Kept as text exactly as stored; nothing here parses or checks the date or time format.
        /// </summary>
        public string DataSB
        {
            get { return _dataSB; }
            set { _dataSB = value; }
        }

        public string HoraSB
        {
            get { return _horaSB; }
            set { _horaSB = value; }
        }

        public string MarcaCC
        {
            get { return _marcaCC; }
            set { _marcaCC = value; }
        }

        public string ModeloCC
        {
            get { return _modeloCC; }
            set { _modeloCC = value; }
        }

        public string VersaoCC
        {
            get { return _versaoCC; }
            set { _versaoCC = value; }
        }

        public string TotalizadorGeral
        {
            get { return _totalizadorGeral; }
            set { _totalizadorGeral = value; }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// All fields are strings, which are immutable, so this shallow copy shares no changeable
        /// state with its source; either object can be changed afterwards without affecting the
        /// other.
        /// </summary>
        public object Clone()
        {
            return new ECF
                       {
                           _codigo = _codigo,
                           _serie = _serie,
                           _mfAdicional = _mfAdicional,
                           _tipo = _tipo,
                           _marca = _marca,
                           _modelo = _modelo,
                           _versaoSB = _versaoSB,
                           _dataSB = _dataSB,
                           _horaSB = _horaSB,
                           _marcaCC = _marcaCC,
                           _modeloCC = _modeloCC,
                           _versaoCC = _versaoCC,
                           _totalizadorGeral = _totalizadorGeral
                       };
        }
        #endregion


        #region Serializacao
        /// <summary>
        /// Writes all thirteen fields, TotalizadorGeral included, under keys spelled like the
        /// property names. The keys must stay in step with the protected constructor below.
        /// </summary>
        public void Serialize(ObjetoSerializacao dicionario)
        {
            dicionario.Add("Codigo", _codigo);
            dicionario.Add("Serie", _serie);
            dicionario.Add("MFAdicional", _mfAdicional);
            dicionario.Add("Tipo", _tipo);
            dicionario.Add("Marca", _marca);
            dicionario.Add("Modelo", _modelo);
            dicionario.Add("VersaoSB", _versaoSB);
            dicionario.Add("DataSB", _dataSB);
            dicionario.Add("HoraSB", _horaSB);
            dicionario.Add("MarcaCC", _marcaCC);
            dicionario.Add("ModeloCC", _modeloCC);
            dicionario.Add("VersaoCC", _versaoCC);
            dicionario.Add("TotalizadorGeral", _totalizadorGeral);
        }

        /// <summary>
        /// Reads back, as a string, each key that Serialize writes. Renaming a key on one side only
        /// breaks the round trip for that field.
        /// </summary>
        protected ECF(ObjetoSerializacao dicionario)
        {
            _codigo = dicionario.Get<string>("Codigo");
            _serie = dicionario.Get<string>("Serie");
            _mfAdicional = dicionario.Get<string>("MFAdicional");
            _tipo = dicionario.Get<string>("Tipo");
            _marca = dicionario.Get<string>("Marca");
            _modelo = dicionario.Get<string>("Modelo");
            _versaoSB = dicionario.Get<string>("VersaoSB");
            _dataSB = dicionario.Get<string>("DataSB");
            _horaSB = dicionario.Get<string>("HoraSB");
            _marcaCC = dicionario.Get<string>("MarcaCC");
            _modeloCC = dicionario.Get<string>("ModeloCC");
            _versaoCC = dicionario.Get<string>("VersaoCC");
            _totalizadorGeral = dicionario.Get<string>("TotalizadorGeral");
        }
        #endregion
    }
}
