/*
 * Accepts a prescription write request and answers it with a fixed not-supported error.
 */
using telvetro;
using telvetro.Common;
using sydera6804s01.Commands;
using MediatR;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Offline
{
    public class WritePrescriptionV1Command : IRequest<WritePrescriptionV1ResultModel>
    {
        /// <summary>
        /// The JSON key cTreatItem binds to TreatmentDateTime, because request binding follows
        /// these attribute names rather than the property names.
        /// </summary>
        [JsonPropertyName("cTreatItem")]
        public string TreatmentDateTime { get; set; } = string.Empty;

        [JsonPropertyName("pPatientID")]
        public string PatientId { get; set; } = string.Empty;

        [JsonPropertyName("pPatientBirthDate")]
        public string PatientBirthDate { get; set; } = string.Empty;

        [JsonPropertyName("pDataWrite")]
        public string DataWrite { get; set; } = string.Empty;

        public class Handler : IRequestHandler<WritePrescriptionV1Command, WritePrescriptionV1ResultModel>
        {
            public Task<WritePrescriptionV1ResultModel> Handle(WritePrescriptionV1Command request, CancellationToken cancellationToken)
            {
                // No field of the request is read. Every call gets ReturnCodes.C_2399 with 不支援
                // (not supported) as an already completed task.
                return Task.FromResult(V1ResultHelper.CreateError<WritePrescriptionV1ResultModel>(ReturnCodes.C_2399, "不支援"));
            }
        }
    }
}
