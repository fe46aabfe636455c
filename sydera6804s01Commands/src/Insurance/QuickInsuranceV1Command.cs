/*
 * MediatR quick-check command for a health insurance card read, answered with
 * QuickInsuranceV1ResultModel.
 */
using sydera6804s01.Models;
using MediatR;

namespace sydera6804s01.Commands.Insurance;

/// <summary>
/// 快速檢核-健保卡片讀取
/// </summary>
public class QuickInsuranceV1Command : VerifySignatureHcModel, IRequest<QuickInsuranceV1ResultModel>
{
    /// <summary>
    /// Empty by default, so never null.
    /// </summary>
    public string TreatmentItem { get; set; } = string.Empty;
}
