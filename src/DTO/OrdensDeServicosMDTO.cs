/*
 * Bundles a batch of orders with the lookup lists they refer to. Each order stores Id values named
 * after those lists (IdFazenda, IdCultura, IdOperacaoAgricola and so on), plus child lists such as
 * OperadoresDesignados, LavourasAlvo, Insumos and Apontamentos. Members marked IgnoreDataMember
 * are display values named after lookup members. Serializers that honor the attribute skip them,
 * so after deserialization they hold null, 0 or false until set. Every DateTime setter relabels
 * its value as Utc without shifting the clock time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MobileDataTransfer.DTO
{
    public class OrdensDeServicosMDTO
    {
        /// <summary>
        /// These containers are public fields that nothing here initializes, so each stays null
        /// until assigned, and code iterating them must handle null.
        /// </summary>
        public List<OrdemDeServico> Ordens;
        public List<AnoAgricola> AnosAgricolas;
        public List<Fazenda> Fazendas;
        public List<Cultura> Culturas;
        public List<OperacaoAgricola> Operacoes;
        public List<Operador> Operadores;
        public List<ItemDeImobilizado> ItensDeImobilizado;
        public List<Contrato> Contratos;
        public List<Fornecedor> Fornecedores;
        public List<Lavoura> Lavouras;        
        public List<Talhao> Talhoes;
        public List<Variedade> Variedades;
        public List<ItemDeEstoque> ItensDeEstoque;
        public List<UnidadeDeMedida> UnidadesDeMedida;
        public List<LocalDeArmazenagem> LocaisDeArmazenagem;
        /// <summary>
        /// Combustiveis shares the ItemDeEstoque type with ItensDeEstoque; nothing here limits it
        /// to IsCombustivel entries or keeps the two lists disjoint.
        /// </summary>
        public List<ItemDeEstoque> Combustiveis;

        public class OrdemDeServico
        {
            public int Id { get; set; }
            public int IdAnoAgricola { get; set; }
            public string Safra { get; set; }

            /// <summary>
            /// If the setter never runs, this keeps default(DateTime), whose Kind is Unspecified,
            /// not Utc.
            /// </summary>
            private DateTime dataDeEmissao;
            public DateTime DataDeEmissao
            {
                get { return dataDeEmissao; }
                // SpecifyKind only relabels the value: 14:30 with Kind Local is stored as 14:30
                // with Kind Utc, with no offset applied, so a local time is later read as if it
                // were UTC.
                set { dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            private DateTime dataExecucaoInicial;
            public DateTime DataExecucaoInicial
            {
                get { return dataExecucaoInicial; }
                set { dataExecucaoInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            /// <summary>
            /// Same relabeling; nothing here checks that DataExecucaoFinal is not earlier than
            /// DataExecucaoInicial.
            /// </summary>
            private DateTime dataExecucaoFinal;
            public DateTime DataExecucaoFinal
            {
                get { return dataExecucaoFinal; }
                set { dataExecucaoFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            public int IdFazenda { get; set; }
            public int IdOperacaoAgricola { get; set; }
            public int IdCultura { get; set; }
            public string Situacao { get; set; }
            public int QuantidadeDeLavouras { get; set; }
            public decimal AreaTotal { get; set; }
            public string Observacao { get; set; }
            public string Numero { get; set; }
            /// <summary>
            /// The nullable members keep "not set" apart from zero, so a null ValorPorHa differs
            /// from 0.
            /// </summary>
            public decimal? ValorPorHa { get; set; }
            public int? IdContratoDeServico { get; set; }
            public int? IdRequisicaoDeMaterial { get; set; }
            public int Vazao { get; set; }
            public int CapacidadeDoTanque { get; set; }
            /// <summary>
            /// NumeroDeTanques is decimal while Vazao and CapacidadeDoTanque are int, so only the
            /// tank count can hold fractions.
            /// </summary>
            public decimal NumeroDeTanques { get; set; }
            public decimal? UmidadeRelativa { get; set; }
            public decimal? Temperatura { get; set; }
            public decimal? VelocidadeDoVento { get; set; }
            public int? IdFornecedor { get; set; }

            /// <summary>
            /// Child lists are properties here, but nothing creates them either, so an order built
            /// without them has null lists, not empty ones.
            /// </summary>
            public List<OperadorDesignado> OperadoresDesignados { get; set; }
            public List<EquipamentoDesignado> EquipamentosDesignados { get; set; }
            public List<LavouraAlvo> LavourasAlvo { get; set; }
            public List<Insumo> Insumos { get; set; }
            public List<MovimentoDeInsumo> MovimentosDeInsumos { get; set; }
            public List<Apontamento> Apontamentos { get; set; }

            /// <summary>
            /// This member and the ones below are display values left out of serialization; their
            /// names match AnoAgricola.AnoFormatado, Fazenda.Nome, OperacaoAgricola.Nome,
            /// Cultura.Nome, Contrato.Numero and Fornecedor's Nome and NomeFantasia.
            /// </summary>
            [IgnoreDataMember]
            public string AnoFormatado { get; set; }

            [IgnoreDataMember]
            public string NomeDaFazenda { get; set; }

            [IgnoreDataMember]
            public string NomeDaOperacao { get; set; }

            [IgnoreDataMember]
            public string NomeDaCultura { get; set; }

            [IgnoreDataMember]
            public string NumeroContrato { get; set; }

            [IgnoreDataMember]
            public string NomeDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string NomeFantasiaDoFornecedor { get; set; }
        }

        /// <summary>
        /// Only Id and IdOperador are serialized; IdOrdem is ignored, so once serialized, the tie
        /// to an order comes only from sitting in its OperadoresDesignados list.
        /// </summary>
        public class OperadorDesignado
        {
            public int Id { get; set; }
            public int IdOperador { get; set; }

            [IgnoreDataMember]
            public int IdOrdem { get; set; }

            [IgnoreDataMember]
            public string Nome { get; set; }
        }

        /// <summary>
        /// As with OperadorDesignado, only the ids are serialized; the ignored CodigoDeFrota,
        /// Descricao and IsConsomeCombustivel match ItemDeImobilizado's members.
        /// </summary>
        public class EquipamentoDesignado
        {
            public int Id { get; set; }
            public int IdItemDeImobilizado { get; set; }

            [IgnoreDataMember]
            public int IdOrdem { get; set; }

            [IgnoreDataMember]
            public string CodigoDeFrota { get; set; }

            [IgnoreDataMember]
            public string Descricao { get; set; }

            [IgnoreDataMember]
            public bool IsConsomeCombustivel { get; set; }
        }

        /// <summary>
        /// Only Id, IdLavoura, Sequencia and AreaAlvo are serialized. The ignored members match
        /// Lavoura, Talhao and Variedade members, with Lavoura.Area appearing as AreaDaLavoura.
        /// AreaAlvo and AreaDaLavoura are separate values, and nothing here keeps AreaAlvo within
        /// AreaDaLavoura.
        /// </summary>
        public class LavouraAlvo
        {
            public int Id { get; set; }
            public int IdLavoura { get; set; }
            public int Sequencia { get; set; }
            public decimal AreaAlvo { get; set; }

            [IgnoreDataMember]
            public int IdOrdem { get; set; }

            [IgnoreDataMember]
            public int IdAnoAgricola { get; set; }

            [IgnoreDataMember]
            public string Safra { get; set; }

            [IgnoreDataMember]
            public int IdFazenda { get; set; }

            [IgnoreDataMember]
            public int IdTalhao { get; set; }

            [IgnoreDataMember]
            public string CodigoDoTalhao { get; set; }

            [IgnoreDataMember]
            public string NomeDoTalhao { get; set; }

            [IgnoreDataMember]
            public int IdCultura { get; set; }

            [IgnoreDataMember]
            public int? IdVariedade { get; set; }

            [IgnoreDataMember]
            public string NomeDaVariedade { get; set; }

            [IgnoreDataMember]
            public decimal AreaDaLavoura { get; set; }
        }

        /// <summary>
        /// Unlike on the designated operators and equipment, IdOrdem is serialized here. Dose,
        /// QuantidadeTotal and DosePorTanque are each stored as given, with none derived from
        /// another, and the ignored members match ItemDeEstoque and UnidadeDeMedida members.
        /// </summary>
        public class Insumo
        {
            public int Id { get; set; }
            public int IdOrdem { get; set; }
            public int IdItemDeEstoque { get; set; }
            public decimal Dose { get; set; }
            public decimal QuantidadeTotal { get; set; }
            public decimal DosePorTanque { get; set; }

            [IgnoreDataMember]
            public string NomeDoItemDeEstoque { get; set; }

            [IgnoreDataMember]
            public int IdUnidadeDeMedida { get; set; }

            [IgnoreDataMember]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }
        }

        /// <summary>
        /// Keyed by IdMovimento rather than Id, with every member serialized;
        /// RetiradaDeInsumoExcluida and DevolucaoDeInsumoExcluida carry the same members except
        /// Natureza, plus an Id.
        /// </summary>
        public class MovimentoDeInsumo
        {
            public int IdMovimento { get; set; }
            public int IdOrdem { get; set; }
            public int IdItemDeEstoque { get; set; }

            private DateTime dataReferencia;
            public DateTime DataReferencia
            {
                get { return dataReferencia; }
                set { dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            /// <summary>
            /// A free string; nothing restricts the values Natureza may take.
            /// </summary>
            public string Natureza { get; set; }
            public int IdLocalDeArmazenagem { get; set; }
            /// <summary>
            /// Nothing here constrains the sign of Quantidade.
            /// </summary>
            public decimal Quantidade { get; set; }
        }

        /// <summary>
        /// Every member after IdOrdem may be null, so a partial entry is representable;
        /// ApontamentoDeOrdemDeServicoAtualizado repeats these members.
        /// </summary>
        public class Apontamento
        {
            public int Id { get; set; }
            public int IdOrdem { get; set; }

            private DateTime? dataEHoraInicio;
            public DateTime? DataEHoraInicio
            {
                get { return dataEHoraInicio; }
                // Null stays null; a value keeps its clock time with Kind set to Utc, so 08:00
                // Local becomes 08:00 Utc.
                set { dataEHoraInicio = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : default(DateTime?); }
            }

            private DateTime? dataEHoraTermino;
            public DateTime? DataEHoraTermino
            {
                get { return dataEHoraTermino; }
                set { dataEHoraTermino = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : default(DateTime?); }
            }
            public int? IdLavoura { get; set; }
            public int? IdOperador { get; set; }
            public int? IdMaquina { get; set; }
            public int? IdImplemento1 { get; set; }
            public int? IdImplemento2 { get; set; }
            public decimal? HorimetroInicial { get; set; }
            public decimal? HorimetroFinal { get; set; }
            /// <summary>
            /// HorasTrabalhadas is stored beside the start and end times and both horimeter
            /// readings; nothing here computes it from them, so the three can disagree.
            /// </summary>
            public decimal? HorasTrabalhadas { get; set; }
            public decimal? AreaRealizada { get; set; }
            /// <summary>
            /// AreaRealizada and PercentagemRealizada are likewise independent; neither is derived
            /// from the other or from a plot's area.
            /// </summary>
            public decimal? PercentagemRealizada { get; set; }
            public string Observacoes { get; set; }
            public int? IdCombustivel { get; set; }
            public int? IdLocalDeAbastecimento { get; set; }
            public decimal? QuantidadeDeCombustivel { get; set; }
        }

        public class OperacaoAgricola
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class ItemDeImobilizado
        {
            public int Id { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Descricao { get; set; }
            public bool IsConsomeCombustivel { get; set; }
        }

        /// <summary>
        /// IdFornecedor here is separate from OrdemDeServico.IdFornecedor; nothing in these types
        /// checks that the two agree.
        /// </summary>
        public class Contrato
        {
            public int Id { get; set; }
            public int IdFornecedor { get; set; }
            public string Numero { get; set; }
        }

        public class Fornecedor
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public string NomeFantasia { get; set; }
        }

        public class Fazenda
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// A distinct type from AnosAgricolasMDTO.AnoAgricola: this one exposes AnoFormatado, that
        /// one Nome.
        /// </summary>
        public class AnoAgricola
        {
            public int Id { get; set; }
            public string AnoFormatado { get; set; }
        }

        public class Cultura
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Variedade
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Lavoura
        {
            public int Id { get; set; }
            public int IdAnoAgricola { get; set; }
            public string Safra { get; set; }
            public int IdCultura { get; set; }
            public int IdFazenda { get; set; }
            public int IdTalhao { get; set; }
            /// <summary>
            /// IdVariedade may be null, so a matching LavouraAlvo then has no source for
            /// NomeDaVariedade.
            /// </summary>
            public int? IdVariedade { get; set; }
            public decimal Area { get; set; }
        }

        public class Talhao
        {
            public int Id { get; set; }
            public string Codigo { get; set; }
            public string Nome { get; set; }
        }

        public class Operador
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class ItemDeEstoque
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public int IdUnidadeDeMedida { get; set; }
            /// <summary>
            /// The two flags are independent: an item may have both, either or neither set.
            /// </summary>
            public bool IsInsumo { get; set; }
            public bool IsCombustivel { get; set; }
        }

        public class UnidadeDeMedida
        {
            public int Id { get; set; }
            public string Abreviatura { get; set; }
        }

        public class LocalDeArmazenagem
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            /// <summary>
            /// Same independent pair of flags as ItemDeEstoque.
            /// </summary>
            public bool IsArmazenaInsumos { get; set; }
            public bool IsArmazenaCombustiveis { get; set; }
        }
    }    
}
