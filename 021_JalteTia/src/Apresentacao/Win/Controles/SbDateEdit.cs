using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// Editor de data da JalteTia: Valor é a data como texto, ValorObjeto a data.
    /// </summary>
    public class SbDateEdit : DateTimePicker, ISBControle
    {
        private bool _habilitavel = true;
        private bool _limpavel = true;

        [Browsable(false)]
        public bool Marcado { get { return false; } set { } }

        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            set { Enabled = DesignMode ? value : value && Habilitavel; }
        }

        [DefaultValue(true)]
        public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

        [DefaultValue(true)]
        public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

        public string Nome { get { return Name; } set { Name = value; } }

        /// <summary>
        /// Read as a Brazilian date first, as the callers write it (dd/MM/yyyy), then in the current
        /// culture; text that is neither leaves the date as it is.
        /// </summary>
        public string Valor
        {
            get { return Text; }
            set
            {
                DateTime data;
                if (DateTime.TryParse(value, new CultureInfo("pt-BR"), DateTimeStyles.None, out data) ||
                    DateTime.TryParse(value, out data))
                    Value = data;
            }
        }

        public int ValorInteiro { get { return 0; } set { } }

        public object ValorObjeto
        {
            get { return Value; }
            set
            {
                if (value is DateTime)
                    Value = (DateTime)value;
            }
        }

        [Browsable(false)]
        public string ID { get; set; }

        public void Limpar()
        {
            if (Limpavel)
                Value = DateTime.Today;
        }
    }
}
