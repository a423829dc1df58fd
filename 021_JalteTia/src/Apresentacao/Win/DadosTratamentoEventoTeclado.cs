/*
 * Bundles a key, a FormBaseWin.TratarFocusControle callback and a control into one mutable record.
 * Each property only reads or writes its backing field with no checks, so any of the three may be
 * left null or at its default.
 */
using System;
using System.Windows.Forms;

namespace JalteTia.Apresentacao.Win
{
    internal class DadosTratamentoEventoTeclado
    {
        private Keys _tecla;
        private FormBaseWin.TratarFocusControle _delegate;
        private Control _controle;

        public Keys Tecla
        {
            get { return _tecla; }
            set { _tecla = value; }
        }

        public FormBaseWin.TratarFocusControle Delegate
        {
            get { return _delegate; }
            set { _delegate = value; }
        }

        public Control Controle
        {
            get { return _controle; }
            set { _controle = value; }
        }
    }
}
