// Plain stand-in for the card software and its reader (the requests of sydera6803s01 that
// telvetro sends). It answers from the cards of the CardStore; the reader holds the SAM, the
// professional card of the seed file and at most one virtual health card.
using System.Security.Cryptography;
using MediatR;
using sydera6803s01.Commands.Common;
using sydera6803s01.Commands.Hc;
using sydera6803s01.Commands.Hpc;
using sydera6803s01.Commands.Sam;
using sydera6803s01.Common;
using sydera6803s01.Models;

namespace stubs;

public class CardSoftware :
    IRequestHandler<SignatureHcV1Command, SignatureHcV1ResultModel>,
    IRequestHandler<SignatureHpcHcV1Command, SignatureHpcHcV1ResultModel>,
    IRequestHandler<SignatureSamV1Command, SignatureSamV1ResultModel>,
    IRequestHandler<ReadSamBasicV1Command, ReadSamBasicV1ResultModel>,
    IRequestHandler<ReadHcBasicV1Command, ReadHcBasicV1ResultModel>,
    IRequestHandler<ReadHpcBasicV1Command, ReadHpcBasicV1ResultModel>,
    IRequestHandler<GettingStatusV1Query, GettingStatusV1ResultModel>,
    IRequestHandler<GettingServerDateTimeV1Query, GettingServerDateTimeV1ResultModel>,
    IRequestHandler<InitializeV1Command, InitializeV1ResultModel>,
    IRequestHandler<FinalizeV1Command, FinalizeV1ResultModel>,
    IRequestHandler<VerificationVirtualHcV1Command, VerificationVirtualHcV1ResultModel>,
    IRequestHandler<LogoutHcV1Command, LogoutHcV1ResultModel>,
    IRequestHandler<ExportVirtualHcV1Command, ExportVirtualHcV1ResultModel>,
    IRequestHandler<ImportVirtualHcV1Command, ImportVirtualHcV1ResultModel>
{
    readonly CardStore _store;

    public CardSoftware(CardStore store)
    {
        _store = store;
    }

    Card Hc => _store.Inserted ?? throw new Quavitix6001Exception(StatusCodes.E_SMART_CARD_REMOVED);

    ReadHpcBasicV1ResultModel Hpc => _store.Hpc ?? throw new Quavitix6001Exception(StatusCodes.E_SMART_CARD_REMOVED);

    public Task<SignatureHcV1ResultModel> Handle(SignatureHcV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var hc = Hc;
        var random = RandomNumberGenerator.GetBytes(16);
        return new SignatureHcV1ResultModel
        {
            SamId = _store.Sam.SamId,
            HospitalId = _store.Sam.HospitalId,
            HcId = hc.CardId,
            HcIdNo = hc.IdNo,
            ServiceType = request.ServiceType,
            ClientRandom = random,
            Signature = Signer.Sign(random, _store.Sam.SamId, _store.Sam.HospitalId, hc.IdNo, "")
        };
    });

    public Task<SignatureHpcHcV1ResultModel> Handle(SignatureHpcHcV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var hc = Hc;
        var hpc = Hpc;
        var random = RandomNumberGenerator.GetBytes(16);
        return new SignatureHpcHcV1ResultModel
        {
            SamId = _store.Sam.SamId,
            HospitalId = _store.Sam.HospitalId,
            HcId = hc.CardId,
            HcIdNo = hc.IdNo,
            HpcId = hpc.CardId,
            HpcIdNo = hpc.IdNo,
            ServiceType = request.ServiceType,
            ClientRandom = random,
            Signature = Signer.Sign(random, _store.Sam.SamId, _store.Sam.HospitalId, hc.IdNo, hpc.IdNo)
        };
    });

    public Task<SignatureSamV1ResultModel> Handle(SignatureSamV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var random = RandomNumberGenerator.GetBytes(16);
        return new SignatureSamV1ResultModel
        {
            SamId = _store.Sam.SamId,
            HospitalId = _store.Sam.HospitalId,
            ServiceType = request.ServiceType,
            ClientRandom = random,
            Signature = Signer.Sign(random, _store.Sam.SamId, _store.Sam.HospitalId, "", "")
        };
    });

    public Task<ReadSamBasicV1ResultModel> Handle(ReadSamBasicV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
        new ReadSamBasicV1ResultModel
        {
            SamId = _store.Sam.SamId,
            HospitalId = _store.Sam.HospitalId,
            HospitalName = _store.Sam.HospitalName,
            HospitalShortName = _store.Sam.HospitalShortName
        });

    public Task<ReadHcBasicV1ResultModel> Handle(ReadHcBasicV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var hc = Hc;
        return new ReadHcBasicV1ResultModel
        {
            CardId = hc.CardId,
            Name = hc.Name,
            IdNo = hc.IdNo,
            Birthday = hc.Birthday,
            Sex = hc.Sex,
            DateIssue = hc.DateIssue
        };
    });

    public Task<ReadHpcBasicV1ResultModel> Handle(ReadHpcBasicV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var hpc = Hpc;
        return new ReadHpcBasicV1ResultModel { CardId = hpc.CardId, IdNo = hpc.IdNo, CName = hpc.CName, EName = hpc.EName };
    });

    // New nested objects each time: the models' defaults are shared Empty instances.
    public Task<GettingStatusV1ResultModel> Handle(GettingStatusV1Query request, CancellationToken cancellationToken) => _store.Answer(() =>
        new GettingStatusV1ResultModel
        {
            Status = new StatusModel
            {
                Initialized = _store.Initialized,
                Name = _store.Name,
                Sam = new StatusModel.SamStatusModel { Status = NhiSamStatus.Selected, Type = NhiSamType.CloudSam },
                Hc = _store.Inserted is null
                    ? new StatusModel.HcStatusModel()
                    : new StatusModel.HcStatusModel { Status = NhiHcStatus.Selected, Type = NhiHcType.Virtual },
                Hpc = _store.Hpc is null
                    ? new StatusModel.HpcStatusModel()
                    : new StatusModel.HpcStatusModel { Status = NhiHpcStatus.PinVerified, Type = NhiHpcType.Hpc }
            }
        });

    public Task<GettingServerDateTimeV1ResultModel> Handle(GettingServerDateTimeV1Query request, CancellationToken cancellationToken) =>
        Task.FromResult(new GettingServerDateTimeV1ResultModel { ServerDateTime = Signer.RocNow() });

    public Task<InitializeV1ResultModel> Handle(InitializeV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        _store.Initialized = true;
        _store.Name = request.Name ?? string.Empty;
        return new InitializeV1ResultModel();
    });

    public Task<FinalizeV1ResultModel> Handle(FinalizeV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        _store.Initialized = false;
        _store.Name = string.Empty;
        return new FinalizeV1ResultModel();
    });

    public Task<VerificationVirtualHcV1ResultModel> Handle(VerificationVirtualHcV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var card = _store.Cards.FirstOrDefault(c => c.Token == request.Token)
            ?? throw new Quavitix6001Exception(StatusCodes.E_VERIFY_VIRUTAL_HC_TOKEN_FAIL);
        _store.InsertedToken = card.Token;
        return new VerificationVirtualHcV1ResultModel();
    });

    public Task<LogoutHcV1ResultModel> Handle(LogoutHcV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        _store.InsertedToken = null;
        return new LogoutHcV1ResultModel();
    });

    public Task<ExportVirtualHcV1ResultModel> Handle(ExportVirtualHcV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        var hc = Hc;
        var transferToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        _store.TransferTokens[transferToken] = hc.Token;
        _store.InsertedToken = null;
        return new ExportVirtualHcV1ResultModel { TransferToken = transferToken };
    });

    public Task<ImportVirtualHcV1ResultModel> Handle(ImportVirtualHcV1Command request, CancellationToken cancellationToken) => _store.Answer(() =>
    {
        if (!_store.TransferTokens.Remove(request.TransferToken, out var token))
        {
            throw new Quavitix6001Exception(StatusCodes.E_NOT_FOUND_VIRTUAL_HC_REPLAY);
        }
        _store.InsertedToken = token;
        return new ImportVirtualHcV1ResultModel();
    });
}
