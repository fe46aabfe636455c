/*
 * Tests each write route end to end against a visit made fresh for that test. Each success test
 * sends fixed-width data through Api.Write, then reads a fixed slice of a read route's buffer and
 * compares it with what was written. The theories send the same kinds of bad input to several
 * routes and check only ERRORCODE. Every test creates and disposes its own Api, so no state
 * carries between tests.
 */
namespace tests;

/// <summary>
/// The write controller's routes: each writes to a visit created through GetSeqNumber256N1 and
/// reads it back through a read route.
/// </summary>
public class WriteRouteTests
{
    /// <summary>
    /// Each record is 48 characters and is sent after a 13-character visit date time, making
    /// 61-character rows.
    /// </summary>
    const string Record1 = "1AB12345100  000000TID               07000002101";
    const string Record2 = "1BC24312100  000000BID               14000002801";

    [Fact]
    public async Task WriteTreatmentCode_writes_the_icd9_codes_to_the_visit()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // The codes are seven 5-character slots after a leading "3". Only the three filled ones
        // are checked: 13 visit characters plus 15 code characters make the 28-character slice at
        // 114..142.
        var json = await api.Write("VHChisWriteTreatmentCode", visit, "3" + "4659 " + "78609" + "4019 " + "     " + "     " + "     ");
        Assert.Equal("0", json.Str("ERRORCODE"));
        Assert.Equal("F123456780", json.Str("pBufferDocID"));
        var buffer = (await api.Post("VHChisGetTreatmentNeedHPC")).Str("pBuffer");
        Assert.Equal(visit + "4659 786094019 ", buffer[114..142]);
    }

    [Fact]
    public async Task WriteTreatmentCode10_writes_the_icd10_codes_to_the_visit()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // There are six slots of a 7-character code plus "00". The read side shows each code as 9
        // bracketed characters, so 13 + 4 × 9 = 49 fits 138..187.
        var codes = "J069   " + "00" + "R05    " + "00" + "I10    " + "00" + "       00       00       00";
        var json = await api.Write("VHChisWriteTreatmentCode10", visit, "3 " + codes + "  1");
        Assert.Equal("F123456780", json.Str("pBufferDocID"));
        var buffer = (await api.Post("VHChisGetTreatmentNeedHPC10")).Str("pBuffer");
        Assert.Equal(visit + "[J069   ][R05    ][I10    ][       ]", buffer[138..187]);
    }

    [Fact]
    public async Task WriteTreatmentFee_writes_the_five_fees_to_the_visit()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // The five fees are 8, 8, 8, 7 and 7 digits. The read back drops leading zeros and
        // left-aligns each value in a field of the same width, giving the 38 characters after
        // slot[31..].
        var json = await api.Write("VHChisWriteTreatmentFee", visit, "00000350" + "00000050" + "00001200" + "0000300" + "0000000");
        Assert.Equal("0", json.Str("ERRORCODE"));
        var slot = (await api.Post("VHChisGetTreatmentNoNeedHPC")).Str("pBuffer")[84..153];
        Assert.Equal(visit, slot[3..16]);
        Assert.Equal("350     50      1200    300    0      ", slot[31..]);
    }

    [Fact]
    public async Task WritePrescriptionSign_writes_the_record_and_answers_40_hex_characters()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        var json = await api.Write("VHChisWritePrescriptionSign", visit, visit + Record1);
        Assert.Matches("^[0-9A-F]{40}$", json.Str("pBuffer"));
        Assert.Equal(visit + Record1, (await api.Post("VHChisReadPrescription")).Str("pOutpatientPrescription")[..61]);
    }

    [Fact]
    public async Task WriteMultiPrescriptSign_writes_each_record_and_answers_40_hex_characters_each()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        var json = await api.Write("VHChisWriteMultiPrescriptSign", visit, visit + Record1 + visit + Record2);
        Assert.Matches("^[0-9A-F]{80}$", json.Str("pBuffer"));
        var rows = (await api.Post("VHChisReadPrescriptMain", new { iStartPos = 1, iEndPos = 3 })).Str("pOutpatientPrescription");
        // Positions 1 to 3 return three 61-character rows. The third is not one of the two written
        // here, so the read route also returns a record the test did not write.
        Assert.Equal(visit + Record1 + visit + Record2 + "11509100930001AC45856100        TID               03000000901", rows);
    }

    [Theory]
    [InlineData("VHChisWriteTreatmentCode")]
    [InlineData("VHChisWriteTreatmentCode10")]
    [InlineData("VHChisWriteTreatmentFee")]
    [InlineData("VHChisWritePrescriptionSign")]
    [InlineData("VHChisWriteMultiPrescriptSign")]
    public async Task A_write_for_another_patient_answers_5020(string route)
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // Every route gets the same prescription-shaped data. So the 5020 answer for another
        // patient does not depend on the data's layout.
        var json = await api.Write(route, visit, visit + Record1, patientId: "B223456781");
        Assert.Equal("5020", json.Str("ERRORCODE"));
    }

    [Fact]
    public async Task A_write_with_another_birthday_answers_5020()
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // Posting the fields directly lets the birth date differ while pPatientID stays
        // Api.PatientId.
        var json = await api.Post("VHChisWriteTreatmentFee", new { pDateTime = visit, pPatientID = Api.PatientId, pPatientBirthDate = "0790316", pDataWrite = "" });
        Assert.Equal("5020", json.Str("ERRORCODE"));
    }

    [Theory]
    [InlineData("VHChisWritePrescriptionSign")]
    [InlineData("VHChisWriteMultiPrescriptSign")]
    public async Task A_prescription_record_of_another_date_time_answers_6018(string route)
    {
        using var api = new Api();
        var visit = await api.NewVisit();
        // Here the record's 13-character prefix differs from the visit, unlike the success tests,
        // which repeat the visit.
        var json = await api.Write(route, visit, "1150910093000" + Record1);
        Assert.Equal("6018", json.Str("ERRORCODE"));
    }

    [Theory]
    [InlineData("VHChisWriteTreatmentCode")]
    [InlineData("VHChisWriteTreatmentFee")]
    [InlineData("VHChisWritePrescriptionSign")]
    public async Task A_write_for_an_unknown_visit_answers_3208(string route)
    {
        using var api = new Api();
        // No visit is created, so this date time names none.
        var json = await api.Write(route, "1000101000000", "1000101000000" + Record1);
        Assert.Equal("3208", json.Str("ERRORCODE"));
    }
}
