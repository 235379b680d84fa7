/*
 * Payload bundling application records with the lookup tables needed to interpret them, shaped for
 * Json.NET. Each Aplicacao points by integer id into Lavouras, ItensDeEstoque and
 * LocaisDeArmazenagem. Lavoura points into AnosAgricolas, Fazendas, Talhoes, Culturas and
 * Variedades, Variedade points to Cultura, and ItemDeEstoque to UnidadeDeMedida. Resolving those
 * ids means matching them against the Id of the nested types in the sibling lists. Lavoura,
 * Estoque and CompraAReceber also carry name and unit fields marked IgnoreDataMember for display
 * use.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MobileDataTransfer.DTO
{
    public class AplicacoesDeInsumosMDTO
    {
        /// <summary>
        /// None of the lists is initialised by the constructor, so a list absent from the JSON
        /// stays null. Json.NET fills public fields and properties alike, so these fields and the
        /// properties below behave the same on the wire.
        /// </summary>
        public List<Aplicacao> Aplicacoes;
        public List<AnoAgricola> AnosAgricolas;
        public List<Fazenda> Fazendas;
        public List<Talhao> Talhoes;
        public List<Cultura> Culturas;
        public List<Variedade> Variedades;
        public List<LocalDeArmazenagem> LocaisDeArmazenagem;
        public List<ItemDeEstoque> ItensDeEstoque;
        public List<UnidadeDeMedida> UnidadesDeMedida;

        public List<Lavoura> Lavouras { get; set; }
        public List<Estoque> Estoques { get; set; }
        public List<CompraAReceber> ComprasAReceber { get; set; }

        /// <summary>
        /// Construtor para uso do json.net
        /// </summary>
        [JsonConstructor]
        public AplicacoesDeInsumosMDTO()
        {
        }

        /// <summary>
        /// Same shape as the standalone AplicacaoDeInsumoMDTO, but Data is normalised to UTC kind
        /// on every assignment, including during deserialization.
        /// </summary>
        public class Aplicacao
        {
            /// <summary>
            /// Backing field so the setter can relabel the kind; if Data is never assigned it stays
            /// DateTime.MinValue with Unspecified kind.
            /// </summary>
            private DateTime data;

            public Guid Uid { get; set; }
            public int IdLavoura { get; set; }
            public int IdItemDeEstoque { get; set; }
            public int IdLocalDeArmazenagem { get; set; }
            public DateTime Data
            {
                get { return data; }
                // SpecifyKind only changes the Kind flag, not the clock value: 10:00 Local is
                // stored as 10:00 Utc with no hour shift, so local times passed in are
                // reinterpreted as UTC.
                set { data = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }
            public decimal Dose { get; set; }
            public decimal Area { get; set; }
            /// <summary>
            /// Stored as given; nothing here derives it from Dose and Area.
            /// </summary>
            public decimal QuantidadeTotal { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Aplicacao()
            {
            }
        }

        public class AnoAgricola
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public AnoAgricola()
            { }
        }

        public class Fazenda
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Fazenda()
            { }
        }

        public class Talhao
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Talhao()
            { }
        }

        public class Cultura
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Cultura()
            { }
        }

        public class Variedade
        {
            public int Id { get; set; }

            /// <summary>
            /// Links the Variedade to an entry in Culturas by that entry's Id.
            /// </summary>
            public int IdCultura { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Variedade()
            { }
        }

        public class LocalDeArmazenagem
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// The two flags are independent, so a location can be marked for both, either, or
            /// neither.
            /// </summary>
            public bool IsArmazenaCombustiveis { get; set; }

            public bool IsArmazenaInsumos { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public LocalDeArmazenagem()
            { }
        }

        public class ItemDeEstoque
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Resolves against UnidadeDeMedida.Id, which supplies the Abreviatura for quantities
            /// of this item.
            /// </summary>
            public int IdUnidadeDeMedida { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public ItemDeEstoque()
            { }
        }

        public class UnidadeDeMedida
        {
            public int Id { get; set; }

            public string Abreviatura { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public UnidadeDeMedida()
            { }
        }

        public class Lavoura
        {
            public int Id { get; set; }
            public int IdAnoAgricola { get; set; }
            public string Safra { get; set; }
            public int IdFazenda { get; set; }
            public int IdTalhao { get; set; }
            public int IdCultura { get; set; }
            /// <summary>
            /// Null when the Lavoura has no Variedade; the other references are non-nullable and
            /// default to 0 when missing from the JSON.
            /// </summary>
            public int? IdVariedade { get; set; }
            public decimal Area { get; set; }

            /// <summary>
            /// These name fields are excluded by serializers that honour IgnoreDataMember, so they
            /// are not carried across and would have to be filled from the lookup lists by matching
            /// the Id fields above.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoAnoAgricola { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDaFazenda { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoTalhao { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDaCultura { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDaVariedade { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Lavoura()
            { }
        }

        public class Estoque
        {
            /// <summary>
            /// No Id of its own; a row is described by the pair of location and item ids with the
            /// Quantidade held there.
            /// </summary>
            public int IdLocalDeArmazenagem { get; set; }
            public int IdItemDeEstoque { get; set; }
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Repeats ItemDeEstoque.IdUnidadeDeMedida for the same item and, like the display
            /// names below, is ignored on the wire.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public int IdUnidadeDeMedida { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoLocalDeArmazenagem { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoItemDeEstoque { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public Estoque()
            { }
        }

        public class CompraAReceber
        {
            /// <summary>
            /// Only an item id and no location, so the quantity is tied to the item rather than to
            /// a storage place.
            /// </summary>
            public int IdItemDeEstoque { get; set; }
            public decimal Quantidade { get; set; }

            /// <summary>
            /// As in Estoque, the unit and names here are ignored on the wire and can be looked up
            /// through IdItemDeEstoque.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public int IdUnidadeDeMedida { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoItemDeEstoque { get; set; }
            [System.Runtime.Serialization.IgnoreDataMember]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            /// <summary>
            /// Construtor para uso do json.net
            /// </summary>
            [JsonConstructor]
            public CompraAReceber()
            { }
        }
    }
}
