/*
 * Writes DateTime values to JSON as text in UtilitarioDateTime's FormatoPadraoDataHoraMinuto view.
 * Reading is not supported: CanRead is false and ReadJson throws NotSupportedException.
 */
using Newtonsoft.Json;
using JalteTia.Utilitarios;
using System;

namespace ForcaDeVendas.DominioProblema.Apresentacao
{
    public class FormatoDataHoraMinutoConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            try
            {
                // The value goes through its string form and back through DateTime.Parse before
                // formatting. Any exception here is caught, and then no value is written.
                DateTime data = DateTime.Parse(value.ToString());
                writer.WriteValue(UtilitarioDateTime.ToView(data, UtilitarioDateTime.FormatoPadraoDataHoraMinuto));
            }
            catch (Exception) { }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime);
        }

        public override bool CanRead
        {
            get { return false; }
        }
    }
}
