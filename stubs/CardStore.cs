// Stand-in state shared by the card-software stand-in and the data-center replacement: the SAM,
// the professional card and the virtual health card in the reader, and the records the data
// center keeps for each card. Loaded once from the seed file (stubs/cards.json, or the setting
// CardsFile), then kept in memory.
using System.Text.Json;
using sydera6803s01.Commands.Hpc;
using sydera6803s01.Models;
using MediatR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using sydera6804s01.Commands.Prescription;
using sydera6804s01.Commands.Treatment;

namespace stubs;

public class CardStore
{
    public CloudSamModel Sam { get; set; } = new();

    /// <summary>The professional card in the reader, or null.</summary>
    public ReadHpcBasicV1ResultModel? Hpc { get; set; }

    /// <summary>The token of the virtual health card in the reader, or null.</summary>
    public string? InsertedToken { get; set; }

    public List<Card> Cards { get; set; } = new();

    public bool Initialized { get; set; }

    public string Name { get; set; } = string.Empty;

    /// <summary>Single-use transfer tokens of exported cards, each naming the card's Token.</summary>
    public Dictionary<string, string> TransferTokens { get; } = new();

    public Card? Inserted => Cards.FirstOrDefault(c => c.Token == InsertedToken);

    /// <summary>Runs one request's work on the store, one request at a time.</summary>
    public Task<T> Answer<T>(Func<T> answer)
    {
        lock (this)
        {
            return Task.FromResult(answer());
        }
    }

    public static CardStore Load(string path) =>
        JsonSerializer.Deserialize<CardStore>(File.ReadAllText(path))!;
}

public class Card
{
    public string Token { get; set; } = string.Empty;
    public string CardId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string IdNo { get; set; } = string.Empty;
    public string Birthday { get; set; } = string.Empty;
    public string Sex { get; set; } = string.Empty;
    public string DateIssue { get; set; } = string.Empty;
    public string CancelTermination { get; set; } = string.Empty;
    public string EmergentTel { get; set; } = string.Empty;
    public string InsurerCode { get; set; } = string.Empty;
    public string InsurerId { get; set; } = string.Empty;
    public string CardValidity { get; set; } = string.Empty;
    public int TreatmentCounter { get; set; }
    public string NewbornBirthday { get; set; } = string.Empty;
    public string NewbornBaby { get; set; } = string.Empty;
    public string OrganDonate { get; set; } = string.Empty;
    public string SequenceNumber { get; set; } = "0000";
    public TreatmentNeedHpcV1ResultModel.NeedHpcSpecialModel Special { get; set; } = new();
    public List<TreatmentNeedHpcV1ResultModel.NeedHpcCriticalIllnessModel> CriticalIllnesses { get; set; } = new();

    /// <summary>Newest first.</summary>
    public List<Treatment> Treatments { get; set; } = new();
    public List<PrescriptionV1ResultModel.OutpatientPrescriptionModel> OutpatientPrescriptions { get; set; } = new();
    public List<PrescriptionV1ResultModel.LongTernPrescriptionModel> LongTermPrescriptions { get; set; } = new();
    public List<PrescriptionV1ResultModel.ImportTreatmentModel> ImportTreatments { get; set; } = new();
    public List<string> AllergicMedicines { get; set; } = new();
}

/// <summary>One visit: what both treatment reads of the data center return, in one record.</summary>
public class Treatment
{
    public string TreatDateTime { get; set; } = string.Empty;
    public string TreatmentItem { get; set; } = string.Empty;
    public string BabyTreatment { get; set; } = string.Empty;
    public string AfterCheck { get; set; } = string.Empty;
    public string HospitalVisit { get; set; } = string.Empty;
    public string HospitalId { get; set; } = string.Empty;
    public int? OutpatientFee { get; set; }
    public int? CostFee { get; set; }
    public int? InpatientFee { get; set; }
    public int? Inpatient30Fee { get; set; }
    public int? Inpatient180Fee { get; set; }
    public string MainCode { get; set; } = string.Empty;
    public string SubCode1 { get; set; } = string.Empty;
    public string SubCode2 { get; set; } = string.Empty;
    public string SubCode3 { get; set; } = string.Empty;
    public string SubCode4 { get; set; } = string.Empty;
    public string SubCode5 { get; set; } = string.Empty;
}

public static class StubsExtensions
{
    /// <summary>
    /// Registers the store, loaded from the setting CardsFile or the shipped cards.json, and the
    /// handlers of the two stand-ins.
    /// </summary>
    public static IServiceCollection AddStubs(this IServiceCollection services)
    {
        services.AddSingleton(sp => CardStore.Load(
            sp.GetService<IConfiguration>()?["CardsFile"] ?? Path.Combine(AppContext.BaseDirectory, "cards.json")));
        return services.AddMediatR(config => config.RegisterServicesFromAssembly(typeof(CardStore).Assembly));
    }
}
