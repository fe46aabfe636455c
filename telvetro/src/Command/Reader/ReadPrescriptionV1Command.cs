/*
 * Reads all prescription sections in one query and returns each as its own fixed-layout text
 * field. It sends SignatureHpcHcV1Command with service type "01" and maps the signature into a
 * PrescriptionV1Query. It then walks four lists of the result in turn, writing a fixed number of
 * slots for each with one StringBuilder that is cleared between sections.
 */
using System.Text;
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using telvetro.Extensions;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.Prescription;
using sydera6804s01.Models;

namespace telvetro.Command.Reader;

public class ReadPrescriptionV1ResultModel
    : V1ResultModel
{
    [JsonPropertyName("pOutpatientPrescription")]
    public string OutpatientPrescription { get; set; } = string.Empty;

    [JsonPropertyName("pLongTermPrescription")]
    public string LongTermPrescription { get; set; } = string.Empty;

    [JsonPropertyName("pImportantTreatmentCode")]
    public string ImportantTreatmentCode { get; set; } = string.Empty;

    [JsonPropertyName("pIrritationDrug")]
    public string IrritationDrug { get; set; } = string.Empty;
}

public class ReadPrescriptionV1Command
    : IRequest<ReadPrescriptionV1ResultModel>
{
    /// <summary>
    /// The request carries no data, so a shared instance is sent.
    /// </summary>
    public static readonly ReadPrescriptionV1Command Instance = new();

    public class Handler : IRequestHandler<ReadPrescriptionV1Command, ReadPrescriptionV1ResultModel>
    {
        private const string C_SERVICE_TYPE = "01";

        private readonly IMediator _mediator;
        private readonly IMapper _mapper;

        public Handler(IMediator mediator, IMapper mapper)
        {
            _mapper = mapper;
            _mediator = mediator;
        }

        public async Task<ReadPrescriptionV1ResultModel>
            Handle(ReadPrescriptionV1Command request, CancellationToken cancellationToken)
        {
            var signature = await _mediator.Send(new SignatureHpcHcV1Command()
            {
                ServiceType = C_SERVICE_TYPE
            }, cancellationToken);

            var prescription = _mapper.Map<PrescriptionV1Query>(signature);

            var result = await _mediator.Send(prescription, cancellationToken);

            var v1Result = new ReadPrescriptionV1ResultModel();

            var builder = new StringBuilder();

            // Sixty outpatient slots of eight columns, with widths 13, 1, 12, 6, 18, 2, 7 and 2
            // matching the main prescription read; a slot past the end of the list passes null for
            // every column.
            for (var i = 0; i < 60; i++)
            {
                var item = result.OutpatientPrescriptions.ElementAtOrDefault(i);
                builder
                    .AppendSpace(item?.TreatmentDateTime, 13)
                    .AppendSpace(item?.TreatmentItem, 1)
                    .AppendSpace(item?.TreatmentItemCode, 12)
                    .AppendSpace(item?.TreatmentPosition, 6)
                    .AppendSpace(item?.Usage, 18)
                    .AppendSpace(item?.Days, 2)
                    .AppendSpace(item?.TotalQuantity, 7)
                    .AppendSpace(item?.DeliveryNotes, 2);
            }

            v1Result.OutpatientPrescription = builder.ToString();
            // Clearing after each assignment keeps one section's text out of the next field.
            builder.Clear();

            // Thirty long-term slots of five columns: date 7, medicine code 10, usage 18, days 2
            // and quantity 7.
            for (var i = 0; i < 30; i++)
            {
                var item = result.LongTernPrescriptions.ElementAtOrDefault(i);
                builder
                    .AppendSpace(item?.LtpDate, 7)
                    .AppendSpace(item?.MedCode, 10)
                    .AppendSpace(item?.Usage, 18)
                    .AppendSpace(item?.Days, 2)
                    .AppendSpace(item?.TotalQuantity, 7);
            }

            v1Result.LongTermPrescription = builder.ToString();
            builder.Clear();

            // Ten important-treatment slots, again five columns each, with widths 7, 10, 6, 6 and
            // 7.
            for (var i = 0; i < 10; i++)
            {
                var item = result.ImportTreatments.ElementAtOrDefault(i);
                builder
                    .AppendSpace(item?.HvnDate, 7)
                    .AppendSpace(item?.HospitalId, 10)
                    .AppendSpace(item?.ExamineCode, 6)
                    .AppendSpace(item?.BodyCode, 6)
                    .AppendSpace(item?.TotalQuantity, 7);
            }

            v1Result.ImportantTreatmentCode = builder.ToString();
            builder.Clear();

            // Each allergic medicine is one value with width 40, and three slots are written
            // however many the list holds.
            for (var i = 0; i < 3; i++)
            {
                var item = result.AllergicMedicines.ElementAtOrDefault(i);
                builder.AppendSpace(item, 40);
            }

            // No Clear follows here because the builder is not used again before the result is
            // returned.
            v1Result.IrritationDrug = builder.ToString();
            return v1Result;
        }
    }

    public class InnerProfile : Profile
    {
        public InnerProfile()
        {
            CreateMap<SignatureHpcHcV1ResultModel, PrescriptionV1Query>()
                .IncludeBase<SignatureHpcHcV1ResultModel, VerifySignatureHpcHcModel>();
        }
    }
}
