/*
 * Pins down how the mobile transfer DTOs read and write JSON through Newtonsoft.Json. Each test
 * feeds literal JSON in, checks the resulting object, and often changes fields and serializes it
 * back. Together the tests fix which members travel both ways and which are dropped in both
 * directions, such as activity flags, display names and some foreign keys. They also fix which
 * date properties come back labeled UTC without shifting the clock value, and that lists absent
 * from the input stay null. The tests share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using MobileDataTransfer.DTO;
using Newtonsoft.Json;
using Xunit;

namespace MobileDataTransfer.Tests
{
    public class DTOTests
    {
        [Fact]
        public void SignIn_WritesRequestAndReadsReplyWithItsPayload()
        {
            // The login request must survive a write-then-read cycle field for field, so all four
            // values are compared at once as an array.
            var pedido = new LoginRequestMDTO { DatabaseName = "Fazendas", UserName = "ana", Password = "segredo", DeviceName = "Tablet 3" };
            var lido = JsonConvert.DeserializeObject<LoginRequestMDTO>(JsonConvert.SerializeObject(pedido));
            Assert.Equal(new[] { "Fazendas", "ana", "segredo", "Tablet 3" }, new[] { lido.DatabaseName, lido.UserName, lido.Password, lido.DeviceName });

            // Dados is itself a JSON string inside the envelope, so the reply is read in two
            // steps: first the envelope, then Dados as a LoginResponseMDTO, which yields SessionId
            // s-42 and the allowed ids 3 and 5.
            var resposta = JsonConvert.DeserializeObject<ApiResponseMDTO>(
                "{\"IsSucesso\":true,\"Mensagem\":\"ok\",\"Dados\":\"{\\\"SessionId\\\":\\\"s-42\\\",\\\"IdsFuncionalidadesPermitidas\\\":[3,5]}\"}");
            Assert.True(resposta.IsSucesso);
            Assert.Equal("ok", resposta.Mensagem);
            var login = JsonConvert.DeserializeObject<LoginResponseMDTO>(resposta.Dados);
            Assert.Equal("s-42", login.SessionId);
            Assert.Equal(new List<int> { 3, 5 }, login.IdsFuncionalidadesPermitidas);
        }

        [Fact]
        public void LookupLists_TravelThroughPublicFields_WithoutTheActiveFlags()
        {
            // The input sets Ativo to true, yet the read object holds false, so the flag is not
            // taken from JSON; after it is set to true by hand the written JSON still has only Id
            // and Nome, so it is not written either.
            var anos = JsonConvert.DeserializeObject<AnosAgricolasMDTO>("{\"AnosAgricolas\":[{\"Id\":1,\"Nome\":\"2026/27\",\"Ativo\":true}]}");
            Assert.Equal("2026/27", anos.AnosAgricolas[0].Nome);
            Assert.False(anos.AnosAgricolas[0].Ativo);
            anos.AnosAgricolas[0].Ativo = true;
            Assert.Equal("{\"AnosAgricolas\":[{\"Id\":1,\"Nome\":\"2026/27\"}]}", JsonConvert.SerializeObject(anos));

            // Ativa is an int flag that behaves the same way: input 1 reads as 0, and setting it
            // to 1 does not put it in the output.
            var fazendas = JsonConvert.DeserializeObject<FazendasMDTO>("{\"Fazendas\":[{\"Id\":2,\"Nome\":\"Santa Rita\",\"Ativa\":1}]}");
            Assert.Equal("Santa Rita", fazendas.Fazendas[0].Nome);
            Assert.Equal(0, fazendas.Fazendas[0].Ativa);
            fazendas.Fazendas[0].Ativa = 1;
            Assert.Equal("{\"Fazendas\":[{\"Id\":2,\"Nome\":\"Santa Rita\"}]}", JsonConvert.SerializeObject(fazendas));
        }

        [Fact]
        public void SupplyApplicationPackage_RelabelsDateUtc_LeavesDisplayNamesOut_KeepsAbsentListsNull()
        {
            // The package mixes members that travel with ones that are dropped, and omits Fazendas
            // and Culturas entirely so the test can check that absent lists stay null instead of
            // becoming empty.
            var pacote = JsonConvert.DeserializeObject<AplicacoesDeInsumosMDTO>(
                "{\"Aplicacoes\":[{\"IdLavoura\":7,\"Data\":\"2026-12-13T10:00:00\",\"Dose\":1.5}]," +
                "\"AnosAgricolas\":[{\"Id\":1,\"Nome\":\"2026/27\"}]," +
                "\"Lavouras\":[{\"Id\":7,\"Safra\":\"2026/27\",\"IdVariedade\":null,\"NomeDaFazenda\":\"Santa Rita\"}]," +
                "\"Estoques\":[{\"IdItemDeEstoque\":4,\"Quantidade\":12.5,\"IdUnidadeDeMedida\":9,\"NomeDoItemDeEstoque\":\"Ureia\"}]," +
                "\"ComprasAReceber\":[{\"IdItemDeEstoque\":4,\"Quantidade\":3,\"AbreviaturaDaUnidadeDeMedida\":\"kg\"}]}");

            var aplicacao = pacote.Aplicacoes[0];
            // Data had no zone suffix; the clock value is kept unchanged and only its Kind becomes
            // Utc, so no local-time conversion happens on read.
            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), aplicacao.Data);
            Assert.Equal(DateTimeKind.Utc, aplicacao.Data.Kind);
            Assert.Equal(1.5m, aplicacao.Dose);
            Assert.Equal("2026/27", pacote.AnosAgricolas[0].Nome);
            // IdVariedade is nullable and an explicit null reads back as null, whereas
            // NomeDaFazenda was present in the input but is not read at all.
            Assert.Null(pacote.Lavouras[0].IdVariedade);
            Assert.Null(pacote.Lavouras[0].NomeDaFazenda);
            Assert.Equal(12.5m, pacote.Estoques[0].Quantidade);
            // IdUnidadeDeMedida was 9 in the input but reads as 0, so this foreign key is dropped
            // along with the display names.
            Assert.Equal(0, pacote.Estoques[0].IdUnidadeDeMedida);
            Assert.Null(pacote.Estoques[0].NomeDoItemDeEstoque);
            Assert.Null(pacote.ComprasAReceber[0].AbreviaturaDaUnidadeDeMedida);
            Assert.Null(pacote.Fazendas);
            Assert.Null(pacote.Culturas);

            // Setting the dropped members before writing proves they are also left out of the
            // output, not merely ignored on read.
            pacote.Lavouras[0].NomeDaFazenda = "Santa Rita";
            pacote.Estoques[0].IdUnidadeDeMedida = 9;
            var json = JsonConvert.SerializeObject(pacote);
            // Because Kind is Utc, the written date gains a trailing Z, and a second read still
            // finds Lavoura 7, so the trip keeps every member that travels.
            Assert.Contains("\"Data\":\"2026-12-13T10:00:00Z\"", json);
            Assert.DoesNotContain("NomeDaFazenda", json);
            Assert.DoesNotContain("IdUnidadeDeMedida", json);
            Assert.Equal(7, JsonConvert.DeserializeObject<AplicacoesDeInsumosMDTO>(json).Lavouras[0].Id);
        }

        [Fact]
        public void OneSupplyApplication_KeepsTheKindOfItsDate()
        {
            // The single-application DTO, unlike the package, keeps whatever Kind the text
            // implies: no suffix gives Unspecified and a Z suffix gives Utc, and an Unspecified
            // value is written back without Z.
            var semFuso = JsonConvert.DeserializeObject<AplicacaoDeInsumoMDTO>("{\"IdLavoura\":7,\"Data\":\"2026-12-13T10:00:00\",\"QuantidadeTotal\":30.25}");
            var utc = JsonConvert.DeserializeObject<AplicacaoDeInsumoMDTO>("{\"Data\":\"2026-12-13T10:00:00Z\"}");

            Assert.Equal(DateTimeKind.Unspecified, semFuso.Data.Kind);
            Assert.Equal(DateTimeKind.Utc, utc.Data.Kind);
            Assert.Equal(30.25m, semFuso.QuantidadeTotal);
            Assert.Contains("\"Data\":\"2026-12-13T10:00:00\"", JsonConvert.SerializeObject(semFuso));
        }

        [Fact]
        public void WorkOrderSnapshot_CarriesNestedListsAndLookups_RelabelsDatesUtc()
        {
            // The snapshot nests six lists inside one order and adds two lookup lists, so one read
            // covers every nested type; Fazendas is left out to check that it stays null.
            var snapshot = JsonConvert.DeserializeObject<OrdensDeServicosMDTO>(
                "{\"Ordens\":[{\"Id\":10,\"Numero\":\"OS-10\",\"DataDeEmissao\":\"2026-12-01T08:00:00\"," +
                "\"DataExecucaoInicial\":\"2026-12-02T06:30:00\",\"DataExecucaoFinal\":\"2026-12-03T18:00:00Z\",\"ValorPorHa\":null," +
                "\"NomeDaFazenda\":\"Santa Rita\"," +
                "\"OperadoresDesignados\":[{\"Id\":1,\"IdOperador\":5,\"IdOrdem\":10,\"Nome\":\"Joao\"}]," +
                "\"EquipamentosDesignados\":[{\"Id\":2,\"IdItemDeImobilizado\":6}]," +
                "\"LavourasAlvo\":[{\"Id\":3,\"IdLavoura\":7,\"AreaAlvo\":12.5,\"NomeDoTalhao\":\"T1\"}]," +
                "\"Insumos\":[{\"Id\":4,\"IdOrdem\":10,\"IdItemDeEstoque\":8,\"Dose\":0.75,\"NomeDoItemDeEstoque\":\"Ureia\"}]," +
                "\"MovimentosDeInsumos\":[{\"IdMovimento\":11,\"IdOrdem\":10,\"DataReferencia\":\"2026-12-02T07:00:00\",\"Natureza\":\"R\",\"Quantidade\":40}]," +
                "\"Apontamentos\":[{\"Id\":12,\"IdOrdem\":10,\"DataEHoraInicio\":\"2026-12-02T07:15:00\",\"DataEHoraTermino\":null,\"HorasTrabalhadas\":2.5}]}]," +
                "\"AnosAgricolas\":[{\"Id\":1,\"AnoFormatado\":\"2026/27\"}]," +
                "\"Combustiveis\":[{\"Id\":9,\"Nome\":\"Diesel\",\"IsCombustivel\":true}]}");

            var ordem = snapshot.Ordens[0];
            Assert.Equal("OS-10", ordem.Numero);
            Assert.Null(ordem.ValorPorHa);
            Assert.Null(ordem.NomeDaFazenda);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), ordem.DataDeEmissao);
            // Three of these dates lacked a suffix and DataExecucaoFinal already had Z; all four
            // end up Utc, so relabeling and an existing Utc value agree.
            Assert.All(new[] { ordem.DataDeEmissao, ordem.DataExecucaoInicial, ordem.DataExecucaoFinal, ordem.MovimentosDeInsumos[0].DataReferencia },
                data => Assert.Equal(DateTimeKind.Utc, data.Kind));
            Assert.Equal(5, ordem.OperadoresDesignados[0].IdOperador);
            // IdOrdem is dropped from designated operators, where input 10 reads as 0, but kept on
            // supply lines, where it reads as 10, so the same member name behaves differently per
            // type.
            Assert.Equal(0, ordem.OperadoresDesignados[0].IdOrdem);
            Assert.Null(ordem.OperadoresDesignados[0].Nome);
            Assert.Equal(6, ordem.EquipamentosDesignados[0].IdItemDeImobilizado);
            Assert.Equal(12.5m, ordem.LavourasAlvo[0].AreaAlvo);
            Assert.Null(ordem.LavourasAlvo[0].NomeDoTalhao);
            Assert.Equal(10, ordem.Insumos[0].IdOrdem);
            Assert.Null(ordem.Insumos[0].NomeDoItemDeEstoque);
            Assert.Equal(40m, ordem.MovimentosDeInsumos[0].Quantidade);
            var apontamento = ordem.Apontamentos[0];
            Assert.Equal(new DateTime(2026, 12, 2, 7, 15, 0), apontamento.DataEHoraInicio);
            // DataEHoraInicio is a nullable date; a present value is still relabeled Utc while a
            // null stays null.
            Assert.Equal(DateTimeKind.Utc, apontamento.DataEHoraInicio.Value.Kind);
            Assert.Null(apontamento.DataEHoraTermino);
            Assert.Equal(2.5m, apontamento.HorasTrabalhadas);
            Assert.Equal("2026/27", snapshot.AnosAgricolas[0].AnoFormatado);
            Assert.True(snapshot.Combustiveis[0].IsCombustivel);
            Assert.Null(snapshot.Fazendas);

            // After the dropped values are restored, the output shows the operator entry with only
            // Id and IdOperador, the supply line still carrying IdOrdem, and a null end time
            // written as an explicit null rather than omitted.
            ordem.NomeDaFazenda = "Santa Rita";
            ordem.OperadoresDesignados[0].IdOrdem = 10;
            var json = JsonConvert.SerializeObject(snapshot);
            Assert.Contains("\"DataDeEmissao\":\"2026-12-01T08:00:00Z\"", json);
            Assert.Contains("\"DataEHoraTermino\":null", json);
            Assert.Contains("\"Insumos\":[{\"Id\":4,\"IdOrdem\":10,", json);
            Assert.Contains("\"OperadoresDesignados\":[{\"Id\":1,\"IdOperador\":5}]", json);
            Assert.DoesNotContain("NomeDaFazenda", json);
        }
    }
}
