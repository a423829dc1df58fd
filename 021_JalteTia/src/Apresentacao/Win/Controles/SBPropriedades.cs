using System;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Win.Controles
{
    public class ConversorSabrePropriedades : TypeConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(typeof(SabrePropriedades));
        }
    }

    [TypeConverter(typeof(ConversorSabrePropriedades))]
    public class SabrePropriedades
    {
        private string _indiceGlobalizacao;

        public string IndiceGlobalizacao
        {
            get
            {
                return _indiceGlobalizacao;
            }

            set
            {
                _indiceGlobalizacao = value;
                if (PropertyChanged != null)
                    PropertyChanged.Invoke("indiceglobalizacao");
            }
        }

        public string Text
        {
            get
            {
                var txt = !(string.IsNullOrEmpty(IndiceGlobalizacao)) ? Globalizacao.Cultura.ObtenhaMensagem(IndiceGlobalizacao) : "";
                return string.IsNullOrEmpty(txt) ? "" : txt;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public string ToString()
        {
            return "Sabre Propriedades";
        }
    }
}
