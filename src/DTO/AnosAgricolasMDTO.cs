/*
 * Wraps a list of entries with Id and Nome. Serializers that honor IgnoreDataMember skip Ativo, so
 * it stays false after deserialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MobileDataTransfer.DTO
{
    public class AnosAgricolasMDTO
    {
        public List<AnoAgricola> AnosAgricolas;

        public class AnoAgricola
        {
            public int Id { get; set; }
            public string Nome { get; set; }

            [IgnoreDataMember]
            public bool Ativo { get; set; }
        }
    }
}
