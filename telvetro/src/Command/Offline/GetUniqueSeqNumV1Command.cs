/*
 * Defines a request that binds three string fields from the JSON names cTreatItem, cBabyTreat and
 * cTreatAfterCheck; its handler reads none of them and answers every request with an error result
 * carrying ReturnCodes.C_2399.
 */
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;
using sydera6803s01.Commands.Hc;

namespace telvetro.Command.Offline;

public class GetUniqueSeqNumV1ResultModel
    : V1ResultModel
{
}

public class GetUniqueSeqNumV1Command
    : IRequest<GetUniqueSeqNumV1ResultModel>
{
    /// <summary>
    /// Empty defaults keep the property non-null when the JSON body omits the field.
    /// </summary>
    [JsonPropertyName("cTreatItem")]
    public string TreatmentItem { get; set; } = string.Empty;

    [JsonPropertyName("cBabyTreat")]
    public string BabyTreatment { get; set; } = string.Empty;

    [JsonPropertyName("cTreatAfterCheck")]
    public string TreatmentAfterCheck { get; set; } = string.Empty;

    public class Handler : IRequestHandler<GetUniqueSeqNumV1Command, GetUniqueSeqNumV1ResultModel>
    {
        public Task<GetUniqueSeqNumV1ResultModel>
            Handle(GetUniqueSeqNumV1Command request, CancellationToken cancellationToken)
        {
            return Task.FromResult(V1ResultHelper.CreateError<GetUniqueSeqNumV1ResultModel>
                (ReturnCodes.C_2399, "不支援"));
        }
    }
}
