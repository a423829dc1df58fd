/*
 * Formats a string value as JSON date text. WriteJson parses the value's text with DateTime.Parse
 * and writes it in UtilitarioDateTime.FormatoPadraoData; reading is refused.
 */
using Newtonsoft.Json;
using JalteTia.Utilitarios;
using System;

namespace ForcaDeVendas.DominioProblema.Apresentacao
{
    /// <summary>
    /// Write-only converter that outputs the date text as date, like FormatoDataHoraMinutoConverter.
    /// </summary>
    public class FormatoDataConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The parse uses the current culture, and text that is not a date throws
            // FormatException.
            writer.WriteValue(UtilitarioDateTime.ToView(DateTime.Parse(value.ToString()), UtilitarioDateTime.FormatoPadraoData));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            // Applies only to string members.
            return objectType == typeof(string);
        }

        public override bool CanRead
        {
            // False keeps Json.NET from using this converter when reading, so ReadJson is not
            // reached.
            get { return false; }
        }
    }
}
