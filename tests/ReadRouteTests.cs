/*
 * Posts to the read controller's routes and checks the fixed-width records and JSON fields built
 * from the preloaded card. Widths are traced in UTF-8 or Big5 bytes depending on the route, so the
 * padding after the three-character name differs between them. Some tests edit the store first,
 * for example to remove the professional card, cancel the card or take the card out of the reader.
 */
using System.Text;
using System.Text.Json;

namespace tests;

/// <summary>The read controller's routes, answered from the card in the reader (stubs/cards.json).</summary>
public class ReadRouteTests
{
    /// <summary>
    /// Right-pads with spaces, the filler used by every fixed-width field checked here.
    /// </summary>
    static string Pad(string value, int width) => value.PadRight(width);

    const string Name = "王小明";
    // 王小明 is 9 bytes in UTF-8 and 6 in Big5, so 11 or 14 spaces fill its 20 positions.
    static readonly string BasicTail = "A1234567890790315M1050701N" + Pad("0912345678", 14);
    /// <summary>
    /// The 26 shared positions are followed by 2 + 1 + 7 + 2 + 7 + 1 = 20 more, making 46. So 12 +
    /// 20 + 46 = 78.
    /// </summary>
    static readonly string RegisterTail = "A1234567890790315M1050701N" + "01" + "1" + "1171231" + "05" + Pad("", 7) + " ";

    [Fact]
    public async Task GetBasicData_answers_the_72_position_record()
    {
        using var api = new Api();
        var json = await api.Post("VHChisGetBasicData");
        Assert.Equal("000012345678" + Name + Pad("", 11) + BasicTail, json.Str("pBuffer"));
        Assert.Equal("0", json.Str("ERRORCODE"));
    }

    [Fact]
    public async Task GetBasicDataBig5_counts_the_name_in_big5_bytes_and_sends_big5()
    {
        using var api = new Api();
        var (json, charset) = await api.PostRaw("VHChisGetBasicDataBIG5");
        Assert.Equal("big5", charset);
        var buffer = json.Str("pBuffer");
        Assert.Equal("000012345678" + Name + Pad("", 14) + BasicTail, buffer);
        // In Big5 the name takes 6 bytes plus 14 spaces, giving 12 + 20 + 40 = 72 bytes.
        Assert.Equal(72, Encoding.GetEncoding(950).GetByteCount(buffer));
    }

    [Fact]
    public async Task GetBasicDataBig5_cuts_a_long_name_to_whole_characters()
    {
        using var api = new Api();
        api.Store.Inserted!.Name = "歐陽王小明大中華民國人";
        var buffer = (await api.Post("VHChisGetBasicDataBIG5")).Str("pBuffer");
        // The eleven-character name is 22 Big5 bytes, so only its first ten characters (20 bytes)
        // remain. The ID follows directly, and 12 + 10 + 10 = 32.
        Assert.Equal("000012345678" + "歐陽王小明大中華民國" + "A123456789", buffer[..32]);
    }

    [Theory]
    [InlineData("VHChisGetBasicDataJson", null)]
    [InlineData("VHChisGetBasicDataJsonBIG5", "big5")]
    public async Task GetBasicDataJson_answers_the_eight_fields(string route, string? big5)
    {
        using var api = new Api();
        var (json, charset) = await api.PostRaw(route);
        // The charset is checked only for the Big5 route, where big5 is non-null.
        if (big5 != null) Assert.Equal(big5, charset);
        Assert.Equal("000012345678", json.Str("cardNo"));
        Assert.Equal(Name, json.Str("name"));
        Assert.Equal("A123456789", json.Str("ROCID"));
        Assert.Equal("0790315", json.Str("BirthDate"));
        Assert.Equal("M", json.Str("sex"));
        Assert.Equal("1050701", json.Str("cardIssueDate"));
        Assert.Equal("N", json.Str("cardStatusNote"));
        Assert.Equal("0912345678", json.Str("emergentTel"));
    }

    [Fact]
    public async Task GetBasicDataJson_answers_empty_strings_for_missing_fields()
    {
        using var api = new Api();
        // InnerProfile maps a null EmergentTel to an empty string, so the field still serialises
        // as a string.
        api.Store.Inserted!.EmergentTel = null!;
        Assert.Equal(JsonValueKind.String, (await api.Post("VHChisGetBasicDataJson")).GetProperty("emergentTel").ValueKind);
    }

    [Fact]
    public async Task GetRegisterBasic_answers_the_78_position_record()
    {
        using var api = new Api();
        Assert.Equal("000012345678" + Name + Pad("", 11) + RegisterTail, (await api.Post("VHChisGetRegisterBasic")).Str("pBuffer"));
    }

    [Fact]
    public async Task GetRegisterBasicBig5_answers_the_record_in_big5()
    {
        using var api = new Api();
        var (json, charset) = await api.PostRaw("VHChisGetRegisterBasicBIG5");
        Assert.Equal("big5", charset);
        Assert.Equal("000012345678" + Name + Pad("", 14) + RegisterTail, json.Str("pBuffer"));
    }

    [Theory]
    [InlineData("VHChisGetRegisterBasicJson")]
    [InlineData("VHChisGetRegisterBasicJsonBIG5")]
    public async Task GetRegisterBasicJson_answers_the_fields(string route)
    {
        using var api = new Api();
        var json = await api.Post(route);
        Assert.Equal(Name, json.Str("name"));
        Assert.Equal("01", json.Str("HICCode"));
        Assert.Equal("1171231", json.Str("cardExpireDate"));
        Assert.Equal("05", json.Str("AvailableClinicTimes"));
    }

    [Fact]
    public async Task GetTreatmentNoNeedHPC_answers_illness_dates_then_visits()
    {
        using var api = new Api();
        var buffer = (await api.Post("VHChisGetTreatmentNoNeedHPC")).Str("pBuffer");
        // An 84-position header is followed by six 69-position visits, giving 498. Each visit is
        // "01 " (3) + date-time (13) + space (1) + number (4) + 3501200000 (10) + fees of
        // 8+8+8+7+7, which is 69.
        Assert.Equal(84 + 6 * 69, buffer.Length);
        Assert.Equal("11201011170101", buffer[..14]);
        // The fees are left-aligned in the same 8+8+8+7+7 widths that WriteTreatmentFee splits
        // DataWrite into.
        Assert.Equal("01 1150910093000 00123501200000" + Pad("350", 8) + Pad("50", 8) + Pad("0", 8) + Pad("0", 7) + Pad("0", 7), buffer[84..153]);
    }

    [Fact]
    public async Task GetTreatmentNeedHPC_answers_codes_in_the_icd9_layout()
    {
        using var api = new Api();
        var buffer = (await api.Post("VHChisGetTreatmentNeedHPC")).Str("pBuffer");
        // The ICD-9 layout pads each code to 5 positions, so "E1165" is followed by two 7-digit
        // dates, giving 19.
        Assert.Equal("E116511201011170101", buffer[..19]);
        Assert.Equal("1NN", buffer[95..98]);
        // Date-time (13) + two 5-position codes = 23 positions, from 114 to 137.
        Assert.Equal("1150910093000J069 R05  ", buffer[114..137]);
    }

    [Fact]
    public async Task GetTreatmentNeedHPC10_answers_codes_in_the_icd10_layout()
    {
        using var api = new Api();
        var buffer = (await api.Post("VHChisGetTreatmentNeedHPC10")).Str("pBuffer");
        // The ICD-10 layout puts each code in brackets within 9 positions, so the dates start at 9
        // instead of 5.
        Assert.Equal("[E1165  ]11201011170101", buffer[..23]);
        Assert.Equal("1150910093000[J069   ][R05    ]", buffer[138..169]);
    }

    [Fact]
    public async Task ReadPrescription_answers_the_four_fixed_width_lists()
    {
        using var api = new Api();
        var json = await api.Post("VHChisReadPrescription");
        Assert.Equal("11509100930001AC45856100        TID               03000000901", json.Str("pOutpatientPrescription")[..61]);
        // 3660 = 60 rows × 61 positions, which matches ReadPrescriptMain accepting positions 1–60.
        Assert.Equal(3660, json.Str("pOutpatientPrescription").Length);
        Assert.Equal("1150602BC24312100BID               280000056", json.Str("pLongTermPrescription")[..44]);
        // Field widths are 7 + 10 + 6 + 6 + 7 = 36.
        Assert.Equal("1140520" + "3501200000" + "09005C" + Pad("", 6) + "0000001", json.Str("pImportantTreatmentCode")[..36]);
        // Three 40-position slots, with only the first filled.
        Assert.Equal(Pad("Penicillin", 40) + Pad("", 80), json.Str("pIrritationDrug"));
    }

    [Fact]
    public async Task GetCriticalIllness_with_the_professional_card_answers_codes_and_marks()
    {
        using var api = new Api();
        var json = await api.Post("VHChisGetCriticalIllness");
        Assert.Equal("0", json.Str("ERRORCODE"));
        Assert.Equal("E116511201011170101", json.Str("pBuffer")[..19]);
        Assert.Equal("1NN", json.Str("pBuffer")[95..98]);
        var icd10 = await api.Post("VHChisGetCriticalIllness10");
        Assert.Equal("[E1165  ]11201011170101", icd10.Str("pBuffer")[..23]);
        // In the ICD-10 answer the marks also take a bracketed 9-position field.
        Assert.Equal("[1NN    ]", icd10.Str("pBuffer")[115..124]);
    }

    [Fact]
    public async Task GetCriticalIllness_without_the_professional_card_answers_5141_and_dates_only()
    {
        using var api = new Api();
        api.Store.Hpc = null;
        var json = await api.Post("VHChisGetCriticalIllness");
        // Without the professional card the call answers 5141, blanks the codes and still returns
        // the dates.
        Assert.Equal("5141", json.Str("ERRORCODE"));
        Assert.Equal("     11201011170101", json.Str("pBuffer")[..19]);
        var icd10 = await api.Post("VHChisGetCriticalIllness10");
        Assert.Equal("5141", icd10.Str("ERRORCODE"));
        Assert.Equal("[       ]11201011170101", icd10.Str("pBuffer")[..23]);
    }

    [Fact]
    public async Task GetCardNo_answers_the_sam_health_card_and_professional_card_ids()
    {
        using var api = new Api();
        Assert.Equal("000000123456", (await api.Post("VHCcsGetCardNo", new { CardType = "1" })).Str("pBuffer"));
        Assert.Equal("000012345678", (await api.Post("VHCcsGetCardNo", new { CardType = "2" })).Str("pBuffer"));
        Assert.Equal("HP0000001234", (await api.Post("VHCcsGetCardNo", new { CardType = "3" })).Str("pBuffer"));
    }

    [Fact]
    public async Task Unsupported_card_and_token_types_answer_6018()
    {
        using var api = new Api();
        var cardNo = await api.Post("VHCcsGetCardNo", new { CardType = "9" });
        // The message accompanies the code; token type 9 is refused with the same 6018.
        Assert.Equal("6018", cardNo.Str("ERRORCODE"));
        Assert.Equal("不支援的卡片類別", cardNo.Str("message"));
        Assert.Equal("6018", (await api.Post("VHChisGetVhcCloudToken", new { TokenType = "9" })).Str("ERRORCODE"));
    }

    [Fact]
    public async Task ReadPrescriptMain_answers_the_rows_in_range()
    {
        using var api = new Api();
        var json = await api.Post("VHChisReadPrescriptMain", new { iStartPos = 1, iEndPos = 5 });
        // Positions 1–5 answer exactly the single 61-position row that opens the full outpatient
        // list.
        Assert.Equal("11509100930001AC45856100        TID               03000000901", json.Str("pOutpatientPrescription"));
    }

    [Theory]
    [InlineData(0, 5)]
    [InlineData(1, 61)]
    [InlineData(6, 5)]
    public async Task ReadPrescriptMain_refuses_a_bad_range_with_6018(int start, int end)
    {
        using var api = new Api();
        Assert.Equal("6018", (await api.Post("VHChisReadPrescriptMain", new { iStartPos = start, iEndPos = end })).Str("ERRORCODE"));
    }

    [Fact]
    public async Task GetLastSeqNum_answers_the_last_sequence_number()
    {
        using var api = new Api();
        // The last number 0012 is right-padded to 7 positions.
        Assert.Equal("0012   ", (await api.Post("VHChisGetLastSeqNum")).Str("pBuffer"));
    }

    [Fact]
    public async Task GetVhcCloudToken_answers_the_signature_as_json()
    {
        using var api = new Api();
        // vhcCloudToken is itself a JSON string, so it is parsed a second time.
        var hc = JsonDocument.Parse((await api.Post("VHChisGetVhcCloudToken", new { TokenType = "1" })).Str("vhcCloudToken")).RootElement;
        Assert.Equal("A123456789", hc.Str("HcIdNo"));
        // The signature is Base64 and decodes to 32 bytes.
        Assert.Equal(32, hc.GetProperty("Signature").GetBytesFromBase64().Length);
        var hpcHc = JsonDocument.Parse((await api.Post("VHChisGetVhcCloudToken", new { TokenType = "2" })).Str("vhcCloudToken")).RootElement;
        Assert.Equal("F123456780", hpcHc.Str("HpcIdNo"));
    }

    [Fact]
    public async Task GetQuickInsurence_answers_0_and_a_cancelled_card_3203()
    {
        using var api = new Api();
        Assert.Equal("0", (await api.Post("VHChisGetQuickInsurence")).Str("ERRORCODE"));
        // CancelTermination is the field that feeds cardStatusNote ("N" on the preloaded card).
        // Setting it to "Y" makes the quick check answer 3203.
        api.Store.Inserted!.CancelTermination = "Y";
        Assert.Equal("3203", (await api.Post("VHChisGetQuickInsurence")).Str("ERRORCODE"));
    }

    [Fact]
    public async Task GetOrganDonate_answers_the_mark()
    {
        using var api = new Api();
        Assert.Equal("Y", (await api.Post("VHChisGetOrganDonate")).Str("organDonate"));
    }

    [Fact]
    public async Task A_route_without_a_card_in_the_reader_answers_1102()
    {
        using var api = new Api();
        // Removing the inserted token leaves no card in the reader, so the route answers 1102.
        api.Store.InsertedToken = null;
        Assert.Equal("1102", (await api.Post("VHChisGetRegisterBasic")).Str("ERRORCODE"));
    }
}
