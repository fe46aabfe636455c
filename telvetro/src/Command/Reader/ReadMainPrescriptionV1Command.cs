/*
 * Reads a range of main outpatient prescription records and returns them as one text field. It
 * checks the requested positions with RangeUtil.Check against a limit of 60 and obtains a
 * signature from SignatureHpcHcV1Command with service type "01". It then maps the signature into a
 * MainPrescriptionV1Query, turns the positions into Skip and Take, and appends eight columns per
 * returned record with AppendSpace.
 */
using System.Text;
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using telvetro.Extensions;
using telvetro.Utils;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.Prescription;
using sydera6804s01.Models;

namespace telvetro.Command.Reader;

public class ReadMainPrescriptionV1ResultModel
    : V1ResultModel
{
    [JsonPropertyName("pOutpatientPrescription")]
    public string OutpatientPrescription { get; set; } = string.Empty;
}

public class ReadMainPrescriptionV1Command
    : IRequest<ReadMainPrescriptionV1ResultModel>
{
    /// <summary>
    /// When the JSON omits iStartPos and iEndPos, the defaults request positions 1 through 60.
    /// </summary>
    [JsonPropertyName("iStartPos")]
    public int StartPosition { get; set; } = 1;

    [JsonPropertyName("iEndPos")]
    public int EndPosition { get; set; } = 60;

    public class Handler : IRequestHandler<ReadMainPrescriptionV1Command, ReadMainPrescriptionV1ResultModel>
    {
        private const string C_SERVICE_TYPE = "01";

        private readonly IMediator _mediator;
        private readonly IMapper _mapper;

        public Handler(IMediator mediator, IMapper mapper)
        {
            _mapper = mapper;
            _mediator = mediator;
        }

        public async Task<ReadMainPrescriptionV1ResultModel> Handle
            (ReadMainPrescriptionV1Command request, CancellationToken cancellationToken)
        {
            // A rejected range returns error C_6018 before any signature is requested.
            if (!RangeUtil.Check(request.StartPosition, request.EndPosition, 60))
            {
                return V1ResultHelper.CreateError<ReadMainPrescriptionV1ResultModel>
                    (ReturnCodes.C_6018, "參數錯誤");
            }

            var signature = await _mediator.Send(new SignatureHpcHcV1Command()
            {
                ServiceType = C_SERVICE_TYPE
            }, cancellationToken);

            var query = _mapper.Map<MainPrescriptionV1Query>(signature);
            // Positions are 1-based and inclusive: StartPosition 3 and EndPosition 7 give Skip 2
            // and Take 5, the third through seventh records.
            query.Skip = request.StartPosition - 1;
            query.Take = request.EndPosition - request.StartPosition + 1;

            var result = await _mediator.Send(query, cancellationToken);

            var builder = new StringBuilder();

            // Only the records actually returned are written, so unlike the full prescription
            // read, no empty slots fill out the requested range.
            for (var i = 0; i < result.Models.Count; i++)
            {
                var item = result.Models.ElementAtOrDefault(i);
                builder.AppendSpace(item?.TreatmentDateTime, 13)
                    .AppendSpace(item?.TreatmentItem, 1)
                    .AppendSpace(item?.TreatmentItemCode, 12)
                    .AppendSpace(item?.TreatmentPosition, 6)
                    .AppendSpace(item?.Usage, 18)
                    .AppendSpace(item?.Days, 2)
                    .AppendSpace(item?.TotalQuantity, 7)
                    .AppendSpace(item?.DeliveryNotes, 2);
            }

            return new ReadMainPrescriptionV1ResultModel()
            {
                OutpatientPrescription = builder.ToString()
            };
        }
    }

    public class InnerProfile : Profile
    {
        public InnerProfile()
        {
            // The base map to VerifySignatureHpcHcModel supplies the signature fields, so it must
            // also be configured.
            CreateMap<SignatureHpcHcV1ResultModel, MainPrescriptionV1Query>()
                .IncludeBase<SignatureHpcHcV1ResultModel, VerifySignatureHpcHcModel>();
        }
    }
}
