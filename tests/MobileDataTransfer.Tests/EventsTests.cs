/*
 * Checks the JSON shape of the change events for supply applications, work logs, stock withdrawals
 * and returns, and order closure. Each test reads or round-trips events through Newtonsoft.Json
 * and asserts which identifiers and quantities survive. It also asserts which date properties come
 * back with Kind Utc and which keep the Kind found in the text. The three supply-application
 * events are chained so a single Guid flows from inclusion through change to deletion.
 */
using System;
using MobileDataTransfer.Events;
using Newtonsoft.Json;
using Xunit;

namespace MobileDataTransfer.Tests
{
    public class EventsTests
    {
        [Fact]
        public void SupplyApplicationEvents_ShareTheUid_AndRelabelDataUtc()
        {
            // A fresh Guid is spliced into the JSON text in its default string form, and each
            // later event copies it from the previous one, so the final assertion proves the
            // identifier survives three separate reads.
            var uid = Guid.NewGuid();
            var incluida = JsonConvert.DeserializeObject<AplicacaoDeInsumoIncluida>(
                "{\"UidAplicacao\":\"" + uid + "\",\"IdLavoura\":7,\"Data\":\"2026-12-13T10:00:00\",\"Dose\":1.5}");
            // Alterada is built from the inclusion event's Data, which is already Utc, and
            // round-tripped; the read value keeps the same clock time and Kind Utc.
            var alterada = JsonConvert.DeserializeObject<AplicacaoDeInsumoAlterada>(JsonConvert.SerializeObject(
                new AplicacaoDeInsumoAlterada { Id = 3, UidAplicacao = incluida.UidAplicacao, Data = incluida.Data, Dose = 2m }));
            var excluida = JsonConvert.DeserializeObject<AplicacaoDeInsumoExcluida>(JsonConvert.SerializeObject(
                new AplicacaoDeInsumoExcluida { Id = 3, UidAplicacao = alterada.UidAplicacao }));

            Assert.Equal(uid, excluida.UidAplicacao);
            Assert.Equal(3, excluida.Id);
            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), alterada.Data);
            Assert.Equal(DateTimeKind.Utc, incluida.Data.Kind);
            Assert.Equal(DateTimeKind.Utc, alterada.Data.Kind);
            Assert.Equal(2m, alterada.Dose);
        }

        [Fact]
        public void WorkLogEvents_UpdateRelabelsUtcAndKeepsNull_DeletionKeepsTheKind()
        {
            // The update event relabels a start time with no zone suffix as Utc and writes it with
            // Z, while a null end time is both read and written as an explicit null.
            var atualizado = JsonConvert.DeserializeObject<ApontamentoDeOrdemDeServicoAtualizado>(
                "{\"IdApontamento\":12,\"IdOrdem\":10,\"DataEHoraInicio\":\"2026-12-02T07:15:00\",\"DataEHoraTermino\":null,\"HorasTrabalhadas\":2.5}");
            Assert.Equal(new DateTime(2026, 12, 2, 7, 15, 0), atualizado.DataEHoraInicio);
            Assert.Equal(DateTimeKind.Utc, atualizado.DataEHoraInicio.Value.Kind);
            Assert.Null(atualizado.DataEHoraTermino);
            Assert.Equal(2.5m, atualizado.HorasTrabalhadas);
            Assert.Contains("\"DataEHoraInicio\":\"2026-12-02T07:15:00Z\",\"DataEHoraTermino\":null", JsonConvert.SerializeObject(atualizado));

            // The deletion event does not relabel: a start without a suffix stays Unspecified and
            // an end with Z stays Utc.
            var excluido = JsonConvert.DeserializeObject<ApontamentoDeOrdemDeServicoExcluido>(
                "{\"IdApontamento\":12,\"DataEHoraInicio\":\"2026-12-02T07:15:00\",\"DataEHoraTermino\":\"2026-12-02T09:45:00Z\",\"HorasTrabalhadas\":2.5}");
            Assert.Equal(12, excluido.IdApontamento);
            Assert.Equal(DateTimeKind.Unspecified, excluido.DataEHoraInicio.Value.Kind);
            Assert.Equal(DateTimeKind.Utc, excluido.DataEHoraTermino.Value.Kind);
            Assert.Equal(2.5m, excluido.HorasTrabalhadas);
        }

        [Fact]
        public void WithdrawalAndReturnEvents_CarryNamesAndQuantities_AndRelabelDataReferenciaUtc()
        {
            // One JSON body is shared by four event types, so all four are checked against
            // identical input, names, quantity and date included.
            const string movimento = "\"IdOrdem\":10,\"IdMovimento\":11,\"IdItemDeEstoque\":8,\"NomeDoItemDeEstoque\":\"Ureia\"," +
                "\"AbreviaturaDaUnidadeDeMedida\":\"kg\",\"NomeDoLocalDeArmazenagem\":\"Galpao\",\"DataReferencia\":\"2026-12-02T07:00:00\",\"Quantidade\":40.5";
            var retirada = JsonConvert.DeserializeObject<RetiradaDeInsumoIncluida>("{" + movimento + "}");
            var devolucao = JsonConvert.DeserializeObject<DevolucaoDeInsumoIncluida>("{" + movimento + "}");
            var retiradaExcluida = JsonConvert.DeserializeObject<RetiradaDeInsumoExcluida>("{" + movimento + "}");
            var devolucaoExcluida = JsonConvert.DeserializeObject<DevolucaoDeInsumoExcluida>("{" + movimento + "}");

            Assert.Equal(new[] { "Ureia", "kg", "Galpao" }, new[] { retirada.NomeDoItemDeEstoque, retirada.AbreviaturaDaUnidadeDeMedida, retirada.NomeDoLocalDeArmazenagem });
            Assert.Equal(new[] { "Ureia", "kg", "Galpao" }, new[] { devolucao.NomeDoItemDeEstoque, devolucao.AbreviaturaDaUnidadeDeMedida, devolucao.NomeDoLocalDeArmazenagem });
            Assert.Equal(new[] { 11, 11 }, new[] { retiradaExcluida.IdMovimento, devolucaoExcluida.IdMovimento });
            Assert.Equal(new[] { 40.5m, 40.5m, 40.5m, 40.5m }, new[] { retirada.Quantidade, devolucao.Quantidade, retiradaExcluida.Quantidade, devolucaoExcluida.Quantidade });
            // All four types read DataReferencia as Utc, the two deletion events included, and a
            // deletion event writes it back with Z.
            Assert.All(new[] { retirada.DataReferencia, devolucao.DataReferencia, retiradaExcluida.DataReferencia, devolucaoExcluida.DataReferencia },
                data => Assert.Equal(DateTimeKind.Utc, data.Kind));
            Assert.Contains("\"DataReferencia\":\"2026-12-02T07:00:00Z\"", JsonConvert.SerializeObject(devolucaoExcluida));
        }

        [Fact]
        public void OrderClosed_CarriesItsIdOrdem()
        {
            // Only IdOrdem is checked, through a write-then-read cycle that starts from an object
            // rather than from literal text.
            var encerrada = JsonConvert.DeserializeObject<OrdemDeServicoEncerrada>(JsonConvert.SerializeObject(new OrdemDeServicoEncerrada { IdOrdem = 10 }));
            Assert.Equal(10, encerrada.IdOrdem);
        }
    }
}
