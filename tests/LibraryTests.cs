/*
 * Exercises telvetro's commands by sending them straight through the program's mediator, without
 * HTTP. Each test builds its own Api, so card edits do not leak into other tests. Examples are
 * removing the QR card, clearing the professional card or zeroing the visit counter. Some tests
 * check results through HTTP routes afterwards, showing that a mediator call changed the shared
 * card store.
 */
using System.Text.Json;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using sydera6803s01.Commands.Common;
using sydera6804s01.Commands.Compatibility;
using telvetro.Command.Appoinement;
using telvetro.Command.Offline;
using telvetro.Command.QrcodeReader;
using telvetro.Command.Reader;
using telvetro.Common;

namespace tests;

/// <summary>telvetro's library calls, sent through the program's IMediator.</summary>
public class LibraryTests
{
    [Fact]
    public async Task OpenComport_and_CloseComport_initialize_and_finalize_the_card_software()
    {
        using var api = new Api();
        await api.Send(OpenComportV1Command.Instance);
        // Opening the port sets Initialized, and closing it clears it again.
        Assert.True((await api.Send(GettingStatusV1Query.Instance)).Status.Initialized);
        await api.Send(CloseComportV1Command.Instance);
        Assert.False((await api.Send(GettingStatusV1Query.Instance)).Status.Initialized);
    }

    [Fact]
    public async Task GetCardStatus_answers_0_for_present_cards_and_numbers_for_missing_ones()
    {
        using var api = new Api();
        // Types 1, 2 and 3 are all present in a fresh store, so each answers 0.
        foreach (var cardType in new[] { "1", "2", "3" })
        {
            Assert.Equal<object>(0, (await api.Send(new GetCardStatusV1Command { CardType = cardType })).ErrorCode);
        }
        await api.Send(CleanQrcodeV1Command.Instance);
        // After the QR card is cleared, type 2 answers 4013. Clearing Hpc makes type 3 answer
        // 4034, and the unknown type 7 answers 6018.
        Assert.Equal<object>(4013, (await api.Send(new GetCardStatusV1Command { CardType = "2" })).ErrorCode);
        api.Store.Hpc = null;
        Assert.Equal<object>(4034, (await api.Send(new GetCardStatusV1Command { CardType = "3" })).ErrorCode);
        Assert.Equal<object>(6018, (await api.Send(new GetCardStatusV1Command { CardType = "7" })).ErrorCode);
    }

    [Fact]
    public async Task GetDateTime_answers_now_in_roc_form()
    {
        using var api = new Api();
        var buffer = (await api.Send(GetDateTimeV1Command.Instance)).Buffer;
        // The Western year minus 1911, in three digits, followed by ten more digits makes 13
        // characters.
        Assert.Matches($"^{DateTime.Now.Year - 1911:000}[0-9]{{10}}$", buffer);
    }

    [Fact]
    public async Task GetSeqNumber256_answers_the_296_position_record_then_5010_on_the_same_day()
    {
        using var api = new Api();
        var first = await api.Send(new GetSeqNumber256V1Command { TreatmentItem = "01" });
        Assert.Equal<object>(0, first.ErrorCode);
        Assert.Equal(296, first.Buffer.Length);
        // The stored last sequence number is 0012, so this visit gets 0013, followed by the
        // ten-character value 3501200000.
        Assert.Equal("0013" + "3501200000", first.Buffer[13..27]);
        // The record ends with the SAM number 000000123456 (the type 1 card number) and a flag
        // that is "N" on the first visit.
        Assert.Equal("000000123456N", first.Buffer[283..]);
        var second = await api.Send(new GetSeqNumber256V1Command { TreatmentItem = "01" });
        // A second visit on the same day answers 5010, still takes number 0014, and turns the
        // final flag to "Y".
        Assert.Equal<object>(5010, second.ErrorCode);
        Assert.Equal("0014", second.Buffer[13..17]);
        Assert.EndsWith("Y", second.Buffer);
    }

    [Fact]
    public async Task GetSeqNumber256N1_answers_the_316_position_record_with_the_treatment_number()
    {
        using var api = new Api();
        var result = await api.Send(new GetSeqNumber256N1V1Command { TreatmentItem = "01" });
        Assert.Equal<object>(0, result.ErrorCode);
        Assert.Equal(316, result.Buffer.Length);
        // The 296-position record keeps its flag at position 295 and is followed by 20 more
        // positions: 10 for 3501200000, 4 for the number 0013 and 6 spaces. That gives 296 + 20 =
        // 316.
        Assert.Equal("N" + "3501200000" + "0013" + "      ", result.Buffer[295..]);
        // The visit is stored on the card, so the last sequence number moves from 0012 to 0013.
        Assert.Equal("0013   ", (await api.Post("VHChisGetLastSeqNum")).Str("pBuffer"));
    }

    [Fact]
    public async Task GetSeqNumber256_with_no_visits_left_answers_the_number_3213()
    {
        using var api = new Api();
        // With no visits left the call answers 3213 instead of a record.
        api.Store.Inserted!.TreatmentCounter = 0;
        Assert.Equal<object>(3213, (await api.Send(new GetSeqNumber256V1Command { TreatmentItem = "01" })).ErrorCode);
    }

    [Fact]
    public async Task UnGetSeqNumber_rolls_the_visit_back()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // The new visit lowers the available clinic times from 05 to 04.
        Assert.Equal("04", (await api.Post("VHChisGetRegisterBasicJson")).Str("AvailableClinicTimes"));
        var result = await api.Send(new UnGetSeqNumberV1Command { TreatmentDateTime = visit });
        Assert.Equal<object>(0, result.ErrorCode);
        Assert.Equal("05", (await api.Post("VHChisGetRegisterBasicJson")).Str("AvailableClinicTimes"));
        // After the rollback, the newest stored visit at positions 87–100 is again the preloaded
        // 1150910093000.
        Assert.Equal("1150910093000", (await api.Post("VHChisGetTreatmentNoNeedHPC")).Str("pBuffer")[87..100]);
        // Undoing the same visit a second time answers 3208.
        Assert.Equal("3208", (await api.Send(new UnGetSeqNumberV1Command { TreatmentDateTime = visit })).ErrorCode);
    }

    [Fact]
    public async Task UploadQrCode_loads_the_card_of_a_known_token_and_answers_1523_for_an_unknown_one()
    {
        using var api = new Api();
        Assert.Equal<object>(0, (await api.Send(new UploadQrCodeV1Command { QrCodeString = "VHC-2B91D4C0-B" })).ErrorCode);
        // The token loads a different card, whose number 000087654321 replaces 000012345678.
        Assert.Equal("000087654321", (await api.Post("VHCcsGetCardNo", new { CardType = "2" })).Str("pBuffer"));
        Assert.Equal<object>(1523, (await api.Send(new UploadQrCodeV1Command { QrCodeString = "VHC-UNKNOWN" })).ErrorCode);
    }

    [Fact]
    public async Task GetQrCodeCloudToken_exports_the_card_and_UploadQrCodeCloudToken_imports_it_once()
    {
        using var api = new Api();
        var token = (await api.Send(GetQrCodeCloudTokenV1Command.Instance)).QrCodeCloudToken;
        Assert.NotEmpty(token);
        // Exporting removes card type 2 from the reader, as CleanQrcode does.
        Assert.Equal<object>(4013, (await api.Send(new GetCardStatusV1Command { CardType = "2" })).ErrorCode);
        var upload = new UploadQrCodeCloudTokenV1Command { QrCodeString = token };
        Assert.Equal<object>(0, (await api.Send(upload)).ErrorCode);
        Assert.Equal("000012345678", (await api.Post("VHCcsGetCardNo", new { CardType = "2" })).Str("pBuffer"));
        // The same token is accepted once; reusing it answers 1528.
        Assert.Equal("1528", (await api.Send(upload)).ErrorCode);
    }

    [Fact]
    public async Task The_unsupported_calls_answer_2399()
    {
        using var api = new Api();
        var results = new V1ResultModel[]
        {
            await api.Send(GenerateCloudMedicalTokenV1Command.Instance),
            await api.Send(new LogActionCodeV1Command()),
            await api.Send(OpenQrcodePageV1Command.Instance),
            await api.Send(ClearDataV1Command.Instance),
            await api.Send(ExportDataV1Command.Instance),
            await api.Send(GetNetworkStatusV1Command.Instance),
            await api.Send(JsonSerializer.Deserialize<GetUniqueSeqNumV1Command>("{\"cTreatAfterCheck\":\"Y\"}")!),
            await api.Send(new WritePrescriptionV1Command())
        };
        Assert.All(results, r => Assert.Equal("2399", r.ErrorCode));
    }

    /// <summary>
    /// Stands in for the real compatibility handler and checks that the report carries the SAM
    /// number and a signature. Count is static because a transient registration builds a new
    /// handler on each resolution. Interlocked keeps the increment atomic if calls overlap.
    /// </summary>
    class CountingCompatibility : IRequestHandler<CompatibilityV1Command, CompatibilityV1ResultModel>
    {
        public static int Count;

        public Task<CompatibilityV1ResultModel> Handle(CompatibilityV1Command request, CancellationToken cancellationToken)
        {
            Assert.Equal("000000123456", request.SamId);
            Assert.NotEmpty(request.Signature);
            Interlocked.Increment(ref Count);
            return Task.FromResult(new CompatibilityV1ResultModel());
        }
    }

    [Fact]
    public async Task The_version_report_goes_out_once_before_data_center_requests()
    {
        // Two data-center requests are sent, and the 200 ms wait lets any report sent in the
        // background arrive before exactly one call is expected.
        using var api = new Api(s => s.AddTransient<IRequestHandler<CompatibilityV1Command, CompatibilityV1ResultModel>, CountingCompatibility>());
        await api.Post("VHChisGetOrganDonate");
        await api.Post("VHChisGetOrganDonate");
        await Task.Delay(200);
        Assert.Equal(1, CountingCompatibility.Count);
    }
}
