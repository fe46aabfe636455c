// Small working replacement for the insurer's data center (the requests of sydera6804s01 that
// telvetro sends). Every request's signature is checked; each card's records live in the
// CardStore, are answered from there and are changed by the writes.
using System.Text;
using MediatR;
using sydera6804s01.Commands.BasicData;
using sydera6804s01.Commands.Compatibility;
using sydera6804s01.Commands.CriticalIllness;
using sydera6804s01.Commands.Insurance;
using sydera6804s01.Commands.OrganDonate;
using sydera6804s01.Commands.Prescription;
using sydera6804s01.Commands.RegisterBasic;
using sydera6804s01.Commands.SequenceNumber;
using sydera6804s01.Commands.Treatment;
using sydera6804s01.Common;
using sydera6804s01.Models;

namespace stubs;

public class DataCenter :
    IRequestHandler<BasicDataV1Query, BasicDataV1ResultModel>,
    IRequestHandler<RegisterBasicDataV1Query, RegisterBasicDataV1ResultModel>,
    IRequestHandler<TreatmentNoNeedHpcV1Query, TreatmentNoNeedHpcV1ResultModel>,
    IRequestHandler<TreatmentNeedHpcV1Query, TreatmentNeedHpcV1ResultModel>,
    IRequestHandler<CriticalIllnessV1Query, CriticalIllnessV1ResultModel>,
    IRequestHandler<CriticalIllnessOnlyHcV1Query, CriticalIllnessOnlyHcV1ResultModel>,
    IRequestHandler<PrescriptionV1Query, PrescriptionV1ResultModel>,
    IRequestHandler<MainPrescriptionV1Query, MainPrescriptionV1ResultModel>,
    IRequestHandler<SequenceNumberV1Query, SequenceNumberV1ResultModel>,
    IRequestHandler<OrganDonateV1Query, OrganDonateV1ResultModel>,
    IRequestHandler<QuickInsuranceV1Command, QuickInsuranceV1ResultModel>,
    IRequestHandler<CompatibilityV1Command, CompatibilityV1ResultModel>,
    IRequestHandler<GettingSequenceNumberV1Command, GettingSequenceNumberV1ResultModel>,
    IRequestHandler<RollbackSequenceNumberV1Command, RollbackSequenceNumberV1ResultModel>,
    IRequestHandler<TreatmentCodeV1Command, TreatmentCodeV1ResultModel>,
    IRequestHandler<TreatmentFeeV1Command, TreatmentFeeV1ResultModel>,
    IRequestHandler<PrescriptionV1Command, PrescritionV1ResultModel>
{
    readonly CardStore _store;

    public DataCenter(CardStore store)
    {
        _store = store;
    }

    /// <summary>Checks the signature, then finds the card by the health card's id number.</summary>
    Card Find(VerifySignatureSamModel request)
    {
        Signer.Verify(request);
        var hcIdNo = Signer.IdNumbers(request).HcIdNo;
        return _store.Cards.FirstOrDefault(c => c.IdNo == hcIdNo)
            ?? throw new DalrenorException(StatusCodes.E_NOT_FOUND_CUA_HC_MODEL);
    }

    static Treatment Visit(Card card, string treatmentDateTime) =>
        card.Treatments.FirstOrDefault(t => t.TreatDateTime.Trim() == treatmentDateTime.Trim())
            ?? throw new DalrenorException(StatusCodes.E_NOT_FOUND_TREATMENT_DATA);

    public Task<BasicDataV1ResultModel> Handle(BasicDataV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new BasicDataV1ResultModel
        {
            CardSn = card.CardId,
            Name = card.Name,
            IdCardNum = card.IdNo,
            Birthday = card.Birthday,
            Sex = card.Sex,
            DateIssue = card.DateIssue,
            CancelTermination = card.CancelTermination,
            EmergentTel = card.EmergentTel
        };
    });

    public Task<RegisterBasicDataV1ResultModel> Handle(RegisterBasicDataV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new RegisterBasicDataV1ResultModel
        {
            CardSn = card.CardId,
            Name = card.Name,
            IdCardNum = card.IdNo,
            Birthday = card.Birthday,
            Sex = card.Sex,
            DateIssue = card.DateIssue,
            CancelTermination = card.CancelTermination,
            InsurerCode = card.InsurerCode,
            InsurerId = card.InsurerId,
            CardValidity = card.CardValidity,
            TreatmentCounter = card.TreatmentCounter,
            NewbornBirthday = card.NewbornBirthday,
            NewbornBaby = card.NewbornBaby
        };
    });

    public Task<TreatmentNoNeedHpcV1ResultModel> Handle(TreatmentNoNeedHpcV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new TreatmentNoNeedHpcV1ResultModel
        {
            Treatments = card.Treatments.Select(t => new TreatmentNoNeedHpcV1ResultModel.NoNeedHpcTreatmentDataModel
            {
                TreatDateTime = t.TreatDateTime,
                TreatmentItem = t.TreatmentItem,
                BabyTreatment = t.BabyTreatment,
                AfterCheck = t.AfterCheck,
                HospitalVisit = t.HospitalVisit,
                HospitalId = t.HospitalId,
                OutpatientFee = t.OutpatientFee,
                CostFee = t.CostFee,
                InpatientFee = t.InpatientFee,
                Inpatient30Fee = t.Inpatient30Fee,
                Inpatient180Fee = t.Inpatient180Fee
            }).ToList(),
            CriticalIllnesses = card.CriticalIllnesses.Select(c => new TreatmentNoNeedHpcV1ResultModel.NoNeedHpcCriticalIllnessModel
            {
                ValidityStart = c.ValidityStart,
                ValidityEnd = c.ValidityEnd
            }).ToList()
        };
    });

    public Task<TreatmentNeedHpcV1ResultModel> Handle(TreatmentNeedHpcV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new TreatmentNeedHpcV1ResultModel
        {
            Treatments = card.Treatments.Select(t => new TreatmentNeedHpcV1ResultModel.NeedHpcTreatmentDataModel
            {
                TreatDateTime = t.TreatDateTime,
                MainCode = t.MainCode,
                SubCode1 = t.SubCode1,
                SubCode2 = t.SubCode2,
                SubCode3 = t.SubCode3,
                SubCode4 = t.SubCode4,
                SubCode5 = t.SubCode5
            }).ToList(),
            CriticalIllnesses = card.CriticalIllnesses.ToList(),
            Special = card.Special
        };
    });

    public Task<CriticalIllnessV1ResultModel> Handle(CriticalIllnessV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new CriticalIllnessV1ResultModel
        {
            CriticalIllnesses = card.CriticalIllnesses.Select(c => new CriticalIllnessV1ResultModel.CriticalIllnessModel
            {
                CiCode = c.CiCode,
                ValidityStart = c.ValidityStart,
                ValidityEnd = c.ValidityEnd
            }).ToList(),
            DentistMark = card.Special.DentistMark,
            RareDisease = card.Special.RareDisease,
            YuchengDisease = card.Special.YuchengDisease,
            Rfu = card.Special.Rfu,
            RestrictionTreatment = card.Special.RestrictionTreatment
        };
    });

    public Task<CriticalIllnessOnlyHcV1ResultModel> Handle(CriticalIllnessOnlyHcV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new CriticalIllnessOnlyHcV1ResultModel
        {
            CriticalIllnesses = card.CriticalIllnesses.Select(c => new CriticalIllnessOnlyHcV1ResultModel.CriticalIllnessOnlyHcModel
            {
                ValidityStart = c.ValidityStart,
                ValidityEnd = c.ValidityEnd
            }).ToList(),
            RestrictionTreatment = card.Special.RestrictionTreatment
        };
    });

    public Task<PrescriptionV1ResultModel> Handle(PrescriptionV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new PrescriptionV1ResultModel
        {
            OutpatientPrescriptions = card.OutpatientPrescriptions.ToList(),
            LongTernPrescriptions = card.LongTermPrescriptions.ToList(),
            ImportTreatments = card.ImportTreatments.ToList(),
            AllergicMedicines = card.AllergicMedicines.ToList()
        };
    });

    public Task<MainPrescriptionV1ResultModel> Handle(MainPrescriptionV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        return new MainPrescriptionV1ResultModel
        {
            Models = card.OutpatientPrescriptions.Skip(request.Skip).Take(request.Take)
                .Select(p => new MainPrescriptionV1ResultModel.MainPrescriptionV1ResultItemModel
                {
                    TreatmentDateTime = p.TreatmentDateTime,
                    TreatmentItem = p.TreatmentItem,
                    TreatmentItemCode = p.TreatmentItemCode,
                    TreatmentPosition = p.TreatmentPosition,
                    Usage = p.Usage,
                    Days = p.Days,
                    TotalQuantity = p.TotalQuantity,
                    DeliveryNotes = p.DeliveryNotes
                }).ToList()
        };
    });

    public Task<SequenceNumberV1ResultModel> Handle(SequenceNumberV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
        new SequenceNumberV1ResultModel { SequenceNumber = Find(request).SequenceNumber });

    public Task<OrganDonateV1ResultModel> Handle(OrganDonateV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
        new OrganDonateV1ResultModel { OrganDonate = Find(request).OrganDonate });

    public Task<QuickInsuranceV1ResultModel> Handle(QuickInsuranceV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        if (Find(request).CancelTermination == "Y")
        {
            throw new DalrenorException(StatusCodes.E_CARD_TERMINATION);
        }
        return new QuickInsuranceV1ResultModel();
    });

    public Task<CompatibilityV1ResultModel> Handle(CompatibilityV1Command request, CancellationToken cancellationToken)
    {
        Signer.Verify(request);
        return Task.FromResult(new CompatibilityV1ResultModel());
    }

    public Task<GettingSequenceNumberV1ResultModel> Handle(GettingSequenceNumberV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        if (card.TreatmentCounter == 0)
        {
            throw new DalrenorException(StatusCodes.E_TREATMENT_COUNTER_ZERO);
        }

        var now = Signer.RocNow();
        var sequenceNumber = $"{int.Parse(card.SequenceNumber) + 1:0000}";
        var isSameDay = card.Treatments.Any(t => t.TreatDateTime.StartsWith(now[..7]));
        card.Treatments.Insert(0, new Treatment
        {
            TreatDateTime = now,
            TreatmentItem = request.TreatmentItem,
            BabyTreatment = request.BabyTreatment ?? string.Empty,
            AfterCheck = request.AfterCheck,
            HospitalVisit = sequenceNumber,
            HospitalId = request.HospitalId
        });
        card.SequenceNumber = sequenceNumber;
        card.TreatmentCounter--;

        return new GettingSequenceNumberV1ResultModel
        {
            TreatmentDateTime = now,
            SequenceNumber = sequenceNumber,
            SamId = request.SamId,
            HospitalId = request.HospitalId,
            TreatmentNumber = request.HospitalId + sequenceNumber,
            Signature = Signer.Sign(Encoding.ASCII.GetBytes(now + sequenceNumber), request.SamId, request.HospitalId, card.IdNo, ""),
            IsSameDay = isSameDay
        };
    });

    public Task<RollbackSequenceNumberV1ResultModel> Handle(RollbackSequenceNumberV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        card.Treatments.Remove(Visit(card, request.TreatmentDateTime));
        card.TreatmentCounter++;
        return new RollbackSequenceNumberV1ResultModel();
    });

    public Task<TreatmentCodeV1ResultModel> Handle(TreatmentCodeV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var visit = Visit(Find(request), request.TreatmentDateTime);
        visit.MainCode = request.MainCode;
        visit.SubCode1 = request.SubCode1;
        visit.SubCode2 = request.SubCode2;
        visit.SubCode3 = request.SubCode3;
        visit.SubCode4 = request.SubCode4;
        visit.SubCode5 = request.SubCode5;
        return new TreatmentCodeV1ResultModel();
    });

    public Task<TreatmentFeeV1ResultModel> Handle(TreatmentFeeV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var visit = Visit(Find(request), request.TreatmentDateTime);
        visit.OutpatientFee = request.OutpatientFee;
        visit.CostFee = request.CostFee;
        visit.InpatientFee = request.InpatientFee;
        visit.Inpatient30Fee = request.Inpatient30Fee;
        visit.Inpatient180Fee = request.Inpatient180Fee;
        return new TreatmentFeeV1ResultModel();
    });

    public Task<PrescritionV1ResultModel> Handle(PrescriptionV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = Find(request);
        Visit(card, request.TreatmentDateTime);
        var signatures = new List<byte[]>();
        foreach (var p in request.Prescriptions)
        {
            card.OutpatientPrescriptions.Insert(signatures.Count, new PrescriptionV1ResultModel.OutpatientPrescriptionModel
            {
                TreatmentDateTime = p.TreatmentDateTime,
                TreatmentItem = p.TreatmentItem,
                TreatmentItemCode = p.TreatmentItemCode,
                TreatmentPosition = p.TreatmentPosition,
                Usage = p.Usage,
                Days = p.Days,
                TotalQuantity = p.TotalQuantity,
                DeliveryNotes = p.DeliveryNotes
            });
            var record = Encoding.UTF8.GetBytes(p.TreatmentDateTime + p.TreatmentItemCode + p.Usage + p.Days + p.TotalQuantity);
            signatures.Add(Signer.Sign(record, request.SamId, request.HospitalId, card.IdNo, "")[..20]);
        }
        return new PrescritionV1ResultModel { SignatureItems = signatures };
    });
}
