/*
 * Same shape as AnosAgricolasMDTO, but the ignored flag Ativa is an int, so it deserializes to 0.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MobileDataTransfer.DTO
{
    public class FazendasMDTO
    {
        public List<Fazenda> Fazendas;

        public class Fazenda
        {
            public int Id { get; set; }
            public string Nome { get; set; }

            [IgnoreDataMember]
            public int Ativa { get; set; }
        }
    }
}
