using System;
using MobileDataTransfer.DTO;
using Newtonsoft.Json;

namespace MobileDataTransfer.Example
{
    /// <summary>
    /// Reads a supply-application package as JSON from standard input and writes it back, indented.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var pacote = JsonConvert.DeserializeObject<AplicacoesDeInsumosMDTO>(Console.In.ReadToEnd());
            Console.WriteLine(JsonConvert.SerializeObject(pacote, Formatting.Indented));
        }
    }
}
