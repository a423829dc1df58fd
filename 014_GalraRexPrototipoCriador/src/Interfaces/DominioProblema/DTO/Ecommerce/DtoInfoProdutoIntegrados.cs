/*
 * Carries one product's e-commerce integration data as plain get/set properties over private
 * fields: two codes, name, description, photo flags, physical measurements and a query title. No
 * property validates, converts or derives anything, so each value reads back exactly as it was
 * set. An instance only holds data that another part of the program fills and reads.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Ecommerce
{
    public class DtoInfoProdutoIntegrados
    {
        private string _tituloConsulta;
        private string _coidigoAutomacao;
        private string _coidigoEcommerce;
        private string _nome;
        private string _descricao;
        /// <summary>
        /// Both photo flags start false, so a product nobody filled in reads as having no photos at
        /// all.
        /// </summary>
        private Boolean _temFotoApresentacao;
        private Boolean _temFotos;
        /// <summary>
        /// The five measurements start at 0 and accept any double, negative or NaN included; no
        /// unit is fixed here.
        /// </summary>
        private Double _largura;
        private Double _altura;
        private Double _comprimento;
        private Double _diametro;
        private Double _peso;

        public String CoidigoAutomacao
        {
            get { return _coidigoAutomacao; }
            set { _coidigoAutomacao = value; }
        }

        public String CoidigoEcommerce
        {
            get { return _coidigoEcommerce; }
            set { _coidigoEcommerce = value; }
        }

        public String Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public String Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public Boolean TemFotoApresentacao
        {
            get { return _temFotoApresentacao; }
            set { _temFotoApresentacao = value; }
        }

        public Boolean TemFotos
        {
            get { return _temFotos; }
            set { _temFotos = value; }
        }

        public double Largura
        {
            get { return _largura; }
            set { _largura = value; }
        }

        public double Altura
        {
            get { return _altura; }
            set { _altura = value; }
        }

        public double Comprimento
        {
            get { return _comprimento; }
            set { _comprimento = value; }
        }

        public double Diametro
        {
            get { return _diametro; }
            set { _diametro = value; }
        }

        public double Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        /// <summary>
        /// Stands apart from the product fields; nothing derives it from Nome or from either code.
        /// </summary>
        public string TituloConsulta
        {
            get { return _tituloConsulta; }
            set { _tituloConsulta = value; }
        }
    }
}
