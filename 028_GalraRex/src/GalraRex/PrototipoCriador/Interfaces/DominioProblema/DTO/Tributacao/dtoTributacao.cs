/*
 * Carries the inputs and results of a PIS/COFINS calculation, plus CST codes, rates, dates and
 * keys, each a plain field behind a get/set property. Calls must go in order:
 * CalculaBaseDeCalculoPisCofins derives both bases from totals, discounts, insurance and freight,
 * then CalculaPrecoPisCofins multiplies those bases by the rates. Called alone, the second method
 * uses whatever bases are already set, which are zero by default.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao
{
    using System;
    public class dtoTributacao
    {
        private DateTime _dataInicio;
        private DateTime _dataFim;
        private Int64 _codigoMovimentoImpostos;
        private Int64 _empresa;
        /// <summary>
        /// Only the PIS and COFINS bases are derived in this class; the IPI base keeps whatever a
        /// caller sets.
        /// </summary>
        private decimal _baseDeCalcIpi;
        private decimal _baseDeCalculoPis;
        private decimal _baseDeCalculoCofins;

        private string _cstPis;
        private string _cstCofins;
        private string _cstIpi;
        private decimal _percentualPis;
        private decimal _percentualCofins;


        /// <summary>
        /// Seguro and Frete are summed as other expenses and spread over the base in
        /// CalculaBaseDeCalculoPisCofins.
        /// </summary>
        private decimal _seguro;
        private decimal _frete;

        /// <summary>
        /// ValorTotalProdutos minus ValorDoDesconto is the divisor of the base formula, so the two
        /// must differ when the base is calculated.
        /// </summary>
        private decimal _valorTotalProdutos;
        private decimal _valorDoDesconto;
        private decimal _valorTotal;
        private decimal _descontos;

        private decimal _precoPis;
        private decimal _precoCofins;

        private string _codigoDoProduto;

        private string _ordem;
        private string _tipoCrud;

        private Int64 _chaveExtrangeira;
        private Int64 _chavePrimaria;

        private Int64 _formaFaturamento;
        public decimal BaseDeCalculoPis
        {
            get { return _baseDeCalculoPis; }
            set { _baseDeCalculoPis = value; }
        }

        public decimal BaseDeCalculoCofins
        {
            get { return _baseDeCalculoCofins; }
            set { _baseDeCalculoCofins = value; }
        }

        public string CstPis
        {
            get { return _cstPis; }
            set { _cstPis = value; }
        }

        public string CstCofins
        {
            get { return _cstCofins; }
            set { _cstCofins = value; }
        }

        public decimal PercentualPis
        {
            get { return _percentualPis; }
            set { _percentualPis = value; }
        }

        public decimal PercentualCofins
        {
            get { return _percentualCofins; }
            set { _percentualCofins = value; }
        }

        public Int64 CodigoMovimentoImpostos
        {
            get { return _codigoMovimentoImpostos; }
            set { _codigoMovimentoImpostos = value; }
        }
        public decimal Seguro
        {
            get { return _seguro; }
            set { _seguro = value; }
        }

        public decimal Frete
        {
            get { return _frete; }
            set { _frete = value; }
        }

        public decimal ValorTotalProdutos
        {
            get { return _valorTotalProdutos; }
            set { _valorTotalProdutos = value; }
        }

        public decimal ValorDoDesconto
        {
            get { return _valorDoDesconto; }
            set { _valorDoDesconto = value; }
        }

        public decimal ValorTotal
        {
            get { return _valorTotal; }
            set { _valorTotal = value; }
        }

        public decimal Descontos
        {
            get { return _descontos; }
            set { _descontos = value; }
        }

        public decimal PrecoPis
        {
            get { return _precoPis; }
            set { _precoPis = value; }
        }
        public decimal PrecoCofins
        {
            get { return _precoCofins; }
            set { _precoCofins = value; }
        }

        public string CodigoDoProduto
        {
            get { return _codigoDoProduto; }
            set { _codigoDoProduto = value; }
        }

        public DateTime DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }

        public DateTime DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; }
        }

        public string Ordem
        {
            get { return _ordem; }
            set { _ordem = value; }
        }

        public string TipoCrud
        {
            get { return _tipoCrud; }
            set { _tipoCrud = value; }
        }

        public Int64 ChaveExtrangeira
        {
            get { return _chaveExtrangeira; }
            set { _chaveExtrangeira = value; }
        }

        public Int64 ChavePrimaria
        {
            get { return _chavePrimaria; }
            set { _chavePrimaria = value; }
        }
        public Int64 Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public decimal BaseDeCalcIpi
        {
            get { return _baseDeCalcIpi; }
            set { _baseDeCalcIpi = value; }
        }

        public string CstIpi
        {
            get { return _cstIpi; }
            set { _cstIpi = value; }
        }

        public Int64 FormaFaturamento
        {
            get { return _formaFaturamento; }
            set { _formaFaturamento = value; }
        }

        /// <summary>
        /// Computes base = (ValorTotal − Descontos) + (Seguro + Frete) × (ValorTotal − Descontos) /
        /// (ValorTotalProdutos − ValorDoDesconto), rounded to two places, and writes the same
        /// result to both bases. Example: ValorTotal 100, Descontos 10, Seguro 5, Frete 15,
        /// ValorTotalProdutos 200 and ValorDoDesconto 20 give 90 + 20 × 90 / 180 = 100.00. If the
        /// divisor is zero, decimal division throws DivideByZeroException before either base is
        /// assigned.
        /// </summary>
        public void CalculaBaseDeCalculoPisCofins()
        {
            decimal TotalSemDesconto = (ValorTotal - Descontos);
            decimal TotalDeOutrasDespesas = Seguro + Frete;
            decimal ValorTotalProdutosSemDesconto = (ValorTotalProdutos - ValorDoDesconto);
            // Multiplication binds before division, so only the share 20 × 90 / 180 = 10 is added
            // to 90. Math.Round on a decimal rounds midpoints to even, so 1.005 becomes 1.00.
            BaseDeCalculoPis = System.Math.Round(TotalSemDesconto + (TotalDeOutrasDespesas * TotalSemDesconto) / ValorTotalProdutosSemDesconto, 2);
            BaseDeCalculoCofins = System.Math.Round(TotalSemDesconto + (TotalDeOutrasDespesas * TotalSemDesconto) / ValorTotalProdutosSemDesconto, 2);

        }

        /// <summary>
        /// Multiplies each base by its rate as stored, with no division by 100, then rounds to two
        /// places. With a base of 100.00 and PercentualPis 0.0165, PrecoPis is 1.65.
        /// </summary>
        public void CalculaPrecoPisCofins()
        {
            PrecoCofins = System.Math.Round((BaseDeCalculoCofins * PercentualCofins ), 2);
            PrecoPis = System.Math.Round((BaseDeCalculoPis * PercentualPis ), 2);
        }
    }
}
