/*
 * Exposes card write operations as POST endpoints under the same VHC route. Each action takes a
 * command bound from the JSON request body and forwards it unchanged to the injected MediatR
 * mediator, whose handler performs the write and returns the typed result model. No action catches
 * exceptions, so failures take whatever shape the pipeline gives them. With [ApiController], an
 * invalid bound model is answered with 400 before the action runs.
 */
using telvetro.Command.Writer;

using Microsoft.AspNetCore.Mvc;

namespace ciet6801s01.Controllers;

[ApiController]
[Route("VHC")]
[Consumes("application/json")]
[Produces("application/json")]
public class VirtualHealthCardWriteController : ControllerBase
{
    /// <summary>
    /// Injected and shared by every action; the controller keeps no other state.
    /// </summary>
    private readonly MediatR.IMediator _mediator;

    public VirtualHealthCardWriteController(MediatR.IMediator mediator)
    {
        _mediator = mediator;
    }

    /// <summary>
    /// 寫入就醫識別代碼
    /// </summary>
    [HttpPost]
    [Route("VHChisWriteTreatmentCode")]
    public async Task<WriteTreatmentCodeV1ResultModel> WriteTreatmentCode([Bind] WriteTreatmentCodeV1Command request, CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 寫入就醫識別代碼(ICD10)
    /// </summary>
    [HttpPost]
    [Route("VHChisWriteTreatmentCode10")]
    public async Task<WriteTreatmentCodeForIcd10V1ResultModel> WriteTreatmentCodeForIcd10([Bind] WriteTreatmentCodeForIcd10V1Command request, CancellationToken cancellationToken = default)
    {
        // This ICD10 counterpart of WriteTreatmentCode differs only in its command and result
        // types.
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 寫入門急診部分負擔費用
    /// </summary>
    [HttpPost]
    [Route("VHChisWriteTreatmentFee")]
    public async Task<WriteTreatmentFeeV1ResultModel> WriteTreatmentFee([Bind] WriteTreatmentFeeV1Command request, CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 寫入處方及調劑簽章紀錄
    /// </summary>
    [HttpPost]
    [Route("VHChisWritePrescriptionSign")]
    public async Task<WritePrescriptionSignatureV1ResultModel> WritePrescriptionSignature([Bind] WritePrescriptionSignatureV1Command request, CancellationToken cancellationToken = default)
    {
        return await _mediator.Send(request, cancellationToken);
    }

    /// <summary>
    /// 批次寫入處方及調劑簽章紀錄
    /// </summary>
    [HttpPost]
    [Route("VHChisWriteMultiPrescriptSign")]
    public async Task<WriteMultiPrescriptionSignatureV1ResultModel> WriteMultiPrescriptionSignature([Bind] WriteMultiPrescriptionSignatureV1Command request, CancellationToken cancellationToken = default)
    {
        // This is the batch form of WritePrescriptionSignature. The controller does no per-item
        // work; the whole bound command goes to a single Send call.
        return await _mediator.Send(request, cancellationToken);
    }
}
